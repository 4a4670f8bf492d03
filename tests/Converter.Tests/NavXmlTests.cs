/*
 * Checks the reader of an invoice export XML and how its invoices are posted. Szamla builds one
 * invoice whose VAT rows and totals are computed from (rate, net) pairs, with an optional buyer
 * tax number and an optional block of optional data. WriteXml wraps the invoices in the root
 * element and its namespace. ImportOctober reads a file for a one-month range, and the first test
 * posts through the menu and reads the written files back.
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
    public class NavXmlTests
    {
        private static string Szamla(string number, string issueDate, string buyer, string taxNumber, string nemKotelezo, params (decimal rate, decimal net)[] rates)
        {
            // Each pair gives VAT = net × rate / 100 and gross = net + VAT; for example (27, 1000)
            // gives 270 and 1270.
            string afarovat = string.Concat(rates.Select(r => $"<afarovat><nettoar>{r.net}</nettoar><adokulcs>{r.rate}</adokulcs><adoertek>{r.net * r.rate / 100}</adoertek><bruttoar>{r.net * (100 + r.rate) / 100}</bruttoar></afarovat>"));
            // The totals add up all pairs, so (27, 1000) and (5, 200) give 1200 net, 280 VAT and
            // 1480 gross. No pairs give zero totals and an empty summary.
            decimal net = rates.Sum(r => r.net), vat = rates.Sum(r => r.net * r.rate / 100);
            return $@"<szamla><fejlec><szlasorszam>{number}</szlasorszam><szlatipus>1</szlatipus><szladatum>{issueDate}</szladatum><teljdatum>{issueDate}</teljdatum></fejlec>
<szamlakibocsato><adoszam>11111111-2-42</adoszam><nev>Eladó Kft.</nev><cim><iranyitoszam>1111</iranyitoszam><telepules>Budapest</telepules><kozterulet_neve>Eladó</kozterulet_neve></cim></szamlakibocsato>
<vevo>{(taxNumber == null ? "" : $"<adoszam>{taxNumber}</adoszam>")}<nev>{buyer}</nev><cim><iranyitoszam>6720</iranyitoszam><telepules>Szeged</telepules><kozterulet_neve>Kárász</kozterulet_neve><kozterulet_jellege>utca</kozterulet_jellege><hazszam>5</hazszam><lepcsohaz>B</lepcsohaz><szint>2</szint><ajto>7</ajto></cim></vevo>
<termek_szolgaltatas_tetelek><termeknev>Áru</termeknev><menny>1</menny><mertekegys>db</mertekegys></termek_szolgaltatas_tetelek>
{nemKotelezo}<osszesites>{afarovat}<vegosszeg><nettoarossz>{net}</nettoarossz><afaertekossz>{vat}</afaertekossz><bruttoarossz>{net + vat}</bruttoarossz></vegosszeg></osszesites></szamla>";
        }

        /// <summary>
        /// The optional block with a due date, a payment method and a currency.
        /// </summary>
        private const string Transfer = "<nem_kotelezo><fiz_hatarido>2018-10-20</fiz_hatarido><fiz_mod>átutalás</fiz_mod><penznem>HUF</penznem></nem_kotelezo>";

        public static string WriteXml(params string[] szamlak)
        {
            string file = Path.Combine(TestDatabase.CreateFolder(), "export.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><szamlak xmlns=\"http://schemas.nav.gov.hu/2013/szamla\"><export_datuma>2018-11-01</export_datuma>" + string.Concat(szamlak) + "</szamlak>");
            return file;
        }

        private static DataTable ImportOctober(string file)
        {
            return new NavXmlImport(file, true).Import(new DateTime(2018, 10, 1), new DateTime(2018, 10, 31));
        }

        [Fact]
        public void NavXmlExportBecomesTransferFilesInTheCompanyFolder()
        {
            TestDatabase.Create();
            string companyFolder = SzamlazzHuTests.CompanyFolder();
            // A-2 is a cash invoice in EUR. A-6 has no optional block.
            string file = WriteXml(Szamla("A-1", "2018-10-03", "Árvíztűrő Kft.", "12345676-2-41", Transfer, (27m, 1000m), (5m, 200m)),
                                   Szamla("A-2", "2018-10-04", "Kovács Bt.", "87654321-1-13", "<nem_kotelezo><fiz_mod>készpénz</fiz_mod><penznem>EUR</penznem></nem_kotelezo>", (27m, 100m)),
                                   Szamla("A-6", "2018-10-05", "Árvíztűrő Kft.", "12345676-2-41", "", (27m, 100m)));

            SzamlazzHuTests.Feladas(f => f.NavXmlImportToolStripMenuItem, file, companyFolder, new[] { SzamlazzHuTests.Tovabb }, form => { });

            DataTable felkiszRows = SzamlazzHuTests.ReadBack(companyFolder, "FELKISZ");
            // An invoice without a payment method is a transfer.
            Assert.Equal(new object[] { "A-6", "2" }, new[] { felkiszRows.Rows[1]["AZON"].ToString().Trim(), felkiszRows.Rows[1]["FIZMOD"] });
            // Row 1 is A-6, so A-2 does not sit between the two invoices.
            DataRow felkisz = felkiszRows.Rows[0];
            // The due date comes from fiz_hatarido, and the gross total is 1480.
            Assert.Equal(new object[] { "00001", "A-1", "27", "05", 1000m, 200m, 270m, 10m, 1480m, new DateTime(2018, 10, 20) },
                new[] { felkisz["VSZ"], felkisz["AZON"].ToString().Trim(), felkisz["AFAKOD1"], felkisz["AFAKOD3"], felkisz["ALAP1"], felkisz["ALAP3"], felkisz["AFA1"], felkisz["AFA3"], felkisz["VEGOSSZ"], felkisz["ESEDAT"] });
            // Single gives one buyer row: A-1 and A-6 share a buyer, and A-2's buyer is not in
            // FELVEVO.
            DataRow felvevo = SzamlazzHuTests.ReadBack(companyFolder, "FELVEVO").Rows.Cast<DataRow>().Single();
            // The dashed tax number is stored with its dashes dropped.
            Assert.Equal(new object[] { "Szeged", "Kárász", "utca", "5", "B", "2", "7", "12345676241" },
                new[] { felvevo["HELYSEG"], felvevo["UTCA"], felvevo["KOZTER"], felvevo["HAZSZAM"], felvevo["LEPCSO"], felvevo["EMELET"], felvevo["AJTO"], felvevo["ADOSZAM"] }.Select(v => v.ToString().Trim()));
        }

        [Fact]
        public void OnlyInvoicesIssuedInTheDateRangeAreRead()
        {
            // The issue dates fall on the day before, the first day, the last day and the day
            // after the month, which shows that both ends of the range are included.
            DataTable rows = ImportOctober(WriteXml(Szamla("A-9", "2018-09-30", "V", null, Transfer, (27m, 1m)), Szamla("A-10", "2018-10-01", "V", null, Transfer, (27m, 1m)),
                                                    Szamla("A-11", "2018-10-31", "V", null, Transfer, (27m, 1m)), Szamla("A-12", "2018-11-01", "V", null, Transfer, (27m, 1m))));

            Assert.Equal(new[] { "A-10", "A-11" }, rows.Rows.Cast<DataRow>().Select(r => r["Szamlasorszam"]));
        }

        [Fact]
        public void WithoutOptionalDataTheInvoiceIsDueOnItsIssueDateInForint()
        {
            DataRow row = ImportOctober(WriteXml(Szamla("A-3", "2018-10-08", "V", null, "", (27m, 100m)))).Rows.Cast<DataRow>().Single();

            // Without an optional block, the due date falls back to the issue date and the payment
            // method stays DBNull.
            Assert.Equal(new DateTime(2018, 10, 8), row["EsedekessegDatuma"]);
            Assert.Equal(DBNull.Value, row["FizetesMod"]);
            // A missing tax number gives an empty string, not DBNull.
            Assert.Equal("", row["Adoszam"]);
        }

        [Fact]
        public void RatesGoUnderTheirKeysAndAnInvoiceWithoutVatRowsIsMarked()
        {
            // (18, 100) gives VAT 18. The pairs (0, 50) and (20, 10) both go under 0%: net 50 + 10
            // = 60, with VAT 2 from the 20% on 10. A-5 has no VAT rows at all.
            DataTable rows = ImportOctober(WriteXml(Szamla("A-4", "2018-10-08", "V", null, Transfer, (18m, 100m), (0m, 50m), (20m, 10m)), Szamla("A-5", "2018-10-09", "V", null, Transfer)));

            DataRow first = rows.Rows[0];
            Assert.Equal(new object[] { "18", 100m, 18m, "0", 60m, 2m, false }, new[] { first["18%_Adokulcs"], first["18%_Nettoar"], first["18%_Adoertek"], first["0%_Adokulcs"], first["0%_Nettoar"], first["0%_Adoertek"], first["NincsAfarovat"] });
            // NincsAfarovat is set only for the invoice without VAT rows.
            Assert.True((bool)rows.Rows[1]["NincsAfarovat"]);
        }
    }
}
