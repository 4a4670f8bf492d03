/*
 * Plain data holder for one ledger line (account number, amount and VAT-related codes), filled
 * entirely by callers since the constructor does nothing.
 */
namespace Converter.FrameworkProgram.ImportStructure
{
    public class Felnt
    {
        public string Naplo { get; set; }
        public string Sorszam { get; set; }
        public string TK { get; set; }
        public string Fokszam { get; set; }
        public decimal Ossz { get; set; }
        public string Alapafa { get; set; }
        public string Afagykod { get; set; }
        public string Afakod { get; set; }
        public string Gyujto { get; set; }
        public Felnt() { }
    }
}
