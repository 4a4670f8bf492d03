/*
 * Runs an outgoing-invoice import on a Windows Forms screen: the user picks a file, a date range
 * and a company folder. ImportButton_Click checks both paths, calls the controller and binds the
 * resulting ImportDataTable to the grid. Customer-code assignment then runs at once, and the code
 * and Feladás buttons are enabled only after an import with at least one row. Feladás rejects any
 * row with an empty Vevokod that is not marked as not posted, and otherwise opens ImportForm on
 * the controller's ImportParameter. SetController must be called before the user can click,
 * because every handler reads controller.
 */
using Converter.FrameworkProgram.View;
using Converter.Invoice.Controller;
using Converter.Properties;
using Converter.Resources;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Invoice.View
{
    /// <summary>
    /// The outgoing invoice screen in the main window's cell (0, 0): the file, the date range and
    /// the company folder are chosen here, the invoices read into the grid, customer codes given,
    /// and Feladás opens ImportForm.
    /// </summary>
    public class InvoiceImportUserControl : ImportUserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Given after construction through SetController; the file filter, import, code assignment
        /// and posting all go through it.
        /// </summary>
        private InvoiceImportController controller;

        private TextBox fileNameTextBox;
        private Button browseFileButton;
        private DateTimePicker startDateTimePicker;
        private DateTimePicker endDateTimePicker;
        private TextBox companyFolderTextBox;
        private Button browseCompanyFolderButton;
        private CheckBox internetCustomerCodeCheckBox;
        private Button importButton;
        private Button customerCodesButton;
        private Button feladasButton;
        private Button closeButton;
        private DataGridView invoicesDataGridView;

        public InvoiceImportUserControl(string title, ConverterForm converterForm) : base(converterForm, title)
        {
            InitializeComponent();

            // Defaults to the whole previous month: the start is the first day of the prior month
            // and the end is the day before this month's first. For example, any day in March
            // gives the first to the last day of February, and January gives December of the
            // previous year.
            DateTime firstDayOfTheMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            startDateTimePicker.Value = firstDayOfTheMonth.AddMonths(-1);
            endDateTimePicker.Value = firstDayOfTheMonth.AddDays(-1);
            // Both pickers are capped at the last day of Program.YEAR; int.Parse throws if YEAR is
            // not an integer.
            int year = int.Parse(Program.YEAR);
            startDateTimePicker.MaxDate = new DateTime(year, 12, 31);
            endDateTimePicker.MaxDate = new DateTime(year, 12, 31);
            companyFolderTextBox.Text = Program.globalSettings.Drive;
            internetCustomerCodeCheckBox.Checked = Settings.Default.InternetesVevokodHasznalata;
            // The code and posting buttons start disabled, so nothing can be posted before a
            // successful import.
            EnableImportControls(false);
        }

        public void SetController(InvoiceImportController controller)
        {
            this.controller = controller;
        }

        private void EnableImportControls(bool enabled)
        {
            customerCodesButton.Enabled = enabled;
            feladasButton.Enabled = enabled;
        }

        private void BrowseFileButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog() { Filter = controller.FileFilter })
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileNameTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void BrowseCompanyFolderButton_Click(object sender, EventArgs e)
        {
            BrowseCompanyFolder(companyFolderTextBox);
        }

        private void InternetCustomerCodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is saved at once, so the next session starts with the same setting.
            Settings.Default.InternetesVevokodHasznalata = internetCustomerCodeCheckBox.Checked;
            Settings.Default.Save();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            // Disabling the buttons and clearing the grid first means a failed or empty import
            // leaves nothing from an earlier run that could be posted.
            EnableImportControls(false);
            invoicesDataGridView.DataSource = null;
            if (!File.Exists(fileNameTextBox.Text))
            {
                MessageBox.Show("Nem választotta ki az importálandó fájlt vagy a fájl nem található!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(companyFolderTextBox.Text))
            {
                MessageBox.Show("Nem választotta ki a cég könyvtárát vagy a könyvtár nem található!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Only the Date parts are passed, so a time of day left in the pickers cannot
                // narrow the range.
                controller.Import(fileNameTextBox.Text, startDateTimePicker.Value.Date, endDateTimePicker.Value.Date, companyFolderTextBox.Text);
            }
            catch (Exception ex)
            {
                // Any exception from the import is logged and shown with one message that names
                // both likely causes, an unreadable file or an unreachable customer master.
                log.Error(ex);
                MessageBox.Show("A fájl beolvasása sikertelen! A hiba lehetséges okai:" + Environment.NewLine +
                    "- A fájl nem a kiválasztott típusú, vagy sérült." + Environment.NewLine +
                    "- A cég könyvtárában nem érhető el a könyvelő program vevőtörzse.", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty result is a warning, not an error, and the buttons stay disabled.
            if (controller.ImportParameter.ImportDataTable.Rows.Count == 0)
            {
                MessageBox.Show("A fájl a megadott időszakban nem tartalmaz feladható számlát!", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ShowInvoices(controller.ImportParameter.ImportDataTable);
            EnableImportControls(true);
            // Code assignment runs right after loading through the same handler the button uses.
            CustomerCodesButton_Click(sender, e);
        }

        private void ShowInvoices(DataTable invoices)
        {
            invoicesDataGridView.DataSource = invoices;
            foreach (DataGridViewColumn column in invoicesDataGridView.Columns)
            {
                // Only the not-posted flag column is editable; every other column is read-only.
                column.ReadOnly = column.Name != GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME;
            }
            invoicesDataGridView.Columns[GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME].HeaderText = "Nem kerül feladásba";
            invoicesDataGridView.Columns[GlobalStrings.CUSTOMER_CODE_COLUMN_NAME].HeaderText = GlobalStrings.CUSTOMER_CODE_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.COMPANY_NAME_COLUMN_NAME].HeaderText = GlobalStrings.COMPANY_NAME_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.TAX_NUMBER_COLUMN_NAME].HeaderText = GlobalStrings.TAX_NUMBER_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.ZIP_CODE_COLUMN_NAME].HeaderText = GlobalStrings.ZIP_CODE_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.CITY_COLUMN_NAME].HeaderText = GlobalStrings.CITY_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.STREET_NAME_COLUMN_NAME].HeaderText = GlobalStrings.STREET_NAME_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.STREET_TYPE_COLUMN_NAME].HeaderText = GlobalStrings.STREET_TYPE_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.STREET_NUMBER_COLUMN_NAME].HeaderText = GlobalStrings.STREET_NUMBER_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.INVOICE_NUMBER_COLUMN_NAME].HeaderText = GlobalStrings.INVOICE_NUMBER_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.NET_TOTAL_COLUMN_NAME].HeaderText = GlobalStrings.NET_TOTAL_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.VAT_TOTAL_COLUMN_NAME].HeaderText = GlobalStrings.VAT_TOTAL_COLUMN_HEADER_TEXT;
            invoicesDataGridView.Columns[GlobalStrings.GROSS_TOTAL_COLUMN_NAME].HeaderText = GlobalStrings.GROSS_TOTAL_COLUMN_HEADER_TEXT;
            // The TEMP_COLUMN_NAME column stays bound to the table but is hidden.
            invoicesDataGridView.Columns[GlobalStrings.TEMP_COLUMN_NAME].Visible = false;
        }

        private void CustomerCodesButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, such as a just-ticked flag, so the
            // controller sees the current values.
            invoicesDataGridView.EndEdit();
            controller.ImportParameter.IsFillAutomaticalWithInternetCustomerCode = internetCustomerCodeCheckBox.Checked;
            // False means assignment was stopped. Rows keep whatever codes they already have, and
            // Feladás later blocks any row that still has none.
            if (!controller.AssignCustomerCodes())
            {
                MessageBox.Show("A vevőkódok kiosztása megszakítva. A vevőkód nélküli számlák nem adhatók fel.", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FeladasButton_Click(object sender, EventArgs e)
        {
            invoicesDataGridView.EndEdit();
            // The filter uses the literal column names Vevokod and NemKerulFeladasba rather than
            // the GlobalStrings constants, so renaming those columns must update this string too.
            // Only the first matching invoice is reported.
            DataRow[] withoutCode = controller.ImportParameter.ImportDataTable.Select("Vevokod='' AND NemKerulFeladasba = false");
            if (withoutCode.Length != 0)
            {
                MessageBox.Show($"A(z) {withoutCode[0][GlobalStrings.INVOICE_NUMBER_COLUMN_NAME]} számú számlának nincs vevőkódja! Adja meg a vevőkódokat, vagy jelölje a számlát, hogy nem kerül feladásba.", "Hiányzó vevőkód!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ImportForm is shown modally and disposed when it closes.
            using (ImportForm importForm = new ImportForm(this, controller.ImportParameter))
            {
                importForm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            fileNameTextBox = new TextBox() { Width = 500 };
            browseFileButton = NewButton("Tallóz...", BrowseFileButton_Click);
            startDateTimePicker = new DateTimePicker() { Format = DateTimePickerFormat.Short, Width = 110 };
            endDateTimePicker = new DateTimePicker() { Format = DateTimePickerFormat.Short, Width = 110 };
            companyFolderTextBox = new TextBox() { Width = 500 };
            browseCompanyFolderButton = NewButton("Tallóz...", BrowseCompanyFolderButton_Click);
            internetCustomerCodeCheckBox = new CheckBox() { Text = "Adószám nélküli vevőknél az internetes vevők kódjának használata", AutoSize = true };
            internetCustomerCodeCheckBox.CheckedChanged += InternetCustomerCodeCheckBox_CheckedChanged;
            importButton = NewButton("Beolvasás", ImportButton_Click);
            customerCodesButton = NewButton("Vevőkódok kiosztása", CustomerCodesButton_Click);
            feladasButton = NewButton("Feladás", FeladasButton_Click);
            closeButton = NewButton("Bezárás", CloseButton_Click);
            invoicesDataGridView = NewGrid();

            AddRow("Fájl:", Flow(fileNameTextBox, browseFileButton));
            AddRow("Időszak:", Flow(startDateTimePicker, new Label() { Text = "-", AutoSize = true, Anchor = AnchorStyles.Left }, endDateTimePicker));
            AddRow("A cég könyvtára:", Flow(companyFolderTextBox, browseCompanyFolderButton));
            AddRow(null, internetCustomerCodeCheckBox);
            AddRow(null, Flow(importButton, customerCodesButton, feladasButton, closeButton));
            AddFillingRow(invoicesDataGridView);
            Name = "InvoiceImportUserControl";
        }
    }
}
