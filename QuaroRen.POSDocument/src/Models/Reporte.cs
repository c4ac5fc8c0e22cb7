/*
 * Wraps report rows together with their count as an integer.
 */
using System.Collections.Generic;


namespace QuaroRen.POSDocument.Models
{
    public class Reporte
    {
        public List<ReporteRecord> Records { get; set; }
        public int RecordCount { get; set; }
    }
}
