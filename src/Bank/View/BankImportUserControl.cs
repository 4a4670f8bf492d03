/*
 * Shows imported bank rows, assigns their contra accounts from stored rules, lets the user edit
 * them, and writes them as FELNF header and FELNT line records into a company folder.
 * FeltoltBankImportDataGridView takes an imported table, fills contra accounts through Illeszkedik
 * and binds the grid. VezerlokEngedelyezese switches the Feladás button and the grid on or off.
 * FeladasButton_Click checks the folder, the journal, the ledger account and every contra account,
 * and may replace existing posting files. It then builds one header and two balancing lines per
 * posted row, and saves the journal and ledger settings only after the files are written.
 */
using Converter.BankImport.Nezet;
using Converter.FrameworkProgram;
using Converter.FrameworkProgram.ImportStructure;
using Converter.FrameworkProgram.View;
using Converter.Properties;
using Converter.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Bank.View
{
    /// <summary>
    /// The bank statement screen in the main window's cell (0, 0): the rows read by BankImportForm
    /// get their contra accounts from the rule table, and Feladás writes them as FELNF and FELNT
    /// into the company folder.
    /// </summary>
    public class BankImportUserControl : ImportUserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The grid is bound to this table, so edits made in the grid land here and
        /// FeladasButton_Click reads them. It stays null until FeltoltBankImportDataGridView runs.
        /// </summary>
        private DataTable bankRows;

        private TextBox companyFolderTextBox;
        private Button browseCompanyFolderButton;
        private TextBox bankJournalTextBox;
        private TextBox bankLedgerAccountTextBox;
        private Button bankImportButton;
        private Button conditionsButton;
        private Button feladasButton;
        private Button closeButton;
        private DataGridView bankRowsDataGridView;

        public BankImportUserControl(ConverterForm converterForm) : base(converterForm, "Banki tételek feladása")
        {
            InitializeComponent();
            // The folder, journal and ledger account start from the saved settings, so repeated
            // postings need no retyping.
            companyFolderTextBox.Text = Program.globalSettings.Drive;
            bankJournalTextBox.Text = Settings.Default.BankNaplo;
            bankLedgerAccountTextBox.Text = Settings.Default.BankFokonyviSzama;
            // The controls start disabled because FeladasButton_Click reads bankRows, which is
            // still null at this point.
            VezerlokEngedelyezese(false);
        }

        /// <summary>
        /// Enables the controls that need imported rows.
        /// </summary>
        public void VezerlokEngedelyezese(bool enabled)
        {
            feladasButton.Enabled = enabled;
            bankRowsDataGridView.Enabled = enabled;
        }

        /// <summary>
        /// Shows the imported rows, each with the contra account of the first matching rule.
        /// </summary>
        public void FeltoltBankImportDataGridView(DataTable dt)
        {
            List<Condition> conditions = Database.GetConditions();
            foreach (DataRow row in dt.Rows)
            {
                // The first matching rule in list order wins, and a row with no match keeps its
                // existing contra account value.
                Condition condition = conditions.FirstOrDefault(c => Illeszkedik(row, c));
                if (condition != null)
                {
                    row[GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME] = condition.FokonyviSzam;
                }
            }

            bankRows = dt;
            bankRowsDataGridView.DataSource = dt;
            foreach (DataGridViewColumn column in bankRowsDataGridView.Columns)
            {
                // Only the skip flag, the posting text and the contra account remain editable.
                // These, together with the date and amount, are what FeladasButton_Click reads.
                column.ReadOnly = column.Name != GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME && column.Name != GlobalStrings.TEXT_COLUMN_NAME && column.Name != GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME;
            }
            bankRowsDataGridView.Columns[GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME].HeaderText = "Nem kerül feladásba";
            bankRowsDataGridView.Columns[GlobalStrings.DATE_COLUMN_NAME].HeaderText = "Dátum";
            bankRowsDataGridView.Columns[GlobalStrings.PARTNER_NAME_COLUMN_NAME].HeaderText = "Partner neve";
            bankRowsDataGridView.Columns[GlobalStrings.BANK_ACCOUNT_NUMBER_COLUMN_NAME].HeaderText = "Bankszámlaszám";
            bankRowsDataGridView.Columns[GlobalStrings.NARRATIVE_COLUMN_NAME].HeaderText = "Közlemény";
            bankRowsDataGridView.Columns[GlobalStrings.AMOUNT_COLUMN_NAME].HeaderText = "Összeg";
            bankRowsDataGridView.Columns[GlobalStrings.TEXT_COLUMN_NAME].HeaderText = "Szöveg";
            bankRowsDataGridView.Columns[GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME].HeaderText = "Ellenszámla";
        }

        /// <summary>
        /// A rule matches on its column (Közlemény, Partner neve, Bankszámlaszám), its operation
        /// (contains, equals, starts with, ends with; letter case aside) and its transaction type
        /// (credit for money in, debit for money out).
        /// </summary>
        private static bool Illeszkedik(DataRow row, Condition condition)
        {
            // A zero amount counts as money in (JOVAIRAS), so only rules for credits can match it.
            string tranzakcioTipus = row.Field<decimal>(GlobalStrings.AMOUNT_COLUMN_NAME) >= 0 ? Condition.TranzakcioTipusok.JOVAIRAS : Condition.TranzakcioTipusok.TERHELES;
            if (condition.TranzakcioTipusa != tranzakcioTipus)
            {
                return false;
            }

            string oszlop;
            // A column name other than the three known ones means the rule never matches.
            switch (condition.OszlopMegnevezese)
            {
                case "Közlemény": oszlop = GlobalStrings.NARRATIVE_COLUMN_NAME; break;
                case "Partner neve": oszlop = GlobalStrings.PARTNER_NAME_COLUMN_NAME; break;
                case "Bankszámlaszám": oszlop = GlobalStrings.BANK_ACCOUNT_NUMBER_COLUMN_NAME; break;
                default: return false;
            }
            // Both sides are trimmed and lower-cased, so a rule value " BÉRLET " with TARTALMAZZA
            // matches "Irodabérlet március". An empty rule value matches every row with
            // TARTALMAZZA, KEZDETE or VEGE.
            string ertek = row[oszlop].ToString().Trim().ToLower();
            string feltetel = condition.FeltetelErtek.Trim().ToLower();

            switch (condition.Muvelet)
            {
                case Condition.MuveletTipusok.TARTALMAZZA: return ertek.Contains(feltetel);
                case Condition.MuveletTipusok.EGYENLO: return ertek == feltetel;
                case Condition.MuveletTipusok.KEZDETE: return ertek.StartsWith(feltetel);
                case Condition.MuveletTipusok.VEGE: return ertek.EndsWith(feltetel);
                // An unknown operation never matches.
                default: return false;
            }
        }

        private void BankImportButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and disposing it afterwards releases its controls.
            using (BankImportForm bankImportForm = new BankImportForm(this))
            {
                bankImportForm.ShowDialog();
            }
        }

        private void ConditionsButton_Click(object sender, EventArgs e)
        {
            using (FeltetelTablazatBeallitasaForm feltetelTablazatBeallitasaForm = new FeltetelTablazatBeallitasaForm())
            {
                feltetelTablazatBeallitasaForm.ShowDialog();
            }
        }

        private void BrowseCompanyFolderButton_Click(object sender, EventArgs e)
        {
            BrowseCompanyFolder(companyFolderTextBox);
        }

        private void FeladasButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited into bankRows, so a just-typed contra account
            // or a just-ticked checkbox is seen by the checks below.
            bankRowsDataGridView.EndEdit();
            BankFeladasBeallitas beallitas = new BankFeladasBeallitas() { FeladasHelye = companyFolderTextBox.Text };
            if (!Directory.Exists(beallitas.FeladasHelye))
            {
                MessageBox.Show("Nem választotta ki a cég könyvtárát vagy a könyvtár nem található!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The company number shown in the final message is the folder's own name.
            beallitas.CegSorszama = new DirectoryInfo(beallitas.FeladasHelye).Name;
            if (string.IsNullOrWhiteSpace(bankJournalTextBox.Text) || string.IsNullOrWhiteSpace(bankLedgerAccountTextBox.Text))
            {
                MessageBox.Show("Adja meg a bank napló kódját és a bank főkönyvi számát!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Rows flagged "not to be posted" are dropped, and every remaining row must have a
            // contra account.
            List<DataRow> rows = bankRows.Rows.Cast<DataRow>().Where(r => !r.Field<bool>(GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME)).ToList();
            DataRow withoutContraAccount = rows.FirstOrDefault(r => string.IsNullOrWhiteSpace(r[GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME].ToString()));
            if (withoutContraAccount != null)
            {
                // The row number is one-based in the order of the whole table, skipped rows
                // included.
                MessageBox.Show($"A(z) {bankRows.Rows.IndexOf(withoutContraAccount) + 1}. sornak ({withoutContraAccount.Field<DateTime>(GlobalStrings.DATE_COLUMN_NAME):yyyy.MM.dd.} {withoutContraAccount[GlobalStrings.PARTNER_NAME_COLUMN_NAME]}) nincs ellenszámlája! Adja meg, vagy jelölje, hogy nem kerül feladásba.", "Hiányzó ellenszámla!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Existing posting files are deleted only after the user agrees; answering No leaves
            // them untouched and writes nothing.
            if (Seged.VanFeladasiFajlACegKonyvtaraban(beallitas.FeladasHelye))
            {
                if (MessageBox.Show("A cég könyvtára tartalmaz feladási fájlokat. Felülírja őket?", "Létező feladási fájlok felülírása?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                Seged.FeladasiFajlokTorlese(beallitas.FeladasHelye);
            }

            List<Felnf> felnfLista = new List<Felnf>();
            List<Felnt> felntLista = new List<Felnt>();
            bool wujegyke = Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.WUJEGYKE;
            // Sorszam numbers the posted rows from 1 and ties each FELNF header to its two FELNT
            // lines.
            int sorszam = 0;
            foreach (DataRow row in rows)
            {
                sorszam++;
                DateTime datum = row.Field<DateTime>(GlobalStrings.DATE_COLUMN_NAME);
                // The WUJEGYKE software type gets the WFelnf subtype, and every other type gets
                // the base Felnf.
                Felnf felnf = wujegyke ? new WFelnf() : new Felnf();
                felnf.Naplo = bankJournalTextBox.Text;
                felnf.Sorszam = sorszam.ToString();
                // The yy, MM and dd formats give two-digit, zero-padded parts, e.g. day 5 gives
                // Bizdat "05".
                felnf.Bizev = datum.ToString("yy");
                felnf.Honap = datum.ToString("MM");
                felnf.Bizdat = datum.ToString("dd");
                felnf.Bizszam = "";
                felnf.Szoveg = row[GlobalStrings.TEXT_COLUMN_NAME].ToString();
                felnfLista.Add(felnf);

                // Money in is debited to the bank and credited to the contra account; money out the other way round.
                decimal osszeg = row.Field<decimal>(GlobalStrings.AMOUNT_COLUMN_NAME);
                // With an amount of -12000, the bank line gets K 12000 and the contra line gets T
                // 12000. Both lines carry the absolute amount, so each pair balances.
                felntLista.Add(new Felnt() { Naplo = felnf.Naplo, Sorszam = felnf.Sorszam, TK = osszeg >= 0 ? "T" : "K", Fokszam = bankLedgerAccountTextBox.Text, Ossz = Math.Abs(osszeg) });
                felntLista.Add(new Felnt() { Naplo = felnf.Naplo, Sorszam = felnf.Sorszam, TK = osszeg >= 0 ? "K" : "T", Fokszam = row[GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME].ToString(), Ossz = Math.Abs(osszeg) });
            }

            try
            {
                // The header and line files are written in the format of the chosen software type.
                if (wujegyke)
                {
                    Dbf.LetrehozWujegykeFelnfDbfBankiFeladashoz(beallitas.FeladasHelye, felnfLista);
                    Dbf.LetrehozWujegykeFelntDbfBankiFeladashoz(beallitas.FeladasHelye, felntLista);
                }
                else
                {
                    Dbf.LetrehozUjegykeFelnfDbfBankiFeladashoz(beallitas.FeladasHelye, felnfLista);
                    Dbf.LetrehozUjegykeFelntDbfBankiFeladashoz(beallitas.FeladasHelye, felntLista);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // On any failure the posting files in the folder are deleted, so a half-written
                // pair is not left behind.
                Seged.FeladasiFajlokTorlese(beallitas.FeladasHelye);
                MessageBox.Show("A feladási fájlokat nem sikerült létrehozni!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The journal and ledger account become the next defaults only after both files were
            // written.
            Settings.Default.BankNaplo = bankJournalTextBox.Text;
            Settings.Default.BankFokonyviSzama = bankLedgerAccountTextBox.Text;
            Settings.Default.Save();
            MessageBox.Show($"A feladási fájlok elkészültek a(z) {beallitas.CegSorszama} sorszámú cég könyvtárában.\n\nÁtadott banki tételek: {felnfLista.Count} db", "Feladás elkészült!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void InitializeComponent()
        {
            companyFolderTextBox = new TextBox() { Width = 500 };
            browseCompanyFolderButton = NewButton("Tallóz...", BrowseCompanyFolderButton_Click);
            bankJournalTextBox = new TextBox() { MaxLength = 1, Width = 30, TextAlign = HorizontalAlignment.Center };
            bankLedgerAccountTextBox = new TextBox() { MaxLength = 8, Width = 80, TextAlign = HorizontalAlignment.Center };
            bankImportButton = NewButton("Bank importálása", BankImportButton_Click);
            conditionsButton = NewButton("Feltételek (automatikus kontírozás)", ConditionsButton_Click);
            feladasButton = NewButton("Feladás", FeladasButton_Click);
            closeButton = NewButton("Bezárás", CloseButton_Click);
            bankRowsDataGridView = NewGrid();

            AddRow("A cég könyvtára:", Flow(companyFolderTextBox, browseCompanyFolderButton));
            AddRow("Bank napló:", bankJournalTextBox);
            AddRow("Bank főkönyvi száma:", bankLedgerAccountTextBox);
            AddRow(null, Flow(bankImportButton, conditionsButton, feladasButton, closeButton));
            AddFillingRow(bankRowsDataGridView);
            Name = "BankImportUserControl";
        }
    }
}
