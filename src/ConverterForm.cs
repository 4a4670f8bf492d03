/*
 * Main application window. On load it checks and, if needed, upgrades the database schema, writes
 * the version, edition and owner into the window, loads settings from the database, may start a
 * background update check, and shows the changes and first-run settings dialogs. Any failure in
 * that chain shows one error and exits. The four import menu items act as exclusive toggles: each
 * swaps its own screen into cell (0,0) of tableLayoutPanel and disables Settings and Registration
 * until that screen is closed. Closing the window asks for confirmation unless the static restart
 * flag is set.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using Converter.FrameworkProgram;
using Converter.FrameworkProgram.View;
using Converter.Invoice.Controller;
using Converter.Invoice.View;
using Converter.Bank.View;
using Converter.Properties;
using System.Reflection;
using log4net;
using System.Data;

namespace Converter
{
	public partial class ConverterForm : Form
	{
		#region Members
		
		/// <summary>
		/// Log4Net
		/// </summary>
		static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
		/// <summary>
		/// Igaz érték esetén bezáráskor nem kérdez rá a program a kilépésre.
		/// </summary>
		public static bool restart = false;
		#endregion

		#region Menu items properties
		/// <summary>
		/// SettingsToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem SettingsToolStripMenuItem
		{
			// These read-only properties hand the designer's private controls to code outside the
			// form, such as the import screens, which receive this form in their constructors.
			get { return this.settingsToolStripMenuItem; }
		}
		/// <summary>
		/// NavXmlImportToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem NavXmlImportToolStripMenuItem
		{
			get { return this.navXmlImportToolStripMenuItem; }
		}
		/// <summary>
		/// SzamlazzHuCsvImportToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem SzamlazzHuCsvImportToolStripMenuItem
		{
			get { return this.szamlazzHuCsvImportToolStripMenuItem; }
		}

		/// <summary>
		/// NavOnlineSzamlaXmlImportToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem NavOnlineSzamlaXmlImportToolStripMenuItem
		{
			get { return this.navOnlineSzamlaXmlImportToolStripMenuItem; }
		}

		/// <summary>
		/// BankImportToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem BankImportToolStripMenuItem
		{
			get { return this.bankImportToolStripMenuItem; }
		}
		/// <summary>
		/// RegistrationToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem RegistrationToolStripMenuItem
		{
			get { return this.registrationToolStripMenuItem; }
		}
		/// <summary>
		/// ManualToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem ManualToolStripMenuItem
		{
			get { return this.manualToolStripMenuItem; }
		}
		/// <summary>
		/// ExitToolStripMenuItem
		/// </summary>
		public ToolStripMenuItem ExitToolStripMenuItem
		{
			get { return this.exitToolStripMenuItem; }
		}
		#endregion

		#region TableLayoutPanel, RegisteredUserLabel properties
		/// <summary>
		/// tableLayoutPanel
		/// </summary>
		public TableLayoutPanel TableLayoutPanel
		{
			get { return this.tableLayoutPanel; }
		}
		/// <summary>
		/// registeredUserLabel
		/// </summary>
		public Label RegisteredUserLabel
		{
			get { return this.registeredUserLabel; }
		}
		#endregion

		/// <summary>
		/// ConverterForm
		/// </summary>
		public ConverterForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears the check mark on all four import items. The panel contents and the Enabled state
		/// of Settings and Registration are left as they are, so the caller must handle those.
		/// </summary>
		public void SetImportToolStripMenuItemUnChecked()
		{
			this.navXmlImportToolStripMenuItem.Checked = false;
			this.szamlazzHuCsvImportToolStripMenuItem.Checked = false;
			this.navOnlineSzamlaXmlImportToolStripMenuItem.Checked = false;
			this.bankImportToolStripMenuItem.Checked = false;
		}

		private void ConverterForm_Load(object sender, EventArgs e)
		{	
			try
			{
				// Order matters below: the schema check runs first, and settings are read from the
				// database before anything that depends on them.
				log.Info(this.GetType().Name + " betöltése");
				//Frissíteni kell az adatbázist?
				if (UpdateDatabase(Database.GetDatabaseVersionNumber()))
				{
					// The exception carries no message. It only sends a too-new database or a
					// failed upgrade into the shared catch below. UpdateDatabase has already shown
					// its own message, so the user sees two dialogs.
					throw new Exception();
				}

				//A TableLayoutPanel flickeringjének kivédése
				this.tableLayoutPanel.DoubleBuffered(true);
				//A program nevének kiegészítése
				this.verzioLinkLabel.Text = "Verzió:" + Program.versionNumber;
				// The title is extended at each load. For example, "Title" with YEAR 2020 in the
				// FREE edition becomes "Title 2020 - FREE verzió".
				this.Text = this.Text + " " + Program.YEAR;
				this.Text = this.Text + ((Program.isFree) ? " - FREE verzió" : " - STANDARD verzió");
				//Regisztrált felhasználó megjelenítése
				this.registeredUserLabel.Text = ((Program.isFree) ? "" : "Regisztrált felhasználó: " + Program.ProgramOwner.Name);
				//A programtipusnak megfelelően a Registration menüpont csak FREE verzióban látható
                this.registrationToolStripMenuItem.Visible = Program.isFree ? true : false;
				//Beállítások kiolvasása az adatbázisból:
				DataTable dataTable = Database.GetSettings();
				// Must run before IsCheckUpdate is read on the next line; otherwise the update
				// check would follow the values set before the database settings were applied.
				Program.globalSettings.UpdateSettings(dataTable);
				//Frissítés ellenőrzésének indítása
				if (Program.globalSettings.IsCheckUpdate)
				{
					// DoWork runs on a worker thread, so the network check and its dialogs do not
					// hold up the rest of Load. It is only started here, once per load.
					checkUpdateBackgroundWorker.RunWorkerAsync();
				}
				//Changes form megjelenítése
				ShowChangesForm();

				//A beállítások form megjelenítése első indításkor
				ShowSettingsFormAtFirstStartup();
			}
			catch (Exception ex)
			{
				// This catch handles failures from reading the version, the upgrade, reading the
				// settings and the dialogs shown in Load alike.
				log.Error(ex);
				MessageBox.Show("Hiba lépett fel az adatbázis elérése vagy frissítése során, így a program nem tud megfelelően működni. Az Ok gombra történő kattintás után a program bezáródik.", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// Application.Exit raises FormClosing. Unhooking the handler first keeps the "are
				// you sure" prompt from appearing after the fatal error.
				this.FormClosing -= new FormClosingEventHandler(this.ConverterForm_FormClosing);
				Application.Exit();
			}

		}

		private void CheckUpdateBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				// A new version is offered only when CheckUpdate returns true; false ends the work
				// silently.
				if (Seged.CheckUpdate())
				{
					DialogResult dialogresult = MessageBox.Show("Új programverzió érhető el weboldalunkon! Szeretné letölteni?", "Frissítés!", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					switch (dialogresult)
					{
						case DialogResult.Yes:
							// The user is told to close the program before running the installer;
							// the download is then opened in the default handler.
							MessageBox.Show("A frissítés telepítése előtt zárja be a programot, majd futtassa a telepítőt!", "Zárja be a programot!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							//Installer letöltése:
							Process.Start("https://www.vendor.example/konverter/" + Program.YEAR + "/konverter" + Program.YEAR + ".exe");
							break;
						case DialogResult.No:
							break;
					}
				}
			}
			catch (WebException exception)
			{
				// A WebException is treated as a connectivity problem and the user is asked to
				// check internet access.
				log.Error(exception);
                MessageBox.Show("Nem sikerült ellenőrizni, hogy elérhető-e újabb program frissítés! Kérjük, ellenőrizze, hogy van-e internet hozzáférése!", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception exception)
			{
				// Every other exception lands here, including a Process.Start failure, so the
				// message points to the download page instead.
				log.Error(exception);
                MessageBox.Show("Nem sikerült elindítani az alapértelmezett böngészőt!A frissítést a következő weboldalról tudja letölteni: https://www.vendor.example/win2letoltesek/", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (SettingsForm settingsForm = new SettingsForm())
			{
				// The dialog is modal; the using block disposes it once it closes.
				settingsForm.ShowDialog();
			}
		}

		private void NavXmlImportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Üzenetek stringként eltárolva
			String messageBoxMessage = "Biztosan bezárja a képernyőt? A megkezdett munkája elveszik!";
			String messageBoxCaption = "Kilépés?";
			// The item works as a toggle: unchecked means open this screen, checked means close it
			// after confirmation.
			if (!navXmlImportToolStripMenuItem.Checked)
			{
				// A control in cell (0,0) means some import screen is already open. Its unsaved
				// work is lost, so the user is asked first.
				if (tableLayoutPanel.GetControlFromPosition(0, 0) != null)
				{
					if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}	
					// Index 1 is the open import screen: tableLayoutPanel5 is added to the panel
					// first in the designer (index 0), and each screen is added after it. This
					// holds only while that order is kept.
					this.tableLayoutPanel.Controls.RemoveAt(1);
				}               
                // The checks are set only after the old screen is removed, so a "No" answer above
                // leaves every item as it was.
                navXmlImportToolStripMenuItem.Checked = true;
				//A többi bepipált menüelem lekapcsolása
				this.szamlazzHuCsvImportToolStripMenuItem.Checked = false;
				this.navOnlineSzamlaXmlImportToolStripMenuItem.Checked = false;
				this.bankImportToolStripMenuItem.Checked = false;
				//NAV XML import felület
				InvoiceImportUserControl userControl = new InvoiceImportUserControl("Kimenő számlák feladása - Adóhatósági XML", this) {Dock = DockStyle.Fill };

                //NAV XML import controller
                NavXmlImportController controller = new NavXmlImportController(userControl, "XML fálj|*.xml");

                //Controllerhez a UserControl beállítása
                userControl.SetController(controller);

				// The screen is placed in cell (0,0); this cell is what the other handlers test to
				// see whether a screen is open.
				tableLayoutPanel.Controls.Add(userControl, 0, 0);
				userControl.Focus();
				// Settings and Registration stay disabled while any import screen is shown; only
				// the close branches re-enable them.
				settingsToolStripMenuItem.Enabled = false;
                registrationToolStripMenuItem.Enabled = false;
            }
            else
			{
				// Closing the active screen also needs confirmation; "No" leaves the screen, the
				// check and the menu state unchanged.
				if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				navXmlImportToolStripMenuItem.Checked = false;
				this.tableLayoutPanel.Controls.RemoveAt(1);
                settingsToolStripMenuItem.Enabled = true;
                registrationToolStripMenuItem.Enabled = true;
            }
        }

		/// <summary>
		/// Same open/close toggle as the NAV XML item, but it builds the screen with the
		/// Számlázz.hu CSV controller and a CSV file filter.
		/// </summary>
		private void SzamlazzHuCsvImportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Üzenetek stringként eltárolva
			String messageBoxMessage = "Biztosan bezárja a képernyőt? A megkezdett munkája elveszik!";
			String messageBoxCaption = "Kilépés?";
			if (!szamlazzHuCsvImportToolStripMenuItem.Checked)
			{
				// Switching here from another open screen removes that screen; its check is
				// cleared a few lines below.
				if (tableLayoutPanel.GetControlFromPosition(0, 0) != null)
				{
					if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}	
					this.tableLayoutPanel.Controls.RemoveAt(1);
				}				
                szamlazzHuCsvImportToolStripMenuItem.Checked = true;
				//A többi bepipált menüelem lekapcsolása
				this.navXmlImportToolStripMenuItem.Checked = false;
				this.navOnlineSzamlaXmlImportToolStripMenuItem.Checked = false;
				this.bankImportToolStripMenuItem.Checked = false;
                //Számlazz.hu CSV import felület
                InvoiceImportUserControl userControl = new InvoiceImportUserControl("Kimenő számlák feladása - Számlázz.hu", this) {Dock = DockStyle.Fill };

                //Számlazz.hu import controller
                SzamlazzHuImportController controller = new SzamlazzHuImportController(userControl, "CSV fálj|*.csv");

                //Controllerhez a UserControl beállítása
                userControl.SetController(controller);


                // The user control is given its controller before it is added to the panel and
                // focused.
                tableLayoutPanel.Controls.Add(userControl, 0, 0);
				userControl.Focus();
				settingsToolStripMenuItem.Enabled = false;
                registrationToolStripMenuItem.Enabled = false;
			}
			else
			{
				if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				szamlazzHuCsvImportToolStripMenuItem.Checked = false;
				this.tableLayoutPanel.Controls.RemoveAt(1);
                settingsToolStripMenuItem.Enabled = true;
                registrationToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Same toggle pattern again, wired to the NAV Online invoice XML controller with an XML
        /// file filter.
        /// </summary>
        private void NavOnlineSzamlaXmlImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Üzenetek stringként eltárolva
            String messageBoxMessage = "Biztosan bezárja a képernyőt? A megkezdett munkája elveszik!";
            String messageBoxCaption = "Kilépés?";
            if (!navOnlineSzamlaXmlImportToolStripMenuItem.Checked)
            {
                if (tableLayoutPanel.GetControlFromPosition(0, 0) != null)
                {
                    if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    this.tableLayoutPanel.Controls.RemoveAt(1);
                }
                // After this block exactly one import item is checked: this one.
                navOnlineSzamlaXmlImportToolStripMenuItem.Checked = true;
                //A többi bepipált menüelem lekapcsolása
                this.szamlazzHuCsvImportToolStripMenuItem.Checked = false;
                this.navXmlImportToolStripMenuItem.Checked = false;
                this.bankImportToolStripMenuItem.Checked = false;
                //NAV Online számla XML import felület
                InvoiceImportUserControl userControl = new InvoiceImportUserControl("Kimenő számlák feladása - NAV Online számla", this) { Dock = DockStyle.Fill };

                //NAV Online számla XML import controller
                NavOnlineInvoiceImportController controller = new NavOnlineInvoiceImportController(userControl, "XML fálj|*.xml");

                //Controllerhez a UserControl beállítása
                userControl.SetController(controller);

                tableLayoutPanel.Controls.Add(userControl, 0, 0);
                userControl.Focus();
                settingsToolStripMenuItem.Enabled = false;
                registrationToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                navOnlineSzamlaXmlImportToolStripMenuItem.Checked = false;
                // The same index 1 rule applies: the screen comes after the status panel in the
                // Controls collection.
                this.tableLayoutPanel.Controls.RemoveAt(1);
                settingsToolStripMenuItem.Enabled = true;
                registrationToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Two checks come before the toggle: the FREE edition and the UJEGYSZ accounting type each
        /// only show a notice. Neither changes the panel or the checks.
        /// </summary>
        private void BankImportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//FREE programtípus esetén a tételek feladása funkciót nem lehet használni
			if (Program.isFree == true)
			{
				MessageBox.Show("A program FREE verziójában a banki tételek feladása funkció nem elérhető! Vásárolja meg a program STANDARD verzióját vagy ha már előfizetett, akkor regisztrálja programját a Regisztráció menüpontban!", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (Program.globalSettings.AccountingSoftwareType == AccountingSoftwareType.UJEGYSZ)
			{
				MessageBox.Show("Egyszeres könyvelés programba (UJEGYSZ) könyvelési tételek feladása nem lehetséges. Ha Kettős könyvelés programba szeretné feladni a bank könyvelését, akkor a Beállítások menüpontban a Könyvelő program típusa opciót állítsa át UJEGYKE-re (DOS-os Kettős könyvelés) vagy WUJEGYKE-re (Widnowsos Kettős könyvelés).", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				//Üzenetek stringként eltárolva
				String messageBoxMessage = "Biztosan bezárja a képernyőt? A megkezdett munkája elveszik!";
				String messageBoxCaption = "Kilépés?";
				// Unlike the invoice items, the bank screen gets no controller; it is built from
				// this form alone.
				if (!bankImportToolStripMenuItem.Checked)
				{
					if (tableLayoutPanel.GetControlFromPosition(0, 0) != null)
					{
						if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}	
						this.tableLayoutPanel.Controls.RemoveAt(1);
					}					
                    bankImportToolStripMenuItem.Checked = true;
					//A többi bepipált menüelem lekapcsolása
					this.navXmlImportToolStripMenuItem.Checked = false;
					this.szamlazzHuCsvImportToolStripMenuItem.Checked = false;
					this.navOnlineSzamlaXmlImportToolStripMenuItem.Checked = false;
                    //Bank import felület
                    BankImportUserControl userControl = new BankImportUserControl(this) { Dock = DockStyle.Fill };
					tableLayoutPanel.Controls.Add(userControl, 0, 0);
					userControl.Focus();
					settingsToolStripMenuItem.Enabled = false;
					registrationToolStripMenuItem.Enabled = false;
				}
				else
				{
					// Same close confirmation as the other items, but with a warning icon instead
					// of a question icon.
					if (MessageBox.Show(messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
					this.bankImportToolStripMenuItem.Checked = false;
					this.tableLayoutPanel.Controls.RemoveAt(1);
					this.settingsToolStripMenuItem.Enabled = true;
					this.registrationToolStripMenuItem.Enabled = true;
				}
			}
		}

		private void RegistrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The form passes itself in, so the registration dialog can reach the public
			// properties above, such as RegisteredUserLabel.
			using (RegistrationForm registrationForm = new RegistrationForm(this))
			{
				registrationForm.ShowDialog();
			}
		}

		private void ManualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The URL is built from Program.YEAR and reused in the error text, so the user can
			// still open the manual by hand if no browser starts.
			string manualURL = "https://www.vendor.example/konverter/" + Program.YEAR + "/konverter_" + Program.YEAR + "_kezelesi_leiras.pdf";
			try
			{
				//Weboldal megnyitása
				Process.Start(manualURL);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				MessageBox.Show("Nem sikerült elindítani az alapértelmezett böngészőt! A kezelési leírást a következő weboldalon tudja megtekinteni: " + manualURL, "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Application.Exit raises FormClosing, so the close confirmation still applies here.
			Application.Exit();
		}

		private void VersionLinkLabel_MouseClick(object sender, MouseEventArgs e)
		{
			using (ChangesForm changesForm = new ChangesForm())
			{
				// This is the same dialog that Load shows when isShowChanges is set; here the user
				// opens it on demand.
				changesForm.ShowDialog();
			}
		}

		private void ConverterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// "No" is the default button, so pressing Enter does not close the program. When
			// restart is true the prompt is skipped and closing goes ahead.
			if (!restart && MessageBox.Show("Biztosan be akarja zárni a programot?", "Program bezárása?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}

			// The closing entry is logged only once closing is confirmed or the prompt is skipped.
			log.Info("===== Program bezárása =====");
		}

		/// <summary>
		/// A változások form megjelenítése, ha a beállítás ezt kéri.
		/// </summary>
		private void ShowChangesForm()
		{
			//Changes form megjelenítése
			if (Settings.Default.isShowChanges)
			{
				// Shown only while the isShowChanges setting is true. This method does not change
				// that setting.
				using (ChangesForm changesForm = new ChangesForm())
				{
					changesForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Első indításkor megjelenítésre kerül a beállítások form.
		/// </summary>
		private void ShowSettingsFormAtFirstStartup()
		{
			//Beállítások form megjelenítése, ha ez az első indulás
			if (Settings.Default.isFirstLaunch)
			{
				using (SettingsForm settingsForm = new SettingsForm())
				{
					settingsForm.ShowDialog();
				}
				// The flag is cleared and saved after the dialog closes, whatever the user did in
				// it, so the dialog appears on one start only.
				Settings.Default.isFirstLaunch = false;
				Settings.Default.Save();
			}
		}

		/// <summary>
		/// Adatbázis verziószam ellenőrzése, és ha kell akkor frissítése. Ha az adatbázis újabb, mint amit a program kezel, vagy a frissítés sikertelen, akkor igaz értékkel tér vissza.
		/// </summary>
		/// <param name="databaseVersionNumber">Adatbázis verziószáma.</param>
		private Boolean UpdateDatabase(Int32 databaseVersionNumber)
		{
			try
			{
				// A database newer than this program can handle blocks the load. For example, with
				// a managed number of 2, a database at version 3 returns true.
				if (databaseVersionNumber > Program.MANAGED_DATABASE_VERSION_NUMBER)
				{
					MessageBox.Show(String.Format("A kapcsolódott adatbázis verziója {0}, a program viszont ", databaseVersionNumber) + String.Format("csak a {0} verziójú adatbázissal tud ", Program.MANAGED_DATABASE_VERSION_NUMBER) + "együttműködni! Frissítse a programot!", "Figyelem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return true;
				}
				else
				{
					// Only version 1 is upgraded here. Any other version at or below the managed
					// number returns false and is left unchanged.
					if (databaseVersionNumber == 1)
					{
						Database.UpdateDatabaseToVersion2();
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				MessageBox.Show("Az adatbázis frissítése sikertenel!", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// An exception during the upgrade returns true as well, so Load goes down its
				// fatal-error path.
				return true;
			}
		}
	}
}
