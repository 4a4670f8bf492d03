/*
 * Checks the reader of an invoice data XML export and how its invoices are posted. Invoice builds
 * one invoice from a fixed supplier and customer tax number, a chosen address element and VAT
 * summaries built by VatRate. WriteInvoices wraps the invoices in a root element and moves each
 * head and summary into a second namespace. ImportOctober reads a file directly for a one-month
 * range, while the first test posts through the menu and reads the written files back.
 */
using Converter.Invoice;
using Converter.Invoice.Import;
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Converter.Tests
{
    public class NavOnlineTests
    {
        /// <summary>
        /// Two address shapes: the detailed one splits the address into separate parts, and the
        /// simple one carries a single free-text line.
        /// </summary>
        private const string Detailed = "<detailedAddress><countryCode>HU</countryCode><postalCode>6720</postalCode><city>Szeged</city><streetName>Kárász</streetName><publicPlaceCategory>utca</publicPlaceCategory><number>5</number><staircase>B</staircase><floor>2</floor><door>7</door></detailedAddress>";
        private const string Simple = "<simpleAddress><countryCode>HU</countryCode><postalCode>1011</postalCode><city>Budapest</city><additionalAddressDetail>Fő utca 1.</additionalAddressDetail></simpleAddress>";

        /// <summary>
        /// choice is raw XML for the rate element, so a test can pass either a percentage or an
        /// exemption.
        /// </summary>
        private static string VatRate(string choice, decimal net, decimal vat)
        {
            return $"<summaryByVatRate><vatRate>{choice}</vatRate><vatRateNetAmount>{net}</vatRateNetAmount><vatRateVatAmount>{vat}</vatRateVatAmount></summaryByVatRate>";
        }

        private static string Invoice(string number, string issueDate, string name, string address, string currency, params string[] vatRates)
        {
            // The summary totals are fixed at 1200 net, 280 VAT and 1480 gross, which are the sums
            // of StandardRates. The payment date is fixed as well.
            return $@"<invoice><invoiceHead><supplierInfo><supplierTaxNumber><taxpayerId>11111111</taxpayerId></supplierTaxNumber><supplierName>Eladó Kft.</supplierName></supplierInfo>
<customerInfo><customerTaxNumber><taxpayerId>12345676</taxpayerId><vatCode>2</vatCode><countyCode>41</countyCode></customerTaxNumber><customerName>{name}</customerName><customerAddress>{address}</customerAddress></customerInfo>
<invoiceData><invoiceNumber>{number}</invoiceNumber><invoiceCategory>NORMAL</invoiceCategory><invoiceIssueDate>{issueDate}</invoiceIssueDate><invoiceDeliveryDate>{issueDate}</invoiceDeliveryDate><currencyCode>{currency}</currencyCode><paymentMethod>TRANSFER</paymentMethod><paymentDate>2018-10-25</paymentDate><invoiceAppearance>PAPER</invoiceAppearance></invoiceData></invoiceHead>
<invoiceSummary><summaryNormal>{string.Concat(vatRates)}<invoiceNetAmount>1200</invoiceNetAmount><invoiceVatAmount>280</invoiceVatAmount><invoiceVatAmountHUF>280</invoiceVatAmountHUF></summaryNormal><invoiceGrossAmount>1480</invoiceGrossAmount></invoiceSummary></invoice>";
        }

        private static string WriteInvoices(params string[] invoices)
        {
            string file = Path.Combine(TestDatabase.CreateFolder(), "invoices.xml");
            // The Replace calls give invoiceHead and invoiceSummary their own namespace, while
            // invoice stays in the root's namespace, so the file mixes two namespaces.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Invoices xmlns=\"http://schemas.nav.gov.hu/dto/invoices\">"
                + string.Concat(invoices).Replace("<invoiceHead>", "<invoiceHead xmlns=\"http://schemas.nav.gov.hu/OSA/1.0/data\">").Replace("<invoiceSummary>", "<invoiceSummary xmlns=\"http://schemas.nav.gov.hu/OSA/1.0/data\">") + "</Invoices>");
            return file;
        }

        private static DataTable ImportOctober(string file)
        {
            return new NavOnlineInvoiceImport(file, true).Import(new DateTime(2018, 10, 1), new DateTime(2018, 10, 31));
        }

        /// <summary>
        /// 27% on 1000 gives 270 and 5% on 200 gives 10.
        /// </summary>
        private static readonly string[] StandardRates = { VatRate("<vatPercentage>0.27</vatPercentage>", 1000, 270), VatRate("<vatPercentage>0.05</vatPercentage>", 200, 10) };

        [Fact]
        public void NavOnlineInvoicesBecomeTransferFilesInTheCompanyFolder()
        {
            TestDatabase.Create();
            string companyFolder = SzamlazzHuTests.CompanyFolder();
            string file = WriteInvoices(Invoice("N-1", "2018-10-03", "Árvíztűrő Kft.", Detailed, "HUF", StandardRates), Invoice("N-2", "2018-10-04", "Foreign GmbH", Simple, "EUR", StandardRates));

            SzamlazzHuTests.Feladas(f => f.NavOnlineSzamlaXmlImportToolStripMenuItem, file, companyFolder, new[] { SzamlazzHuTests.Tovabb }, form => { });

            // Single shows that of the two invoices only the HUF one yields a FELKISZ row.
            DataRow felkisz = SzamlazzHuTests.ReadBack(companyFolder, "FELKISZ").Rows.Cast<DataRow>().Single();
            // The 27% rate lands in slot 1 and the 5% rate in slot 3, each as a two-digit key. The
            // gross total is the summary's 1480, and the due date is the invoice's paymentDate.
            Assert.Equal(new object[] { "00001", "N-1", "27", "05", 1000m, 200m, 270m, 10m, 1480m, new DateTime(2018, 10, 25) },
                new[] { felkisz["VSZ"], felkisz["AZON"].ToString().Trim(), felkisz["AFAKOD1"], felkisz["AFAKOD3"], felkisz["ALAP1"], felkisz["ALAP3"], felkisz["AFA1"], felkisz["AFA3"], felkisz["VEGOSSZ"], felkisz["ESEDAT"] });
            DataRow felvevo = SzamlazzHuTests.ReadBack(companyFolder, "FELVEVO").Rows.Cast<DataRow>().Single();
            // The taxpayerId, vatCode and countyCode are joined without separators, while the
            // imported table keeps them dashed.
            Assert.Equal("12345676241", felvevo["ADOSZAM"].ToString().Trim());
        }

        [Fact]
        public void DetailedAndSimpleAddressesFillTheAddressColumns()
        {
            DataTable rows = ImportOctober(WriteInvoices(Invoice("N-3", "2018-10-03", "A", Detailed, "HUF", StandardRates), Invoice("N-4", "2018-10-03", "B", Simple, "HUF", StandardRates)));

            Assert.Equal(new object[] { "6720", "Szeged", "Kárász", "utca", "5", "B", "2", "7", "12345676-2-41" },
                new[] { "Iranyitoszam", "Telepules", "KozteruletNeve", "KozteruletJellege", "Hazszam", "Lepcsohaz", "Szint", "Ajto", "Adoszam" }.Select(c => rows.Rows[0][c]));
            // In the simple address the free-text line goes to the street name and the street type
            // stays empty.
            Assert.Equal(new object[] { "1011", "Budapest", "Fő utca 1.", "" },
                new[] { "Iranyitoszam", "Telepules", "KozteruletNeve", "KozteruletJellege" }.Select(c => rows.Rows[1][c]));
        }

        [Fact]
        public void VatPercentagesGoUnderTheirKeysAndOtherChoicesUnderZero()
        {
            // 18% gets its own columns. The exemption and the explicit 0% both go under 0%, so
            // their nets add up to 50 + 30 = 80.
            DataRow row = ImportOctober(WriteInvoices(Invoice("N-5", "2018-10-03", "A", Simple, "HUF",
                VatRate("<vatPercentage>0.18</vatPercentage>", 100, 18), VatRate("<vatExemption>AAM</vatExemption>", 50, 0), VatRate("<vatPercentage>0</vatPercentage>", 30, 0)))).Rows[0];

            // NincsAfarovat is false because summaries exist, and the payment method is copied as
            // written.
            Assert.Equal(new object[] { "18", 100m, 18m, "0", 80m, false, "TRANSFER" }, new[] { row["18%_Adokulcs"], row["18%_Nettoar"], row["18%_Adoertek"], row["0%_Adokulcs"], row["0%_Nettoar"], row["NincsAfarovat"], row["FizetesMod"] });
        }
    }
}
