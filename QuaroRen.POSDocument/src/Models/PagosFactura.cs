/*
 * Holds an invoice's payments and builds their column header, with "APROBACION" and "MONTO" placed
 * in the same two halves Pago.ItemPago uses.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroRen.POSDocument.Models
{
    public class PagosFactura
    {
        public List<Pago> Pagos { get; set; }
        public ImpresoraTicket ConfiguracionImpresora { get; set; }
        public PagosFactura(ImpresoraTicket configuracionImpresora)
        {
            ConfiguracionImpresora = configuracionImpresora;
        }

        /// <summary>
        /// At 40 columns this gives "APROBACION", 10 spaces, 15 spaces, "MONTO"; below 20 columns
        /// the first padding count goes negative and Enumerable.Repeat throws.
        /// </summary>
        public string EncabezadoPagos()
        {
            string line = "APROBACION";
            string replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - line.Trim().Length));
            line = line + replaceValue;

            string strMonto = "MONTO";
            replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - strMonto.Trim().Length));
            strMonto = replaceValue + strMonto;

            return line + strMonto;
        }

    }
}
