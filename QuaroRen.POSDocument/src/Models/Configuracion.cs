/*
 * Holds the service settings as plain properties. DocumentoData creates the receive,
 * lasted-documents and log folders named here, and copies the printer name, column count and final
 * line count into an ImpresoraTicket.
 */
using System.Collections.Generic;
using QuaroRen.POSDocument.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaroRen.POSDocument.Models
{
    public class Configuracion
    {
        public string WatchDocumentFolder { get; set; }
        public string WatchRecibeFolder { get; set; }
        public string WatchConfiguracionFolder { get; set; }
        public string PrinterName { get; set; }
        public int ColumnsNumbers { get; set; }
        public int FinalLines { get; set; }
        public string DocumentFileName { get; set; }
        public string DetailDocumentFileName { get; set; }
        public string LastedDocuments { get; set; }
        public string CultureInfo { get; set; }
        public string LogFolder { get; set; }
        public string ServiceName { get; set; }
        public int WaitTime { get; set; }
        public string LineSpacing { get; set; }  
        public string TituloFactura { get; set; }
        public string TituloDevolucion { get; set; }
        public List<string> Footer { get; set; }
        /// <summary>
        /// With this converter, Newtonsoft.Json writes and reads modeloDocumento as the enum
        /// member's name rather than as its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ModeloDocumentoEnum modeloDocumento { get; set; }
        public string NumeroSerieFiscal { get; set; }
    }
}
