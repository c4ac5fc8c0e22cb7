/*
 * Lists positions from BD_MARCAJE in a read-only grid and opens frmDetalleCargo modally, with no
 * data for a new position or with the selected row for an edit. After the detail dialog closes,
 * the grid is refilled from the database whether or not anything was saved, so changes appear
 * without tracking what was done.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// The positions; new and edit open frmDetalleCargo and the list reloads after.
    /// </summary>
    public class frmCargos : RadForm
    {
        private RadMenu rdMenu;
        private RadMenuItem btnNuevo;
        private RadMenuItem btnEditar;
        private RadMenuItem btnSalir;
        private RadGridView grid;

        public frmCargos()
        {
            InitializeComponent();
        }

        private void CargarCargos()
        {
            grid.DataSource = new Cargo(ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString()).Listar();
        }

        private void Detalle(DatosCargo cargo)
        {
            // The using block disposes the dialog, because a form shown with ShowDialog is not
            // disposed when it closes.
            using (var detalle = new frmDetalleCargo { _datosCargo = cargo })
            {
                detalle.ShowDialog(this);
            }
            CargarCargos();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Detalle(null);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is current or the row's bound item is not a DatosCargo.
            if (grid.CurrentRow?.DataBoundItem is DatosCargo cargo)
                Detalle(cargo);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCargos_Load(object sender, EventArgs e)
        {
            CargarCargos();
        }

        private void InitializeComponent()
        {
            this.rdMenu = new RadMenu();
            this.btnNuevo = new RadMenuItem();
            this.btnEditar = new RadMenuItem();
            this.btnSalir = new RadMenuItem();
            this.grid = new RadGridView();
            this.SuspendLayout();
            // 
            // rdMenu
            // 
            this.rdMenu.Items.AddRange(new Telerik.WinControls.RadItem[] { this.btnNuevo, this.btnEditar, this.btnSalir });
            this.rdMenu.Name = "rdMenu";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Image = Properties.Resources.ADD;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.Image = Properties.Resources.save_32;
            this.btnEditar.Text = "Editar";
            this.btnEditar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Image = Properties.Resources.logout_32;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // grid
            // 
            this.grid.Dock = DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            // 
            // frmCargos
            // 
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.rdMenu);
            this.Name = "frmCargos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Cargos";
            this.Load += new EventHandler(this.frmCargos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
