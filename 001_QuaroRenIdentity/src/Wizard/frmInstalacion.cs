using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity.Wizard
{
    public class frmInstalacion : RadForm
    {

    }
}
