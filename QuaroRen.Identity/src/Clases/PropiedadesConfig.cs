using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;

namespace QuaroRen.Identity.Business.Clases
{
    /// <summary>
    /// Writes values into the program's own configuration file, where the next start reads them.
    /// The file is edited as XML so that every other part of it stays as it is.
    /// </summary>
    public static class PropiedadesConfig
    {
        /// <summary>
        /// Stores an appSettings value.
        /// </summary>
        public static void SetPropiedad(string clave, string valor)
        {
            Escribir("appSettings", "key", clave, "value", valor);
        }

        /// <summary>
        /// Stores a connection string.
        /// </summary>
        public static void SetConexion(string nombre, string cadena)
        {
            Escribir("connectionStrings", "name", nombre, "connectionString", cadena);
        }

        private static void Escribir(string seccion, string atributoClave, string clave, string atributoValor, string valor)
        {
            string ruta = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument documento = XDocument.Load(ruta);
            XElement elementos = documento.Root.Element(seccion);
            if (elementos == null)
                documento.Root.Add(elementos = new XElement(seccion));
            XElement entrada = elementos.Elements("add").FirstOrDefault(e => (string)e.Attribute(atributoClave) == clave);
            if (entrada == null)
                elementos.Add(entrada = new XElement("add", new XAttribute(atributoClave, clave)));
            entrada.SetAttributeValue(atributoValor, valor);
            documento.Save(ruta);
            ConfigurationManager.RefreshSection(seccion);
        }
    }
}
