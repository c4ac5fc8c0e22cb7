/*
 * Loads the staff list into a grid bound to a BindingList and lets the user add rows and save
 * them. For a stored person it opens the fingerprint and application-user dialogs. CargarPersonal
 * rebuilds the list and the binding, so it runs on load, after saving and after the user dialog,
 * discarding unsaved rows each time. The connection string is chosen once per form from Util.Tipo.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// The staff in an editable grid: Nuevo adds a row for a person, Guardar stores the new and
    /// the changed ones; Huellas and Usuario open the selected person's fingers and application user.
    /// </summary>
    public class frmPersonal : RadForm
    {
        /// <summary>
        /// A Util.Tipo of "NORMAL" picks BD_MARCAJE and any other value picks SPDV. As a field
        /// initializer, it is read when the form is constructed.
        /// </summary>
        private readonly string CnCadenaConexion = ConfigurationManager.ConnectionStrings[Util.Tipo == "NORMAL" ? "BD_MARCAJE" : "SPDV"].ToString();
        private BindingList<DatosPersonal> _personal;

        private RadMenu rdMenu;
        private RadMenuItem btnNuevo;
        private RadMenuItem btnGuardar;
        private RadMenuItem btnHuellas;
        private RadMenuItem btnUsuario;
        private RadMenuItem btnSalir;
        private RadGridView grid;

        public frmPersonal()
        {
            InitializeComponent();
        }

        private void CargarPersonal()
        {
            // A null from Listar becomes an empty list, so the grid still binds and Nuevo can add
            // to it.
            _personal = new BindingList<DatosPersonal>(new Personal(CnCadenaConexion).Listar() ?? new System.Collections.Generic.List<DatosPersonal>());
            grid.DataSource = _personal;
            // These properties stay bound but hidden. Looking each one up by name relies on the
            // binding having created a column for it.
            foreach (var columna in new[] { "IdPersonal", "Fotografia", "FechaUltimaEntrada", "FechaUltimaSalida", "Cargo", "Patron", "UsuarioAplicacion", "SeguridadInfo" })
                grid.MasterTemplate.Columns[columna].IsVisible = false;
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            _personal.Add(new DatosPersonal { Activo = true, FechaIngreso = DateTime.Today, FechaNacimiento = DateTime.Today });
            // Moving to the Cedula cell of the last row and beginning an edit lets typing go
            // straight into the new person.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Cedula"];
            grid.BeginEdit(true);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Closing the editor first commits the cell being typed in, so its value reaches the
            // bound object before saving.
            grid.CloseEditor();
            var personal = new Personal(CnCadenaConexion);
            // Only rows whose Cedula and Nombres are both non-blank are saved, and the reload
            // below drops the rest. Each kept row goes to Guardar whether or not it changed.
            foreach (var persona in _personal.Where(p => !string.IsNullOrWhiteSpace(p.Cedula) && !string.IsNullOrWhiteSpace(p.Nombres)))
            {
                // A null surname is passed to Guardar as an empty string.
                persona.Apellidos = persona.Apellidos ?? "";
                personal.Guardar(persona);
            }
            RadMessageBox.Show("Se ha guardado satisfactoriamente.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
            CargarPersonal();
        }

        /// <summary>
        /// The selected person once stored, or null with a notice.
        /// </summary>
        private DatosPersonal Seleccionado()
        {
            // Only a row whose object has a positive IdPersonal counts, so a row added with Nuevo
            // must be saved and reloaded first.
            if (grid.CurrentRow?.DataBoundItem is DatosPersonal persona && persona.IdPersonal > 0)
                return persona;
            RadMessageBox.Show("Debe seleccionar una persona guardada.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            return null;
        }

        private void btnHuellas_Click(object sender, EventArgs e)
        {
            var persona = Seleccionado();
            if (persona == null)
                return;
            using (var huellas = new frmDetalleHuellas { _datopersonal = persona })
                huellas.ShowDialog(this);
        }

        private void btnUsuario_Click(object sender, EventArgs e)
        {
            var persona = Seleccionado();
            if (persona == null)
                return;
            using (var usuario = new frmDetalleUsuario { _datosPersonal = persona, OrigenFomulario = EnumOrigen.Personal })
                usuario.ShowDialog(this);
            // Reloads the list after the user dialog closes, whatever it did.
            CargarPersonal();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPersonal_Load(object sender, EventArgs e)
        {
            CargarPersonal();
        }

        private void InitializeComponent()
        {
            this.rdMenu = new RadMenu();
            this.btnNuevo = new RadMenuItem();
            this.btnGuardar = new RadMenuItem();
            this.btnHuellas = new RadMenuItem();
            this.btnUsuario = new RadMenuItem();
            this.btnSalir = new RadMenuItem();
            this.grid = new RadGridView();
            this.SuspendLayout();
            // 
            // rdMenu
            // 
            this.rdMenu.Items.AddRange(new Telerik.WinControls.RadItem[] { this.btnNuevo, this.btnGuardar, this.btnHuellas, this.btnUsuario, this.btnSalir });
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
            // btnHuellas
            // 
            this.btnHuellas.Image = Properties.Resources.USER_FINGERPRINT;
            this.btnHuellas.Text = "Huellas";
            this.btnHuellas.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHuellas.Click += new EventHandler(this.btnHuellas_Click);
            // 
            // btnUsuario
            // 
            this.btnUsuario.Image = Properties.Resources.ADD;
            this.btnUsuario.Text = "Usuario";
            this.btnUsuario.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnUsuario.Click += new EventHandler(this.btnUsuario_Click);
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
            // frmPersonal
            // 
            this.ClientSize = new Size(980, 460);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.rdMenu);
            this.Name = "frmPersonal";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Personal";
            this.Load += new EventHandler(this.frmPersonal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
