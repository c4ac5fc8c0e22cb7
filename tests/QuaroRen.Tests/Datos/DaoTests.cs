/*
 * Exercises the report, report parameter, database function and device data access against the
 * test database. Each test writes through DaoMaestros or MaestroFacade and reads back through
 * DaoConsultas or ConsultaFacade. No tables are emptied before these tests except the device
 * configuration one, so report names carry a fresh Guid to pick out each test's own rows. Some
 * rows are expected without the test inserting them, such as modules, type names and device
 * groups; these come from the database's existing data.
 */
using System;
using System.Linq;
using CapaServicio.Dao;
using CapaServicio.Dto;
using CapaServicio.Facade;
using QuaroRen.Identity.Business.Dto;
using Ve.Quaroren.Util.DTO;
using Xunit;

namespace QuaroRen.Tests.Datos
{
    public class DaoTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this sets the shared connection string
        /// and login before each one. It deletes nothing.
        /// </summary>
        public DaoTests()
        {
            BaseDatos.Preparar();
        }

        /// <summary>
        /// TipoListado is left at false here; the first test checks that it reads back false, then
        /// true after an update.
        /// </summary>
        private static ReporteDto Reporte(string nombre) => new ReporteDto
        {
            NombreMostrar = nombre, NombreReporte = nombre + ".frx", Ruta = "reportes", Xml = "<Report/>", Descripcion = "prueba",
            StringSql = "SELECT * FROM VW_Reportes WHERE Id = @Id", StringSqlValores = "", Estatus = 1, IdModulo = 1, ImpImpresora = true
        };

        [Fact]
        public void ReporteGuardadoBuscadoActualizadoYEliminado()
        {
            var reporte = Reporte("Marcajes " + Guid.NewGuid());
            new DaoMaestros().Guardar(ref reporte);
            Assert.NotEqual(0, reporte.Id);

            // The search result does not carry the Id back, which the Equal(0, ...) check below
            // pins down.
            var encontrado = new ConsultaFacade().BuscarReporte(reporte.Id);
            Assert.Equal(reporte.NombreMostrar, encontrado.NombreMostrar);
            Assert.True(encontrado.ImpImpresora);
            Assert.False(encontrado.TipoListado);
            Assert.Equal(0, encontrado.Id);

            reporte.Descripcion = "cambiada";
            reporte.TipoListado = true;
            new DaoMaestros().Actualizar(reporte);
            var listado = new ConsultaFacade().ListarReporte().Single(r => r.Id == reporte.Id);
            Assert.Equal("cambiada", listado.Descripcion);
            Assert.True(listado.TipoListado);

            new DaoMaestros().Eliminar(reporte);
            Assert.DoesNotContain(new ConsultaFacade().ListarReporte(), r => r.Id == reporte.Id);
            // After deletion the search finds no row and surfaces IndexOutOfRangeException rather
            // than returning null.
            Assert.Throws<IndexOutOfRangeException>(() => new ConsultaFacade().BuscarReporte(reporte.Id));
        }

        [Fact]
        public void ParametrosDeReportePorDeSistema()
        {
            var reporte = Reporte("Parametros " + Guid.NewGuid());
            new DaoMaestros().Guardar(ref reporte);
            string Parametro(int secuencia, int deSistema) =>
                $"<Parametro><Secuencia>{secuencia}</Secuencia><Etiqueta>P{secuencia}</Etiqueta><IdTipoC>2</IdTipoC><Dependencia>a,b</Dependencia><Opcional>1</Opcional><DeSistema>{deSistema}</DeSistema></Parametro>";
            var xml = "<Parametros>" + Parametro(1, 0) + Parametro(2, 1) + Parametro(3, 0) + "</Parametros>";
            // The same three-parameter XML goes in twice, yet the reads below return exactly
            // sequences 1, 2 and 3, so the repeated insert leaves no duplicates.
            new DaoMaestros().InsertarReporteParametro(new ReporteParametroDto { IdReporte = reporte.Id }, xml);
            new DaoMaestros().InsertarReporteParametro(new ReporteParametroDto { IdReporte = reporte.Id }, xml);

            var dao = new DaoConsultas();
            // The two lookups treat the flag differently. The plain lookup returns all parameters
            // with 0 and only the system one (sequence 2) with 1. The DeSistema lookup matches the
            // flag exactly: 0 gives sequences 1 and 3, and 1 gives sequence 2.
            var todos = dao.BuscarListaReporteDetalle(reporte.Id, 0);
            Assert.Equal(new[] { 1, 2, 3 }, todos.Select(p => p.Secuencia));
            // IdTipoC 2 reads back as the type named FECHA, and the comma-separated Dependencia
            // a,b becomes a two-item list.
            Assert.Equal("FECHA", todos[0].TipoC);
            Assert.Equal(new[] { "a", "b" }, todos[0].ListDependencias);
            Assert.True(todos[0].Opcional);
            Assert.Equal(new[] { 2 }, dao.BuscarListaReporteDetalle(reporte.Id, 1).Select(p => p.Secuencia));
            Assert.Equal(new[] { 1, 3 }, dao.BuscarListaReporteDetalleDeSistema(reporte.Id, 0).Select(p => p.Secuencia));
            Assert.True(dao.BuscarListaReporteDetalleDeSistema(reporte.Id, 1).Single().Desistema);
        }

        [Fact]
        public void ParametroConSignosDeXmlLeidoComoSeEscribio()
        {
            var reporte = Reporte("Signos " + Guid.NewGuid());
            new DaoMaestros().Guardar(ref reporte);
            // Entities in the XML text are decoded when stored, so the CommandSql read back holds
            // the literal <, <>, double quotes, ampersand and apostrophe.
            new DaoMaestros().InsertarReporteParametro(new ReporteParametroDto { IdReporte = reporte.Id },
                "<Parametros><Parametro><Secuencia>1</Secuencia><IdTipoC>1</IdTipoC><CommandSql>SELECT Id FROM X WHERE Id &lt; 3 AND Nombre &lt;&gt; &quot;A&amp;B&apos;&quot;</CommandSql></Parametro></Parametros>");

            Assert.Equal("SELECT Id FROM X WHERE Id < 3 AND Nombre <> \"A&B'\"", new DaoConsultas().BuscarListaReporteDetalle(reporte.Id, 0).Single().CommandSql);
        }

        [Fact]
        public void FuncionesYSusParametros()
        {
            // CREATE OR REPLACE lets the test run again against the same database without failing
            // on an existing function.
            BaseDatos.Ejecutar("CREATE OR REPLACE FUNCTION HorasTrabajadas(pDesde DATETIME, pHasta DATETIME) RETURNS INT RETURN TIMESTAMPDIFF(HOUR, pDesde, pHasta)");
            var dao = new DaoConsultas();

            Assert.Contains(dao.ListarFuncionesReportesBD(), f => f.Funcion == "HorasTrabajadas");
            var parametros = dao.ListarParametrosFuncionesReporteBD("HorasTrabajadas");
            // Parameters come back in declared order, with the type name in lower case. An unknown
            // function gives an empty list, not null.
            Assert.Equal(new[] { "pDesde", "pHasta" }, parametros.Select(p => p.ParametroFuncion));
            Assert.Equal("datetime", parametros[0].ParametroFuncionTipo);
            Assert.Empty(dao.ListarParametrosFuncionesReporteBD("NoExiste"));
            Assert.Contains(dao.ListarTipoC(), t => t.Nombre == "LISTA");
            Assert.Contains(dao.ListarReporteadorModulo(), m => m.NombreDescriptivo == "MARCAJE");
        }

        [Fact]
        public void DispositivoConImagenGuardadoActualizadoYEliminado()
        {
            var facade = new MaestroFacade();
            var dispositivo = new DispositivoDto { Modelo = "FS80H", Marca = "FUTRONIC", Tipo = "USB", Imagen = new byte[] { 1, 2, 3 }, IdGrupo = 1 };
            // With Id 0 this inserts and fills the Id. The second call, made with the Id set,
            // changes that same row, which is then found by its Id with the new model and image.
            facade.GuardarDispositivo(ref dispositivo);
            Assert.NotEqual(0, dispositivo.Id);

            dispositivo.Modelo = "FS88H";
            dispositivo.Imagen = new byte[] { 9, 8 };
            facade.GuardarDispositivo(ref dispositivo);
            var id = dispositivo.Id;
            var guardado = new ConsultaFacade().ListarDispositivo().Single(d => d.Id == id);
            Assert.Equal("FS88H", guardado.Modelo);
            Assert.Equal(new byte[] { 9, 8 }, guardado.Imagen);

            facade.EliminarDispositivo(dispositivo);
            Assert.DoesNotContain(new ConsultaFacade().ListarDispositivo(), d => d.Id == id);
            // The group names and their order come from the database's existing rows.
            Assert.Equal(new[] { "FUTRONIC", "DIGITALPERSONA" }, new ConsultaFacade().ListarDispositivoGrupo().Select(g => g.Nombre));
        }

        [Fact]
        public void ConfiguracionDelDispositivoGuardadaYActualizada()
        {
            // The configuration table is emptied so that Single() below sees only this test's row.
            BaseDatos.Preparar("ConfiguracionMarcaje");
            var dispositivo = new DispositivoDto { Id = 7, Modelo = "FS80H" };
            // The stored row takes the device's Id and model. Its Marca is then read back and
            // passed, as a number, to the second save. After that save one row remains, with the
            // new Id and model and the same Marca.
            new MaestroFacade().GuardarDispositivoConf(ref dispositivo, 0);
            var conf = new ConsultaFacade().ListarDispositivoConf().Single();
            Assert.Equal(7, conf.Id);
            Assert.Equal("FS80H", conf.Modelo);

            dispositivo = new DispositivoDto { Id = 8, Modelo = "U.ARE.U" };
            new MaestroFacade().GuardarDispositivoConf(ref dispositivo, Convert.ToInt32(conf.Marca));
            var actualizada = new ConsultaFacade().ListarDispositivoConf().Single();
            Assert.Equal(new object[] { 8, "U.ARE.U", conf.Marca }, new object[] { actualizada.Id, actualizada.Modelo, actualizada.Marca });
        }
    }
}
