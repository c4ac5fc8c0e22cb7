using System.Configuration;

namespace QuaroRen.Identity.Business.Clases
{
    public static class PropiedadesConfig
    {
        /// <summary>
        /// Stores an appSettings value in the program's own configuration file, where
        /// ConfigurationManager and the next start read it.
        /// </summary>
        public static void SetPropiedad(string clave, string valor)
        {
            Configuration configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuracion.AppSettings.Settings[clave] == null)
                configuracion.AppSettings.Settings.Add(clave, valor);
            else
                configuracion.AppSettings.Settings[clave].Value = valor;
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
