/*
 * Two document kinds, F = 1 and D = 2, which ReporteRecord reads by name.
 */
namespace QuaroRen.POSDocument.Enums
{
    public enum TipoDocumentoEnum
    {
        F = 1,
        D = 2
    }
}
