/*
 * Edits one ledger account number for each payment method, plus the VAT account, in a dialog.
 * InitializeComponent builds one label and text box per entry of accounts. Load fills the boxes
 * from the first row of the accounting constants table. Save validates every box, copies each into
 * the matching AccountingConstants property by reflection and writes the object to the database.
 * Closes started by the user are cancelled; Save and Cancel unhook that guard before closing.
 */
using Converter.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Invoice.View
{
    /// <summary>
    /// Settings dialog for the revenue ledger account of each payment method and the VAT ledger
    /// account used when the revenue is broken down by payment method. Edits go into the
    /// AccountingConstants passed in, then to the database, as in RevenueBrokenDownByVATKeyForm.
    /// </summary>
    public class RevenueBrokenDownByMethodOfPaymentsForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Save writes into this caller-owned object before the database update, so the caller's
        /// object holds the new values even when that update throws.
        /// </summary>
        private readonly AccountingConstants accountingConstants;
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>Label, database column and the AccountingConstants property of each box.</summary>
        private readonly List<Tuple<string, string, string>> accounts = new List<Tuple<string, string, string>>()
        {
            Tuple.Create("Inkasszó árbevétel", GlobalStrings.BILLS_FOR_COLLECTION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.BillsForCollectionRevenueLedgerAccount)),
            Tuple.Create("Átutalás árbevétel", GlobalStrings.TRANSFER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.TransferRevenueLedgerAccount)),
            Tuple.Create("Csekk árbevétel", GlobalStrings.CHEQUE_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.ChequeRevenueLedgerAccount)),
            Tuple.Create("Készpénz árbevétel", GlobalStrings.CASH_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.CashRevenueLedgerAccount)),
            Tuple.Create("Utánvét árbevétel", GlobalStrings.CASH_ON_DELIVERY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.CashOnDeliveryRevenueLedgerAccount)),
            Tuple.Create("Hitelkártya árbevétel", GlobalStrings.CREDIT_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.CreditCardRevenueLedgerAccount)),
            Tuple.Create("Kompenzáció árbevétel", GlobalStrings.COMPENSATION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.CompensationRevenueLedgerAccount)),
            Tuple.Create("Egyéb árbevétel", GlobalStrings.OTHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.OtherRevenueLedgerAccount)),
            Tuple.Create("Bankkártya árbevétel", GlobalStrings.BANK_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.BankCardRevenueLedgerAccount)),
            Tuple.Create("Halasztott készpénz árbevétel", GlobalStrings.DEFERRED_CASH_PAY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.DeferredCashPaymentRevenueLedgerAccount)),
            Tuple.Create("PayPal árbevétel", GlobalStrings.PAYPAL_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.PayPalRevenueLedgerAccount)),
            Tuple.Create("SZÉP kártya árbevétel", GlobalStrings.SZEP_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.SzepCardRevenueLedgerAccount)),
            Tuple.Create("Utalvány árbevétel", GlobalStrings.VOUCHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.VoucherRevenueLedgerAccount)),
            Tuple.Create("Áfa", GlobalStrings.VAT_LEDGER_ACCOUNT_COLUMN_NAME, nameof(AccountingConstants.VatLedgerAccount))
        };
        /// <summary>
        /// Filled in InitializeComponent in the same order as accounts, so textBoxes[i] belongs to
        /// accounts[i]. The two lists must stay in step.
        /// </summary>
        private readonly List<TextBox> textBoxes = new List<TextBox>();
        private TableLayoutPanel tableLayoutPanel;
        private Button saveButton;
        private Button cancelButton;

        public RevenueBrokenDownByMethodOfPaymentsForm(AccountingConstants accountingConstants)
        {
            InitializeComponent();
            this.accountingConstants = accountingConstants;
        }

        private void RevenueBrokenDownByMethodOfPaymentsForm_Load(object sender, EventArgs e)
        {
            try
            {
                log.Info(GetType().Name + " megnyitása");
                DataTable accountingConstantsDataTable = Database.GetAccountingConstants();
                for (int i = 0; i < accounts.Count; i++)
                {
                    // Only the first row of the constants table is read. A null column becomes an
                    // empty box, which then fails validation on save.
                    textBoxes[i].Text = accountingConstantsDataTable.Rows[0].Field<string>(accounts[i].Item2) ?? "";
                }
            }
            catch (Exception exc)
            {
                log.Error(exc);
                MessageBox.Show("Az adatbázisból nem sikerült betölteni az adatokat!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. With MaxLength 8, a box
            // holds at most eight digits.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // An empty string clears the error, so a valid box reports an empty GetError, which
            // Save relies on.
            errorProvider.SetError(textBox, string.IsNullOrEmpty(textBox.Text) ? "Adjon meg egy főkönyvi számot!" : "");
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidateChildren raises Validating on every box, so untouched empty boxes get an
                // error too. Any error stops the save before anything is copied.
                ValidateChildren();
                foreach (TextBox textBox in textBoxes)
                {
                    if (errorProvider.GetError(textBox) != "") return;
                }

                for (int i = 0; i < accounts.Count; i++)
                {
                    // Item3 is built with nameof, so a property rename keeps the lookup working. A
                    // name with no matching property makes GetProperty return null, and the call
                    // then throws into the catch.
                    typeof(AccountingConstants).GetProperty(accounts[i].Item3).SetValue(accountingConstants, textBoxes[i].Text);
                }
                Database.UpdateAccountingConstants(accountingConstants);

                log.Info(GetType().Name + " bezárása");
                // The closing guard is removed first; otherwise it would cancel this Close.
                FormClosing -= RevenueBrokenDownByMethodOfPaymentsForm_FormClosing;
                Close();
            }
            catch (Exception exc)
            {
                log.Error(exc);
                MessageBox.Show("Az adatbázisba nem sikerült elmenteni az adatokat!" + exc.Message, "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " bezárása");
            // Same unhooking as in Save; the accounting constants are left unchanged.
            FormClosing -= RevenueBrokenDownByMethodOfPaymentsForm_FormClosing;
            Close();
        }

        private void RevenueBrokenDownByMethodOfPaymentsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close the user starts, such as Alt+F4, is cancelled. Only the buttons, after
            // unhooking this handler, can close the form.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel() { AutoSize = true, ColumnCount = 2, Location = new Point(13, 13) };
            foreach (Tuple<string, string, string> account in accounts)
            {
                TextBox textBox = new TextBox() { MaxLength = 8, ShortcutsEnabled = false, Size = new Size(70, 22), TextAlign = HorizontalAlignment.Center };
                textBox.KeyPress += TextBox_KeyPress;
                textBox.Validating += TextBox_Validating;
                textBoxes.Add(textBox);
                tableLayoutPanel.RowStyles.Add(new RowStyle());
                tableLayoutPanel.Controls.Add(new Label() { Text = account.Item1 + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, tableLayoutPanel.RowCount);
                tableLayoutPanel.Controls.Add(textBox, 1, tableLayoutPanel.RowCount++);
            }
            saveButton = new Button() { Text = "Mentés", AutoSize = true };
            saveButton.Click += SaveButton_Click;
            cancelButton = new Button() { Text = "Mégse (Esc)", AutoSize = true, DialogResult = DialogResult.Cancel };
            cancelButton.Click += CancelButton_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true };
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(cancelButton);
            tableLayoutPanel.Controls.Add(buttons, 1, tableLayoutPanel.RowCount++);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = cancelButton;
            ControlBox = false;
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "RevenueBrokenDownByMethodOfPaymentsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Árbevétel fizetési mód szerint bontva";
            FormClosing += RevenueBrokenDownByMethodOfPaymentsForm_FormClosing;
            Load += RevenueBrokenDownByMethodOfPaymentsForm_Load;
            Disposed += (sender, e) => errorProvider.Dispose();
        }
    }
}
