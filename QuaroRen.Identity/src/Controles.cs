using System.Windows.Forms;

namespace QuaroRen.Identity
{
    // The access configuration declares these panels for registration, fingerprint capture and
    // users; none is placed on it.
    public class ctrlRegistro : UserControl
    {
    }

    public class ctrlCaptaHuella : UserControl
    {
    }

    public class ctrlUsuarios : UserControl
    {
    }
}
