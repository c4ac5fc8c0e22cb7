/*
 * Holds one flat report row as read with Newtonsoft.Json: issuer details, document numbers and
 * control range, totals, customer data and one product's fields. TipoDocumento is converted by
 * member name. The type only carries values and computes nothing.
 */
using QuaroRen.POSDocument.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaroRen.POSDocument.Models
{
    public class ReporteRecord
    {
        public string NombreEmpresa { get; set; }
        public string DireccionEmpresa { get; set; }
        public string FaxEmpresa { get; set; }
        public string TelefonoEmpresa { get; set; }
        public string IDEmpresa { get; set; }
        public string NombreIDFiscal { get; set; }
        public string Rango { get; set; }
        /// <summary>
        /// StringEnumConverter writes TipoDocumento as the text "F" or "D" rather than 1 or 2, and
        /// reads those names back; text matching no member fails the read.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TipoDocumentoEnum TipoDocumento { get; set; }
        public int NumeroFactura { get; set; }
        public int NumeroDevol { get; set; }
        public string Caja { get; set; }
        public string Serie { get; set; }
        public string FechaEmision { get; set; }
        public string HoraEmision { get; set; }
        public int ControlInicial { get; set; }
        public int ControlFinal { get; set; }
        public decimal TotalMercancia { get; set; }
        public decimal TotalDescuento { get; set; }
        public decimal TotalImpuesto { get; set; }
        public string CodigoVendedor { get; set; }
        public string NombreCliente { get; set; }
        public string DireccionCliente { get; set; }
        public string TipoLista { get; set; }
        public string Codigobarra { get; set; }
        /// <summary>
        /// Nombre, PrecioUnitario, Cantidad, PorcentajeImpuesto and PrecioLista share names and
        /// types with Producto's properties.
        /// </summary>
        public string Nombre { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal Cantidad { get; set; }
        public string CedulaCliente { get; set; }
        public decimal PorcentajeImpuesto { get; set; }
        public decimal TotalPago { get; set; }
        public string Nota1 { get; set; }
        public string Nota2 { get; set; }
        public string NumeroOrden { get; set; }
        public string SimboloDecimal { get; set; }
        public string Telefono { get; set; }
        public decimal PrecioLista { get; set; }
        public decimal MontoIGTF { get; set; }
    }
}
