/*
 * Pairs a numeric Id with a name for a document model.
 */
namespace QuaroRen.POSDocument.Models
{
    public class ModeloDocumento
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
    }
}
