/*
 * Settings dialog: on load it copies Program.globalSettings into the controls; on save it builds a
 * new GlobalSettings from them, writes it with Database.UpdateSettings and reloads the in-memory
 * settings from Database.GetSettings, closing only when both succeed. A failure is logged and
 * reported, and the form stays open with the entered values.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.FrameworkProgram.View
{
    /// <summary>
    /// Edits the program's settings (Program.globalSettings), saves them with
    /// Database.UpdateSettings and reloads them from the database.
    /// </summary>
    public class SettingsForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TableLayoutPanel tableLayoutPanel;
        private ComboBox accountingSoftwareTypeComboBox;
        private TextBox driveTextBox;
        private CheckBox checkUpdateCheckBox;
        private TextBox codesForInternetCustomersTextBox;
        private CheckBox xmlAddedWithCustomerCodeCheckBox;
        private NumericUpDown defaultInterestNumericUpDown;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        private Button saveButton;
        private Button cancelButton;

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " megnyitása");
            // The combo box items follow the enum's order, so the enum value is the index: UJEGYSZ
            // (2) selects the third item.
            accountingSoftwareTypeComboBox.SelectedIndex = (int)Program.globalSettings.AccountingSoftwareType;
            driveTextBox.Text = Program.globalSettings.Drive;
            checkUpdateCheckBox.Checked = Program.globalSettings.IsCheckUpdate;
            codesForInternetCustomersTextBox.Text = Program.globalSettings.CodesForInternetCustomers;
            xmlAddedWithCustomerCodeCheckBox.Checked = Program.globalSettings.XmlAddedWithCustomerCode;
            // Setting Value throws if the stored interest lies outside the control's range of 0 to
            // 100.
            defaultInterestNumericUpDown.Value = Program.globalSettings.DefaultInterest;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Prefixing "0" makes an empty code box parse as 0, and the key filter lets only
            // digits be typed into the box of at most five characters, so "42" parses to 42 before
            // going to Seged.FeltoltBalrolVevokodNullakkalOtHosszusagura.
            GlobalSettings settings = new GlobalSettings()
            {
                AccountingSoftwareType = (AccountingSoftwareType)accountingSoftwareTypeComboBox.SelectedIndex,
                Drive = driveTextBox.Text,
                IsCheckUpdate = checkUpdateCheckBox.Checked,
                CodesForInternetCustomers = Seged.FeltoltBalrolVevokodNullakkalOtHosszusagura(decimal.Parse("0" + codesForInternetCustomersTextBox.Text)),
                XmlAddedWithCustomerCode = xmlAddedWithCustomerCodeCheckBox.Checked,
                DefaultInterest = defaultInterestNumericUpDown.Value
            };

            try
            {
                Database.UpdateSettings(settings);
                // Reloading from the database, rather than copying the new object, keeps the
                // in-memory settings equal to what was stored.
                Program.globalSettings.UpdateSettings(Database.GetSettings());
                log.Info(GetType().Name + " bezárása");
                Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("A beállítások mentése sikertelen!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            log.Info(GetType().Name + " bezárása");
            Close();
        }

        private void DigitTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass, so only printable non-digits are
            // blocked.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void AddRow(string labelText, Control control)
        {
            // The value before the increment is the new row's index.
            int row = tableLayoutPanel.RowCount++;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Controls.Add(new Label() { Text = labelText, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tableLayoutPanel.Controls.Add(control, 1, row);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel() { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(10) };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());

            accountingSoftwareTypeComboBox = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320 };
            accountingSoftwareTypeComboBox.Items.AddRange(new object[] { "UJEGYKE (DOS-os Kettős könyvelés)", "WUJEGYKE (Windowsos Kettős könyvelés)", "UJEGYSZ (Egyszeres könyvelés)" });
            driveTextBox = new TextBox() { Width = 320 };
            checkUpdateCheckBox = new CheckBox() { AutoSize = true };
            codesForInternetCustomersTextBox = new TextBox() { MaxLength = 5, Width = 60 };
            codesForInternetCustomersTextBox.KeyPress += DigitTextBox_KeyPress;
            xmlAddedWithCustomerCodeCheckBox = new CheckBox() { AutoSize = true };
            defaultInterestNumericUpDown = new NumericUpDown() { DecimalPlaces = 2, Maximum = 100, Width = 80 };

            AddRow("Könyvelő program típusa:", accountingSoftwareTypeComboBox);
            AddRow("Könyvelő program meghajtója:", driveTextBox);
            AddRow("Frissítés ellenőrzése indításkor:", checkUpdateCheckBox);
            AddRow("Internetes vevők kódja:", codesForInternetCustomersTextBox);
            AddRow("Vevőkóddal bővített XML:", xmlAddedWithCustomerCodeCheckBox);
            AddRow("Késedelmi kamat (%):", defaultInterestNumericUpDown);

            saveButton = new Button() { Text = "Mentés", AutoSize = true };
            saveButton.Click += SaveButton_Click;
            cancelButton = new Button() { Text = "Mégse", AutoSize = true };
            cancelButton.Click += CancelButton_Click;
            buttonsFlowLayoutPanel = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttonsFlowLayoutPanel.Controls.Add(cancelButton);
            buttonsFlowLayoutPanel.Controls.Add(saveButton);
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Controls.Add(buttonsFlowLayoutPanel, 0, tableLayoutPanel.RowCount++);
            tableLayoutPanel.SetColumnSpan(buttonsFlowLayoutPanel, 2);

            AcceptButton = saveButton;
            CancelButton = cancelButton;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Beállítások";
            Load += SettingsForm_Load;
        }
    }
}
