/*
 * Fills the header fields of one ledger entry from an invoice row: issue-date parts as two-digit
 * strings, the invoice number, the company name as text and a padded customer code. Naplo, Sorszam
 * and KonyvelesiSzamlaSorszam are left for the caller to set.
 */
using Converter.Invoice;
using Converter.Resources;
using System;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class Felnf
    {
        #region Mezok
        private string bizszam;
        protected string szoveg;
        #endregion Mezok

        #region Properties

        public string Naplo { get; set; }
        public string Sorszam { get; set; }
        public string Bizev { get; set; }
        public string Honap { get; set; }
        public string Bizdat { get; set; }
        public string Bizszam { get => bizszam.Length <= 20 ? bizszam : bizszam.Substring(0, 20); set => bizszam = value; }
        /// <summary>
        /// The getter prepends KonyvelesiSzamlaSorszam to the stored text and cuts the result to
        /// GlobalStrings.UJEGYKE_SZOVEG_MEZO_HOSSZA, so the prefix counts against the limit; a null
        /// prefix concatenates as empty.
        /// </summary>
        public virtual string Szoveg { get => (KonyvelesiSzamlaSorszam + szoveg).Length <= GlobalStrings.UJEGYKE_SZOVEG_MEZO_HOSSZA ? (KonyvelesiSzamlaSorszam + szoveg) : (KonyvelesiSzamlaSorszam + szoveg).Substring(0, GlobalStrings.UJEGYKE_SZOVEG_MEZO_HOSSZA); set => szoveg = value; }
        public DateTime Teljdat { get; set; }
        public string KonyvelesiSzamlaSorszam { get; set; }
        public string Nfvsz { get; set; }
        #endregion Properties

        public Felnf() { }

        public Felnf(InvoiceImportDataTableRow konyvelendoSor)
        {
            Bizev = KepezBizev(konyvelendoSor.IssueDate);
            Honap = KepezHonap(konyvelendoSor.IssueDate);
            Bizdat = KepezBizdat(konyvelendoSor.IssueDate);
            Bizszam = konyvelendoSor.InvoiceNumber;
            Szoveg =  " " + konyvelendoSor.CompanyName;
            Teljdat = konyvelendoSor.FulfillmentDate;
            Nfvsz = KepezNfvsz(konyvelendoSor.CustomerCode);
        }

        /// <summary>
        /// Left-pads the code with spaces to five characters, then prefixes "V": "123" becomes "V
        /// 123"; codes of five or more characters are not padded, so "1234567" becomes "V1234567".
        /// </summary>
        private string KepezNfvsz(string vevokod)
        {
            var atirandoKarakterek = 5 - vevokod.Length;
            while (atirandoKarakterek-- > 0)
            {
                vevokod = " " + vevokod;
            }
            return "V" + vevokod;
        }

        /// <summary>
        /// Last two digits of the year: 2024 gives "24".
        /// </summary>
        private string KepezBizev(DateTime kibocsatasDatuma)
        {
            return kibocsatasDatuma.Year.ToString().Substring(2, 2);
        }

        /// <summary>
        /// Month here and day in KepezBizdat are zero-padded to two digits, so March gives "03" and
        /// day 7 gives "07".
        /// </summary>
        private string KepezHonap(DateTime datum)
        {
            if (datum.Month >= 10)
                return datum.Month.ToString();
            else
                return "0" + datum.Month;
        }

        private string KepezBizdat(DateTime datum)
        {
            if (datum.Day >= 10)
                return datum.Day.ToString();
            else
                return "0" + datum.Day;
        }
    }
}
