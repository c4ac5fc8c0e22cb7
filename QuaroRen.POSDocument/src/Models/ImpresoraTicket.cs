/*
 * Printer name, line width in columns and blank lines fed before each cut.
 */
namespace QuaroRen.POSDocument.Models
{
    public class ImpresoraTicket
    {
        public string Nombre { get; set; }
        public int TotalColumnas { get; set; }
        public int NumeroLineasFinal { get; set; }
    }
}
