/*
 * Starts the Windows Forms converter: it reads an optional "TEST" argument, creates the shared
 * settings and owner objects, builds a short version string, then checks for an activation file
 * before showing the main form. All fields are static and are set once in Main for the whole
 * process. Setup errors are logged and startup still continues, with isFree left as it was.
 */
using System;
using System.Windows.Forms;
using System.IO;
using log4net;
using System.Reflection;

namespace Converter
{
    public static class Program
    {
        #region Attribútumok
        public static FrameworkProgram.GlobalSettings globalSettings;
        public static ProgramTulajdonos ProgramOwner;
        public static readonly string YEAR = "2018";
        public static Version verzio;
        public static string versionNumber;
        public static readonly decimal ALAPERTELMEZETT_ANALITIKA_KEZDO_SORSZAM = 1800001;
        public static readonly int MANAGED_DATABASE_VERSION_NUMBER = 2;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Defaults to free mode and is cleared only when the activation file holds a valid code.
        /// </summary>
        public static bool isFree = true;
        public static bool tesztMod = false;
        #endregion
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                if (args[0] == "TEST")
                {
                    tesztMod = true;
                }
            }
            globalSettings = new FrameworkProgram.GlobalSettings();
            ProgramOwner = new ProgramTulajdonos();
            verzio = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Two-digit year plus the assembly major version; for example "2018" with major 3
            // gives "18.3".
            versionNumber = YEAR.Substring(2,2) + "." + verzio.Major.ToString();
            try
            {
                Seged.CreateWorkDirectory();
                // Runs after the work directory is created; if either step throws, isFree stays
                // true.
                ProgramVerzioEllenorzese();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            log.Info("===== START (" + (isFree ? "FREE verió - " : "STANDARD verió - ") + versionNumber + ") =====");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ConverterForm form = new ConverterForm();
            try
            {
                // An exception escaping the message loop is shown and logged, and then Main
                // returns.
                Application.Run(form);
            }
            catch (Exception unhandled)
            {
                MessageBox.Show(unhandled.Message, "Nem kezelt kivétel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                log.Error("Nem kezelt kivétel: ", unhandled);
            }

        }
        private static void ProgramVerzioEllenorzese()
        {
            string fsDatFilePath = Seged.CreateFsDatPath();
            if (File.Exists(fsDatFilePath))
            {
                // The whole file text is checked as the code; a missing file or a failed check
                // leaves free mode on.
                if (Seged.CheckActivationCode(File.ReadAllText(fsDatFilePath)))
                {
                    isFree = false;
                }
            }
        }
    }
}
