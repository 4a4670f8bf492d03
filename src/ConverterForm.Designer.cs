namespace Converter
{
	partial class ConverterForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConverterForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.feladásToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.navXmlImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.szamlazzHuCsvImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.navOnlineSzamlaXmlImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bankImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.verzioLinkLabel = new System.Windows.Forms.LinkLabel();
			this.registeredUserLabel = new System.Windows.Forms.Label();
			this.checkUpdateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.menuStrip1.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.settingsToolStripMenuItem,
			this.feladásToolStripMenuItem,
			this.registrationToolStripMenuItem,
			this.manualToolStripMenuItem,
			this.exitToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
			// 
			// feladásToolStripMenuItem
			// 
			this.feladásToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.navXmlImportToolStripMenuItem,
			this.szamlazzHuCsvImportToolStripMenuItem,
			this.navOnlineSzamlaXmlImportToolStripMenuItem,
			this.bankImportToolStripMenuItem});
			this.feladásToolStripMenuItem.Name = "feladásToolStripMenuItem";
			resources.ApplyResources(this.feladásToolStripMenuItem, "feladásToolStripMenuItem");
			// 
			// navXmlImportToolStripMenuItem
			// 
			this.navXmlImportToolStripMenuItem.Name = "navXmlImportToolStripMenuItem";
			resources.ApplyResources(this.navXmlImportToolStripMenuItem, "navXmlImportToolStripMenuItem");
			this.navXmlImportToolStripMenuItem.Click += new System.EventHandler(this.NavXmlImportToolStripMenuItem_Click);
			// 
			// szamlazzHuCsvImportToolStripMenuItem
			// 
			this.szamlazzHuCsvImportToolStripMenuItem.Name = "szamlazzHuCsvImportToolStripMenuItem";
			resources.ApplyResources(this.szamlazzHuCsvImportToolStripMenuItem, "szamlazzHuCsvImportToolStripMenuItem");
			this.szamlazzHuCsvImportToolStripMenuItem.Click += new System.EventHandler(this.SzamlazzHuCsvImportToolStripMenuItem_Click);
			// 
			// navOnlineSzamlaXmlImportToolStripMenuItem
			// 
			this.navOnlineSzamlaXmlImportToolStripMenuItem.Name = "navOnlineSzamlaXmlImportToolStripMenuItem";
			resources.ApplyResources(this.navOnlineSzamlaXmlImportToolStripMenuItem, "navOnlineSzamlaXmlImportToolStripMenuItem");
			this.navOnlineSzamlaXmlImportToolStripMenuItem.Click += new System.EventHandler(this.NavOnlineSzamlaXmlImportToolStripMenuItem_Click);
			// 
			// bankImportToolStripMenuItem
			// 
			this.bankImportToolStripMenuItem.Name = "bankImportToolStripMenuItem";
			resources.ApplyResources(this.bankImportToolStripMenuItem, "bankImportToolStripMenuItem");
			this.bankImportToolStripMenuItem.Click += new System.EventHandler(this.BankImportToolStripMenuItem_Click);
			// 
			// registrationToolStripMenuItem
			// 
			this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
			resources.ApplyResources(this.registrationToolStripMenuItem, "registrationToolStripMenuItem");
			this.registrationToolStripMenuItem.Click += new System.EventHandler(this.RegistrationToolStripMenuItem_Click);
			// 
			// manualToolStripMenuItem
			// 
			this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
			resources.ApplyResources(this.manualToolStripMenuItem, "manualToolStripMenuItem");
			this.manualToolStripMenuItem.Click += new System.EventHandler(this.ManualToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackgroundImage = global::Converter.Properties.Resources.ProgramHáttér_v02;
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.tableLayoutPanel5, 0, 1);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.BackColor = System.Drawing.SystemColors.MenuHighlight;
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel2, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.registeredUserLabel, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.verzioLinkLabel);
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// verzioLinkLabel
			// 
			resources.ApplyResources(this.verzioLinkLabel, "verzioLinkLabel");
			this.verzioLinkLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.verzioLinkLabel.Name = "verzioLinkLabel";
			this.verzioLinkLabel.TabStop = true;
			this.verzioLinkLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VersionLinkLabel_MouseClick);
			// 
			// registeredUserLabel
			// 
			resources.ApplyResources(this.registeredUserLabel, "registeredUserLabel");
			this.registeredUserLabel.ForeColor = System.Drawing.SystemColors.Control;
			this.registeredUserLabel.Name = "registeredUserLabel";
			// 
			// checkUpdateBackgroundWorker
			// 
			this.checkUpdateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckUpdateBackgroundWorker_DoWork);
			// 
			// ConverterForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.menuStrip1);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ConverterForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConverterForm_FormClosing);
			this.Load += new System.EventHandler(this.ConverterForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.LinkLabel verzioLinkLabel;
		private System.Windows.Forms.Label registeredUserLabel;
		private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
		private System.ComponentModel.BackgroundWorker checkUpdateBackgroundWorker;
		private System.Windows.Forms.ToolStripMenuItem feladásToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bankImportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem szamlazzHuCsvImportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem navXmlImportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem navOnlineSzamlaXmlImportToolStripMenuItem;
	}
}
