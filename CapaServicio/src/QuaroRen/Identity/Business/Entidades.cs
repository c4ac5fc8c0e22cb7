using System;
using System.Collections.Generic;

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// A member of staff. The grids bind every property, so each one is a column.
    /// </summary>
    public class DatosPersonal
    {
        public int IdPersonal { get; set; }
        public string Cedula { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public DateTime? FechaIngreso { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public string Celular { get; set; }
        public bool UsaCarnet { get; set; }
        public string NumeroCarnet { get; set; }
        public byte[] Fotografia { get; set; }
        public DateTime? FechaUltimaEntrada { get; set; }
        public DateTime? FechaUltimaSalida { get; set; }
        public EnumNacionalidad Nacionalidad { get; set; }
        public bool Activo { get; set; }
        public DatosCargo Cargo { get; set; }
        public List<DatosPatron> Patron { get; set; }
        public string UsuarioAplicacion { get; set; }
        public DatosSeguridad SeguridadInfo { get; set; }
        public bool MarcajeInterdiario { get; set; }
    }

    /// <summary>
    /// One stored fingerprint of an active person, with what the clock-in screen shows of them.
    /// </summary>
    public class DatosPersonalPatronLineal
    {
        public int IdPersonal { get; set; }
        public int IdPatron { get; set; }
        public string Cedula { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public EnumNacionalidad Nacionalidad { get; set; }
        public byte[] Fotografia { get; set; }
        public byte[] Template { get; set; }
    }

    /// <summary>
    /// One finger of a person; Patron holds the template bytes, null when none is stored.
    /// </summary>
    public class DatosPatron
    {
        public int IdPatron { get; set; }
        public int IdPersonal { get; set; }
        public string Cedula { get; set; }
        public EnumMano Mano { get; set; }
        public EnumDedo Dedo { get; set; }
        public byte[] Patron { get; set; }
    }

    /// <summary>
    /// A punch being stored, and the person's entry/exit record of a day as read back.
    /// </summary>
    public class DatosControlAcceso
    {
        public int IdPersonal { get; set; }
        public string Cedula { get; set; }
        public int IdPatronMarcaje { get; set; }
        public string IdZonaHoraria { get; set; }
        public bool UsoCarnet { get; set; }
        public DateTime Fecha { get; set; }
        public byte[] FotografiaMarcaje { get; set; }
        public DateTime? HoraEntrada { get; set; }
        public DateTime? HoraSalida { get; set; }
        public int IdPatronEntrada { get; set; }
        public byte[] FotografiaEntrada { get; set; }
    }

    public class DatosUltimosMarcaje
    {
        public EnumTipoMarcaje TipoMarcaje { get; set; }
        public DateTime Fecha { get; set; }
    }

    /// <summary>
    /// A user of the application; Clave is the password as stored, encrypted.
    /// </summary>
    public class DatosSeguridad
    {
        public int IdSeguridad { get; set; }
        public int IdPersonal { get; set; }
        public string UserName { get; set; }
        public string Clave { get; set; }
        public EnumRol Rol { get; set; }
    }

    public class DatosCargo
    {
        public int IdCargo { get; set; }
        public string Descripcion { get; set; }

        public override string ToString()
        {
            return Descripcion;
        }
    }
}
