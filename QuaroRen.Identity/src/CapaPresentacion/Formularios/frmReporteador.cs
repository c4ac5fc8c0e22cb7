/*
 * Shows the report definitions in a grid bound to a BindingList, so cell edits change the
 * ReporteDto objects directly. Nuevo appends a blank definition. Guardar sends every named row to
 * MaestroFacade, which inserts rows with Id 0 and updates the rest. Eliminar deletes the selected
 * stored row. Guardar and Eliminar both reload the list afterwards, so ids assigned by inserts
 * appear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CapaServicio.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Ve.Quaroren.Util.DTO;

namespace QuaroRen.Identity.CapaPresentacion.Formularios
{
    /// <summary>
    /// The report definitions in an editable grid: Nuevo adds one, Guardar stores the new and the
    /// changed ones, Eliminar removes the selected one.
    /// </summary>
    public class frmReporteador : RadForm
    {
        private BindingList<ReporteDto> _reportes;
        private RadMenu rdMenu;
        private RadMenuItem btnNuevo;
        private RadMenuItem btnGuardar;
        private RadMenuItem btnEliminar;
        private RadMenuItem btnSalir;
        private RadGridView grid;

        public frmReporteador()
        {
            InitializeComponent();
        }

        private void CargarReportes()
        {
            _reportes = new BindingList<ReporteDto>(new ConsultaFacade().ListarReporte());
            grid.DataSource = _reportes;
            // Runs after DataSource is set because the columns only exist once the grid has bound
            // the list.
            foreach (var columna in new[] { "Funcion", "ParametroFuncion", "ParametroFuncionTipo" })
                grid.MasterTemplate.Columns[columna].IsVisible = false;
            grid.Columns["Id"].ReadOnly = true;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Id stays 0 from the constructor, so Guardar will insert this row.
            _reportes.Add(new ReporteDto { Estatus = 1, IdModulo = 1 });
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["NombreMostrar"];
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its value is in the object before saving.
            grid.CloseEditor();
            var facade = new MaestroFacade();
            // A row whose NombreMostrar is blank is skipped. An untouched Nuevo row is not stored
            // and vanishes on reload.
            foreach (var reporte in _reportes.Where(r => !string.IsNullOrWhiteSpace(r.NombreMostrar)).ToList())
            {
                // A foreach variable cannot be passed by ref, so the row goes through a local
                // copy.
                var guardado = reporte;
                facade.GuardarReporte(ref guardado);
            }
            RadMessageBox.Show("Se ha guardado satisfactoriamente.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            CargarReportes();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or the row was never stored (Id 0), since there
            // is nothing to delete in the database.
            if (!(grid.CurrentRow?.DataBoundItem is ReporteDto reporte) || reporte.Id == 0)
                return;
            if (RadMessageBox.Show("Desea eliminar este reporte?", "QUAROREN", MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
                return;
            new MaestroFacade().EliminarReporte(reporte);
            CargarReportes();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReporteador_Load(object sender, EventArgs e)
        {
            CargarReportes();
        }

        private void InitializeComponent()
        {
            this.rdMenu = new RadMenu();
            this.btnNuevo = new RadMenuItem();
            this.btnGuardar = new RadMenuItem();
            this.btnEliminar = new RadMenuItem();
            this.btnSalir = new RadMenuItem();
            this.grid = new RadGridView();
            this.SuspendLayout();
            // 
            // rdMenu
            // 
            this.rdMenu.Items.AddRange(new Telerik.WinControls.RadItem[] { this.btnNuevo, this.btnGuardar, this.btnEliminar, this.btnSalir });
            this.rdMenu.Name = "rdMenu";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Image = Properties.Resources.ADD;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Image = Properties.Resources.save_32;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Image = Properties.Resources.delete_32;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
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
            // 
            // frmReporteador
            // 
            this.ClientSize = new Size(980, 460);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.rdMenu);
            this.Name = "frmReporteador";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Reporteador";
            this.Load += new EventHandler(this.frmReporteador_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
