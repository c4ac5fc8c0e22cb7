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
