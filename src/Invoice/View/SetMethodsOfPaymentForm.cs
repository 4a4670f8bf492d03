/*
 * Shows one row per entry of the given dictionary. Each row has the payment method text from the
 * file as a label and a drop-down of the accounting program's payment codes, preselected at the
 * entry's current code. Saving writes each row's chosen code back into the same dictionary the
 * caller passed, so the caller reads the result after the form closes. Cancelling, or pressing
 * Esc, closes the form without writing anything. Drop-down positions and codes are tied to each
 * other only through the order of codeNames.
 */
using Converter.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Invoice.View
{
    /// <summary>
    /// Maps each payment method text read from the file to a payment method code of the
    /// accounting program, writing into the dictionary it was given.
    /// </summary>
    public class SetMethodsOfPaymentForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both the drop-down items and the code read back on saving enumerate this one dictionary,
        /// so item position n stands for its n-th key; choosing the second item, for example, gives
        /// TRANSFER_PAYMENT_CODE.
        /// </summary>
        private static readonly Dictionary<string, string> codeNames = new Dictionary<string, string>()
        {
            { GlobalStrings.BILLS_FOR_COLLECTION_PAYMENT_CODE, "Inkasszó" },
            { GlobalStrings.TRANSFER_PAYMENT_CODE, "Átutalás" },
            { GlobalStrings.CHEQUE_PAYMENT_CODE, "Csekk" },
            { GlobalStrings.CASH_PAYMENT_CODE, "Készpénz" },
            { GlobalStrings.CASH_ON_DELIVERY_PAYMENT_CODE, "Utánvét" },
            { GlobalStrings.CREDIT_CARD_PAYMENT_CODE, "Hitelkártya" },
            { GlobalStrings.COMPENSATION_PAYMENT_CODE, "Kompenzáció" },
            { GlobalStrings.OTHER_PAYMENT_CODE, "Egyéb" },
            { GlobalStrings.BANK_CARD_PAYMENT_CODE, "Bankkártya" },
            { GlobalStrings.DEFERRED_CASH_PAYMENT_CODE, "Halasztott készpénz" },
            { GlobalStrings.PAYPAL_PAYMENT_CODE, "PayPal" },
            { GlobalStrings.SZEP_CARD_PAYMENT_CODE, "SZÉP kártya" },
            { GlobalStrings.VOUCHER_PAYMENT_CODE, "Utalvány" }
        };

        private readonly Dictionary<string, string> methodOfPayments;
        private readonly Dictionary<string, ComboBox> codeComboBoxes = new Dictionary<string, ComboBox>();
        private TableLayoutPanel tableLayoutPanel;
        private Button saveButton;
        private Button cancelButton;

        public SetMethodsOfPaymentForm(Dictionary<string, string> methodOfPayments)
        {
            this.methodOfPayments = methodOfPayments;
            InitializeComponent();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, ComboBox> codeComboBox in codeComboBoxes)
            {
                // This only replaces values and never adds keys, because codeComboBoxes was filled
                // with exactly the keys of methodOfPayments.
                methodOfPayments[codeComboBox.Key] = codeNames.Keys.ElementAt(codeComboBox.Value.SelectedIndex);
            }
            log.Info(GetType().Name + " bezárása");
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " bezárása");
            Close();
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel() { AutoSize = true, ColumnCount = 2, Location = new Point(13, 13) };
            tableLayoutPanel.Controls.Add(new Label() { Text = "Fizetési mód a fájlban", AutoSize = true, Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold) }, 0, tableLayoutPanel.RowCount);
            tableLayoutPanel.Controls.Add(new Label() { Text = "Fizetési mód a könyvelő programban", AutoSize = true, Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold) }, 1, tableLayoutPanel.RowCount++);
            foreach (KeyValuePair<string, string> methodOfPayment in methodOfPayments)
            {
                ComboBox comboBox = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
                comboBox.Items.AddRange(codeNames.Select(c => c.Key + " - " + c.Value).ToArray());
                comboBox.SelectedIndex = codeNames.Keys.ToList().IndexOf(methodOfPayment.Value);
                codeComboBoxes.Add(methodOfPayment.Key, comboBox);
                tableLayoutPanel.Controls.Add(new Label() { Text = methodOfPayment.Key, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tableLayoutPanel.RowCount);
                tableLayoutPanel.Controls.Add(comboBox, 1, tableLayoutPanel.RowCount++);
            }

            saveButton = new Button() { Text = "Mentés", AutoSize = true };
            saveButton.Click += SaveButton_Click;
            cancelButton = new Button() { Text = "Mégse (Esc)", AutoSize = true };
            cancelButton.Click += CancelButton_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true };
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(cancelButton);
            tableLayoutPanel.Controls.Add(buttons, 1, tableLayoutPanel.RowCount++);

            CancelButton = cancelButton;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetMethodsOfPaymentForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Fizetési módok beállítása";
        }
    }
}
