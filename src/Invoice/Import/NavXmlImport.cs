using log4net;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Converter.Invoice.Import
{
    /// <summary>
    /// Reads the invoices of a NAV "adóhatósági ellenőrzési adatszolgáltatás" XML export
    /// (http://schemas.nav.gov.hu/2013/szamla) whose issue date falls in the date range.
    /// </summary>
    public class NavXmlImport : InvoiceImport
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public NavXmlImport(string fileName, bool isFreeMode) : base(fileName, isFreeMode) { }

        public override DataTable Import(DateTime startDate, DateTime endDate)
        {
            szamlak_tipus szamlak;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    szamlak = (szamlak_tipus)new XmlSerializer(typeof(szamlak_tipus)).Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }

            int total = 0;
            foreach (szamla_tipus szamla in szamlak.szamla ?? new szamla_tipus[0])
            {
                if (szamla.fejlec.szladatum < startDate || szamla.fejlec.szladatum > endDate)
                {
                    continue;
                }
                // Free mode stops after fifty invoices, as in SzamlazzHuCsvImport.
                if (isFreeMode && total == 50)
                {
                    break;
                }
                // A missing currency is the forint of a domestic invoice; other currencies are
                // not imported.
                string currency = szamla.nem_kotelezo?.penznem?.Trim();
                if (string.IsNullOrEmpty(currency) || currency == "HUF" || currency == "Ft")
                {
                    FillInvoiceDataTable(CreateInvoice(szamla));
                    total++;
                }
            }
            return importDataTable;
        }

        private static Invoice CreateInvoice(szamla_tipus szamla)
        {
            Invoice invoice = new Invoice()
            {
                InvoiceNumber = szamla.fejlec.szlasorszam,
                IssueDate = szamla.fejlec.szladatum,
                DeliveryDate = szamla.fejlec.teljdatum,
                // Without a payment deadline the invoice is due on its issue date.
                ExpiryDate = szamla.nem_kotelezo != null && szamla.nem_kotelezo.fiz_hataridoSpecified ? Seged.EllenorizEsedekessegDatuma(szamla) : szamla.fejlec.szladatum,
                MethodOfPayment = szamla.nem_kotelezo?.fiz_mod,
                Currency = szamla.nem_kotelezo?.penznem,
                NetTotal = szamla.osszesites.vegosszeg.nettoarossz,
                VatTotal = szamla.osszesites.vegosszeg.afaertekossz,
                GrossTotal = szamla.osszesites.vegosszeg.bruttoarossz,
                IsNotVatRecord = szamla.osszesites.afarovat == null || szamla.osszesites.afarovat.Length == 0
            };

            invoice.Customer.Name = szamla.vevo.nev;
            invoice.Customer.TaxNumber = szamla.vevo.adoszam;
            cim_tipus cim = szamla.vevo.cim;
            if (cim != null)
            {
                invoice.Customer.ZipCode = cim.iranyitoszam;
                invoice.Customer.City = cim.telepules;
                invoice.Customer.StreetName = cim.kozterulet_neve;
                invoice.Customer.StreetType = cim.kozterulet_jellege;
                invoice.Customer.StreetNumber = cim.hazszam;
                invoice.Customer.Building = cim.epulet;
                invoice.Customer.StairCase = cim.lepcsohaz;
                invoice.Customer.Floor = cim.szint;
                invoice.Customer.Door = cim.ajto;
            }

            foreach (afarovat_tipus afarovat in szamla.osszesites.afarovat ?? new afarovat_tipus[0])
            {
                AddVatRow(invoice, VatRateKey(afarovat.adokulcs), afarovat.nettoar, afarovat.adoertek, afarovat.bruttoar);
            }
            return invoice;
        }
    }
}
