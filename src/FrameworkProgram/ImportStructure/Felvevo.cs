/*
 * Holds one customer's master data, built either from an invoice import row or from a Customer.
 * Every text field keeps the full value it was given and is cut to a fixed width only when read.
 * Vsznev, Utca, Ajto and Keskamjb are virtual so subclasses can change those widths or constants.
 */
using Converter.Invoice;

namespace Converter.FrameworkProgram.ImportStructure
{
    public class Felvevo
    {
        public string Vsz { get; set; }

        protected string vsznev;
        public virtual string Vsznev
        {
            // Getters call Length on the stored value, so each field must be assigned a non-null
            // string before it is read.
            get => vsznev.Length <= 50 ? vsznev : vsznev.Substring(0, 50);
            set => vsznev = value;
        }

        protected string irszam;
        public string Irszam
        {
            get => irszam.Length <= 6 ? irszam : irszam.Substring(0, 6);
            set => irszam = value;
        }

        protected string helyseg;
        public string Helyseg
        {
            get => helyseg.Length <= 40 ? helyseg : helyseg.Substring(0, 40);
            set => helyseg = value;
        }

        protected string utca;
        public virtual string Utca
        {
            get => utca.Length <= 25 ? utca : utca.Substring(0, 25);
            set => utca = value;
        }

        protected string kozter;
        public string Kozter
        {
            get => kozter.Length <= 15 ? kozter : kozter.Substring(0, 15);
            set => kozter = value;
        }

        protected string hazszam;
        public string Hazszam
        {
            get => hazszam.Length <= 8 ? hazszam : hazszam.Substring(0, 8);
            set => hazszam = value;
        }

        protected string epulet;
        public string Epulet
        {
            get => epulet.Length <= 2 ? epulet : epulet.Substring(0, 2);
            set => epulet = value;
        }

        protected string lepcso;
        public string Lepcso
        {
            get => lepcso.Length <= 2 ? lepcso : lepcso.Substring(0, 2);
            set => lepcso = value;
        }

        protected string emelet;
        public string Emelet
        {
            get => emelet.Length <= 5 ? emelet : emelet.Substring(0, 5);
            set => emelet = value;
        }

        protected string ajto;
        public virtual string Ajto
        {
            get => ajto.Length <= 6 ? ajto : ajto.Substring(0, 6);
            set => ajto = value;
        }

        protected string adoszam;
        /// <summary>
        /// Removes every hyphen and keeps the rest, with no length limit: "12345678-1-12" reads as
        /// "12345678112".
        /// </summary>
        public string Adoszam { get => adoszam.Replace("-", ""); set => adoszam = value; }

        /// <summary>
        /// Constant values not backed by a field; Keskamjb is overridden in subclasses.
        /// </summary>
        public string JFizmod { get => "2"; }

        public virtual string Keskamjb { get => "P"; }
        /// <summary>
        /// Starts as an empty string so Fax reads as empty when the Customer constructor, which
        /// does not set it, is used.
        /// </summary>
        protected string fax = "";
        public string Fax { get => fax.Length <= 12 ? fax : fax.Substring(0, 12); set => fax = value; }

        public Felvevo() { }
        public Felvevo(InvoiceImportDataTableRow row)
        {
            Vsz = row.CustomerCode;
            Vsznev = row.CompanyName;
            Irszam = row.ZipCode;
            Helyseg = row.City;
            Utca = row.StreetName;
            Kozter = row.StreetType;
            Hazszam = row.StreetNumber;
            Epulet = row.Building;
            Lepcso = row.Staircase;
            Emelet = row.Floor;
            Ajto = row.Door;
            Adoszam = row.TaxNumber;
            Fax = row.Temp;
        }

        /// <summary>
        /// Fills the same fields as the row constructor except Fax, which keeps its empty default;
        /// the code comes from OtherId.
        /// </summary>
        public Felvevo(Customer vevo)
        {
            Vsz = vevo.OtherId;
            Vsznev = vevo.Name;
            Irszam = vevo.ZipCode;
            Helyseg = vevo.City;
            Utca = vevo.StreetName;
            Kozter = vevo.StreetType;
            Hazszam = vevo.StreetNumber;
            Epulet = vevo.Building;
            Lepcso = vevo.Staircase;
            Emelet = vevo.Floor;
            Ajto = vevo.Door;
            Adoszam = vevo.TaxNumber;
        }
    }
}
