/*
 * Checks a Configuracion object for the printer service and collects one message for each failed
 * rule. The service name, watch folders, printer name, file names, culture, log folder and print
 * titles must all be present, and the wait time must not be zero. The log folder and the
 * non-fiscal watch folder must differ. The validator holds no state beyond its rules, so one
 * instance can check any number of objects by calling Validate.
 */
using QuaroRen.POSDocument.Enums;
using QuaroRen.POSDocument.Models;
using FluentValidation;

namespace Quaroren.PrinterServicesConfiguration.ValidationProfiles
{
    /// <summary>
    /// Every rule is registered in the constructor, and FluentValidation runs them in that order
    /// when Validate is called.
    /// </summary>
    public class ConfiguracionValidator : AbstractValidator<Configuracion>
    {
        public ConfiguracionValidator()
        {
            // NotEmpty on a string rejects null, "" and whitespace-only text. A null value
            // therefore fails both checks, and under the default cascade mode the same message is
            // reported twice.
            RuleFor(configuracion => configuracion.ServiceName)
               .NotNull().WithMessage("Debe especificar el nombre del Servicio")
               .NotEmpty().WithMessage("Debe especificar el nombre del Servicio");

            RuleFor(configuracion => configuracion.WatchDocumentFolder)
               .NotNull().WithMessage("Debe especificar la Carpeta de Documentos Fiscales a Monitorear")
               .NotEmpty().WithMessage("Debe especificar la Carpeta de Documentos Fiscales a Monitorear");

            RuleFor(configuracion => configuracion.WatchRecibeFolder)
               .NotNull().WithMessage("Debe especificar la Carpeta de Documentos No Fiscales a Monitorear")
               .NotEmpty().WithMessage("Debe especificar la Carpeta de Documentos No Fiscales a Monitorear");

            RuleFor(configuracion => configuracion.PrinterName)
               .NotNull().WithMessage("Debe especificar el Nombre de la Impresora POS")
               .NotEmpty().WithMessage("Debe especificar el Nombre de la Impresora POS");

            // If this property is numeric, NotEmpty rejects its default value of 0, and NotNull
            // only has an effect when the type is nullable.
            RuleFor(configuracion => configuracion.ColumnsNumbers)
               .NotNull().WithMessage("Debe especificar la Cantidad de Columnas de la Impresora")
               .NotEmpty().WithMessage("Debe especificar la Cantidad de Columnas de la Impresora");

            RuleFor(configuracion => configuracion.FinalLines)
              .NotNull().WithMessage("Debe especificar la Cantidad de Lineas en Blanco que se Imprimen al Final de cada Documento")
              .NotEmpty().WithMessage("Debe especificar la Cantidad de Lineas en Blanco que se Imprimen al Final de cada Documento");

            RuleFor(configuracion => configuracion.DocumentFileName)
               .NotNull().WithMessage("Debe especificar el Nombre del Encabezado Documento Fiscal")
               .NotEmpty().WithMessage("Debe especificar el Nombre del Encabezado Documento Fiscal");

            RuleFor(configuracion => configuracion.DetailDocumentFileName)
               .NotNull().WithMessage("Debe especificar el Nombre del Detalle Documento Fiscal")
               .NotEmpty().WithMessage("Debe especificar el Nombre del Detalle Documento Fiscal");

            RuleFor(configuracion => configuracion.LastedDocuments)
               .NotNull().WithMessage("Debe especificar el Directorio de Ultimo Documento Impreso")
               .NotEmpty().WithMessage("Debe especificar el Directorio de Ultimo Documento Impreso");

            RuleFor(configuracion => configuracion.CultureInfo)
               .NotNull().WithMessage("Debe especificar la Cultura a utilizar en la Internacionalizacion")
               .NotEmpty().WithMessage("Debe especificar la Cultura a utilizar en la Internacionalizacion");

            RuleFor(configuracion => configuracion.LogFolder)
               .NotNull().WithMessage("Debe especificar el Directorio de los Archivos de LOGS")
               .NotEmpty().WithMessage("Debe especificar el Directorio de los Archivos de LOGS");

            // NotEqual(0) repeats the zero check that NotEmpty already makes on a numeric value.
            // Entering 0 seconds adds this message once for each failed check.
            RuleFor(configuracion => configuracion.WaitTime)
               .NotNull().WithMessage("Debe especificar la Cantidad de Tiempo a esperar entre cada Impresion")
               .NotEmpty().WithMessage("Debe especificar la Cantidad de Tiempo a esperar entre cada Impresion")
               .NotEqual(0).WithMessage("Debe especificar la Cantidad de Tiempo a esperar entre cada Impresion");

            // This rule and the next compare the same pair of properties, so equal paths put an
            // error on both fields in the UI. The comparison is exact: "C:\Logs" and "c:\logs\"
            // count as different.
            RuleFor(configuracion => configuracion.LogFolder)
              .NotEqual(configuracion => configuracion.WatchRecibeFolder).WithMessage("La Ruta de la carpeta Log y el directorio no fiscal no deben coincidir.");

            // This is the mirror of the previous rule, and it reports the conflict under the
            // non-fiscal folder's name.
            RuleFor(configuracion => configuracion.WatchRecibeFolder)
              .NotEqual(configuracion => configuracion.LogFolder).WithMessage("La Ruta de la carpeta Log y el directorio no fiscal no deben coincidir.");

            RuleFor(configuracion => configuracion.LineSpacing)
                .NotNull().WithMessage("Debe especificar el espacio entre lineas")
                .NotEmpty().WithMessage("Debe especificar el espacio entre lineas");

            RuleFor(configuracion => configuracion.TituloFactura)
                .NotNull().WithMessage("Debe especificar el título de la factura")
                .NotEmpty().WithMessage("Debe especificar el título de la factura");

            RuleFor(configuracion => configuracion.TituloDevolucion)
               .NotNull().WithMessage("Debe especificar el título de la devolución")
               .NotEmpty().WithMessage("Debe especificar el título de la devolución");

            // On an enum, NotEmpty rejects the member whose value is the default 0, so that member
            // can never pass as a document type.
            RuleFor(configuracion => configuracion.modeloDocumento)
            .NotNull().WithMessage("Debe especificar el tipo de documento")
            .NotEmpty().WithMessage("Debe especificar el tipo de documento");

            // This condition applies only when the document type is Regular. It currently adds no
            // rules.
            When(configuracion => configuracion.modeloDocumento == ModeloDocumentoEnum.Regular, () =>
            {
            });
        }
    }
}
