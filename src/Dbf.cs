/*
 * Reads customer, number-sequence and invoice-identifier tables from dBASE-style .dbf folders, and
 * writes new .dbf tables (FELVEVO, FELKISZ, FELNF, FELNT) from lists of import records, all
 * through OLE DB. Every public static method builds its own connection string from the folder path
 * it is given, opens a connection, runs its SQL and disposes the connection before returning, so
 * the methods can be called in any order. Readers fill a DataTable with whatever columns the
 * provider reports. Writers first issue CREATE TABLE and then run one parameterised INSERT per
 * list item on a single reused command. The Ujegyke and Wujegyke variants differ in provider and
 * in column widths or columns, and the Ujegysz methods delegate to the Ujegyke ones.
 */
using Converter.FrameworkProgram.ImportStructure;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Converter
{
    /// <summary>
    /// The class keeps no fields, so a writer and a later reader can only meet through the .dbf
    /// files in the folder passed as path.
    /// </summary>
    public class Dbf
    {
        #region GET
        /// <summary>
        /// Returns the nine listed columns of vevo, one row per record, sorted by vsznev. An empty
        /// vevo yields a table with those columns and no rows. Unlike the Visual FoxPro reader,
        /// values are handed back exactly as the provider returns them, with no trimming.
        /// </summary>
        public static DataTable GetCustomersFromUjegyke(string path)
        {
            // With the Jet provider and the dBASE III extended property, Data Source is a folder
            // and each .dbf file in it is one table. So path must name the directory holding
            // vevo.dbf, not the file itself. The Jet 4.0 provider is available only to 32-bit
            // processes.
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string selectCommandString = "SELECT vsz, vsznev, irszam, helyseg, utca, kozter, hazszam, adoszam, fax FROM vevo ORDER BY vsznev";
            // The table starts with no columns; Fill creates them from the result set's schema.
            DataTable dtDbf = new DataTable();

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                // Open throws if the provider is not registered or the folder cannot be opened.
                // The using block still disposes the connection in that case.
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    // Fill leaves an already open connection open. The enclosing using block is
                    // what closes it, whether filling succeeds or throws.
                    adapter.Fill(dtDbf);
                }
            }

            // By this point the connection is disposed and the caller owns the detached table.
            return dtDbf;
        }

        /// <summary>
        /// Reads every column of sorszam as stored, so the returned table's shape follows the file
        /// rather than a fixed list. Callers that index its columns by name depend on the file's
        /// layout.
        /// </summary>
        public static DataTable GetNumbersFromUjegyke(string path)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string selectCommandString = "SELECT * FROM sorszam";
            DataTable dtDbf = new DataTable();

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    adapter.Fill(dtDbf);
                }
            }

            return dtDbf;
        }

        /// <summary>
        /// Same columns, column order and sort as GetCustomersFromUjegyke, but read through the
        /// Visual FoxPro OLE DB provider. Its Data Source takes the path with no extended property.
        /// </summary>
        public static DataTable GetCustomersFromWujegyke(string path)
        {
            string connectString = @"Provider=VFPOLEDB;" + @"Data Source=" + path;
            string selectCommandString = "SELECT vsz, vsznev, irszam, helyseg, utca, kozter, hazszam, adoszam, fax FROM vevo ORDER BY vsznev";
            DataTable dtDbf = new DataTable();

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    adapter.Fill(dtDbf);
                }
            }

            // Fixed-width char values come back padded with trailing spaces, so vsznev is
            // right-trimmed in place. For example, 'ABC' stored in a width-10 field arrives as
            // 'ABC' plus seven spaces and leaves as 'ABC'. A DBNull name becomes an empty string,
            // because its ToString is empty. Only vsznev is trimmed; the other eight columns keep
            // their padding.
            foreach (DataRow item in dtDbf.Rows)
            {
                item["vsznev"] = item["vsznev"].ToString().TrimEnd();
            }

            return dtDbf;
        }

        /// <summary>
        /// Reads all columns of sorszam through the Visual FoxPro provider. Unlike the customer
        /// reader it trims nothing, so char columns keep whatever padding the provider returns.
        /// </summary>
        public static DataTable GetNumbersFromWujegyke(string path)
        {
            string connectString = @"Provider=VFPOLEDB; Data Source=" + path;
            string selectCommandString = "SELECT * FROM sorszam";
            DataTable dtDbf = new DataTable();

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    adapter.Fill(dtDbf);
                }
            }

            return dtDbf;
        }

        /// <summary>
        /// Ujegysz customers are read with exactly the Ujegyke reader: the same Jet dBASE III
        /// provider, query and sort.
        /// </summary>
        public static DataTable GetCustomersFromUjegysz(string path)
        {
            return GetCustomersFromUjegyke(path);
        }

        /// <summary>
        /// Ujegysz number tables are read by the Ujegyke reader unchanged, so their columns follow
        /// the sorszam file as well.
        /// </summary>
        public static DataTable GetNumbersFromUjegysz(string path)
        {
            return GetNumbersFromUjegyke(path);
        }
        #endregion

        #region CREATE
        /// <summary>
        /// Creates FELVEVO.DBF in the folder path and writes one row per Felvevo, in list order.
        /// All fifteen columns are char, and their widths (VSZ 5, VSZNEV 50, UTCA 25, AJTO 6 and so
        /// on) bound what each field holds in the file. Nothing here drops or checks for an
        /// existing FELVEVO table, so a second call on the same folder meets that table at the
        /// CREATE step.
        /// </summary>
        public static void CreateUjegykeFelvevoDbf(string path, List<Felvevo> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELVEVO (VSZ char(5), VSZNEV char(50), IRSZAM char(6), HELYSEG char(40), UTCA char(25), KOZTER char(15), HAZSZAM char(8), EPULET char(2), LEPCSO char(2), EMELET char(5), AJTO char(6), ADOSZAM char(11), JFIZMOD char(1), KESKAMJB char(1), FAX char(12))";
            // The @NAME markers are placeholders only. OLE DB binds parameters by position, so the
            // AddWithValue calls below must stay in the same order as this column list, and the
            // names passed to them play no part in matching.
            string insertString = @"INSERT INTO FELVEVO (VSZ, VSZNEV, IRSZAM, HELYSEG, UTCA, KOZTER, HAZSZAM, EPULET, LEPCSO, EMELET, AJTO, ADOSZAM, JFIZMOD, KESKAMJB, FAX) VALUES (@VSZ, @VSZNEV, @IRSZAM, @HELYSEG, @UTCA, @KOZTER, @HAZSZAM, @EPULET, @LEPCSO, @EMELET, @AJTO, @ADOSZAM, @JFIZMOD, @KESKAMJB, @FAX)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                // One command object serves the CREATE and every INSERT, so the whole file is
                // written over a single open connection.
                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    // The table must exist before the first INSERT. With an empty list the result
                    // is an empty FELVEVO table whose columns are already defined.
                    command.ExecuteNonQuery();

                    // No transaction wraps the loop. If an INSERT throws partway through, the
                    // table and the rows already written stay on disk, and the rest of the list is
                    // never written.
                    foreach (Felvevo item in list)
                    {
                        // The first pass swaps the CREATE text for the INSERT text; later passes
                        // leave it unchanged.
                        command.CommandText = insertString;

                        // Fifteen values follow, in the column order of insertString. AddWithValue
                        // infers each parameter's OLE DB type from the .NET type of the property
                        // value.
                        command.Parameters.AddWithValue("VSZ", item.Vsz);
                        command.Parameters.AddWithValue("VSZNEV", item.Vsznev);
                        command.Parameters.AddWithValue("IRSZAM", item.Irszam);
                        command.Parameters.AddWithValue("HELYSEG", item.Helyseg);
                        command.Parameters.AddWithValue("UTCA", item.Utca);
                        command.Parameters.AddWithValue("KOZTER", item.Kozter);
                        command.Parameters.AddWithValue("HAZSZAM", item.Hazszam);
                        command.Parameters.AddWithValue("EPULET", item.Epulet);
                        command.Parameters.AddWithValue("LEPCSO", item.Lepcso);
                        command.Parameters.AddWithValue("EMELET", item.Emelet);
                        command.Parameters.AddWithValue("AJTO", item.Ajto);
                        command.Parameters.AddWithValue("ADOSZAM", item.Adoszam);
                        command.Parameters.AddWithValue("JFIZMOD", item.JFizmod);
                        command.Parameters.AddWithValue("KESKAMJB", item.Keskamjb);
                        command.Parameters.AddWithValue("FAX", item.Fax);

                        command.ExecuteNonQuery();
                        // Clearing after each row makes the next row start from an empty
                        // collection, so the fifteen values bound are always the current item's.
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Writes FELVEVO for Wujegyke targets from WFelvevo items. VSZNEV is 120 wide instead of
        /// 50, UTCA is 40 instead of 25 and AJTO is 4 instead of 6, and the fourteenth column is
        /// KESKAMJB2. The file is still written through the Jet dBASE III provider, while the
        /// Wujegyke readers use the Visual FoxPro provider.
        /// </summary>
        public static void CreateWujegykeFelvevoDbf(string path, List<WFelvevo> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELVEVO (VSZ char(5), VSZNEV char(120), IRSZAM char(6), HELYSEG char(40), UTCA char(40), KOZTER char(15), HAZSZAM char(8), EPULET char(2), LEPCSO char(2), EMELET char(5), AJTO char(4), ADOSZAM char(11), JFIZMOD char(1), KESKAMJB2 char(1), FAX char(12))";
            string insertString = @"INSERT INTO FELVEVO (VSZ, VSZNEV, IRSZAM, HELYSEG, UTCA, KOZTER, HAZSZAM, EPULET, LEPCSO, EMELET, AJTO, ADOSZAM, JFIZMOD, KESKAMJB2, FAX) VALUES (@VSZ, @VSZNEV, @IRSZAM, @HELYSEG, @UTCA, @KOZTER, @HAZSZAM, @EPULET, @LEPCSO, @EMELET, @AJTO, @ADOSZAM, @JFIZMOD, @KESKAMJB2, @FAX)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    // The per-row steps match CreateUjegykeFelvevoDbf: bind fifteen positional
                    // values, execute, then clear.
                    foreach (WFelvevo item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("VSZ", item.Vsz);
                        command.Parameters.AddWithValue("VSZNEV", item.Vsznev);
                        command.Parameters.AddWithValue("IRSZAM", item.Irszam);
                        command.Parameters.AddWithValue("HELYSEG", item.Helyseg);
                        command.Parameters.AddWithValue("UTCA", item.Utca);
                        command.Parameters.AddWithValue("KOZTER", item.Kozter);
                        command.Parameters.AddWithValue("HAZSZAM", item.Hazszam);
                        command.Parameters.AddWithValue("EPULET", item.Epulet);
                        command.Parameters.AddWithValue("LEPCSO", item.Lepcso);
                        command.Parameters.AddWithValue("EMELET", item.Emelet);
                        command.Parameters.AddWithValue("AJTO", item.Ajto);
                        command.Parameters.AddWithValue("ADOSZAM", item.Adoszam);
                        command.Parameters.AddWithValue("JFIZMOD", item.JFizmod);
                        // KESKAMJB2 is fourteenth both in the column list and here. Moving either
                        // one alone would shift values into the wrong columns.
                        command.Parameters.AddWithValue("KESKAMJB2", item.Keskamjb2);
                        command.Parameters.AddWithValue("FAX", item.Fax);

                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Ujegysz FELVEVO tables use the Ujegyke layout and writer unchanged, including VSZNEV at
        /// 50 wide.
        /// </summary>
        public static void CreateUjegyszFelvevoDbf(string path, List<Felvevo> list)
        {
            CreateUjegykeFelvevoDbf(path, list);
        }

        /// <summary>
        /// Creates FELKISZ with 27 columns and writes one row per Felkisz. ALAP1–4, AFA1–4, VEGOSSZ
        /// and KAMATSZAZ are decimal(11,0), meaning whole numbers of at most 11 digits. KEREKIT is
        /// decimal(2,0), at most two digits. TELJDAT, KIBDAT and ESEDAT are date columns.
        /// </summary>
        public static void CreateUjegykeFelkiszDbf(string path, List<Felkisz> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELKISZ (SZAMLA char(7), VSZ char(5), VSZNEV char(30), AZON char(20), TELJDAT date, KIBDAT date, ESEDAT date, FIZMOD char(1), AFAKOD1 char(2), AFAKOD2 char(2), AFAKOD3 char(2), AFAKOD4 char(2), ALAP1 decimal(11, 0), ALAP2 decimal(11, 0), ALAP3 decimal(11, 0), ALAP4 decimal(11, 0), AFA1 decimal(11, 0), AFA2 decimal(11, 0), AFA3 decimal(11, 0), AFA4 decimal(11, 0), VEGOSSZ decimal(11, 0), AFAGYKOD1 char(2), AFAGYKOD2 char(2), AFAGYKOD3 char(2), AFAGYKOD4 char(2), KAMATSZAZ decimal(11, 0), KEREKIT decimal(2, 0))";
            // There are 27 placeholders, one for each column of createString in the same order.
            // The AddWithValue calls below follow that sequence exactly.
            string insertString = @"INSERT INTO FELKISZ (SZAMLA, VSZ, VSZNEV, AZON, TELJDAT, KIBDAT, ESEDAT, FIZMOD, AFAKOD1, AFAKOD2, AFAKOD3, AFAKOD4, ALAP1, ALAP2, ALAP3, ALAP4, AFA1, AFA2, AFA3, AFA4, VEGOSSZ, AFAGYKOD1, AFAGYKOD2, AFAGYKOD3, AFAGYKOD4, KAMATSZAZ, KEREKIT) VALUES (@SZAMLA, @VSZ, @VSZNEV, @AZON, @TELJDAT, @KIBDAT, @ESEDAT, @FIZMOD, @AFAKOD1, @AFAKOD2, @AFAKOD3, @AFAKOD4, @ALAP1, @ALAP2, @ALAP3, @ALAP4, @AFA1, @AFA2, @AFA3, @AFA4, @VEGOSSZ, @AFAGYKOD1, @AFAGYKOD2, @AFAGYKOD3, @AFAGYKOD4, @KAMATSZAZ, @KEREKIT)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    foreach (var item in list)
                    {
                        // As in the other writers, the first pass replaces the CREATE text that
                        // the command still holds.
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("SZAMLA", item.Szamla);
                        command.Parameters.AddWithValue("VSZ", item.Vsz);
                        command.Parameters.AddWithValue("VSZNEV", item.Vsznev);
                        command.Parameters.AddWithValue("AZON", item.Azon);
                        // Only the date part is passed, so a value of 14:30 on some day is written
                        // as midnight of that day. The three date columns never receive a time.
                        command.Parameters.AddWithValue("TELJDAT", item.Teljdat.Date);
                        command.Parameters.AddWithValue("KIBDAT", item.Kibdat.Date);
                        command.Parameters.AddWithValue("ESEDAT", item.Esedat.Date);
                        command.Parameters.AddWithValue("FIZMOD", item.Fizmod);
                        command.Parameters.AddWithValue("AFAKOD1", item.Afakod1);
                        command.Parameters.AddWithValue("AFAKOD2", item.Afakod2);
                        command.Parameters.AddWithValue("AFAKOD3", item.Afakod3);
                        command.Parameters.AddWithValue("AFAKOD4", item.Afakod4);
                        command.Parameters.AddWithValue("ALAP1", item.Alap1);
                        command.Parameters.AddWithValue("ALAP2", item.Alap2);
                        command.Parameters.AddWithValue("ALAP3", item.Alap3);
                        command.Parameters.AddWithValue("ALAP4", item.Alap4);
                        command.Parameters.AddWithValue("AFA1", item.Afa1);
                        command.Parameters.AddWithValue("AFA2", item.Afa2);
                        command.Parameters.AddWithValue("AFA3", item.Afa3);
                        command.Parameters.AddWithValue("AFA4", item.Afa4);
                        command.Parameters.AddWithValue("VEGOSSZ", item.Vegossz);
                        command.Parameters.AddWithValue("AFAGYKOD1", item.Afagykod1);
                        command.Parameters.AddWithValue("AFAGYKOD2", item.Afagykod2);
                        command.Parameters.AddWithValue("AFAGYKOD3", item.Afagykod3);
                        command.Parameters.AddWithValue("AFAGYKOD4", item.Afagykod4);
                        // KAMATSZAZ belongs only to this layout. The Wujegyke FELKISZ writer has
                        // no such column.
                        command.Parameters.AddWithValue("KAMATSZAZ", item.Kamatszaz);
                        command.Parameters.AddWithValue("KEREKIT", item.Kerekit);

                        command.ExecuteNonQuery();
                        // Resetting here makes the next row bind only its own 27 values.
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same FELKISZ layout as CreateUjegykeFelkiszDbf minus KAMATSZAZ, giving 26
        /// columns. It takes the same Felkisz items, and any Kamatszaz value they carry is not
        /// written.
        /// </summary>
        public static void CreateWujegykeFelkiszDbf(string path, List<Felkisz> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELKISZ (SZAMLA char(7), VSZ char(5), VSZNEV char(30), AZON char(20), TELJDAT date, KIBDAT date, ESEDAT date, FIZMOD char(1), AFAKOD1 char(2), AFAKOD2 char(2), AFAKOD3 char(2), AFAKOD4 char(2), ALAP1 decimal(11, 0), ALAP2 decimal(11, 0), ALAP3 decimal(11, 0), ALAP4 decimal(11, 0), AFA1 decimal(11, 0), AFA2 decimal(11, 0), AFA3 decimal(11, 0), AFA4 decimal(11, 0), VEGOSSZ decimal(11, 0), AFAGYKOD1 char(2), AFAGYKOD2 char(2), AFAGYKOD3 char(2), AFAGYKOD4 char(2), KEREKIT decimal(2, 0))";
            string insertString = @"INSERT INTO FELKISZ (SZAMLA, VSZ, VSZNEV, AZON, TELJDAT, KIBDAT, ESEDAT, FIZMOD, AFAKOD1, AFAKOD2, AFAKOD3, AFAKOD4, ALAP1, ALAP2, ALAP3, ALAP4, AFA1, AFA2, AFA3, AFA4, VEGOSSZ, AFAGYKOD1, AFAGYKOD2, AFAGYKOD3, AFAGYKOD4, KEREKIT) VALUES (@SZAMLA, @VSZ, @VSZNEV, @AZON, @TELJDAT, @KIBDAT, @ESEDAT, @FIZMOD, @AFAKOD1, @AFAKOD2, @AFAKOD3, @AFAKOD4, @ALAP1, @ALAP2, @ALAP3, @ALAP4, @AFA1, @AFA2, @AFA3, @AFA4, @VEGOSSZ, @AFAGYKOD1, @AFAGYKOD2, @AFAGYKOD3, @AFAGYKOD4, @KEREKIT)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    foreach (var item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("SZAMLA", item.Szamla);
                        command.Parameters.AddWithValue("VSZ", item.Vsz);
                        command.Parameters.AddWithValue("VSZNEV", item.Vsznev);
                        command.Parameters.AddWithValue("AZON", item.Azon);
                        // As in the Ujegyke writer, times are dropped and only the calendar day
                        // reaches the three date columns.
                        command.Parameters.AddWithValue("TELJDAT", item.Teljdat.Date);
                        command.Parameters.AddWithValue("KIBDAT", item.Kibdat.Date);
                        command.Parameters.AddWithValue("ESEDAT", item.Esedat.Date);
                        command.Parameters.AddWithValue("FIZMOD", item.Fizmod);
                        command.Parameters.AddWithValue("AFAKOD1", item.Afakod1);
                        command.Parameters.AddWithValue("AFAKOD2", item.Afakod2);
                        command.Parameters.AddWithValue("AFAKOD3", item.Afakod3);
                        command.Parameters.AddWithValue("AFAKOD4", item.Afakod4);
                        command.Parameters.AddWithValue("ALAP1", item.Alap1);
                        command.Parameters.AddWithValue("ALAP2", item.Alap2);
                        command.Parameters.AddWithValue("ALAP3", item.Alap3);
                        command.Parameters.AddWithValue("ALAP4", item.Alap4);
                        command.Parameters.AddWithValue("AFA1", item.Afa1);
                        command.Parameters.AddWithValue("AFA2", item.Afa2);
                        command.Parameters.AddWithValue("AFA3", item.Afa3);
                        command.Parameters.AddWithValue("AFA4", item.Afa4);
                        command.Parameters.AddWithValue("VEGOSSZ", item.Vegossz);
                        command.Parameters.AddWithValue("AFAGYKOD1", item.Afagykod1);
                        command.Parameters.AddWithValue("AFAGYKOD2", item.Afagykod2);
                        command.Parameters.AddWithValue("AFAGYKOD3", item.Afagykod3);
                        command.Parameters.AddWithValue("AFAGYKOD4", item.Afagykod4);
                        // KEREKIT follows AFAGYKOD4 directly here, matching its position in this
                        // method's 26-column list.
                        command.Parameters.AddWithValue("KEREKIT", item.Kerekit);

                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Ujegysz FELKISZ files are written by the Ujegyke writer, so they carry KAMATSZAZ and
        /// have 27 columns.
        /// </summary>
        public static void CreateUjegyszFelkiszDbf(string path, List<Felkisz> list)
        {
            CreateUjegykeFelkiszDbf(path, list);
        }

        /// <summary>
        /// Creates FELNF with nine columns and writes one row per Felnf. BIZEV, HONAP and BIZDAT
        /// are two-character fields, SORSZAM is five characters, SZOVEG is 25, and TELJDAT is a
        /// date column.
        /// </summary>
        public static void CreateUjegykeFelnfDbf(string path, List<Felnf> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELNF (NAPLO char(1), SORSZAM char(5), BIZEV char(2), HONAP char(2), BIZDAT char(2), BIZSZAM char(20), SZOVEG char(25), TELJDAT date, NFVSZ char(6))";
            string insertString = @"INSERT INTO FELNF(NAPLO, SORSZAM, BIZEV, HONAP, BIZDAT, BIZSZAM, SZOVEG, TELJDAT, NFVSZ) VALUES (@NAPLO, @SORSZAM, @BIZEV, @HONAP, @BIZDAT, @BIZSZAM, @SZOVEG, @TELJDAT, @NFVSZ)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    foreach (Felnf item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("NAPLO", item.Naplo);
                        command.Parameters.AddWithValue("SORSZAM", item.Sorszam);
                        command.Parameters.AddWithValue("BIZEV", item.Bizev);
                        command.Parameters.AddWithValue("HONAP", item.Honap);
                        command.Parameters.AddWithValue("BIZDAT", item.Bizdat);
                        command.Parameters.AddWithValue("BIZSZAM", item.Bizszam);
                        command.Parameters.AddWithValue("SZOVEG", item.Szoveg);
                        // Teljdat is passed as it is, without the .Date step the FELKISZ writers
                        // apply, so the provider receives whatever the property holds for the date
                        // column.
                        command.Parameters.AddWithValue("TELJDAT", item.Teljdat);
                        command.Parameters.AddWithValue("NFVSZ", item.Nfvsz);

                        command.ExecuteNonQuery();
                        // Cleared so that each row binds only its own nine values.
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Wujegyke variant of the FELNF writer, taking WFelnf items. It has the same nine columns
        /// in the same order, except that SZOVEG is 40 wide instead of 25.
        /// </summary>
        public static void CreateWujegykeFelnfDbf(string path, List<WFelnf> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELNF (NAPLO char(1), SORSZAM char(5), BIZEV char(2), HONAP char(2), BIZDAT char(2), BIZSZAM char(20), SZOVEG char(40), TELJDAT date, NFVSZ char(6))";
            string insertString = @"INSERT INTO FELNF(NAPLO, SORSZAM, BIZEV, HONAP, BIZDAT, BIZSZAM, SZOVEG, TELJDAT, NFVSZ) VALUES (@NAPLO, @SORSZAM, @BIZEV, @HONAP, @BIZDAT, @BIZSZAM, @SZOVEG, @TELJDAT, @NFVSZ)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    // The per-row steps match CreateUjegykeFelnfDbf: nine positional values,
                    // execute, then clear.
                    foreach (WFelnf item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("NAPLO", item.Naplo);
                        command.Parameters.AddWithValue("SORSZAM", item.Sorszam);
                        command.Parameters.AddWithValue("BIZEV", item.Bizev);
                        command.Parameters.AddWithValue("HONAP", item.Honap);
                        command.Parameters.AddWithValue("BIZDAT", item.Bizdat);
                        command.Parameters.AddWithValue("BIZSZAM", item.Bizszam);
                        command.Parameters.AddWithValue("SZOVEG", item.Szoveg);
                        command.Parameters.AddWithValue("TELJDAT", item.Teljdat);
                        command.Parameters.AddWithValue("NFVSZ", item.Nfvsz);

                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Creates FELNT with nine columns. OSSZ is decimal(11,0) and the rest are char, with TK
        /// one character and FOKSZAM and GYUJTO eight characters each.
        /// </summary>
        public static void CreateUjegykeFelntDbf(string path, List<Felnt> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELNT (NAPLO char(1), SORSZAM char(5), TK char(1), FOKSZAM char(8), OSSZ decimal(11, 0), ALAPAFA char(2), AFAGYKOD char(2), AFAKOD char(2), GYUJTO char(8))";
            string insertString = @"INSERT INTO FELNT(NAPLO, SORSZAM, TK, FOKSZAM, OSSZ, ALAPAFA, AFAGYKOD, AFAKOD, GYUJTO) VALUES (@NAPLO, @SORSZAM, @TK, @FOKSZAM, @OSSZ, @ALAPAFA, @AFAGYKOD, @AFAKOD, @GYUJTO)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    foreach (Felnt item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("NAPLO", item.Naplo);
                        command.Parameters.AddWithValue("SORSZAM", item.Sorszam);
                        command.Parameters.AddWithValue("TK", item.TK);
                        command.Parameters.AddWithValue("FOKSZAM", item.Fokszam);
                        // Ossz goes into the only numeric column, which holds whole amounts of at
                        // most 11 digits.
                        command.Parameters.AddWithValue("OSSZ", item.Ossz);
                        command.Parameters.AddWithValue("ALAPAFA", item.Alapafa);
                        command.Parameters.AddWithValue("AFAGYKOD", item.Afagykod);
                        command.Parameters.AddWithValue("AFAKOD", item.Afakod);
                        command.Parameters.AddWithValue("GYUJTO", item.Gyujto);


                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Identical in layout and steps to CreateUjegykeFelntDbf, and it takes the same Felnt
        /// type. The Wujegyke FELNT file has no wider or extra columns.
        /// </summary>
        public static void CreateWujegykeFelntDbf(string path, List<Felnt> list)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string createString = @"CREATE TABLE FELNT (NAPLO char(1), SORSZAM char(5), TK char(1), FOKSZAM char(8), OSSZ decimal(11, 0), ALAPAFA char(2), AFAGYKOD char(2), AFAKOD char(2), GYUJTO char(8))";
            string insertString = @"INSERT INTO FELNT(NAPLO, SORSZAM, TK, FOKSZAM, OSSZ, ALAPAFA, AFAGYKOD, AFAKOD, GYUJTO) VALUES (@NAPLO, @SORSZAM, @TK, @FOKSZAM, @OSSZ, @ALAPAFA, @AFAGYKOD, @AFAKOD, @GYUJTO)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = conn;
                    command.CommandText = createString;
                    command.ExecuteNonQuery();

                    foreach (Felnt item in list)
                    {
                        command.CommandText = insertString;

                        command.Parameters.AddWithValue("NAPLO", item.Naplo);
                        command.Parameters.AddWithValue("SORSZAM", item.Sorszam);
                        command.Parameters.AddWithValue("TK", item.TK);
                        command.Parameters.AddWithValue("FOKSZAM", item.Fokszam);
                        command.Parameters.AddWithValue("OSSZ", item.Ossz);
                        command.Parameters.AddWithValue("ALAPAFA", item.Alapafa);
                        command.Parameters.AddWithValue("AFAGYKOD", item.Afagykod);
                        command.Parameters.AddWithValue("AFAKOD", item.Afakod);
                        command.Parameters.AddWithValue("GYUJTO", item.Gyujto);


                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a reduced FELNF holding only the first seven columns of the full layout, with no
        /// TELJDAT and no NFVSZ, and SZOVEG 25 wide. As in the other writers, an existing FELNF in
        /// the folder is neither dropped nor checked for.
        /// </summary>
        public static void LetrehozUjegykeFelnfDbfBankiFeladashoz(string mappaNev, List<Felnf> lista)
        {
            // mappaNev fills {0}, so it plays the same role as path in the other writers: it is
            // the folder that receives FELNF.DBF. The resulting string matches the concatenated
            // form used elsewhere.
            string connectString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE III;", mappaNev);
            string createString = @"CREATE TABLE FELNF (NAPLO char(1), SORSZAM char(5), BIZEV char(2), HONAP char(2), BIZDAT char(2), BIZSZAM char(20), SZOVEG char(25))";
            string insertString = @"INSERT INTO FELNF(NAPLO, SORSZAM, BIZEV, HONAP, BIZDAT, BIZSZAM, SZOVEG) VALUES (@NAPLO, @SORSZAM, @BIZEV, @HONAP, @BIZDAT, @BIZSZAM, @SZOVEG)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = createString;
                    cmd.ExecuteNonQuery();

                    // Seven values per row, in column order. Any Teljdat or Nfvsz on the Felnf
                    // items is not written, because the table has no column for them.
                    foreach (Felnf adat in lista)
                    {
                        cmd.CommandText = insertString;

                        cmd.Parameters.AddWithValue("NAPLO", adat.Naplo);
                        cmd.Parameters.AddWithValue("SORSZAM", adat.Sorszam);
                        cmd.Parameters.AddWithValue("BIZEV", adat.Bizev);
                        cmd.Parameters.AddWithValue("HONAP", adat.Honap);
                        cmd.Parameters.AddWithValue("BIZDAT", adat.Bizdat);
                        cmd.Parameters.AddWithValue("BIZSZAM", adat.Bizszam);
                        cmd.Parameters.AddWithValue("SZOVEG", adat.Szoveg);

                        cmd.ExecuteNonQuery();
                        // Cleared so that the next item binds only its own seven values.
                        cmd.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same reduced seven-column FELNF as the Ujegyke version, with SZOVEG 40 wide.
        /// It still takes Felnf items, not WFelnf.
        /// </summary>
        public static void LetrehozWujegykeFelnfDbfBankiFeladashoz(string mappaNev, List<Felnf> lista)
        {
            string connectString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE III;", mappaNev);
            string createString = @"CREATE TABLE FELNF (NAPLO char(1), SORSZAM char(5), BIZEV char(2), HONAP char(2), BIZDAT char(2), BIZSZAM char(20), SZOVEG char(40))";
            string insertString = @"INSERT INTO FELNF(NAPLO, SORSZAM, BIZEV, HONAP, BIZDAT, BIZSZAM, SZOVEG) VALUES (@NAPLO, @SORSZAM, @BIZEV, @HONAP, @BIZDAT, @BIZSZAM, @SZOVEG)";

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = createString;
                    cmd.ExecuteNonQuery();

                    foreach (Felnf adat in lista)
                    {
                        cmd.CommandText = insertString;

                        cmd.Parameters.AddWithValue("NAPLO", adat.Naplo);
                        cmd.Parameters.AddWithValue("SORSZAM", adat.Sorszam);
                        cmd.Parameters.AddWithValue("BIZEV", adat.Bizev);
                        cmd.Parameters.AddWithValue("HONAP", adat.Honap);
                        cmd.Parameters.AddWithValue("BIZDAT", adat.Bizdat);
                        cmd.Parameters.AddWithValue("BIZSZAM", adat.Bizszam);
                        cmd.Parameters.AddWithValue("SZOVEG", adat.Szoveg);

                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a five-column FELNT: NAPLO, SORSZAM, TK, FOKSZAM and OSSZ. The Alapafa, Afagykod,
        /// Afakod and Gyujto values on the items are not written.
        /// </summary>
        public static void LetrehozUjegykeFelntDbfBankiFeladashoz(string mappaNev, List<Felnt> lista)
        {
            string connectString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE III;", mappaNev);
            string createString = @"CREATE TABLE FELNT (NAPLO char(1), SORSZAM char(5), TK char(1), FOKSZAM char(8), OSSZ decimal(11, 0))";
            string insertString = @"INSERT INTO FELNT(NAPLO, SORSZAM, TK, FOKSZAM, OSSZ) VALUES (@NAPLO, @SORSZAM, @TK, @FOKSZAM, @OSSZ)";


            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = createString;
                    cmd.ExecuteNonQuery();

                    foreach (Felnt adat in lista)
                    {
                        cmd.CommandText = insertString;

                        cmd.Parameters.AddWithValue("NAPLO", adat.Naplo);
                        cmd.Parameters.AddWithValue("SORSZAM", adat.Sorszam);
                        cmd.Parameters.AddWithValue("TK", adat.TK);
                        cmd.Parameters.AddWithValue("FOKSZAM", adat.Fokszam);
                        // OSSZ is the only numeric column, decimal(11,0), so it takes whole
                        // amounts of at most 11 digits.
                        cmd.Parameters.AddWithValue("OSSZ", adat.Ossz);

                        cmd.ExecuteNonQuery();
                        // Cleared so that each row binds exactly five values.
                        cmd.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same five-column FELNT and the same steps as the Ujegyke version, so both
        /// produce matching files from the same list.
        /// </summary>
        public static void LetrehozWujegykeFelntDbfBankiFeladashoz(string mappaNev, List<Felnt> lista)
        {
            string connectString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE III;", mappaNev);
            string createString = @"CREATE TABLE FELNT (NAPLO char(1), SORSZAM char(5), TK char(1), FOKSZAM char(8), OSSZ decimal(11, 0))";
            string insertString = @"INSERT INTO FELNT(NAPLO, SORSZAM, TK, FOKSZAM, OSSZ) VALUES (@NAPLO, @SORSZAM, @TK, @FOKSZAM, @OSSZ)";


            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = createString;
                    cmd.ExecuteNonQuery();

                    foreach (Felnt adat in lista)
                    {
                        cmd.CommandText = insertString;

                        cmd.Parameters.AddWithValue("NAPLO", adat.Naplo);
                        cmd.Parameters.AddWithValue("SORSZAM", adat.Sorszam);
                        cmd.Parameters.AddWithValue("TK", adat.TK);
                        cmd.Parameters.AddWithValue("FOKSZAM", adat.Fokszam);
                        cmd.Parameters.AddWithValue("OSSZ", adat.Ossz);

                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
            }
        }
        #endregion

        #region GET INVOICES
        /// <summary>
        /// Returns the azon column of every kisz record, read through Jet dBASE III. The rows are
        /// not sorted and the values are not trimmed. An empty kisz gives a one-column table with
        /// no rows.
        /// </summary>
        public static DataTable GetInvoicesFromUjegyke(string path)
        {
            string connectString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + path + @";" + @"Extended Properties=dBASE III;";
            string selectCommandString = "SELECT azon FROM kisz;";
            DataTable dtDbf = new DataTable();

            // As in the other readers, the connection is disposed on leaving this block, even if
            // Fill throws.
            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    adapter.Fill(dtDbf);
                }
            }

            return dtDbf;
        }

        /// <summary>
        /// Reads azon from kisz through the Visual FoxPro provider and right-trims every value
        /// before returning.
        /// </summary>
        public static DataTable GetInvoicesFromWujegyke(string path)
        {
            string connectString = @"Provider=VFPOLEDB; Data Source=" + path;
            string selectCommandString = "SELECT azon FROM kisz";
            DataTable dtDbf = new DataTable();

            using (OleDbConnection conn = new OleDbConnection(connectString))
            {
                conn.Open();

                using (OleDbCommand selectCommand = new OleDbCommand(selectCommandString, conn))
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                    adapter.Fill(dtDbf);
                }
            }

            // The column is addressed through Resources.GlobalStrings.AZON_COLUMN_NAME rather than
            // a literal. That string must name the selected azon column, or the row indexer throws
            // because no such column exists. A DBNull value becomes an empty string, and padding
            // such as 'X' plus trailing spaces comes back as 'X'.
            foreach (DataRow item in dtDbf.Rows)
            {
                item[Resources.GlobalStrings.AZON_COLUMN_NAME] = item[Resources.GlobalStrings.AZON_COLUMN_NAME].ToString().TrimEnd();
            }


            return dtDbf;
        }

        /// <summary>
        /// Ujegysz invoice identifiers come from the Ujegyke reader unchanged: Jet dBASE III, no
        /// sort, no trimming.
        /// </summary>
        public static DataTable GetInvoicesFromUjegysz(string path)
        {
            return GetInvoicesFromUjegyke(path);
        }
        #endregion
    }
}
