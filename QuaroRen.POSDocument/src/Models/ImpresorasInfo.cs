/*
 * Holds lists of ticket printer settings and of document models.
 */
using System.Collections.Generic;

namespace QuaroRen.POSDocument.Models
{
    public class ImpresorasInfo
    {
        public List<ImpresoraTicket> Impresoras { get; set; }
        public List<ModeloDocumento> ModeloDocumento { get; set; }
    }
}
