namespace QuaroRen.Identity.Business.Dto
{
    /// <summary>
    /// A clock-in device. Id stays the first property: grids read it as their first cell.
    /// </summary>
    public class DispositivoDto
    {
        public int Id { get; set; }
        public string Modelo { get; set; }
        public string Marca { get; set; }
        public string Tipo { get; set; }
        public byte[] Imagen { get; set; }
        public int IdGrupo { get; set; }
        /// <summary>
        /// The check column of the access configuration: the device this terminal uses.
        /// </summary>
        public bool Activo { get; set; }
    }
}
