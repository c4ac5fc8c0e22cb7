/*
 * Asks for a user name and password and checks them against the database named by the BD_MARCAJE
 * connection string. On success it stores the user name in Modulo.Login and closes. After the form
 * closes, the caller reads CrediencialesCorrectas and userInfo. A failed attempt leaves the form
 * open with the password selected for retyping.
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
    /// The administration login. CrediencialesCorrectas stays false unless a user of the
    /// application entered their name and password.
    /// </summary>
    public class frmLogin : RadForm
    {
        public bool CrediencialesCorrectas;
        public DatosSeguridad userInfo;

        private RadLabel lblUsuario;
        private RadTextBox txtUsuario;
        private RadLabel lblClave;
        private RadTextBox txtClave;
        private RadButton btnEntrar;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // Validar's result is the whole outcome: null means rejected. A missing BD_MARCAJE
            // entry makes ToString throw here, before any check.
            userInfo = new Seguridad(ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString()).Validar(txtUsuario.Text, txtClave.Text);
            CrediencialesCorrectas = userInfo != null;
            if (!CrediencialesCorrectas)
            {
                RadMessageBox.Show("Usuario o contraseña incorrectos.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                txtClave.Focus();
                txtClave.SelectAll();
                return;
            }
            Modulo.Login = userInfo.UserName;
            Close();
        }

        private void txtClave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box submits through the button's Click handler, so it runs the
            // same validation as clicking.
            if (e.KeyChar == (char)Keys.Enter)
                btnEntrar.PerformClick();
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new RadLabel();
            this.txtUsuario = new RadTextBox();
            this.lblClave = new RadLabel();
            this.txtClave = new RadTextBox();
            this.btnEntrar = new RadButton();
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
            this.txtUsuario.Location = new Point(95, 18);
            this.txtUsuario.MaxLength = 50;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(307, 20);
            this.txtUsuario.TabIndex = 0;
            // 
            // lblClave
            // 
            this.lblClave.Location = new Point(15, 52);
            this.lblClave.Name = "lblClave";
            this.lblClave.Text = "Contraseña";
            // 
            // txtClave
            // 
            this.txtClave.Location = new Point(95, 50);
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '●';
            this.txtClave.Size = new Size(307, 20);
            this.txtClave.TabIndex = 1;
            this.txtClave.KeyPress += new KeyPressEventHandler(this.txtClave_KeyPress);
            // 
            // btnEntrar
            // 
            this.btnEntrar.Location = new Point(292, 86);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new Size(110, 24);
            this.btnEntrar.TabIndex = 2;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.Click += new EventHandler(this.btnEntrar_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnEntrar;
            this.ClientSize = new Size(424, 125);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblClave);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.btnEntrar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Inicio de sesión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
