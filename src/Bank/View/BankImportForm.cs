/*
 * Lets the user pick one of eleven bank statement formats, a date range and a file, then runs the
 * matching importer and hands the resulting DataTable to the BankImportUserControl passed in by
 * the caller. Load defaults the range to the previous calendar month, and the two picker handlers
 * keep start no later than end. Import checks the path, builds the importer from the checked radio
 * button, reports the row count, and then either fills the control's grid and closes or disables
 * the control's controls and stays open. The FormClosing handler blocks user closes, so both exit
 * paths detach it before calling Close.
 */
using Converter.Bank.Import;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Bank.View
{
    public partial class BankImportForm : Form
    {
        /// <summary>
        /// Receives the imported rows and has its controls enabled after a non-empty import or
        /// disabled after an empty one.
        /// </summary>
        private readonly BankImportUserControl _bankImportUC;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// InitializeComponent must run before any handler touches the pickers, radio buttons or
        /// text box.
        /// </summary>
        public BankImportForm(BankImportUserControl bankImportUserControl)
        {
            this.InitializeComponent();
            this._bankImportUC = bankImportUserControl;
        }

        #region Events

        private void BankImportForm_Load(object sender, EventArgs e)
        {
            log.Info(this.GetType().Name + " megnyitása");
            // Example: any day in March gives a first day of 1 March, so start becomes 1 February
            // and end becomes the day before 1 March, the last day of February.
            DateTime d = DateTime.Today;
            var firstDayOfTheMonth = new DateTime(d.Year, d.Month, 1);

            // Start is set before end; because end still holds its earlier value, the start
            // handler finds no clash here.
            this.startDateTimePicker.Value = firstDayOfTheMonth.AddMonths(-1);
            this.endDateTimePicker.Value = firstDayOfTheMonth.AddDays(-1);

            // Program.YEAR must parse as an integer or int.Parse throws; both pickers are capped
            // at 31 December of that year.
            var year = int.Parse(Program.YEAR);
            this.startDateTimePicker.MaxDate = new DateTime(year, 12, 31);
            this.endDateTimePicker.MaxDate = new DateTime(year, 12, 31);

            // Focuses the K&H e-bank option, which the designer checks by default.
            this.ActiveControl = khXlsImportRadioButton;
        }

        private void TallozButton_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();

            // Each format group gets its own extension filter, so a new radio button has to be
            // added to one of these lists and to BankImportalas as well.
            if (this.khXlsImportRadioButton.Checked || this.cibXlsImportRadioButton.Checked || this.otpXlsImportRadioButton.Checked)
            {
                openFileDialog.Filter = "(*.xls)|*.xls";
            }
            else if (this.otpCsvRadioButton.Checked || this.erste1RadioButton.Checked || this.erste2RadioButton.Checked || this.khElectraRadioButton.Checked || this.budapestBankCsvRadioButton.Checked || this.kinizsiBankRadioButton.Checked)
            {
                openFileDialog.Filter = "(*.csv)|*.csv";
            }
            else if (this.otpDirektXmlRadioButton.Checked || this.granitBankXmlRadioButton.Checked)
            {
                openFileDialog.Filter = "(*.xml)|*.xml";
            }

            // The path box is read-only, so this dialog is the only way to fill it, and a
            // cancelled dialog keeps the previous path.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTextBox.Text = openFileDialog.FileName;
            }
        }

        private void ImportalasButton_Click(object sender, EventArgs e)
        {
            // Any exception from reading the file or filling the grid lands in the catch, is
            // logged, and leaves the form open.
            try
            {
                if (this.HibasImportFajlEleresiUtvonal()) { return; }

                DataTable dt = this.BankImportalas();

                // The count is shown in every case; zero triggers the "no bank items in the given
                // interval" text instead.
                this.MegjelenitBeolvasottSorokSzama(dt.Rows.Count);

                if (dt.Rows.Count != 0)
                {
                    this.FeltoltBankImportDataGridViewEsBezarAblak(dt);
                }
                else
                {
                    // An empty result disables the user control's controls, but the form stays
                    // open for another attempt.
                    this._bankImportUC.VezerlokEngedelyezese(false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                MessageBox.Show("A fájl beolvasása sikertelen! A hiba lehetséges okai:" + Environment.NewLine +
                    "- A fájl meg van nyitva." + Environment.NewLine +
                    "- Nem a kiválasztott banki típusnak megfelelő fájlt próbált beolvasni.",
                    "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool HibasImportFajlEleresiUtvonal()
        {
            // File.Exists is false for an empty box, so this also catches the case where no file
            // has been chosen.
            if (!File.Exists(this.fileNameTextBox.Text))
            {
                MessageBox.Show("Nem választotta ki az importálandó fájlt vagy az import fájl nem található!","Hiba!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                this.ActiveControl = this.tallozButton;
                return true;
            }
            return false;
        }

        private void FeltoltBankImportDataGridViewEsBezarAblak(DataTable dt)
        {
            this._bankImportUC.FeltoltBankImportDataGridView(dt);
            this._bankImportUC.VezerlokEngedelyezese(true);
            log.Info(this.GetType().Name + " bezárása");

            // Close from code is reported as a user close, so without removing this handler first
            // the FormClosing handler would cancel it.
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.BankImportForm_FormClosing);
            this.Close();
        }

        private void MegjelenitBeolvasottSorokSzama(int sorokSzama)
        {
            // Both the count and the empty-result message use the warning icon.
            MessageBox.Show(sorokSzama != 0 ? $"Az importfájlból {sorokSzama} darab sor beolvasása történt meg." : 
                "A fájl a megadott időintervallumban nem tartalmaz egy banki tételt sem!","Banki tételek száma",MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private DataTable BankImportalas()
        {
            // Relies on one of the eleven options being checked; the designer checks the K&H xls
            // option at start.
            BankImport bi = null;

            if (this.khXlsImportRadioButton.Checked)
            {
                log.Info("Bank importálása - K&H e-bank (xls)");
                // Every importer gets the same four arguments: the path, both picker dates and the
                // accounting software type from the global settings.
                bi = new KHXlsImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.cibXlsImportRadioButton.Checked)
            {
                log.Info("Bank importálása - CIB (xls)");
                bi = new CibXlsImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.otpCsvRadioButton.Checked)
            {
                log.Info("Bank importálása - OTPdirekt (csv)");
                bi = new OtpCsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.otpXlsImportRadioButton.Checked)
            {
                log.Info("Bank importálása - OTP Electra (xls)");
                bi = new OtpXlsImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.erste1RadioButton.Checked)
            {
                log.Info("Bank importálása - Erste 1 (csv)");
                bi = new Erste1CsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.erste2RadioButton.Checked)
            {
                log.Info("Bank importálása - Erste 2 - Netbank (csv)");
                bi = new Erste2CsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.khElectraRadioButton.Checked)
            {
                log.Info("Bank importálása - K&H Electra (csv)");
                bi = new KHElectraCsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.budapestBankCsvRadioButton.Checked)
            {
                log.Info("Bank importálása - Budapest Bank (csv)");
                bi = new BudapestBankCsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.otpDirektXmlRadioButton.Checked)
            {
                log.Info("Bank importálása - OTPdirekt (xml)");
                bi = new OtpDirektXmlImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.granitBankXmlRadioButton.Checked)
            {
                log.Info("Bank importálása - Gránit Bank (xml)");
                bi = new GranitBankXmlImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }
            else if (this.kinizsiBankRadioButton.Checked)
            {
                log.Info("Kinizsi Bank (csv)");
                bi = new KinizsiBankCsvImport(fileNameTextBox.Text, startDateTimePicker.Value, endDateTimePicker.Value, Program.globalSettings.AccountingSoftwareType);
            }

            // The importer's DataTable goes back to ImportalasButton_Click, which uses its row
            // count to decide between closing and disabling.
            return bi.Import();
        }

        /// <summary>
        /// The designer makes this the form's CancelButton with DialogResult.Cancel, so Esc also
        /// ends up here.
        /// </summary>
        private void KilepesButton_Click(object sender, EventArgs e)
        {
            log.Info(this.GetType().Name + " bezárása");

            // Detached for the same reason as in FeltoltBankImportDataGridViewEsBezarAblak,
            // otherwise Close would be cancelled.
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.BankImportForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus, and PerformClick
        /// runs the same click handlers as the buttons.
        /// </summary>
        private void BankImportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.T)
            {
                this.tallozButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.I)
            {
                this.importalasButton.PerformClick();
            }
        }

        /// <summary>
        /// Moving start past end drags end forward; for example, end on 28 February and start set
        /// to 5 March puts end on 5 March too.
        /// </summary>
        private void StartDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.startDateTimePicker.Value > this.endDateTimePicker.Value)
            {
                // This assignment raises the end picker's handler, but the dates are then equal,
                // so the handlers do not loop.
                this.endDateTimePicker.Value = this.startDateTimePicker.Value;
            }
        }

        /// <summary>
        /// The mirror rule: moving end before start pulls start back to the same day.
        /// </summary>
        private void EndDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.startDateTimePicker.Value > this.endDateTimePicker.Value)
            {
                this.startDateTimePicker.Value = this.endDateTimePicker.Value;
            }
        }

        private void BankImportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a user's close, so the form can only close through the two paths that detach
            // this handler first; ControlBox is off as well. Windows shutdown is not refused.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        #endregion
    }
}
