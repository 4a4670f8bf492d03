/*
 * Header variant that caps Szoveg at GlobalStrings.WUJEGYKE_SZOVEG_MEZO_HOSSZA; only the getter is
 * overridden, so assignments still go through the base setter into szoveg.
 */
using Converter.Invoice;
using Converter.Resources;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class WFelnf : Felnf
    {
        public WFelnf() { }

        public WFelnf(InvoiceImportDataTableRow sor) : base(sor) { }

        public override string Szoveg { get => (KonyvelesiSzamlaSorszam + szoveg).Length <= GlobalStrings.WUJEGYKE_SZOVEG_MEZO_HOSSZA ? (KonyvelesiSzamlaSorszam + szoveg) : (KonyvelesiSzamlaSorszam + szoveg).Substring(0, GlobalStrings.WUJEGYKE_SZOVEG_MEZO_HOSSZA);}
    }
}
