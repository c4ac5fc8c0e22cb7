/*
 * Prepares POS documents for printing. The constructor creates the receive, lasted-documents and
 * log folders if they are missing, copies the column count, printer name and final line count from
 * the settings into an ImpresoraTicket, and opens a Printer by that name with the IBM860 code
 * page. ImprimirDocumentos then gathers every .dbf file under the receive folder and hands them to
 * ImprimirDbf. ImprimirDbf opens each one through the Visual FoxPro OLE DB provider and picks a
 * document type from its file name.
 */
using ESC_POS_USB_NET.Enums;
using ESC_POS_USB_NET.Printer;
using Serilog;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace QuaroRen.POSDocument.Models
{
    public class DocumentoData
    {
        public ImpresoraTicket _configuracionImpresora { get; set; }
        private Printer printer;

        private string[] dbFileNames = new string[] { "resutran.dbf", "movitran.dbf", "resudvtr.dbf", "movidvtr.dbf", "resulist.dbf", "movilist.dbf" };

        /// <summary>
        /// This field is static, so each new DocumentoData replaces the logger that every instance
        /// sees.
        /// </summary>
        public static ILogger logFile;
        /// <summary>
        /// Only the resu* summary tables have entries. Lookups use the default ordinal,
        /// case-sensitive comparer, so a file named RESUTRAN.DBF finds no type.
        /// </summary>
        public Dictionary<string, TipoDocumento> dicDocumento = new Dictionary<string, TipoDocumento>
        {
            { "resutran.dbf", TipoDocumento.TRANSFERENCIA },
            { "resudvtr.dbf", TipoDocumento.DEVOLUCION_TRANSFERENCIA },
            { "resulist.dbf", TipoDocumento.LISTA_PRECIOS }
        };

        public Configuracion _configuracion;
        public DocumentoData(Configuracion configuracion, ILogger _generalLog)
        {
            logFile = _generalLog;
            _configuracion = configuracion;

            // Directory.Exists returns false for a null path, and CreateDirectory then throws, so
            // a missing folder setting stops construction.
            if (!Directory.Exists(_configuracion.WatchRecibeFolder))
            {
                Directory.CreateDirectory(_configuracion.WatchRecibeFolder);
            }

            if (!Directory.Exists(_configuracion.LastedDocuments))
            {
                Directory.CreateDirectory(_configuracion.LastedDocuments);
            }

            if (!Directory.Exists(_configuracion.LogFolder))
            {
                Directory.CreateDirectory(_configuracion.LogFolder);
            }

            _configuracionImpresora = new ImpresoraTicket
            {
                TotalColumnas = configuracion.ColumnsNumbers,
                Nombre = configuracion.PrinterName,
                NumeroLineasFinal = configuracion.FinalLines
            };
            this.printer = new Printer(_configuracionImpresora.Nombre, "IBM860");
        }

        public void ImprimirDocumentos()
        {
            // AllDirectories includes subfolders. The result is an empty array when nothing
            // matches, which the Any check skips.
            var files = Directory.GetFiles(_configuracion.WatchRecibeFolder, "*.dbf", SearchOption.AllDirectories);
            if (files.Any())
            {
                ImprimirDbf(files);
            }
        }

        private void ImprimirDbf(string[] files)
        {
            foreach (var filePath in files)
            {
                string connStr = "Provider=VFPOLEDB.1;Data Source=" + filePath + ";";
                using OleDbConnection dbConn = new OleDbConnection(connStr);
                // If opening fails, the exception leaves the loop and the remaining files are not
                // read.
                dbConn.Open();
                // Only the bare file name is matched, so sub/resutran.dbf and resutran.dbf both
                // map to TRANSFERENCIA.
                var fileName = Path.GetFileName(filePath);
                TipoDocumento tipoDocumento;
                // Detail tables and unknown files are skipped after their connection has already
                // been opened; it is closed at the end of each pass of the loop.
                if (!dicDocumento.TryGetValue(fileName, out tipoDocumento))
                {
                    continue;
                }
                switch (tipoDocumento)
                {
                    case TipoDocumento.TRANSFERENCIA:
                        break;
                    case TipoDocumento.DEVOLUCION_TRANSFERENCIA:
                        break;
                    case TipoDocumento.LISTA_PRECIOS:
                        break;
                }
            }
        }
    }
}
