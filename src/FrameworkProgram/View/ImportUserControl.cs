/*
 * Base for import screens placed in the main window's table: the constructor builds a two-column
 * table whose first row is the title, and subclasses add labelled rows with AddRow, using helpers
 * such as NewButton, Flow and NewGrid, and end with AddFillingRow. Closing asks the user first,
 * then removes the control from ConverterForm's table, re-enables the settings and registration
 * menu items and disposes the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Converter.FrameworkProgram.View
{
    /// <summary>
    /// The shared part of the screens that open in the main window's cell (0, 0): a title, rows of
    /// labelled controls, a grid that fills the rest, and closing.
    /// </summary>
    public class ImportUserControl : UserControl
    {
        /// <summary>
        /// Kept for CloseButton_Click, which reaches the main window's table and menu items through
        /// it.
        /// </summary>
        private readonly ConverterForm converterForm;
        private readonly TableLayoutPanel tableLayoutPanel;

        protected ImportUserControl(ConverterForm converterForm, string title)
        {
            this.converterForm = converterForm;
            tableLayoutPanel = new TableLayoutPanel() { ColumnCount = 2, Dock = DockStyle.Fill, BackColor = SystemColors.Control };
            // Column 0 sizes to the labels and column 1 takes the remaining width.
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The title goes in column 1 of row 0 with no label, and its larger bottom margin
            // separates it from the rows below.
            AddRow(null, new Label() { Text = title, AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 238), Margin = new Padding(3, 3, 3, 10) });
            Controls.Add(tableLayoutPanel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
        }

        protected static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button() { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        protected static FlowLayoutPanel Flow(params Control[] controls)
        {
            // WrapContents false keeps the controls on one line, and AutoSize lets the panel fit
            // them inside a table cell.
            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel() { AutoSize = true, Margin = new Padding(0), WrapContents = false };
            flowLayoutPanel.Controls.AddRange(controls);
            return flowLayoutPanel;
        }

        protected static DataGridView NewGrid()
        {
            return new DataGridView()
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                BackgroundColor = SystemColors.Window
            };
        }

        protected void AddRow(string labelText, Control control)
        {
            // RowCount++ yields the count before the increment, so that is the new row's index;
            // with only the title added, the first call gets row 1.
            int row = tableLayoutPanel.RowCount++;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            // A null label leaves column 0 empty, as the title row does.
            if (labelText != null)
            {
                tableLayoutPanel.Controls.Add(new Label() { Text = labelText, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            }
            tableLayoutPanel.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// The last row: a control that fills the rest of the screen.
        /// </summary>
        protected void AddFillingRow(Control control)
        {
            // The percent row takes all the height the auto-sized rows above it leave, and the
            // control spans both columns.
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(control, 0, tableLayoutPanel.RowCount++);
            tableLayoutPanel.SetColumnSpan(control, 2);
        }

        /// <summary>
        /// Closing does what ConverterForm.SetImportToolStripMenuItemUnChecked asks of its callers:
        /// removes the screen and re-enables the settings and registration menu items.
        /// </summary>
        protected void CloseButton_Click(object sender, EventArgs e)
        {
            // Answering No leaves the screen and its data as they are.
            if (MessageBox.Show("Biztosan bezárja a képernyőt? A megkezdett munkája elveszik!", "Kilépés?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            converterForm.SetImportToolStripMenuItemUnChecked();
            converterForm.TableLayoutPanel.Controls.Remove(this);
            converterForm.SettingsToolStripMenuItem.Enabled = true;
            converterForm.RegistrationToolStripMenuItem.Enabled = true;
            // Dispose comes only after the control has been taken out of the main window's table;
            // the control must not be used after closing.
            Dispose();
        }

        /// <summary>
        /// The company folder of the accounting program; the folder's name is the company number.
        /// </summary>
        protected static void BrowseCompanyFolder(TextBox companyFolderTextBox)
        {
            // The dialog starts in the folder already in the text box; cancelling leaves the text
            // unchanged.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog() { Description = "A könyvelő programban a cég könyvtára (a könyvtár neve a cég sorszáma)", SelectedPath = companyFolderTextBox.Text })
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    companyFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }
    }
}
