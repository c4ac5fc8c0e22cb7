namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The explicit values pin each member's number, so reordering members does not change them.
    /// </summary>
    public enum EnumNacionalidad
    {
        NACIONAL = 0,
        EXTRANJERO = 1
    }

    public enum EnumRol
    {
        Administrador = 0,
        Sistema = 1
    }

    public enum EnumMano
    {
        DERECHA = 0,
        IZQUIERDA = 1
    }

    public enum EnumDedo
    {
        PULGAR = 0,
        INDICE = 1,
        MEDIO = 2,
        ANULAR = 3,
        MENIQUE = 4
    }

    public enum EnumTipoMarcaje
    {
        ENTRADA = 0,
        SALIDA = 1,
    }
}

namespace QuaroRen.Identity.Business
{
    /// <summary>
    /// The kind of a message on the clock-in screen, which picks its icon.
    /// </summary>
    public enum EnumTipoMensaje
    {
        Info = 0,
        Error = 1
    }

    /// <summary>
    /// Where the user dialog was opened from: the main menu's password change, or the staff
    /// screen giving a person an application user.
    /// </summary>
    public enum EnumOrigen
    {
        Configuracion = 0,
        Personal = 1
    }
}
