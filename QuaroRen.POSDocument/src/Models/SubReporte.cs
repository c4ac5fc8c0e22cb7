/*
 * Wraps payment records; unlike Reporte, the count is a string.
 */
using System.Collections.Generic;

namespace QuaroRen.POSDocument.Models
{
    public class SubReporte
    {
        public List<SubReporteRecord> Records { get; set; }
        public string RecordCount { get; set; }

    }
}
