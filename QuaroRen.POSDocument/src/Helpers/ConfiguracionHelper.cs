/*
 * Holds a date-time pattern and a text rewrite that turns the payment labels in a sub-report JSON
 * string into FormaPagoEnum member names, the form SubReporteRecord's StringEnumConverter reads.
 */
using QuaroRen.POSDocument.Enums;

namespace QuaroRen.POSDocument.Helpers
{
    public static class ConfiguracionHelper
    {
        /// <summary>
        /// The \2 backreference makes the month-year separator repeat the day-month one, so
        /// dd/mm/yyyy and dd-mm-yyyy match but a mixed dd/mm-yyyy does not; whitespace then comes
        /// before the H:M:S time.
        /// </summary>
        public const string regularExpressionForTaxModelDate = @"([0-2][0-9]|3[0-1])(\/|-)(0[1-9]|1[0-2])\2(\d{4})(\s)([1-9]|[0-1][0-9]|[12][0-3])(:)([1-9]|[0-5][0-9])(:)([1-9]|[0-5][0-9])";

        /// <summary>
        /// Replace is ordinal and case-sensitive, so only these exact upper-case spellings change,
        /// and a null input throws. Labels already equal to a member name, such as EFECTIVO or
        /// CHEQUE, pass through untouched. Each call works on the result of the one before, and no
        /// new name matches a later pattern, so "TARJETA REGALO Bs" becomes TARJETA_REGALO_BS once.
        /// </summary>
        public static string ConvertFormaPagoConfigToFormaPagoEnum(string jsonSubReporte)
        {
            jsonSubReporte = jsonSubReporte.Replace("TARJETA DE DEBITO", FormaPagoEnum.DEBITO.ToString());
            jsonSubReporte = jsonSubReporte.Replace("TARJETA DE CREDITO", FormaPagoEnum.CREDITO.ToString());
            jsonSubReporte = jsonSubReporte.Replace("CUENTA POR COBRAR", FormaPagoEnum.CUENTA_POR_COBRAR.ToString());
            jsonSubReporte = jsonSubReporte.Replace("NOTA DE CREDITO", FormaPagoEnum.NOTA_DE_CREDITO.ToString());
            jsonSubReporte = jsonSubReporte.Replace("EFECTIVO DOLAR", FormaPagoEnum.EFECTIVO_DOLAR.ToString());
            jsonSubReporte = jsonSubReporte.Replace("DOLAR ELECTRONICO", FormaPagoEnum.DOLAR_ELECTRONICO.ToString());
            jsonSubReporte = jsonSubReporte.Replace("TARJETA REGALO $$$", FormaPagoEnum.TARJETA_REGALO_DOLAR.ToString());
            jsonSubReporte = jsonSubReporte.Replace("TARJETA REGALO Bs", FormaPagoEnum.TARJETA_REGALO_BS.ToString());
            jsonSubReporte = jsonSubReporte.Replace("PAGO MOVIL", FormaPagoEnum.PAGO_MOVIL.ToString());
            // CASHEA already equals its member name, so this replacement leaves the text as it
            // was.
            jsonSubReporte = jsonSubReporte.Replace("CASHEA", FormaPagoEnum.CASHEA.ToString());
            return jsonSubReporte;
        }
    }
}
