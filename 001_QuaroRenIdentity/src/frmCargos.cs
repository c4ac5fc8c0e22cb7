using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmCargos : RadForm
    {

    }
}
