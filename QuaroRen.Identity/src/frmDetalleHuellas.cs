/*
 * Shows one button per finger and lets the user register or delete the fingerprint pattern stored
 * for the person held in _datopersonal. On load, CargarDatosHuellas queries a pattern for each
 * button and stores it in the button's Tag. It also sets the button's image and tooltip and
 * attaches ClickButton. Clicking a finger either offers to delete an existing pattern or opens a
 * registration dialog. After registration the button is updated from the dialog's result, the
 * person is reloaded, and the total shown in rdMensaje is recounted from the button images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using QuaroRen.Identity.Business;
using Telerik.WinControls.Data;
using QuaroRen.Identity.Properties;
using QuaroRen.Identity.FormulariosD;

namespace QuaroRen.Identity
{
    public partial class frmDetalleHuellas : RadForm
    {
        /// <summary>
        /// Must be set by the caller before the form loads, since Load reads its IdPersonal or
        /// Cedula. ClickButton replaces it with a freshly listed record after each registration.
        /// </summary>
        public DatosPersonal _datopersonal;
        private Patron _patron;

        private string CnCadenaConexion;

        /// <summary>
        /// Both connection strings are read at construction, so a missing "SPDV" or "BD_MARCAJE"
        /// entry makes the indexer return null and ToString throw. Util.Tipo "NORMAL" selects
        /// BD_MARCAJE keyed by IdPersonal; any other value selects this one keyed by Cedula.
        /// </summary>
        private string cnTienda = System.Configuration.ConfigurationManager.ConnectionStrings["SPDV"].ToString();

        /// <summary>
        /// Count of registered fingers. It is set by CargarDatosHuellas from IdPatron &gt; 0 and
        /// later by ContHuellas from button images.
        /// </summary>
        private int cantHuellas;

        private string valorAuxCedula = "";

        public frmDetalleHuellas()
        {
            InitializeComponent();
            CnCadenaConexion = System.Configuration.ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        public void ClickButton(object sender, EventArgs e)
        {
            valorAuxCedula = "";
            DatosPatron item = (DatosPatron)((RadButton)sender).Tag;
            // A non-null Patron on the button's tagged record means the finger already has a
            // stored pattern, so only deletion is offered.
            if (item.Patron != null)
            {
                if (RadMessageBox.Show("El dedo seleccionado ya se encuentra registrado. Desea ELIMINAR la huella dactilar?", "QUAROREN ", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
                {
                    if (Util.Tipo == "NORMAL")
                    {
                        _patron = new Patron(CnCadenaConexion);
                    }
                    else
                    {
                        _patron = new Patron(cnTienda);
                    }
                    _patron.Eliminar(item);
                    RadMessageBox.Show("La huella ha sido eliminada.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
                    // After a deletion the form hides itself. The return below skips the refresh
                    // of the button, person and counter, whether the answer was Yes or No.
                    Hide();
                }

                return;
            }

            // Keeps the record in use at click time, because its IdPersonal or Cedula is the key
            // for the reload after the dialog.
            DatosPersonal datoPerAux = _datopersonal;
            Personal persona;
            // Group 1 uses frmRegistroDactilar and any other group uses frmRegistroDactilarD. Both
            // receive the same tagged record as _datoPatron and as _datoPatronEliminar.
            if (Modulo.IdGrupo == 1)
            {
                frmRegistroDactilar frmRegistro = new frmRegistroDactilar
                {
                    _datoPersonal = _datopersonal,
                    _datoPatron = (DatosPatron)((RadButton)sender).Tag,
                    _datoPatronEliminar = item
                };
                // ShowDialog blocks until the dialog closes. The dialog's _datoPatron then
                // replaces the Tag, and an IdPatron of 0 clears the image, which ContHuellas
                // relies on.
                frmRegistro.ShowDialog();
                ((RadButton)sender).Tag = frmRegistro._datoPatron;
                ((RadButton)sender).ShowItemToolTips = true;
                ((RadButton)sender).ButtonElement.ToolTipText = ((frmRegistro._datoPatron.IdPatron == 0) ? "Haga click para registrar" : "Huella dactilar registrada");
                ((RadButton)sender).Image = ((frmRegistro._datoPatron.IdPatron == 0) ? null : Resources.USER_FINGERPRINT);
                frmRegistro.Dispose();
            }
            else
            {
                frmRegistroDactilarD frmRegistro = new frmRegistroDactilarD
                {
                    _datoPersonal = _datopersonal,
                    _datoPatron = (DatosPatron)((RadButton)sender).Tag,
                    _datoPatronEliminar = item
                };
                frmRegistro.ShowDialog();
                ((RadButton)sender).Tag = frmRegistro._datoPatron;
                ((RadButton)sender).ShowItemToolTips = true;
                ((RadButton)sender).ButtonElement.ToolTipText = ((frmRegistro._datoPatron.IdPatron == 0) ? "Haga click para registrar" : "Huella dactilar registrada");
                ((RadButton)sender).Image = ((frmRegistro._datoPatron.IdPatron == 0) ? null : Resources.USER_FINGERPRINT);
                frmRegistro.Dispose();
            }


            //CARGANDO DATOS PERSONAL
            if (Util.Tipo == "NORMAL")
            {
                persona = new Personal(CnCadenaConexion);
                valorAuxCedula = datoPerAux.IdPersonal.ToString();
                _datopersonal = persona.Listar(datoPerAux.IdPersonal.ToString());
            }
            else
            {
                persona = new Personal(cnTienda);
                valorAuxCedula = datoPerAux.Cedula;
                _datopersonal = persona.Listar(datoPerAux.Cedula);
            }

            // The total comes from the button images just updated, not from a new database query.
            cantHuellas = ContHuellas();

            rdMensaje.Text = string.Format("<html>Haga click sobre el dedo de la mano que desea registrar y/o actualizar la huella dactilar.<br>Total de huellas dactilares registradas: <b>{0}</b><html>", cantHuellas);

        }

        private void frmDetalleHuellas_Load(object sender, EventArgs e)
        {
            CargarDatosHuellas();
            rdMensaje.Text = string.Format("<html>Haga click sobre el dedo de la mano que desea registrar y/o actualizar la huella dactilar.<br>Total de huellas dactilares registradas: <b>{0}</b><html>", cantHuellas);
        }

        private void CargarDatosHuellas()
        {
            cantHuellas = 0;
            int dedo = 0;
            int mano = 0;
            // Finger and hand come only from the order of RadButtons in Controls. The other
            // controls are skipped and leave the counters unchanged.
            foreach (object control in Controls)
            {
                if (!(control is RadButton radButton))
                {
                    continue;
                }

                DatosPatron datosPatron;
                if (Util.Tipo == "NORMAL")
                {
                    _patron = new Patron(CnCadenaConexion);
                    // When no pattern is found, a placeholder carrying only the key, hand and
                    // finger is tagged instead, so ClickButton can pass it to the registration
                    // dialog.
                    datosPatron = _patron.ListarPatron(_datopersonal.IdPersonal.ToString(), (EnumMano)mano, (EnumDedo)dedo);
                    if (datosPatron == null)
                    {
                        datosPatron = new DatosPatron();
                        datosPatron.IdPersonal = _datopersonal.IdPersonal;
                        datosPatron.Mano = (EnumMano)mano;
                        datosPatron.Dedo = (EnumDedo)dedo;
                    }
                    if (datosPatron.IdPatron > 0)
                    {
                        cantHuellas++;
                    }
                }
                else
                {
                    _patron = new Patron(cnTienda);
                    datosPatron = _patron.ListarPatron(_datopersonal.Cedula, (EnumMano)mano, (EnumDedo)dedo);
                    if (datosPatron == null)
                    {
                        datosPatron = new DatosPatron();
                        datosPatron.Cedula = _datopersonal.Cedula;
                        datosPatron.Mano = (EnumMano)mano;
                        datosPatron.Dedo = (EnumDedo)dedo;
                    }
                    if (datosPatron.IdPatron > 0)
                    {
                        cantHuellas++;
                    }
                }

                // A button shows the fingerprint image only when IdPatron is nonzero, and
                // ContHuellas counts exactly these images.
                radButton.Image = ((datosPatron.IdPatron == 0) ? null : QuaroRen.Identity.Properties.Resources.USER_FINGERPRINT);
                radButton.ShowItemToolTips = true;
                radButton.ButtonElement.ToolTipText = ((datosPatron.IdPatron == 0) ? "Haga click para registrar" : "Huella dactilar registrada");
                // The handler is attached here, and this method is called only from Load, so each
                // button gets it once.
                radButton.Click += ClickButton;
                radButton.Tag = datosPatron;
                dedo++;
                // Example: the first five buttons get mano 0 and dedo 0 to 4. At the fifth, dedo
                // reaches 5, resets to 0, and mano becomes 1, so radButton6 gets mano 1 with dedo
                // 0 and radButton7 gets mano 1 with dedo 1.
                if (dedo == 5)
                {
                    dedo = 0;
                    mano = 1;
                }
            }
        }
        /// <summary>
        /// Counts the ten finger buttons whose image is set; the order of the checks does not
        /// affect the sum.
        /// </summary>
        private int ContHuellas()
        {
            int cantidad = 0;
            try
            {
                if (radButton7.Image != null)
                {
                    cantidad++;
                }
                if (radButton8.Image != null)
                {
                    cantidad++;
                }
                if (radButton9.Image != null)
                {
                    cantidad++;
                }
                if (radButton10.Image != null)
                {
                    cantidad++;
                }
                if (radButton2.Image != null)
                {
                    cantidad++;
                }
                if (radButton6.Image != null)
                {
                    cantidad++;
                }
                if (radButton1.Image != null)
                {
                    cantidad++;
                }
                if (radButton5.Image != null)
                {
                    cantidad++;
                }
                if (radButton4.Image != null)
                {
                    cantidad++;
                }
                if (radButton3.Image != null)
                {
                    cantidad++;
                }
            }
            catch
            {
                // Any exception while reading the buttons makes the whole count 0 instead of a
                // partial total.
                return 0;
            }
            return cantidad;
        }
    }
}
