namespace Converter.Bank
{
    partial class FeltetelTablazatBeallitasaForm
    {
        /// <summary>
        /// Tervező által használt komponensek
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A használt erőforrások felszabadítása
        /// </summary>
        /// <param name="disposing">Igaz, ha a felügyelt erőforrásokat is fel kell szabadítani</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.mentesButton = new System.Windows.Forms.Button();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ujFeltetelButton = new System.Windows.Forms.Button();
            this.feltetelTorleseButton = new System.Windows.Forms.Button();
            this.feltetelekDGV = new System.Windows.Forms.DataGridView();
            this.OszlopMegnevezese = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Muvelet = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TranzakcioTipusa = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Feltetel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FokonyviSzam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.feltetelekDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 443);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.mentesButton);
            this.flowLayoutPanel1.Controls.Add(this.kilepesButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(609, 403);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(237, 36);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // mentesButton
            // 
            this.mentesButton.AutoSize = true;
            this.mentesButton.Location = new System.Drawing.Point(4, 4);
            this.mentesButton.Margin = new System.Windows.Forms.Padding(4);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(124, 28);
            this.mentesButton.TabIndex = 0;
            this.mentesButton.Text = "Mentés (Ctrl + Ent)";
            this.mentesButton.UseVisualStyleBackColor = true;
            this.mentesButton.Click += new System.EventHandler(this.MentesButton_Click);
            // 
            // kilepesButton
            // 
            this.kilepesButton.AutoSize = true;
            this.kilepesButton.Location = new System.Drawing.Point(136, 4);
            this.kilepesButton.Margin = new System.Windows.Forms.Padding(4);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(97, 28);
            this.kilepesButton.TabIndex = 1;
            this.kilepesButton.Text = "Kilépés (Esc)";
            this.kilepesButton.UseVisualStyleBackColor = true;
            this.kilepesButton.Click += new System.EventHandler(this.KilepesButton_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.feltetelekDGV, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(842, 391);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.ujFeltetelButton);
            this.flowLayoutPanel2.Controls.Add(this.feltetelTorleseButton);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(762, 349);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(76, 38);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // ujFeltetelButton
            // 
            this.ujFeltetelButton.AutoSize = true;
            this.ujFeltetelButton.Location = new System.Drawing.Point(4, 4);
            this.ujFeltetelButton.Margin = new System.Windows.Forms.Padding(4);
            this.ujFeltetelButton.Name = "ujFeltetelButton";
            this.ujFeltetelButton.Size = new System.Drawing.Size(30, 30);
            this.ujFeltetelButton.TabIndex = 0;
            this.ujFeltetelButton.Text = "+";
            this.ujFeltetelButton.UseVisualStyleBackColor = true;
            this.ujFeltetelButton.Click += new System.EventHandler(this.UjFeltetelButton_Click);
            // 
            // feltetelTorleseButton
            // 
            this.feltetelTorleseButton.AutoSize = true;
            this.feltetelTorleseButton.Location = new System.Drawing.Point(42, 4);
            this.feltetelTorleseButton.Margin = new System.Windows.Forms.Padding(4);
            this.feltetelTorleseButton.Name = "feltetelTorleseButton";
            this.feltetelTorleseButton.Size = new System.Drawing.Size(30, 30);
            this.feltetelTorleseButton.TabIndex = 0;
            this.feltetelTorleseButton.Text = "-";
            this.feltetelTorleseButton.UseVisualStyleBackColor = true;
            this.feltetelTorleseButton.Click += new System.EventHandler(this.FeltetelTorleseButton_Click);
            // 
            // feltetelekDGV
            // 
            this.feltetelekDGV.AllowUserToAddRows = false;
            this.feltetelekDGV.AllowUserToDeleteRows = false;
            this.feltetelekDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.feltetelekDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OszlopMegnevezese,
            this.Muvelet,
            this.TranzakcioTipusa,
            this.Feltetel,
            this.FokonyviSzam});
            this.feltetelekDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feltetelekDGV.Location = new System.Drawing.Point(3, 3);
            this.feltetelekDGV.MultiSelect = false;
            this.feltetelekDGV.Name = "feltetelekDGV";
            this.feltetelekDGV.Size = new System.Drawing.Size(836, 339);
            this.feltetelekDGV.TabIndex = 2;
            this.feltetelekDGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.FeltetelekDGV_EditingControlShowing);
            this.feltetelekDGV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FeltetelekDGV_KeyDown);
            // 
            // OszlopMegnevezese
            // 
            this.OszlopMegnevezese.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.OszlopMegnevezese.HeaderText = "Oszlop megnevezése";
            this.OszlopMegnevezese.Items.AddRange(new object[] {
            "Partner neve",
            "Közlemény",
            "Bankszámlaszám"});
            this.OszlopMegnevezese.Name = "OszlopMegnevezese";
            this.OszlopMegnevezese.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OszlopMegnevezese.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.OszlopMegnevezese.Width = 150;
            // 
            // Muvelet
            // 
            this.Muvelet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Muvelet.HeaderText = "Művelet";
            this.Muvelet.Items.AddRange(new object[] {
            "tartalmazza",
            "=",
            "kezdete",
            "vége"});
            this.Muvelet.Name = "Muvelet";
            this.Muvelet.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Muvelet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Muvelet.Width = 80;
            // 
            // TranzakcioTipusa
            // 
            this.TranzakcioTipusa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.TranzakcioTipusa.HeaderText = "Tranzakció típusa";
            this.TranzakcioTipusa.Items.AddRange(new object[] {
            "jóváírás",
            "terhelés"});
            this.TranzakcioTipusa.Name = "TranzakcioTipusa";
            this.TranzakcioTipusa.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TranzakcioTipusa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TranzakcioTipusa.Width = 127;
            // 
            // Feltetel
            // 
            this.Feltetel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Feltetel.HeaderText = "Feltétel";
            this.Feltetel.MaxInputLength = 100;
            this.Feltetel.Name = "Feltetel";
            // 
            // FokonyviSzam
            // 
            this.FokonyviSzam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.FokonyviSzam.HeaderText = "Főkönyvi szám";
            this.FokonyviSzam.MaxInputLength = 8;
            this.FokonyviSzam.Name = "FokonyviSzam";
            this.FokonyviSzam.Width = 113;
            // 
            // FeltetelTablazatBeallitasaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(850, 443);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FeltetelTablazatBeallitasaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bank import beállítása";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FeltetelTablazatBeallitasaForm_FormClosing);
            this.Load += new System.EventHandler(this.FeltetelTablazatBeallitasaForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FeltetelTablazatBeallitasaForm_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.feltetelekDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button mentesButton;
        private System.Windows.Forms.Button kilepesButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button ujFeltetelButton;
        private System.Windows.Forms.Button feltetelTorleseButton;
        private System.Windows.Forms.DataGridView feltetelekDGV;
        private System.Windows.Forms.DataGridViewComboBoxColumn OszlopMegnevezese;
        private System.Windows.Forms.DataGridViewComboBoxColumn Muvelet;
        private System.Windows.Forms.DataGridViewComboBoxColumn TranzakcioTipusa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Feltetel;
        private System.Windows.Forms.DataGridViewTextBoxColumn FokonyviSzam;
    }
}
