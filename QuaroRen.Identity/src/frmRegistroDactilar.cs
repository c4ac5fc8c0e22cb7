/*
 * Runs one fingerprint enrolment with the Futronic SDK when the form loads, showing prompts and
 * the live image. On success it saves the captured template as _datoPatron, first deleting
 * _datoPatronEliminar when that is a stored pattern. The caller must set _datoPersonal and
 * _datoPatron before showing the form, because Load reads both. On failure the form stays open
 * with a message, and no new enrolment starts. The enrolment object is disposed when the form
 * closes.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Futronic.SDKHelper;
using QuaroRen.Identity.Business;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// Enrols the finger _datoPatron names for _datoPersonal through the reader and stores it;
    /// _datoPatron then holds the stored pattern, or keeps IdPatron 0 when nothing was stored.
    /// </summary>
    public class frmRegistroDactilar : RadForm
    {
        public DatosPersonal _datoPersonal;
        public DatosPatron _datoPatron;
        public DatosPatron _datoPatronEliminar;

        private FutronicEnrollment _enrolamiento;
        private RadLabel lblPersona;
        private RadLabel lblMensaje;
        private PictureBox picHuella;

        public frmRegistroDactilar()
        {
            InitializeComponent();
        }

        private void frmRegistroDactilar_Load(object sender, EventArgs e)
        {
            lblPersona.Text = string.Format("{0} {1} - MANO {2}, DEDO {3}", _datoPersonal.Nombres, _datoPersonal.Apellidos, _datoPatron.Mano, _datoPatron.Dedo);
            lblMensaje.Text = "Por favor coloque el dedo sobre el dispositivo.";
            // Fake-finger detection and the FARN value come from application settings, so they are
            // changed in configuration rather than here.
            _enrolamiento = new FutronicEnrollment
            {
                FakeDetection = Properties.Settings.Default.HabilitarFake,
                FFDControl = true,
                FARN = Properties.Settings.Default.TasaFARN,
                Version = VersionCompatible.ftr_version_compatible
            };
            // The handlers are attached before Enrollment() is called, so the first events already
            // reach them.
            _enrolamiento.OnTakeOff += OnTakeOff;
            _enrolamiento.UpdateScreenImage += UpdateScreenImage;
            _enrolamiento.OnEnrollmentComplete += OnEnrollmentComplete;
            _enrolamiento.Enrollment();
        }

        private void OnTakeOff(FTR_PROGRESS Progress)
        {
            lblMensaje.Text = "Por favor quite el dedo del dispositivo.";
        }

        private void UpdateScreenImage(Bitmap hBitmap)
        {
            picHuella.Image = hBitmap;
        }

        private void OnEnrollmentComplete(bool bSuccess, int nRetCode)
        {
            if (!bSuccess)
            {
                // Only RETCODE_DEVICE_NOT_CONNECTED gets its own message; every other failure code
                // gets the retry text.
                lblMensaje.Text = nRetCode == FutronicSdkBase.RETCODE_DEVICE_NOT_CONNECTED
                    ? "No es posible verificar la conectividad con el dispositivo."
                    : "No es posible leer su huella dactilar. Por favor intente nuevamente.";
                return;
            }
            var patron = new Patron(ConfigurationManager.ConnectionStrings[Util.Tipo == "NORMAL" ? "BD_MARCAJE" : "SPDV"].ToString());
            // The old pattern is removed only when one with a positive IdPatron was given, and
            // always before the new one is saved.
            if (_datoPatronEliminar != null && _datoPatronEliminar.IdPatron > 0)
                patron.Eliminar(_datoPatronEliminar);
            // The person's id and Cedula and the finished enrolment's template are copied onto
            // _datoPatron before Guardar stores it.
            _datoPatron.IdPersonal = _datoPersonal.IdPersonal;
            _datoPatron.Cedula = _datoPersonal.Cedula;
            _datoPatron.Patron = _enrolamiento.Template;
            patron.Guardar(_datoPatron);
            RadMessageBox.Show("La huella dactilar ha sido registrada.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This is null-conditional because the enrolment exists only if Load ran.
            _enrolamiento?.Dispose();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblPersona = new RadLabel();
            this.lblMensaje = new RadLabel();
            this.picHuella = new PictureBox();
            this.SuspendLayout();
            // 
            // lblPersona
            // 
            this.lblPersona.Location = new Point(12, 12);
            this.lblPersona.Name = "lblPersona";
            // 
            // picHuella
            // 
            this.picHuella.BackColor = Color.Lavender;
            this.picHuella.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHuella.Location = new Point(12, 40);
            this.picHuella.Name = "picHuella";
            this.picHuella.Size = new Size(160, 200);
            this.picHuella.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = false;
            this.lblMensaje.Location = new Point(185, 40);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(230, 200);
            // 
            // frmRegistroDactilar
            // 
            this.ClientSize = new Size(430, 255);
            this.Controls.Add(this.lblPersona);
            this.Controls.Add(this.picHuella);
            this.Controls.Add(this.lblMensaje);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmRegistroDactilar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Registro de huella dactilar";
            this.Load += new EventHandler(this.frmRegistroDactilar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
