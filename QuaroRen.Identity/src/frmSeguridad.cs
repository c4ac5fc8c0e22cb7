/*
 * Asks for a password before opening frmPrincipal. The typed text is checked against the first
 * line of Cont.txt, read from the folder of the running executable and decrypted with
 * Crypto.DecryptString. On a match this form is disposed and a new frmPrincipal is shown modally
 * with no user info. Otherwise a message is shown and the text is selected for retyping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmSeguridad : RadForm
    {
        private IContainer components;
        private RadLabel lblCont2;
        private RadTextBox txtCont;
        private RadButton btnEntrar;

        public frmSeguridad(frmPrincipal frmPrincipal, int Estatus)
        {
            InitializeComponent();
            Estatus = 2;
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            if (txtCont.Text == "")
            {
                RadMessageBox.Show("Debe insertar contraseña.", "QUAROREN", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                txtCont.Focus();
                return;
            }
            StreamReader streamReader = new StreamReader(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + "\\Cont.txt");
            string claveCifrada = streamReader.ReadLine();
            streamReader.Close();
            // The text box upper-cases input, so a match is only possible when the stored value
            // decrypts to upper-case text.
            if (txtCont.Text == Crypto.DecryptString(claveCifrada))
            {
                Dispose();
                frmPrincipal frmPrincipal = new frmPrincipal();
                frmPrincipal.userInfo = null;
                frmPrincipal.ShowDialog();
            }
            else
            {
                RadMessageBox.Show("Contraseña errada", "QUAROREN", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                txtCont.Focus();
                txtCont.SelectAll();
            }
        }

        private void frmSeguridad_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dispose();
        }

        private void txtCont_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter only moves focus to the button; the user still has to press it.
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                btnEntrar.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CharacterCasing.Upper and MaxLength 15 limit what can be typed as the password.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCont2 = new RadLabel();
            this.txtCont = new RadTextBox();
            this.btnEntrar = new RadButton();
            ((ISupportInitialize)(this.lblCont2)).BeginInit();
            ((ISupportInitialize)(this.txtCont)).BeginInit();
            ((ISupportInitialize)(this.btnEntrar)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCont2
            // 
            this.lblCont2.Location = new Point(15, 28);
            this.lblCont2.Name = "lblCont2";
            this.lblCont2.Size = new Size(63, 18);
            this.lblCont2.TabIndex = 9;
            this.lblCont2.Text = "Contraseña";
            // 
            // txtCont
            // 
            this.txtCont.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont.Location = new Point(95, 28);
            this.txtCont.MaxLength = 15;
            this.txtCont.Name = "txtCont";
            this.txtCont.PasswordChar = '●';
            this.txtCont.Size = new Size(307, 20);
            this.txtCont.TabIndex = 7;
            this.txtCont.ThemeName = "TelerikMetroBlue";
            this.txtCont.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont_KeyPress);
            // 
            // btnEntrar
            // 
            this.btnEntrar.Location = new Point(292, 66);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new Size(110, 24);
            this.btnEntrar.TabIndex = 8;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.ThemeName = "TelerikMetroBlue";
            this.btnEntrar.Click += new EventHandler(this.btnEntrar_Click);
            // 
            // frmSeguridad
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(424, 105);
            this.Controls.Add(this.lblCont2);
            this.Controls.Add(this.txtCont);
            this.Controls.Add(this.btnEntrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSeguridad";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Seguridad";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSeguridad_FormClosed);
            ((ISupportInitialize)(this.lblCont2)).EndInit();
            ((ISupportInitialize)(this.txtCont)).EndInit();
            ((ISupportInitialize)(this.btnEntrar)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
