using System;
using System.IO;
using System.Windows.Forms;
using QuaroRen.Identity;
using QuaroRen.Tests.Datos;
using Xunit;

namespace QuaroRen.Tests.Terminal
{
    /// <summary>
    /// The clock-in screen as the program starts it, with the reader stand-in on a folder.
    /// </summary>
    public class MarcajeTests : IDisposable
    {
        private static readonly string Lector = Path.Combine(Path.GetTempPath(), "lector-" + Guid.NewGuid().ToString("N"));
        private frmMarcaje _pantalla;
        private readonly int _id;

        public MarcajeTests()
        {
            // A test's punches stay on one day and can still be moved back past UmbralMarcaje
            // (5 minutes): about midnight the test waits until the day is 6 minutes old.
            var ahora = DateTime.Now;
            var espera = (ahora.Hour == 23 && ahora.Minute >= 58 ? DateTime.Today.AddDays(1) : DateTime.Today).AddMinutes(6) - ahora;
            if (espera > TimeSpan.Zero)
                System.Threading.Thread.Sleep(espera);
            BaseDatos.Preparar("Marcaje", "ControlAcceso", "Patron", "Seguridad", "Personal");
            _id = BaseDatos.Persona("V-12345678", carnet: "0001234");
            BaseDatos.Ejecutar("INSERT INTO Patron (IdPersonal, Mano, Dedo, Patron) VALUES (@p0, 0, 1, @p1)", _id, new byte[] { 1, 2, 3, 4 });
            Directory.CreateDirectory(Lector);
            Environment.SetEnvironmentVariable("FUTRONIC_STANDIN", Lector);
            Ui.Run(() =>
            {
                _pantalla = new frmMarcaje();
                _pantalla.Show();
            });
        }

        public void Dispose()
        {
            Ui.Run(() => Ui.Retirar(_pantalla));
        }

        private void Carnet(string numero)
        {
            Ui.Run(() =>
            {
                Ui.Campo<TextBox>(_pantalla, "txtNumeroCarnet").Text = numero;
                Ui.Llamar(_pantalla, "txtNumeroCarnet_KeyDown", _pantalla, new KeyEventArgs(Keys.Enter));
            });
        }

        private static string Marcajes(int id) =>
            Convert.ToString(BaseDatos.Ejecutar("SELECT GROUP_CONCAT(TipoMarcaje ORDER BY Fecha) FROM Marcaje WHERE IdPersonal = @p0", id));

        /// <summary>
        /// Moves the stored punches back, as if they had been made that long ago, but not before
        /// the day began: they stay today's punches, earlier than now.
        /// </summary>
        private static void Atrasar(int minutos)
        {
            BaseDatos.Ejecutar("UPDATE Marcaje SET Fecha = GREATEST(Fecha - INTERVAL @p0 MINUTE, CURDATE())", minutos);
            BaseDatos.Ejecutar("UPDATE ControlAcceso SET HoraEntrada = GREATEST(HoraEntrada - INTERVAL @p0 MINUTE, CURDATE()), " +
                "HoraSalida = GREATEST(HoraSalida - INTERVAL @p0 MINUTE, CURDATE())", minutos);
        }

        [Fact]
        public void CarnetMarcaEntradaYLuegoSalida()
        {
            Carnet("0001234");
            Assert.Equal("0", Marcajes(_id));

            Atrasar(60);
            Carnet("A0001234");
            Assert.Equal("0,1", Marcajes(_id));
            Assert.NotNull(BaseDatos.Ejecutar("SELECT HoraSalida FROM ControlAcceso WHERE IdPersonal = @p0", _id));
        }

        /// <summary>
        /// A day's record that holds an exit but no entry takes the punch.
        /// </summary>
        [Fact]
        public void CarnetMarcaSobreRegistroSinEntrada()
        {
            BaseDatos.Ejecutar("INSERT INTO ControlAcceso (IdPersonal, Fecha, HoraSalida) VALUES (@p0, CURDATE(), NOW() - INTERVAL 6 MINUTE)", _id);
            var mensajes = Ui.Dialogos(() => Carnet("0001234"));
            Assert.Empty(mensajes);
            Assert.Equal("0", Marcajes(_id));
        }

        [Fact]
        public void HuellaMarcaPorElLector()
        {
            File.WriteAllBytes(Path.Combine(Lector, "captura.bin"), new byte[] { 1, 2, 3, 4 });
            Ui.Run(() => Assert.True(Ui.Esperar(() => Marcajes(_id) == "0")));
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Ejecutar("SELECT IdPatron IS NOT NULL AND UsoCarnet = 0 FROM Marcaje WHERE IdPersonal = @p0", _id)));

            // Once an identification is answered the screen starts a new capture.
            var captura = Ui.Campo<object>(_pantalla, "_mOperacionMarcaje");
            File.WriteAllBytes(Path.Combine(Lector, "otra.bin"), new byte[] { 9, 9 });
            Ui.Run(() => Assert.True(Ui.Esperar(() => Ui.Campo<object>(_pantalla, "_mOperacionMarcaje") != captura)));
            Assert.Equal("0", Marcajes(_id));
        }

        [Fact]
        public void MarcajesRechazados()
        {
            Carnet("9999999");
            Assert.Equal("Información de carnet no encontrada", Ui.Campo<Control>(_pantalla, "txtMessage").Text);

            Carnet("0001234");
            Carnet("0001234");
            Assert.Equal("0", Marcajes(_id));

            Atrasar(60);
            BaseDatos.Ejecutar("INSERT INTO Marcaje (IdPersonal, TipoMarcaje, Fecha) VALUES (@p0, 1, NOW() + INTERVAL 1 HOUR)", _id);
            Carnet("0001234");
            Assert.Equal("0,1", Marcajes(_id));

            Atrasar(180);
            BaseDatos.Ejecutar("INSERT INTO Marcaje (IdPersonal, TipoMarcaje, Fecha) SELECT IdPersonal, 1, Fecha FROM Marcaje");
            Carnet("0001234");
            Assert.Equal(4, Convert.ToInt32(BaseDatos.Ejecutar("SELECT COUNT(*) FROM Marcaje WHERE IdPersonal = @p0", _id)));
        }
    }
}
