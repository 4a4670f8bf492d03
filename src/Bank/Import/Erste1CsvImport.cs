using Converter.FrameworkProgram;
using System;
using System.Data;
using System.Linq;

namespace Converter.Bank.Import
{
    /// <summary>
    /// Erste NetBank .csv: ',' between the fields, UTF-8 or Windows-1250, a header row and 16
    /// columns, of which 0 is the booking date (yyyy.MM.dd.), 6 the signed amount and 13 the
    /// narrative; the export names no partner.
    /// </summary>
    public class Erste1CsvImport : BankStatementImport
    {
        public Erste1CsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            foreach (string[] row in ReadCsvFile(",", DetectEncoding(), true).Skip(1))
            {
                AddRow(ParseDate(row[0]), "", "", row[13], ParseAmount(row[6]));
            }
            return bankImportDataTable;
        }
    }
}
