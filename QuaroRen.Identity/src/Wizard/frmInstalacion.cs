/*
 * Builds a SQL Server connection string from the four text boxes and stores it as the BD_MARCAJE
 * connection through PropiedadesConfig, then asks for a restart and closes.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using QuaroRen.Identity.Business.Clases;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity.Wizard
{
    /// <summary>
    /// The installation assistant: writes the BD_MARCAJE connection string of the given server,
    /// database, user and password into the program's configuration file.
    /// </summary>
    public class frmInstalacion : RadForm
    {
        private RadLabel lblServidor;
        private RadTextBox txtServidor;
        private RadLabel lblBaseDatos;
        private RadTextBox txtBaseDatos;
        private RadLabel lblUsuario;
        private RadTextBox txtUsuario;
        private RadLabel lblClave;
        private RadTextBox txtClave;
        private RadButton btnGuardar;

        public frmInstalacion()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The builder quotes each value where needed, so a server name or password holding ';'
            // or '=' still gives a well-formed string.
            var cadena = new SqlConnectionStringBuilder
            {
                DataSource = txtServidor.Text,
                InitialCatalog = txtBaseDatos.Text,
                UserID = txtUsuario.Text,
                Password = txtClave.Text
            }.ConnectionString;
            // BD_MARCAJE is the name the other forms look up in
            // ConfigurationManager.ConnectionStrings, so this is the connection they use for
            // positions, users and, in the NORMAL edition, fingerprint patterns.
            PropiedadesConfig.SetConexion("BD_MARCAJE", cadena);
            RadMessageBox.Show("La conexión ha sido guardada. Reinicie la aplicación para aplicarla.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            Close();
        }

        private void InitializeComponent()
        {
            this.lblServidor = new RadLabel();
            this.txtServidor = new RadTextBox();
            this.lblBaseDatos = new RadLabel();
            this.txtBaseDatos = new RadTextBox();
            this.lblUsuario = new RadLabel();
            this.txtUsuario = new RadTextBox();
            this.lblClave = new RadLabel();
            this.txtClave = new RadTextBox();
            this.btnGuardar = new RadButton();
            this.SuspendLayout();
            // 
            // labels and boxes
            // 
            this.lblServidor.Location = new Point(15, 20);
            this.lblServidor.Text = "Servidor";
            this.txtServidor.Location = new Point(110, 18);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new Size(250, 20);
            this.lblBaseDatos.Location = new Point(15, 52);
            this.lblBaseDatos.Text = "Base de datos";
            this.txtBaseDatos.Location = new Point(110, 50);
            this.txtBaseDatos.Name = "txtBaseDatos";
            this.txtBaseDatos.Size = new Size(250, 20);
            this.lblUsuario.Location = new Point(15, 84);
            this.lblUsuario.Text = "Usuario";
            this.txtUsuario.Location = new Point(110, 82);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(250, 20);
            this.lblClave.Location = new Point(15, 116);
            this.lblClave.Text = "Contraseña";
            this.txtClave.Location = new Point(110, 114);
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '●';
            this.txtClave.Size = new Size(250, 20);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(250, 150);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(110, 24);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmInstalacion
            // 
            this.ClientSize = new Size(380, 190);
            this.Controls.AddRange(new Control[] { this.lblServidor, this.txtServidor, this.lblBaseDatos, this.txtBaseDatos, this.lblUsuario, this.txtUsuario, this.lblClave, this.txtClave, this.btnGuardar });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmInstalacion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Asistente de instalación";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
