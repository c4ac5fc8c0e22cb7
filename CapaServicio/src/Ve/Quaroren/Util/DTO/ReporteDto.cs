namespace Ve.Quaroren.Util.DTO
{
    /// <summary>
    /// A report definition; Funcion, ParametroFuncion and ParametroFuncionTipo carry the database
    /// functions a report may call and their parameters.
    /// </summary>
    public class ReporteDto
    {
        public ReporteDto()
        {
            Id = 0;
        }

        public int Id { get; set; }
        public string NombreMostrar { get; set; }
        public string NombreReporte { get; set; }
        public string Ruta { get; set; }
        public string Xml { get; set; }
        public string Descripcion { get; set; }
        public string StringSql { get; set; }
        public string StringSqlValores { get; set; }
        public int Estatus { get; set; }
        public int IdModulo { get; set; }
        public bool ImpImpresora { get; set; }
        public bool TipoListado { get; set; }
        public string Funcion { get; set; }
        public string ParametroFuncion { get; set; }
        public string ParametroFuncionTipo { get; set; }
    }
}
