/*
 * Builds semicolon-separated invoice exports and a company folder holding a customer table. It
 * drives the invoice screen through Beolvasás and Feladás, then reads the produced tables back
 * through Dbf. The tests check the FELKISZ, FELVEVO, FELNF and FELNT rows, the per-invoice limit
 * in free mode, and customer-code assignment in SzamlazzHuImportController. The static helpers run
 * in order: WriteCsv and CompanyFolder prepare input, Feladas clicks through the screens, and
 * ReadBack inspects the output.
 */
using Converter.FrameworkProgram.ImportStructure;
using Converter.Invoice;
using Converter.Invoice.Controller;
using Converter.Invoice.Import;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Converter.Tests
{
    public class SzamlazzHuTests
    {
        /// <summary>
        /// Builds one export row of 38 fields, one per invoice line; invoice-level values repeat on
        /// every row of the same number. The due date is the issue date plus 8 days. Fields 20 to
        /// 22 hold the invoice totals and fields 34 to 37 hold this line. For example, net 1000,
        /// VAT 270, totals 1500 and 295 put 1000, 270, 1270 in the line fields and 1500, 295, 1795
        /// in the totals.
        /// </summary>
        private static string Line(string number, string issueDate, string method, string currency, string name, string taxNumber, string rate, decimal net, decimal vat, decimal netTotal, decimal vatTotal)
        {
            string[] fields = Enumerable.Repeat("", 38).ToArray();
            fields[0] = number; fields[1] = "SZ"; fields[3] = issueDate; fields[4] = issueDate; fields[5] = DateTime.Parse(issueDate).AddDays(8).ToString("yyyy-MM-dd");
            fields[6] = method; fields[9] = currency; fields[12] = name; fields[15] = "1011"; fields[16] = "Budapest"; fields[17] = "Fő utca 1."; fields[18] = taxNumber;
            fields[20] = netTotal.ToString(); fields[21] = vatTotal.ToString(); fields[22] = (netTotal + vatTotal).ToString();
            fields[34] = rate; fields[35] = net.ToString(); fields[36] = vat.ToString(); fields[37] = (net + vat).ToString();
            return string.Join(";", fields);
        }

        public static string WriteCsv(params string[] lines)
        {
            string file = Path.Combine(TestDatabase.CreateFolder(), "szamlak.csv");
            // A header row is written before the data rows.
            File.WriteAllLines(file, new[] { "Számlaszám;Típus;..." }.Concat(lines), Encoding.UTF8);
            return file;
        }

        /// <summary>A company folder of UJEGYKE whose customer table holds Árvíztűrő Kft. as 00001 and Zöld Bt. as 00002.</summary>
        public static string CompanyFolder()
        {
            string folder = TestDatabase.CreateFolder();
            Func<string, string, Felvevo> customer = (code, name) => new Felvevo(new Customer()
            {
                OtherId = code, Name = name, ZipCode = "1011", City = "Budapest", StreetName = "Fő", StreetType = "utca",
                StreetNumber = "1", Building = "", Staircase = "", Floor = "", Door = "", TaxNumber = "12345676241"
            });
            // CreateUjegykeFelvevoDbf writes felvevo.dbf. It is renamed to vevo.dbf so the folder
            // has a customer table but no felvevo.dbf until Feladás writes one. Both customers
            // share one tax number.
            Dbf.CreateUjegykeFelvevoDbf(folder, new List<Felvevo>() { customer("00001", "Árvíztűrő Kft."), customer("00002", "Zöld Bt.") });
            File.Move(Path.Combine(folder, "felvevo.dbf"), Path.Combine(folder, "vevo.dbf"));
            return Path.Combine(folder);
        }

        /// <summary>Reads a transfer file back through the program's own reader of whole tables.</summary>
        public static DataTable ReadBack(string folder, string table)
        {
            string copy = TestDatabase.CreateFolder();
            // The reader takes sorszam.dbf from the folder it is given. So the wanted table is
            // copied under that name into an empty folder.
            File.Copy(Path.Combine(folder, table.ToLowerInvariant() + ".dbf"), Path.Combine(copy, "sorszam.dbf"));
            return Dbf.GetNumbersFromUjegyke(copy);
        }

        /// <summary>
        /// Clicks Tovább; it answers the customer-code dialogs that Beolvasás opens.
        /// </summary>
        public static readonly Action<Form> Tovabb = Dialogs.Handler("TovabbButton_Click");

        /// <summary>
        /// What a user does on the invoice screen that the menu item opens: chooses the file,
        /// October 2018 and the company folder, Beolvasás with the customer code dialogs answered,
        /// then Feladás, where ImportForm's options are set before "Feladási fájlok létrehozása"
        /// (the dialogs they open answered in turn), no backup, and the closing message.
        /// </summary>
        internal static void Feladas(Func<ConverterForm, ToolStripMenuItem> menuItem, string file, string companyFolder, Action<Form>[] codeDialogs, Action<Form> options, params Action<Form>[] optionDialogs)
        {
            Control screen = Dialogs.Open(menuItem);
            Dialogs.Field<TextBox>(screen, "fileNameTextBox").Text = file;
            Dialogs.Field<DateTimePicker>(screen, "startDateTimePicker").Value = new DateTime(2018, 10, 1);
            Dialogs.Field<DateTimePicker>(screen, "endDateTimePicker").Value = new DateTime(2018, 10, 31);
            Dialogs.Field<TextBox>(screen, "companyFolderTextBox").Text = companyFolder;
            // Each entry of codeDialogs answers one customer-code dialog raised during the import
            // click.
            Dialogs.Answer(codeDialogs);
            Dialogs.Run(screen, "ImportButton_Click");

            // Sets the options on ImportForm, then presses the create button on the test's behalf.
            // This happens even if options already pressed it.
            Action<Form> importForm = form =>
            {
                options(form);
                Dialogs.Run(form, "CreateImportFilesButton_Click");
                if (form.Visible)
                {
                    // The files were not made: Mégse, so the test fails instead of waiting.
                    Dialogs.Run(form, "CancelButton_Click");
                }
            };
            // The answers queue in this order: the ImportForm steps, the dialogs the options open,
            // No to the backup question, then OK to the closing message.
            Dialogs.Answer(new[] { importForm }.Concat(optionDialogs).Concat(new[] { Dialogs.Result(DialogResult.No), Dialogs.Result(DialogResult.OK) }).ToArray());
            Dialogs.Run(screen, "FeladasButton_Click");
            // Only the last recorded message is checked; earlier errors are left for the caller to
            // assert.
            Assert.StartsWith("Feladás elkészült!", Dialogs.Seen.Last());
        }

        [Theory]
        [InlineData(nameof(ConverterForm.SzamlazzHuCsvImportToolStripMenuItem), "<?xml version=\"1.0\"?>\n<szamlak>\n</szamlak>")]
        [InlineData(nameof(ConverterForm.NavXmlImportToolStripMenuItem), "<Invoices xmlns=\"http://schemas.nav.gov.hu/dto/invoices\"/>")]
        [InlineData(nameof(ConverterForm.NavOnlineSzamlaXmlImportToolStripMenuItem), "<szamlak xmlns=\"http://schemas.nav.gov.hu/2013/szamla\"/>")]
        public void AFileOfAnotherKindGivesTheScreensMessage(string menuItem, string content)
        {
            TestDatabase.Create();
            // InlineData can hold only the property's name, so the menu item is looked up by
            // reflection on ConverterForm.
            Control screen = Dialogs.Open(f => (ToolStripMenuItem)typeof(ConverterForm).GetProperty(menuItem).GetValue(f));
            string file = Path.Combine(TestDatabase.CreateFolder(), "other");
            File.WriteAllText(file, content);
            Dialogs.Field<TextBox>(screen, "fileNameTextBox").Text = file;
            Dialogs.Field<TextBox>(screen, "companyFolderTextBox").Text = CompanyFolder();
            // One OK is queued, and the assertion below requires that the error is the only
            // message shown.
            Dialogs.Answer(Dialogs.Result(DialogResult.OK));

            Dialogs.Run(screen, "ImportButton_Click");

            Assert.StartsWith("Hiba!: A fájl beolvasása sikertelen!", Dialogs.Seen.Single());
        }

        /// <summary>
        /// E-2018-1 spans three rows (27%, an empty line, 5%) and is the only one with a customer
        /// already in the company folder. E-2018-2 is cash, with a new customer. E-2018-3 is in
        /// EUR. E-2018-4 is dated before the start of the chosen month.
        /// </summary>
        private static readonly string[] Invoices =
        {
            Line("E-2018-1", "2018-10-02", "Átutalás", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "27", 1000, 270, 1500, 295),
            Line("E-2018-1", "2018-10-02", "Átutalás", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "27", 0, 0, 1500, 295),
            Line("E-2018-1", "2018-10-02", "Átutalás", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "5", 500, 25, 1500, 295),
            Line("E-2018-2", "2018-10-05", "Készpénz", "HUF", "Új Vevő Bt.", "87654321-1-13", "27", 2000, 540, 2000, 540),
            Line("E-2018-3", "2018-10-06", "Átutalás", "EUR", "Foreign GmbH", "", "0", 100, 0, 100, 0),
            Line("E-2018-4", "2018-09-30", "Átutalás", "Ft", "Régi Vevő Kft.", "", "27", 100, 27, 100, 27)
        };

        /// <summary>An invoice without a payment method whose gross total is 1 more than its lines (a free 0% line too).</summary>
        private static readonly string[] NoPaymentMethodAndRounding =
        {
            Line("E-2018-5", "2018-10-07", "", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "27", 1000, 270, 1000, 271),
            Line("E-2018-5", "2018-10-07", "", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "0", 0, 0, 1000, 271)
        };

        private static readonly Action<Form> CashIsPaymentCode4 = form =>
        {
            // The payment-method dialog holds its combo boxes in one TableLayoutPanel. The second
            // box belongs to Készpénz, and it initially shows the transfer code.
            var codes = form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<ComboBox>().ToList();
            Assert.Equal("2 - Átutalás", codes[1].Text);
            codes[1].SelectedItem = "4 - Készpénz";
            Dialogs.Run(form, "SaveButton_Click");
        };

        /// <summary>
        /// Needs two Tovább answers because the create click inside the options fails once and is
        /// tried again.
        /// </summary>
        [Fact]
        public void SzamlazzHuCsvBecomesFelvevoAndFelkiszInTheCompanyFolder()
        {
            TestDatabase.Create();
            string companyFolder = CompanyFolder();

            // The first try finds the company folder unreachable; the second goes through.
            Feladas(f => f.SzamlazzHuCsvImportToolStripMenuItem, WriteCsv(Invoices.Concat(NoPaymentMethodAndRounding).ToArray()), companyFolder, new[] { Tovabb, Tovabb }, form =>
            {
                Dialogs.Field<CheckBox>(form, "penzforgalmiAfaCheckBox").Checked = true;
                // The folder is moved away only while the first create click runs. That click must
                // fail, giving the error in Seen[2], and the folder is restored before the second
                // attempt.
                Directory.Move(companyFolder, companyFolder + "_");
                Dialogs.Run(form, "CreateImportFilesButton_Click");
                Directory.Move(companyFolder + "_", companyFolder);
            }, Dialogs.Result(DialogResult.No), Dialogs.Result(DialogResult.OK));

            Assert.StartsWith("Hiba!: A feladási fájlokat nem sikerült létrehozni!", Dialogs.Seen[2]);
            DataTable felkisz = ReadBack(companyFolder, "FELKISZ");
            // Three rows are written: E-2018-1, E-2018-2 and E-2018-5. E-2018-3 and E-2018-4 do
            // not appear.
            Assert.Equal(3, felkisz.Rows.Count);
            DataRow first = felkisz.Rows[0];
            // The total sums the nonzero lines: 1000 + 270 + 500 + 25 = 1795. The due date is the
            // issue date plus the 8 days that Line adds.
            Assert.Equal(new object[] { "1800001", "00001", "E-2018-1", "27", "05", 1000m, 500m, 270m, 25m, 1795m, new DateTime(2018, 10, 10) },
                new[] { first["SZAMLA"].ToString().Trim(), first["VSZ"], first["AZON"].ToString().Trim(), first["AFAKOD1"], first["AFAKOD3"], first["ALAP1"], first["ALAP3"], first["AFA1"], first["AFA3"], first["VEGOSSZ"], first["ESEDAT"] });
            // These VAT codes for the 27% and 5% slots are expected with the cash-accounting box
            // ticked.
            Assert.Equal(new[] { "07", "05" }, new[] { first["AFAGYKOD1"], first["AFAGYKOD3"] });
            // The new customer gets 00003, the next code after the folder's 00001 and 00002. The
            // total is 2000 + 540 = 2540.
            Assert.Equal(new object[] { "1800002", "00003", 2540m }, new[] { felkisz.Rows[1]["SZAMLA"].ToString().Trim(), felkisz.Rows[1]["VSZ"], felkisz.Rows[1]["VEGOSSZ"] });
            // The rounding takes the free 0% slot as exempt, with no cash-accounting code; no payment method is transfer.
            DataRow third = felkisz.Rows[2];
            // The header gross 1271 exceeds the lines' 1000 + 270 by 1. That 1 fills slot 4 with
            // code ME, so the total stays 1271.
            Assert.Equal(new object[] { "00001", 1m, "ME", "", "07", "2", 1271m },
                new[] { third["VSZ"], third["ALAP4"], third["AFAKOD4"].ToString().Trim(), third["AFAGYKOD4"].ToString().Trim(), third["AFAGYKOD1"], third["FIZMOD"], third["VEGOSSZ"] });
            DataTable felvevo = ReadBack(companyFolder, "FELVEVO");
            // FELVEVO lists the new customer first, then the existing one whose invoice was
            // written.
            Assert.Equal(new[] { "00003", "00001" }, felvevo.Rows.Cast<DataRow>().Select(r => r["VSZ"]));
            Assert.Equal("Új Vevő Bt.", felvevo.Rows[0]["VSZNEV"].ToString().Trim());
            // Feladás adds exactly felkisz.dbf and felvevo.dbf. With only these two, no FELNF or
            // FELNT files are written in free mode.
            Assert.Equal(new[] { "felkisz.dbf", "felvevo.dbf", "vevo.dbf" }, Directory.GetFiles(companyFolder).Select(Path.GetFileName).OrderBy(f => f));
        }

        /// <summary>
        /// Feladás of the invoices in the STANDARD edition, with Készpénz mapped to code 4 and the
        /// cash journal ticked; returns the FELNT lines as journal, number, side, account and amount.
        /// </summary>
        private static List<string> StandardFeladas(string companyFolder, string[] invoices, Action<Form> options)
        {
            // Standard edition is switched on only for this run. The finally block restores free
            // mode even when Feladas fails, so later tests start free.
            Program.isFree = false;
            try
            {
                Feladas(f => f.SzamlazzHuCsvImportToolStripMenuItem, WriteCsv(invoices), companyFolder, new[] { Tovabb, Tovabb }, form =>
                {
                    // This opens the payment-method dialog, which CashIsPaymentCode4 answers after
                    // Feladas's import step.
                    Dialogs.Run(form, "SetMethodOfPaymentsButton_Click");
                    Dialogs.Field<CheckBox>(form, "importToCashOnHandJournalCheckBox").Checked = true;
                    options(form);
                }, CashIsPaymentCode4);
            }
            finally
            {
                Program.isFree = true;
            }
            // Each FELNT row becomes journal, number, side, account and amount. For example,
            // journal 3, number 1, debit on 311 for 1795 reads "31 T 311 1795".
            return ReadBack(companyFolder, "FELNT").Rows.Cast<DataRow>().Select(r => $"{r["NAPLO"]}{r["SORSZAM"].ToString().Trim()} {r["TK"]} {r["FOKSZAM"].ToString().Trim()} {r["OSSZ"]}").ToList();
        }

        [Fact]
        public void StandardEditionAlsoWritesTheJournalWithACashJournalForCashInvoices()
        {
            TestDatabase.Create();
            string companyFolder = CompanyFolder();

            var lines = StandardFeladas(companyFolder, Invoices, form => { });

            DataTable felnf = ReadBack(companyFolder, "FELNF");
            // E-2018-1 and E-2018-2 go to journal 3. The cash invoice E-2018-2 also gets entry 1
            // in journal 1 because Készpénz was mapped to code 4.
            Assert.Equal(new[] { "3 1", "3 2", "1 1" }, felnf.Rows.Cast<DataRow>().Select(r => r["NAPLO"] + " " + r["SORSZAM"].ToString().Trim()));
            // In each invoice the debit equals its credits. For the first, 1795 = 1000 + 270 + 500
            // + 25. For the cash entry, 2540 is debited on 381 and credited on 311.
            Assert.Equal(new[] { "31 T 311 1795", "31 K 911 1000", "31 K 4671 270", "31 K 913 500", "31 K 4673 25",
                                 "32 T 311 2540", "32 K 911 2000", "32 K 4671 540", "11 T 381 2540", "11 K 311 2540" }, lines);
        }

        [Fact]
        public void RevenueByPaymentMethodTakesAnInvoiceWithoutPaymentMethodAsTransfer()
        {
            TestDatabase.Create();

            var lines = StandardFeladas(CompanyFolder(), Invoices.Concat(NoPaymentMethodAndRounding).ToArray(),
                form => Dialogs.Field<RadioButton>(form, "revenueBrokenDownByMethodOfPaymentsRadioButton").Checked = true);

            // Entry 33 is E-2018-5. The extra 1 of rounding is credited to 9891, so the credits
            // 1000 + 270 + 0 + 1 match the 1271 debit.
            Assert.Equal(new[] { "33 T 311 1271", "33 K 911 1000", "33 K 467 270", "33 K 911 0", "33 K 9891 1" }, lines.Where(l => l.StartsWith("33 ")));
        }

        [Fact]
        public void FreeModeStopsAtFiftyInvoices()
        {
            TestDatabase.Create();
            string csv = WriteCsv(Enumerable.Range(1, 51).Select(i => Line("E-2018-" + i, "2018-10-02", "Átutalás", "Ft", "Vevő " + i, "", "27", 100, 27, 100, 27)).ToArray());

            // The second constructor argument switches the limit. With it set, 51 invoices in
            // range yield 50 rows; without it, all 51.
            Assert.Equal(50, new SzamlazzHuCsvImport(csv, true).Import(new DateTime(2018, 10, 1), new DateTime(2018, 10, 31)).Rows.Count);
            Assert.Equal(51, new SzamlazzHuCsvImport(csv, false).Import(new DateTime(2018, 10, 1), new DateTime(2018, 10, 31)).Rows.Count);
        }

        private static SzamlazzHuImportController ImportOctober(string csv, string companyFolder)
        {
            // The test passes null as the first argument; the second is the file filter string.
            var controller = new SzamlazzHuImportController(null, "CSV fálj|*.csv");
            controller.Import(csv, new DateTime(2018, 10, 1), new DateTime(2018, 10, 31), companyFolder);
            return controller;
        }

        [Fact]
        public void TheCodeGoesToTheTickedInvoiceAfterTheListIsSorted()
        {
            TestDatabase.Create();
            string csv = WriteCsv(Line("E-2018-7", "2018-10-02", "Átutalás", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "27", 100, 27, 100, 27),
                                  Line("E-2018-8", "2018-10-03", "Átutalás", "Ft", "Árvíztűrő Kft.", "12345676-2-41", "27", 100, 27, 100, 27));
            var controller = ImportOctober(csv, CompanyFolder());
            Dialogs.Answer(form =>
            {
                // A click on the invoice number's header, then only E-2018-8 (now on top) ticked.
                var invoices = Dialogs.Field<DataGridView>(form, "szurtSzamlaListaDataGridView");
                // Sorting descending puts E-2018-8 at row 0, so unticking row 1 leaves only
                // E-2018-8 selected.
                invoices.Sort(invoices.Columns["Szamlaszam"], System.ComponentModel.ListSortDirection.Descending);
                invoices.Rows[1].Cells["SzamlaKivalasztva"].Value = false;
                Dialogs.Run(form, "TovabbButton_Click");
            });

            Assert.True(controller.AssignCustomerCodes());

            // The import table keeps file order, so E-2018-7 stays uncoded and E-2018-8 takes
            // 00001. The code follows the ticked invoice, not its screen position.
            Assert.Equal(new[] { "", "00001" }, controller.ImportParameter.ImportDataTable.Rows.Cast<DataRow>().Select(r => r["Vevokod"]));
        }

        [Fact]
        public void InternetCustomersTakeTheSharedCodeAndAStoppedAssignmentReportsIt()
        {
            TestDatabase.Create();
            string csv = WriteCsv(Line("E-2018-7", "2018-10-02", "Átutalás", "Ft", "Kiss Péter", "", "27", 100, 27, 100, 27),
                                  Line("E-2018-8", "2018-10-03", "Átutalás", "Ft", "Nagy Kft.", "12345676-2-41", "27", 100, 27, 100, 27));
            var controller = ImportOctober(csv, CompanyFolder());
            controller.ImportParameter.IsFillAutomaticalWithInternetCustomerCode = true;
            // The customer-code dialog is answered with Megszakít, so AssignCustomerCodes returns
            // false.
            Dialogs.Answer(Dialogs.Handler("MegszakitButton_Click"));

            Assert.False(controller.AssignCustomerCodes());

            DataTable rows = controller.ImportParameter.ImportDataTable;
            // The row with no tax number takes 99999 automatically. The stopped row stays empty,
            // and the only message mentions 00003.
            Assert.Equal("99999", rows.Rows[0]["Vevokod"]);
            Assert.Equal("", rows.Rows[1]["Vevokod"]);
            Assert.Contains("00003", Dialogs.Seen.Single());
        }
    }
}
