using QuaroRen.Identity.Business;
using QuaroRen.Identity.Wizard;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Data.SqlClient;
using QuaroRen.Identity.FormulariosD;

namespace QuaroRen.Identity
{
    public partial class frmPrincipal : RadForm
    {
        public DatosSeguridad userInfo;
        private string BaseLocal;
        private IContainer components;
        private RadPanorama rdPanorama;
        private TileGroupElement tgePrincipal;
        private TileGroupElement tgeReportes;
        private TileGroupElement tgeGeneral;
        private RadLiveTileElement rltCargos;
        private RadLiveTileElement rltPersonal;
        private RadLiveTileElement rltMarcajes;
        private RadLiveTileElement rltRegistro;
        private RadLiveTileElement rltAcerca;
        private RadDropDownButton btnUserInfo;
        private RadMenuItem rdCambioClave;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private RadLiveTileElement rltReporteador;
        private RadLiveTileElement rltConsultaHuella;
        public RadStatusStrip radStatusStrip1;
        private RadLabelElement lblBd1;
        private RadLabelElement lblBd2;
        private CommandBarSeparator commandBarSeparator6;
        private RadLabelElement radLabelElement1;
        private RadLabelElement lblPc2;
        private CommandBarSeparator commandBarSeparator3;
        private RadLabelElement lblIp1;
        private RadLabelElement lblIp2;
        private String EstacionPc = Dns.GetHostName();
        /// <summary>
        /// The host name and its address list are resolved once, as field initializers, before the
        /// constructor body runs. Load reuses them instead of querying DNS again.
        /// </summary>
        IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
        
        public frmPrincipal()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Evento donde inicia el formulario, se inicializan los parametros que se utilizarán en el resto de formularios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            ConfigurationSection section = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).GetSection("connectionStrings");
            if (section.SectionInformation.IsProtected)
            {
                section.SectionInformation.UnprotectSection();
            }
            // The wizard is shown modeless, so Load keeps running without a BD_MARCAJE connection
            // string and the database label keeps its designer text.
            if (ConfigurationManager.ConnectionStrings["BD_MARCAJE"] == null)
            {
                // Mostrar asistente de instalación
                Control c = new frmInstalacion();
                c.BringToFront();
                c.Show();
            }

            //Validando tipo de aplicación para habilitar o deshabilitar botonoes
            rltRegistro.Enabled = true;

            // The comparison is exact and case-sensitive. Any edition value other than NORMAL
            // disables positions, reports and the report designer, while staff, fingerprint lookup
            // and about stay available.
            if (Util.Tipo != "NORMAL")
            {
                rltCargos.Enabled = false;
                rltMarcajes.Enabled = false;
                rltReporteador.Enabled = false;
            }
            else
            {
                rltCargos.Enabled = true;
                rltMarcajes.Enabled = true;
                rltReporteador.Enabled = true;
            }

            // userInfo has to be assigned before the form is shown, because Load reads it only
            // once. With no user, the access methods tile stays enabled and the button that
            // carries the password change is hidden.
            if (userInfo != null)
            {
                //Verificar si tiene el rol de admin para habilitar o esconder el botón que carga el formulario de las formas de Registro
                rltRegistro.Enabled = (userInfo.Rol == EnumRol.Administrador);
                //Mostrar el usuario logueado en la parte de arriba
                btnUserInfo.Text = userInfo.UserName;
            }
            else
            {
                btnUserInfo.Visible = false;
            }

            //Leer Nombre del Servidor de BD
            if (ConfigurationManager.ConnectionStrings["BD_MARCAJE"] != null)
            {
                SqlConnectionStringBuilder conexionBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ConnectionString);
                // For example, a data source of SRV01\SQLEXPRESS and a catalog of MARCAJE are
                // shown as SRV01\SQLEXPRESS\MARCAJE.
                this.lblBd2.Text = conexionBuilder.DataSource + "\\" + conexionBuilder.InitialCatalog;
            }

            //Ip PC
            var address = ipHostInfo.AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            // Only the first IPv4 address is shown, for example 192.168.1.20. IPv6 entries in the
            // list are skipped; with no IPv4 address the label stays empty.
            this.lblIp2.Text = address?.ToString();

            //NOmbre PC
            this.lblPc2.Text = EstacionPc;

        }

        private void radLiveTileElement1_Click(object sender, EventArgs e)
        {
            // The wizard is shown modeless, so it stays open alongside a usable main form.
            Control c = new frmInstalacion();
            c.BringToFront();
            c.Show();
        }

        private void rltPersonal_Click(object sender, EventArgs e)
        {
            // Staff and positions open as modal dialogs over the main form, which stays visible.
            frmPersonal form = new frmPersonal();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Evento que se encarga de cargar el formulario para configurar las formas de acceso(Huella, Tarjeta, Teclado)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rltRegistro_Click(object sender, EventArgs e)
        {
            // The main form is hidden while the modal dialog is open. It is shown again when
            // ShowDialog returns, so only one window is on screen.
            this.Visible = false;
            frmConfiguracion form = new frmConfiguracion();
            form.ShowDialog();
            form.Dispose();
            this.Visible = true;
        }

        private void rltCargos_Click(object sender, EventArgs e)
        {
            frmCargos form = new frmCargos();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Evento que se dispara cuando se da click en el botón de cambio de clave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdCambioClave_Click(object sender, EventArgs e)
        {
            //Creando el formulario
            frmDetalleUsuario form = new frmDetalleUsuario
            {
                _datosSeguridad = userInfo,
                OrigenFomulario = EnumOrigen.Configuracion,
                _datosPersonal = null,
                rdCambiarClaveAcceso = { Checked = true },
            };
            //Deshabilitando los controles necesarios para que solamente se pueda cambiar la clave
            form.rdCambiarClaveAcceso.Enabled = false;
            form.rdRol.Enabled = false;

            //Agregando valor a los controles necesarios
            form.txtPassword.Text = String.Empty;

            //Mostrar el formulario
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Evento que lanza los reportes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rltMarcajes_Click(object sender, EventArgs e)
        {
            // This uses the same hide-and-restore pattern as the access methods tile.
            this.Hide();
            frmReportes form = new frmReportes();
            form.ShowDialog();
            form.Dispose();
            this.Show();
        }

        private void rltAcerca_Click(object sender, EventArgs e)
        {
            this.Hide();
            frmAcerca form = new frmAcerca();
            form.ShowDialog();
            form.Dispose();
            this.Show();
        }

        private void rltReporteador_Click(object sender, EventArgs e)
        {
            this.Hide();
            CapaPresentacion.Formularios.frmReporteador form = new CapaPresentacion.Formularios.frmReporteador();
            form.ShowDialog();
            form.Dispose();
            this.Show();
        }

        private void rltConsultaHuella_Click(object sender, EventArgs e)
        {
            this.Hide();
            // An IdGrupo of 1 opens frmHuellaConsulta, and every other value opens
            // frmHuellaConsultaD. The main form is shown again after either dialog closes.
            if (Modulo.IdGrupo == 1)
            {
                frmHuellaConsulta form = new frmHuellaConsulta();
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                frmHuellaConsultaD form = new frmHuellaConsultaD();
                form.ShowDialog();
                form.Dispose();
            }
            
            this.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are released only on an
            // explicit Dispose, never from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
