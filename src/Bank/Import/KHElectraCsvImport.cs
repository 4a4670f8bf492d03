using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    /// <summary>
    /// K&amp;H Electra statement as .csv. Its layout is not published, so it is read in the plain layout of
    /// BankStatementImport: ';' between the fields, UTF-8 or Windows-1250, a header row, then
    /// date, partner name, partner account, narrative and signed amount.
    /// </summary>
    public class KHElectraCsvImport : BankStatementImport
    {
        public KHElectraCsvImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            return ImportPlainLayout(ReadCsvFile(";", DetectEncoding(), true));
        }
    }
}
