/*
 * Shows the device list in a grid with an "Activo" check column, marks the configured device, and
 * saves one checked device plus a Tipo value before restarting the application. On load the grid
 * is filled, CargarDispositivoPorConf checks the matching row and stores Id, and LeerAppSettings
 * restores Tipo. On save, Guardar copies the checked row into IdDispositivo and Dispositivo, and
 * those go to GuardarDispositivoConf together with Id. Id is only set by CargarDispositivoPorConf,
 * so it stays 0 until a configured device has been listed.
 */
using QuaroRen.Identity.Business.Clases;
using QuaroRen.Identity.Business.Dto;
using QuaroRen.Identity.Properties;
using System;
using CapaServicio.Facade;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;

namespace QuaroRen.Identity
{
    public partial class frmConfiguracion : RadForm
    {
        /// <summary>
        /// Rebuilt on every save from IdDispositivo and Dispositivo; passed by ref to the facade.
        /// </summary>
        private DispositivoDto _dispositivoDto;
        private string Dispositivo = "";
        private MaestroFacade _claseFacade;
        private ConsultaFacade _consultaFacade;
        /// <summary>
        /// Parsed from Marca of the last configured entry and passed as the second argument to
        /// GuardarDispositivoConf.
        /// </summary>
        private int Id;
        private int IdDispositivo;

        private System.ComponentModel.IContainer components;
        private ctrlRegistro ctrlRegistro1;
        private ctrlCaptaHuella ctrlCaptaHuella1;
        private ctrlUsuarios ctrlUsuarios1;
        private RadGridView grid;
        private RadMenuItem btnGuardar;
        private RadMenuItem btnSalir;
        private RadMenu rdPersonal;
        private RadMenuItem radMenuItem1;
        private RadLabel lblTipo;
        private RadDropDownList cmbTipo;

        public frmConfiguracion()
        {
            InitializeComponent();
        }

        private void rdPersonalSalir_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Hides this form while the device dialog is modal. Afterwards it reloads the grid and
        /// re-marks the configured device so that edits made in the dialog show up.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            frmDispositivos frm = new frmDispositivos();
            frm.ShowDialog();
            frm.Dispose();
            grid.DataSource = null;
            CargaGrid();
            CargarDispositivoPorConf();
            this.Visible = true;
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            // Rows must exist before CargarDispositivoPorConf can check one. LeerAppSettings runs
            // after the placeholder is set, so a stored Tipo replaces it.
            CargaGrid();
            CargarDispositivoPorConf();
            cmbTipo.Text = "<Seleccione>";
            LeerAppSettings();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving is refused when two or more rows are checked, or none.
                if (ValidarActivo())
                {
                    RadMessageBox.Show("Hay mas de un dispositivo activo al mismo tiempo, verifique.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                // ValidarActivo only flags counts above one, so this check catches the
                // zero-checked case.
                if (!Enumerable.Range(0, grid.Rows.Count).Any(i => grid.Rows[i].Cells["Activo"].Value != null && Convert.ToBoolean(grid.Rows[i].Cells["Activo"].Value)))
                {
                    RadMessageBox.Show("No hay dispositivo configurado, debe seleccionar uno y guardar.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                // Tipo is written before the device is saved. If a later step throws, the error is
                // shown and the restart skipped, but this value stays stored.
                PropiedadesConfig.SetPropiedad("Tipo", cmbTipo.Text);
                Guardar();
                _claseFacade = new MaestroFacade();
                _dispositivoDto = new DispositivoDto();
                _dispositivoDto.Id = IdDispositivo;
                _dispositivoDto.Modelo = Dispositivo;
                _claseFacade.GuardarDispositivoConf(ref _dispositivoDto, Id);
                RadMessageBox.Show("Se ha guardado satisfactoriamente y se reinicirá la aplicación " +
                    "para efectuar los cambios.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Info);
                // Ends this instance and starts a new one so the saved device and Tipo are read
                // fresh.
                Application.Restart();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Copies the appSettings value under the key "Tipo" into cmbTipo. If the key is absent,
        /// the placeholder text stays; a configuration error is only written to the console.
        /// </summary>
        private void LeerAppSettings()
        {
            try
            {
                NameValueCollection sAll = ConfigurationManager.AppSettings;
                if (sAll.Count == 0)
                {
                    return;
                }
                foreach (String s in sAll.AllKeys)
                {
                    if (s.Equals("Tipo"))
                    {
                        cmbTipo.Text = sAll[s];
                    }
                }
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error reading app settings");
            }
        }

        private void CargarDispositivoPorConf()
        {
            // With several entries, the loop keeps the last one. For example, entries with Id 3
            // then Id 5 leave id = 5, and Id comes from the second entry's Marca.
            List<DispositivoDto> lista = new ConsultaFacade().ListarDispositivoConf();
            int id = 0;
            if (lista.Count > 0)
            {
                foreach (DispositivoDto item in lista)
                {
                    Id = Convert.ToInt32(item.Marca);
                    id = item.Id;
                }
                // Only sets matching rows to true and never clears other rows, so earlier checks
                // remain.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (Convert.ToInt32(grid.Rows[i].Cells["Id"].Value) == id)
                    {
                        grid.Rows[i].Cells["Activo"].Value = true;
                    }
                }
            }
            else
            {
                // An empty list leaves Id unchanged and only warns the user.
                RadMessageBox.Show("No hay dispositivo configurado, debe seleccionar uno y guardar.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            
        }

        private bool ValidarActivo()
        {
            // Commits a pending checkbox edit so the cell just clicked is counted.
            grid.CloseEditor();
            bool activo = false;
            int cont = 0;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["Activo"].Value != null &&
                    Convert.ToBoolean(grid.Rows[i].Cells["Activo"].Value))
                {
                    cont++;
                }
            }
            // Two checked rows return true; one or zero return false.
            if(cont > 1)
            {
                activo = true;
            }
            return activo;
        }

        private void Guardar()
        {
            grid.CloseEditor();
            // Takes the first checked row. With none checked, IdDispositivo and Dispositivo keep
            // their earlier values.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Cells["Activo"].Value != null &&
                    Convert.ToBoolean(grid.Rows[i].Cells["Activo"].Value))
                {
                    IdDispositivo = Convert.ToInt32(grid.Rows[i].Cells["Id"].Value);
                    Dispositivo = grid.Rows[i].Cells["Modelo"].Value.ToString();
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. cmbTipo uses DropDownList style, so only NORMAL or OTRO can be picked,
        /// and Load is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            RadListDataItem radListDataItem1 = new RadListDataItem();
            RadListDataItem radListDataItem2 = new RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracion));
            this.grid = new RadGridView();
            this.btnGuardar = new RadMenuItem();
            this.btnSalir = new RadMenuItem();
            this.rdPersonal = new RadMenu();
            this.radMenuItem1 = new RadMenuItem();
            this.lblTipo = new RadLabel();
            this.cmbTipo = new RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Location = new System.Drawing.Point(12, 100);
            this.grid.MasterTemplate.AllowAddNewRow = false;
            this.grid.MasterTemplate.AllowColumnReorder = false;
            this.grid.MasterTemplate.EnableGrouping = false;
            this.grid.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.grid.Name = "grid";
            this.grid.ShowNoDataText = false;
            this.grid.Size = new System.Drawing.Size(802, 488);
            this.grid.TabIndex = 33;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Image = Resources.save_32;
            this.btnGuardar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGuardar.UseCompatibleTextRendering = false;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Image = Resources.logout_32;
            this.btnSalir.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Text = "  Salir  ";
            this.btnSalir.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSalir.UseCompatibleTextRendering = false;
            this.btnSalir.Click += new EventHandler(this.rdPersonalSalir_Click);
            // 
            // rdPersonal
            // 
            this.rdPersonal.Items.AddRange(new RadItem[] {
            this.radMenuItem1,
            this.btnGuardar,
            this.btnSalir});
            this.rdPersonal.Location = new System.Drawing.Point(0, 0);
            this.rdPersonal.Name = "rdPersonal";
            this.rdPersonal.Padding = new Padding(2, 2, 0, 0);
            this.rdPersonal.Size = new System.Drawing.Size(826, 57);
            this.rdPersonal.TabIndex = 34;
            this.rdPersonal.ThemeName = "TelerikMetro";
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Image = Resources.USER_FINGERPRINT;
            this.radMenuItem1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "Dispositivos";
            this.radMenuItem1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radMenuItem1.Click += new EventHandler(this.radMenuItem1_Click);
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(12, 70);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(28, 18);
            this.lblTipo.TabIndex = 332;
            this.lblTipo.Text = "Tipo";
            // 
            // cmbTipo
            // 
            this.cmbTipo.AutoCompleteDisplayMember = null;
            this.cmbTipo.AutoCompleteValueMember = null;
            this.cmbTipo.DropDownAnimationEnabled = true;
            this.cmbTipo.DropDownStyle = RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "NORMAL";
            radListDataItem2.Text = "OTRO";
            this.cmbTipo.Items.Add(radListDataItem1);
            this.cmbTipo.Items.Add(radListDataItem2);
            this.cmbTipo.Location = new System.Drawing.Point(46, 70);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(158, 20);
            this.cmbTipo.TabIndex = 331;
            this.cmbTipo.ThemeName = "TelerikMetroBlue";
            // 
            // frmConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 600);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.rdPersonal);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracion";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "  Configuración";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new EventHandler(this.frmConfiguracion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
