/*
 * Reads and writes the program's SQL Server Compact database (the .sdf file) that holds a version
 * number, the Beallitasok settings, the Allandok ledger constants and the Feltetelek condition
 * rows. Every method builds its connection string from the static fileName at call time, opens its
 * own connection, runs one statement or a short batch, and disposes the connection before
 * returning, so no connection or state is shared between calls. Readers hand back either a raw
 * DataTable or, for conditions, a List<Condition> mapped column by column. Writers bind values
 * with named parameters, except the version-2 migration, which builds literal INSERT strings
 * inside one transaction.
 */
using Converter.Bank;
using Converter.FrameworkProgram;
using Converter.Invoice;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;

namespace Converter
{
    /// <summary>
    /// Static data-access helper: all members are static and hold no state besides the file path
    /// and the logger.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Evaluated once, when the type is first used. Because it is a public mutable field and
        /// each method rereads it, assigning a new path sends every later call to that file.
        /// </summary>
        public static string fileName = Seged.OsszeallitMunkaKonyvtarEleresiUtvonala() + @"\KonverterDb.sdf";
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the Verzio column of the first row of the Verzio table, which is read as a
        /// single-row table.
        /// </summary>
        public static int GetDatabaseVersionNumber()
        {
            // Same connection-string pattern as every method here; with fileName ending in
            // KonverterDb.sdf it gives "Data Source = ...\KonverterDb.sdf".
            var connectionStr = string.Format("Data Source = {0}", fileName);
            var selectStr = "SELECT * FROM Verzio";
            DataTable dt = new DataTable();

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(selectStr, connection))
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
                    adapter.Fill(dt);
                }
            }

            // An empty Verzio table makes Rows[0] throw, and a NULL Verzio makes Field<int> throw,
            // so callers get an exception rather than a default version.
            return dt.Rows[0].Field<int>("Verzio");

        }

        /// <summary>
        /// Returns the whole Beallitasok table untouched, so callers pick columns by their database
        /// names.
        /// </summary>
        public static DataTable GetSettings()
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);
            var selectStr = "SELECT * FROM Beallitasok";
            DataTable dt = new DataTable();

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(selectStr, connection))
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
                    adapter.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Writes the six settings properties back into Beallitasok; nothing is returned and the
        /// affected row count is ignored.
        /// </summary>
        public static void UpdateSettings(GlobalSettings beallitasok)
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);

            // There is no WHERE clause, so every row of Beallitasok receives the same values,
            // consistent with treating the table as one settings row.
            var updateStr = "UPDATE Beallitasok SET KonyveloProgramTipusa = @KonyveloProgramTipusa, Meghajto = @Meghajto,FrissitesEllenorzes = @FrissitesEllenorzes, InternetesVevokKodja = @InternetesVevokKodja, VevokoddalBovitettXml = @VevokoddalBovitettXml, KesedelmiKamat = @KesedelmiKamat";

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(updateStr, connection))
                {
                    // Each placeholder name in updateStr must have a parameter of the same name
                    // added here; a misspelled name leaves a placeholder unbound and the statement
                    // fails when executed.
                    command.Parameters.AddWithValue("@KonyveloProgramTipusa", beallitasok.AccountingSoftwareType);
                    command.Parameters.AddWithValue("@Meghajto", beallitasok.Drive);
                    command.Parameters.AddWithValue("@FrissitesEllenorzes", beallitasok.IsCheckUpdate);
                    command.Parameters.AddWithValue("@InternetesVevokKodja", beallitasok.CodesForInternetCustomers);
                    command.Parameters.AddWithValue("@VevokoddalBovitettXml", beallitasok.XmlAddedWithCustomerCode);
                    command.Parameters.AddWithValue("@KesedelmiKamat", beallitasok.DefaultInterest);

                    // Runs once; on an empty Beallitasok table it updates nothing and raises no
                    // error.
                    command.ExecuteNonQuery();                    
                }
            }
        }

        /// <summary>
        /// Returns the whole Allandok table, the counterpart read of UpdateAccountingConstants.
        /// </summary>
        public static DataTable GetAccountingConstants()
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);
            var selectStr = "SELECT * FROM Allandok";
            DataTable dt = new DataTable();

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(selectStr, connection))
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
                    adapter.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Overwrites all 31 Allandok columns from the AccountingConstants object in a single
        /// UPDATE.
        /// </summary>
        public static void UpdateAccountingConstants(AccountingConstants a)
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);

            // No WHERE clause here either, so all Allandok rows get these values. Only the 27, 18
            // and 5 rates have an Afa_ column, while Arbevetel_ and Gyujto_ also have a 0 rate.
            var updateStr = "UPDATE Allandok SET " +
                "VevoNaplo = @VevoNaplo," +
                "BelfoldiVevokFokonyviSzama = @BelfoldiVevokFokonyviSzama," +
                "PenztarNaplo = @PenztarNaplo," +
                "PenztarFokonyviSzama = @PenztarFokonyviSzama," +
                "Arbevetel_27_FokonyviSzama = @Arbevetel_27_FokonyviSzama," +
                "Arbevetel_18_FokonyviSzama = @Arbevetel_18_FokonyviSzama," +
                "Arbevetel_5_FokonyviSzama = @Arbevetel_5_FokonyviSzama," +
                "Arbevetel_0_FokonyviSzama = @Arbevetel_0_FokonyviSzama," +
                "Afa_27_FokonyviSzama = @Afa_27_FokonyviSzama," +
                "Afa_18_FokonyviSzama = @Afa_18_FokonyviSzama," +
                "Afa_5_FokonyviSzama = @Afa_5_FokonyviSzama," +
                "Gyujto_27 = @Gyujto_27," +
                "Gyujto_18 = @Gyujto_18," +
                "Gyujto_5 = @Gyujto_5," +
                "Gyujto_0 = @Gyujto_0, " +
                "AfaFokonyviSzama = @AfaFokonyviSzama," +
                "InkasszoArbevetelFokonyviSzama = @InkasszoArbevetelFokonyviSzama," +
                "AtutalasArbevetelFokonyviSzama = @AtutalasArbevetelFokonyviSzama," +
                "CsekkArbevetelFokonyviSzama = @CsekkArbevetelFokonyviSzama," +
                "KeszpenzArbevetelFokonyviSzama = @KeszpenzArbevetelFokonyviSzama," +
                "UtanvetArbevetelFokonyviSzama = @UtanvetArbevetelFokonyviSzama," +
                "HitelkartyaArbevetelFokonyviSzama = @HitelkartyaArbevetelFokonyviSzama," +
                "KompenzacioArbevetelFokonyviSzama = @KompenzacioArbevetelFokonyviSzama," +
                "EgyebArbevetelFokonyviSzama = @EgyebArbevetelFokonyviSzama," +
                "BankkartyaArbevetelFokonyviSzama = @BankkartyaArbevetelFokonyviSzama," +
                "HalasztottKpArbevetelFokonyviSzama = @HalasztottKpArbevetelFokonyviSzama," +
                "PayPalArbevetelFokonyviSzama = @PayPalArbevetelFokonyviSzama," +
                "SzepKartyaArbevetelFokonyviSzama = @SzepKartyaArbevetelFokonyviSzama," +
                "UtalvanyArbevetelFokonyviSzama = @UtalvanyArbevetelFokonyviSzama, " +
                "KerekitesNyeresegFokonyviSzama = @KerekitesNyeresegFokonyviSzama," +
                "KerekitesVesztesegFokonyviSzama = @KerekitesVesztesegFokonyviSzama;";

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(updateStr, connection))
                {
                    // Parameters bind by name, so their order need not follow the SET list;
                    // Utanvet and Hitelkartya, for example, appear in the opposite order in the
                    // SQL text. Adding or removing a column means editing both the SQL string and
                    // this list.
                    command.Parameters.AddWithValue("@VevoNaplo", a.CustomerJournal);
                    command.Parameters.AddWithValue("@BelfoldiVevokFokonyviSzama", a.CustomerLedgerAccount);
                    command.Parameters.AddWithValue("@PenztarNaplo", a.CashOnHandJournal);
                    command.Parameters.AddWithValue("@PenztarFokonyviSzama", a.CashOnHandLedgerAccount);
                    command.Parameters.AddWithValue("@Arbevetel_27_FokonyviSzama", a.Pct27RevenueLedgerAccount);
                    command.Parameters.AddWithValue("@Arbevetel_18_FokonyviSzama", a.Pct18RevenueLedgerAccount);
                    command.Parameters.AddWithValue("@Arbevetel_5_FokonyviSzama", a.Pct5RevenueLedgerAccount);
                    command.Parameters.AddWithValue("@Arbevetel_0_FokonyviSzama", a.Pct0RevenueLedgerAccount);
                    command.Parameters.AddWithValue("@Afa_27_FokonyviSzama", a.Pct27VatLedgerAccount);
                    command.Parameters.AddWithValue("@Afa_18_FokonyviSzama", a.Pct18VatLedgerAccount);
                    command.Parameters.AddWithValue("@Afa_5_FokonyviSzama", a.Pct5VatLedgerAccount);
                    command.Parameters.AddWithValue("@Gyujto_27", a.Gyujto_27);
                    command.Parameters.AddWithValue("@Gyujto_18", a.Gyujto_18);
                    command.Parameters.AddWithValue("@Gyujto_5", a.Gyujto_5);
                    command.Parameters.AddWithValue("@Gyujto_0", a.Gyujto_0);
                    command.Parameters.AddWithValue("@AfaFokonyviSzama", a.VatLedgerAccount);
                    command.Parameters.AddWithValue("@InkasszoArbevetelFokonyviSzama", a.BillsForCollectionRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@AtutalasArbevetelFokonyviSzama", a.TransferRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@CsekkArbevetelFokonyviSzama", a.ChequeRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@KeszpenzArbevetelFokonyviSzama", a.CashRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@HitelkartyaArbevetelFokonyviSzama", a.CreditCardRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@UtanvetArbevetelFokonyviSzama", a.CashOnDeliveryRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@KompenzacioArbevetelFokonyviSzama", a.CompensationRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@EgyebArbevetelFokonyviSzama", a.OtherRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@BankkartyaArbevetelFokonyviSzama", a.BankCardRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@HalasztottKpArbevetelFokonyviSzama", a.DeferredCashPaymentRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@PayPalArbevetelFokonyviSzama", a.PayPalRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@SzepKartyaArbevetelFokonyviSzama", a.SzepCardRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@UtalvanyArbevetelFokonyviSzama", a.VoucherRevenueLedgerAccount);
                    command.Parameters.AddWithValue("@KerekitesNyeresegFokonyviSzama", a.PositiveRoundingLedgerAccount);
                    command.Parameters.AddWithValue("@KerekitesVesztesegFokonyviSzama", a.NegativeRoundingLedgerAccount);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes every condition row. Neither this nor InsertConditions opens a transaction, so
        /// running them one after the other to replace the set can leave the table empty or partly
        /// filled if the insert step fails.
        /// </summary>
        public static void DeleteConditions()
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);
            var deleteStr = "DELETE FROM Feltetelek";

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(deleteStr, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts one Feltetelek row per list element over a single connection and reused command;
        /// an empty list opens the connection and inserts nothing.
        /// </summary>
        public static void InsertConditions(List<Condition> list)
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);

            var insertStr = "INSERT INTO Feltetelek (OszlopMegnevezese, Muvelet, TranzakcioTipusa, Feltetel, FokonyviSzam) VALUES (@OszlopMegnevezese, @Muvelet, @TranzakcioTipusa, @Feltetel, @FokonyviSzam)";

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(insertStr, connection))
                {
                    // Rows are inserted in list order, each with its own ExecuteNonQuery; a
                    // failure stops the loop but keeps the rows already inserted.
                    foreach (var c in list)
                    {
                        command.Parameters.AddWithValue("@OszlopMegnevezese", c.OszlopMegnevezese);
                        command.Parameters.AddWithValue("@Muvelet", c.Muvelet);
                        command.Parameters.AddWithValue("@TranzakcioTipusa", c.TranzakcioTipusa);
                        command.Parameters.AddWithValue("@Feltetel", c.FeltetelErtek);
                        command.Parameters.AddWithValue("@FokonyviSzam", c.FokonyviSzam);

                        command.ExecuteNonQuery();
                        // Clearing is required because the same command is reused: without it the
                        // second pass would add a second @OszlopMegnevezese and so on to a
                        // collection that already holds them.
                        command.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Loads every Feltetelek row and maps it to a Condition, the reverse of InsertConditions.
        /// The Feltetel column goes to FeltetelErtek, the only property whose name differs from its
        /// column.
        /// </summary>
        public static List<Condition> GetConditions()
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);
            var selectStr = "SELECT * FROM Feltetelek";
            DataTable dt = new DataTable();

            List<Condition> list = new List<Condition>();

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(selectStr, connection))
                {
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(command);
                    adapter.Fill(dt);
                    // Rows come back in whatever order the engine returns them, since the SELECT
                    // has no ORDER BY.
                    foreach (DataRow row in dt.Rows)
                    {
                        Condition c = new Condition();
                        // ToString turns a database NULL into an empty string, so no property of
                        // the returned Condition is null.
                        c.OszlopMegnevezese = row["OszlopMegnevezese"].ToString();
                        c.Muvelet = row["Muvelet"].ToString();
                        c.TranzakcioTipusa = row["TranzakcioTipusa"].ToString();
                        c.FeltetelErtek = row["Feltetel"].ToString();
                        c.FokonyviSzam = row["FokonyviSzam"].ToString();

                        list.Add(c);
                    }   
                }
            }

            return list;
        }

        /// <summary>
        /// Moves a database to version 2: it creates Feltetelek, seeds it with default conditions
        /// and sets Verzio to 2, all inside one transaction, so either every step lands or none
        /// does. On a database that already has Feltetelek, the CREATE TABLE fails, the transaction
        /// is rolled back and the exception reaches the caller.
        /// </summary>
        public static void UpdateDatabaseToVersion2()
        {
            var connectionStr = string.Format("Data Source = {0}", fileName);

            // Column widths limit the seeded and later inserted values: Muvelet and
            // TranzakcioTipusa hold one character, FokonyviSzam up to 8 and Feltetel up to 100.
            var createTable = @"CREATE TABLE [Feltetelek] ([OszlopMegnevezese] NVARCHAR(30), [Muvelet] NCHAR(1), [TranzakcioTipusa] NCHAR(1), [Feltetel] NVARCHAR(100), [FokonyviSzam] NVARCHAR(8));";
            var updateVersion = "UPDATE Verzio SET Verzio = 2";

            using (SqlCeConnection connection = new SqlCeConnection(connectionStr))
            {
                connection.Open();
                // Every command run on this connection must have this transaction assigned, which
                // is done once because the same command object is reused for all statements below.
                using (SqlCeTransaction transaction = connection.BeginTransaction())
                {
                    using (SqlCeCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        try
                        {
                            command.CommandText = createTable;
                            command.ExecuteNonQuery();

                            // These three strings are stored as the OszlopMegnevezese value of the
                            // seeded rows and select which of the three groups each row belongs
                            // to.
                            string communication = "Közlemény";
                            string partner = "Partner neve";
                            string account = "Bankszámlaszám";

                            // Each pair sets the text from CreateInsertSql and then runs it. For
                            // example, this call produces VALUES('Közlemény', 't', 't',
                            // 'munkabér', '471'), one row in Feltetelek.
                            command.CommandText = CreateInsertSql(communication, "t", "t", "munkabér", "471");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(communication, "=", "t", "bankköltség", "535");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(partner, "t", "t", "iparűzési adó", "4691");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(partner, "t", "t", "telekadó", "4692");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(partner, "t", "t", "gépjárműadó", "4695");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(partner, "t", "t", "iparkamara", "5298");
                            command.ExecuteNonQuery();
                            // From here on, rows use the account column label with "=" as Muvelet
                            // and a 16-digit Feltetel value, each mapped to its own FokonyviSzam.
                            // Every FokonyviSzam fits the 8-character column, the longest being 6
                            // characters.
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200001076019", "4611");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006056353", "4649");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200001076868", "4668");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006056229", "47359");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006056243", "4731");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006056212", "463019");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006056061", "46308");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200001076064", "46313");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006057763", "46316");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200001076167", "46306");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006055912", "463029");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200001076356", "4612");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006055950", "4629");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006055974", "47339");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(account, "=", "t", "1003200006055981", "47349");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(communication, "t", "t", "osztalék", "4752");
                            command.ExecuteNonQuery();
                            command.CommandText = CreateInsertSql(communication, "t", "j", "kamat", "9748");
                            command.ExecuteNonQuery();
                            // The version is written last, inside the same transaction, so Verzio
                            // reads 2 only if the table and all seeded rows were created.
                            command.CommandText = updateVersion;
                            command.ExecuteNonQuery();

                            // Commit makes the table, the rows and the version change visible
                            // together.
                            transaction.Commit();
                        }
                        catch (Exception e)
                        {
                            // Rollback undoes every statement already run, including the CREATE
                            // TABLE, before the exception goes back to the caller.
                            transaction.Rollback();
                            throw e;
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Builds a literal INSERT for Feltetelek by placing each argument inside single quotes in
        /// the VALUES list, in the same column order as InsertConditions. It is used only by the
        /// version-2 migration, where all arguments are fixed strings.
        /// </summary>
        private static string CreateInsertSql(string columnName, string operationType, string transactionType, string condition, string generalLedgerAccount)
        {
            return $"INSERT INTO [Feltetelek] ([OszlopMegnevezese], [Muvelet], [TranzakcioTipusa], [Feltetel], [FokonyviSzam]) VALUES('{columnName}', '{operationType}', '{transactionType}', '{condition}', '{generalLedgerAccount}')";
        }
    }  
}
