/*
 * Builds a two-step registration dialog: the request code button checks the company name and tax
 * number, encrypts a record of them with the year and a hardware id, and shows it as Base64 to
 * copy; the activation button checks a pasted code, writes it to the path Seged.CreateFsDatPath
 * gives, clears Program.isFree and restarts the application. The copy button stays disabled until
 * a request code has been made.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.FrameworkProgram.View
{
    /// <summary>
    /// Registration: gives the request code (the encrypted company name, tax number, year and
    /// machine id) to send to the seller, and takes the activation code, which switches the
    /// program to the STANDARD edition only when Seged.CheckActivationCode accepts it.
    /// </summary>
    public class RegistrationForm : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TableLayoutPanel tableLayoutPanel;
        private TextBox companyNameTextBox;
        private TextBox taxNumberTextBox;
        private Button requestCodeButton;
        private TextBox requestCodeTextBox;
        private Button copyButton;
        private TextBox activationCodeTextBox;
        private Button activationButton;
        private Button closeButton;

        public RegistrationForm(ConverterForm converterForm)
        {
            InitializeComponent();
        }

        private void RequestCodeButton_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed attempt never leaves an earlier request code on
            // screen.
            requestCodeTextBox.Text = "";
            if (companyNameTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Adja meg a cég nevét!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Seged.AdoszamEllenorzese(taxNumberTextBox.Text))
            {
                MessageBox.Show("A megadott adószám nem megfelelő!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The tax number is stored without hyphens (12345678-1-42 becomes 12345678142) and the
            // company name is trimmed.
            Seged.RegisztraciosAdat regisztraciosAdat = new Seged.RegisztraciosAdat()
            {
                CompanyName = companyNameTextBox.Text.Trim(),
                TaxNumber = taxNumberTextBox.Text.Replace("-", ""),
                Year = Program.YEAR,
                UniqueHWID = Seged.GetUniqueHwID()
            };
            byte[] requestCode = RSA.Titkositas(Seged.ConvertStringToByte(regisztraciosAdat));
            // A null result from RSA.Titkositas counts as failure, and no code is shown.
            if (requestCode == null)
            {
                MessageBox.Show("A kérelem kód létrehozása sikertelen!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Base64 turns the encrypted bytes into text that can be copied into a message.
            requestCodeTextBox.Text = Convert.ToBase64String(requestCode);
            copyButton.Enabled = true;
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(requestCodeTextBox.Text);
        }

        private void ActivationButton_Click(object sender, EventArgs e)
        {
            // Trimming drops the spaces and line breaks a paste into the multiline box can add.
            string activationCode = activationCodeTextBox.Text.Trim();
            if (!Seged.CheckActivationCode(activationCode))
            {
                MessageBox.Show("Az aktiváló kód érvénytelen! Ellenőrizze, hogy a teljes kódot másolta-e be.", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // WriteAllText creates or overwrites the file; an exception here is not caught and
            // leaves Program.isFree unchanged.
            File.WriteAllText(Seged.CreateFsDatPath(), activationCode);
            Program.isFree = false;
            log.Info("Sikeres regisztráció: " + Program.ProgramOwner.Name);
            MessageBox.Show("A regisztráció sikeres! A program újraindul a STANDARD verzióban.", "Regisztráció", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The restart flag lets the main window close without asking.
            ConverterForm.restart = true;
            Close();
            // Close runs before Application.Restart, which exits this instance and starts a new
            // one.
            Application.Restart();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddRow(string labelText, Control control)
        {
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            // Label and control share the current RowCount, and only the second Add increments it,
            // so each call fills exactly one row.
            tableLayoutPanel.Controls.Add(new Label() { Text = labelText, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tableLayoutPanel.RowCount);
            tableLayoutPanel.Controls.Add(control, 1, tableLayoutPanel.RowCount++);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel() { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            companyNameTextBox = new TextBox() { MaxLength = 50, Width = 400 };
            taxNumberTextBox = new TextBox() { MaxLength = 13, Width = 120 };
            requestCodeButton = new Button() { Text = "Kérelem kód létrehozása", AutoSize = true };
            requestCodeButton.Click += RequestCodeButton_Click;
            requestCodeTextBox = new TextBox() { Multiline = true, ReadOnly = true, Width = 400, Height = 80 };
            copyButton = new Button() { Text = "Másolás", AutoSize = true, Enabled = false };
            copyButton.Click += CopyButton_Click;
            activationCodeTextBox = new TextBox() { Multiline = true, Width = 400, Height = 80 };
            activationButton = new Button() { Text = "Aktiválás", AutoSize = true };
            activationButton.Click += ActivationButton_Click;
            closeButton = new Button() { Text = "Bezárás", AutoSize = true };
            closeButton.Click += CloseButton_Click;

            AddRow("Cég neve:", companyNameTextBox);
            AddRow("Adószám:", taxNumberTextBox);
            AddRow("", requestCodeButton);
            AddRow("Kérelem kód:", requestCodeTextBox);
            AddRow("", copyButton);
            AddRow("Aktiváló kód:", activationCodeTextBox);
            AddRow("", activationButton);
            AddRow("", closeButton);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = closeButton;
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegistrationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Regisztráció";
        }
    }
}
