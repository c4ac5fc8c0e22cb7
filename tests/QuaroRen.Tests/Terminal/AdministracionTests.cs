/*
 * Drives the terminal's forms for the administration password, login, password change and main
 * menu by calling their handlers through the Ui helpers. Results are read from the dialogs shown,
 * from Cont.txt and from the Seguridad data. Each test starts with the Seguridad and Personal
 * tables prepared and with no Cont.txt, and Dispose deletes that file again. Usuario stores a user
 * with a password and returns the record that Validar gives for the same pair.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaroRen.Identity;
using QuaroRen.Identity.Business;
using QuaroRen.Tests.Datos;
using Telerik.WinControls.UI;
using Xunit;

namespace QuaroRen.Tests.Terminal
{
    public class AdministracionTests : IDisposable
    {
        /// <summary>
        /// Where the program keeps Cont.txt: beside the running executable.
        /// </summary>
        private static readonly string Cont = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "Cont.txt");

        public AdministracionTests()
        {
            BaseDatos.Preparar("Seguridad", "Personal");
            // With the file gone, each test begins with no administration password saved.
            File.Delete(Cont);
        }

        public void Dispose()
        {
            File.Delete(Cont);
        }

        /// <summary>
        /// The TextBox is found by its field name and its text is set without any typing.
        /// </summary>
        private static void Escribir(Form formulario, string campo, string texto) => Ui.Campo<TextBox>(formulario, campo).Text = texto;

        /// <summary>
        /// The button's _Click handler is called directly, with the form as sender, so the form
        /// does not need to be shown.
        /// </summary>
        private static void Pulsar(Form formulario, string boton) => Ui.Llamar(formulario, boton + "_Click", formulario, EventArgs.Empty);

        /// <summary>
        /// The user is linked to a person created with the document "V-" plus the name, and the
        /// returned record is what a later login with the same pair would get.
        /// </summary>
        private static DatosSeguridad Usuario(string nombre, string clave, EnumRol rol)
        {
            var seguridad = new Seguridad(BaseDatos.Cadena);
            seguridad.Guardar(new DatosSeguridad { IdPersonal = BaseDatos.Persona("V-" + nombre), UserName = nombre, Rol = rol }, clave);
            return seguridad.Validar(nombre, clave);
        }

        [Fact]
        public void ClaveDeAdministracionCreadaYLuegoPedida()
        {
            // The assertions read Ui.Dialogos' result as the texts of the dialogs opened during
            // the action, in the order they appear.
            var creacion = Ui.Dialogos(() =>
            {
                var principal = new frmSeguridadPrincipal();
                // A save with both fields empty writes no file and shows the first message.
                Pulsar(principal, "btnGuardar");
                Assert.False(File.Exists(Cont));
                Escribir(principal, "txtCont1", "SECRETA");
                Escribir(principal, "txtCont2", "OTRA");
                // Fields that differ still write nothing and show the second message.
                Pulsar(principal, "btnGuardar");
                Assert.False(File.Exists(Cont));
                // Only after both fields match is the file written.
                Escribir(principal, "txtCont2", "SECRETA");
                Pulsar(principal, "btnGuardar");
            });
            // The file holds exactly one line, the encrypted password, which decrypts back to the
            // typed text.
            Assert.Equal("SECRETA", Crypto.DecryptString(File.ReadAllLines(Cont).Single()));
            Assert.Contains("Debe insertar contraseña.", creacion[0]);
            Assert.Contains("Contraseñas no coinciden.", creacion[1]);

            var errada = Ui.Dialogos(() =>
            {
                var seguridad = new frmSeguridad(null, 1);
                Escribir(seguridad, "txtCont", "NOESESTA");
                Pulsar(seguridad, "btnEntrar");
            });
            // A wrong password gives exactly one dialog.
            Assert.Contains("Contraseña errada", errada.Single());

            var correcta = Ui.Dialogos(() =>
            {
                var seguridad = new frmSeguridad(null, 1);
                Escribir(seguridad, "txtCont", "SECRETA");
                Pulsar(seguridad, "btnEntrar");
            });
            // A correct password opens the main menu, whose dialog entry starts with the form's
            // name.
            Assert.StartsWith("frmPrincipal", correcta.Single());
        }

        [Fact]
        public void AdministracionLlevaAlLoginCuandoHayUsuarios()
        {
            // The password file is written in advance, in the same encrypted form the creation
            // test reads back.
            File.WriteAllText(Cont, Crypto.EncryptString("SECRETA"));
            Usuario("ana", "clave1", EnumRol.Administrador);
            var abiertos = Ui.Dialogos(() =>
            {
                var marcaje = new frmMarcaje();
                marcaje.Show();
                Pulsar(marcaje, "btnAdministracion");
                // The clock-in screen is removed inside the same action that showed it.
                Ui.Retirar(marcaje);
            });
            // With a password saved and one user registered, the administration button leads to
            // frmLogin and nothing else.
            Assert.StartsWith("frmLogin", abiertos.Single());
        }

        [Fact]
        public void LoginAceptadoYRechazado()
        {
            Usuario("ana", "clave1", EnumRol.Administrador);
            // The form is kept outside the action so its state can be checked after the dialogs
            // close.
            frmLogin login = null;
            var mensajes = Ui.Dialogos(() =>
            {
                login = new frmLogin();
                Escribir(login, "txtUsuario", "ana");
                Escribir(login, "txtClave", "otra");
                Pulsar(login, "btnEntrar");
            });
            Assert.False(login.CrediencialesCorrectas);
            Assert.Contains("Usuario o contraseña incorrectos.", mensajes.Single());

            // The same login form is reused, so the second attempt follows a rejected one.
            Ui.Run(() =>
            {
                Escribir(login, "txtClave", "clave1");
                Pulsar(login, "btnEntrar");
            });
            Assert.True(login.CrediencialesCorrectas);
            // After a correct login, Modulo.Login holds the user name alongside the form's
            // userInfo.
            Assert.Equal(new object[] { "ana", EnumRol.Administrador, "ana" }, new object[] { login.userInfo.UserName, login.userInfo.Rol, Modulo.Login });
        }

        [Fact]
        public void ClaveCambiadaDesdeElMenu()
        {
            var ana = Usuario("ana", "clave1", EnumRol.Sistema);
            var mensajes = Ui.Dialogos(() =>
            {
                // The fields a caller would set are assigned directly, and Load is invoked by hand
                // because the form is never shown.
                var detalle = new frmDetalleUsuario { _datosSeguridad = ana, OrigenFomulario = EnumOrigen.Configuracion, rdCambiarClaveAcceso = { Checked = true } };
                Ui.Llamar(detalle, "frmDetalleUsuario_Load", detalle, EventArgs.Empty);
                // The first save has an empty password and must give the first message; the second
                // save changes the password.
                detalle.txtPassword.Text = "";
                Pulsar(detalle, "btnGuardar");
                detalle.txtPassword.Text = "clave2";
                Pulsar(detalle, "btnGuardar");
            });
            Assert.Contains("Debe indicar el usuario y la contraseña.", mensajes[0]);
            var seguridad = new Seguridad(BaseDatos.Cadena);
            // Validar gives null for the old password and the stored role for the new one, so only
            // the password changed.
            Assert.Null(seguridad.Validar("ana", "clave1"));
            Assert.Equal(EnumRol.Sistema, seguridad.Validar("ana", "clave2").Rol);
        }

        [Fact]
        public void MenuSegunRolYEdicion()
        {
            // Opens a main menu for a user and a Tipo, checks the user button, and returns whether
            // both the Registro and Cargos tiles are enabled.
            bool Registro(DatosSeguridad usuario, string tipo)
            {
                bool habilitado = false;
                Ui.Run(() =>
                {
                    // Util.Tipo is set before the menu is built, so the menu sees the new value
                    // when it is shown.
                    Util.Tipo = tipo;
                    using (var menu = new frmPrincipal { userInfo = usuario })
                    {
                        menu.Show();
                        habilitado = Ui.Campo<RadLiveTileElement>(menu, "rltRegistro").Enabled && Ui.Campo<RadLiveTileElement>(menu, "rltCargos").Enabled;
                        if (usuario != null)
                            Assert.Equal(usuario.UserName, Ui.Campo<Control>(menu, "btnUserInfo").Text);
                        else
                            Assert.False(Ui.Campo<Control>(menu, "btnUserInfo").Visible);
                    }
                });
                return habilitado;
            }

            // Administrator with NORMAL enables the tiles; Sistema with NORMAL does not; no user
            // enables them only with NORMAL.
            Assert.True(Registro(new DatosSeguridad { UserName = "ana", Rol = EnumRol.Administrador }, "NORMAL"));
            Assert.False(Registro(new DatosSeguridad { UserName = "luis", Rol = EnumRol.Sistema }, "NORMAL"));
            Assert.False(Registro(null, "OTRO"));
            Assert.True(Registro(null, "NORMAL"));

            // A machine whose name resolves to IPv6 addresses only shows no IP.
            Ui.Run(() =>
            {
                using (var menu = new frmPrincipal())
                {
                    // The private ipHostInfo field is replaced before Show, so the IP label is
                    // filled from this single IPv6 address.
                    typeof(frmPrincipal).GetField("ipHostInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(menu, new System.Net.IPHostEntry { AddressList = new[] { System.Net.IPAddress.IPv6Loopback } });
                    menu.Show();
                    Assert.True(string.IsNullOrEmpty(Ui.Campo<RadLabelElement>(menu, "lblIp2").Text));
                }
            });
        }
    }
}
