namespace Converter.Bank
{
    public class BkToCstmrAcctRptRptFrToDt { }
    public class BkToCstmrAcctRptRptRptgSrc { }
    public class BkToCstmrAcctRptRptAcct { }
    public class BkToCstmrAcctRptRptBal { }
    public class BkToCstmrAcctRptRptTxsSummry { }
    public class BkToCstmrAcctRptRptNtry { }
}
