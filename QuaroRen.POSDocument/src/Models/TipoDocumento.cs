/*
 * Three kinds numbered 0 to 2 by their order, separate from TipoDocumentoEnum.
 */
namespace QuaroRen.POSDocument.Models
{
    public enum TipoDocumento
    {
        TRANSFERENCIA,
        DEVOLUCION_TRANSFERENCIA,
        LISTA_PRECIOS
    }
}
