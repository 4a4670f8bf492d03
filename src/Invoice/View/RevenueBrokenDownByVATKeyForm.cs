/*
 * A dialog for editing the ledger account numbers used for revenue split by VAT rate (27, 18, 5
 * and 0 percent), plus four optional gyujto numbers. On Load it reads the first row returned by
 * Database.GetAccountingConstants into eleven text boxes, which accept only digits. On save, the
 * seven revenue and VAT boxes must be non-empty. The values are then copied into the
 * AccountingConstants instance passed to the constructor and written back through
 * Database.UpdateAccountingConstants. The FormClosing handler blocks user-initiated closes, so the
 * save and cancel handlers detach it before calling Close.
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
    public class RevenueBrokenDownByVATKeyForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds all eleven input boxes, for shared event wiring in Load and for the error check in
        /// SaveButton_Click.
        /// </summary>
        private List<TextBox> textBoxes;
        /// <summary>
        /// Shows an icon beside empty required boxes; SaveButton_Click reads its error text back to
        /// decide whether saving may go ahead.
        /// </summary>
        private ErrorProvider errorProvider;

        /// <summary>
        /// Supplied by the caller and changed in place on save, so the caller sees the new values
        /// through its own reference.
        /// </summary>
        private AccountingConstants accountingConstants;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button saveButton;
        private Button cancelButton;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox gyujto0TextBox;
        private TextBox revenue0LedgerAccountTextBox;
        private TextBox gyujto5TextBox;
        private TextBox vat5LedgerAccountTextBox;
        private TextBox revenue5LedgerAccountTextBox;
        private TextBox gyujto18TextBox;
        private TextBox vat18LedgerAccountTextBox;
        private TextBox revenue18LedgerAccountTextBox;
        private TextBox gyujto27TextBox;
        private TextBox vat27LedgerAccountTextBox;
        private Label label5;
        private Label label4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox revenue27LedgerAccountTextBox;
        private Label label9;

        public RevenueBrokenDownByVATKeyForm(AccountingConstants accountingConstants)
        {
            InitializeComponent();

            // InitializeComponent never touches components, so creating it here still leaves the
            // ErrorProvider owned by it and released in Dispose.
            components = new Container();
            this.errorProvider = new ErrorProvider(components);

            this.accountingConstants = accountingConstants;

            // Revenue boxes come first, then VAT boxes, then gyujto boxes; the 0% rate has a
            // revenue box and a gyujto box but no VAT box.
            textBoxes = new List<TextBox>
            {
                revenue27LedgerAccountTextBox, revenue18LedgerAccountTextBox, revenue5LedgerAccountTextBox, revenue0LedgerAccountTextBox,
                vat27LedgerAccountTextBox, vat18LedgerAccountTextBox, vat5LedgerAccountTextBox,
                gyujto27TextBox, gyujto18TextBox, gyujto5TextBox, gyujto0TextBox
            };
        }

        private void RevenueBrokenDownByVATKeyForm_Load(object sender, EventArgs e)
        {
            try
            {
                log.Info(GetType().Name + " megnyitása");

                foreach (TextBox item in this.textBoxes)
                {
                    // Turning off shortcuts blocks pasting through Ctrl+V or the context menu,
                    // which would otherwise bypass the digit-only KeyPress filter.
                    item.ShortcutsEnabled = false;

                    item.Enter += SelectText;
                    item.Click += SelectText;
                    item.KeyPress += TextBox_KeyPress;
                }

                // Only the seven revenue and VAT boxes are required; the gyujto boxes get no
                // Validating handler, so their error text stays empty.
                revenue27LedgerAccountTextBox.Validating += TextBox_Validating;
                revenue18LedgerAccountTextBox.Validating += TextBox_Validating;
                revenue5LedgerAccountTextBox.Validating += TextBox_Validating;
                revenue0LedgerAccountTextBox.Validating += TextBox_Validating;

                vat27LedgerAccountTextBox.Validating += TextBox_Validating;
                vat18LedgerAccountTextBox.Validating += TextBox_Validating;
                vat5LedgerAccountTextBox.Validating += TextBox_Validating;

                // Only Rows[0] is read; an empty table throws, and the catch below reports the
                // failure while the form stays open.
                DataTable accountingConstantsDataTable = Database.GetAccountingConstants();

                // A DBNull column comes back as null from Field<string>, and the ?? "" turns it
                // into an empty box that then fails validation on save.
                revenue27LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.REVENUE_27_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
                revenue18LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.REVENUE_18_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
                revenue5LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.REVENUE_5_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
                revenue0LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.REVENUE_0_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";

                vat27LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.VAT_27_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
                vat18LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.VAT_18_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
                vat5LedgerAccountTextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.VAT_5_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";

                // Gyujtő számok
                gyujto27TextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.GYUJTO_27_COLUMN_NAME) ?? "";
                gyujto18TextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.GYUJTO_18_COLUMN_NAME) ?? "";
                gyujto5TextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.GYUJTO_5_COLUMN_NAME) ?? "";
                gyujto0TextBox.Text = accountingConstantsDataTable.Rows[0].Field<string>(GlobalStrings.GYUJTO_0_COLUMN_NAME) ?? "";
            }
            catch (Exception exc)
            {
                // The form stays open with whatever boxes were filled before the exception.
                log.Error(exc);
                MessageBox.Show("Az adatbázisból nem sikerült betölteni az adatokat!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selecting all text on focus or click means a typed digit replaces the whole value
        /// instead of being appended.
        /// </summary>
        private void SelectText(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace get through, so editing still works; every
            // other non-digit keystroke is swallowed.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so focus can leave an empty box; the error only surfaces as an
        /// icon and is enforced later in SaveButton_Click.
        /// </summary>
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (string.IsNullOrEmpty(textBox.Text))
            {
                errorProvider.SetError(textBox, "Adjon meg egy főkönyvi számot!");
            }
            else
            {
                errorProvider.SetError(textBox, "");
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidateChildren raises Validating on the required boxes even if the user never
                // focused them, so every box has an up-to-date error state before the check.
                this.ValidateChildren();

                foreach (TextBox textBox in textBoxes)
                {
                    // Any non-empty error aborts without a message. For example, with the 18%
                    // revenue box cleared, its error text is set, the loop returns, nothing is
                    // stored and the form stays open.
                    if (errorProvider.GetError(textBox) != "") return;
                }

                // Fields are copied only after validation succeeds, so a rejected save leaves the
                // shared object unchanged.
                accountingConstants.Pct27RevenueLedgerAccount = revenue27LedgerAccountTextBox.Text;
                accountingConstants.Pct18RevenueLedgerAccount = revenue18LedgerAccountTextBox.Text;
                accountingConstants.Pct5RevenueLedgerAccount = revenue5LedgerAccountTextBox.Text;
                accountingConstants.Pct0RevenueLedgerAccount = revenue0LedgerAccountTextBox.Text;

                accountingConstants.Pct27VatLedgerAccount = vat27LedgerAccountTextBox.Text;
                accountingConstants.Pct18VatLedgerAccount = vat18LedgerAccountTextBox.Text;
                accountingConstants.Pct5VatLedgerAccount = vat5LedgerAccountTextBox.Text;

                // Gyűjtőszámok
                accountingConstants.Gyujto_27 = gyujto27TextBox.Text;
                accountingConstants.Gyujto_18 = gyujto18TextBox.Text;
                accountingConstants.Gyujto_5 = gyujto5TextBox.Text;
                accountingConstants.Gyujto_0 = gyujto0TextBox.Text;

                Database.UpdateAccountingConstants(accountingConstants);

                log.Info(GetType().Name + " bezárása");
                // The FormClosing handler cancels user-initiated closes; detaching it first
                // ensures this Close goes through.
                FormClosing -= RevenueBrokenDownByVATKeyForm_FormClosing;
                Close();
            }
            catch (Exception exc)
            {
                log.Error(exc);
                MessageBox.Show("Az adatbázisba nem sikerült elmenteni az adatokat!" + exc.Message, "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also reached by Esc, because the form's CancelButton is this button. Nothing is written
        /// back to accountingConstants.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " bezárása");
            FormClosing -= RevenueBrokenDownByVATKeyForm_FormClosing;
            Close();
        }

        /// <summary>
        /// KeyPreview lets the form see Ctrl+Enter before the focused text box does, so saving
        /// works from any field.
        /// </summary>
        private void RevenueBrokenDownByVATKeyForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                saveButton.PerformClick();
            }
        }

        private void RevenueBrokenDownByVATKeyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With ControlBox off there is no title-bar close button, and a user close such as
            // Alt+F4 is cancelled, so the dialog can only be left through the two buttons. Other
            // close reasons, such as Windows shutdown, are allowed.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        /// <summary>
        /// Disposing components also disposes the ErrorProvider created in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void SetupLedgerTextBox(TextBox textBox, string name, Point location, int tabIndex)
        {
            textBox.Anchor = AnchorStyles.None;
            textBox.Location = location;
            textBox.Margin = new Padding(5);
            // Together with the digit-only KeyPress filter, this limits each account number to at
            // most 8 digits.
            textBox.MaxLength = 8;
            textBox.Name = name;
            textBox.Size = new Size(70, 22);
            textBox.TabIndex = tabIndex;
            textBox.TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Shared formatting for the header and row labels, so only text, anchor, style and
        /// position differ per label.
        /// </summary>
        private static void SetupLabel(Label label, string name, string text, AnchorStyles anchor, FontStyle fontStyle, Point location, Size size, int tabIndex)
        {
            label.Anchor = anchor;
            label.AutoSize = true;
            label.Font = new Font("Microsoft Sans Serif", 9.75F, fontStyle, GraphicsUnit.Point, 238);
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// Builds a 5-row, 4-column grid. Row 0 holds headers, and rows 1 to 4 hold the 27, 18, 5
        /// and 0 percent rates. Column 0 has the row labels, column 1 the revenue box, column 2 the
        /// VAT box and column 3 the gyujto box, leaving the 0% VAT cell empty. Tab order runs 6 to
        /// 17 row by row, skipping 16 where that box would be. The Load, KeyDown and FormClosing
        /// handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.gyujto0TextBox = new TextBox();
            this.revenue0LedgerAccountTextBox = new TextBox();
            this.gyujto5TextBox = new TextBox();
            this.vat5LedgerAccountTextBox = new TextBox();
            this.revenue5LedgerAccountTextBox = new TextBox();
            this.gyujto18TextBox = new TextBox();
            this.vat18LedgerAccountTextBox = new TextBox();
            this.revenue18LedgerAccountTextBox = new TextBox();
            this.gyujto27TextBox = new TextBox();
            this.vat27LedgerAccountTextBox = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.revenue27LedgerAccountTextBox = new TextBox();
            this.label9 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel1.Location = new Point(13, 13);
            this.tableLayoutPanel1.Margin = new Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            for (int i = 0; i < 3; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            }
            this.tableLayoutPanel1.Size = new Size(542, 203);
            this.tableLayoutPanel1.TabIndex = 0;

            // flowLayoutPanel1
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.saveButton);
            this.flowLayoutPanel1.Controls.Add(this.cancelButton);
            this.flowLayoutPanel1.Location = new Point(308, 167);
            this.flowLayoutPanel1.Margin = new Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(230, 32);
            this.flowLayoutPanel1.TabIndex = 0;

            // saveButton
            this.saveButton.AutoSize = true;
            this.saveButton.Location = new Point(3, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(124, 26);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Mentés (Ctrl + Ent)";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += this.SaveButton_Click;

            // cancelButton
            this.cancelButton.AutoSize = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(133, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(94, 26);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Mégse (Esc)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += this.CancelButton_Click;

            // tableLayoutPanel2
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            }
            this.tableLayoutPanel2.Controls.Add(this.gyujto0TextBox, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.revenue0LedgerAccountTextBox, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.gyujto5TextBox, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.vat5LedgerAccountTextBox, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.revenue5LedgerAccountTextBox, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.gyujto18TextBox, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.vat18LedgerAccountTextBox, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.revenue18LedgerAccountTextBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.gyujto27TextBox, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.vat27LedgerAccountTextBox, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.revenue27LedgerAccountTextBox, 1, 1);
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            for (int i = 0; i < 5; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            }
            this.tableLayoutPanel2.Size = new Size(536, 144);
            this.tableLayoutPanel2.TabIndex = 1;

            // Szövegmezők
            SetupLedgerTextBox(this.gyujto0TextBox, "gyujto0TextBox", new Point(434, 117), 17);
            SetupLedgerTextBox(this.revenue0LedgerAccountTextBox, "revenue0LedgerAccountTextBox", new Point(166, 117), 15);
            SetupLedgerTextBox(this.gyujto5TextBox, "gyujto5TextBox", new Point(434, 85), 14);
            SetupLedgerTextBox(this.vat5LedgerAccountTextBox, "vat5LedgerAccountTextBox", new Point(300, 85), 13);
            SetupLedgerTextBox(this.revenue5LedgerAccountTextBox, "revenue5LedgerAccountTextBox", new Point(166, 85), 12);
            SetupLedgerTextBox(this.gyujto18TextBox, "gyujto18TextBox", new Point(434, 53), 11);
            SetupLedgerTextBox(this.vat18LedgerAccountTextBox, "vat18LedgerAccountTextBox", new Point(300, 53), 10);
            SetupLedgerTextBox(this.revenue18LedgerAccountTextBox, "revenue18LedgerAccountTextBox", new Point(166, 53), 9);
            SetupLedgerTextBox(this.gyujto27TextBox, "gyujto27TextBox", new Point(434, 21), 8);
            SetupLedgerTextBox(this.vat27LedgerAccountTextBox, "vat27LedgerAccountTextBox", new Point(300, 21), 7);
            SetupLedgerTextBox(this.revenue27LedgerAccountTextBox, "revenue27LedgerAccountTextBox", new Point(166, 21), 6);

            // Címkék
            SetupLabel(this.label5, "label5", "27%-os árbevétel", AnchorStyles.Left, FontStyle.Italic, new Point(3, 24), new Size(113, 16), 2);
            SetupLabel(this.label4, "label4", "Gyűjtő *", AnchorStyles.None, FontStyle.Bold, new Point(438, 0), new Size(62, 16), 1);
            SetupLabel(this.label1, "label1", "Megnevezés", AnchorStyles.None, FontStyle.Bold, new Point(19, 0), new Size(96, 16), 0);
            SetupLabel(this.label2, "label2", "Árbevétel számla", AnchorStyles.None, FontStyle.Bold, new Point(137, 0), new Size(128, 16), 0);
            SetupLabel(this.label3, "label3", "Áfa számla", AnchorStyles.None, FontStyle.Bold, new Point(293, 0), new Size(84, 16), 0);
            SetupLabel(this.label6, "label6", "18%-os árbevétel", AnchorStyles.Left, FontStyle.Italic, new Point(3, 56), new Size(113, 16), 3);
            SetupLabel(this.label7, "label7", "5%-os árbevétel", AnchorStyles.Left, FontStyle.Italic, new Point(3, 88), new Size(106, 16), 4);
            SetupLabel(this.label8, "label8", "0%-os árbevétel", AnchorStyles.Left, FontStyle.Italic, new Point(3, 120), new Size(106, 16), 5);

            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 238);
            this.label9.Location = new Point(3, 150);
            this.label9.Name = "label9";
            this.label9.Size = new Size(482, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "* Nem kötelező, csak akkor kell megadni, ha könyvelésben gyűjtőzve vannak  az árbevétel számlák!\r\n";

            // RevenueBrokenDownByVATKeyForm
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(555, 230);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "RevenueBrokenDownByVATKeyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Árbevétel áfa kulcs szerint bontva";
            this.FormClosing += this.RevenueBrokenDownByVATKeyForm_FormClosing;
            this.Load += this.RevenueBrokenDownByVATKeyForm_Load;
            this.KeyDown += this.RevenueBrokenDownByVATKeyForm_KeyDown;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
