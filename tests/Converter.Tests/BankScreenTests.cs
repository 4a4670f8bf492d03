using Converter.Bank;
using Converter.Bank.View;
using Converter.FrameworkProgram;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Converter.Tests
{
    public class BankScreenTests
    {
        /// <summary>Bank rows as the formats give them: date, partner, account, narrative, amount, text.</summary>
        private class Rows : Bank.BankImport
        {
            private readonly object[][] rows;

            public Rows(AccountingSoftwareType type, params object[][] rows) : base("", DateTime.MinValue, DateTime.MaxValue, type)
            {
                this.rows = rows;
            }

            public override DataTable Import()
            {
                foreach (object[] row in rows)
                {
                    FillBankImportDataTable((DateTime)row[0], (string)row[1], (string)row[2], (string)row[3], (double)row[4], (string)row[5]);
                }
                return bankImportDataTable;
            }
        }

        private static object[] Row(string date, string partner, string account, string narrative, double amount, string text = "Banki tétel")
        {
            return new object[] { DateTime.Parse(date), partner, account, narrative, amount, text };
        }

        private static BankImportUserControl Screen(string companyFolder)
        {
            TestDatabase.Create();
            Database.UpdateDatabaseToVersion2();
            Program.globalSettings.Drive = companyFolder;
            return new BankImportUserControl(null);
        }

        private static void Feladas(BankImportUserControl screen)
        {
            typeof(BankImportUserControl).GetMethod("FeladasButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
        }

        private static DataTable Shown(BankImportUserControl screen, DataTable rows)
        {
            screen.FeltoltBankImportDataGridView(rows);
            return rows;
        }

        [Fact]
        public void BankRowsGetContraAccountsFromTheRulesAndBecomeFelnfAndFelnt()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            Shown(screen, new Rows(AccountingSoftwareType.UJEGYKE,
                Row("2018-10-02", "NAV Iparűzési Adó", "10032000-06056353", "2018 III. negyedév", -50000, "Iparűzési adó befizetés"),
                Row("2018-10-05", "Vevő Kft.", "11773016-11111111", "Kamat jóváírás", 120)).Import());
            Dialogs.Answer(Dialogs.Result(DialogResult.OK));

            Feladas(screen);

            Assert.Contains("Feladás elkészült!", Dialogs.Seen.Single());
            DataTable felnf = SzamlazzHuTests.ReadBack(companyFolder, "FELNF");
            Assert.Equal(new[] { "2 1 18 10 02 Iparűzési adó befizetés", "2 2 18 10 05 Banki tétel" },
                felnf.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Where(v => v.ToString().Trim() != "").Select(v => v.ToString().Trim()))));
            DataTable felnt = SzamlazzHuTests.ReadBack(companyFolder, "FELNT");
            Assert.Equal(new[] { "21 K 3841 50000", "21 T 4691 50000", "22 T 3841 120", "22 K 9748 120" },
                felnt.Rows.Cast<DataRow>().Select(r => $"{r["NAPLO"]}{r["SORSZAM"].ToString().Trim()} {r["TK"]} {r["FOKSZAM"].ToString().Trim()} {r["OSSZ"]}"));
        }

        private static Action<Form> ImportWithTheForm(string radioButton, string file)
        {
            return form =>
            {
                Func<string, object> field = name => typeof(BankImportForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                ((RadioButton)field(radioButton)).Checked = true;
                ((TextBox)field("fileNameTextBox")).Text = file;
                ((DateTimePicker)field("startDateTimePicker")).Value = new DateTime(2018, 10, 1);
                ((DateTimePicker)field("endDateTimePicker")).Value = new DateTime(2018, 10, 31);
                Dialogs.Handler("ImportalasButton_Click")(form);
                if (form.Visible)
                {
                    Dialogs.Handler("KilepesButton_Click")(form);
                }
            };
        }

        [Fact]
        public void BankImportFormReadsTheChosenFormatIntoTheScreen()
        {
            var screen = Screen(TestDatabase.CreateFolder());
            Dialogs.Answer(ImportWithTheForm("otpCsvRadioButton", BankFormatTests.FileOf("OtpCsvImport")), Dialogs.Result(DialogResult.OK));

            using (var form = new BankImportForm(screen))
            {
                form.ShowDialog();
            }

            Assert.StartsWith("Banki tételek száma:", Dialogs.Seen[1]);
            var rows = (DataTable)((DataGridView)typeof(BankImportUserControl).GetField("bankRowsDataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen)).DataSource;
            Assert.Equal(new object[] { 12700m, -50000m }, rows.Rows.Cast<DataRow>().Select(r => r["Osszeg"]));
            Assert.Equal("4649", rows.Rows[1]["Ellenszamla"]);
        }

        [Fact]
        public void AFileOfTheWrongFormatGivesTheDialogsMessage()
        {
            var screen = Screen(TestDatabase.CreateFolder());
            Dialogs.Answer(ImportWithTheForm("otpCsvRadioButton", BankFormatTests.FileOf("GranitBankXmlImport")), Dialogs.Result(DialogResult.OK));

            using (var form = new BankImportForm(screen))
            {
                form.ShowDialog();
            }

            Assert.StartsWith("Hiba:", Dialogs.Seen[1]);
        }

        [Fact]
        public void EachOperationAndTransactionTypeMatchesAndTheFirstRuleWins()
        {
            var screen = Screen(TestDatabase.CreateFolder());
            Database.DeleteConditions();
            Database.InsertConditions(new List<Condition>()
            {
                new Condition() { OszlopMegnevezese = "Partner neve", Muvelet = Condition.MuveletTipusok.KEZDETE, TranzakcioTipusa = Condition.TranzakcioTipusok.TERHELES, FeltetelErtek = "telekom", FokonyviSzam = "5211" },
                new Condition() { OszlopMegnevezese = "Partner neve", Muvelet = Condition.MuveletTipusok.TARTALMAZZA, TranzakcioTipusa = Condition.TranzakcioTipusok.TERHELES, FeltetelErtek = "kom", FokonyviSzam = "5299" },
                new Condition() { OszlopMegnevezese = "Közlemény", Muvelet = Condition.MuveletTipusok.VEGE, TranzakcioTipusa = Condition.TranzakcioTipusok.JOVAIRAS, FeltetelErtek = "/2018", FokonyviSzam = "311" },
                new Condition() { OszlopMegnevezese = "Bankszámlaszám", Muvelet = Condition.MuveletTipusok.EGYENLO, TranzakcioTipusa = Condition.TranzakcioTipusok.JOVAIRAS, FeltetelErtek = "1177301611111111", FokonyviSzam = "4541" }
            });

            DataTable rows = Shown(screen, new Rows(AccountingSoftwareType.UJEGYKE,
                Row("2018-10-01", "Telekom Nyrt.", "", "", -100),
                Row("2018-10-02", "Magyar Telekom", "", "", -100),
                Row("2018-10-03", "Telekom Nyrt.", "", "", 100),
                Row("2018-10-04", "Vevő", "", "Számla E-1/2018", 100),
                Row("2018-10-05", "Vevő", "11773016-11111111", "", 100),
                Row("2018-10-06", "Vevő", "11773016-111111112", "", 100)).Import());

            Assert.Equal(new[] { "5211", "5299", "", "311", "4541", "" }, rows.Rows.Cast<DataRow>().Select(r => r["Ellenszamla"]));
        }

        [Fact]
        public void ARowWithoutContraAccountStopsTheFeladas()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            Shown(screen, new Rows(AccountingSoftwareType.UJEGYKE, Row("2018-10-02", "Bolt", "", "Vásárlás", -500)).Import());
            Dialogs.Answer(Dialogs.Result(DialogResult.OK));

            Feladas(screen);

            Assert.Contains("Hiányzó ellenszámla!", Dialogs.Seen.Single());
            Assert.Empty(Directory.GetFiles(companyFolder));
        }

        [Fact]
        public void WujegykeGetsTheLongerText()
        {
            string companyFolder = TestDatabase.CreateFolder();
            var screen = Screen(companyFolder);
            Program.globalSettings.AccountingSoftwareType = AccountingSoftwareType.WUJEGYKE;
            string text = "Negyven karakteres szöveg a bank tételhez";
            Shown(screen, new Rows(AccountingSoftwareType.WUJEGYKE, Row("2018-10-02", "x", "", "munkabér", -10, text)).Import());
            Dialogs.Answer(Dialogs.Result(DialogResult.OK));

            Feladas(screen);

            Assert.Equal(text.Substring(0, 40), SzamlazzHuTests.ReadBack(companyFolder, "FELNF").Rows[0]["SZOVEG"]);
        }
    }
}
