/*
 * Drives the bank statement screen through its own private handlers to check rules for contra
 * accounts, the import dialog and the transfer files it writes. Screen opens the screen from the
 * main window's menu after TestDatabase.Create and Database.UpdateDatabaseToVersion2, then points
 * its company folder box at the given folder. Shown fills the grid straight from a format class,
 * while Import goes through the import dialog. Feladas queues the dialog answers and then runs the
 * posting handler. The written files are read back with SzamlazzHuTests.ReadBack. Dialogs.Answer
 * must run before any handler that opens dialogs, because the handler blocks in the first modal
 * dialog until the timer answers it.
 */
using Converter.Bank;
using Converter.Bank.Import;
using Converter.Bank.View;
using Converter.FrameworkProgram;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Converter.Tests
{
    public class BankScreenTests
    {
        /// <summary>The bank screen that the menu item opens in the STANDARD edition, on the company folder.</summary>
        private static BankImportUserControl Screen(string companyFolder)
        {
            TestDatabase.Create();
            Database.UpdateDatabaseToVersion2();
            BankImportUserControl screen;
            // isFree is false only while the menu item is clicked, which opens the screen of the
            // STANDARD edition. The finally restores true even if Open throws, so other tests
            // still see true.
            Program.isFree = false;
            try
            {
                // Dialogs.Open returns whatever sits in cell (0, 0) of the main window's layout,
                // so the cast fails if the menu item put another control there.
                screen = (BankImportUserControl)Dialogs.Open(f => f.BankImportToolStripMenuItem);
            }
            finally
            {
                Program.isFree = true;
            }
            // This sets the private box a user would type into; the posting writes its files to
            // this folder, and the tests list that folder afterwards.
            Dialogs.Field<TextBox>(screen, "companyFolderTextBox").Text = companyFolder;
            return screen;
        }

        /// <summary>
        /// Shows a K&amp;H Electra statement of the rows (plain layout: date;partner;account;narrative;amount)
        /// on the screen, read by its format class as BankImportForm reads it.
        /// </summary>
        private static DataTable Shown(BankImportUserControl screen, AccountingSoftwareType type, params string[] rows)
        {
            // The header fixes the column order the class reads; each string passed in becomes one
            // line after it.
            string file = Path.Combine(TestDatabase.CreateFolder(), "electra.csv");
            File.WriteAllLines(file, new[] { "Dátum;Partner;Számla;Közlemény;Összeg" }.Concat(rows));
            // The range is a whole month, so rows outside it are dropped before they reach the
            // grid.
            DataTable table = new KHElectraCsvImport(file, new DateTime(2018, 10, 1), new DateTime(2018, 10, 31), type).Import();
            // The same table is returned, so a test can set Ellenszamla or NemKerulFeladasba on
            // its rows before posting.
            screen.FeltoltBankImportDataGridView(table);
            return table;
        }

        private static void Feladas(BankImportUserControl screen, params Action<Form>[] answers)
        {
            // Answers are queued first, because Run calls the handler on this thread and returns
            // only after its dialogs close.
            Dialogs.Answer(answers);
            Dialogs.Run(screen, "FeladasButton_Click");
        }

        /// <summary>Bank importálása: the format's radio button, the file and October 2018 on BankImportForm.</summary>
        private static void Import(BankImportUserControl screen, string radioButton, string file)
        {
            // The first answer fills the import dialog and clicks its import button. If the dialog
            // is still open afterwards, its exit button closes it, so a failed import ends instead
            // of waiting.
            Dialogs.Answer(form =>
            {
                Dialogs.Field<RadioButton>(form, radioButton).Checked = true;
                Dialogs.Field<TextBox>(form, "fileNameTextBox").Text = file;
                Dialogs.Field<DateTimePicker>(form, "startDateTimePicker").Value = new DateTime(2018, 10, 1);
                Dialogs.Field<DateTimePicker>(form, "endDateTimePicker").Value = new DateTime(2018, 10, 31);
                Dialogs.Run(form, "ImportalasButton_Click");
                if (form.Visible)
                {
                    Dialogs.Run(form, "KilepesButton_Click");
                }
            }, Dialogs.Result(DialogResult.OK));
            Dialogs.Run(screen, "BankImportButton_Click");
        }

        [Fact]
        public void AnOtpStatementGetsContraAccountsFromTheRulesAndBecomesFelnfAndFelnt()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            Import(screen, "otpCsvRadioButton", BankFormatTests.FileOf(nameof(OtpCsvImport)));
            var rows = (DataTable)Dialogs.Field<DataGridView>(screen, "bankRowsDataGridView").DataSource;
            // The import applies the stored rules at once: the credit row matches none and stays
            // empty, while the debit row gets 4649.
            Assert.Equal(new object[] { "", "4649" }, rows.Rows.Cast<DataRow>().Select(r => r["Ellenszamla"]));
            // Set by hand so that every row has a contra account before posting.
            rows.Rows[0]["Ellenszamla"] = "311";

            Feladas(screen, Dialogs.Result(DialogResult.OK));

            // Single also proves that posting opened exactly one dialog.
            Assert.StartsWith("Feladás elkészült!", Dialogs.Seen.Single());
            DataTable felnf = SzamlazzHuTests.ReadBack(companyFolder, "FELNF");
            // Each header row is reduced to its non-blank fields joined by spaces. The second
            // partner name comes out cut to 25 characters.
            Assert.Equal(new[] { "2 1 18 10 01 Vevő Kft.", "2 2 18 10 15 NAV Nemzeti Adó- és Vámhi" },
                felnf.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Where(v => v.ToString().Trim() != "").Select(v => v.ToString().Trim()))));
            DataTable felnt = SzamlazzHuTests.ReadBack(companyFolder, "FELNT");
            // Each transaction yields two lines with opposite T/K sides and an unsigned amount.
            // 3841 stands opposite the contra account: the credit puts 3841 on T and 311 on K, and
            // the debit puts 3841 on K and 4649 on T.
            Assert.Equal(new[] { "21 T 3841 12700", "21 K 311 12700", "22 K 3841 50000", "22 T 4649 50000" },
                felnt.Rows.Cast<DataRow>().Select(r => $"{r["NAPLO"]}{r["SORSZAM"].ToString().Trim()} {r["TK"]} {r["FOKSZAM"].ToString().Trim()} {r["OSSZ"]}"));
        }

        [Fact]
        public void AFileOfTheWrongFormatGivesTheDialogsMessage()
        {
            var screen = Screen(TestDatabase.CreateFolder());

            // An XML statement is given under a CSV format's radio button, so the read fails.
            Import(screen, "otpCsvRadioButton", BankFormatTests.FileOf(nameof(GranitBankXmlImport)));

            // Seen[0] is the import dialog itself, and Seen[1] is the message box opened by the
            // failed read.
            Assert.StartsWith("Hiba:", Dialogs.Seen[1]);
        }

        [Fact]
        public void EachOperationAndTransactionTypeMatchesAndTheFirstRuleWins()
        {
            var screen = Screen(TestDatabase.CreateFolder());
            // Only these four rules remain, and they are checked in this order.
            Database.DeleteConditions();
            Database.InsertConditions(new List<Condition>()
            {
                new Condition() { OszlopMegnevezese = "Partner neve", Muvelet = Condition.MuveletTipusok.KEZDETE, TranzakcioTipusa = Condition.TranzakcioTipusok.TERHELES, FeltetelErtek = "telekom", FokonyviSzam = "5211" },
                new Condition() { OszlopMegnevezese = "Partner neve", Muvelet = Condition.MuveletTipusok.TARTALMAZZA, TranzakcioTipusa = Condition.TranzakcioTipusok.TERHELES, FeltetelErtek = "kom", FokonyviSzam = "5299" },
                new Condition() { OszlopMegnevezese = "Közlemény", Muvelet = Condition.MuveletTipusok.VEGE, TranzakcioTipusa = Condition.TranzakcioTipusok.JOVAIRAS, FeltetelErtek = "/2018", FokonyviSzam = "311" },
                new Condition() { OszlopMegnevezese = "Bankszámlaszám", Muvelet = Condition.MuveletTipusok.EGYENLO, TranzakcioTipusa = Condition.TranzakcioTipusok.JOVAIRAS, FeltetelErtek = "1177301611111111", FokonyviSzam = "4541" }
            });

            // The six rows test one case each. The first starts with "telekom" and takes 5211,
            // though it also contains "kom", so the first rule wins; the case differs, so the
            // match ignores case. The second only contains "kom" and takes 5299. The third is a
            // credit, and both partner rules are for debits. The fourth is a credit whose
            // narrative ends in "/2018" and takes 311. The fifth has a dashed account equal to the
            // dashless value and takes 4541. The sixth account has one digit too many.
            DataTable rows = Shown(screen, AccountingSoftwareType.UJEGYKE,
                "2018-10-01;Telekom Nyrt.;;;-100",
                "2018-10-02;Magyar Telekom;;;-100",
                "2018-10-03;Telekom Nyrt.;;;100",
                "2018-10-04;Vevő;;Számla E-1/2018;100",
                "2018-10-05;Vevő;11773016-11111111;;100",
                "2018-10-06;Vevő;11773016-111111112;;100");

            Assert.Equal(new[] { "5211", "5299", "", "311", "4541", "" }, rows.Rows.Cast<DataRow>().Select(r => r["Ellenszamla"]));
        }

        [Fact]
        public void ARuleAddedInTheRuleEditorIsSaved()
        {
            var screen = Screen(TestDatabase.CreateFolder());
            int count = Database.GetConditions().Count;
            // The answer works the rule editor and saves. The Yes answer goes to the next dialog
            // that opens after it.
            Dialogs.Answer(form =>
            {
                try
                {
                    var rules = Dialogs.Field<DataGridView>(form, "feltetelekDGV");
                    Dialogs.Run(form, "UjFeltetelButton_Click");
                    // The new rule is appended as the grid's last row.
                    DataGridViewRow rule = rules.Rows[rules.Rows.Count - 1];
                    // A click into the new rule's column cell starts its edit.
                    rules.CurrentCell = rule.Cells["OszlopMegnevezese"];
                    rules.BeginEdit(true);
                    rules.EndEdit();
                    rule.Cells["Feltetel"].Value = "posta";
                    rule.Cells["FokonyviSzam"].Value = "5291";
                    Dialogs.Run(form, "MentesButton_Click");
                }
                finally
                {
                    if (form.Visible)
                    {
                        // Not saved: Kilépés, so the test fails instead of waiting.
                        Dialogs.Run(form, "KilepesButton_Click");
                    }
                }
            }, Dialogs.Result(DialogResult.Yes));

            Dialogs.Run(screen, "ConditionsButton_Click");

            // The column is not checked: Mono's first combo box cell edit leaves it empty.
            List<Condition> saved = Database.GetConditions();
            Assert.Equal(count + 1, saved.Count);
            // Operation "=" and transaction type "j" are what a new rule keeps when only its value
            // and account are edited.
            Assert.Equal(new[] { "=", "j", "posta", "5291" }, new[] { saved.Last().Muvelet, saved.Last().TranzakcioTipusa, saved.Last().FeltetelErtek, saved.Last().FokonyviSzam });
        }

        [Fact]
        public void ARowWithoutContraAccountStopsTheFeladas()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            // This row matches no stored rule and is given no contra account.
            Shown(screen, AccountingSoftwareType.UJEGYKE, "2018-10-02;Bolt;;Vásárlás;-500");

            Feladas(screen, Dialogs.Result(DialogResult.OK));

            Assert.Contains("Hiányzó ellenszámla!", Dialogs.Seen.Single());
            // An empty folder shows that the stop came before any file was written.
            Assert.Empty(Directory.GetFiles(companyFolder));
        }

        [Fact]
        public void ASecondFeladasAsksAndThenReplacesTheTransferFiles()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            DataTable rows = Shown(screen, AccountingSoftwareType.UJEGYKE, "2018-10-02;Bolt;;Vásárlás;-500", "2018-10-03;Bolt;;Vásárlás;-700");
            // Both rows are posted once. The second row is then excluded before posting again over
            // the same folder.
            rows.Rows[0]["Ellenszamla"] = rows.Rows[1]["Ellenszamla"] = "5211";
            Feladas(screen, Dialogs.Result(DialogResult.OK));
            rows.Rows[1]["NemKerulFeladasba"] = true;

            // Yes answers the overwrite question and OK the completion message, in the order they
            // open.
            Feladas(screen, Dialogs.Result(DialogResult.Yes), Dialogs.Result(DialogResult.OK));

            Assert.StartsWith("Létező feladási fájlok felülírása?", Dialogs.Seen[0]);
            Assert.StartsWith("Feladás elkészült!", Dialogs.Seen[1]);
            // Still only two files, so the second posting replaced the files rather than adding
            // new ones.
            Assert.Equal(new[] { "felnf.dbf", "felnt.dbf" }, Directory.GetFiles(companyFolder).Select(Path.GetFileName).OrderBy(f => f));
            // Only 500 remains, so the excluded 700 row is gone from the rewritten file.
            Assert.Equal(new object[] { 500m }, SzamlazzHuTests.ReadBack(companyFolder, "FELNT").Rows.Cast<DataRow>().Select(r => r["OSSZ"]).Distinct());
        }

        [Fact]
        public void WujegykeGetsTheLongerText()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            Program.globalSettings.AccountingSoftwareType = AccountingSoftwareType.WUJEGYKE;
            // The text has 41 characters.
            string text = "Negyven karakteres szöveg a bank tételhez";
            Shown(screen, AccountingSoftwareType.WUJEGYKE, "2018-10-02;" + text + ";;munkabér;-10");

            Feladas(screen, Dialogs.Result(DialogResult.OK));

            // SZOVEG holds the partner text cut to 40 characters, which drops its final letter.
            Assert.Equal(text.Substring(0, 40), SzamlazzHuTests.ReadBack(companyFolder, "FELNF").Rows[0]["SZOVEG"]);
        }
    }
}
