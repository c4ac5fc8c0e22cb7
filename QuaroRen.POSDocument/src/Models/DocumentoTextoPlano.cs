/*
 * Prints plain-text files dropped into a watched folder on an ESC/POS ticket printer. The
 * constructor makes sure the watch and LastedDocuments folders exist, copies width, name and
 * final-line count into an ImpresoraTicket, and opens a Printer with the IBM860 code page.
 * ImprimirDocumentos scans the folder for top-level .txt files, waits, and hands them to
 * ImprimirArchivosTextoPlano, which sends each file's lines, feeds, cuts and prints, then renames
 * the file to .imp. A file that fails stays .txt and the printer object is rebuilt.
 */
using QuaroRen.POSDocument.Enums;
using ESC_POS_USB_NET.Printer;
using Newtonsoft.Json;
using Serilog;
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace QuaroRen.POSDocument.Models
{
    public class DocumentoTextoPlano
    {
        #region Propiedades

        public Configuracion _configuracion;
        public ImpresoraTicket _configuracionImpresora { get; set; }

        /// <summary>
        /// Buffers appended text and commands until PrintDocument sends them; the catch block swaps
        /// it for a fresh instance.
        /// </summary>
        Printer printer;

        /// <summary>
        /// Static, so each new DocumentoTextoPlano replaces the logger that every instance writes
        /// to.
        /// </summary>
        public static ILogger logFile;
        #endregion

        #region Constructor
        public DocumentoTextoPlano(Configuracion configuracion, ILogger _generalLoger)
        {
            _configuracion = configuracion;
            logFile = _generalLoger;

            // A folder is created only when missing; a null or empty path makes CreateDirectory
            // throw from the constructor.
            if (!Directory.Exists(_configuracion.WatchRecibeFolder))
            {
                Directory.CreateDirectory(_configuracion.WatchRecibeFolder);
            }
            if (!Directory.Exists(_configuracion.LastedDocuments))
            {
                Directory.CreateDirectory(_configuracion.LastedDocuments);
            }

            _configuracionImpresora = new ImpresoraTicket()
            {

                TotalColumnas = configuracion.ColumnsNumbers,
                Nombre = configuracion.PrinterName,
                NumeroLineasFinal = configuracion.FinalLines
            };


            //Inicializamos la impresora
            printer = new Printer(_configuracionImpresora.Nombre, "IBM860");
        }

        #endregion

        #region Funciones

        /// <summary>
        /// Does nothing on an empty folder; otherwise it blocks the calling thread WaitTime
        /// milliseconds and then prints the list taken before the pause, so files arriving during
        /// it wait for the next call.
        /// </summary>
        public void ImprimirDocumentos()
        {
            string[] fileEntries = Directory.GetFiles(_configuracion.WatchRecibeFolder, "*.txt", SearchOption.TopDirectoryOnly);
            if (fileEntries.Any())
            {
                Thread.Sleep(_configuracion.WaitTime);
                ImprimirArchivosTextoPlano(fileEntries);
            }
        }
        private void ImprimirArchivosTextoPlano(string[] files)
        {
            foreach (string fileName in files)
            {
                try
                {
                    logFile.Information("Imprimiendo archivo " + fileName);
                    int totalLineas = 0;
                    using (StreamReader sr = new StreamReader(fileName))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {

                            totalLineas++;
                            // Normal width and line height 24 are set again before every line, so
                            // each file starts from the same mode.
                            printer.CondensedMode(ESC_POS_USB_NET.Enums.PrinterModeState.Off);
                            printer.SetLineHeight(24);
                            printer.Append(line);
                        }
                        logFile.Information($"Imprimiendo archivo {fileName}..Total Lineas {totalLineas}");
                        sr.Close();
                        //Copia de respaldo
                        if (File.Exists(Path.ChangeExtension(fileName, "imp")))
                        {
                            // File.Move throws when the target exists, so a .imp left by an
                            // earlier print of the same name is removed first.
                            File.Delete(Path.ChangeExtension(fileName, "imp"));
                        }

                        // NumeroLineasFinal blank lines are fed before the full cut, all still
                        // buffered until PrintDocument.
                        printer.NewLines(_configuracionImpresora.NumeroLineasFinal);
                        printer.FullPaperCut();
                        printer.PrintDocument();

                        // The file is renamed only once its text and cut were sent, so a printing
                        // error leaves it as .txt to be printed on the next scan.
                        File.Move(fileName, Path.ChangeExtension(fileName, "imp"));



                    }
                }
                catch (Exception ex)
                {
                    logFile.Error(ex, "Error al momento de Imprimir Archivo de Texto --> " + fileName);
                    // What the failed file left in the buffer is dropped, so it is not printed
                    // with the next one.
                    printer = new Printer(_configuracionImpresora.Nombre, "IBM860");
                }

            }
        }

        #endregion
    }
}
