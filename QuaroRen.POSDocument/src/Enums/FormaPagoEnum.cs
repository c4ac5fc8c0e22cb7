/*
 * Numbers the payment methods 1 to 15; their member names are the text SubReporteRecord reads for
 * FormaPago and the base of Pago's printed labels.
 */
namespace QuaroRen.POSDocument.Enums
{
    public enum FormaPagoEnum
    {
        EFECTIVO = 1,
        CHEQUE = 2,
        DEBITO = 3,
        CREDITO = 4,
        DEPOSITO = 5,
        CUENTA_POR_COBRAR = 6,
        MULTIPLE = 7,
        NOTA_DE_CREDITO = 8,
        EFECTIVO_DOLAR = 9,
        DOLAR_ELECTRONICO = 10,
        TARJETA_REGALO_DOLAR = 11,
        TARJETA_REGALO_BS = 12,
        PAGO_MOVIL = 13,
        TRANSFERENCIA = 14,
        CASHEA = 15
    }
}
