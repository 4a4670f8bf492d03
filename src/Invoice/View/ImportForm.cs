/*
 * Collects the settings for one invoice import, validates them, copies them into the shared import
 * parameter object and then writes the import files into the company folder. Load reads the
 * accounting constants from the database into that parameter, fills the fields from it, and
 * enables the accounting fields only when not in free mode and not in UJEGYSZ mode. The create
 * button runs a fixed chain: validate, copy fields into the parameter, optionally delete old
 * files, optionally zip a backup, generate files, report counts, then save the constants back to
 * the database. Child dialogs are handed the parameter's payment-method list or accounting
 * constants. The user cannot close the dialog until the FormClosing handler has been detached.
 */
using Converter.FrameworkProgram;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;

namespace Converter.Invoice.View
{
    public class ImportForm : Form
    {
        /// <summary>
        /// Logger named after this form's type; every caught exception in this form is written to
        /// it, alongside the open and close info lines.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        InvoiceImportUserControl userControl;
        /// <summary>
        /// Shared with the caller: this form reads the analytics number, payment methods and
        /// cash-invoice flag from it, and writes the user's settings and the reset counters back
        /// into it.
        /// </summary>
        InvoiceImportParameter importParameter;
        /// <summary>
        /// The seven editable boxes that get select-all on focus and click, with shortcuts off;
        /// built in the constructor only after InitializeComponent, because before that these
        /// fields are null.
        /// </summary>
        List<TextBox> textBoxes;
        /// <summary>
        /// Holds the error text per box; CheckTextBoxes reads it as the only record of validation
        /// state, where an empty string means the field is valid.
        /// </summary>
        ErrorProvider errorProvider;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button feladasiFajlokLetrehozasaButton;
        private Button cancelButton;
        private ProgressBar importProgressBar;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label1;
        private TextBox analyticsNumberTextBox;
        private CheckBox penzforgalmiAfaCheckBox;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private TextBox negativeRoundingLedgerAccountTextBox;
        private Label negativeRoundingLedgerAccountLabel;
        private TextBox customerLedgerAccountTextBox;
        private Label customerLedgerAccountLabel;
        private Label customerJournalLabel;
        private TextBox customerJournalTextBox;
        private Label positiveRoundingLedgerAccountLabel;
        private TextBox positiveRoundingLedgerAccountTextBox;
        private TableLayoutPanel tableLayoutPanel8;
        private CheckBox importToCashOnHandJournalCheckBox;
        private TableLayoutPanel tableLayoutPanel9;
        private TextBox cashOnHandLedgerAccountTextBox;
        private Label cashOnHandJournalLabel;
        private Label cashOnHandLedgerAccountLabel;
        private TextBox cashOnHandJournalTextBox;
        private Button setMethodOfPaymentsButton;
        private Label infoLabel;
        private TableLayoutPanel tableLayoutPanel10;
        private RadioButton revenueBrokenDownByVATKeyRadioButton;
        private RadioButton revenueBrokenDownByMethodOfPaymentsRadioButton;
        private Button revenueBrokenDownByVATKeyButton;
        private Button revenueBrokenDownByMethodOfPaymentsButton;

        /// <summary>
        /// InitializeComponent must run first so the list below holds real controls. components is
        /// created here because InitializeComponent does not create it, and Dispose frees the
        /// ErrorProvider through it.
        /// </summary>
        public ImportForm(InvoiceImportUserControl userControl, InvoiceImportParameter importParameter)
        {
            InitializeComponent();
            this.userControl = userControl;
            this.importParameter = importParameter;

            components = new Container();
            errorProvider = new ErrorProvider(components);
            textBoxes = new List<TextBox>() { analyticsNumberTextBox, customerJournalTextBox, customerLedgerAccountTextBox, positiveRoundingLedgerAccountTextBox, negativeRoundingLedgerAccountTextBox, cashOnHandJournalTextBox, cashOnHandLedgerAccountTextBox };
        }

        /// <summary>
        /// Order matters: handlers are hooked first, and the constants are loaded into the
        /// parameter before FillTextBoxes copies them into the boxes. If the database call throws,
        /// the rest is skipped, so the accounting fields keep their designer state (disabled and
        /// empty) and only an error box is shown.
        /// </summary>
        private void ImportForm_Load(object sender, EventArgs e)
        {
            try
            {
                log.Info(GetType().Name + "  megnyitása");

                SetControlsEvents();

                analyticsNumberTextBox.Text = importParameter.AnalyticsNumber + "";

                DataTable accountingConstantsTable = Database.GetAccountingConstants();
                importParameter.AccountingConstants.SetAccountingConstantsFromDatabase(accountingConstantsTable);

                FillTextBoxes();

                // False in free mode or for UJEGYSZ; the accounting fields then stay disabled, so
                // ValidateChildren does not check them.
                bool isEnabled = !Program.isFree && Program.globalSettings.AccountingSoftwareType != AccountingSoftwareType.UJEGYSZ;

                customerJournalLabel.Enabled = isEnabled;
                customerLedgerAccountLabel.Enabled = isEnabled;
                positiveRoundingLedgerAccountLabel.Enabled = isEnabled;
                negativeRoundingLedgerAccountLabel.Enabled = isEnabled;
                customerJournalTextBox.Enabled = isEnabled;
                customerLedgerAccountTextBox.Enabled = isEnabled;
                positiveRoundingLedgerAccountTextBox.Enabled = isEnabled;
                negativeRoundingLedgerAccountTextBox.Enabled = isEnabled;
                importToCashOnHandJournalCheckBox.Enabled = isEnabled;
                // The cash-on-hand option also needs the parameter's cash-invoice flag set; this
                // line decides the checkbox's final state.
                importToCashOnHandJournalCheckBox.Enabled = isEnabled && importParameter.IsImportCashInvoices;
                revenueBrokenDownByVATKeyRadioButton.Enabled = isEnabled;
                revenueBrokenDownByMethodOfPaymentsRadioButton.Enabled = isEnabled;
                revenueBrokenDownByVATKeyButton.Enabled = isEnabled;

                // With no payment methods, every option that depends on them is switched off and
                // the red notice explaining why is shown.
                if (importParameter.MethodOfPayments.Count == 0)
                {
                    importToCashOnHandJournalCheckBox.Enabled = false;
                    revenueBrokenDownByMethodOfPaymentsRadioButton.Enabled = false;
                    setMethodOfPaymentsButton.Enabled = false;
                    infoLabel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("Az adatbázis nem elérhető. Főkönyvi számlák és gyűjtők nem kérhetőek le az adatbázisból!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Selecting the whole text lets a typed value replace the old one instead of being
        /// appended to it.
        /// </summary>
        private void SelectTextEvent(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Lets only digits and control characters such as Backspace through. Because
        /// ShortcutsEnabled is off on these boxes, non-digits cannot be pasted in with the keyboard
        /// either.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The pattern accepts 1 to 8 digits with no leading zero: "1200" passes, while "0", "012"
        /// and "" fail. MaxLength 7 caps the input at 7 digits. e.Cancel is never set, so focus can
        /// still leave the box and the error is only recorded.
        /// </summary>
        private void AnalyticsNumberTextBox_Validating(object sender, CancelEventArgs e)
        {
            Regex regex = new Regex("^[1-9][0-9]{0,7}$");
            string message = regex.IsMatch(analyticsNumberTextBox.Text) ? string.Empty : "A kezdő számlasorszám nem megfelelő!";
            errorProvider.SetError(analyticsNumberTextBox, message);
        }

        /// <summary>
        /// Whitespace-only counts as missing here, whereas the ledger check below rejects only an
        /// empty string.
        /// </summary>
        private void JournalTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            string message = string.IsNullOrWhiteSpace(textBox.Text) ? "Adja meg a napló kódját!" : string.Empty;
            errorProvider.SetError(textBox, message);
        }

        /// <summary>
        /// Digits-only typing comes from the KeyPress handler; this check adds only the rule that
        /// the field is not empty.
        /// </summary>
        private void LedgerAccountTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            string message = string.IsNullOrEmpty(textBox.Text) ? "Adjon meg egy főkönyvi számot!" : string.Empty;
            errorProvider.SetError(textBox, message);
        }

        /// <summary>
        /// Modal, and disposed when it returns; its DialogResult is ignored, so whatever the child
        /// form does to the list it was given stays in effect.
        /// </summary>
        private void SetMethodOfPaymentsButton_Click(object sender, EventArgs e)
        {
            using (SetMethodsOfPaymentForm setMethodsOfPaymentForm = new SetMethodsOfPaymentForm(importParameter.MethodOfPayments))
            {
                setMethodsOfPaymentForm.ShowDialog();
            }
        }

        /// <summary>
        /// Edits the VAT-key ledger settings on the shared accounting constants; the result of the
        /// dialog is not read.
        /// </summary>
        private void RevenueBrokenDownByVATKeyButton_Click(object sender, EventArgs e)
        {
            using (RevenueBrokenDownByVATKeyForm revenueBrokenDownByVATKeyForm = new RevenueBrokenDownByVATKeyForm(importParameter.AccountingConstants))
            {
                revenueBrokenDownByVATKeyForm.ShowDialog();
            }
        }

        /// <summary>
        /// Same constants object as the VAT-key dialog, opened only when the payment-method radio
        /// button has enabled this button.
        /// </summary>
        private void RevenueBrokenDownByMethodOfPaymentsButton_Click(object sender, EventArgs e)
        {
            using (RevenueBrokenDownByMethodOfPaymentsForm revenueBrokenDownByMethodOfPaymentsForm = new RevenueBrokenDownByMethodOfPaymentsForm(importParameter.AccountingConstants))
            {
                revenueBrokenDownByMethodOfPaymentsForm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns early without changes if validation fails or the user refuses to overwrite old
        /// files. Note that the field values are already copied into the parameter before the
        /// overwrite question. Backup and generation errors are shown and then rethrown, so here
        /// they are only logged and the dialog stays open. The finally block runs on every path and
        /// clears the generated lists and journal numbers, so the next attempt starts empty.
        /// </summary>
        private void CreateImportFilesButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckTextBoxes())
                {
                    return;
                }

                InitializeImportParameter();

                if (DeleteOldImportFiles())
                {
                    return;
                }

                CreateBackup();
                CreateImportFiles();
                ShowImportInformation();
                // Runs only after the files were created and reported; a failure earlier in the
                // chain skips saving the constants.
                SaveAccountingConstantsToDatabase();

                log.Info(GetType().Name + " bezárása");
                // The FormClosing handler cancels a user's close, so it is unhooked here first.
                // Without this, Close() would be refused and the dialog would stay open after a
                // successful run.
                FormClosing -= ImportForm_FormClosing;
                Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            finally
            {
                importProgressBar.Visible = false;
                importParameter.GeneraltFeladas.UritListak();
                importParameter.CustomerJournalNumber = 0;
                importParameter.CashOnHandJournalNumber = 0;
            }
        }

        /// <summary>
        /// Leaves without copying anything into the parameter or the database; the handler has to
        /// be unhooked for the same reason as after a successful run.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " bezárása");
            FormClosing -= ImportForm_FormClosing;
            Close();
        }

        /// <summary>
        /// Does not read its own Checked state: it fires both when this button is checked and when
        /// it is unchecked, and forces the VAT button on and the payment-method button off.
        /// </summary>
        private void RevenueBrokenDownByVATKeyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            revenueBrokenDownByVATKeyButton.Enabled = true;
            revenueBrokenDownByMethodOfPaymentsButton.Enabled = false;
        }

        /// <summary>
        /// The mirror of the VAT handler; it likewise fires on both check and uncheck of this radio
        /// button.
        /// </summary>
        private void RevenueBrokenDownByMethodOfPaymentsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            revenueBrokenDownByVATKeyButton.Enabled = false;
            revenueBrokenDownByMethodOfPaymentsButton.Enabled = true;
        }

        /// <summary>
        /// The cash-on-hand fields start disabled in the designer, so this handler is the only
        /// thing that enables them.
        /// </summary>
        private void ImportToCashOnHandJournal_CheckedChanged(object sender, EventArgs e)
        {
            cashOnHandJournalLabel.Enabled = importToCashOnHandJournalCheckBox.Checked;
            cashOnHandJournalTextBox.Enabled = importToCashOnHandJournalCheckBox.Checked;
            cashOnHandLedgerAccountLabel.Enabled = importToCashOnHandJournalCheckBox.Checked;
            cashOnHandLedgerAccountTextBox.Enabled = importToCashOnHandJournalCheckBox.Checked;
            // A disabled field is not validated, so an error it had would block the import.
            if (!importToCashOnHandJournalCheckBox.Checked)
            {
                errorProvider.SetError(cashOnHandJournalTextBox, "");
                errorProvider.SetError(cashOnHandLedgerAccountTextBox, "");
            }
        }

        #region Window methods
        private void ImportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is refused unless the handler has been detached first. Only the Cancel
            // button and a successful run detach it, and ControlBox is off, so the user cannot
            // leave the dialog any other way. Windows shutdown and the like are not refused.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus. They call
        /// PerformClick on the buttons, which does nothing for a disabled button; for example,
        /// Ctrl+F is ignored when there are no payment methods.
        /// </summary>
        private void ImportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                setMethodOfPaymentsButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.Return)
            {
                feladasiFajlokLetrehozasaButton.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                cancelButton.PerformClick();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Copies the six constants loaded in Load into their boxes; the analytics number is set
        /// separately from the parameter.
        /// </summary>
        private void FillTextBoxes()
        {
            customerJournalTextBox.Text = importParameter.AccountingConstants.CustomerJournal;
            customerLedgerAccountTextBox.Text = importParameter.AccountingConstants.CustomerLedgerAccount;
            positiveRoundingLedgerAccountTextBox.Text = importParameter.AccountingConstants.PositiveRoundingLedgerAccount;
            negativeRoundingLedgerAccountTextBox.Text = importParameter.AccountingConstants.NegativeRoundingLedgerAccount;
            cashOnHandJournalTextBox.Text = importParameter.AccountingConstants.CashOnHandJournal;
            cashOnHandLedgerAccountTextBox.Text = importParameter.AccountingConstants.CashOnHandLedgerAccount;
        }

        /// <summary>
        /// Called once from Load; a second call would subscribe every handler twice. The two
        /// journal boxes get no digit filter, so they accept any single character (MaxLength 1).
        /// </summary>
        private void SetControlsEvents()
        {
            foreach (TextBox textBox in textBoxes)
            {
                textBox.ShortcutsEnabled = false;
                textBox.Enter += SelectTextEvent;
                textBox.Click += SelectTextEvent;
            }

            analyticsNumberTextBox.KeyPress += TextBox_KeyPress;
            customerLedgerAccountTextBox.KeyPress += TextBox_KeyPress;
            positiveRoundingLedgerAccountTextBox.KeyPress += TextBox_KeyPress;
            negativeRoundingLedgerAccountTextBox.KeyPress += TextBox_KeyPress;
            cashOnHandLedgerAccountTextBox.KeyPress += TextBox_KeyPress;

            analyticsNumberTextBox.Validating += AnalyticsNumberTextBox_Validating;
            customerJournalTextBox.Validating += JournalTextBox_Validating;
            customerLedgerAccountTextBox.Validating += LedgerAccountTextBox_Validating;
            positiveRoundingLedgerAccountTextBox.Validating += LedgerAccountTextBox_Validating;
            negativeRoundingLedgerAccountTextBox.Validating += LedgerAccountTextBox_Validating;
            cashOnHandJournalTextBox.Validating += JournalTextBox_Validating;
            cashOnHandLedgerAccountTextBox.Validating += LedgerAccountTextBox_Validating;
        }

        /// <summary>
        /// Returns true when any field has an error, and the caller treats true as "stop".
        /// ValidateChildren skips disabled boxes, so their previous error text remains; this is why
        /// unchecking the cash-on-hand option clears those two errors.
        /// </summary>
        private bool CheckTextBoxes()
        {
            this.ValidateChildren();

            bool hasError = false;

            if (errorProvider.GetError(analyticsNumberTextBox) != "" ||
                errorProvider.GetError(customerJournalTextBox) != "" ||
                errorProvider.GetError(customerLedgerAccountTextBox) != "" ||
                errorProvider.GetError(positiveRoundingLedgerAccountTextBox) != "" ||
                errorProvider.GetError(negativeRoundingLedgerAccountTextBox) != "" ||
                errorProvider.GetError(cashOnHandJournalTextBox) != "" ||
                errorProvider.GetError(cashOnHandLedgerAccountTextBox) != "")
            {
                hasError = true;
            }

            return hasError;
        }

        /// <summary>
        /// decimal.Parse runs only after the regex check passed, so it receives a digit string.
        /// Disabled boxes are copied as well, including values that were never validated. The
        /// counters and generated lists are reset so output from an earlier attempt is not carried
        /// over.
        /// </summary>
        private void InitializeImportParameter()
        {
            importParameter.AnalyticsNumber = decimal.Parse(analyticsNumberTextBox.Text);
            importParameter.IsCashAccounting = penzforgalmiAfaCheckBox.Checked;
            importParameter.IsImportToCashJournal = importToCashOnHandJournalCheckBox.Checked;
            importParameter.IsRevenueBrokenDownByVAT = revenueBrokenDownByVATKeyRadioButton.Checked;
            importParameter.AccountingConstants.CustomerJournal = customerJournalTextBox.Text;
            importParameter.AccountingConstants.CustomerLedgerAccount = customerLedgerAccountTextBox.Text;
            importParameter.AccountingConstants.PositiveRoundingLedgerAccount = positiveRoundingLedgerAccountTextBox.Text;
            importParameter.AccountingConstants.NegativeRoundingLedgerAccount = negativeRoundingLedgerAccountTextBox.Text;
            importParameter.AccountingConstants.CashOnHandJournal = cashOnHandJournalTextBox.Text;
            importParameter.AccountingConstants.CashOnHandLedgerAccount = cashOnHandLedgerAccountTextBox.Text;
            importParameter.CustomerJournalNumber = 0;
            importParameter.CashOnHandJournalNumber = 0;
            importParameter.GeneraltFeladas.UritListak();
        }

        /// <summary>
        /// Returns true to abort. No files found gives false; "Yes" deletes them and gives false;
        /// "No" gives true; any exception shows a message and gives true.
        /// </summary>
        private bool DeleteOldImportFiles()
        {
            try
            {
                bool hasImportFiles = Seged.VanFeladasiFajlACegKonyvtaraban(importParameter.CompanyFolder);

                if (hasImportFiles)
                {
                    if (MessageBox.Show("A cég könyvtára tartalmaz feladási fájlokat. Felülírja őket?", "Létező feladási fájlok felülírása?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Seged.FeladasiFajlokTorlese(importParameter.CompanyFolder);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("A feladási fájlok törlése sikertelen!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Declining either the question or the folder dialog skips the backup without error. The
        /// zip is named "&lt;company number&gt;_&lt;yyyyMMdd_HHmmss&gt;.zip" in the chosen folder
        /// and includes the company folder itself as its root entry. Any failure is reported and
        /// rethrown, which stops the run before any files are generated.
        /// </summary>
        private void CreateBackup()
        {
            try
            {
                if (MessageBox.Show("Készítsen mentést a program a könyvelési állományról?\nMentés előtt lépjen ki mindenki a könyvelő programban a cégből!", "Mentés!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            string targetFile = $@"{fbd.SelectedPath}\{importParameter.CompanyNumber}_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.zip";
                            ZipFile.CreateFromDirectory(importParameter.CompanyFolder, targetFile, CompressionLevel.Fastest, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("Hiba lépett fel a mentés során!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw ex;
            }
        }

        /// <summary>
        /// The progress bar maximum matches the step count: 3 steps in free or UJEGYSZ mode, 5
        /// otherwise. In both cases the content is generated first and the files are written from
        /// it afterwards. On failure, the company folder's import files are deleted so no partial
        /// set is left, and the error is rethrown to abort the run.
        /// </summary>
        private void CreateImportFiles()
        {
            try
            {
                importProgressBar.Visible = true;
                importProgressBar.Minimum = 0;
                importProgressBar.Value = 0;

                ImportFileGenerator importFileGenerator = new ImportFileGenerator(importParameter);

                if (Program.isFree || Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYSZ)
                {
                    importProgressBar.Maximum = 3;
                    importFileGenerator.FeladasiFajlokTartalmanakGeneralasa();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelvevoDbfFile();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelkiszDbfFile();
                    importProgressBar.Value += 1;
                }
                else
                {
                    importProgressBar.Maximum = 5;
                    importFileGenerator.FeladasiFajlokTartalmanakGeneralasa();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelvevoDbfFile();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelkiszDbfFile();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelnfDbfFile();
                    importProgressBar.Value += 1;
                    importFileGenerator.CreateFelntDbfFile();
                    importProgressBar.Value += 1;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("A feladási fájlokat nem sikerült létrehozni!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Seged.FeladasiFajlokTorlese(importParameter.CompanyFolder);
                throw ex;
            }
        }

        /// <summary>
        /// Counts come from the generated lists for the active software type; for any other type
        /// they stay 0 and only the message heading is shown. Invoice count always uses the same
        /// list. Free mode omits the journal-entry count, and UJEGYSZ reports only customers and
        /// invoices.
        /// </summary>
        private void ShowImportInformation()
        {
            int customerCount = 0;
            int journalCount = 0;

            if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYKE)
            {
                customerCount = importParameter.GeneraltFeladas.FelvevoLista.Count;
                journalCount = importParameter.GeneraltFeladas.FelnfLista.Count;
            }
            else if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.WUJEGYKE)
            {
                customerCount = importParameter.GeneraltFeladas.WFelvevoLista.Count;
                journalCount = importParameter.GeneraltFeladas.WFelnfLista.Count;
            }
            else if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYSZ)
            {
                customerCount = importParameter.GeneraltFeladas.FelvevoLista.Count;
            }

            int invoiceCount = importParameter.GeneraltFeladas.FelkiszLista.Count;
            string message = "A feladási fájlok elkészültek.\n\nLépjen be a könyvelő programba és vegye át az adatokat a következő menüpontban: ";

            if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYKE)
            {
                message += $"8 Egyéb funkciók - C Átvétel külső prg.\n\nÁtadott tételek:\n - vevők: {customerCount} db\n - kimenő számlák: {invoiceCount} db\n";
                message += Program.isFree ? "" : $" - könyvelési tételek: {journalCount} db";
            }
            else if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.WUJEGYKE)
            {
                message += $"Egyéb funkciók - Átvétel külső programból\n\nÁtadott tételek:\n - vevők: {customerCount} db\n - kimenő számlák: {invoiceCount} db\n";
                message += Program.isFree ? "" : $" - könyvelési tételek: {journalCount} db";
            }
            else if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYSZ)
            {
                message += $"6 Egyéb funkciók - 7 Átvétel külső prg. - vevők: {customerCount}  db\n - kimenő számlák: {invoiceCount}  db\n";
            }

            MessageBox.Show(message, "Feladás elkészült!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Errors are shown but not rethrown, so the dialog still closes after the files were
        /// created even when the settings could not be saved.
        /// </summary>
        private void SaveAccountingConstantsToDatabase()
        {
            try
            {
                Database.UpdateAccountingConstants(importParameter.AccountingConstants);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("Az adatbázis nem elérhető! A beállítások (naplók és főkönyvi számok) mentése sikertelen.", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// components owns the ErrorProvider created in the constructor, so disposing it here frees
        /// that as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every accounting field starts disabled and the VAT-key radio button starts checked; Load
        /// and the handlers change that later. ControlBox is off, so there is no title-bar close
        /// button. MaxLength is 7 for the analytics number, 8 for ledger accounts and 1 for
        /// journals. Load, KeyDown and FormClosing are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            feladasiFajlokLetrehozasaButton = new Button();
            cancelButton = new Button();
            importProgressBar = new ProgressBar();
            tableLayoutPanel3 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            label1 = new Label();
            analyticsNumberTextBox = new TextBox();
            penzforgalmiAfaCheckBox = new CheckBox();
            groupBox2 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            infoLabel = new Label();
            tableLayoutPanel6 = new TableLayoutPanel();
            tableLayoutPanel7 = new TableLayoutPanel();
            negativeRoundingLedgerAccountTextBox = new TextBox();
            negativeRoundingLedgerAccountLabel = new Label();
            customerLedgerAccountTextBox = new TextBox();
            customerLedgerAccountLabel = new Label();
            customerJournalLabel = new Label();
            customerJournalTextBox = new TextBox();
            positiveRoundingLedgerAccountLabel = new Label();
            positiveRoundingLedgerAccountTextBox = new TextBox();
            tableLayoutPanel8 = new TableLayoutPanel();
            importToCashOnHandJournalCheckBox = new CheckBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            cashOnHandLedgerAccountTextBox = new TextBox();
            cashOnHandJournalLabel = new Label();
            cashOnHandLedgerAccountLabel = new Label();
            cashOnHandJournalTextBox = new TextBox();
            setMethodOfPaymentsButton = new Button();
            tableLayoutPanel10 = new TableLayoutPanel();
            revenueBrokenDownByVATKeyRadioButton = new RadioButton();
            revenueBrokenDownByMethodOfPaymentsRadioButton = new RadioButton();
            revenueBrokenDownByVATKeyButton = new Button();
            revenueBrokenDownByMethodOfPaymentsButton = new Button();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            groupBox2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(576, 448);
            tableLayoutPanel1.TabIndex = 0;

            // tableLayoutPanel2
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 1, 0);
            tableLayoutPanel2.Controls.Add(importProgressBar, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(4, 400);
            tableLayoutPanel2.Margin = new Padding(4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(568, 44);
            tableLayoutPanel2.TabIndex = 0;

            // flowLayoutPanel1
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(feladasiFajlokLetrehozasaButton);
            flowLayoutPanel1.Controls.Add(cancelButton);
            flowLayoutPanel1.Location = new Point(207, 4);
            flowLayoutPanel1.Margin = new Padding(4);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(357, 36);
            flowLayoutPanel1.TabIndex = 0;
            flowLayoutPanel1.WrapContents = false;

            // feladasiFajlokLetrehozasaButton
            feladasiFajlokLetrehozasaButton.AutoSize = true;
            feladasiFajlokLetrehozasaButton.Location = new Point(4, 4);
            feladasiFajlokLetrehozasaButton.Margin = new Padding(4);
            feladasiFajlokLetrehozasaButton.Name = "feladasiFajlokLetrehozasaButton";
            feladasiFajlokLetrehozasaButton.Size = new Size(241, 28);
            feladasiFajlokLetrehozasaButton.TabIndex = 0;
            feladasiFajlokLetrehozasaButton.Text = "Feladási fájlok létrehozása (Ctrl + Ent)";
            feladasiFajlokLetrehozasaButton.UseVisualStyleBackColor = true;
            feladasiFajlokLetrehozasaButton.Click += CreateImportFilesButton_Click;

            // cancelButton
            cancelButton.AutoSize = true;
            cancelButton.Location = new Point(253, 4);
            cancelButton.Margin = new Padding(4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 28);
            cancelButton.TabIndex = 0;
            cancelButton.Text = "Mégse (Esc)";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;

            // importProgressBar
            importProgressBar.Anchor = AnchorStyles.Left;
            importProgressBar.Location = new Point(3, 10);
            importProgressBar.Name = "importProgressBar";
            importProgressBar.Size = new Size(100, 23);
            importProgressBar.TabIndex = 1;
            importProgressBar.Visible = false;

            // tableLayoutPanel3
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel3.Controls.Add(groupBox2, 0, 1);
            tableLayoutPanel3.Location = new Point(3, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(570, 390);
            tableLayoutPanel3.TabIndex = 1;

            // groupBox1
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.AutoSize = true;
            groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(tableLayoutPanel4);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(564, 102);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Analitika beállítása";

            // tableLayoutPanel4
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.Controls.Add(flowLayoutPanel2, 0, 0);
            tableLayoutPanel4.Controls.Add(penzforgalmiAfaCheckBox, 0, 1);
            tableLayoutPanel4.Location = new Point(6, 21);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.Size = new Size(254, 60);
            tableLayoutPanel4.TabIndex = 0;

            // flowLayoutPanel2
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.Controls.Add(label1);
            flowLayoutPanel2.Controls.Add(analyticsNumberTextBox);
            flowLayoutPanel2.Location = new Point(3, 3);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(243, 28);
            flowLayoutPanel2.TabIndex = 0;
            flowLayoutPanel2.WrapContents = false;

            // label1
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(3, 6);
            label1.Name = "label1";
            label1.Size = new Size(149, 16);
            label1.TabIndex = 0;
            label1.Text = "Kezdő számla sorszám:";

            // analyticsNumberTextBox
            analyticsNumberTextBox.Anchor = AnchorStyles.Left;
            analyticsNumberTextBox.Location = new Point(158, 3);
            analyticsNumberTextBox.Margin = new Padding(3, 3, 15, 3);
            analyticsNumberTextBox.MaxLength = 7;
            analyticsNumberTextBox.Name = "analyticsNumberTextBox";
            analyticsNumberTextBox.ShortcutsEnabled = false;
            analyticsNumberTextBox.Size = new Size(70, 22);
            analyticsNumberTextBox.TabIndex = 1;
            analyticsNumberTextBox.TextAlign = HorizontalAlignment.Center;

            // penzforgalmiAfaCheckBox
            penzforgalmiAfaCheckBox.AutoSize = true;
            penzforgalmiAfaCheckBox.Location = new Point(3, 37);
            penzforgalmiAfaCheckBox.Name = "penzforgalmiAfaCheckBox";
            penzforgalmiAfaCheckBox.Size = new Size(248, 20);
            penzforgalmiAfaCheckBox.TabIndex = 1;
            penzforgalmiAfaCheckBox.Text = "A cég pénzforgalmi áfa szerint adózik";
            penzforgalmiAfaCheckBox.UseVisualStyleBackColor = true;

            // groupBox2
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.AutoSize = true;
            groupBox2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox2.Controls.Add(tableLayoutPanel5);
            groupBox2.Location = new Point(3, 111);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(564, 276);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Könyvelés beállítása";

            // tableLayoutPanel5
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel5.Controls.Add(infoLabel, 0, 1);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel6, 0, 0);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel10, 0, 2);
            tableLayoutPanel5.Location = new Point(9, 21);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.Size = new Size(549, 234);
            tableLayoutPanel5.TabIndex = 0;

            // infoLabel
            infoLabel.AutoSize = true;
            infoLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            infoLabel.ForeColor = Color.Red;
            infoLabel.Location = new Point(3, 132);
            infoLabel.Name = "infoLabel";
            infoLabel.Size = new Size(541, 32);
            infoLabel.TabIndex = 1;
            infoLabel.Text = "Az árbevétel fizetési mód szerint nem bontható, mert a beolvasott xml fájl nem\r\ntartalmazza a fizetési módokat!";
            infoLabel.Visible = false;

            // tableLayoutPanel6
            tableLayoutPanel6.AutoSize = true;
            tableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel6.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel8, 1, 0);
            tableLayoutPanel6.Location = new Point(3, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle());
            tableLayoutPanel6.Size = new Size(543, 126);
            tableLayoutPanel6.TabIndex = 0;

            // tableLayoutPanel7
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel7.Controls.Add(negativeRoundingLedgerAccountTextBox, 1, 3);
            tableLayoutPanel7.Controls.Add(negativeRoundingLedgerAccountLabel, 0, 3);
            tableLayoutPanel7.Controls.Add(customerLedgerAccountTextBox, 1, 1);
            tableLayoutPanel7.Controls.Add(customerLedgerAccountLabel, 0, 1);
            tableLayoutPanel7.Controls.Add(customerJournalLabel, 0, 0);
            tableLayoutPanel7.Controls.Add(customerJournalTextBox, 1, 0);
            tableLayoutPanel7.Controls.Add(positiveRoundingLedgerAccountLabel, 0, 2);
            tableLayoutPanel7.Controls.Add(positiveRoundingLedgerAccountTextBox, 1, 2);
            tableLayoutPanel7.Location = new Point(3, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 4;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.Size = new Size(303, 112);
            tableLayoutPanel7.TabIndex = 0;

            // negativeRoundingLedgerAccountTextBox
            negativeRoundingLedgerAccountTextBox.Enabled = false;
            negativeRoundingLedgerAccountTextBox.Location = new Point(213, 87);
            negativeRoundingLedgerAccountTextBox.Margin = new Padding(3, 3, 20, 3);
            negativeRoundingLedgerAccountTextBox.MaxLength = 8;
            negativeRoundingLedgerAccountTextBox.Name = "negativeRoundingLedgerAccountTextBox";
            negativeRoundingLedgerAccountTextBox.ShortcutsEnabled = false;
            negativeRoundingLedgerAccountTextBox.Size = new Size(70, 22);
            negativeRoundingLedgerAccountTextBox.TabIndex = 7;
            negativeRoundingLedgerAccountTextBox.TextAlign = HorizontalAlignment.Center;

            // negativeRoundingLedgerAccountLabel
            negativeRoundingLedgerAccountLabel.Anchor = AnchorStyles.Right;
            negativeRoundingLedgerAccountLabel.AutoSize = true;
            negativeRoundingLedgerAccountLabel.Enabled = false;
            negativeRoundingLedgerAccountLabel.Location = new Point(3, 90);
            negativeRoundingLedgerAccountLabel.Name = "negativeRoundingLedgerAccountLabel";
            negativeRoundingLedgerAccountLabel.Size = new Size(204, 16);
            negativeRoundingLedgerAccountLabel.TabIndex = 6;
            negativeRoundingLedgerAccountLabel.Text = "Kerekítés veszteség főkönyvi sz.:";

            // customerLedgerAccountTextBox
            customerLedgerAccountTextBox.Enabled = false;
            customerLedgerAccountTextBox.Location = new Point(213, 31);
            customerLedgerAccountTextBox.Margin = new Padding(3, 3, 20, 3);
            customerLedgerAccountTextBox.MaxLength = 8;
            customerLedgerAccountTextBox.Name = "customerLedgerAccountTextBox";
            customerLedgerAccountTextBox.ShortcutsEnabled = false;
            customerLedgerAccountTextBox.Size = new Size(70, 22);
            customerLedgerAccountTextBox.TabIndex = 3;
            customerLedgerAccountTextBox.TextAlign = HorizontalAlignment.Center;

            // customerLedgerAccountLabel
            customerLedgerAccountLabel.Anchor = AnchorStyles.Right;
            customerLedgerAccountLabel.AutoSize = true;
            customerLedgerAccountLabel.Enabled = false;
            customerLedgerAccountLabel.Location = new Point(15, 34);
            customerLedgerAccountLabel.Name = "customerLedgerAccountLabel";
            customerLedgerAccountLabel.Size = new Size(192, 16);
            customerLedgerAccountLabel.TabIndex = 2;
            customerLedgerAccountLabel.Text = "Belföldi vevők főkönyvi száma:";

            // customerJournalLabel
            customerJournalLabel.Anchor = AnchorStyles.Right;
            customerJournalLabel.AutoSize = true;
            customerJournalLabel.Enabled = false;
            customerJournalLabel.Location = new Point(127, 6);
            customerJournalLabel.Name = "customerJournalLabel";
            customerJournalLabel.Size = new Size(80, 16);
            customerJournalLabel.TabIndex = 0;
            customerJournalLabel.Text = "Vevő napló:";

            // customerJournalTextBox
            customerJournalTextBox.Enabled = false;
            customerJournalTextBox.Location = new Point(213, 3);
            customerJournalTextBox.MaxLength = 1;
            customerJournalTextBox.Name = "customerJournalTextBox";
            customerJournalTextBox.ShortcutsEnabled = false;
            customerJournalTextBox.Size = new Size(30, 22);
            customerJournalTextBox.TabIndex = 1;
            customerJournalTextBox.TextAlign = HorizontalAlignment.Center;

            // positiveRoundingLedgerAccountLabel
            positiveRoundingLedgerAccountLabel.Anchor = AnchorStyles.Right;
            positiveRoundingLedgerAccountLabel.AutoSize = true;
            positiveRoundingLedgerAccountLabel.Enabled = false;
            positiveRoundingLedgerAccountLabel.Location = new Point(8, 62);
            positiveRoundingLedgerAccountLabel.Name = "positiveRoundingLedgerAccountLabel";
            positiveRoundingLedgerAccountLabel.Size = new Size(199, 16);
            positiveRoundingLedgerAccountLabel.TabIndex = 4;
            positiveRoundingLedgerAccountLabel.Text = "Kerekítés nyereség főkönyvi sz.:";

            // positiveRoundingLedgerAccountTextBox
            positiveRoundingLedgerAccountTextBox.Enabled = false;
            positiveRoundingLedgerAccountTextBox.Location = new Point(213, 59);
            positiveRoundingLedgerAccountTextBox.Margin = new Padding(3, 3, 20, 3);
            positiveRoundingLedgerAccountTextBox.MaxLength = 8;
            positiveRoundingLedgerAccountTextBox.Name = "positiveRoundingLedgerAccountTextBox";
            positiveRoundingLedgerAccountTextBox.ShortcutsEnabled = false;
            positiveRoundingLedgerAccountTextBox.Size = new Size(70, 22);
            positiveRoundingLedgerAccountTextBox.TabIndex = 5;
            positiveRoundingLedgerAccountTextBox.TextAlign = HorizontalAlignment.Center;

            // tableLayoutPanel8
            tableLayoutPanel8.AutoSize = true;
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(importToCashOnHandJournalCheckBox, 0, 0);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel9, 0, 1);
            tableLayoutPanel8.Controls.Add(setMethodOfPaymentsButton, 0, 2);
            tableLayoutPanel8.Location = new Point(312, 3);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 3;
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.Size = new Size(228, 120);
            tableLayoutPanel8.TabIndex = 1;

            // importToCashOnHandJournalCheckBox
            importToCashOnHandJournalCheckBox.AutoSize = true;
            importToCashOnHandJournalCheckBox.Enabled = false;
            importToCashOnHandJournalCheckBox.Location = new Point(3, 3);
            importToCashOnHandJournalCheckBox.Name = "importToCashOnHandJournalCheckBox";
            importToCashOnHandJournalCheckBox.Size = new Size(153, 20);
            importToCashOnHandJournalCheckBox.TabIndex = 0;
            importToCashOnHandJournalCheckBox.Text = "Feladás pénztárba is";
            importToCashOnHandJournalCheckBox.UseVisualStyleBackColor = true;
            importToCashOnHandJournalCheckBox.CheckedChanged += ImportToCashOnHandJournal_CheckedChanged;

            // tableLayoutPanel9
            tableLayoutPanel9.AutoSize = true;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.Controls.Add(cashOnHandLedgerAccountTextBox, 1, 1);
            tableLayoutPanel9.Controls.Add(cashOnHandJournalLabel, 0, 0);
            tableLayoutPanel9.Controls.Add(cashOnHandLedgerAccountLabel, 0, 1);
            tableLayoutPanel9.Controls.Add(cashOnHandJournalTextBox, 1, 0);
            tableLayoutPanel9.Location = new Point(3, 29);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.Size = new Size(222, 56);
            tableLayoutPanel9.TabIndex = 1;

            // cashOnHandLedgerAccountTextBox
            cashOnHandLedgerAccountTextBox.Enabled = false;
            cashOnHandLedgerAccountTextBox.Location = new Point(137, 31);
            cashOnHandLedgerAccountTextBox.Margin = new Padding(3, 3, 15, 3);
            cashOnHandLedgerAccountTextBox.MaxLength = 8;
            cashOnHandLedgerAccountTextBox.Name = "cashOnHandLedgerAccountTextBox";
            cashOnHandLedgerAccountTextBox.ShortcutsEnabled = false;
            cashOnHandLedgerAccountTextBox.Size = new Size(70, 22);
            cashOnHandLedgerAccountTextBox.TabIndex = 3;
            cashOnHandLedgerAccountTextBox.TextAlign = HorizontalAlignment.Center;

            // cashOnHandJournalLabel
            cashOnHandJournalLabel.Anchor = AnchorStyles.Right;
            cashOnHandJournalLabel.AutoSize = true;
            cashOnHandJournalLabel.Enabled = false;
            cashOnHandJournalLabel.Location = new Point(38, 6);
            cashOnHandJournalLabel.Name = "cashOnHandJournalLabel";
            cashOnHandJournalLabel.Size = new Size(93, 16);
            cashOnHandJournalLabel.TabIndex = 0;
            cashOnHandJournalLabel.Text = "Pénztár napló:";

            // cashOnHandLedgerAccountLabel
            cashOnHandLedgerAccountLabel.Anchor = AnchorStyles.Right;
            cashOnHandLedgerAccountLabel.AutoSize = true;
            cashOnHandLedgerAccountLabel.Enabled = false;
            cashOnHandLedgerAccountLabel.Location = new Point(3, 34);
            cashOnHandLedgerAccountLabel.Name = "cashOnHandLedgerAccountLabel";
            cashOnHandLedgerAccountLabel.Size = new Size(128, 16);
            cashOnHandLedgerAccountLabel.TabIndex = 1;
            cashOnHandLedgerAccountLabel.Text = "Pénztár főkönyvi sz.:";

            // cashOnHandJournalTextBox
            cashOnHandJournalTextBox.Enabled = false;
            cashOnHandJournalTextBox.Location = new Point(137, 3);
            cashOnHandJournalTextBox.MaxLength = 1;
            cashOnHandJournalTextBox.Name = "cashOnHandJournalTextBox";
            cashOnHandJournalTextBox.ShortcutsEnabled = false;
            cashOnHandJournalTextBox.Size = new Size(30, 22);
            cashOnHandJournalTextBox.TabIndex = 2;
            cashOnHandJournalTextBox.TextAlign = HorizontalAlignment.Center;

            // setMethodOfPaymentsButton
            setMethodOfPaymentsButton.AutoSize = true;
            setMethodOfPaymentsButton.Location = new Point(3, 91);
            setMethodOfPaymentsButton.Name = "setMethodOfPaymentsButton";
            setMethodOfPaymentsButton.Size = new Size(222, 26);
            setMethodOfPaymentsButton.TabIndex = 2;
            setMethodOfPaymentsButton.Text = "Fizetési módok beállítása (Ctrl + F)";
            setMethodOfPaymentsButton.UseVisualStyleBackColor = true;
            setMethodOfPaymentsButton.Click += SetMethodOfPaymentsButton_Click;

            // tableLayoutPanel10
            tableLayoutPanel10.AutoSize = true;
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel10.Controls.Add(revenueBrokenDownByVATKeyRadioButton, 0, 0);
            tableLayoutPanel10.Controls.Add(revenueBrokenDownByMethodOfPaymentsRadioButton, 0, 1);
            tableLayoutPanel10.Controls.Add(revenueBrokenDownByVATKeyButton, 1, 0);
            tableLayoutPanel10.Controls.Add(revenueBrokenDownByMethodOfPaymentsButton, 1, 1);
            tableLayoutPanel10.Location = new Point(3, 167);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 2;
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.RowStyles.Add(new RowStyle());
            tableLayoutPanel10.Size = new Size(440, 64);
            tableLayoutPanel10.TabIndex = 2;

            // revenueBrokenDownByVATKeyRadioButton
            revenueBrokenDownByVATKeyRadioButton.Anchor = AnchorStyles.Left;
            revenueBrokenDownByVATKeyRadioButton.AutoSize = true;
            revenueBrokenDownByVATKeyRadioButton.Checked = true;
            revenueBrokenDownByVATKeyRadioButton.Enabled = false;
            revenueBrokenDownByVATKeyRadioButton.Location = new Point(3, 6);
            revenueBrokenDownByVATKeyRadioButton.Name = "revenueBrokenDownByVATKeyRadioButton";
            revenueBrokenDownByVATKeyRadioButton.Size = new Size(228, 20);
            revenueBrokenDownByVATKeyRadioButton.TabIndex = 0;
            revenueBrokenDownByVATKeyRadioButton.TabStop = true;
            revenueBrokenDownByVATKeyRadioButton.Text = "Árbevétel áfa kulcs szerint bontva ";
            revenueBrokenDownByVATKeyRadioButton.UseVisualStyleBackColor = true;
            revenueBrokenDownByVATKeyRadioButton.CheckedChanged += RevenueBrokenDownByVATKeyRadioButton_CheckedChanged;

            // revenueBrokenDownByMethodOfPaymentsRadioButton
            revenueBrokenDownByMethodOfPaymentsRadioButton.Anchor = AnchorStyles.Left;
            revenueBrokenDownByMethodOfPaymentsRadioButton.AutoSize = true;
            revenueBrokenDownByMethodOfPaymentsRadioButton.Enabled = false;
            revenueBrokenDownByMethodOfPaymentsRadioButton.Location = new Point(3, 38);
            revenueBrokenDownByMethodOfPaymentsRadioButton.Name = "revenueBrokenDownByMethodOfPaymentsRadioButton";
            revenueBrokenDownByMethodOfPaymentsRadioButton.Size = new Size(243, 20);
            revenueBrokenDownByMethodOfPaymentsRadioButton.TabIndex = 1;
            revenueBrokenDownByMethodOfPaymentsRadioButton.Text = "Árbevétel fizetési mód szerint bontva";
            revenueBrokenDownByMethodOfPaymentsRadioButton.UseVisualStyleBackColor = true;
            revenueBrokenDownByMethodOfPaymentsRadioButton.CheckedChanged += RevenueBrokenDownByMethodOfPaymentsRadioButton_CheckedChanged;

            // revenueBrokenDownByVATKeyButton
            revenueBrokenDownByVATKeyButton.AutoSize = true;
            revenueBrokenDownByVATKeyButton.Enabled = false;
            revenueBrokenDownByVATKeyButton.Location = new Point(252, 3);
            revenueBrokenDownByVATKeyButton.Name = "revenueBrokenDownByVATKeyButton";
            revenueBrokenDownByVATKeyButton.Size = new Size(185, 26);
            revenueBrokenDownByVATKeyButton.TabIndex = 2;
            revenueBrokenDownByVATKeyButton.Text = "Főkönyvi számok beállítása";
            revenueBrokenDownByVATKeyButton.UseVisualStyleBackColor = true;
            revenueBrokenDownByVATKeyButton.Click += RevenueBrokenDownByVATKeyButton_Click;

            // revenueBrokenDownByMethodOfPaymentsButton
            revenueBrokenDownByMethodOfPaymentsButton.AutoSize = true;
            revenueBrokenDownByMethodOfPaymentsButton.Enabled = false;
            revenueBrokenDownByMethodOfPaymentsButton.Location = new Point(252, 35);
            revenueBrokenDownByMethodOfPaymentsButton.Name = "revenueBrokenDownByMethodOfPaymentsButton";
            revenueBrokenDownByMethodOfPaymentsButton.Size = new Size(185, 26);
            revenueBrokenDownByMethodOfPaymentsButton.TabIndex = 2;
            revenueBrokenDownByMethodOfPaymentsButton.Text = "Főkönyvi számok beállítása";
            revenueBrokenDownByMethodOfPaymentsButton.UseVisualStyleBackColor = true;
            revenueBrokenDownByMethodOfPaymentsButton.Click += RevenueBrokenDownByMethodOfPaymentsButton_Click;

            // ImportForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(882, 585);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new Padding(4);
            Name = "ImportForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Feladás beállítása és létrehozása";
            FormClosing += ImportForm_FormClosing;
            Load += ImportForm_Load;
            KeyDown += ImportForm_KeyDown;

            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
