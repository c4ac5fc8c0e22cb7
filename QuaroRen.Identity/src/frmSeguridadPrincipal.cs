/*
 * Creates the password that frmSeguridad checks. Both boxes must be non-empty and equal. The text
 * is then encrypted with Crypto.EncryptString and written as one line to Cont.txt beside the
 * executable, but only if that file does not exist yet. Enter in the first box moves focus to the
 * second, and Enter in the second moves it to the save button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmSeguridadPrincipal : RadForm
    {
        private IContainer components;
        private RadLabel lblCont;
        private RadTextBox txtCont1;
        private RadButton btnGuardar;
        private RadLabel lblCont2;
        private RadTextBox txtCont2;

        public frmSeguridadPrincipal()
        {
            InitializeComponent();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtCont1.Text == "")
            {
                RadMessageBox.Show("Debe insertar contraseña.", "QUAROREN", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                txtCont1.Focus();
                return;
            }
            // Only the first box is checked for emptiness; an empty second box fails this
            // comparison instead.
            if (txtCont1.Text != txtCont2.Text)
            {
                RadMessageBox.Show("Contraseñas no coinciden.", "QUAROREN", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                txtCont1.Focus();
                return;
            }
            string path = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + "\\Cont.txt";
            // An existing file is left untouched and no message is shown, so this form cannot
            // replace a password that is already stored.
            if (!File.Exists(path))
            {
                // Append mode makes no difference here, since the file does not exist yet.
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    sw.WriteLine(Crypto.EncryptString(txtCont1.Text));
                }
                RadMessageBox.Show("Contraseña creada", "QUAROREN", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                // The form disposes itself after success, so it closes without any further action
                // from the user.
                Dispose();
            }
        }

        private void frmSeguridadPrincipal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dispose();
        }

        private void txtCont1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                txtCont2.Focus();
            }
        }

        private void txtCont2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)System.Windows.Forms.Keys.Enter)
            {
                btnGuardar.Focus();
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

        private void InitializeComponent()
        {
            this.lblCont = new RadLabel();
            this.txtCont1 = new RadTextBox();
            this.btnGuardar = new RadButton();
            this.lblCont2 = new RadLabel();
            this.txtCont2 = new RadTextBox();
            ((ISupportInitialize)(this.lblCont)).BeginInit();
            ((ISupportInitialize)(this.txtCont1)).BeginInit();
            ((ISupportInitialize)(this.btnGuardar)).BeginInit();
            ((ISupportInitialize)(this.lblCont2)).BeginInit();
            ((ISupportInitialize)(this.txtCont2)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCont
            // 
            this.lblCont.Location = new Point(24, 35);
            this.lblCont.Name = "lblCont";
            this.lblCont.Size = new Size(63, 18);
            this.lblCont.TabIndex = 3;
            this.lblCont.Text = "Contraseña";
            // 
            // txtCont1
            // 
            this.txtCont1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont1.Location = new Point(130, 35);
            this.txtCont1.MaxLength = 15;
            this.txtCont1.Name = "txtCont1";
            this.txtCont1.PasswordChar = '*';
            this.txtCont1.Size = new Size(307, 20);
            this.txtCont1.TabIndex = 0;
            this.txtCont1.ThemeName = "TelerikMetroBlue";
            this.txtCont1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont1_KeyPress);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(327, 108);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(110, 24);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.ThemeName = "TelerikMetroBlue";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // lblCont2
            // 
            this.lblCont2.Location = new Point(24, 70);
            this.lblCont2.Name = "lblCont2";
            this.lblCont2.Size = new Size(97, 18);
            this.lblCont2.TabIndex = 6;
            this.lblCont2.Text = "Repita Contraseña";
            // 
            // txtCont2
            // 
            this.txtCont2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCont2.Location = new Point(130, 70);
            this.txtCont2.MaxLength = 15;
            this.txtCont2.Name = "txtCont2";
            this.txtCont2.PasswordChar = '*';
            this.txtCont2.Size = new Size(307, 20);
            this.txtCont2.TabIndex = 1;
            this.txtCont2.ThemeName = "TelerikMetroBlue";
            this.txtCont2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCont2_KeyPress);
            // 
            // frmSeguridadPrincipal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(467, 143);
            this.Controls.Add(this.lblCont2);
            this.Controls.Add(this.txtCont2);
            this.Controls.Add(this.lblCont);
            this.Controls.Add(this.txtCont1);
            this.Controls.Add(this.btnGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSeguridadPrincipal";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Seguridad";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSeguridadPrincipal_FormClosed);
            ((ISupportInitialize)(this.lblCont)).EndInit();
            ((ISupportInitialize)(this.txtCont1)).EndInit();
            ((ISupportInitialize)(this.btnGuardar)).EndInit();
            ((ISupportInitialize)(this.lblCont2)).EndInit();
            ((ISupportInitialize)(this.txtCont2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
