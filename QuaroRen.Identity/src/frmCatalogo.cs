/*
 * A caller fills gridBusqueda, shows the dialog and then reads Select: it becomes true only when
 * Seleccionar is pressed with a current row, and stays false for any other close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// A search dialog: the caller fills gridBusqueda; Select tells whether a row was picked
    /// (Seleccionar) or the dialog was closed otherwise.
    /// </summary>
    public class frmCatalogo : RadForm
    {
        public RadGridView gridBusqueda;
        /// <summary>
        /// The new modifier is needed because this field hides Control.Select().
        /// </summary>
        public new bool Select;
        private RadButton btnSeleccionar;

        public frmCatalogo()
        {
            InitializeComponent();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (gridBusqueda.CurrentRow == null)
                return;
            Select = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.gridBusqueda = new RadGridView();
            this.btnSeleccionar = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridBusqueda)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBusqueda
            // 
            this.gridBusqueda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridBusqueda.Location = new Point(12, 12);
            this.gridBusqueda.Name = "gridBusqueda";
            this.gridBusqueda.ReadOnly = true;
            this.gridBusqueda.Size = new Size(760, 400);
            this.gridBusqueda.TabIndex = 0;
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSeleccionar.Location = new Point(662, 420);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new Size(110, 24);
            this.btnSeleccionar.TabIndex = 1;
            this.btnSeleccionar.Text = "Seleccionar";
            this.btnSeleccionar.Click += new EventHandler(this.btnSeleccionar_Click);
            // 
            // frmCatalogo
            // 
            this.ClientSize = new Size(784, 456);
            this.Controls.Add(this.gridBusqueda);
            this.Controls.Add(this.btnSeleccionar);
            this.Name = "frmCatalogo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Búsqueda";
            ((System.ComponentModel.ISupportInitialize)(this.gridBusqueda)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
