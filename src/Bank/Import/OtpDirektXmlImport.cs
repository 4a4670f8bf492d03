using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    /// <summary>
    /// OTPdirekt statement as XML. Its own layout is not published; it is read as the ISO 20022
    /// statement (camt.053.001.02) that it follows: the entries (Ntry) of its statements (Stmt).
    /// </summary>
    public class OtpDirektXmlImport : BankStatementImport
    {
        public OtpDirektXmlImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            BkToCstmrStmtDocument document = ReadXmlFile<BkToCstmrStmtDocument>("urn:iso:std:iso:20022:tech:xsd:camt.053.001.02");
            return ImportEntries(document.BkToCstmrStmt.Stmt);
        }
    }
}
