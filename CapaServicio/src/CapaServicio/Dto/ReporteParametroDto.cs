/*
 * Holds one parameter of a report as plain settable properties. No member checks, fills or derives
 * another, so each value is only what the code building the object sets. That includes the bool
 * flags, which start false, and the strings, which start null.
 */
using System.Collections.Generic;

namespace CapaServicio.Dto
{
    /// <summary>
    /// One parameter a report asks for, with the control type (TipoC) it is asked with.
    /// </summary>
    public class ReporteParametroDto
    {
        public int Secuencia { get; set; }
        public string Etiqueta { get; set; }
        public string Descripcion { get; set; }
        public int IdReporte { get; set; }
        public int IdTipoC { get; set; }
        public string TipoC { get; set; }
        public string Dependencia { get; set; }
        /// <summary>
        /// Starts null because nothing in the class creates it, so code that adds to it must create
        /// the list first.
        /// </summary>
        public List<string> ListDependencias { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public string CommandSql { get; set; }
        public bool Opcional { get; set; }
        public bool Multiselect { get; set; }
        public string Valor { get; set; }
        public string TipoDependencia { get; set; }
        public bool Desistema { get; set; }
    }
}
