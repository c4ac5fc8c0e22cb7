/*
 * Two document models: Regular is 1 and Fiscal is 2.
 */
namespace QuaroRen.POSDocument.Enums
{
    public enum ModeloDocumentoEnum
    {
        Regular = 1,
        Fiscal = 2
    }
}
