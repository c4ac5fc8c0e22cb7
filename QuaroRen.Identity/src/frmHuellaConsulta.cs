/*
 * Loads the active people's fingerprint patterns once when the form opens, then keeps the reader
 * in a loop. Capturar starts a base-template capture, and its completion handler matches the
 * captured finger against the patterns, shows the result and calls Capturar again. Util.Tipo picks
 * the pattern source: BD_MARCAJE for NORMAL, SPDV otherwise. Closing the form disposes the current
 * reader object.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Futronic.SDKHelper;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// Identifies a finger among the active people's patterns, as the clock-in screen does, and
    /// shows that person, or that nobody matched.
    /// </summary>
    public class frmHuellaConsulta : RadForm
    {
        private List<DatosPersonalPatronLineal> _patrones;
        private FutronicIdentification _identificacion;
        private RadLabel lblMensaje;
        private RadLabel lblIdentificacion;
        private RadLabel lblNombres;
        private PictureBox picFoto;

        public frmHuellaConsulta()
        {
            InitializeComponent();
        }

        private void frmHuellaConsulta_Load(object sender, EventArgs e)
        {
            _patrones = new Personal(ConfigurationManager.ConnectionStrings[Util.Tipo == "NORMAL" ? "BD_MARCAJE" : "SPDV"].ToString()).ListarPatronesPersonalActivo()
                        ?? new List<DatosPersonalPatronLineal>();
            Capturar();
        }

        private void Capturar()
        {
            lblMensaje.Text = "Por favor coloque el dedo sobre el dispositivo.";
            _identificacion = new FutronicIdentification
            {
                FakeDetection = Properties.Settings.Default.HabilitarFake,
                FFDControl = true,
                FARN = Properties.Settings.Default.TasaFARN,
                Version = VersionCompatible.ftr_version_compatible
            };
            _identificacion.OnGetBaseTemplateComplete += OnGetBaseTemplateComplete;
            _identificacion.GetBaseTemplate();
        }

        private void OnGetBaseTemplateComplete(bool bSuccess, int nRetCode)
        {
            if (!bSuccess)
            {
                // A failed read shows one message for a disconnected device and another for any
                // other code, and returns without calling Capturar again.
                lblMensaje.Text = nRetCode == FutronicSdkBase.RETCODE_DEVICE_NOT_CONNECTED
                    ? "No es posible verificar la conectividad con el dispositivo."
                    : "No es posible leer su huella dactilar.";
                return;
            }
            // The records keep the order of _patrones, so the index that comes back points
            // directly into that list; each key is the IdPersonal as ASCII text.
            var registros = _patrones.Select(p => new FtrIdentifyRecord { KeyValue = Encoding.ASCII.GetBytes(p.IdPersonal.ToString()), Template = p.Template }).ToArray();
            // The index goes in as the record count and comes back by ref as the matched position.
            // With three records, a match on the second gives 1 and shows _patrones[1]; the code
            // treats a negative value as no match.
            int indice = registros.Length;
            _identificacion.Identification(registros, ref indice);
            var persona = indice >= 0 ? _patrones[indice] : null;
            lblIdentificacion.Text = persona?.Cedula ?? "";
            lblNombres.Text = persona == null ? "Persona no encontrada." : string.Format("{0} {1}", persona.Nombres, persona.Apellidos).ToUpper();
            picFoto.Image = persona?.Fotografia == null ? null : ImageHelper.GetImageFromData(persona.Fotografia, picFoto.Width, picFoto.Height);
            Capturar();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _identificacion?.Dispose();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new RadLabel();
            this.lblIdentificacion = new RadLabel();
            this.lblNombres = new RadLabel();
            this.picFoto = new PictureBox();
            this.SuspendLayout();
            // 
            // picFoto
            // 
            this.picFoto.BorderStyle = BorderStyle.FixedSingle;
            this.picFoto.Location = new Point(12, 12);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new Size(153, 152);
            this.picFoto.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblIdentificacion
            // 
            this.lblIdentificacion.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblIdentificacion.Location = new Point(180, 30);
            this.lblIdentificacion.Name = "lblIdentificacion";
            // 
            // lblNombres
            // 
            this.lblNombres.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblNombres.Location = new Point(180, 70);
            this.lblNombres.Name = "lblNombres";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new Point(12, 175);
            this.lblMensaje.Name = "lblMensaje";
            // 
            // frmHuellaConsulta
            // 
            this.ClientSize = new Size(480, 205);
            this.Controls.Add(this.picFoto);
            this.Controls.Add(this.lblIdentificacion);
            this.Controls.Add(this.lblNombres);
            this.Controls.Add(this.lblMensaje);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmHuellaConsulta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Consulta de huella dactilar";
            this.Load += new EventHandler(this.frmHuellaConsulta_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
