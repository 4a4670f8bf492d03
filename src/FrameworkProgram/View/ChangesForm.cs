/*
 * Shows a dialog with the version number and a fixed list of changes, and lets the user choose
 * whether it appears again at start; the choice is read into the check box on load and written
 * back to the saved user settings only when OK is clicked.
 */
using Converter.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Converter.FrameworkProgram.View
{
    /// <summary>
    /// Shows this version's changes; the check box turns off their showing at start
    /// (Settings.Default.isShowChanges).
    /// </summary>
    public class ChangesForm : Form
    {
        private TableLayoutPanel tableLayoutPanel;
        private TextBox changesTextBox;
        private CheckBox notShowAtStartCheckBox;
        private Button okButton;

        public ChangesForm()
        {
            InitializeComponent();
        }

        private void ChangesForm_Load(object sender, EventArgs e)
        {
            changesTextBox.Text = "Verzió: " + Program.versionNumber + Environment.NewLine + Environment.NewLine +
                "- Kimenő számlák feladása adóhatósági XML, Számlázz.hu CSV és NAV Online számla XML fájlból." + Environment.NewLine +
                "- Vevőkódok kiosztása a könyvelő program vevőtörzse alapján." + Environment.NewLine +
                "- Banki tételek feladása automatikus ellenszámlákkal (STANDARD verzió).";
            // The check box is the inverse of isShowChanges: checked means the list is not shown
            // at start.
            notShowAtStartCheckBox.Checked = !Settings.Default.isShowChanges;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Settings.Default.isShowChanges = !notShowAtStartCheckBox.Checked;
            // Save persists the choice across restarts; closing the dialog any other way than OK
            // keeps the old value.
            Settings.Default.Save();
            Close();
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel() { ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill, Padding = new Padding(10) };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            changesTextBox = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            notShowAtStartCheckBox = new CheckBox() { Text = "Indításkor ne jelenjen meg", AutoSize = true, Anchor = AnchorStyles.Left };
            okButton = new Button() { Text = "OK", AutoSize = true };
            okButton.Click += OkButton_Click;
            tableLayoutPanel.Controls.Add(changesTextBox, 0, 0);
            tableLayoutPanel.SetColumnSpan(changesTextBox, 2);
            tableLayoutPanel.Controls.Add(notShowAtStartCheckBox, 0, 1);
            tableLayoutPanel.Controls.Add(okButton, 1, 1);

            AcceptButton = okButton;
            ClientSize = new Size(560, 300);
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangesForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Változások";
            Load += ChangesForm_Load;
        }
    }
}
