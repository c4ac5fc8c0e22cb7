/*
 * Turns one sold product into receipt lines sized by the shared ImpresoraTicket. ItemInfo and
 * ItemInfoModeloFiscal give the name line, the latter with a tax mark and the subtotal;
 * ItemCantidad and ItemCantidadModeloFiscal give the quantity-times-price line, the first with the
 * subtotal right-aligned. ItemSubTotal supplies that "Bs" subtotal to both padded lines, and
 * Unidades derives a unit count from Cantidad.
 */
using System;
using System.Linq;

namespace QuaroRen.POSDocument.Models
{
    public class Producto
    {
        public string CodigoBarra { get; set; }
        public string Nombre { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal PrecioLista { get; set; }
        public decimal Cantidad { get; set; }
        public decimal PorcentajeImpuesto { get; set; }
        public int Unidades
        {
            get
            {
                // A whole quantity gives its units, so 3 gives 3; a fractional (weighed) quantity
                // counts as 1.
                return (Cantidad - Math.Truncate(Cantidad)) > 0 ? 1 : (int)Cantidad;
            }
        }
        public ImpresoraTicket ConfiguracionImpresora { get; set; }
        public Producto(ImpresoraTicket configuracionImpresora)
        {
            ConfiguracionImpresora = configuracionImpresora;
        }

        //Siempre debera tener el mismo largo
        public string ItemCantidad()
        {
            // decimal.ToString keeps the stored scale, so a quantity of 2.500 prints as "2.500 X
            // 3.25" under en-US; if this text is longer than half the width, Enumerable.Repeat
            // throws.
            string line = Cantidad.ToString() + " X " + PrecioUnitario.ToString("N");
            string replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - line.Trim().Length));
            line = line + replaceValue;
            string addValue = ItemSubTotal();
            // The subtotal is right-aligned in the second half: at 40 columns "Bs 6.50" gets 13
            // spaces.
            replaceValue = string.Concat(Enumerable.Repeat(" ", ConfiguracionImpresora.TotalColumnas / 2 - addValue.Trim().Length));
            addValue = replaceValue + addValue;
            return line + addValue;
        }
        public string ItemCantidadModeloFiscal()
        {
            // No padding here, so the width of this line varies with the values.
            return $"{Cantidad} X Bs {PrecioUnitario:N}";
        }

        public string ItemInfo()
        {
            if (Nombre.Length <= ConfiguracionImpresora.TotalColumnas)
            {
                return Nombre;
            }
            else
            {
                // A 45-character name at 40 columns becomes 37 characters and "...", filling the
                // line exactly.
                return Nombre.Substring(0, ConfiguracionImpresora.TotalColumnas - 3) + "...";
            }
        }

        public string ItemInfoModeloFiscal()
        {
            string line = "", iva = "";
            // Caps the name at 36 characters before " (G)" or " (E)" adds 4 more.
            int maxLenLine = 36;
            line = Nombre.Length > maxLenLine ? Nombre.Substring(0, maxLenLine) : Nombre;

            // Any positive tax rate gives (G); zero or negative gives (E).
            iva = PorcentajeImpuesto > 0 ? "(G)" : "(E)";
            line += " " + iva;

            string addValue = ItemSubTotal();
            // When name, mark and subtotal do not fit, the count goes negative and a single space
            // is used, which leaves the line too long for the trimming below.
            int replaceRange = ConfiguracionImpresora.TotalColumnas - line.Length - addValue.Length;
            string _stringAux = line + string.Concat(Enumerable.Repeat(" ", replaceRange < 0 ? 1 : replaceRange)) + addValue;
            if (_stringAux.Length > ConfiguracionImpresora.TotalColumnas)
            {
                // Cuts the name by the overflow and puts the tax mark back; with 40 columns and a
                // 52-character line, 12 characters are removed, keeping 24 of a 36-character name.
                string nombre = line.Replace(iva, "").Trim();
                // Math.Max keeps the Substring length at 0 or more when the overflow is longer
                // than the name.
                line = nombre.Substring(0, Math.Max(0, nombre.Length - (_stringAux.Length - ConfiguracionImpresora.TotalColumnas))).Trim() + " " + iva;

                replaceRange = ConfiguracionImpresora.TotalColumnas - line.Length - addValue.Length;
                addValue = string.Concat(Enumerable.Repeat(" ", Math.Max(1, replaceRange))) + addValue;
                _stringAux = line + addValue;
            }
            return _stringAux;
        }

        private string ItemSubTotal()
        {
            // Multiplies before formatting, and "N" shows two decimals in the current culture: 2 ×
            // 3.25 gives "Bs 6.50" under en-US.
            return "Bs " + (Cantidad * PrecioUnitario).ToString("N");
        }
    }
}
