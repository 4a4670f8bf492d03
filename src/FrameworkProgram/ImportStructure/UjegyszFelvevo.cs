/*
 * Customer record built from an invoice row, identical to Felvevo except that Keskamjb reads as
 * empty.
 */
using Converter.Invoice;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class UjegyszFelvevo : Felvevo
    {
        public UjegyszFelvevo(InvoiceImportDataTableRow konyvelendoSor) : base(konyvelendoSor) { }

        public override string Keskamjb => string.Empty;
    }
}
