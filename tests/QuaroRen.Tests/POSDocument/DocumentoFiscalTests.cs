using System.IO;
using System.Linq;
using QuaroRen.POSDocument.Enums;
using QuaroRen.POSDocument.Models;
using Xunit;

namespace QuaroRen.Tests.POSDocument
{
    public class DocumentoFiscalTests
    {
        [Fact]
        public void FacturaFiscalConPagosEIgtf()
        {
            var impresion = new Impresion();
            impresion.Documento(
                Impresion.Reporte(Impresion.Registro("F", "HARINA PAN 1KG", 40, 2, 16, 0.90m), Impresion.Registro("F", "ARROZ 1KG", 20, 1, 0, 0.90m)),
                "{\"Records\":[{\"FormaPago\":\"TARJETA DE DEBITO\",\"Aprobacion\":\"1\",\"Monto\":56.00},{\"FormaPago\":\"EFECTIVO DOLAR\",\"Aprobacion\":\"\",\"Monto\":30.00},{\"FormaPago\":\"PAGO MOVIL\",\"Aprobacion\":\"2\",\"Monto\":30.90}],\"RecordCount\":\"3\"}");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloFiscal();

            var recibo = impresion.Recibo();
            Assert.Contains("FACTURA:                                00000123", recibo);
            Assert.Contains("FECHA: 15-03-2024                    HORA: 15:30", recibo);
            Assert.Contains("2 X Bs 40,00", recibo);
            Assert.Contains("HARINA PAN 1KG (G)                      Bs 80,00", recibo);
            Assert.Contains("ARROZ 1KG (E)                           Bs 20,00", recibo);
            Assert.Contains("T.DEBITO                                Bs 56,00", recibo);
            Assert.Contains("EFECTIVO DOLAR                          Bs 30,00", recibo);
            Assert.Contains("P.MOVIL                                 Bs 30,90", recibo);
            Assert.Contains("BI IGTF3,00% Bs 30,00 IGTF3,00% Bs 0,90", recibo.Select(Impresion.Espacios));
            Assert.Contains("TOTAL Bs 116,90", recibo.Select(Impresion.Espacios));
            Assert.Contains("GRACIAS POR SU COMPRA", recibo);
            Assert.False(File.Exists(impresion.Encabezado) || File.Exists(impresion.Detalle));
            Assert.True(File.Exists(Path.Combine(impresion.Configuracion.LastedDocuments, "FAC_123_A_CAJA_NRO_2.json")));
        }

        [Fact]
        public void NotaCreditoRegularSinPagos()
        {
            var impresion = new Impresion(ModeloDocumentoEnum.Regular);
            impresion.Documento(Impresion.Reporte(Impresion.Registro("D", "HARINA PAN 1KG", 40, 2.5m, 16)), "no se lee para una nota de credito");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloRegular();

            var recibo = impresion.Recibo().Select(Impresion.Espacios).ToList();
            Assert.Contains("QUAROREN C.A.", recibo);
            Assert.Contains("NOTA CREDITO: 45", recibo);
            Assert.Contains("2,5 X 40,00 Bs 100,00", recibo);
            Assert.Contains("Total Nota Credito: 116,00", recibo);
            Assert.Contains("Total: 116,00", recibo);
            Assert.DoesNotContain("GRACIAS POR SU COMPRA", recibo);
            Assert.True(File.Exists(Path.Combine(impresion.Configuracion.LastedDocuments, "DEV45_A_CAJA_NRO_2.json")));
            Assert.False(File.Exists(impresion.Encabezado) || File.Exists(impresion.Detalle));
        }

        [Fact]
        public void DocumentoDanadoBorraAmbosArchivos()
        {
            var impresion = new Impresion();
            impresion.Documento("{\"Records\":[],\"RecordCount\":0}", "{}");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.False(documento.InicializarDocumento());
            Assert.False(File.Exists(impresion.Encabezado) || File.Exists(impresion.Detalle));
            Assert.False(new DocumentoFiscal(impresion.Configuracion, Impresion.Log).InicializarDocumento());
        }

        [Fact]
        public void TextoPlanoImpresoYRenombrado()
        {
            var impresion = new Impresion();
            Directory.CreateDirectory(impresion.Configuracion.WatchRecibeFolder);
            File.WriteAllLines(Path.Combine(impresion.Configuracion.WatchRecibeFolder, "a.txt"), new[] { "LINEA UNO", "LINEA DOS" });
            File.WriteAllLines(Path.Combine(impresion.Configuracion.WatchRecibeFolder, "b.txt"), new[] { "OTRA" });

            new DocumentoTextoPlano(impresion.Configuracion, Impresion.Log).ImprimirDocumentos();

            var recibo = impresion.Recibo();
            Assert.Contains("LINEA DOS", recibo);
            Assert.Contains("OTRA", recibo);
            Assert.Equal(new[] { "a.imp", "b.imp" }, Directory.GetFiles(impresion.Configuracion.WatchRecibeFolder).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
