using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.OldShapeEditor;
using QuaroRen.Identity.Properties;
using System.Windows.Forms;


namespace QuaroRen.Identity
{
    partial class frmDetalleHuellas
    {
        private IContainer components = null;

        private Telerik.WinControls.CustomShape customShape1;

        private Telerik.WinControls.OldShapeEditor.CustomShape customShape2;

        private Telerik.WinControls.CustomShape customShape3;

        private RadButton radButton6;

        private RadButton radButton7;

        private RadButton radButton8;

        private RadButton radButton9;

        private RadButton radButton10;

        private RadButton radButton2;

        private RadButton radButton3;

        private RadButton radButton4;

        private RadButton radButton5;

        private RadButton radButton1;

        private Telerik.WinControls.EllipseShape ellipseShape1;

        private RadLabel rdMensaje;

        private PictureBox pictureBox1;

        private RadLabel radLabel2;

        private RadLabel radLabel1;

        /// <summary>
        /// CargarDatosHuellas maps the buttons by their order in Controls: the right hand's thumb
        /// to little finger (radButton1 to radButton5), then the left hand's (radButton6 to
        /// radButton10).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.customShape1 = new Telerik.WinControls.CustomShape();
            this.customShape2 = new Telerik.WinControls.OldShapeEditor.CustomShape();
            this.customShape3 = new Telerik.WinControls.CustomShape();
            this.ellipseShape1 = new Telerik.WinControls.EllipseShape();
            this.radButton1 = new RadButton();
            this.radButton2 = new RadButton();
            this.radButton3 = new RadButton();
            this.radButton4 = new RadButton();
            this.radButton5 = new RadButton();
            this.radButton6 = new RadButton();
            this.radButton7 = new RadButton();
            this.radButton8 = new RadButton();
            this.radButton9 = new RadButton();
            this.radButton10 = new RadButton();
            this.rdMensaje = new RadLabel();
            this.radLabel1 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1 (PULGAR, mano DERECHA)
            // 
            this.radButton1.Location = new System.Drawing.Point(20, 110);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(50, 60);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "PULGAR";
            this.radButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton2 (INDICE, mano DERECHA)
            // 
            this.radButton2.Location = new System.Drawing.Point(76, 110);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(50, 60);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "INDICE";
            this.radButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton3 (MEDIO, mano DERECHA)
            // 
            this.radButton3.Location = new System.Drawing.Point(132, 110);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(50, 60);
            this.radButton3.TabIndex = 2;
            this.radButton3.Text = "MEDIO";
            this.radButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton4 (ANULAR, mano DERECHA)
            // 
            this.radButton4.Location = new System.Drawing.Point(188, 110);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(50, 60);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "ANULAR";
            this.radButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton5 (MENIQUE, mano DERECHA)
            // 
            this.radButton5.Location = new System.Drawing.Point(244, 110);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(50, 60);
            this.radButton5.TabIndex = 4;
            this.radButton5.Text = "MENIQUE";
            this.radButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton6 (PULGAR, mano IZQUIERDA)
            // 
            this.radButton6.Location = new System.Drawing.Point(330, 110);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(50, 60);
            this.radButton6.TabIndex = 5;
            this.radButton6.Text = "PULGAR";
            this.radButton6.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton7 (INDICE, mano IZQUIERDA)
            // 
            this.radButton7.Location = new System.Drawing.Point(386, 110);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(50, 60);
            this.radButton7.TabIndex = 6;
            this.radButton7.Text = "INDICE";
            this.radButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton8 (MEDIO, mano IZQUIERDA)
            // 
            this.radButton8.Location = new System.Drawing.Point(442, 110);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(50, 60);
            this.radButton8.TabIndex = 7;
            this.radButton8.Text = "MEDIO";
            this.radButton8.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton9 (ANULAR, mano IZQUIERDA)
            // 
            this.radButton9.Location = new System.Drawing.Point(498, 110);
            this.radButton9.Name = "radButton9";
            this.radButton9.Size = new System.Drawing.Size(50, 60);
            this.radButton9.TabIndex = 8;
            this.radButton9.Text = "ANULAR";
            this.radButton9.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // radButton10 (MENIQUE, mano IZQUIERDA)
            // 
            this.radButton10.Location = new System.Drawing.Point(554, 110);
            this.radButton10.Name = "radButton10";
            this.radButton10.Size = new System.Drawing.Size(50, 60);
            this.radButton10.TabIndex = 9;
            this.radButton10.Text = "MENIQUE";
            this.radButton10.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // rdMensaje
            // 
            this.rdMensaje.AutoSize = false;
            this.rdMensaje.Location = new System.Drawing.Point(20, 12);
            this.rdMensaje.Name = "rdMensaje";
            this.rdMensaje.Size = new System.Drawing.Size(590, 40);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(20, 80);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "MANO DERECHA";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(330, 80);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "MANO IZQUIERDA";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.USER_FINGERPRINT;
            this.pictureBox1.Location = new System.Drawing.Point(578, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabStop = false;
            // 
            // frmDetalleHuellas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 190);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radButton7);
            this.Controls.Add(this.radButton8);
            this.Controls.Add(this.radButton9);
            this.Controls.Add(this.radButton10);
            this.Controls.Add(this.rdMensaje);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDetalleHuellas";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Huellas dactilares";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new System.EventHandler(this.frmDetalleHuellas_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
