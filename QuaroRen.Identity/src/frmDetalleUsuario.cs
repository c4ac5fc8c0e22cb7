/*
 * Edits an application user along one of two save paths chosen by OrigenFomulario. The caller must
 * set the public fields before showing the form, since Load reads them. With
 * EnumOrigen.Configuracion the name comes from _datosSeguridad and is locked, and saving changes
 * that user's password. Otherwise the name is the person's UsuarioAplicacion or, failing that, the
 * Cedula; it stays editable, and saving passes a new DatosSeguridad for that person, with the
 * chosen role, to Seguridad.Guardar. Both paths use BD_MARCAJE, and the form closes only when the
 * save reports success.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// An application user. From the main menu (EnumOrigen.Configuracion) it changes the logged
    /// user's password; from the staff screen it gives _datosPersonal a user with a role and a
    /// password.
    /// </summary>
    public class frmDetalleUsuario : RadForm
    {
        public DatosSeguridad _datosSeguridad;
        public EnumOrigen OrigenFomulario;
        public DatosPersonal _datosPersonal;
        public RadCheckBox rdCambiarClaveAcceso;
        public RadDropDownList rdRol;
        public RadTextBox txtPassword;

        private RadLabel lblUsuario;
        private RadTextBox txtUsuario;
        private RadLabel lblRol;
        private RadLabel lblPassword;
        private RadButton btnGuardar;

        public frmDetalleUsuario()
        {
            InitializeComponent();
            // The role list holds every EnumRol value, with Sistema selected until Load replaces
            // it with _datosSeguridad's role.
            foreach (var rol in Enum.GetValues(typeof(EnumRol)))
                rdRol.Items.Add(rol);
            rdRol.SelectedItem = EnumRol.Sistema;
        }

        private void frmDetalleUsuario_Load(object sender, EventArgs e)
        {
            // Outside Configuracion, _datosPersonal must be set before the form loads, or this
            // line throws.
            txtUsuario.Text = OrigenFomulario == EnumOrigen.Configuracion ? _datosSeguridad?.UserName : (_datosPersonal.UsuarioAplicacion ?? _datosPersonal.Cedula);
            txtUsuario.Enabled = OrigenFomulario != EnumOrigen.Configuracion;
            if (_datosSeguridad != null)
                rdRol.SelectedItem = _datosSeguridad.Rol;
        }

        private void rdCambiarClaveAcceso_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            txtPassword.Enabled = rdCambiarClaveAcceso.Checked;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Both boxes are required even when unticking rdCambiarClaveAcceso has disabled the
            // password box, so a save always sends a password.
            if (txtPassword.Text.Length == 0 || txtUsuario.Text.Length == 0)
            {
                RadMessageBox.Show("Debe indicar el usuario y la contraseña.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            var seguridad = new Seguridad(ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());
            bool guardado = OrigenFomulario == EnumOrigen.Configuracion
                ? seguridad.CambiarClave(_datosSeguridad, txtPassword.Text)
                : seguridad.Guardar(new DatosSeguridad { IdPersonal = _datosPersonal.IdPersonal, UserName = txtUsuario.Text, Rol = (EnumRol)rdRol.SelectedItem }, txtPassword.Text);
            if (!guardado)
            {
                RadMessageBox.Show("No es posible almacenar el usuario.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            RadMessageBox.Show("Se ha guardado satisfactoriamente.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new RadLabel();
            this.txtUsuario = new RadTextBox();
            this.lblRol = new RadLabel();
            this.rdRol = new RadDropDownList();
            this.rdCambiarClaveAcceso = new RadCheckBox();
            this.lblPassword = new RadLabel();
            this.txtPassword = new RadTextBox();
            this.btnGuardar = new RadButton();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new Point(15, 20);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new Point(110, 18);
            this.txtUsuario.MaxLength = 50;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(250, 20);
            // 
            // lblRol
            // 
            this.lblRol.Location = new Point(15, 52);
            this.lblRol.Name = "lblRol";
            this.lblRol.Text = "Rol";
            // 
            // rdRol
            // 
            this.rdRol.Location = new Point(110, 50);
            this.rdRol.Name = "rdRol";
            this.rdRol.Size = new Size(250, 20);
            // 
            // rdCambiarClaveAcceso
            // 
            this.rdCambiarClaveAcceso.Checked = true;
            this.rdCambiarClaveAcceso.Location = new Point(110, 80);
            this.rdCambiarClaveAcceso.Name = "rdCambiarClaveAcceso";
            this.rdCambiarClaveAcceso.Size = new Size(250, 20);
            this.rdCambiarClaveAcceso.Text = "Cambiar clave de acceso";
            this.rdCambiarClaveAcceso.ToggleStateChanged += new StateChangedEventHandler(this.rdCambiarClaveAcceso_ToggleStateChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(15, 110);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Contraseña";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(110, 108);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new Size(250, 20);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(250, 142);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(110, 24);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmDetalleUsuario
            // 
            this.ClientSize = new Size(380, 180);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblRol);
            this.Controls.Add(this.rdRol);
            this.Controls.Add(this.rdCambiarClaveAcceso);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmDetalleUsuario";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Usuario";
            this.Load += new EventHandler(this.frmDetalleUsuario_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
