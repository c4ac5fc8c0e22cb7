namespace QuaroRen.Identity.FormulariosD
{
    /// <summary>
    /// The form chosen for devices of another group than 1; the reader stand-in serves both.
    /// </summary>
    public class frmRegistroDactilarD : frmRegistroDactilar
    {
    }
}
