/*
 * Drives the terminal's configuration, device, report and installation forms by calling their
 * handlers, and answers the modal windows they open with callbacks. Results are checked in the
 * database through the facades and in the config file read back from disk. The constructor
 * prepares the tables and sets Util.Tipo to NORMAL. Dispose writes back the config text captured
 * when the test object was built, then refreshes the sections, so a setting changed by one test
 * does not reach the next. Dispositivo saves a device and returns its id, and Clic replays a mouse
 * click on a grid cell.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CapaServicio.Dao;
using CapaServicio.Facade;
using QuaroRen.Identity;
using QuaroRen.Identity.Business.Dto;
using QuaroRen.Identity.CapaPresentacion.Formularios;
using QuaroRen.Identity.Wizard;
using QuaroRen.Tests.Datos;
using Telerik.WinControls.UI;
using Ve.Quaroren.Util.DTO;
using Xunit;

namespace QuaroRen.Tests.Terminal
{
    public class ConfiguracionTests : IDisposable
    {
        /// <summary>
        /// The file text is captured before any form in the test can rewrite it.
        /// </summary>
        private readonly string _configuracion = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

        public ConfiguracionTests()
        {
            BaseDatos.Preparar("ConfiguracionMarcaje", "DispositivoMarcaje", "Marcaje", "ControlAcceso", "Patron", "Seguridad", "Personal");
            // NORMAL is the value the configuration form is expected to show in its Tipo list.
            Util.Tipo = "NORMAL";
        }

        /// <summary>
        /// The tests' configuration file is written by the forms; it is put back as it was.
        /// </summary>
        public void Dispose()
        {
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, _configuracion);
            // Without the refresh, ConfigurationManager would go on serving the cached values the
            // test wrote.
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// The configuration file read afresh, as the next start reads it.
        /// </summary>
        private static Configuration Releida() => ConfigurationManager.OpenMappedExeConfiguration(
            new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);

        /// <summary>
        /// The facade receives the DTO by ref, and the Id read afterwards is the one it assigned.
        /// </summary>
        private static int Dispositivo(string modelo)
        {
            var dispositivo = new DispositivoDto { Modelo = modelo, Marca = "FUTRONIC", Tipo = "HUELLA DACTILAR DEDO", IdGrupo = 1 };
            new MaestroFacade().GuardarDispositivo(ref dispositivo);
            return dispositivo.Id;
        }

        private static void Pulsar(Form formulario, string boton) => Ui.Llamar(formulario, boton + "_Click", formulario, EventArgs.Empty);

        /// <summary>
        /// A click of the mouse in the middle of a grid cell, as the grid receives it.
        /// </summary>
        private static void Clic(DataGridView grid, string columna, int fila)
        {
            // Passing false gives the cell's full rectangle even when the grid shows it clipped;
            // the click point is its centre.
            var celda = grid.GetCellDisplayRectangle(grid.Columns[columna].Index, fila, false);
            var evento = new MouseEventArgs(MouseButtons.Left, 1, celda.X + celda.Width / 2, celda.Y + celda.Height / 2, 0);
            // The protected handlers are called in the order a real click raises them, so the
            // grid's own mouse handling runs.
            foreach (var paso in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Ui.Llamar(grid, paso, evento);
        }

        [Fact]
        public void DispositivoConfiguradoMarcadoYCambioGuardadoConLaEdicion()
        {
            var primero = Dispositivo("FS80H");
            var segundo = Dispositivo("FS88H");
            var dispositivo = new DispositivoDto { Id = primero, Modelo = "FS80H" };
            // Only the first device is configured, which sets the Activo values checked below.
            new MaestroFacade().GuardarDispositivoConf(ref dispositivo, 0);

            var mensajes = Ui.Dialogos(() =>
            {
                var configuracion = new frmConfiguracion();
                configuracion.Show();
                var grid = Ui.Campo<RadGridView>(configuracion, "grid");
                var filas = grid.Rows.Cast<DataGridViewRow>().ToList();
                // The grid lists both devices, and only the configured one is marked active.
                Assert.Equal(new[] { true, false }, filas.Select(f => (bool)f.Cells["Activo"].Value));
                Assert.Equal("NORMAL", Ui.Campo<RadDropDownList>(configuracion, "cmbTipo").Text);

                // Unchecking the only active row and saving gives message 0: no device configured.
                Clic(grid, "Activo", 0);
                Pulsar(configuracion, "btnGuardar");
                // Rows 0 and 1 are both checked here, so this save gives message 1: more than one
                // device active.
                Clic(grid, "Activo", 0);
                Clic(grid, "Activo", 1);
                Pulsar(configuracion, "btnGuardar");
                // Unchecking row 0 leaves only row 1 active; changing Tipo to OTRO makes this save
                // show the restart notice and write Tipo to the config file.
                Clic(grid, "Activo", 0);
                Ui.Campo<RadDropDownList>(configuracion, "cmbTipo").Text = "OTRO";
                Pulsar(configuracion, "btnGuardar");
                configuracion.Dispose();
            });
            Assert.Contains("No hay dispositivo configurado, debe seleccionar uno y guardar.", mensajes[0]);
            Assert.Contains("Hay mas de un dispositivo activo al mismo tiempo, verifique.", mensajes[1]);
            Assert.Contains("reinicirá", mensajes[2]);
            // The file is opened from disk, because the cached appSettings may not show the write.
            Assert.Equal("OTRO", Releida().AppSettings.Settings["Tipo"].Value);
            var configurado = new ConsultaFacade().ListarDispositivoConf().Single();
            // After the last save, the second device is the single configured one.
            Assert.Equal(new object[] { segundo, "FS88H" }, new object[] { configurado.Id, configurado.Modelo });
        }

        /// <summary>
        /// From the main menu, Dispositivos and then the configuration are left with Salir (which
        /// hides them): each caller comes back in use.
        /// </summary>
        [Fact]
        public void SalirDeDispositivosYDeLaConfiguracionDevuelveElMenu()
        {
            // Records whether each caller is enabled again when the window it opened has gone.
            var enUso = new System.Collections.Generic.List<bool>();
            var configuraciones = 0;
            Ui.Dialogos(() =>
            {
                using (var menu = new frmPrincipal())
                {
                    menu.Show();
                    Pulsar(menu, "rltRegistro");
                    enUso.Add(menu.Enabled);
                }
            }, atender: ventana => ventana.BeginInvoke((MethodInvoker)(() =>
            {
                // Notifications for windows that are not visible are ignored.
                if (!ventana.Visible)
                    return;
                // The first time the configuration window appears it opens Dispositivos; on later
                // visits it records its Enabled state and then leaves with Salir.
                if (ventana is frmConfiguracion && configuraciones++ == 0)
                {
                    Ui.Campo<RadMenuItem>(ventana, "radMenuItem1").PerformClick();
                    return;
                }
                if (ventana is frmConfiguracion)
                    enUso.Add(ventana.Enabled);
                // Dispositivos, and the configuration window on its second visit, are both closed
                // with Salir.
                Ui.Campo<RadMenuItem>(ventana, "btnSalir").PerformClick();
            })));
            // The first value is the configuration window after Dispositivos closed; the second is
            // the menu after the configuration window closed.
            Assert.Equal(new[] { true, true }, enUso);
        }

        [Fact]
        public void DispositivoConFotoBuscadoYEliminado()
        {
            // A unique temporary name keeps runs from sharing the photo file.
            var foto = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            new System.Drawing.Bitmap(4, 4).Save(foto, System.Drawing.Imaging.ImageFormat.Jpeg);
            var mensajes = Ui.Dialogos(() =>
            {
                var dispositivos = new frmDispositivos();
                dispositivos.Show();
                Pulsar(dispositivos, "btnNuevo");
                Ui.Campo<RadTextBox>(dispositivos, "txtModelo").Text = "U.ARE.U 4500";
                Ui.Campo<RadDropDownList>(dispositivos, "cmbMarca").Text = "DIGITALPERSONA";
                Ui.Campo<RadDropDownList>(dispositivos, "cmbTipo").Text = "HUELLA DACTILAR DEDO";
                Ui.Campo<RadDropDownList>(dispositivos, "cmbGrupo").SelectedValue = 2;
                // Setting the private rutaAdjunto field gives the form a photo without opening its
                // file dialog.
                typeof(frmDispositivos).GetField("rutaAdjunto", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dispositivos, foto);
                Pulsar(dispositivos, "btnGuardar");
                // Cancel ends the new entry before Buscar opens the catalogue.
                Pulsar(dispositivos, "btnCancelar");

                // Buscar opens frmCatalogo, where the callback below picks the last row.
                Pulsar(dispositivos, "btnBuscar");
                Assert.Equal("U.ARE.U 4500", Ui.Campo<RadTextBox>(dispositivos, "txtModelo").Text);
                Assert.NotNull(Ui.Campo<PictureBox>(dispositivos, "foto").Image);

                // A device without a photo, found next, shows none.
                Dispositivo("FS88H");
                Pulsar(dispositivos, "btnBuscar");
                Assert.Equal("FS88H", Ui.Campo<RadTextBox>(dispositivos, "txtModelo").Text);
                Assert.Null(Ui.Campo<PictureBox>(dispositivos, "foto").Image);
                // The delete confirmation is answered with DialogResult.Yes, so only FS88H is
                // removed.
                Pulsar(dispositivos, "btnEliminar");
                dispositivos.Dispose();
            }, DialogResult.Yes, catalogo =>
            {
                var grid = Ui.Campo<RadGridView>(catalogo, "gridBusqueda");
                // Setting CurrentCell to the last row's Modelo cell is what makes
                // btnSeleccionar_Click take that device.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Last().Cells["Modelo"];
                Ui.Llamar(catalogo, "btnSeleccionar_Click", catalogo, EventArgs.Empty);
            });
            Assert.Contains("Se ha guardado satisfactoriamente.", mensajes[0]);
            Assert.StartsWith("frmCatalogo", mensajes[1]);
            Assert.Contains("Se ha eliminado satisfactoriamente.", mensajes.Last());
            // Only the device saved with a photo is left.
            Assert.Equal(new[] { "U.ARE.U 4500" }, new ConsultaFacade().ListarDispositivo().Select(d => d.Modelo));
        }

        /// <summary>
        /// The search dialog of Buscar shows the columns frmReportes leaves visible, at its widths.
        /// </summary>
        [Fact]
        public void ReporteElegidoCargaSuDefinicionYElTrabajador()
        {
            // The SQL has three placeholders, @Id, @FechaDesde and @FechaHasta, which
            // CambiaValoresSqlImprime replaces below.
            var reporte = new ReporteDto { NombreMostrar = "Marcajes del mes", Xml = "<Report/>", StringSql = "SELECT * FROM Marcaje WHERE IdPersonal = @Id AND Fecha BETWEEN @FechaDesde AND @FechaHasta", Estatus = 1, IdModulo = 1, ImpImpresora = true };
            // Guardar fills reporte.Id, which is then used to select the report in the list.
            new DaoMaestros().Guardar(ref reporte);
            BaseDatos.Persona("V-900");
            var columnas = new string[0];
            Ui.Dialogos(() =>
            {
                using (var reportes = new frmReportes())
                {
                    reportes.Show();
                    Ui.Campo<RadDropDownList>(reportes, "cmbReporte").SelectedValue = reporte.Id;
                    // Selecting the report loads its XML, its SQL and its ImpImpresora flag into
                    // the form's private fields.
                    Assert.Equal(new object[] { "<Report/>", reporte.StringSql, true }, new object[] { Ui.Campo<string>(reportes, "_xml"), Ui.Campo<string>(reportes, "_sql"), Ui.Campo<bool>(reportes, "_imprimirDirecto") });
                    Pulsar(reportes, "btnBuscarTrabajador");
                    Assert.Equal("V-900", Ui.Campo<RadTextBoxControl>(reportes, "txtDoc").Text);
                    Assert.Equal("ANA PEREZ", Ui.Campo<RadTextBoxControl>(reportes, "txtNombre").Text);

                    // Only the parameters take the values; the dates go as yyyyMMdd.
                    Ui.Campo<RadTextBoxControl>(reportes, "txtDoc").Text = "123";
                    Ui.Campo<RadDateTimePicker>(reportes, "fechaDesde").Value = new DateTime(2024, 3, 5);
                    Ui.Campo<RadDateTimePicker>(reportes, "fechaHasta").Value = new DateTime(2024, 3, 15);
                    // Each date goes in quoted as yyyyMMdd, so 5 March 2024 becomes '20240305'.
                    Ui.Llamar(reportes, "CambiaValoresSqlImprime");
                    Assert.Equal("SELECT * FROM Marcaje WHERE IdPersonal = 123 AND Fecha BETWEEN '20240305' AND '20240315'", Ui.Campo<string>(reportes, "_sql"));
                }
            }, atender: catalogo =>
            {
                // The visible column names and widths are captured before the selection closes the
                // catalogue.
                columnas = Ui.Campo<RadGridView>(catalogo, "gridBusqueda").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name + " " + c.Width).ToArray();
                Ui.Llamar(catalogo, "btnSeleccionar_Click", catalogo, EventArgs.Empty);
            });
            Assert.Equal(new[] { "Cedula 200", "Nombres 200", "Apellidos 150" }, columnas);
        }

        [Fact]
        public void DefinicionDeReporteAgregadaCambiadaYEliminada()
        {
            Ui.Dialogos(() =>
            {
                using (var reporteador = new frmReporteador())
                {
                    reporteador.Show();
                    // Nuevo adds an empty row at the end of the grid, which gets the name that is
                    // then saved.
                    Pulsar(reporteador, "btnNuevo");
                    var grid = Ui.Campo<RadGridView>(reporteador, "grid");
                    grid.Rows.Cast<DataGridViewRow>().Last().Cells["NombreMostrar"].Value = "Ausencias";
                    Pulsar(reporteador, "btnGuardar");
                    // The row is looked up by name again after the save rather than reused.
                    var fila = grid.Rows.Cast<DataGridViewRow>().Single(f => (string)f.Cells["NombreMostrar"].Value == "Ausencias");
                    fila.Cells["Descripcion"].Value = "Por semana";
                    Pulsar(reporteador, "btnGuardar");
                    // The description edit reaches the database through the second save.
                    Assert.Equal("Por semana", new ConsultaFacade().ListarReporte().Single(r => r.NombreMostrar == "Ausencias").Descripcion);

                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(f => (string)f.Cells["NombreMostrar"].Value == "Ausencias").Cells["NombreMostrar"];
                    Pulsar(reporteador, "btnEliminar");
                }
            }, DialogResult.Yes);
            Assert.DoesNotContain(new ConsultaFacade().ListarReporte(), r => r.NombreMostrar == "Ausencias");
        }

        /// <summary>
        /// Under a window manager (openbox, as on a desktop), the installation assistant opened
        /// from the main menu after another dialog of the menu has closed keeps the focus it is
        /// given, so what is typed goes to it.
        /// </summary>
        [Fact]
        public void AsistenteAbiertoTrasOtroDialogoConservaElFoco()
        {
            Form asistente = null, activa = null;
            var visitas = 0;
            // The window manager starts without the shell and is killed in finally, even if an
            // assertion fails.
            using (var gestor = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openbox") { UseShellExecute = false }))
            {
                try
                {
                    // A one-second pause gives the window manager time to start before any window
                    // opens.
                    System.Threading.Thread.Sleep(1000);
                    Ui.Dialogos(() =>
                    {
                        // The menu runs modally, so the callbacks act on it while ShowDialog is
                        // still running.
                        using (var menu = new frmPrincipal())
                            menu.ShowDialog();
                    }, atender: ventana => ventana.BeginInvoke((MethodInvoker)(() =>
                    {
                        if (!ventana.Visible)
                            return;
                        // The About window is closed as soon as it is visible, which makes the
                        // menu reappear.
                        if (ventana is frmAcerca)
                            ventana.Close();
                        else if (visitas++ == 0)
                            Pulsar(ventana, "rltAcerca");
                        else if (visitas == 2)
                        {
                            Pulsar(ventana, "radLiveTileElement1");
                            // The assistant window opened by the tile is found among the open
                            // forms; exactly one must exist.
                            asistente = Application.OpenForms.OfType<frmInstalacion>().Single();
                            asistente.Activate();
                            // The condition never holds, so this only waits out the limit of 2 to
                            // let focus settle before ActiveForm is read.
                            Ui.Esperar(() => false, 2);
                            activa = Form.ActiveForm;
                            // Closing the assistant and then the menu ends ShowDialog, so the test
                            // can return.
                            asistente.Close();
                            ventana.Close();
                        }
                    })));
                }
                finally
                {
                    gestor.Kill();
                }
            }
            Assert.Same(asistente, activa);
        }

        [Fact]
        public void AsistenteEscribeLaConexion()
        {
            Ui.Dialogos(() =>
            {
                // The form is never shown; its fields are filled and Guardar is called directly.
                var asistente = new frmInstalacion();
                Ui.Campo<RadTextBox>(asistente, "txtServidor").Text = "servidor";
                Ui.Campo<RadTextBox>(asistente, "txtBaseDatos").Text = "MARCAJE";
                Ui.Campo<RadTextBox>(asistente, "txtUsuario").Text = "sa";
                Ui.Campo<RadTextBox>(asistente, "txtClave").Text = "clave";
                Pulsar(asistente, "btnGuardar");
            });
            // The connection string is read from the file on disk under the name BD_MARCAJE.
            Assert.Equal("Data Source=servidor;Initial Catalog=MARCAJE;User ID=sa;Password=clave", Releida().ConnectionStrings.ConnectionStrings["BD_MARCAJE"].ConnectionString);
        }
    }
}
