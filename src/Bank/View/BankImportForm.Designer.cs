namespace Converter.Bank.View
{
    partial class BankImportForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.kilepesButton = new System.Windows.Forms.Button();
            this.importalasButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.tallozButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.khXlsImportRadioButton = new System.Windows.Forms.RadioButton();
            this.cibXlsImportRadioButton = new System.Windows.Forms.RadioButton();
            this.otpCsvRadioButton = new System.Windows.Forms.RadioButton();
            this.otpXlsImportRadioButton = new System.Windows.Forms.RadioButton();
            this.erste1RadioButton = new System.Windows.Forms.RadioButton();
            this.erste2RadioButton = new System.Windows.Forms.RadioButton();
            this.khElectraRadioButton = new System.Windows.Forms.RadioButton();
            this.budapestBankCsvRadioButton = new System.Windows.Forms.RadioButton();
            this.otpDirektXmlRadioButton = new System.Windows.Forms.RadioButton();
            this.granitBankXmlRadioButton = new System.Windows.Forms.RadioButton();
            this.kinizsiBankRadioButton = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kilepesButton
            // 
            this.kilepesButton.AutoSize = true;
            this.kilepesButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kilepesButton.Location = new System.Drawing.Point(177, 4);
            this.kilepesButton.Margin = new System.Windows.Forms.Padding(4);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(120, 30);
            this.kilepesButton.TabIndex = 1;
            this.kilepesButton.Text = "Kilépés (Esc)";
            this.kilepesButton.UseVisualStyleBackColor = true;
            this.kilepesButton.Click += new System.EventHandler(this.KilepesButton_Click);
            // 
            // importalasButton
            // 
            this.importalasButton.AutoSize = true;
            this.importalasButton.Location = new System.Drawing.Point(4, 4);
            this.importalasButton.Margin = new System.Windows.Forms.Padding(4);
            this.importalasButton.Name = "importalasButton";
            this.importalasButton.Size = new System.Drawing.Size(165, 30);
            this.importalasButton.TabIndex = 0;
            this.importalasButton.Text = "Importálás (Ctrl + I)";
            this.importalasButton.UseVisualStyleBackColor = true;
            this.importalasButton.Click += new System.EventHandler(this.ImportalasButton_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.startDateTimePicker);
            this.flowLayoutPanel2.Controls.Add(this.label2);
            this.flowLayoutPanel2.Controls.Add(this.endDateTimePicker);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 382);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(330, 32);
            this.flowLayoutPanel2.TabIndex = 1;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Időszak:";
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(80, 3);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(110, 26);
            this.startDateTimePicker.TabIndex = 1;
            this.startDateTimePicker.ValueChanged += new System.EventHandler(this.StartDateTimePicker_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(217, 3);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(110, 26);
            this.endDateTimePicker.TabIndex = 3;
            this.endDateTimePicker.ValueChanged += new System.EventHandler(this.EndDateTimePicker_ValueChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.fileNameTextBox, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tallozButton, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 420);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(472, 62);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameTextBox.Location = new System.Drawing.Point(3, 3);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(461, 26);
            this.fileNameTextBox.TabIndex = 0;
            // 
            // tallozButton
            // 
            this.tallozButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tallozButton.AutoSize = true;
            this.tallozButton.Location = new System.Drawing.Point(314, 35);
            this.tallozButton.Name = "tallozButton";
            this.tallozButton.Size = new System.Drawing.Size(150, 30);
            this.tallozButton.TabIndex = 1;
            this.tallozButton.Text = "Tallóz... (Ctrl + T)";
            this.tallozButton.UseVisualStyleBackColor = true;
            this.tallozButton.Click += new System.EventHandler(this.TallozButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.flowLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 373);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bank import típusa";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.khXlsImportRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.cibXlsImportRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.otpCsvRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.otpXlsImportRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.erste1RadioButton);
            this.flowLayoutPanel3.Controls.Add(this.erste2RadioButton);
            this.flowLayoutPanel3.Controls.Add(this.khElectraRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.budapestBankCsvRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.otpDirektXmlRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.granitBankXmlRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.kinizsiBankRadioButton);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 18);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(210, 330);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // khXlsImportRadioButton
            // 
            this.khXlsImportRadioButton.AutoSize = true;
            this.khXlsImportRadioButton.Checked = true;
            this.khXlsImportRadioButton.Location = new System.Drawing.Point(3, 3);
            this.khXlsImportRadioButton.Name = "khXlsImportRB";
            this.khXlsImportRadioButton.Size = new System.Drawing.Size(158, 24);
            this.khXlsImportRadioButton.TabIndex = 0;
            this.khXlsImportRadioButton.TabStop = true;
            this.khXlsImportRadioButton.Text = "K&&H e-bank (xls)";
            this.khXlsImportRadioButton.UseVisualStyleBackColor = true;
            // 
            // cibXlsImportRadioButton
            // 
            this.cibXlsImportRadioButton.AutoSize = true;
            this.cibXlsImportRadioButton.Location = new System.Drawing.Point(3, 33);
            this.cibXlsImportRadioButton.Name = "cibXlsImportRB";
            this.cibXlsImportRadioButton.Size = new System.Drawing.Size(96, 24);
            this.cibXlsImportRadioButton.TabIndex = 1;
            this.cibXlsImportRadioButton.Text = "CIB (xls)";
            this.cibXlsImportRadioButton.UseVisualStyleBackColor = true;
            // 
            // otpCsvRadioButton
            // 
            this.otpCsvRadioButton.AutoSize = true;
            this.otpCsvRadioButton.Location = new System.Drawing.Point(3, 63);
            this.otpCsvRadioButton.Name = "otpCsvRadioButton";
            this.otpCsvRadioButton.Size = new System.Drawing.Size(148, 24);
            this.otpCsvRadioButton.TabIndex = 2;
            this.otpCsvRadioButton.TabStop = true;
            this.otpCsvRadioButton.Text = "OTPdirekt (csv)";
            this.otpCsvRadioButton.UseVisualStyleBackColor = true;
            // 
            // otpXlsImportRadioButton
            // 
            this.otpXlsImportRadioButton.AutoSize = true;
            this.otpXlsImportRadioButton.Location = new System.Drawing.Point(3, 93);
            this.otpXlsImportRadioButton.Name = "otpXlsImportRB";
            this.otpXlsImportRadioButton.Size = new System.Drawing.Size(160, 24);
            this.otpXlsImportRadioButton.TabIndex = 3;
            this.otpXlsImportRadioButton.TabStop = true;
            this.otpXlsImportRadioButton.Text = "OTP Electra (xls)";
            this.otpXlsImportRadioButton.UseVisualStyleBackColor = true;
            // 
            // erste1RadioButton
            // 
            this.erste1RadioButton.AutoSize = true;
            this.erste1RadioButton.Location = new System.Drawing.Point(3, 123);
            this.erste1RadioButton.Name = "erste1RadioButton";
            this.erste1RadioButton.Size = new System.Drawing.Size(127, 24);
            this.erste1RadioButton.TabIndex = 4;
            this.erste1RadioButton.TabStop = true;
            this.erste1RadioButton.Text = "Erste 1 (csv)";
            this.erste1RadioButton.UseVisualStyleBackColor = true;
            // 
            // erste2RadioButton
            // 
            this.erste2RadioButton.AutoSize = true;
            this.erste2RadioButton.Location = new System.Drawing.Point(3, 153);
            this.erste2RadioButton.Name = "erste2RadioButton";
            this.erste2RadioButton.Size = new System.Drawing.Size(204, 24);
            this.erste2RadioButton.TabIndex = 5;
            this.erste2RadioButton.TabStop = true;
            this.erste2RadioButton.Text = "Erste 2 - Netbank (csv)";
            this.erste2RadioButton.UseVisualStyleBackColor = true;
            // 
            // khElectraRadioButton
            // 
            this.khElectraRadioButton.AutoSize = true;
            this.khElectraRadioButton.Location = new System.Drawing.Point(3, 183);
            this.khElectraRadioButton.Name = "khElectraRB";
            this.khElectraRadioButton.Size = new System.Drawing.Size(166, 24);
            this.khElectraRadioButton.TabIndex = 6;
            this.khElectraRadioButton.TabStop = true;
            this.khElectraRadioButton.Text = "K&&H Electra (csv)";
            this.khElectraRadioButton.UseVisualStyleBackColor = true;
            // 
            // budapestBankCsvRadioButton
            // 
            this.budapestBankCsvRadioButton.AutoSize = true;
            this.budapestBankCsvRadioButton.Location = new System.Drawing.Point(3, 213);
            this.budapestBankCsvRadioButton.Name = "budapestBankCsvRadioButton";
            this.budapestBankCsvRadioButton.Size = new System.Drawing.Size(187, 24);
            this.budapestBankCsvRadioButton.TabIndex = 7;
            this.budapestBankCsvRadioButton.TabStop = true;
            this.budapestBankCsvRadioButton.Text = "Budapest Bank (csv)";
            this.budapestBankCsvRadioButton.UseVisualStyleBackColor = true;
            // 
            // otpDirektXmlRadioButton
            // 
            this.otpDirektXmlRadioButton.AutoSize = true;
            this.otpDirektXmlRadioButton.Location = new System.Drawing.Point(3, 243);
            this.otpDirektXmlRadioButton.Name = "otpDirektXmlRadioButton";
            this.otpDirektXmlRadioButton.Size = new System.Drawing.Size(148, 24);
            this.otpDirektXmlRadioButton.TabIndex = 8;
            this.otpDirektXmlRadioButton.TabStop = true;
            this.otpDirektXmlRadioButton.Text = "OTPdirekt (xml)";
            this.otpDirektXmlRadioButton.UseVisualStyleBackColor = true;
            // 
            // granitBankXmlRadioButton
            // 
            this.granitBankXmlRadioButton.AutoSize = true;
            this.granitBankXmlRadioButton.Location = new System.Drawing.Point(3, 273);
            this.granitBankXmlRadioButton.Name = "granitBankXmlRadioButton";
            this.granitBankXmlRadioButton.Size = new System.Drawing.Size(162, 24);
            this.granitBankXmlRadioButton.TabIndex = 9;
            this.granitBankXmlRadioButton.TabStop = true;
            this.granitBankXmlRadioButton.Text = "Gránit Bank (xml)";
            this.granitBankXmlRadioButton.UseVisualStyleBackColor = true;
            // 
            // kinizsiBankRadioButton
            // 
            this.kinizsiBankRadioButton.AutoSize = true;
            this.kinizsiBankRadioButton.Location = new System.Drawing.Point(3, 303);
            this.kinizsiBankRadioButton.Name = "kinizsiBankRadioButton";
            this.kinizsiBankRadioButton.Size = new System.Drawing.Size(166, 24);
            this.kinizsiBankRadioButton.TabIndex = 10;
            this.kinizsiBankRadioButton.TabStop = true;
            this.kinizsiBankRadioButton.Text = "Kinizsi Bank (csv)";
            this.kinizsiBankRadioButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel4, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(484, 535);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.importalasButton);
            this.flowLayoutPanel4.Controls.Add(this.kilepesButton);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(180, 494);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(301, 38);
            this.flowLayoutPanel4.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(478, 485);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // BankImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.kilepesButton;
            this.ClientSize = new System.Drawing.Size(489, 363);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BankImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bank importálása";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BankImportForm_FormClosing);
            this.Load += new System.EventHandler(this.BankImportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BankImportForm_KeyDown);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button kilepesButton;
        private System.Windows.Forms.Button importalasButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.Button tallozButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton khXlsImportRadioButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton cibXlsImportRadioButton;
        private System.Windows.Forms.RadioButton otpCsvRadioButton;
        private System.Windows.Forms.RadioButton otpXlsImportRadioButton;
        private System.Windows.Forms.RadioButton erste1RadioButton;
        private System.Windows.Forms.RadioButton khElectraRadioButton;
        private System.Windows.Forms.RadioButton budapestBankCsvRadioButton;
        private System.Windows.Forms.RadioButton erste2RadioButton;
        private System.Windows.Forms.RadioButton otpDirektXmlRadioButton;
        private System.Windows.Forms.RadioButton granitBankXmlRadioButton;
        private System.Windows.Forms.RadioButton kinizsiBankRadioButton;
    }
}
