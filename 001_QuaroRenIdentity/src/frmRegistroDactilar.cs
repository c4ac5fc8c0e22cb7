using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmRegistroDactilar : RadForm
    {
        public DatosPersonal _datoPersonal;
        public DatosPatron _datoPatron;
        public DatosPatron _datoPatronEliminar;
    }
}
