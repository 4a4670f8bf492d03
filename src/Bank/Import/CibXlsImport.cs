using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    /// <summary>
    /// CIB statement as .xls. Its layout is not published, so it is read in the plain layout of
    /// BankStatementImport: first sheet, a header row, then date, partner name, partner account,
    /// narrative and signed amount.
    /// </summary>
    public class CibXlsImport : BankStatementImport
    {
        public CibXlsImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            return ImportPlainLayout(ReadXlsFile());
        }
    }
}
