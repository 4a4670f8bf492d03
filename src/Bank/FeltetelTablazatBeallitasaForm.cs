using Converter.Bank;
using Converter.Resources;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Bank
{
    /// <summary>
    /// Ablakkezelő osztály
    /// </summary>
    public partial class FeltetelTablazatBeallitasaForm : Form
    {
        /// <summary>
        /// Naplózó osztály példánya
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Egyenlő művelet megnevezése
        /// </summary>
        private static readonly string EGYENLO_MUVELET_MEGNEVEZESE = "=";
        /// <summary>
        /// Tartalmazza művelet megnevezése
        /// </summary>
        private static readonly string TARTALMAZZA_MUVELET_MEGNEVEZESE = "tartalmazza";
        /// <summary>
        /// Kezdete művelet megnevezése
        /// </summary>
        private static readonly string KEZDETE_MUVELET_MEGNEVEZESE = "kezdete";
        /// <summary>
        /// Vége művelet megnevezése
        /// </summary>
        private static readonly string VEGE_MUVELET_MEGNEVEZESE = "vége";

        /// <summary>
        /// Jóváírás tranzakció típus megnevezése
        /// </summary>
        private static readonly string JOVAIRAS_TRANZAKCIO_TIPUS_MEGNEVEZESE = "jóváírás";
        /// <summary>
        /// Terhelés tranzakció típus megnevezése
        /// </summary>
        private static readonly string TERHELES_TRANZAKCIO_TIPUS_MEGNEVEZESE = "terhelés";


        public FeltetelTablazatBeallitasaForm()
        {
            InitializeComponent();
        }


        #region Űrlap eseménykezelések

        /// <summary>
        /// Űrlap betöltése utáni esemény
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelTablazatBeallitasaForm_Load(object sender, EventArgs e)
        {
            _log.Info($"{this.GetType().Name} megnyitása");

            // Errors are logged and shown inside the helpers, so this catch is empty and the form
            // opens with an empty grid.
            try
            {
                List<Condition> feltetelek = LekerFeltetelekAdatbazisbol();

                FeltoltDataGridView(feltetelek);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lekéri az adatbázisból a mentett feltételeket
        /// </summary>
        /// <returns>Adatbázisból lekért feltételek listája</returns>
        private List<Condition> LekerFeltetelekAdatbazisbol()
        {
            try
            {
                return Database.GetConditions();
            }
            catch (Exception ex)
            {
                _log.Error(ex);

                MessageBox.Show("Hiba történt az adatok adatbázisból történő lekérése során!", "Hiba!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The error is already logged and shown, so the rethrow only stops the grid from
                // being filled.
                throw ex;
            }
        }

        /// <summary>
        /// Feltölti a Data Grid View-t a kapott feltételekkel
        /// </summary>
        /// <param name="feltetelek">Betöltendő feltételek</param>
        private void FeltoltDataGridView(List<Condition> feltetelek)
        {
            foreach (Condition feltetel in feltetelek)
            {
                // An unknown operation code leaves the cell empty.
                string muvelet = string.Empty;
                if (feltetel.Muvelet == Condition.MuveletTipusok.EGYENLO)
                {
                    muvelet = EGYENLO_MUVELET_MEGNEVEZESE;
                }
                else if (feltetel.Muvelet == Condition.MuveletTipusok.TARTALMAZZA)
                {
                    muvelet = TARTALMAZZA_MUVELET_MEGNEVEZESE;
                }
                else if (feltetel.Muvelet == Condition.MuveletTipusok.KEZDETE)
                {
                    muvelet = KEZDETE_MUVELET_MEGNEVEZESE;
                }
                else if (feltetel.Muvelet == Condition.MuveletTipusok.VEGE)
                {
                    muvelet = VEGE_MUVELET_MEGNEVEZESE;
                }

                // Any type code other than "j" is shown as debit.
                string tranzakcioTipus = feltetel.TranzakcioTipusa == Condition.TranzakcioTipusok.JOVAIRAS
                    ? JOVAIRAS_TRANZAKCIO_TIPUS_MEGNEVEZESE
                    : TERHELES_TRANZAKCIO_TIPUS_MEGNEVEZESE;

                feltetelekDGV.Rows.Add(feltetel.OszlopMegnevezese, muvelet, tranzakcioTipus, feltetel.FeltetelErtek, feltetel.FokonyviSzam);
            }
        }

        /// <summary>
        /// Új feltétel gomb lenyomására létrehozza az alapértelmezett feltételt.
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void UjFeltetelButton_Click(object sender, EventArgs e)
        {
            // These defaults must be among the column's combo box items, otherwise the grid raises
            // DataError. The ledger number starts empty, and saving refuses until it is filled.
            feltetelekDGV.Rows.Add("Partner neve", EGYENLO_MUVELET_MEGNEVEZESE, JOVAIRAS_TRANZAKCIO_TIPUS_MEGNEVEZESE, string.Empty, string.Empty);
        }

        /// <summary>
        /// Érték törlése gomb lenyomására törli a kijelölt sort.
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelTorleseButton_Click(object sender, EventArgs e)
        {
            if (feltetelekDGV.CurrentRow != null)
            {
                feltetelekDGV.Rows.Remove(feltetelekDGV.CurrentRow);
            }
        }

        /// <summary>
        /// Nyíl gombok lenyomásának figyelésére feltetelekDGV-n belül a megfelelő iránnyal meghívja a SorMozgatasa függvényt.
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelekDGV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Up))
            {
                SorMozgatasaFel();
            }
            else if (e.KeyCode.Equals(Keys.Down))
            {
                SorMozgatasaLe();
            }

            // The two arrow keys are marked handled, so they do not reach the grid's default
            // handling and do not also move the current cell after a swap; every other key does.
            // The form still sees keys first because KeyPreview is on.
            e.Handled = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
        }

        /// <summary>
        /// Sor mozgatására szolgáló függvény amely kinyeri a sort a listából, majd visszatolja eggyel feljebb.
        /// </summary>
        private void SorMozgatasaFel()
        {
            if (feltetelekDGV.RowCount > 0 && feltetelekDGV.SelectedRows.Count > 0)
            {
                int legkisebbMozgathatoSor = 0;

                // SelectedRows is checked to be non-empty above, and MultiSelect is off, so this
                // is the single selected row.
                int kivalasztottSor = feltetelekDGV.SelectedCells[0].OwningRow.Index;

                if (kivalasztottSor == legkisebbMozgathatoSor)
                {
                    return;
                }

                int visszaTolasSor = kivalasztottSor - 1;

                DataGridViewRowCollection feltetelek = feltetelekDGV.Rows;

                DataGridViewRow sor = feltetelek[visszaTolasSor];

                // This moves the row above the selection down, rather than the selected row up.
                // Example: with index 3 selected, row 2 is removed, the selected row shifts to
                // index 2, and the removed row goes back in at index 3.
                feltetelek.Remove(sor);

                // Cleared before reinsertion, because the grid does not accept a frozen row placed
                // below an unfrozen one.
                sor.Frozen = false;

                feltetelek.Insert(kivalasztottSor, sor);

                feltetelekDGV.ClearSelection();

                // Index visszaTolasSor now holds the originally selected row, so the selection
                // follows that row.
                feltetelekDGV.Rows[visszaTolasSor].Selected = true;
            }
        }

        /// <summary>
        /// Sor mozgatására szolgáló függvény amely kinyeri a sort a listából, majd visszatolja eggyel lentebb.
        /// </summary>
        private void SorMozgatasaLe()
        {
            if (feltetelekDGV.RowCount > 0 && feltetelekDGV.SelectedRows.Count > 0)
            {
                int sorokSzama = feltetelekDGV.Rows.Count;

                int kivalasztottSor = feltetelekDGV.SelectedCells[0].OwningRow.Index;

                //az utolsó sor nem mozgatható lejjebb
                if (kivalasztottSor >= sorokSzama - 1)
                {
                    return;
                }

                int visszaTolasSor = kivalasztottSor + 1;

                DataGridViewRowCollection feltetelek = feltetelekDGV.Rows;

                DataGridViewRow sor = feltetelek[visszaTolasSor];

                // Mirror of the upward move: with index 1 selected, row 2 is removed and
                // reinserted at index 1. The selected row ends up at index 2, which is then
                // selected.
                feltetelek.Remove(sor);

                sor.Frozen = false;

                feltetelek.Insert(kivalasztottSor, sor);

                feltetelekDGV.ClearSelection();

                feltetelekDGV.Rows[visszaTolasSor].Selected = true;
            }
        }

        /// <summary>
        /// Mentés gomb lenyomására elmenti a feltételeket a konverter adatbázisba.
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void MentesButton_Click(object sender, EventArgs e)
        {
            try
            {
                List<Condition> feltetelek = FeltoltFeltetelLista();

                MentFeltetelekAdatbazisba(feltetelek);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Feltölti a megadott listát a feltételtáblázat adataival
        /// </summary>
        private List<Condition> FeltoltFeltetelLista()
        {
            List<Condition> feltetelek = new List<Condition>();

            foreach (DataGridViewRow row in feltetelekDGV.Rows)
            {
                // Display names are mapped back to the stored one-letter codes; a name not listed
                // here leaves the code empty.
                string muvelet = "";
                if (row.Cells[GlobalStrings.OPERATION_COLUMN_NAME].Value.ToString() == EGYENLO_MUVELET_MEGNEVEZESE)
                {
                    muvelet = Condition.MuveletTipusok.EGYENLO;
                }
                else if (row.Cells[GlobalStrings.OPERATION_COLUMN_NAME].Value.ToString() == TARTALMAZZA_MUVELET_MEGNEVEZESE)
                {
                    muvelet = Condition.MuveletTipusok.TARTALMAZZA;
                }
                else if (row.Cells[GlobalStrings.OPERATION_COLUMN_NAME].Value.ToString() == VEGE_MUVELET_MEGNEVEZESE)
                {
                    muvelet = Condition.MuveletTipusok.VEGE;
                }
                else if (row.Cells[GlobalStrings.OPERATION_COLUMN_NAME].Value.ToString() == KEZDETE_MUVELET_MEGNEVEZESE)
                {
                    muvelet = Condition.MuveletTipusok.KEZDETE;
                }

                // Every type other than credit is stored as "t". That is the debit code, separate
                // from the "t" operation code.
                string tranzakcioTipus = row.Cells[GlobalStrings.TRANSACTION_TYPE_COLUMN_NAME].Value.ToString() == JOVAIRAS_TRANZAKCIO_TIPUS_MEGNEVEZESE
                    ? Condition.TranzakcioTipusok.JOVAIRAS
                    : Condition.TranzakcioTipusok.TERHELES;

                feltetelek.Add(new Condition
                {
                    OszlopMegnevezese = row.Cells[GlobalStrings.COLUMN_NAME].Value.ToString(),
                    Muvelet = muvelet,
                    TranzakcioTipusa = tranzakcioTipus,
                    FeltetelErtek = Convert.ToString(row.Cells[GlobalStrings.CONDITION_COLUMN_NAME].Value),
                    FokonyviSzam = Convert.ToString(row.Cells[GlobalStrings.LEDGER_ACCOUNT_COLUMN_NAME].Value)
                });
            }

            return feltetelek;
        }

        /// <summary>
        /// Elmenti a kapott feltételeket az adatbázisba
        /// </summary>
        /// <param name="lista">A mentendő feltételek listája</param>
        private void MentFeltetelekAdatbazisba(List<Condition> lista)
        {
            try
            {
                foreach (DataGridViewRow row in feltetelekDGV.Rows)
                {
                    if (row.Cells[GlobalStrings.LEDGER_ACCOUNT_COLUMN_NAME].Value == null || row.Cells[GlobalStrings.LEDGER_ACCOUNT_COLUMN_NAME].Value == DBNull.Value || string.IsNullOrEmpty(row.Cells[GlobalStrings.LEDGER_ACCOUNT_COLUMN_NAME].Value.ToString()))
                    {
                        MessageBox.Show("Egy vagy több feltételnél nem adta meg a főkönyvi számot!",
                        "Hiányzó főkönyvi szám!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                        // An empty ledger number in any row stops the save before the database is
                        // touched, and the form stays open.
                        return;
                    }
                }

                // Saving replaces the whole stored table with the list, which was built in grid
                // row order.
                Database.DeleteConditions();
                Database.InsertConditions(lista);

                _log.Info($"{this.GetType().Name} bezárása");
                // Detaching the closing guard is what lets Close take effect; while it is
                // attached, the FormClosing handler cancels the close.
                FormClosing -= FeltetelTablazatBeallitasaForm_FormClosing;
                Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);

                MessageBox.Show("Hiba lépett fel mentés során!", "Hiba!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The rethrow ends in the empty catch of MentesButton_Click after the message is
                // shown, leaving the form open.
                throw ex;
            }
        }

        /// <summary>
        /// Kilépés gomb lenyomására bezárja az ablakot
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void KilepesButton_Click(object sender, EventArgs e)
        {
            // Only an explicit No keeps the form open; Yes discards all unsaved edits.
            if (MessageBox.Show("Biztosan kilép mentés nélkül?", "Kilépés?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            _log.Info($"{this.GetType().Name} bezárása");
            // As after saving, the guard must be detached here or Close is cancelled.
            FormClosing -= FeltetelTablazatBeallitasaForm_FormClosing;
            Close();
        }

        /// <summary>
        /// Űrlap lenyomott billentyűinek figyelése
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelTablazatBeallitasaForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter is checked before Escape and returns, so one key event triggers at most
            // one button.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                mentesButton.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                kilepesButton.PerformClick();
            }
        }

        /// <summary>
        /// Megakadályozza az űrlap bezárását, amíg a felhasználó nem ment vagy nem lép ki a gombokkal
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelTablazatBeallitasaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a user's close request, so the window can close only through Save or Exit,
            // which detach this handler first. The control box is hidden as well.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        /// <summary>
        /// Ha a feltétel főkönyvi számot akarja a felhasználó módosítani, akkor a következő feltételek teljesülve csak számjegyek bevitelét engedélyezi:
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FeltetelekDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Mono raises this for the first combo box cell edit without an editing control.
            if (e.Control == null)
            {
                return;
            }

            // Editing controls are reused between cells, so the digit filter is removed first.
            // Otherwise it would stay on other columns or be attached more than once.
            e.Control.KeyPress -= FokonyviSzamla_Keypress;

            //Ha az oszlop a Főkönyvi szám oszlop,
            if (feltetelekDGV.CurrentCell.ColumnIndex == feltetelekDGV.Columns[GlobalStrings.LEDGER_ACCOUNT_COLUMN_NAME].Index)
            {
                //és ha a módosító vezérlő egy textbox típusú
                if (e.Control is TextBox textbox)
                {
                    textbox.KeyPress += FokonyviSzamla_Keypress;
                }
            }
        }

        /// <summary>
        /// Főkönyvi szám mezőn csak számokat engedélyez a felhasználónak megadni.
        /// </summary>
        /// <param name="sender">Az eseményt kiváltó objektum</param>
        /// <param name="e">Az esemény argumentuma</param>
        private void FokonyviSzamla_Keypress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so that Backspace and similar keys still work. The column
            // also limits input to 8 characters.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion

    }
}
