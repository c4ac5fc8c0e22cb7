using System;
using System.Linq;
using System.Windows.Forms;
using CapaServicio.Facade;
using QuaroRen.Identity.Business;

namespace QuaroRen.Identity
{
    internal static class Program
    {
        /// <summary>
        /// Starts on the clock-in screen with the device this terminal is configured for.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The screen's constructor reads the configuration (connection, edition, settings).
            frmMarcaje marcaje = new frmMarcaje();
            // As frmConfiguracion reads it, the last configuration row names the device.
            DispositivoConfigurado(new ConsultaFacade());
            Application.Run(marcaje);
        }

        internal static void DispositivoConfigurado(ConsultaFacade consulta)
        {
            var configurado = consulta.ListarDispositivoConf().LastOrDefault();
            if (configurado == null)
                return;
            Modulo.NombreDispositivo = configurado.Modelo;
            Modulo.IdGrupo = consulta.ListarDispositivo().Where(d => d.Id == configurado.Id).Select(d => d.IdGrupo).FirstOrDefault();
        }
    }
}
