namespace Ve.Quaroren.Util.DTO
{
    public class GenericoDto
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
    }

    /// <summary>
    /// A control type a report parameter is asked with.
    /// </summary>
    public class TipoCDto
    {
        public short Id { get; set; }
        public string Nombre { get; set; }
    }

    /// <summary>
    /// A module that groups reports.
    /// </summary>
    public class ReporteadorDto
    {
        public int Id { get; set; }
        public string NombreDescriptivo { get; set; }
    }
}
