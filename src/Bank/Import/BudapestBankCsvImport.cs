using Converter.FrameworkProgram;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Converter.Bank.Import
{
    /// <summary>
    /// Budapest Bank .csv: ',' between the fields, UTF-8 or Windows-1250, a header row naming the columns
    /// Értéknap (date), Összeg (signed, decimal point), Közlemény 1 (partner), Közlemény 2 and
    /// Közlemény 3 (narrative), in any order.
    /// </summary>
    public class BudapestBankCsvImport : BankStatementImport
    {
        public BudapestBankCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            List<string[]> rows = ReadCsvFile(",", DetectEncoding(), true);
            int date = Column(rows[0], "Értéknap"), amount = Column(rows[0], "Összeg"), partner = Column(rows[0], "Közlemény 1"), narrative2 = Column(rows[0], "Közlemény 2"), narrative3 = Column(rows[0], "Közlemény 3");
            foreach (string[] row in rows.Skip(1))
            {
                AddRow(ParseDate(row[date]), row[partner], "", (row[narrative2] + " " + row[narrative3]).Trim(), ParseAmount(row[amount]));
            }
            return bankImportDataTable;
        }
    }
}
