using System.Windows.Forms;
using QuaroRen.Identity.Business;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    public class frmDetalleUsuario : RadForm
    {
        public DatosSeguridad _datosSeguridad;
        public EnumOrigen OrigenFomulario;
        public DatosPersonal _datosPersonal;
        public RadCheckBox rdCambiarClaveAcceso = new RadCheckBox();
        public RadDropDownList rdRol = new RadDropDownList();
        public RadTextBox txtPassword = new RadTextBox();
    }
}
