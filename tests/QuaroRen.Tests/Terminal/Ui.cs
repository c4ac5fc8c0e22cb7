using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace QuaroRen.Tests.Terminal
{
    /// <summary>
    /// One UI thread with its message loop, as Application.Run gives the program: every form of
    /// the tests lives and is driven there.
    /// </summary>
    public static class Ui
    {
        private static readonly Lazy<Form> Anfitrion = new Lazy<Form>(() =>
        {
            Form anfitrion = null;
            var listo = new ManualResetEvent(false);
            var hilo = new Thread(() =>
            {
                anfitrion = new Form();
                var manejador = anfitrion.Handle;
                listo.Set();
                Application.Run();
            }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            listo.WaitOne();
            // The loop ends with the tests, or unloading their domain would wait on it.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => anfitrion.Invoke((MethodInvoker)Application.ExitThread);
            return anfitrion;
        });

        public static void Run(Action accion)
        {
            Exception error = null;
            Anfitrion.Value.Invoke((MethodInvoker)(() =>
            {
                try { accion(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the action on the UI thread, closing every modal window it opens (message boxes
        /// and dialogs) as soon as it shows, with the answer given (a dialog other than a message
        /// box goes to atender when there is one); gives back each one as
        /// "Type: caption: text".
        /// </summary>
        public static List<string> Dialogos(Action accion, DialogResult respuesta = DialogResult.Cancel, Action<Form> atender = null)
        {
            var vistos = new List<string>();
            Run(() =>
            {
                var cierre = new Timer { Interval = 50 };
                cierre.Tick += (s, e) =>
                {
                    foreach (var ventana in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var texto = ventana.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(ventana);
                        vistos.Add(ventana.GetType().Name + ": " + ventana.Text + ": " + texto);
                        if (atender != null && !(ventana.GetType().Name == "MessageBoxForm"))
                        {
                            atender(ventana);
                            continue;
                        }
                        ventana.DialogResult = respuesta;
                        ventana.Close();
                    }
                };
                cierre.Start();
                try { accion(); }
                finally { cierre.Dispose(); }
            });
            return vistos;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds (or the seconds run out).
        /// </summary>
        public static bool Esperar(Func<bool> condicion, int segundos = 10)
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion() && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condicion();
        }

        /// <summary>
        /// Takes a clock-in screen away without closing it (closing ends the program): the reader
        /// is detached and the shared clock no longer ticks for it.
        /// </summary>
        public static void Retirar(QuaroRen.Identity.frmMarcaje pantalla)
        {
            Llamar(pantalla, "RemoverEventos");
            var reloj = (Timer)typeof(QuaroRen.Identity.frmMarcaje).GetField("Reloj", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            reloj.Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), pantalla, "TimerEventProcessor");
            pantalla.Hide();
            pantalla.Dispose();
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        public static object Llamar(object objeto, string metodo, params object[] valores)
        {
            try
            {
                return objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(objeto, valores);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
