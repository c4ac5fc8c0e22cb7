/*
 * Sets up a printing run for one test. It makes a fresh folder and a Configuracion that points
 * every watched folder, the log folder and the printer into it, plus helpers that write the header
 * and detail JSON. Registro builds one record, Reporte wraps records in the Records/RecordCount
 * envelope, and Documento writes the two files. After printing, Recibo turns the printer file back
 * into lines of text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using QuaroRen.POSDocument.Enums;
using QuaroRen.POSDocument.Models;
using Serilog.Core;

namespace QuaroRen.Tests.POSDocument
{
    /// <summary>
    /// A configuration in a fresh temporary folder, with the receipt read back from the printer
    /// stand-in's file as text (ESC/POS commands removed).
    /// </summary>
    public class Impresion
    {
        /// <summary>
        /// The N format gives 32 hex digits with no dashes, so each instance gets its own folder.
        /// </summary>
        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N"));
        public readonly Configuracion Configuracion;

        public Impresion(ModeloDocumentoEnum modelo = ModeloDocumentoEnum.Fiscal, int columnas = 48)
        {
            // Sets the thread's culture so amounts format with a decimal comma, as the expected
            // receipt lines assume.
            CultureInfo.CurrentCulture = new CultureInfo("es-VE");
            Configuracion = new Configuracion
            {
                WatchDocumentFolder = Path.Combine(Carpeta, "fiscal"),
                WatchRecibeFolder = Path.Combine(Carpeta, "recibe"),
                LastedDocuments = Path.Combine(Carpeta, "ultimos"),
                LogFolder = Path.Combine(Carpeta, "logs"),
                PrinterName = Path.Combine(Carpeta, "impresora.bin"),
                ColumnsNumbers = columnas,
                FinalLines = 2,
                DocumentFileName = "encabezado.json",
                DetailDocumentFileName = "detalle.json",
                CultureInfo = "es-VE",
                ServiceName = "QuaroRenPrinter",
                WaitTime = 1,
                LineSpacing = "24",
                TituloFactura = "Factura",
                TituloDevolucion = "Nota de Credito",
                Footer = new List<string> { "GRACIAS POR SU COMPRA" },
                modeloDocumento = modelo
            };
            // Only the root folder is created here; Documento creates the document folder.
            Directory.CreateDirectory(Carpeta);
        }

        /// <summary>
        /// A logger configured with no sinks, so log events go nowhere.
        /// </summary>
        public static readonly Logger Log = new Serilog.LoggerConfiguration().CreateLogger();

        public string Encabezado => Path.Combine(Configuracion.WatchDocumentFolder, Configuracion.DocumentFileName);
        public string Detalle => Path.Combine(Configuracion.WatchDocumentFolder, Configuracion.DetailDocumentFileName);

        public void Documento(string encabezado, string detalle)
        {
            Directory.CreateDirectory(Configuracion.WatchDocumentFolder);
            File.WriteAllText(Encabezado, encabezado);
            File.WriteAllText(Detalle, detalle);
        }

        /// <summary>
        /// Every record repeats the same header values (invoice 123, credit note 45, till 2, series
        /// A, goods 100,00, tax 16,00) alongside its own item. Numbers use the invariant culture so
        /// the JSON gets a decimal point: for example, 0.5m becomes 0.5, not 0,5.
        /// </summary>
        public static string Registro(string tipo, string nombre, decimal precio, decimal cantidad, decimal iva, decimal igtf = 0) =>
            "{\"NombreEmpresa\":\"QUAROREN C.A.\",\"DireccionEmpresa\":\"AV. PRINCIPAL\",\"IDEmpresa\":\"J-12345678-9\",\"TipoDocumento\":\"" + tipo +
            "\",\"NumeroFactura\":123,\"NumeroDevol\":45,\"Caja\":\"2\",\"Serie\":\"A\",\"FechaEmision\":\"15/03/2024 15:30:00\",\"TotalMercancia\":100.00," +
            "\"TotalDescuento\":0,\"TotalImpuesto\":16.00,\"CodigoVendedor\":\"V01\",\"NombreCliente\":\"JUAN PEREZ\",\"CedulaCliente\":\"V-11222333\"," +
            "\"Nombre\":\"" + nombre + "\",\"PrecioLista\":" + precio.ToString(CultureInfo.InvariantCulture) + ",\"Cantidad\":" + cantidad.ToString(CultureInfo.InvariantCulture) +
            ",\"PorcentajeImpuesto\":" + iva.ToString(CultureInfo.InvariantCulture) + ",\"MontoIGTF\":" + igtf.ToString(CultureInfo.InvariantCulture) + "}";

        public static string Reporte(params string[] registros) => "{\"Records\":[" + string.Join(",", registros) + "],\"RecordCount\":" + registros.Length + "}";

        public string[] Recibo()
        {
            var datos = File.ReadAllBytes(Configuracion.PrinterName);
            var texto = new StringBuilder();
            // Any command starting with 0x1B or 0x1D is taken as three bytes and skipped. Other
            // bytes are decoded one at a time with code page 860.
            for (int i = 0; i < datos.Length; i++)
            {
                if (datos[i] == 0x1B || datos[i] == 0x1D)
                    i += 2;
                else
                    texto.Append(Encoding.GetEncoding("IBM860").GetString(datos, i, 1));
            }
            return texto.ToString().Split('\n');
        }

        /// <summary>
        /// For example, TOTAL followed by several spaces and Bs 116,90 becomes TOTAL Bs 116,90.
        /// </summary>
        public static string Espacios(string linea) => Regex.Replace(linea, " +", " ");
    }
}
