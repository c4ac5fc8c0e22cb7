/*
 * Formats one payment as a receipt line of two halves, each TotalColumnas / 2 wide: a label padded
 * on the right, then the amount padded on the left. ItemPago labels with the approval code and
 * prints the bare amount; ItemPagoModeloFiscal labels with FormaPagoAImprimir's short name and
 * puts "Bs " before the amount. Both read widths from the ImpresoraTicket passed to the
 * constructor.
 */
using QuaroRen.POSDocument.Enums;
using System.Linq;

namespace QuaroRen.POSDocument.Models
{
    public class Pago
    {
        public string NumeroFactura { get; set; }
        public string Serie { get; set; }
        public FormaPagoEnum FormaPago { get; set; }
        public string Fecha { get; set; }
        public string Documento { get; set; }
        public string Aprobacion { get; set; }
        public string Banco { get; set; }
        public string PuntoVenta { get; set; }
        public decimal Monto { get; set; }
        public string SimboloDecimal { get; set; }
        public ImpresoraTicket ConfiguracionImpresora { get; set; }

        /// <summary>
        /// The settings object is kept by reference, so a later change to its TotalColumnas alters
        /// the lines built afterwards.
        /// </summary>
        public Pago(ImpresoraTicket configuracionImpresora)
        {
            ConfiguracionImpresora = configuracionImpresora;
        }

        public string ItemPago()
        {
            // A trimmed code longer than half the width is cut to half minus 3 characters plus
            // "...", so it fills the half exactly: at 40 columns a 25-character code becomes 17
            // characters and "...". A null Aprobacion throws.
            string line = Aprobacion.Trim().Length > (ConfiguracionImpresora.TotalColumnas / 2) ? Aprobacion.Trim().Substring(0, (ConfiguracionImpresora.TotalColumnas / 2) - 3) + "..." : Aprobacion.Trim();
            // Pads the label to half width: at 40 columns "12345" gets 15 spaces. With an odd
            // width such as 41, each half is 20, so the line is one column short.
            string replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - ((line.Length > (ConfiguracionImpresora.TotalColumnas / 2)) ? line.Length - 4 : line.Length)));
            line = line + replaceValue;

            // The "N" format follows the current culture, with group separators and two decimals,
            // such as 1,234.50 under en-US.
            string strMonto = Monto.ToString("N");
            // Right-aligns the amount in the other half: at 40 columns "1,234.50" gets 12 spaces;
            // an amount text longer than half the width makes Enumerable.Repeat throw on the
            // negative count.
            replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - strMonto.Length));
            strMonto = replaceValue + strMonto;

            return line + strMonto;
        }

        public string ItemPagoModeloFiscal()
        {
            // The printed method name, not the approval code, fills the left half; an unlisted
            // value gives an empty label and a half of spaces.
            string line = FormaPagoAImprimir(this.FormaPago);
            line = line.Trim().Length > (ConfiguracionImpresora.TotalColumnas / 2) ? line.Trim().Substring(0, (ConfiguracionImpresora.TotalColumnas / 2) - 3) + "..." : line.Trim();
            string replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - ((line.Length > (ConfiguracionImpresora.TotalColumnas / 2)) ? line.Length - 4 : line.Length)));
            line = line + replaceValue;

            // With "Bs " in front, the amount text must stay within half the width: at 40 columns
            // "Bs 1,234,567.89" has 15 characters and gets 5 spaces.
            string strMonto = string.Format("Bs {0:N}", Monto);
            replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - strMonto.Length));
            strMonto = replaceValue + strMonto;

            return line + strMonto;
        }

        /// <summary>
        /// Members whose names fit are printed as they are; longer ones get short forms such as
        /// T.DEBITO. A value outside the listed cases falls to default and returns an empty string.
        /// </summary>
        public static string FormaPagoAImprimir(FormaPagoEnum formaPago)
        {
            string strformaPago = "";
            switch (formaPago)
            {
                case FormaPagoEnum.EFECTIVO:
                    strformaPago = FormaPagoEnum.EFECTIVO.ToString();
                    break;
                case FormaPagoEnum.CHEQUE:
                    strformaPago = FormaPagoEnum.CHEQUE.ToString();
                    break;
                case FormaPagoEnum.DEBITO:
                    strformaPago = "T.DEBITO";
                    break;
                case FormaPagoEnum.CREDITO:
                    strformaPago = "T.CREDITO";
                    break;
                case FormaPagoEnum.DEPOSITO:
                    strformaPago = FormaPagoEnum.DEPOSITO.ToString();
                    break;
                case FormaPagoEnum.CUENTA_POR_COBRAR:
                    strformaPago = "C.COBRAR";
                    break;
                case FormaPagoEnum.MULTIPLE:
                    strformaPago = FormaPagoEnum.MULTIPLE.ToString();
                    break;
                case FormaPagoEnum.NOTA_DE_CREDITO:
                    strformaPago = "N.CREDITO";
                    break;
                case FormaPagoEnum.EFECTIVO_DOLAR:
                    // At 14 characters this label is cut by ItemPagoModeloFiscal only below 28
                    // columns, where half the width is under 14.
                    strformaPago = "EFECTIVO DOLAR";

                    break;
                case FormaPagoEnum.DOLAR_ELECTRONICO:
                    strformaPago = "D.ELECTRONICO";
                    break;
                case FormaPagoEnum.TARJETA_REGALO_DOLAR:
                    strformaPago = "T.REGALO DOLAR";
                    break;
                case FormaPagoEnum.TARJETA_REGALO_BS:
                    strformaPago = "T.REGALO Bs";
                    break;
                case FormaPagoEnum.PAGO_MOVIL:
                    strformaPago = "P.MOVIL";
                    break;
                case FormaPagoEnum.TRANSFERENCIA:
                    strformaPago = FormaPagoEnum.TRANSFERENCIA.ToString();
                    break;
                case FormaPagoEnum.CASHEA:
                    strformaPago = FormaPagoEnum.CASHEA.ToString();
                    break;
                default:
                    break;
            }
            return strformaPago;
        }
    }
}
