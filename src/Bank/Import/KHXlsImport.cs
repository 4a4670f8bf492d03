using Converter.FrameworkProgram;
using System;
using System.Data;
using System.Linq;

namespace Converter.Bank.Import
{
    /// <summary>
    /// K&amp;H e-bank "számlatörténet" export as .xls: a header row, then the columns 0 booking
    /// date, 1 transaction id, 2 type, 3 own account, 4 own account name, 5 partner account,
    /// 6 partner name, 7 signed amount, 8 currency, 9 narrative.
    /// </summary>
    public class KHXlsImport : BankStatementImport
    {
        public KHXlsImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            foreach (object[] row in ReadXlsFile().Skip(1))
            {
                AddRow(ParseDate(row[0]), row[6]?.ToString(), row[5]?.ToString(), row[9]?.ToString(), ParseAmount(row[7]));
            }
            return bankImportDataTable;
        }
    }
}
