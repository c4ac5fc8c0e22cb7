/*
 * Drives the staff forms end to end against a prepared database: creating and editing a job
 * position, saving and finding a person, saving someone who has no dates, enrolling, counting and
 * deleting a fingerprint, and looking a person up by fingerprint. Each test works the forms on the
 * shared UI thread through Ui, reaching private fields and handlers by reflection. It then checks
 * the results through the business classes or raw SQL via BaseDatos. Fingerprint readings are fed
 * in by writing a file into the directory named in FUTRONIC_STANDIN and waiting for the form to
 * react.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroRen.Identity;
using QuaroRen.Identity.Business;
using QuaroRen.Tests.Datos;
using Telerik.WinControls.UI;
using Xunit;

namespace QuaroRen.Tests.Terminal
{
    public class PersonalTests : IDisposable
    {
        /// <summary>
        /// Static, so every test in the class uses the same path: each constructor recreates it and
        /// each Dispose deletes it.
        /// </summary>
        private static readonly string Lector = Path.Combine(Path.GetTempPath(), "lector-" + Guid.NewGuid().ToString("N"));

        public PersonalTests()
        {
            // xUnit builds a new instance for every test, so this setup runs before each one.
            BaseDatos.Preparar("Marcaje", "ControlAcceso", "Patron", "Seguridad", "Personal", "Cargo");
            Util.Tipo = "NORMAL";
            Directory.CreateDirectory(Lector);
            // This sets a process-wide variable, so it applies to every form the test creates
            // afterwards.
            Environment.SetEnvironmentVariable("FUTRONIC_STANDIN", Lector);
        }

        public void Dispose()
        {
            // Deleting recursively also removes the reading files the tests wrote.
            Directory.Delete(Lector, true);
        }

        [Fact]
        public void CargoCreadoYEditado()
        {
            // A null cargo opens the form for a new position, while an existing one edits it. A
            // successful save is expected to dispose the form.
            void Guardar(DatosCargo cargo, string descripcion) => Ui.Run(() =>
            {
                var detalle = new frmDetalleCargo { _datosCargo = cargo };
                detalle.Show();
                Ui.Campo<TextBox>(detalle, "txtDescripcion").Text = descripcion;
                Ui.Llamar(detalle, "btnGuardar_Click", detalle, EventArgs.Empty);
                Assert.True(detalle.IsDisposed);
            });

            Guardar(null, "ANALISTA");
            // Single fails unless the first save inserted exactly one row. The check at the end
            // then proves the second save updated that row rather than adding another.
            var cargo = new Cargo(BaseDatos.Cadena).Listar().Single();
            Guardar(cargo, "ANALISTA SENIOR");

            Ui.Run(() =>
            {
                using (var cargos = new frmCargos())
                {
                    cargos.Show();
                    var filas = Ui.Campo<RadGridView>(cargos, "grid").Rows;
                    Assert.Equal("ANALISTA SENIOR", filas.Cast<DataGridViewRow>().Single().Cells["Descripcion"].Value);
                }
            });
        }

        [Fact]
        public void PersonaGuardadaYEncontrada()
        {
            // With the default Cancel answer, any message box the save raises is closed at once.
            Ui.Dialogos(() =>
            {
                using (var personal = new frmPersonal())
                {
                    personal.Show();
                    var lista = Ui.Campo<BindingList<DatosPersonal>>(personal, "_personal");
                    Assert.Empty(lista);
                    Ui.Llamar(personal, "btnNuevo_Click", personal, EventArgs.Empty);
                    var grid = Ui.Campo<RadGridView>(personal, "grid");
                    // The new row's editing cell takes the identification, which the lookup by
                    // "V-555" below depends on. EndEdit commits it before the other cells are set.
                    grid.EditingControl.Text = "V-555";
                    grid.EndEdit();
                    var fila = grid.Rows[0];
                    fila.Cells["Nombres"].Value = "LUIS";
                    fila.Cells["Apellidos"].Value = "MORA";
                    fila.Cells["UsaCarnet"].Value = true;
                    fila.Cells["NumeroCarnet"].Value = "777";
                    Ui.Llamar(personal, "btnGuardar_Click", personal, EventArgs.Empty);
                    // Read again after the first save, so the rename applies to the list the form
                    // holds now.
                    lista = Ui.Campo<BindingList<DatosPersonal>>(personal, "_personal");
                    lista.Single().Nombres = "LUIS ALBERTO";
                    Ui.Llamar(personal, "btnGuardar_Click", personal, EventArgs.Empty);
                }
            });

            var persona = new Personal(BaseDatos.Cadena).Listar("V-555");
            // Activo is never set here, yet it is expected to be true after saving.
            Assert.Equal(new object[] { "LUIS ALBERTO", "MORA", "777", true }, new object[] { persona.Nombres, persona.Apellidos, persona.NumeroCarnet, persona.Activo });
            // Exactly one card entry shows that the second save did not duplicate the card.
            Assert.Single(new Personal(BaseDatos.Cadena).ListarCarnetPersonal());
        }

        [Fact]
        public void GuardarElPersonalNoPoneFechasAQuienNoLasTiene()
        {
            var id = BaseDatos.Persona("V-800");
            Ui.Dialogos(() =>
            {
                using (var personal = new frmPersonal())
                {
                    personal.Show();
                    Ui.Llamar(personal, "btnGuardar_Click", personal, EventArgs.Empty);
                }
            });
            // The SQL expression yields 1 only when both dates are still NULL.
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Ejecutar("SELECT FechaIngreso IS NULL AND FechaNacimiento IS NULL FROM Personal WHERE IdPersonal = @p0", id)));
        }

        [Fact]
        public void HuellaEnroladaContadaYEliminada()
        {
            var persona = new Personal(BaseDatos.Cadena).Listar(BaseDatos.Persona("V-600").ToString());
            // The same pattern object is given to the form both to enrol and to delete. Its
            // IdPatron becomes positive once it is stored.
            var indice = new DatosPatron { IdPersonal = persona.IdPersonal, Mano = EnumMano.DERECHA, Dedo = EnumDedo.INDICE };
            Ui.Dialogos(() =>
            {
                var registro = new frmRegistroDactilar { _datoPersonal = persona, _datoPatron = indice, _datoPatronEliminar = indice };
                registro.Show();
                // Writing the file is the reading, and Esperar pumps messages for up to 10 seconds
                // until the enrolment lands.
                File.WriteAllBytes(Path.Combine(Lector, "dedo.bin"), new byte[] { 5, 6, 7 });
                Assert.True(Ui.Esperar(() => indice.IdPatron > 0));
            });
            var patron = new Patron(BaseDatos.Cadena);
            Assert.Equal(new byte[] { 5, 6, 7 }, patron.ListarPatron(persona.IdPersonal.ToString(), EnumMano.DERECHA, EnumDedo.INDICE).Patron);

            Ui.Dialogos(() =>
            {
                var huellas = new frmDetalleHuellas { _datopersonal = persona };
                huellas.Show();
                Assert.EndsWith("registradas: 1", Ui.Campo<RadLabel>(huellas, "rdMensaje").Text);
                // radButton2 is passed as the sender, and the Yes answer accepts the confirmation,
                // so the lookup afterwards returns null.
                Ui.Llamar(huellas, "ClickButton", Ui.Campo<RadButton>(huellas, "radButton2"), EventArgs.Empty);
                huellas.Dispose();
            }, DialogResult.Yes);
            Assert.Null(patron.ListarPatron(persona.IdPersonal.ToString(), EnumMano.DERECHA, EnumDedo.INDICE));
        }

        [Fact]
        public void ConsultaDeHuellaEncuentraONo()
        {
            var id = BaseDatos.Persona("V-700");
            // Stores the template bytes {8, 8}. The reading {8, 8} must match this person, while
            // the reading {1} matches no one.
            BaseDatos.Ejecutar("INSERT INTO Patron (IdPersonal, Mano, Dedo, Patron) VALUES (@p0, 1, 0, @p1)", id, new byte[] { 8, 8 });
            Ui.Run(() =>
            {
                using (var consulta = new frmHuellaConsulta())
                {
                    consulta.Show();
                    var nombres = Ui.Campo<RadLabel>(consulta, "lblNombres");
                    File.WriteAllBytes(Path.Combine(Lector, "a.bin"), new byte[] { 8, 8 });
                    Assert.True(Ui.Esperar(() => nombres.Text == "ANA PEREZ"));
                    Assert.Equal("V-700", Ui.Campo<RadLabel>(consulta, "lblIdentificacion").Text);
                    // Each reading uses a new file name, so it arrives as a separate file rather
                    // than overwriting the first one.
                    File.WriteAllBytes(Path.Combine(Lector, "b.bin"), new byte[] { 1 });
                    Assert.True(Ui.Esperar(() => nombres.Text == "Persona no encontrada."));
                    consulta.Close();
                }
            });
        }
    }
}
