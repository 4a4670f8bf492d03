using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    /// <summary>
    /// OTPdirekt export.csv: no header row, ';' between the fields, UTF-8 or Windows-1250.
    /// Columns: 0 own account, 1 T (debit) or J (credit), 2 signed amount, 3 currency,
    /// 4 booking date (yyyyMMdd), 5 value date, 6 balance, 7 partner account, 8 partner name,
    /// 9 narrative, 10-14 other data.
    /// </summary>
    public class OtpCsvImport : BankStatementImport
    {
        public OtpCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            foreach (string[] row in ReadCsvFile(";", DetectEncoding(), true))
            {
                AddRow(ParseDate(row[4]), row[8], row[7], row[9], ParseAmount(row[2]));
            }
            return bankImportDataTable;
        }
    }
}
