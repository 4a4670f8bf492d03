using Converter.FrameworkProgram;
using System;
using System.Data;

namespace Converter.Bank.Import
{
    /// <summary>
    /// Gránit Bank statement as ISO 20022 XML account report (camt.052.001.02): the entries (Ntry)
    /// of its reports.
    /// </summary>
    public class GranitBankXmlImport : BankStatementImport
    {
        public GranitBankXmlImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        public override DataTable Import()
        {
            BkToCstmrAcctRptDocument document = ReadXmlFile<BkToCstmrAcctRptDocument>("urn:iso:std:iso:20022:tech:xsd:camt.052.001.02");
            return ImportEntries(document.BkToCstmrAcctRpt.Rpt);
        }
    }
}
