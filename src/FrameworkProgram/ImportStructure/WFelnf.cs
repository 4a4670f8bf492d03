using Converter.Invoice;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class WFelnf : Felnf
    {
        public WFelnf() { }

        public WFelnf(InvoiceImportDataTableRow sor) : base(sor) { }

        /// <summary>
        /// Raises the limit to 40 characters. With no setter declared here, assignments go through
        /// the base setter.
        /// </summary>
        public override string Szoveg { get => (KonyvelesiSzamlaSorszam + szoveg).Length <= 40 ? (KonyvelesiSzamlaSorszam + szoveg) : (KonyvelesiSzamlaSorszam + szoveg).Substring(0, 40);}
    }
}
