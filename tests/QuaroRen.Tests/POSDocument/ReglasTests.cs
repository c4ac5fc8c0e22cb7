/*
 * Checks three rules of the POS document code: that a printer configuration is validated, that
 * payment labels become enum names, and that product and payment lines are cut to the printer's
 * column count. Each test builds its own objects and shares no state with the others.
 */
using System.Linq;
using Quaroren.PrinterServicesConfiguration.ValidationProfiles;
using QuaroRen.POSDocument.Enums;
using QuaroRen.POSDocument.Helpers;
using QuaroRen.POSDocument.Models;
using Xunit;

namespace QuaroRen.Tests.POSDocument
{
    public class ReglasTests
    {
        [Fact]
        public void ConfiguracionRechazadaConSusMensajes()
        {
            // The configuration of a default Impresion is the starting point, and exactly two
            // fields are then made invalid.
            var configuracion = new Impresion().Configuracion;
            configuracion.PrinterName = "";
            // This makes the log folder the same as the watched folder, which must give the second
            // message below.
            configuracion.LogFolder = configuracion.WatchRecibeFolder;

            var mensajes = new ConfiguracionValidator().Validate(configuracion).Errors.Select(e => e.ErrorMessage).ToList();

            Assert.Contains("Debe especificar el Nombre de la Impresora POS", mensajes);
            Assert.Contains("La Ruta de la carpeta Log y el directorio no fiscal no deben coincidir.", mensajes);
            // A configuration from the Regular model passes every rule, so the two messages come
            // only from the edits above.
            Assert.True(new ConfiguracionValidator().Validate(new Impresion(ModeloDocumentoEnum.Regular).Configuracion).IsValid);
        }

        [Fact]
        public void EtiquetasDePagoConvertidas()
        {
            // The labels go in as a JSON array and come back as a JSON array of enum names, in the
            // same order.
            var json = ConfiguracionHelper.ConvertFormaPagoConfigToFormaPagoEnum("[\"TARJETA DE DEBITO\",\"EFECTIVO DOLAR\",\"TARJETA REGALO $$$\",\"EFECTIVO\",\"NOTA DE CREDITO\"]");
            Assert.Equal("[\"DEBITO\",\"EFECTIVO_DOLAR\",\"TARJETA_REGALO_DOLAR\",\"EFECTIVO\",\"NOTA_DE_CREDITO\"]", json);
        }

        [Fact]
        public void LineasDeProductoYPagoRecortadas()
        {
            new Impresion();
            // All expected strings below are exactly this 40-column width.
            var impresora = new ImpresoraTicket { TotalColumnas = 40 };
            var producto = new Producto(impresora) { Nombre = "PRODUCTO CON UN NOMBRE MUY LARGO PARA LA LINEA", PrecioUnitario = 1000, Cantidad = 2, PorcentajeImpuesto = 16 };

            // The 37 characters of the name plus "..." make 40.
            Assert.Equal("PRODUCTO CON UN NOMBRE MUY LARGO PARA...", producto.ItemInfo());
            // The 24 name characters, " (G)" and " Bs 2.000,00" (1000 × 2) also make 40.
            Assert.Equal("PRODUCTO CON UN NOMBRE M (G) Bs 2.000,00", producto.ItemInfoModeloFiscal());
            Assert.Equal(40, producto.ItemInfoModeloFiscal().Length);
            Assert.Equal("2 X 1.000,00                    2.000,00".Length, producto.ItemCantidad().Length);

            var pago = new Pago(impresora) { FormaPago = FormaPagoEnum.CUENTA_POR_COBRAR, Aprobacion = "APROBACION-0123456789-XYZ", Monto = 1234.5m };
            // The 20 characters "APROBACION-012345..." are followed by 12 spaces and the 8
            // characters of "1.234,50".
            Assert.Equal("APROBACION-012345...            1.234,50", pago.ItemPago());
            Assert.Equal("C.COBRAR                     Bs 1.234,50", pago.ItemPagoModeloFiscal());
            // A value outside the enum's members gives an empty label.
            Assert.Equal("", Pago.FormaPagoAImprimir((FormaPagoEnum)99));
        }
    }
}
