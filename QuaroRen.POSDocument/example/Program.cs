/*
 * Exit codes tell the outcomes apart: 2 for a wrong argument count, 1 for a configuration that
 * fails validation, and 0 once printing has run. Settings are validated before the culture and the
 * log file are set up, so validation errors go only to standard error. The log is flushed whether
 * printing succeeds or throws.
 */
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Quaroren.PrinterServicesConfiguration.ValidationProfiles;
using QuaroRen.POSDocument.Enums;
using QuaroRen.POSDocument.Models;
using Serilog;

namespace QuaroRen.POSDocument.Example
{
    /// <summary>
    /// One pass of the printer service: validates the configuration, prints the sale document
    /// waiting in WatchDocumentFolder, then the plain-text files in WatchRecibeFolder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Uso: QuaroRen.POSDocument.Example.exe <configuracion.json>");
                return 2;
            }

            var configuracion = JsonConvert.DeserializeObject<Configuracion>(File.ReadAllText(args[0]));
            var resultado = new ConfiguracionValidator().Validate(configuracion);
            if (!resultado.IsValid)
            {
                foreach (var error in resultado.Errors)
                    Console.Error.WriteLine(error.ErrorMessage);
                return 1;
            }

            // The service reads and prints dates and amounts in the configured culture.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo(configuracion.CultureInfo);
            // The log file goes in LogFolder. The logger is created only after validation has
            // passed.
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(Path.Combine(configuracion.LogFolder, "impresion.log"))
                .CreateLogger();
            try
            {
                var documento = new DocumentoFiscal(configuracion, Log.Logger);
                // When initialization returns false, only the sale document is skipped. The
                // plain-text files below are still printed.
                if (documento.InicializarDocumento())
                {
                    if (configuracion.modeloDocumento == ModeloDocumentoEnum.Fiscal)
                        documento.ImprimirDocumentoModeloFiscal();
                    else
                        documento.ImprimirDocumentoModeloRegular();
                }
                // This runs whichever model printed, and also when there was no sale document.
                new DocumentoTextoPlano(configuracion, Log.Logger).ImprimirDocumentos();
            }
            finally
            {
                // This is in a finally block, so entries written before an exception still reach
                // impresion.log.
                Log.CloseAndFlush();
            }
            return 0;
        }
    }
}
