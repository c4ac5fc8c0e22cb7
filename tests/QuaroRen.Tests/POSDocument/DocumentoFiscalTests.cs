/*
 * Checks the printing of sales, credit notes and plain text files, each test working in its own
 * folder set up by Impresion. InicializarDocumento reads the header and detail files and must
 * return true before either print method writes to the file named as printer. A print that reaches
 * the printer removes both input files and leaves a copy in LastedDocuments, named from the
 * document type, number, series and till. A print that can't open the printer keeps the files for
 * a later pass. Receipt lines are compared whole, or after Espacios squeezes their spaces where
 * only the words matter.
 */
using System.Globalization;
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
            // Line one is 2 × 40,00 = 80,00 with 16% tax, marked (G); line two is 20,00 untaxed,
            // marked (E). The payments add to 56 + 30 + 30,90 = 116,90, which equals goods 100,00
            // plus tax 16,00 plus IGTF 0,90.
            impresion.Documento(
                Impresion.Reporte(Impresion.Registro("F", "HARINA PAN 1KG", 40, 2, 16, 0.90m), Impresion.Registro("F", "ARROZ 1KG", 20, 1, 0, 0.90m)),
                "{\"Records\":[{\"FormaPago\":\"TARJETA DE DEBITO\",\"Aprobacion\":\"1\",\"Monto\":56.00},{\"FormaPago\":\"EFECTIVO DOLAR\",\"Aprobacion\":\"\",\"Monto\":30.00},{\"FormaPago\":\"PAGO MOVIL\",\"Aprobacion\":\"2\",\"Monto\":30.90}],\"RecordCount\":\"3\"}");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloFiscal();

            var recibo = impresion.Recibo();
            // The invoice number is padded to eight digits, and the payment names TARJETA DE
            // DEBITO and PAGO MOVIL print in short form.
            Assert.Contains("FACTURA:                                00000123", recibo);
            Assert.Contains("FECHA: 15-03-2024                    HORA: 15:30", recibo);
            Assert.Contains("2 X Bs 40,00", recibo);
            Assert.Contains("HARINA PAN 1KG (G)                      Bs 80,00", recibo);
            Assert.Contains("ARROZ 1KG (E)                           Bs 20,00", recibo);
            Assert.Contains("T.DEBITO                                Bs 56,00", recibo);
            Assert.Contains("EFECTIVO DOLAR                          Bs 30,00", recibo);
            Assert.Contains("P.MOVIL                                 Bs 30,90", recibo);
            // The IGTF base is the 30,00 paid as EFECTIVO DOLAR, and 3% of it is 0,90. Both
            // records carry 0,90, yet the receipt shows it once.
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
            // A credit note does not read the payments file, so its text need not be JSON.
            impresion.Documento(Impresion.Reporte(Impresion.Registro("D", "HARINA PAN 1KG", 40, 2.5m, 16)), "no se lee para una nota de credito");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloRegular();

            var recibo = impresion.Recibo().Select(Impresion.Espacios).ToList();
            Assert.Contains("QUAROREN C.A.", recibo);
            Assert.Contains("NOTA CREDITO: 45", recibo);
            // The quantity line is 2,5 × 40,00 = 100,00. With 16% tax the total is 116,00, and the
            // regular layout prints no footer.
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
            // With no records the document can't be read, so initialisation fails and both files
            // are deleted. The second attempt finds no files and fails too.
            impresion.Documento("{\"Records\":[],\"RecordCount\":0}", "{}");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.False(documento.InicializarDocumento());
            Assert.False(File.Exists(impresion.Encabezado) || File.Exists(impresion.Detalle));
            Assert.False(new DocumentoFiscal(impresion.Configuracion, Impresion.Log).InicializarDocumento());
        }

        /// <summary>
        /// A file the printer did not take keeps its .txt name and is printed, once, on the next
        /// scan, with its cut; a folder whose name holds "txt" keeps its name.
        /// </summary>
        [Fact]
        public void TextoPlanoImpresoYRenombrado()
        {
            var impresion = new Impresion();
            var impresora = impresion.Configuracion.PrinterName;
            // The folder name holds txt so the test can show that renaming changes only each
            // file's extension.
            impresion.Configuracion.WatchRecibeFolder = Path.Combine(impresion.Carpeta, "recibe_txt");
            // A printer path inside a folder that doesn't exist makes the print fail.
            impresion.Configuracion.PrinterName = Path.Combine(impresion.Carpeta, "apagada", "impresora.bin");
            Directory.CreateDirectory(impresion.Configuracion.WatchRecibeFolder);
            File.WriteAllLines(Path.Combine(impresion.Configuracion.WatchRecibeFolder, "a.txt"), new[] { "LINEA UNO", "LINEA DOS" });
            File.WriteAllLines(Path.Combine(impresion.Configuracion.WatchRecibeFolder, "b.txt"), new[] { "OTRA" });
            var servicio = new DocumentoTextoPlano(impresion.Configuracion, Impresion.Log);

            servicio.ImprimirDocumentos();
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(impresion.Configuracion.WatchRecibeFolder).Select(Path.GetFileName).OrderBy(n => n));

            impresion.Configuracion.PrinterName = impresora;
            new DocumentoTextoPlano(impresion.Configuracion, Impresion.Log).ImprimirDocumentos();

            var recibo = impresion.Recibo();
            // Each file is printed once, and the printer file ends with the three cut bytes. The
            // printed files are then renamed to .imp.
            Assert.Single(recibo, "LINEA DOS");
            Assert.Single(recibo, "OTRA");
            Assert.Equal(new byte[] { 0x1D, (byte)'V', 0 }, File.ReadAllBytes(impresora).Skip((int)new FileInfo(impresora).Length - 3));
            Assert.Equal(new[] { "a.imp", "b.imp" }, Directory.GetFiles(impresion.Configuracion.WatchRecibeFolder).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// A sale the printer did not take keeps its files, in either layout, and prints on the
        /// next pass; the item count adds the units of whole quantities and 1 for a weighed one.
        /// </summary>
        [Fact]
        public void DocumentoNoImpresoSeConservaHastaImprimirse()
        {
            var impresion = new Impresion(ModeloDocumentoEnum.Regular);
            var impresora = impresion.Configuracion.PrinterName;
            impresion.Configuracion.PrinterName = Path.Combine(impresion.Carpeta, "apagada", "impresora.bin");
            impresion.Documento(Impresion.Reporte(Impresion.Registro("F", "HARINA PAN 1KG", 40, 2, 16), Impresion.Registro("F", "QUESO", 10, 0.5m, 0)), "{\"Records\":[],\"RecordCount\":\"0\"}");

            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);
            Assert.True(documento.InicializarDocumento());
            // Both layouts fail against the unreachable printer and keep the two input files.
            documento.ImprimirDocumentoModeloFiscal();
            documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);
            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloRegular();
            Assert.True(File.Exists(impresion.Encabezado) && File.Exists(impresion.Detalle));

            impresion.Configuracion.PrinterName = impresora;
            documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);
            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloRegular();
            // HARINA counts its 2 units and the weighed 0,5 of QUESO counts 1, giving 3.
            Assert.Contains("Cantidad Items: 3", impresion.Recibo());
            Assert.False(File.Exists(impresion.Encabezado) || File.Exists(impresion.Detalle));
        }

        /// <summary>
        /// On narrow paper a large amount still prints: a short name is cut to fit its line, and
        /// the taxed base keeps its place beside the tax.
        /// </summary>
        [Fact]
        public void MontosGrandesEnPapelAngosto()
        {
            var impresion = new Impresion(columnas: 40);
            // The name is cut to 20 characters so the line fits 40 columns: HARINA PAN DE MAIZ B,
            // then (G), a space and Bs 1.234.567,88 make exactly 40. The line amount is 617.283,94
            // × 2 = 1.234.567,88, while the tax base prints the header's goods total of
            // 1.234.567,89.
            impresion.Documento(Impresion.Reporte(Impresion.Registro("D", "HARINA PAN DE MAIZ BLANCO 1KG", 617283.94m, 2, 16)
                .Replace("\"TotalMercancia\":100.00", "\"TotalMercancia\":1234567.89").Replace("\"TotalImpuesto\":16.00", "\"TotalImpuesto\":197530.86")), "");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);

            Assert.True(documento.InicializarDocumento());
            documento.ImprimirDocumentoModeloFiscal();

            var recibo = impresion.Recibo();
            Assert.Contains("HARINA PAN DE MAIZ B (G) Bs 1.234.567,88", recibo);
            Assert.Contains("BI G16,00% Bs 1.234.567,89 IVA G16,00% Bs 197.530,86", recibo.Select(Impresion.Espacios));
        }

        /// <summary>
        /// The document's date is read day first on a machine whose culture puts the month first.
        /// </summary>
        [Fact]
        public void FechaLeidaDiaPrimeroEnCualquierCultura()
        {
            var impresion = new Impresion();
            impresion.Documento(Impresion.Reporte(Impresion.Registro("D", "ARROZ 1KG", 20, 1, 0)), "");
            var documento = new DocumentoFiscal(impresion.Configuracion, Impresion.Log);
            Assert.True(documento.InicializarDocumento());

            // The date text 15/03/2024 would put 15 in the month place under en-US. The finally
            // block restores es-VE for the rest of the thread.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try { documento.ImprimirDocumentoModeloFiscal(); }
            finally { CultureInfo.CurrentCulture = new CultureInfo("es-VE"); }

            Assert.Contains("FECHA: 15-03-2024                    HORA: 15:30", impresion.Recibo());
        }
    }
}
