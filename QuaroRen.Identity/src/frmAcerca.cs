/*
 * Fills its two labels from the running assembly when the form is built.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace QuaroRen.Identity
{
    /// <summary>
    /// The program's name and version, read from its assembly.
    /// </summary>
    public class frmAcerca : RadForm
    {
        private RadLabel lblNombre;
        private RadLabel lblVersion;

        public frmAcerca()
        {
            InitializeComponent();
            var ensamblado = Assembly.GetExecutingAssembly();
            // Uses the assembly's simple name when no AssemblyTitle attribute is present.
            lblNombre.Text = ensamblado.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? ensamblado.GetName().Name;
            // The version printed is the assembly version, in four parts.
            lblVersion.Text = "Versión " + ensamblado.GetName().Version;
        }

        private void InitializeComponent()
        {
            this.lblNombre = new RadLabel();
            this.lblVersion = new RadLabel();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.lblNombre.Location = new Point(20, 20);
            this.lblNombre.Name = "lblNombre";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(20, 60);
            this.lblVersion.Name = "lblVersion";
            // 
            // frmAcerca
            // 
            this.ClientSize = new Size(360, 100);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmAcerca";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  Acerca de";
            this.ResumeLayout(false);
        }
    }
}
