/*
 * Turns a pair of JSON files dropped in a watch folder into a printed receipt on a USB ESC/POS
 * ticket printer, for either an invoice (type F) or a credit note. The constructor makes sure the
 * folders exist and sets up the printer. InicializarDocumento must run first: it reads the header
 * and detail files and copies the first header record, the product lines and the payment lines
 * into this object's properties. Then one of the two print methods lays the receipt out, with one
 * of two layouts. Many small helpers build each text line by padding a label and an amount to the
 * configured column count. After a document is sent to the printer, it is archived as JSON and
 * both input files are deleted.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using ESC_POS_USB_NET.Enums;
using ESC_POS_USB_NET.Printer;
using QuaroRen.POSDocument.Helpers;
using QuaroRen.POSDocument.Enums;

namespace QuaroRen.POSDocument.Models
{
    public class DocumentoFiscal
    {

        public string Empresa { get; set; }
        public string Direccion { get; set; }
        public string Fax { get; set; }
        public string TelefonoEmpresa { get; set; }
        public string Rif { get; set; }
        public string NombreIdentificadorFiscal { get; set; }
        public string Rango { get; set; }
        /// <summary>
        /// Most branches test for F and treat any other value as a credit note. TotalDocumento's
        /// label and the "#FAC" line test for D instead.
        /// </summary>
        public TipoDocumentoEnum TipoDocumento { get; set; }
        /// <summary>
        /// On a credit note this number is still printed, as "#FAC", to name the invoice being
        /// reversed.
        /// </summary>
        public int NumeroFactura { get; set; }
        public int NumeroDevolucion { get; set; }
        public string Caja { get; set; }
        public string Serie { get; set; }
        public string FechaEmision { get; set; }
        public string HoraEmision { get; set; }
        public int ControlInicial { get; set; }
        public int ControlFinal { get; set; }
        public decimal TotalMercancia { get; set; }
        public decimal TotalDescuento { get; set; }
        public decimal TotalImpuesto { get; set; }
        public string CodigoVendedor { get; set; }
        public string Cliente { get; set; }
        public string DireccionCliente { get; set; }
        public string CedulaCliente { get; set; }
        public decimal TotalPago { get; set; }
        public string Nota1 { get; set; }
        public string Nota2 { get; set; }
        public string NumeroOrden { get; set; }
        public string Telefono { get; set; }
        public decimal PorcentajeImpuesto { get; set; }
        /// <summary>
        /// One entry per record of the header file, in file order. Both print methods sort them by
        /// Nombre.
        /// </summary>
        public List<Producto> Productos { get; set; }
        public PagosFactura Pagos { get; set; }
        /// <summary>
        /// Only InicializarDocumento sets this, and only to true, when the detail JSON parses to
        /// null. It gates the payment blocks of both layouts.
        /// </summary>
        public bool SubReporteIsNull { get; set; }
        public decimal MontoIGTF { get; set; }
        /// <summary>
        /// Sum of the EFECTIVO_DOLAR payments. The fiscal layout prints it as the base of the IGTF
        /// line.
        /// </summary>
        public decimal MontoDivisa { get; set; }
        /// <summary>
        /// Built in the constructor from the configuration. Its TotalColumnas drives most of the
        /// padding arithmetic below.
        /// </summary>
        public ImpresoraTicket _configuracionImpresora { get; set; }
        /// <summary>
        /// The print commands go into this object, and PrintDocument sends them. It is set to null
        /// after a successful print, so each instance prints at most once.
        /// </summary>
        private ESC_POS_USB_NET.Printer.Printer printer;



        /// <summary>
        /// Archivo Log para Impresor
        /// </summary>
        public static ILogger logFile;
        /// <summary>
        /// Supplies the folder and file names, the column count, the line spacing, the titles and
        /// the footer lines that every method reads.
        /// </summary>
        public Configuracion _configuracion;


        /// <summary>
        /// Constructor con la configuracion y el log general
        /// </summary>
        public DocumentoFiscal(Configuracion configuracion, ILogger _generalLoger)
        {
            _configuracion = configuracion;

            // Both folders are created on the first run if they are absent: the watch folder holds
            // the incoming files, and LastedDocuments receives the archived JSON of each printed
            // document.
            if (!Directory.Exists(_configuracion.WatchDocumentFolder))
            {
                Directory.CreateDirectory(_configuracion.WatchDocumentFolder);
            }

            if (!Directory.Exists(_configuracion.LastedDocuments))
            {
                Directory.CreateDirectory(_configuracion.LastedDocuments);
            }


            // logFile is static, so every new instance replaces the error logger for all
            // instances. Information messages go to the global Serilog Log instead.
            logFile = _generalLoger;
            // TotalColumnas and the ColumnsNumbers used by some helpers both come from
            // configuration.ColumnsNumbers, so both describe the same width.
            _configuracionImpresora = new ImpresoraTicket { TotalColumnas = configuracion.ColumnsNumbers, Nombre = configuracion.PrinterName, NumeroLineasFinal = configuracion.FinalLines };
            // The printer is addressed by its configured name, with the IBM860 code page for text
            // encoding.
            this.printer = new ESC_POS_USB_NET.Printer.Printer(name: _configuracionImpresora.Nombre, codePage: "IBM860");
        }

        public bool InicializarDocumento()
        {
            try
            {

                // Both the header file and the detail file must be present; with either one absent
                // the method returns false and touches nothing. Paths are joined with a backslash.
                if (File.Exists(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName)
                     && File.Exists(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName))
                {

                    Log.Information("Existen los archivos a Imprimir");
                    // Blocks the calling thread for WaitTime milliseconds before the files are
                    // opened.
                    System.Threading.Thread.Sleep(_configuracion.WaitTime);

                    Reporte reporte = new Reporte();
                    using (StreamReader file = File.OpenText(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName))
                    {
                        // Every "(" and ")" is stripped from the raw text before parsing,
                        // including any inside string values. Numbers and dates are read with the
                        // configured culture, not the machine's culture.
                        reporte = JsonConvert.DeserializeObject<Reporte>(file.ReadToEnd().Replace("(", "").Replace(")", ""), new JsonSerializerSettings
                        {
                            Culture = new CultureInfo(_configuracion.CultureInfo)
                        });

                        // Throwing here lands in the catch below, which deletes both input files,
                        // so an empty header is not picked up again.
                        if (reporte == null)
                            throw new Exception("El Documento Reporte esta Vacio");

                        file.Close();
                    }

                    Log.Information("Deserializar objeto JSON Encabezado");

                    SubReporte subreporte = new SubReporte();
                    // The document type comes from the first header record. An empty Records list
                    // throws here and also ends in the catch that deletes the files. The detail
                    // file is read only for invoices; for credit notes subreporte stays empty and
                    // unread.
                    if (reporte.Records[0].TipoDocumento == Enums.TipoDocumentoEnum.F)
                    {
                        using (StreamReader file = File.OpenText(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName))
                        {
                            subreporte = JsonConvert.DeserializeObject<SubReporte>(ConfiguracionHelper.ConvertFormaPagoConfigToFormaPagoEnum(file.ReadToEnd().Replace("(", "").Replace(")", "")), new JsonSerializerSettings
                            {
                                Culture = new CultureInfo(_configuracion.CultureInfo)
                            });

                            if (subreporte == null)
                            {
                                SubReporteIsNull = true;
                                Log.Information("El Documento SubReporte esta Vacio");
                            }

                            file.Close();
                        }
                    }
                    Log.Information("Deserializar objeto JSON Detalle");

                    // Each header record becomes one product. PrecioUnitario is given PrecioLista,
                    // so both start with the same value.
                    var productos = reporte.Records.Select(x => new Producto(_configuracionImpresora)
                    {
                        CodigoBarra = x.Codigobarra,
                        Nombre = x.Nombre,
                        Cantidad = x.Cantidad,
                        PorcentajeImpuesto = x.PorcentajeImpuesto,
                        PrecioLista = x.PrecioLista,
                        PrecioUnitario = x.PrecioLista
                    }).ToList();

                    // Credit notes, and invoices whose detail was null, keep this PagosFactura
                    // with no payment list assigned here.
                    var pagos = new PagosFactura(_configuracionImpresora);
                    if (reporte.Records[0].TipoDocumento == Enums.TipoDocumentoEnum.F && !SubReporteIsNull)
                    {
                        pagos = new PagosFactura(_configuracionImpresora)
                        {
                            Pagos = subreporte.Records.Select(p => new Pago(_configuracionImpresora)
                            {
                                NumeroFactura = p.NumeroFactura,
                                Serie = p.Serie,
                                FormaPago = p.FormaPago,
                                Fecha = p.Fecha,
                                Documento = p.Documento,
                                Aprobacion = p.Aprobacion,
                                Banco = p.Banco,
                                PuntoVenta = p.PuntoVenta,
                                Monto = p.Monto,
                                SimboloDecimal = p.SimboloDecimal
                            }).ToList()
                        };
                    }

                    // Header fields are taken from the first record only. Later records add
                    // product lines and nothing else.
                    Empresa = reporte.Records[0].NombreEmpresa;
                    Direccion = reporte.Records[0].DireccionEmpresa;
                    Fax = reporte.Records[0].FaxEmpresa;
                    TelefonoEmpresa = reporte.Records[0].TelefonoEmpresa;
                    Rif = reporte.Records[0].IDEmpresa;
                    NombreIdentificadorFiscal = reporte.Records[0].NombreIDFiscal;
                    Rango = reporte.Records[0].Rango;
                    TipoDocumento = reporte.Records[0].TipoDocumento;
                    NumeroFactura = reporte.Records[0].NumeroFactura;
                    NumeroDevolucion = reporte.Records[0].NumeroDevol;
                    Caja = reporte.Records[0].Caja;
                    Serie = reporte.Records[0].Serie;
                    FechaEmision = reporte.Records[0].FechaEmision;
                    HoraEmision = reporte.Records[0].HoraEmision;
                    ControlInicial = reporte.Records[0].ControlInicial;
                    ControlFinal = reporte.Records[0].ControlFinal;
                    TotalMercancia = reporte.Records[0].TotalMercancia;
                    TotalDescuento = reporte.Records[0].TotalDescuento;
                    TotalImpuesto = reporte.Records[0].TotalImpuesto;
                    CodigoVendedor = reporte.Records[0].CodigoVendedor;
                    Cliente = reporte.Records[0].NombreCliente;
                    DireccionCliente = reporte.Records[0].DireccionCliente;
                    CedulaCliente = reporte.Records[0].CedulaCliente;
                    TotalPago = reporte.Records[0].TotalPago;
                    Nota1 = reporte.Records[0].Nota1;
                    Nota2 = reporte.Records[0].Nota2;
                    NumeroOrden = reporte.Records[0].NumeroOrden;
                    Telefono = reporte.Records[0].Telefono;
                    PorcentajeImpuesto = reporte.Records[0].PorcentajeImpuesto;
                    Productos = productos;
                    Pagos = pagos;
                    MontoIGTF = reporte.Records[0].MontoIGTF;
                    // The EFECTIVO_DOLAR payments are added up. With no such payment, or no
                    // payments at all, the value is zero.
                    MontoDivisa = Pagos.Pagos != null && 
                                  Pagos.Pagos.Where(x => x.FormaPago == FormaPagoEnum.EFECTIVO_DOLAR).Count() > 0 ? 
                                  Pagos.Pagos.Where(x => x.FormaPago == FormaPagoEnum.EFECTIVO_DOLAR).Sum(x => x.Monto) : decimal.Zero;

                    return true;
                }

                // False means no complete document is waiting, or that the document could not be
                // loaded; the caller can't tell the two apart.
                return false;


            }
            catch (Exception ex)
            {
                // A document that fails to load is discarded: both files are removed, so the same
                // input does not fail again on the next pass.
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName);
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName);
                logFile.Error(ex, "Error Inicializando Documento de Impresion");
                return false;
            }
        }

        /// <summary>
        /// Used by the regular layout. A null FechaEmision makes Trim throw, and the catch prints
        /// an empty line instead.
        /// </summary>
        private string Fecha()
        {
            try
            {
                return this.FechaEmision.Trim();
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Fecha del Documento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// This has no catch of its own. A failed parse or a negative padding count reaches the
        /// print method's catch, which aborts the whole receipt and keeps the input files.
        /// </summary>
        private string ImprimirFechaParaModeloFiscal()
        {
            // The regex takes the first "dd/MM/yyyy HH:mm:ss" match, and the backreference
            // requires the same separator on both sides of the month. The match is read day first
            // whatever the machine's culture. With no match the empty string makes ParseExact
            // throw, and the caller's catch handles it.
            DateTime fecha = DateTime.ParseExact(Regex.Match(FechaEmision, ConfiguracionHelper.regularExpressionForTaxModelDate).Value,
                new[] { "dd/MM/yyyy H:m:s", "dd-MM-yyyy H:m:s" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            // "FECHA: " plus a ten-character date is always 17 characters, and horaString is
            // always 12.
            var fechaString = "FECHA: " + fecha.ToString("dd-MM-yyyy");
            // "HH" is the 24-hour clock, so 15:30 prints as 15:30.
            var horaString = " HORA: " + fecha.ToString("HH:mm");

            // The date sits at the left and the time at the right edge, so the padding is
            // ColumnsNumbers minus 29. With 48 columns that is 19 spaces.
            string fechaLine = fechaString + (String.Concat(Enumerable.Repeat(" ", _configuracion.ColumnsNumbers - fechaString.Length - horaString.Length))) + horaString;
            logFile.Information("Fecha Documento --> " + fechaLine);

            return fechaLine;
        }

        /// <summary>
        /// Regular layout: the label fills the left half and the amount is right-aligned in the
        /// right half. With 40 columns the label "Valor Mercancia: " (17 characters) gets 3 more
        /// spaces. An amount of 1234.5 prints as "1,234.50" under en-US, preceded by 12 spaces, to
        /// fill 20 columns. An odd width loses one column to the integer division.
        /// </summary>
        private string ImprimirTotalMercancia()
        {
            try
            {
                var charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - 17)));
                var mercancia = "Valor Mercancia: " + charString;
                // "N" formats with the current culture's separators, not with the configured
                // CultureInfo.
                string totalMercancia = TotalMercancia.ToString("N");

                charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - totalMercancia.Length)));
                totalMercancia = charString + totalMercancia;

                return mercancia + totalMercancia;

            }
            catch (Exception ex)
            {

                logFile.Error(ex, "Error obteniendo informacion de Total Mercancia ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Fiscal layout: this fills only the left half. The caller follows it with the tax line on
        /// the same printed line.
        /// </summary>
        private string ImprimirTotalMercanciaModeloFiscal()
        {
            try
            {
                var mercancia = "BI G" + PorcentajeImpuesto.ToString("N") + "%";
                var totalMercancia = "Bs " + TotalMercancia.ToString("N") + " ";
                // Math.Max keeps at least one space, so a long label or amount widens the line
                // instead of throwing. The trailing space after the amount separates it from the
                // tax text that follows.
                return mercancia + (String.Concat(Enumerable.Repeat(" ", Math.Max(1, (_configuracionImpresora.TotalColumnas / 2) - mercancia.Length - totalMercancia.Length)))) + totalMercancia;

            }
            catch (Exception ex)
            {

                logFile.Error(ex, "Error obteniendo informacion de Total Mercancia ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Full-width line: label at the left, amount flush right. If both together exceed
        /// TotalColumnas, the count is negative, Repeat throws, and an empty string is printed.
        /// </summary>
        private string ImprimirTotalDescuento()
        {
            try
            {
                var mercancia = "Total Descuento:";
                string totalMercancia = string.Format("{0:N}", this.TotalDescuento);
                return mercancia + (String.Concat(Enumerable.Repeat(" ", _configuracionImpresora.TotalColumnas - mercancia.Length - totalMercancia.Length))) + totalMercancia;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Descuento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Same full-width alignment as the regular discount line, with a "Bs " prefix on the
        /// amount.
        /// </summary>
        private string ImprimirTotalDescuentoModeloFiscal()
        {
            try
            {
                var mercancia = "TOTAL DESCUENTO: ";
                var totalMercancia = string.Format("Bs {0:N}", this.TotalDescuento);
                return mercancia + (String.Concat(Enumerable.Repeat(" ", _configuracionImpresora.TotalColumnas - mercancia.Length - totalMercancia.Length))) + totalMercancia;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Descuento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Half-and-half layout like ImprimirTotalMercancia. With a rate of 16, the label "(+) IVA
        /// (16.00%):" is 17 characters.
        /// </summary>
        private string ImprimirTotalImpuesto()
        {
            try
            {

                var impuesto = "(+) IVA (" + PorcentajeImpuesto.ToString("N") + "%):";
                var charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - impuesto.Length)));
                impuesto = impuesto + charString;
                string totalImpuesto = TotalImpuesto.ToString("N");

                charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - totalImpuesto.Length)));
                totalImpuesto = charString + totalImpuesto;

                return impuesto + totalImpuesto;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Impuesto ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Right half of the combined fiscal base and tax line. Math.Max again guarantees one
        /// separating space.
        /// </summary>
        private string ImprimirTotalImpuestoModeloFiscal()
        {
            try
            {

                var impuesto = "  IVA G" + PorcentajeImpuesto.ToString("N") + "%";
                var totalImpuesto = "Bs " + TotalImpuesto.ToString("N");
                return impuesto + (String.Concat(Enumerable.Repeat(" ", Math.Max(1, (_configuracionImpresora.TotalColumnas / 2) - impuesto.Length - totalImpuesto.Length)))) + totalImpuesto;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Impuesto ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Regular layout subtotal. The label switches to the credit-note text only for type D.
        /// </summary>
        private string TotalDocumento()
        {
            try
            {
                var labelDocumento = TipoDocumento == Enums.TipoDocumentoEnum.D ? "Total Nota Credito:" : "Total Venta:";
                var charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - labelDocumento.Length)));
                var total = labelDocumento + charString;
                // Total = merchandise - discount + tax, e.g. 100 - 10 + 14.40 = 104.40.
                string totalDocumento = (TotalMercancia - TotalDescuento + TotalImpuesto).ToString("N");
                charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - totalDocumento.Length)));
                totalDocumento = charString + totalDocumento;

                return total + totalDocumento;

            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Documento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// With 58 columns, the usable width is 44. Any other width uses columns plus two, which
        /// runs past TotalColumnas.
        /// </summary>
        private string ImprimirTotalDocumentoModeloFiscal()
        {
            try
            {
                var labelDocumento = "TOTAL";
                var totalDocumento = string.Format("Bs {0:N}", (TotalMercancia - TotalDescuento + TotalImpuesto));
                var freeSpace = _configuracionImpresora.TotalColumnas == 58 ? _configuracionImpresora.TotalColumnas - 14 : _configuracionImpresora.TotalColumnas + 2;
                return labelDocumento + (String.Concat(Enumerable.Repeat(" ", (freeSpace) - labelDocumento.Length - totalDocumento.Length))) + totalDocumento;

            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion de Total Documento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// Regular layout IGTF line, split into two halves like the other totals.
        /// </summary>
        private string ImprimirMontoIGTF()
        {
            try
            {
                var montoIGTF = "MontoIGTF:";
                var charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - montoIGTF.Length)));
                var total = montoIGTF + charString;
                string montoIGTFNumeral = MontoIGTF.ToString("N");
                charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - montoIGTFNumeral.Length)));
                montoIGTFNumeral = charString + montoIGTFNumeral;

                return total + montoIGTFNumeral;

            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion del montoIGTF ");
                return string.Empty;
            }
        }

        /// <summary>
        /// The label's percentage is fixed text. The amount is MontoDivisa, the dollar cash sum,
        /// not MontoIGTF.
        /// </summary>
        private string ImprimirTotalMercanciaConImpuestoModeloFiscal()
        {
            try
            {
                var mercancia = "BI IGTF3,00%";
                var totalMercancia = string.Format("Bs {0:N} ", MontoDivisa);
                return mercancia + (String.Concat(Enumerable.Repeat(" ", Math.Max(1, (_configuracionImpresora.TotalColumnas / 2) - mercancia.Length - totalMercancia.Length)))) + totalMercancia;

            }
            catch (Exception ex)
            {

                logFile.Error(ex, "Error obteniendo informacion de Total Mercancia con impuesto");
                return string.Empty;
            }
        }

        /// <summary>
        /// Printed right after the IGTF base on the same printed line, each part taking about half
        /// the width.
        /// </summary>
        private string ImprimirMontoIGTFModeloFiscal()
        {
            try
            {
                var montoIGTF = "  IGTF3,00%";
                var montoIGTFNumeral = string.Format("Bs {0:N}", MontoIGTF);
                return montoIGTF + (String.Concat(Enumerable.Repeat(" ", Math.Max(1, (_configuracionImpresora.TotalColumnas / 2) - montoIGTF.Length - montoIGTFNumeral.Length)))) + montoIGTFNumeral;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion del montoIGTF ");
                return string.Empty;
            }
        }


        /// <summary>
        /// Grand total of the regular layout, which adds IGTF on top of TotalDocumento: 104.40 +
        /// 3.13 = 107.53.
        /// </summary>
        private string ImprimirMontoFinal()
        {
            try
            {
                var montoFinal = "Total:";
                var charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - montoFinal.Length)));
                var total = montoFinal + charString;
                string montoFinalNumeral = (TotalMercancia - TotalDescuento + TotalImpuesto + MontoIGTF).ToString("N");
                charString = (String.Concat(Enumerable.Repeat(" ", (_configuracionImpresora.TotalColumnas / 2) - montoFinalNumeral.Length)));
                montoFinalNumeral = charString + montoFinalNumeral;

                return total + montoFinalNumeral;

            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion del monto final del documento ");
                return string.Empty;
            }
        }

        /// <summary>
        /// With 64 columns the line is 48 wide; otherwise it is columns minus 4. With 48 columns:
        /// 44 - 8 ("TOTAL   ") - 9 ("Bs 107.53") gives 27 spaces.
        /// </summary>
        private string ImprimirMontoFinalModeloFiscal()
        {
            try
            {
                var montoFinal = "TOTAL   ";
                var montoFinalNumeral = string.Format("Bs {0:N}", (TotalMercancia - TotalDescuento + TotalImpuesto + MontoIGTF));
                var freeSpace = _configuracionImpresora.TotalColumnas == 64 ? _configuracionImpresora.TotalColumnas - 16 : _configuracionImpresora.TotalColumnas - 4;
                return montoFinal + (String.Concat(Enumerable.Repeat(" ", (freeSpace) - montoFinal.Length - montoFinalNumeral.Length))) + montoFinalNumeral;
            }
            catch (Exception ex)
            {
                logFile.Error(ex, "Error obteniendo informacion del monto final del documento ");
                return string.Empty;
            }
        }

        private string ImprimirClienteInfo()
        {
            return "Cliente: " + this.Cliente;
        }

        private string ImprimirRazonSocial()
        {
            return "RAZON SOCIAL: " + this.Cliente;
        }

        /// <summary>
        /// No catch: a label and number wider than ColumnsNumbers throw into the print method's
        /// catch.
        /// </summary>
        private string ImprimirNumeroDocumento()
        {
            var tipoDocumentoLabel = this.TipoDocumento == Enums.TipoDocumentoEnum.F ? "FACTURA:" : "NOTA CREDITO:";
            var numero = this.TipoDocumento == Enums.TipoDocumentoEnum.F ? String.Format("{0}", this.NumeroFactura) : String.Format("{0}", this.NumeroDevolucion);
            // Numbers shorter than 8 characters are left-padded with zeros, e.g. 1234 becomes
            // "00001234". Longer numbers are left as they are.
            numero = numero.Trim().Length < 8 ? String.Concat(Enumerable.Repeat("0", 8 - numero.Length)) + numero.Trim() : numero.Trim();

            // "FACTURA:" and an 8-digit number on 40 columns leave 24 spaces.
            return tipoDocumentoLabel + String.Concat(Enumerable.Repeat(" ", (_configuracion.ColumnsNumbers) - tipoDocumentoLabel.Length - numero.Length)) + numero;
        }

        /// <summary>
        /// Only a strictly positive total counts. Zero or negative discounts skip the discount
        /// line.
        /// </summary>
        private bool TieneDescuento()
        {
            return this.TotalDescuento > 0M;
        }

        /// <summary>
        /// Only a strictly positive tax selects the fiscal base/tax pair. Otherwise the fiscal
        /// layout falls back to the regular merchandise line.
        /// </summary>
        private bool TieneImpuesto()
        {
            return this.TotalImpuesto > 0M;
        }

        private string ImprimirIdentificacionFiscalInfo()
        {
            return "RIF/C.I: " + this.CedulaCliente;
        }

        private string ImprimirCajaInfo()
        {
            return "Caja: " + this.Caja;
        }

        private string ImprimirVendedorInfo()
        {
            return "Cod. Vendedor: " + this.CodigoVendedor;
        }

        private string ImprimirVendedorInfoModeloFiscal()
        {
            return "Vendedor: " + this.CodigoVendedor;
        }

        private string ImprimirRif()
        {
            return "RIF " + this.Rif;
        }

        /// <summary>
        /// Uses the same width rule as ImprimirMontoFinalModeloFiscal, so the serial number ends in
        /// the same column as the total above it.
        /// </summary>
        private string ImprimirNumeroSerieFiscal()
        {
            var mhLabel = "MH";
            // The caller already skips empty values; the null fallback only keeps the length
            // arithmetic from throwing.
            var serie = _configuracion.NumeroSerieFiscal ?? "";
            var freeSpace = _configuracionImpresora.TotalColumnas == 64 ? _configuracionImpresora.TotalColumnas - 16 : _configuracionImpresora.TotalColumnas - 4;
            return mhLabel + String.Concat(Enumerable.Repeat(" ", (freeSpace) - mhLabel.Length - serie.Length)) + serie;
        }

        /// <summary>
        /// Prints the fiscal layout, then deletes both input files once the document was sent to the
        /// printer; a document that could not be sent keeps them.
        /// </summary>
        public void ImprimirDocumentoModeloFiscal()
        {
            var tipoDocumento = TipoDocumento == Enums.TipoDocumentoEnum.F ? "FACTURA" : "DEVOLUCION";
            var documento = TipoDocumento == Enums.TipoDocumentoEnum.F ? NumeroFactura.ToString() : NumeroDevolucion.ToString();

            Log.Information($"Iniciando Impresion Documento Fiscal Tipo {tipoDocumento} Nro --> {documento} Serie --> {Serie} Modelo del documento --> {_configuracion.modeloDocumento}");
            bool impreso = false;
            try
            {
                #region CUERPO FACTURA
                // The printer's text modes and line height are reset at the start of every
                // receipt, so earlier settings do not carry over.
                printer.CondensedMode(PrinterModeState.Off);
                printer.SetLineHeight(Convert.ToByte(_configuracion.LineSpacing)); // Espacios entre lineas
                printer.AlignCenter();
                printer.BoldMode("SENIAT");
                printer.BoldMode(ImprimirRif());
                printer.Append(this.Direccion.Trim());
                printer.NewLines(2);
                printer.AlignLeft();
                // Credit notes first print the number of the invoice they refer to.
                if (this.TipoDocumento == Enums.TipoDocumentoEnum.D)
                {
                    printer.Append($"#FAC: {this.NumeroFactura}");
                }
                printer.Append(ImprimirIdentificacionFiscalInfo());
                printer.Append(ImprimirRazonSocial());
                if (this.TipoDocumento == Enums.TipoDocumentoEnum.F)
                {
                    // Register and seller share one printed line, separated by two spaces.
                    printer.AppendWithoutLf(ImprimirCajaInfo() + "  ");
                    printer.Append(ImprimirVendedorInfoModeloFiscal());
                }
                printer.AlignCenter();
                printer.NewLines(1);
                printer.Append(this.TipoDocumento == Enums.TipoDocumentoEnum.F ? _configuracion.TituloFactura.ToUpper() : _configuracion.TituloDevolucion.ToUpper());
                printer.NewLines(1);
                printer.AlignLeft();
                printer.Append(ImprimirNumeroDocumento());
                printer.Append(ImprimirFechaParaModeloFiscal());
                printer.Append(String.Concat(Enumerable.Repeat("-", _configuracionImpresora.TotalColumnas))); //Linea
                // Products print in name order, not file order. A quantity line appears only when
                // more than one unit was sold.
                foreach (var producto in this.Productos.OrderBy(p => p.Nombre).ToList())
                {
                    printer.AlignLeft();
                    if (producto.Cantidad > decimal.One)
                    {
                        printer.Append(producto.ItemCantidadModeloFiscal());
                    }
                    printer.Append(producto.ItemInfoModeloFiscal());
                }
                printer.Append(String.Concat(Enumerable.Repeat("-", _configuracionImpresora.TotalColumnas)));
                // With tax, the base and the tax amount print side by side on one line through
                // AppendWithoutLf.
                if (TieneImpuesto())
                {
                    printer.AppendWithoutLf(ImprimirTotalMercanciaModeloFiscal());
                    printer.Append(ImprimirTotalImpuestoModeloFiscal());
                }
                else
                {
                    printer.Append(ImprimirTotalMercancia());
                }
                printer.Append(String.Concat(Enumerable.Repeat("-", _configuracionImpresora.TotalColumnas))); //Linea
                if (TieneDescuento())
                {
                    printer.Append(ImprimirTotalDescuentoModeloFiscal());
                    // For invoices, the payment block supplies the next separator, so the discount
                    // line gets its own separator only on credit notes.
                    if (this.TipoDocumento != Enums.TipoDocumentoEnum.F)
                    {
                        printer.Append(String.Concat(Enumerable.Repeat("-", _configuracionImpresora.TotalColumnas))); //Linea
                    }
                }

                // Payments print only for invoices whose detail file parsed to a non-null object.
                if (this.TipoDocumento == Enums.TipoDocumentoEnum.F && !this.SubReporteIsNull)
                {
                    foreach (var pago in this.Pagos.Pagos)
                    {
                        printer.Append(pago.ItemPagoModeloFiscal());
                    }
                    printer.Append(String.Concat(Enumerable.Repeat("-", _configuracionImpresora.TotalColumnas))); //Linea
                }
                // The IGTF pair prints only on invoices with a nonzero amount, then two blank
                // lines.
                if (this.MontoIGTF != 0 && this.TipoDocumento == Enums.TipoDocumentoEnum.F)
                {
                    printer.AppendWithoutLf(ImprimirTotalMercanciaConImpuestoModeloFiscal());
                    printer.Append(ImprimirMontoIGTFModeloFiscal());
                    printer.NewLines(2);
                }
                // The grand total is printed bold at normal width.
                printer.NormalWidth();
                printer.BoldMode(ImprimirMontoFinalModeloFiscal());
                printer.NewLines(2);

                if (!String.IsNullOrEmpty(_configuracion.NumeroSerieFiscal))
                {
                    printer.Append(ImprimirNumeroSerieFiscal());
                }

                #endregion
                printer.NewLines(1);
                printer.CondensedMode(PrinterModeState.Off);

                #region PIE_FACTURA

                // Footer lines from the configuration print only on invoices, centered.
                if (this.TipoDocumento == Enums.TipoDocumentoEnum.F)
                {
                    printer.AlignCenter();
                    foreach (var itemFooter in _configuracion.Footer)
                    {
                        printer.Append(itemFooter);
                    }
                }

                #endregion

                // Feeds NumeroLineasFinal blank lines before the partial cut, which controls how
                // far the paper advances past the last text.
                printer.NewLines(_configuracionImpresora.NumeroLineasFinal);
                printer.PartialPaperCut();
                // Until this call everything is only buffered. impreso turns true only after the
                // buffer was sent.
                printer.PrintDocument();
                impreso = true;
                // The archived JSON holds this object's public fields and properties, including
                // both configuration objects. The private printer and the static logger are left
                // out. If archiving throws, impreso is already true, so the catch still deletes
                // the inputs and the receipt is not printed twice.
                GuardarDocumento(_configuracion.LastedDocuments, JsonConvert.SerializeObject(this));
                // Releasing the printer makes any second print call on this instance throw. That
                // call's catch then only logs the error.
                printer = null;
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName);
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName);
            }
            catch (Exception ex)
            {
                // A document that did not reach the printer keeps its files, so the next pass
                // prints it.
                if (impreso)
                {
                    File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName);
                    File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName);
                }
                logFile.Error(ex, "Se ha generado un error durante el proceso de Impresion");
            }
        }

        /// <summary>
        /// Same steps as the fiscal layout, with full labels, dotted separators and a quantity line
        /// for every product. It has the same archive, release and delete sequence after
        /// PrintDocument.
        /// </summary>
        public void ImprimirDocumentoModeloRegular()
        {
            var tipoDocumento = this.TipoDocumento == Enums.TipoDocumentoEnum.F ? "FACTURA" : "DEVOLUCION";
            var documento = this.TipoDocumento == Enums.TipoDocumentoEnum.F ? this.NumeroFactura.ToString() : this.NumeroDevolucion.ToString();

            Log.Information($"Iniciando Impresion Documento Fiscal Tipo {tipoDocumento} Nro --> {documento} Serie --> {this.Serie} Modelo del documento --> {_configuracion.modeloDocumento}");
            bool impreso = false;
            try
            {
                #region CUERPO FACTURA
                printer.CondensedMode(PrinterModeState.Off);
                printer.SetLineHeight(Convert.ToByte(_configuracion.LineSpacing)); // Espacios entre lineas
                printer.AlignCenter();
                printer.BoldMode(this.Empresa);
                printer.BoldMode(ImprimirRif());
                printer.Append(this.Direccion.Trim());
                printer.NewLines(2);
                printer.AlignLeft();
                printer.Append(ImprimirClienteInfo());
                printer.Append(ImprimirIdentificacionFiscalInfo());
                printer.Append(ImprimirCajaInfo());
                printer.Append(ImprimirVendedorInfo());
                // Only the title is printed double width. NormalWidth below restores the normal
                // width for the body.
                printer.DoubleWidth2();
                printer.AlignCenter();
                printer.NewLines(2);
                printer.Append(this.TipoDocumento == Enums.TipoDocumentoEnum.F ? this._configuracion.TituloFactura : this._configuracion.TituloDevolucion);
                printer.NewLines(2);
                printer.AlignLeft();
                printer.NormalWidth();
                printer.CondensedMode(PrinterModeState.Off);
                // The number prints without zero padding, unlike the fiscal layout.
                printer.Append(this.TipoDocumento == Enums.TipoDocumentoEnum.F ? String.Format("FACTURA: {0}", this.NumeroFactura) : String.Format("NOTA CREDITO: {0}", this.NumeroDevolucion));
                // Prints the raw FechaEmision text, trimmed, without reformatting it.
                printer.Append(Fecha());
                printer.Append(String.Concat(Enumerable.Repeat(".", _configuracionImpresora.TotalColumnas)));//Linea
                foreach (var producto in this.Productos.OrderBy(p => p.Nombre).ToList())
                {
                    printer.AlignLeft();
                    printer.Append(producto.ItemInfo());
                    printer.Append(producto.ItemCantidad());
                }
                printer.Append(String.Concat(Enumerable.Repeat(".", _configuracionImpresora.TotalColumnas))); //Linea
                printer.Append(ImprimirTotalMercancia());
                if (TieneDescuento())
                {
                    printer.Append(ImprimirTotalDescuento());
                }
                if (TieneImpuesto())
                {
                    printer.Append(ImprimirTotalImpuesto());
                }
                printer.Append(String.Concat(Enumerable.Repeat(".", _configuracionImpresora.TotalColumnas))); //Linea
                // Order of the totals: subtotal, then IGTF when nonzero, then the grand total
                // including IGTF.
                printer.Append(TotalDocumento());
                if (this.MontoIGTF != 0)
                {
                    printer.Append(ImprimirMontoIGTF());
                }
                printer.Append(ImprimirMontoFinal());
                printer.NewLines(1);
                if (this.TipoDocumento == Enums.TipoDocumentoEnum.F)
                {
                    if (!SubReporteIsNull)
                    {

                        printer.Append(this.Pagos.EncabezadoPagos());
                        foreach (var pago in this.Pagos.Pagos)
                        {
                            // Cash payments print only the enum name. Every other method uses the
                            // full payment line.
                            printer.Append(pago.FormaPago.Equals(FormaPagoEnum.EFECTIVO) ? pago.FormaPago.ToString() : pago.ItemPago());
                        }
                    }
                    printer.NewLines(1);
                    printer.AlignLeft();
                    // Counts the sum of Unidades over all products, not the number of product
                    // lines.
                    printer.Append($"Cantidad Items: {this.Productos.Sum(e => e.Unidades)}");
                    printer.NewLines(1);
                    printer.AlignCenter();
                    foreach (var itemFooter in _configuracion.Footer)
                    {
                        printer.Append(itemFooter);
                    }
                }

                #endregion
                printer.NewLines(_configuracionImpresora.NumeroLineasFinal);
                printer.PartialPaperCut();
                printer.PrintDocument();
                impreso = true;
                GuardarDocumento(_configuracion.LastedDocuments, JsonConvert.SerializeObject(this));
                // As in the fiscal layout, releasing the printer limits this instance to one
                // print.
                printer = null;
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName);
                File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName);
            }
            catch (Exception ex)
            {
                if (impreso)
                {
                    File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DocumentFileName);
                    File.Delete(_configuracion.WatchDocumentFolder + @"\" + _configuracion.DetailDocumentFileName);
                }
                logFile.Error(ex, "Se ha generado un error durante el proceso de Impresion");
            }
        }

        /// <summary>
        /// Builds names such as "FAC_123_A_CAJA_NRO_1.json" for invoices and
        /// "DEV456_A_CAJA_NRO_1.json" for credit notes. The number has no zero padding.
        /// </summary>
        private void GuardarDocumento(string filePath, string content)
        {

            string nombreArchivo = $@"{filePath}\{(this.TipoDocumento == Enums.TipoDocumentoEnum.F ? "FAC_" : "DEV")}{(this.TipoDocumento == Enums.TipoDocumentoEnum.F ? this.NumeroFactura : this.NumeroDevolucion)}_{this.Serie}_CAJA_NRO_{this.Caja}.json";

            SaveStream(nombreArchivo, content);

        }

        void SaveStream(string fileName, string content)
        {
            // FileMode.Create overwrites an existing archive with the same number, series and
            // register, so a reprint replaces the earlier JSON. The content is written as UTF-8
            // bytes.
            using (FileStream outputStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Write, 4096))
            {
                byte[] contentInBytes = Encoding.UTF8.GetBytes(content);
                outputStream.Write(contentInBytes, 0, contentInBytes.Length);
            }
        }
    }
}
