/*
 * Shows a dialog that gives a customer code to one company name's invoices that still have an
 * empty code. The constructor filters the invoice and customer tables by that name. Load fills two
 * grids, keeping each invoice DataRow in its grid row's Tag. Continue writes either the selected
 * existing code or the offered new code into the ticked invoices. For a new code it also appends
 * one customer row. The outcome is exposed through UjVevokodKepzese and AtvetelMegszakitva once
 * the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Converter.Invoice
{
    public class VevokodBeallitasaForm : Form
    {
        /// <summary>
        /// Code offered for a new customer. Load shows it in vevokodLabel, and Continue writes it
        /// when the new-code option is chosen.
        /// </summary>
        private string kiosztandoVevokod;
        /// <summary>
        /// Whole customer table, kept so that the new-code path can append a row to it.
        /// </summary>
        private DataTable vevok;
        /// <summary>
        /// Set only by the cancel handler and never reset, so it stays true once cancel was used.
        /// </summary>
        private bool atvetelMegszakitva;
        /// <summary>
        /// Invoice rows matching the company name with an empty Vevokod and NemKerulFeladasba
        /// false. These are the rows that Continue edits in place.
        /// </summary>
        private DataRow[] szurtSzamlaLista;
        /// <summary>
        /// Customer rows whose vsznev equals the company name exactly. If there are none, the
        /// existing-code option is disabled in Load.
        /// </summary>
        private DataRow[] szurtVevoLista;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private DataGridView szurtSzamlaListaDataGridView;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label2;
        private DataGridView szurtVevoListaDataGridView;
        private FlowLayoutPanel flowLayoutPanel3;
        private RadioButton rogzitettVevokodHasznalataRadioButton;
        private RadioButton ujKoddalRogzitesRadioButton;
        private Button kijelolesMegforditasaButton;
        private TableLayoutPanel tableLayoutPanel3;
        private Button tovabbButton;
        private Button megszakitButton;
        private DataGridViewTextBoxColumn k_vevokod;
        private DataGridViewTextBoxColumn k_cegnev;
        private DataGridViewTextBoxColumn k_iranyitoszam;
        private DataGridViewTextBoxColumn k_telepules;
        private DataGridViewTextBoxColumn k_kozterulet_neve;
        private DataGridViewTextBoxColumn k_kozterulet_jellege;
        private DataGridViewTextBoxColumn k_hazszam;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button kihagyButton;
        private Label vevokodLabel;
        private TableLayoutPanel tableLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label label3;
        private DataGridViewCheckBoxColumn SzamlaKivalasztva;
        private DataGridViewTextBoxColumn Szamlaszam;
        private DataGridViewTextBoxColumn Cegnev;
        private DataGridViewTextBoxColumn Iranyitoszam;
        private DataGridViewTextBoxColumn Telepules;
        private DataGridViewTextBoxColumn Kozterulet_neve;
        private DataGridViewTextBoxColumn Kozterulet_jellege;
        private DataGridViewTextBoxColumn Hazszam;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Continue sets this to true only on the new-code path. Skip and the existing-code path
        /// set it to false, and cancel leaves it unchanged.
        /// </summary>
        public bool UjVevokodKepzese { get; set; }
        public bool AtvetelMegszakitva
        {
            get
            {
                return this.atvetelMegszakitva;
            }
        }

        public VevokodBeallitasaForm(DataTable szamlak, DataTable vevok, string cegnev, string kiosztandoVevokod)
        {
            // DataTable.Select expressions quote strings with single quotes, so embedded quotes in
            // the company name are doubled. The invoice grid is filled from this array, and each
            // grid row keeps its invoice in its Tag, so sorting the grid keeps them paired.
            szurtSzamlaLista = szamlak.Select(String.Format("Cegnev='{0}' AND Vevokod='' AND NemKerulFeladasba = false", cegnev.Replace("'", "''")));
            // Only exact name equality matches, so a customer saved with different spacing or
            // spelling will not be listed.
            szurtVevoLista = vevok.Select(String.Format("vsznev='{0}'", cegnev.Replace("'", "''")));
            this.vevok = vevok;
            this.kiosztandoVevokod = kiosztandoVevokod;
            // Runs after the filtering, but the grids stay empty until Load copies the filtered
            // rows into them.
            InitializeComponent();
            
        }

        /// <summary>
        /// Every invoice row is added ticked (first value true), so Continue affects all of them
        /// unless the user unticks some.
        /// </summary>
        private void VevokodBeallitasaForm_Load(object sender, EventArgs e)
        {
            log.Info(this.GetType().Name + " megnyitása");
            vevokodLabel.Text = kiosztandoVevokod;
            // With no matching customer, only the new-code option can be chosen.
            if (szurtVevoLista.Length == 0)
            {
                ujKoddalRogzitesRadioButton.Checked = true;
                rogzitettVevokodHasznalataRadioButton.Checked = false;
                rogzitettVevokodHasznalataRadioButton.Enabled = false;
            }
            foreach (DataRow sor in szurtSzamlaLista)
            {
                szurtSzamlaListaDataGridView.Rows[szurtSzamlaListaDataGridView.Rows.Add(true, sor["Szamlasorszam"].ToString(), sor["Cegnev"].ToString(), sor["Iranyitoszam"].ToString(), sor["Telepules"].ToString(), sor["KozteruletNeve"].ToString(), sor["KozteruletJellege"].ToString(), sor["Hazszam"].ToString())].Tag = sor;
            }
            foreach (DataRow sor in szurtVevoLista)
            {
                szurtVevoListaDataGridView.Rows.Add(sor["vsz"].ToString(), sor["vsznev"].ToString(), sor["irszam"].ToString(), sor["helyseg"].ToString(), sor["utca"].ToString(), sor["kozter"].ToString(), sor["hazszam"].ToString());
            }
            // Focus goes where a choice is still open. With several invoices, the invoice grid
            // gets focus. With one invoice and several customers, the customer grid gets focus.
            // With one of each, the existing-code radio gets focus. With one invoice and no
            // customers, the default focus is kept.
            if (szurtSzamlaListaDataGridView.Rows.Count > 1)
            {
                this.ActiveControl = szurtSzamlaListaDataGridView;
            }
            else if(szurtSzamlaListaDataGridView.Rows.Count == 1 && szurtVevoListaDataGridView.Rows.Count > 1)
            {
                this.ActiveControl = szurtVevoListaDataGridView;
            }
            if (szurtSzamlaListaDataGridView.Rows.Count == 1 && szurtVevoListaDataGridView.Rows.Count == 1)
            {
                this.ActiveControl = rogzitettVevokodHasznalataRadioButton;
            }
        }

        /// <summary>
        /// Inverts each tick rather than ticking all, so ticks on rows 0 and 2 of 3 become a tick
        /// on row 1 only. The cast relies on every cell holding a bool, which Load guarantees.
        /// </summary>
        private void KijelolesMegforditasaButton_Click(object sender, EventArgs e)
        {
            foreach(DataGridViewRow szamlasor in szurtSzamlaListaDataGridView.Rows)
            {
                szamlasor.Cells["SzamlaKivalasztva"].Value = !(Boolean)szamlasor.Cells["SzamlaKivalasztva"].Value;
            }
        }

        /// <summary>
        /// Also reached by Esc, because this button is the form's CancelButton. Close() raises
        /// FormClosing with CloseReason.UserClosing, which the closing handler would cancel, so
        /// that handler is unhooked first.
        /// </summary>
        private void MegszakitButton_Click(object sender, EventArgs e)
        {
            atvetelMegszakitva = true;
            log.Info(this.GetType().Name + " bezárása");
            this.FormClosing -= new FormClosingEventHandler(VevokodBeallitasaForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// Leaves every invoice untouched and reports that no new code was used.
        /// </summary>
        private void KihagyButton_Click(object sender, EventArgs e)
        {
            UjVevokodKepzese = false;
            log.Info(this.GetType().Name + " bezárása");
            this.FormClosing -= new FormClosingEventHandler(VevokodBeallitasaForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// Refuses to close until at least one invoice is ticked; the message box keeps the dialog
        /// open.
        /// </summary>
        private void TovabbButton_Click(object sender, EventArgs e)
        {
            Boolean jelolt = false;
            foreach (DataGridViewRow szamlasor in szurtSzamlaListaDataGridView.Rows)
            {
                if ((Boolean)szamlasor.Cells["SzamlaKivalasztva"].Value) 
                {
                    jelolt = true;
                    break;
                }
            }
            if (!jelolt)
            {
                MessageBox.Show("Legalább egy darab számlát jelölni kell!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (rogzitettVevokodHasznalataRadioButton.Checked) 
            {
                // Cells[0] is the customer-code column of the row under the cursor in the customer
                // grid, not a ticked row.
                String valasztottVevokod = szurtVevoListaDataGridView.CurrentRow.Cells[0].Value.ToString();
                foreach (DataGridViewRow szamlasor in szurtSzamlaListaDataGridView.Rows)
                {
                    if ((Boolean)szamlasor.Cells["SzamlaKivalasztva"].Value)
                    {
                        ((DataRow)szamlasor.Tag)["Vevokod"] = valasztottVevokod;
                    }
                }
                UjVevokodKepzese = false;
            }
            else //Új vevő rögzítése
            {
                foreach (DataGridViewRow szamlasor in szurtSzamlaListaDataGridView.Rows)
                {
                    // Cells[0] is the tick column, the same column as SzamlaKivalasztva.
                    if ((Boolean)szamlasor.Cells[0].Value)
                    {
                        ((DataRow)szamlasor.Tag)["Vevokod"] = kiosztandoVevokod;
                    }
                }
                
                // Walks the rows from the bottom and stops at the first ticked one, so exactly one
                // customer row is added. Its address comes from the bottom-most ticked invoice.
                // For example, with rows 0 and 2 ticked, row 2 supplies it. The values are
                // positional and must follow the column order of the customer table.
                for (int i = szurtSzamlaListaDataGridView.Rows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow szamlasor = szurtSzamlaListaDataGridView.Rows[i];
                    if ((Boolean)szamlasor.Cells["SzamlaKivalasztva"].Value)
                    {
                        DataRow vevo = (DataRow)szamlasor.Tag;
                        vevok.Rows.Add(
                                             kiosztandoVevokod
                                            , vevo["Cegnev"].ToString()
                                            , vevo["Iranyitoszam"].ToString()
                                            , vevo["Telepules"].ToString()
                                            , vevo["KozteruletNeve"].ToString()
                                            , vevo["KozteruletJellege"].ToString()
                                            , vevo["Hazszam"].ToString()
                                      );
                        break;
                    }
                }

                UjVevokodKepzese = true;
            }
            log.Info(this.GetType().Name + " bezárása");
            this.FormClosing -= new FormClosingEventHandler(VevokodBeallitasaForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// Space flips the tick of the row under the cursor, giving a keyboard way to tick rows.
        /// </summary>
        private void SzurtSzamlaListaDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DataGridViewRow szamlasor = szurtSzamlaListaDataGridView.CurrentRow;
                szamlasor.Cells["SzamlaKivalasztva"].Value = !(Boolean)szamlasor.Cells["SzamlaKivalasztva"].Value;
            }
        }

        /// <summary>
        /// Receives keys from any child control because KeyPreview is on. Ctrl+A and Ctrl+C set the
        /// radio and then go through the Continue button, so the at-least-one-tick check still
        /// applies. Ctrl+A does nothing while the existing-code option is disabled.
        /// </summary>
        private void VevokodBeallitasaForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A && rogzitettVevokodHasznalataRadioButton.Enabled)
            {
                rogzitettVevokodHasznalataRadioButton.Checked = true;
                tovabbButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                ujKoddalRogzitesRadioButton.Checked = true;
                tovabbButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.Enter)
            {
                tovabbButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.M)
            {
                kijelolesMegforditasaButton.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.K)
            {
                kihagyButton.PerformClick();
            }
        }
        /// <summary>
        /// With ControlBox off, this keeps Alt+F4 and similar closes from dismissing the dialog
        /// without one of the three choices; Windows shutdown and the like are not refused.
        /// </summary>
        private void VevokodBeallitasaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //A felhasználóval ne lehessen bezárni
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        /// <summary>
        /// Releases the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: invoice grid, invert button, customer grid, option radios with the
        /// new-code label, then the cancel, skip and continue buttons. In the invoice grid only the
        /// tick column is editable, while the customer grid is fully read-only. The form has no
        /// control box, and the FormClosing hook added here is what each closing button removes.
        /// vevokodLabel's designer text is overwritten in Load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle szamlaAlternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle vevoAlternatingStyle = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.szurtSzamlaListaDataGridView = new DataGridView();
            this.SzamlaKivalasztva = new DataGridViewCheckBoxColumn();
            this.Szamlaszam = new DataGridViewTextBoxColumn();
            this.Cegnev = new DataGridViewTextBoxColumn();
            this.Iranyitoszam = new DataGridViewTextBoxColumn();
            this.Telepules = new DataGridViewTextBoxColumn();
            this.Kozterulet_neve = new DataGridViewTextBoxColumn();
            this.Kozterulet_jellege = new DataGridViewTextBoxColumn();
            this.Hazszam = new DataGridViewTextBoxColumn();
            this.kijelolesMegforditasaButton = new Button();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label2 = new Label();
            this.szurtVevoListaDataGridView = new DataGridView();
            this.k_vevokod = new DataGridViewTextBoxColumn();
            this.k_cegnev = new DataGridViewTextBoxColumn();
            this.k_iranyitoszam = new DataGridViewTextBoxColumn();
            this.k_telepules = new DataGridViewTextBoxColumn();
            this.k_kozterulet_neve = new DataGridViewTextBoxColumn();
            this.k_kozterulet_jellege = new DataGridViewTextBoxColumn();
            this.k_hazszam = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.megszakitButton = new Button();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.kihagyButton = new Button();
            this.tovabbButton = new Button();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.rogzitettVevokodHasznalataRadioButton = new RadioButton();
            this.ujKoddalRogzitesRadioButton = new RadioButton();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.label3 = new Label();
            this.vevokodLabel = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szurtSzamlaListaDataGridView)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szurtVevoListaDataGridView)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(1024, 712);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.kijelolesMegforditasaButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(4, 4);
            this.tableLayoutPanel2.Margin = new Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(1016, 596);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.szurtSzamlaListaDataGridView);
            this.flowLayoutPanel1.Location = new Point(4, 4);
            this.flowLayoutPanel1.Margin = new Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(1008, 274);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(4, 0);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(387, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Az adóhatósági xml fájlba szereplő azonos nevű vevők";
            // 
            // szurtSzamlaListaDataGridView
            // 
            this.szurtSzamlaListaDataGridView.AllowUserToAddRows = false;
            this.szurtSzamlaListaDataGridView.AllowUserToDeleteRows = false;
            this.szurtSzamlaListaDataGridView.AllowUserToResizeRows = false;
            szamlaAlternatingStyle.BackColor = Color.Cornsilk;
            this.szurtSzamlaListaDataGridView.AlternatingRowsDefaultCellStyle = szamlaAlternatingStyle;
            this.szurtSzamlaListaDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.szurtSzamlaListaDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.SzamlaKivalasztva,
            this.Szamlaszam,
            this.Cegnev,
            this.Iranyitoszam,
            this.Telepules,
            this.Kozterulet_neve,
            this.Kozterulet_jellege,
            this.Hazszam});
            this.szurtSzamlaListaDataGridView.Location = new Point(4, 20);
            this.szurtSzamlaListaDataGridView.Margin = new Padding(4);
            this.szurtSzamlaListaDataGridView.MultiSelect = false;
            this.szurtSzamlaListaDataGridView.Name = "szurtSzamlaListaDataGridView";
            this.szurtSzamlaListaDataGridView.RowHeadersVisible = false;
            this.szurtSzamlaListaDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.szurtSzamlaListaDataGridView.Size = new Size(1000, 250);
            this.szurtSzamlaListaDataGridView.TabIndex = 0;
            this.szurtSzamlaListaDataGridView.KeyDown += new KeyEventHandler(this.SzurtSzamlaListaDataGridView_KeyDown);
            // 
            // SzamlaKivalasztva
            // 
            this.SzamlaKivalasztva.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SzamlaKivalasztva.Frozen = true;
            this.SzamlaKivalasztva.HeaderText = "";
            this.SzamlaKivalasztva.Name = "SzamlaKivalasztva";
            this.SzamlaKivalasztva.Resizable = DataGridViewTriState.True;
            this.SzamlaKivalasztva.Width = 5;
            // 
            // Szamlaszam
            // 
            this.Szamlaszam.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Szamlaszam.HeaderText = "Számlaszám";
            this.Szamlaszam.Name = "Szamlaszam";
            this.Szamlaszam.ReadOnly = true;
            this.Szamlaszam.Width = 110;
            // 
            // Cegnev
            // 
            this.Cegnev.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Cegnev.HeaderText = "Cégnév";
            this.Cegnev.MinimumWidth = 150;
            this.Cegnev.Name = "Cegnev";
            this.Cegnev.ReadOnly = true;
            // 
            // Iranyitoszam
            // 
            this.Iranyitoszam.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Iranyitoszam.HeaderText = "Irányítószám";
            this.Iranyitoszam.Name = "Iranyitoszam";
            this.Iranyitoszam.ReadOnly = true;
            this.Iranyitoszam.Width = 108;
            // 
            // Telepules
            // 
            this.Telepules.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Telepules.HeaderText = "Település";
            this.Telepules.Name = "Telepules";
            this.Telepules.ReadOnly = true;
            this.Telepules.Width = 94;
            // 
            // Kozterulet_neve
            // 
            this.Kozterulet_neve.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Kozterulet_neve.HeaderText = "Közterület neve";
            this.Kozterulet_neve.Name = "Kozterulet_neve";
            this.Kozterulet_neve.ReadOnly = true;
            this.Kozterulet_neve.Width = 114;
            // 
            // Kozterulet_jellege
            // 
            this.Kozterulet_jellege.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Kozterulet_jellege.HeaderText = "Közterület jellege";
            this.Kozterulet_jellege.Name = "Kozterulet_jellege";
            this.Kozterulet_jellege.ReadOnly = true;
            this.Kozterulet_jellege.Width = 123;
            // 
            // Hazszam
            // 
            this.Hazszam.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Hazszam.HeaderText = "Házszám";
            this.Hazszam.Name = "Hazszam";
            this.Hazszam.ReadOnly = true;
            this.Hazszam.Width = 89;
            // 
            // kijelolesMegforditasaButton
            // 
            this.kijelolesMegforditasaButton.AutoSize = true;
            this.kijelolesMegforditasaButton.Location = new Point(3, 285);
            this.kijelolesMegforditasaButton.Name = "kijelolesMegforditasaButton";
            this.kijelolesMegforditasaButton.Size = new Size(250, 26);
            this.kijelolesMegforditasaButton.TabIndex = 0;
            this.kijelolesMegforditasaButton.Text = "Kijelölés megfordítása (Ctrl + M)";
            this.kijelolesMegforditasaButton.UseVisualStyleBackColor = true;
            this.kijelolesMegforditasaButton.Click += new EventHandler(this.KijelolesMegforditasaButton_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.label2);
            this.flowLayoutPanel2.Controls.Add(this.szurtVevoListaDataGridView);
            this.flowLayoutPanel2.Location = new Point(4, 318);
            this.flowLayoutPanel2.Margin = new Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(1008, 274);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(4, 0);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(230, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Már rögzített azonos nevű vevők";
            // 
            // szurtVevoListaDataGridView
            // 
            this.szurtVevoListaDataGridView.AllowUserToAddRows = false;
            this.szurtVevoListaDataGridView.AllowUserToDeleteRows = false;
            this.szurtVevoListaDataGridView.AllowUserToOrderColumns = true;
            this.szurtVevoListaDataGridView.AllowUserToResizeRows = false;
            vevoAlternatingStyle.BackColor = Color.Cornsilk;
            this.szurtVevoListaDataGridView.AlternatingRowsDefaultCellStyle = vevoAlternatingStyle;
            this.szurtVevoListaDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.szurtVevoListaDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.k_vevokod,
            this.k_cegnev,
            this.k_iranyitoszam,
            this.k_telepules,
            this.k_kozterulet_neve,
            this.k_kozterulet_jellege,
            this.k_hazszam});
            this.szurtVevoListaDataGridView.Location = new Point(4, 20);
            this.szurtVevoListaDataGridView.Margin = new Padding(4);
            this.szurtVevoListaDataGridView.MultiSelect = false;
            this.szurtVevoListaDataGridView.Name = "szurtVevoListaDataGridView";
            this.szurtVevoListaDataGridView.ReadOnly = true;
            this.szurtVevoListaDataGridView.RowHeadersVisible = false;
            this.szurtVevoListaDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.szurtVevoListaDataGridView.Size = new Size(1000, 250);
            this.szurtVevoListaDataGridView.TabIndex = 0;
            // 
            // k_vevokod
            // 
            this.k_vevokod.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_vevokod.HeaderText = "Vevőkód";
            this.k_vevokod.Name = "k_vevokod";
            this.k_vevokod.ReadOnly = true;
            this.k_vevokod.Width = 88;
            // 
            // k_cegnev
            // 
            this.k_cegnev.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.k_cegnev.HeaderText = "Cégnév";
            this.k_cegnev.Name = "k_cegnev";
            this.k_cegnev.ReadOnly = true;
            // 
            // k_iranyitoszam
            // 
            this.k_iranyitoszam.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_iranyitoszam.HeaderText = "Irányítószám";
            this.k_iranyitoszam.Name = "k_iranyitoszam";
            this.k_iranyitoszam.ReadOnly = true;
            this.k_iranyitoszam.Width = 108;
            // 
            // k_telepules
            // 
            this.k_telepules.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_telepules.HeaderText = "Település";
            this.k_telepules.Name = "k_telepules";
            this.k_telepules.ReadOnly = true;
            this.k_telepules.Width = 94;
            // 
            // k_kozterulet_neve
            // 
            this.k_kozterulet_neve.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_kozterulet_neve.HeaderText = "Közterület neve";
            this.k_kozterulet_neve.Name = "k_kozterulet_neve";
            this.k_kozterulet_neve.ReadOnly = true;
            this.k_kozterulet_neve.Width = 114;
            // 
            // k_kozterulet_jellege
            // 
            this.k_kozterulet_jellege.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_kozterulet_jellege.HeaderText = "Közterület jellege";
            this.k_kozterulet_jellege.Name = "k_kozterulet_jellege";
            this.k_kozterulet_jellege.ReadOnly = true;
            this.k_kozterulet_jellege.Width = 123;
            // 
            // k_hazszam
            // 
            this.k_hazszam.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.k_hazszam.HeaderText = "Házszám";
            this.k_hazszam.Name = "k_hazszam";
            this.k_hazszam.ReadOnly = true;
            this.k_hazszam.Width = 89;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.megszakitButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Location = new Point(3, 671);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(1018, 38);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // megszakitButton
            // 
            this.megszakitButton.AutoSize = true;
            this.megszakitButton.Location = new Point(3, 3);
            this.megszakitButton.Name = "megszakitButton";
            this.megszakitButton.Size = new Size(113, 26);
            this.megszakitButton.TabIndex = 0;
            this.megszakitButton.Text = "Megszakít (Esc)";
            this.megszakitButton.UseVisualStyleBackColor = true;
            this.megszakitButton.Click += new EventHandler(this.MegszakitButton_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.kihagyButton);
            this.flowLayoutPanel4.Controls.Add(this.tovabbButton);
            this.flowLayoutPanel4.Location = new Point(765, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new Size(250, 32);
            this.flowLayoutPanel4.TabIndex = 1;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // kihagyButton
            // 
            this.kihagyButton.AutoSize = true;
            this.kihagyButton.Location = new Point(3, 3);
            this.kihagyButton.Name = "kihagyButton";
            this.kihagyButton.Size = new Size(110, 26);
            this.kihagyButton.TabIndex = 1;
            this.kihagyButton.Text = "Kihagy (Ctrl + K)";
            this.kihagyButton.UseVisualStyleBackColor = true;
            this.kihagyButton.Click += new EventHandler(this.KihagyButton_Click);
            // 
            // tovabbButton
            // 
            this.tovabbButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tovabbButton.AutoSize = true;
            this.tovabbButton.Location = new Point(119, 3);
            this.tovabbButton.Name = "tovabbButton";
            this.tovabbButton.Size = new Size(128, 26);
            this.tovabbButton.TabIndex = 0;
            this.tovabbButton.Text = "Tovább (Ctrl + Ent)";
            this.tovabbButton.UseVisualStyleBackColor = true;
            this.tovabbButton.Click += new EventHandler(this.TovabbButton_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel5, 1, 0);
            this.tableLayoutPanel4.Location = new Point(3, 607);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.Size = new Size(620, 58);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.rogzitettVevokodHasznalataRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.ujKoddalRogzitesRadioButton);
            this.flowLayoutPanel3.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(457, 52);
            this.flowLayoutPanel3.TabIndex = 1;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // rogzitettVevokodHasznalataRadioButton
            // 
            this.rogzitettVevokodHasznalataRadioButton.AutoSize = true;
            this.rogzitettVevokodHasznalataRadioButton.Checked = true;
            this.rogzitettVevokodHasznalataRadioButton.Location = new Point(3, 3);
            this.rogzitettVevokodHasznalataRadioButton.Name = "rogzitettVevokodHasznalataRadioButton";
            this.rogzitettVevokodHasznalataRadioButton.Size = new Size(451, 20);
            this.rogzitettVevokodHasznalataRadioButton.TabIndex = 0;
            this.rogzitettVevokodHasznalataRadioButton.TabStop = true;
            this.rogzitettVevokodHasznalataRadioButton.Text = "A megjelölt számláknál már rögzített vevő kódjának használata (Ctrl + A)";
            this.rogzitettVevokodHasznalataRadioButton.UseVisualStyleBackColor = true;
            // 
            // ujKoddalRogzitesRadioButton
            // 
            this.ujKoddalRogzitesRadioButton.Anchor = AnchorStyles.Left;
            this.ujKoddalRogzitesRadioButton.AutoSize = true;
            this.ujKoddalRogzitesRadioButton.Location = new Point(3, 29);
            this.ujKoddalRogzitesRadioButton.Name = "ujKoddalRogzitesRadioButton";
            this.ujKoddalRogzitesRadioButton.Size = new Size(345, 20);
            this.ujKoddalRogzitesRadioButton.TabIndex = 1;
            this.ujKoddalRogzitesRadioButton.Text = "A megjelölt számlákhoz egy új kód rögzítése (Ctrl + C):";
            this.ujKoddalRogzitesRadioButton.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.Controls.Add(this.label3);
            this.flowLayoutPanel5.Controls.Add(this.vevokodLabel);
            this.flowLayoutPanel5.Location = new Point(466, 39);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new Size(151, 16);
            this.flowLayoutPanel5.TabIndex = 2;
            this.flowLayoutPanel5.WrapContents = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(91, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Új vevőkód:";
            // 
            // vevokodLabel
            // 
            this.vevokodLabel.Anchor = AnchorStyles.Left;
            this.vevokodLabel.AutoSize = true;
            this.vevokodLabel.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(238)));
            this.vevokodLabel.ForeColor = Color.Red;
            this.vevokodLabel.Location = new Point(100, 0);
            this.vevokodLabel.Name = "vevokodLabel";
            this.vevokodLabel.Size = new Size(48, 16);
            this.vevokodLabel.TabIndex = 2;
            this.vevokodLabel.Text = "00001";
            // 
            // VevokodBeallitasaForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.megszakitButton;
            this.ClientSize = new Size(1031, 716);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "VevokodBeallitasaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Vevőkód beállítása";
            this.FormClosing += new FormClosingEventHandler(this.VevokodBeallitasaForm_FormClosing);
            this.Load += new EventHandler(this.VevokodBeallitasaForm_Load);
            this.KeyDown += new KeyEventHandler(this.VevokodBeallitasaForm_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szurtSzamlaListaDataGridView)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.szurtVevoListaDataGridView)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
