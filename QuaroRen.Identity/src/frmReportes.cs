/*
 * Lets the user pick a stored report, fill its SQL with a worker's ID and a date range, and show
 * it in a preview or send it to the printer with FastReport. On load the combo box is bound to the
 * report list. Selecting a report makes CargaValue fetch that report's layout XML, SQL template
 * and direct-print flag into fields. Printing first calls CambiaValoresSqlImprime, which rewrites
 * _sql in place. It then calls ImprimirReporte, which runs the query, renders the result and puts
 * the saved template back into _sql. The worker search fills the ID box used for @Id, and the
 * refresh menu clears the filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using QuaroRen.Identity.Business;
using CapaServicio.Facade;
using FastReport;
using Ve.Quaroren.Util.DTO;
using CapaServicio.Abstracta;
using Control = System.Windows.Forms.Control;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;

namespace QuaroRen.Identity
{
    public partial class frmReportes : RadForm
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string CnCadenaConexion;
        public List<DatosControlAcceso> ListaControlAcceso;
        private ConsultaFacade _consultaFacade;
        /// <summary>
        /// True only while the load handler binds the combo box, so the selection events raised by
        /// binding don't make CargaValue fetch a report.
        /// </summary>
        private bool _primerValorSelectReporte;
        /// <summary>
        /// Taken from the report's ImpImpresora flag: true sends the report straight to the
        /// printer, false opens a preview.
        /// </summary>
        private bool _imprimirDirecto;
        private int _idContratacion;
        private int IdReporte;
        /// <summary>
        /// SQL template of the selected report; it is rewritten with the filter values just before
        /// printing and restored from _sqlOld afterwards.
        /// </summary>
        private string _sql;

        private IContainer components;
        private RadMenuItem rdImprimir;
        private RadMenuItem rdSincronizar;
        private RadMenuItem rdPersonalSalir;
        private System.Windows.Forms.ErrorProvider errProvider;
        private RadMenu rdPersonal;
        private RadGroupBox grupoInfo;
        private RadLabel lblDoc;
        private RadTextBoxControl txtDoc;
        private RadLabel lblNombre;
        private RadTextBoxControl txtNombre;
        private RadButton btnBuscarTrabajador;
        private RadDateTimePicker fechaHasta;
        private RadDateTimePicker fechaDesde;
        private RadLabel lblDesde;
        private FastReport.DevComponents.DotNetBar.Wizard wizard1;
        private RadGroupBox radGroupBox1;
        private RadLabel lblReporte;
        private RadDropDownList cmbReporte;
        private RadLabel radLabel1;
        private RadMenuItem radMenuItem1;

        public frmReportes()
        {
            InitializeComponent();
            // Within this form this connection string is used for the worker lookup; reports get
            // their connection from ConexionReporte and receive the same setting as a parameter.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        private readonly string path = Application.StartupPath + @"\TxtXml.txt";
        private void rdImprimir_Click(object sender, EventArgs e)
        {
            // The load handler sets this placeholder text, and it means no report has been chosen,
            // so there would be nothing loaded to run.
            if (cmbReporte.Text == "<Seleccione>")
            {
                RadMessageBox.Show("Debe escoger un reporte.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                cmbReporte.Focus();
                return;
            }
            // Order matters: the SQL must be filled in before ImprimirReporte runs it, and
            // ImprimirReporte restores the template so that each print starts from the unfilled
            // text.
            CambiaValoresSqlImprime();
            ImprimirReporte();
        }

        private string _sqlOld = "";

        private void cmbReporte_SelectedValueChanged(object sender, EventArgs e)
        {
            CargaValue();
        }

        private void rdPersonalSalir_Click(object sender, EventArgs e)
        {
            // Disposing closes the form; the override below also releases the designer components.
            Dispose();
        }

        private void rdSincronizar_Click(object sender, EventArgs e)
        {
            // Resets the filters: empty ID text makes @Id become 0 on the next print, and both
            // dates go back to today.
            txtDoc.Text = "";
            txtNombre.Text = "";
            fechaDesde.Value = DateTime.Now;
            fechaHasta.Value = DateTime.Now;
        }

        private void btnBuscarTrabajador_Click(object sender, EventArgs e)
        {
            Personal controlador = new Personal(CnCadenaConexion);
            // A null list means there is nothing to choose from, so the dialog is never shown.
            List<DatosPersonal> datosPersonal = controlador.Listar();if (datosPersonal == null) return;
            frmCatalogo busqueda = new frmCatalogo();
            busqueda.gridBusqueda.DataSource = datosPersonal;
            // Every column is hidden except Cedula, Nombres and Apellidos, so the user picks a
            // worker by ID number and name.
            busqueda.gridBusqueda.MasterTemplate.Columns["IdPersonal"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["FechaIngreso"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["FechaNacimiento"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Direccion"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Telefono"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Celular"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["UsaCarnet"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Fotografia"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["FechaUltimaEntrada"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["FechaUltimaSalida"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["NumeroCarnet"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Nacionalidad"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Activo"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Cargo"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Patron"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["UsuarioAplicacion"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["SeguridadInfo"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["MarcajeInterdiario"].IsVisible = false;
            busqueda.gridBusqueda.MasterTemplate.Columns["Cedula"].Width = 200;
            busqueda.gridBusqueda.MasterTemplate.Columns["Nombres"].Width = 200;
            busqueda.gridBusqueda.MasterTemplate.Columns["Apellidos"].Width = 150;
            busqueda.ShowDialog();
            // Select is false when the dialog closed without a choice, and the fields are then
            // left as they were.
            if (!busqueda.Select) { busqueda.Dispose(); return; }
            // The Cedula goes into txtDoc, which later feeds @Id; a Cedula with any non-digit
            // character prints as 0.
            txtDoc.Text = busqueda.gridBusqueda.CurrentRow.Cells["Cedula"].Value.ToString();
            txtNombre.Text = busqueda.gridBusqueda.CurrentRow.Cells["Nombres"].Value.ToString() + " " + busqueda.gridBusqueda.CurrentRow.Cells["Apellidos"].Value.ToString();
            busqueda.Dispose();
        }

        #region menu principal

        private void frmReportes_Load(object sender, EventArgs e)
        {
            ConsultaFacade consultaFacade = new ConsultaFacade();
            fechaDesde.Value = DateTime.Now;
            fechaHasta.Value = DateTime.Now;
            // Binding the data source and resetting the index raise SelectedValueChanged; the flag
            // makes CargaValue return at once until binding is done.
            _primerValorSelectReporte = true;
            cmbReporte.DataSource = consultaFacade.ListarReporte();
            cmbReporte.DisplayMember = "NombreMostrar";
            cmbReporte.ValueMember = "Id";
            cmbReporte.Text = "<Seleccione>";
            // No item is selected after load, so the user must pick one before CargaValue loads a
            // report.
            cmbReporte.SelectedIndex = -1;
            _primerValorSelectReporte = false;
        }

        private void CambiaValoresSqlImprime()
        {
            try
            {
                // Keeps the unfilled template so ImprimirReporte can put it back after the query,
                // whether the query succeeds or fails.
                _sqlOld = _sql;
                // Opening parentheses become spaces and closing ones are removed, e.g.
                // 'Proc(@Id,@FechaDesde)' turns into 'Proc @Id,@FechaDesde'.
                _sql = _sql.Replace("(", " ").Replace(")", "");
                string documento = txtDoc.Text;
                // Only the parameters (@Id, @FechaDesde, @FechaHasta) are replaced, then any other
                // @ is dropped; dates go as yyyyMMdd, which the server reads the same in any
                // language.
                _sql = Regex.Replace(_sql, @"@Id\b", documento == "" || !documento.All(c => c >= '0' && c <= '9') ? "0" : documento);
                _sql = _sql.Replace("@FechaDesde", "'" + fechaDesde.Value.ToString("yyyyMMdd") +"'");
                // The final Replace must come last, because removing @ before the calls above
                // would leave FechaDesde and FechaHasta unmatched.
                _sql = _sql.Replace("@FechaHasta", "'" + fechaHasta.Value.ToString("yyyyMMdd") + "'").Replace("@", "");
            }
            catch (Exception ex)
            {
                // On failure the message shows the partly rewritten SQL, and the caller still goes
                // on to ImprimirReporte.
                MessageBox.Show(ex.Message + "   " + _sql);
            }
        }

        private void ImprimirReporte()
        {
            try
            {
                SqlConnection sqlConnection = _conexionReporte.AbrirConexion();
                using (Report report = new Report())
                {
                    DataSet dsReporte = new DataSet();
                    SqlDataAdapter da = new SqlDataAdapter();
                    SqlCommand comando1 = new SqlCommand(_sql, sqlConnection);
                    comando1.CommandType = CommandType.Text;
                    da.SelectCommand = comando1;
                    // The result goes into a table named ds1, which is also Tables[0] below, since
                    // the DataSet starts empty.
                    da.Fill(dsReporte, "ds1");
                    // Restored right after the query so that the next print rewrites the template
                    // and not the already filled text.
                    _sql = _sqlOld;
                    if (dsReporte.Tables[0].Rows.Count > 0)
                    {
                        report.RegisterData(dsReporte, "ds1");
                        // The stored layout uses $ in place of double quotes, so they are turned
                        // back before FastReport parses it.
                        report.LoadFromString(_xml.Replace("$", "\""));
                        // The connection string is read again from configuration and handed to the
                        // report as its cadenaConexion parameter.
                        report.SetParameterValue("cadenaConexion", ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());
                        if (!_imprimirDirecto)
                        {
                            // Show(true) opens the preview modally, so the second BringToFront
                            // runs only once the preview is closed.
                            BringToFront();
                            report.Show(true);
                            BringToFront();
                        }
                        else
                        {
                            report.Print();
                        }

                        report.Dispose();
                    }
                    else
                    {
                        // An empty result only warns; there is no preview and no printing.
                        RadMessageBox.Show("Reporte sin data para mostrar.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                    sqlConnection.Close();
                }
            }
            catch (Exception)
            {
                // Any failure in the query or the report restores the template and reports a
                // configuration problem; the exception text is not shown.
                _sql = _sqlOld;
                RadMessageBox.Show("Hubo problema con la configuración del reporte, debe corregirla.", "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private string _xml;
        DateTime FechaInicio;
        DateTime FechaHasta;
        private readonly ConexionReporte _conexionReporte = new ConexionReporte();

        private void CargaValue()
        {
            try
            {
                // Ignored while the load handler is still binding the combo box.
                if (_primerValorSelectReporte) return;
                // The fields are cleared first, so if the lookup throws, nothing from the previous
                // report stays loaded.
                _xml = "";
                _sql = "";
                _imprimirDirecto = false;
                // SelectedValue is the Id column, set as ValueMember on load.
                int idReporte = Convert.ToInt32(cmbReporte.SelectedValue);
                _consultaFacade = new ConsultaFacade();
                ReporteDto reporteDto = _consultaFacade.BuscarReporte(idReporte);
                _xml = reporteDto.Xml;
                _sql = reporteDto.StringSql;
                // The template is also saved in _sqlOld here, so a restore that happens before any
                // print still gives this report's SQL.
                _sqlOld = _sql;
                _imprimirDirecto = reporteDto.ImpImpresora;
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form; the exit menu reaches this
        /// through Dispose().
        /// </summary>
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
