/*
 * Customer record variant with read limits of 120 for Vsznev, 40 for Utca and 4 for Ajto, plus an
 * extra constant Keskamjb2 of "3"; setters stay inherited.
 */
using Converter.Invoice;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class WFelvevo : Felvevo
    {
        public WFelvevo(InvoiceImportDataTableRow sor) : base(sor) { }

        public WFelvevo(Customer vevo) : base(vevo) { }

        public override string Vsznev { get => vsznev.Length <= 120 ? vsznev : vsznev.Substring(0, 120); }

        public override string Utca { get => utca.Length <= 40 ? utca : utca.Substring(0, 40); }

        public override string Ajto { get => ajto.Length <= 4 ? ajto : ajto.Substring(0, 4); }

        public string Keskamjb2 { get => "3"; }
    }
}
