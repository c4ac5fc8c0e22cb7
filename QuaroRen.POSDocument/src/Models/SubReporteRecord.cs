/*
 * Carries one payment row with the same fields as Pago except the printer settings; FormaPago is
 * read by member name, the form that ConfiguracionHelper.ConvertFormaPagoConfigToFormaPagoEnum
 * produces from labels such as "PAGO MOVIL".
 */
using QuaroRen.POSDocument.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaroRen.POSDocument.Models
{
    public class SubReporteRecord
    {
        public string NumeroFactura { get; set; }
        public string Serie { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public FormaPagoEnum FormaPago { get; set; }
        public string Fecha { get; set; }
        public string Documento { get; set; }
        public string Aprobacion { get; set; }
        public string Banco { get; set; }
        public string PuntoVenta { get; set; }
        public decimal Monto { get; set; }
        public string SimboloDecimal { get; set; }

    }
}
