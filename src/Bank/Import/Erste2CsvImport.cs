using Converter.FrameworkProgram;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Converter.Bank.Import
{
    /// <summary>
    /// Erste Netbank .csv: ';' between the fields, UTF-8 or Windows-1250, a header row naming the
    /// columns Dátum (yyyy.MM.dd.), Összeg (signed), Megbízó/Kedvezményezett (partner) and
    /// Közlemény, in any order.
    /// </summary>
    public class Erste2CsvImport : BankStatementImport
    {
        public Erste2CsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            List<string[]> rows = ReadCsvFile(";", DetectEncoding(), true);
            int date = Column(rows[0], "Dátum"), amount = Column(rows[0], "Összeg"), partner = Column(rows[0], "Megbízó/Kedvezményezett"), narrative = Column(rows[0], "Közlemény");
            foreach (string[] row in rows.Skip(1))
            {
                AddRow(ParseDate(row[date]), row[partner], "", row[narrative], ParseAmount(row[amount]));
            }
            return bankImportDataTable;
        }
    }
}
