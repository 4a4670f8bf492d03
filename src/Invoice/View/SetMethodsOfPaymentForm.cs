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

        private static readonly Dictionary<string, string> codeNames = new Dictionary<string, string>()
        {
            { GlobalStrings.CASH_AGAINT_PAYMENT_CODE, "Inkasszó" },
            { GlobalStrings.TRANSFER_PAYMENT_CODE, "Átutalás" },
            { GlobalStrings.CHEQUE_PAYMENT_CODE, "Csekk" },
            { GlobalStrings.CASH_PAYMENT_CODE, "Készpénz" },
            { GlobalStrings.CASH_OF_DELIVERY_PAYMENT_CODE, "Utánvét" },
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
        private DataGridView methodOfPaymentsDataGridView;
        private DataGridViewComboBoxColumn codeColumn;
        private Button saveButton;
        private Button cancelButton;

        public SetMethodsOfPaymentForm(Dictionary<string, string> methodOfPayments)
        {
            this.methodOfPayments = methodOfPayments;
            InitializeComponent();
            foreach (KeyValuePair<string, string> methodOfPayment in methodOfPayments)
            {
                methodOfPaymentsDataGridView.Rows.Add(methodOfPayment.Key, methodOfPayment.Value + " - " + codeNames[methodOfPayment.Value]);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            methodOfPaymentsDataGridView.EndEdit();
            foreach (DataGridViewRow row in methodOfPaymentsDataGridView.Rows)
            {
                string item = row.Cells[1].Value.ToString();
                methodOfPayments[row.Cells[0].Value.ToString()] = item.Substring(0, item.IndexOf(" - "));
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
            codeColumn = new DataGridViewComboBoxColumn()
            {
                HeaderText = "Fizetési mód a könyvelő programban",
                Width = 260
            };
            codeColumn.Items.AddRange(codeNames.Select(c => c.Key + " - " + c.Value).ToArray());
            methodOfPaymentsDataGridView = new DataGridView()
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                Dock = DockStyle.Fill,
                BackgroundColor = SystemColors.Window
            };
            methodOfPaymentsDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = "Fizetési mód a fájlban", ReadOnly = true, Width = 220 });
            methodOfPaymentsDataGridView.Columns.Add(codeColumn);

            saveButton = new Button() { Text = "Mentés", AutoSize = true };
            saveButton.Click += SaveButton_Click;
            cancelButton = new Button() { Text = "Mégse (Esc)", AutoSize = true };
            cancelButton.Click += CancelButton_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);

            CancelButton = cancelButton;
            ClientSize = new Size(520, 300);
            Controls.Add(methodOfPaymentsDataGridView);
            Controls.Add(buttons);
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
