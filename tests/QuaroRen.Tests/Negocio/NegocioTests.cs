/*
 * Runs the attendance, fingerprint, staff and security classes against the test database. Before
 * every test the constructor empties the mark, access, pattern, security and staff tables, so
 * counts and Single() calls see only the rows that test adds. Marcar follows the marking flow: it
 * looks up the open record for the date, copies that record's entry time into the request, then
 * lets Guardar decide whether the mark is an entry or an exit.
 */
using System;
using System.Linq;
using QuaroRen.Identity.Business;
using QuaroRen.Tests.Datos;
using Xunit;

namespace QuaroRen.Tests.Negocio
{
    public class NegocioTests
    {
        public NegocioTests()
        {
            BaseDatos.Preparar("Marcaje", "ControlAcceso", "Patron", "Seguridad", "Personal");
        }

        private static EnumTipoMarcaje Marcar(ControlAcceso control, DatosControlAcceso datos, bool interdiario = false)
        {
            // Starts at the enum's default value; Guardar writes the chosen type back through ref.
            var tipo = new EnumTipoMarcaje();
            var registro = control.ObtenerAccesoPorFecha(datos);
            if (registro != null)
                datos.HoraEntrada = registro.HoraEntrada;
            control.Guardar(datos, ref tipo, interdiario);
            return tipo;
        }

        [Fact]
        public void SalidaInterdiariaCierraLaEntradaDelDiaAnterior()
        {
            var id = BaseDatos.Persona("V-200", carnet: "00200", interdiario: true);
            var control = new ControlAcceso(BaseDatos.Cadena);
            // Yesterday at 20:00. Adding twelve hours gives 08:00 today, and adding thirteen gives
            // 09:00 today.
            var ayer = DateTime.Today.AddDays(-1).AddHours(20);

            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(control, new DatosControlAcceso { Cedula = "V-200", Fecha = ayer }, true));
            Assert.Equal(EnumTipoMarcaje.SALIDA, Marcar(control, new DatosControlAcceso { Cedula = "V-200", Fecha = ayer.AddHours(12) }, true));

            // The exit at 08:00 today closed yesterday's record. So today's date has no record,
            // and the 09:00 mark opens a new entry.
            Assert.Equal(ayer.AddHours(12), control.ObtenerAccesoPorFecha(new DatosControlAcceso { IdPersonal = id, Fecha = ayer }).HoraSalida);
            Assert.Null(control.ObtenerAccesoPorFecha(new DatosControlAcceso { IdPersonal = id, Fecha = ayer.AddHours(12) }));
            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(control, new DatosControlAcceso { Cedula = "V-200", Fecha = ayer.AddHours(13) }, true));
        }

        [Fact]
        public void PatronesDelPersonalActivoYUnoEliminado()
        {
            var activo = BaseDatos.Persona("V-300");
            var inactivo = BaseDatos.Persona("V-301", activo: false);
            // Inserts three rows: the active person's pattern 7,7, the inactive person's identical
            // pattern, and a second row for the active person with a NULL pattern. Only the first
            // counts as an active person's pattern.
            BaseDatos.Ejecutar("INSERT INTO Patron (IdPersonal, Mano, Dedo, Patron) VALUES (@p0, 0, 1, @p2), (@p1, 0, 1, @p2), (@p0, 1, 4, NULL)", activo, inactivo, new byte[] { 7, 7 });

            var lineal = new Personal(BaseDatos.Cadena).ListarPatronesPersonalActivo().Single();
            Assert.Equal(new object[] { activo, "V-300", 7 }, new object[] { lineal.IdPersonal, lineal.Cedula, (int)lineal.Template[0] });

            var patron = new Patron(BaseDatos.Cadena);
            // The key can be the IdPersonal as text or the cedula. DERECHA with INDICE finds the
            // row stored with 0 and 1.
            var indice = patron.ListarPatron(activo.ToString(), EnumMano.DERECHA, EnumDedo.INDICE);
            Assert.Equal(lineal.IdPatron, indice.IdPatron);
            // The row stored with 1 and 4 is found but has a null pattern, while a finger with no
            // row at all gives null.
            Assert.Null(patron.ListarPatron("V-300", EnumMano.IZQUIERDA, EnumDedo.MENIQUE).Patron);
            Assert.Null(patron.ListarPatron("V-300", EnumMano.IZQUIERDA, EnumDedo.PULGAR));

            patron.Eliminar(indice);
            Assert.Null(patron.ListarPatron("V-300", EnumMano.DERECHA, EnumDedo.INDICE));
            // With nothing left, the list comes back null rather than empty.
            Assert.Null(new Personal(BaseDatos.Cadena).ListarPatronesPersonalActivo());
        }

        [Fact]
        public void ClavesSinMarcajesEInactivos()
        {
            var id = BaseDatos.Persona("12345678", carnet: "555");
            // The second person's cedula is the first person's IdPersonal. The two Listar checks
            // below show that each key finds the person whose cedula it is.
            BaseDatos.Persona(id.ToString(), activo: false, carnet: "556");
            var personal = new Personal(BaseDatos.Cadena);
            var control = new ControlAcceso(BaseDatos.Cadena);

            Assert.Equal(id, personal.Listar("12345678").IdPersonal);
            Assert.Equal(id.ToString(), personal.Listar(id.ToString()).Cedula);
            // Listar with no key counts inactive staff too, while the card list holds only the
            // active person's card.
            Assert.Equal(2, personal.Listar().Count);
            Assert.Equal("555", personal.ListarCarnetPersonal().Single().NumeroCarnet);
            // With no marks and no security rows, each lookup returns null and the daily count is
            // 0.
            Assert.Null(control.ObtenerUltimosAccesos("12345678"));
            Assert.Null(control.ObtenerUltimoMarcaje());
            Assert.Null(control.ObtenerAccesoPorFecha(new DatosControlAcceso { Cedula = "12345678", Fecha = DateTime.Now }));
            Assert.Equal(0, personal.CantMarcajeDiariaxTrabajador("12345678", 0));
            Assert.Null(new Seguridad(BaseDatos.Cadena).Listar());
        }
    }
}
