/*
 * Holds the net price, VAT rate string, VAT value and gross price for one rate, with no checks
 * linking them.
 */
namespace Converter.Invoice.Import
{
    public class VatRow
    {
        public decimal NetPrice { get; set; }
        public string VatRate { get; set; }
        public decimal VatValue { get; set; }
        public decimal GrossPrice { get; set; }

    }
}
