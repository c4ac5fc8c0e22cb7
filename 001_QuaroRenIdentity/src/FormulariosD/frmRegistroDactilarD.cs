using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity.FormulariosD
{
    public class frmRegistroDactilarD : frmRegistroDactilar
    {

    }
}
