/*
 * Turns a NAV 2013 invoice XML export into the invoice table. Import deserializes the whole file
 * into one szamlak_tipus and maps each szamla element to an Invoice through CreateInvoice. It then
 * hands that sequence and the date range to the base class's FillInvoiceDataTable. CreateInvoice
 * copies the header dates, the optional payment data, the grand totals and the customer with its
 * address, and adds one VAT row for each afarovat element.
 */
using System;
using System.Data;
using System.Linq;

namespace Converter.Invoice.Import
{
    /// <summary>
    /// Reads the invoices of a NAV "adóhatósági ellenőrzési adatszolgáltatás" XML export
    /// (http://schemas.nav.gov.hu/2013/szamla).
    /// </summary>
    public class NavXmlImport : InvoiceImport
    {
        public NavXmlImport(string fileName, bool isFreeMode) : base(fileName, isFreeMode) { }

        public override DataTable Import(DateTime startDate, DateTime endDate)
        {
            szamlak_tipus szamlak = Deserialize<szamlak_tipus>(fileName);
            // A file with no szamla element leaves the array null, so the empty array makes the
            // import produce no invoices instead of throwing. Select is lazy, so CreateInvoice
            // runs only when FillInvoiceDataTable enumerates the sequence.
            return FillInvoiceDataTable((szamlak.szamla ?? new szamla_tipus[0]).Select(CreateInvoice), startDate, endDate);
        }

        private static Invoice CreateInvoice(szamla_tipus szamla)
        {
            // The currency is trimmed and stays null when nem_kotelezo or penznem is missing.
            // IsNotVatRecord is true whenever the summary has no afarovat, whether the array is
            // null or empty.
            Invoice invoice = new Invoice()
            {
                InvoiceNumber = szamla.fejlec.szlasorszam,
                IssueDate = szamla.fejlec.szladatum,
                DeliveryDate = szamla.fejlec.teljdatum,
                // Without a payment deadline the invoice is due on its issue date.
                ExpiryDate = szamla.nem_kotelezo != null && szamla.nem_kotelezo.fiz_hataridoSpecified ? Seged.EllenorizEsedekessegDatuma(szamla) : szamla.fejlec.szladatum,
                MethodOfPayment = szamla.nem_kotelezo?.fiz_mod,
                Currency = szamla.nem_kotelezo?.penznem?.Trim(),
                NetTotal = szamla.osszesites.vegosszeg.nettoarossz,
                VatTotal = szamla.osszesites.vegosszeg.afaertekossz,
                GrossTotal = szamla.osszesites.vegosszeg.bruttoarossz,
                IsNotVatRecord = szamla.osszesites.afarovat == null || szamla.osszesites.afarovat.Length == 0
            };

            invoice.Customer.Name = szamla.vevo.nev;
            invoice.Customer.TaxNumber = szamla.vevo.adoszam;
            cim_tipus cim = szamla.vevo.cim;
            // The address element is optional. Without it the customer has only a name and a tax
            // number, and the address fields keep Customer's defaults.
            if (cim != null)
            {
                invoice.Customer.ZipCode = cim.iranyitoszam;
                invoice.Customer.City = cim.telepules;
                invoice.Customer.StreetName = cim.kozterulet_neve;
                invoice.Customer.StreetType = cim.kozterulet_jellege;
                invoice.Customer.StreetNumber = cim.hazszam;
                invoice.Customer.Building = cim.epulet;
                invoice.Customer.Staircase = cim.lepcsohaz;
                invoice.Customer.Floor = cim.szint;
                invoice.Customer.Door = cim.ajto;
            }

            // Each afarovat becomes one VAT row keyed by VatRateKey of its rate. A missing list
            // adds no rows, which agrees with IsNotVatRecord being true.
            foreach (afarovat_tipus afarovat in szamla.osszesites.afarovat ?? new afarovat_tipus[0])
            {
                AddVatRow(invoice, VatRateKey(afarovat.adokulcs), afarovat.nettoar, afarovat.adoertek, afarovat.bruttoar);
            }
            return invoice;
        }
    }
}
