/*
 * Holds the program's settings in memory and refills them from the first row of a settings table;
 * SettingsForm reads these values into its controls and builds a new instance from them to save.
 */
using Converter.Resources;
using System.Data;

namespace Converter.FrameworkProgram
{
    /// <summary>
    /// The program's settings, read from the one row of the Beallitasok table and written back by
    /// Database.UpdateSettings.
    /// </summary>
    public class GlobalSettings
    {
        public AccountingSoftwareType AccountingSoftwareType { get; set; }
        public string Drive { get; set; }
        public bool IsCheckUpdate { get; set; }
        public string CodesForInternetCustomers { get; set; }
        public bool XmlAddedWithCustomerCode { get; set; }
        public decimal DefaultInterest { get; set; }

        public void UpdateSettings(DataTable settings)
        {
            // Only row 0 is read, and Rows[0] throws on an empty table, so the caller must pass a
            // table with at least one row.
            DataRow row = settings.Rows[0];

            // The int, bool and decimal columns go through Field<T> with value types, which throws
            // on DBNull, while the two string columns fall back to an empty string.
            AccountingSoftwareType = (AccountingSoftwareType)row.Field<int>(GlobalStrings.ACCOUNTING_SOFTWARE_TYPE_COLUMN_NAME);
            Drive = row.Field<string>(GlobalStrings.DRIVE_COLUMN_NAME) ?? "";
            IsCheckUpdate = row.Field<bool>(GlobalStrings.CHECK_UPDATE_COLUMN_NAME);
            CodesForInternetCustomers = row.Field<string>(GlobalStrings.CODES_FOR_INTERNET_CUSTOMERS_COLUMN_NAME) ?? "";
            XmlAddedWithCustomerCode = row.Field<bool>(GlobalStrings.XML_ADDED_WITH_CUSTOMER_COLUMN_NAME);
            DefaultInterest = row.Field<decimal>(GlobalStrings.DEFAULT_INTEREST_COLUMN_NAME);
        }
    }
}
