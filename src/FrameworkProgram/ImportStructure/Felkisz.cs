/*
 * Copies one invoice import row into a record with customer data, dates and four VAT slots, which
 * hold the row's 27, 18, 5 and 0 percent values. It then places any rounding amount into one slot
 * and derives the cash-accounting VAT codes from the resulting slot codes. Name and identifier are
 * cut to length when read, and the gross total gains a rounding amount only when Fizmod is "4".
 */
using Converter.Invoice;
using System;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class Felkisz
    {
        /// <summary>
        /// Kept so Kerekiteskezeles can read the row's RoundingAmount after the base amounts have
        /// been copied.
        /// </summary>
        private InvoiceImportDataTableRow konyvelendoSor;

        private const string KESZPENZES_FIZETES_MOD_KOD = "4";

        private const string AFAKOD_MENTES = "ME";

        #region Mezok

        public string Szamla { get; set; }
        public string Vsz { get; set; }
        private string vsznev;
        private string azon;

        #endregion Mezok

        #region Properties

        /// <summary>
        /// Truncation happens on read: the stored value keeps its full length and the getter
        /// returns at most 30 characters; Azon does the same with 20.
        /// </summary>
        public string Vsznev { get => vsznev.Length <= 30 ? vsznev : vsznev.Substring(0, 30); set => vsznev = value; }

        public string Azon { get => azon.Length <= 20 ? azon : azon.Substring(0, 20); set => azon = value; }

        public DateTime Teljdat { get; set; }

        public DateTime Kibdat { get; set; }

        public DateTime Esedat { get; set; }

        public string Fizmod { get; set; }
        public string Afakod1 { get; set; }
        public string Afakod2 { get; set; }
        public string Afakod3 { get; set; }
        public string Afakod4 { get; set; }
        public decimal Alap1 { get; set; }
        public decimal Alap2 { get; set; }
        public decimal Alap3 { get; set; }
        public decimal Alap4 { get; set; }
        public decimal Afa1 { get; set; }
        public decimal Afa2 { get; set; }
        public decimal Afa3 { get; set; }
        public decimal Afa4 { get; set; }

        /// <summary>
        /// Returns the stored gross total unchanged unless Fizmod equals "4", in which case it adds
        /// the amount from Seged.KerekitesKiszamitasa, so Vegossz always equals the stored total
        /// plus Kerekit. The constructor never sets Fizmod, so an object built from a row reports
        /// the bare total until a caller assigns it.
        /// </summary>
        public decimal Vegossz
        {
            get => Fizmod != KESZPENZES_FIZETES_MOD_KOD ? vegosszeg : vegosszeg + Seged.KerekitesKiszamitasa(vegosszeg);
            set => vegosszeg = value;
        }
        
        public string Afagykod1 { get; set; }
        public string Afagykod2 { get; set; }
        public string Afagykod3 { get; set; }
        public string Afagykod4 { get; set; }
        public decimal Kamatszaz { get; set; }

        /// <summary>
        /// Read-only: zero for any Fizmod other than "4", otherwise the same amount that Vegossz
        /// adds to the stored total.
        /// </summary>
        public decimal Kerekit { get => Fizmod != KESZPENZES_FIZETES_MOD_KOD ? 0 : Seged.KerekitesKiszamitasa(vegosszeg); }

        private decimal vegosszeg;
        #endregion

        public Felkisz() { }

        public Felkisz(InvoiceImportDataTableRow konyvelendoSor, bool penzforgalmiAfas)
        {
            this.konyvelendoSor = konyvelendoSor;

            Vsz = konyvelendoSor.CustomerCode;
            Vsznev = konyvelendoSor.CompanyName;
            Azon = konyvelendoSor.InvoiceNumber;
            Teljdat = konyvelendoSor.FulfillmentDate;
            Kibdat = konyvelendoSor.IssueDate;
            Esedat = konyvelendoSor.ExpiryDate;
            Afakod1 = konyvelendoSor.Pct27VatRate;
            Afakod2 = konyvelendoSor.Pct18VatRate;
            Afakod3 = konyvelendoSor.Pct5VatRate;
            Afakod4 = konyvelendoSor.Pct0VatRate;
            Alap1 = konyvelendoSor.Pct27NetPrice;
            Alap2 = konyvelendoSor.Pct18NetPrice;
            Alap3 = konyvelendoSor.Pct5NetPrice;
            Alap4 = konyvelendoSor.Pct0NetPrice;
            Afa1 = konyvelendoSor.Pct27VatValue;
            Afa2 = konyvelendoSor.Pct18VatValue;
            Afa3 = konyvelendoSor.Pct5VatValue;
            Afa4 = konyvelendoSor.Pct0VatValue;
            vegosszeg = konyvelendoSor.GrossTotal;

            // Must run after the VAT codes and bases are copied, because it overwrites one slot's
            // base and code.
            Kerekiteskezeles();

            // The cash-accounting VAT codes are filled only for cash-accounting clients; everyone
            // else gets empty strings. They follow the VAT codes after the rounding, so a slot
            // switched to "ME" gets the empty code.
            Afagykod1 = penzforgalmiAfas ? BeallitAfagykod(Afakod1) : "";
            Afagykod2 = penzforgalmiAfas ? BeallitAfagykod(Afakod2) : "";
            Afagykod3 = penzforgalmiAfas ? BeallitAfagykod(Afakod3) : "";
            Afagykod4 = penzforgalmiAfas ? BeallitAfagykod(Afakod4) : "";
        }

        /// <summary>
        /// With a nonzero rounding amount exactly one slot takes it. If all four bases are nonzero
        /// it is added to Alap4 and Afakod4 is kept. Otherwise the first zero base, searched from
        /// slot 4 down to 1, gets the amount and the code "ME". Example: bases 1000, 0, 0, 0 with
        /// rounding 2 give Alap4 = 2 and Afakod4 = "ME"; bases 1000, 500, 0, 300 give Alap3 = 2.
        /// </summary>
        private void Kerekiteskezeles()
        {
            if (konyvelendoSor.RoundingAmount != 0)
            {
                if (Alap1 != 0 && Alap2 != 0 && Alap3 != 0 && Alap4 != 0)
                {
                    Alap4 += konyvelendoSor.RoundingAmount;
                }
                else if (Alap4 == 0)
                {
                    Alap4 = konyvelendoSor.RoundingAmount;
                    Afakod4 = AFAKOD_MENTES;
                }
                else if (Alap3 == 0)
                {
                    Alap3 = konyvelendoSor.RoundingAmount;
                    Afakod3 = AFAKOD_MENTES;
                }
                else if (Alap2 == 0)
                {
                    Alap2 = konyvelendoSor.RoundingAmount;
                    Afakod2 = AFAKOD_MENTES;
                }
                else if (Alap1 == 0)
                {
                    Alap1 = konyvelendoSor.RoundingAmount;
                    Afakod1 = AFAKOD_MENTES;
                }
            }
        }

        /// <summary>
        /// Exact string match: "27", "18", "05" and "0" map to "07", "06", "05" and "08"; any other
        /// value, including "ME" or null, yields an empty string.
        /// </summary>
        private string BeallitAfagykod(string afakod)
        {
            switch (afakod)
            {
                case "27":
                    return "07";
                case "18":
                    return "06";
                case "05":
                    return "05";
                case "0":
                    return "08";
            }
            return string.Empty;
        }
    }
}
