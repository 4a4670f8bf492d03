namespace Converter.Bank
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class BkToCstmrAcctRptRpt {
        
        private long idField;
        
        private System.DateTime creDtTmField;
        
        private BkToCstmrAcctRptRptFrToDt frToDtField;
        
        private BkToCstmrAcctRptRptRptgSrc rptgSrcField;
        
        private BkToCstmrAcctRptRptAcct acctField;
        
        private BkToCstmrAcctRptRptBal[] balField;
        
        private BkToCstmrAcctRptRptTxsSummry txsSummryField;
        
        private BkToCstmrAcctRptRptNtry[] ntryField;
        
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.DateTime CreDtTm {
            get {
                return this.creDtTmField;
            }
            set {
                this.creDtTmField = value;
            }
        }
        
        public BkToCstmrAcctRptRptFrToDt FrToDt {
            get {
                return this.frToDtField;
            }
            set {
                this.frToDtField = value;
            }
        }
        
        public BkToCstmrAcctRptRptRptgSrc RptgSrc {
            get {
                return this.rptgSrcField;
            }
            set {
                this.rptgSrcField = value;
            }
        }
        
        public BkToCstmrAcctRptRptAcct Acct {
            get {
                return this.acctField;
            }
            set {
                this.acctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Bal")]
        public BkToCstmrAcctRptRptBal[] Bal {
            get {
                return this.balField;
            }
            set {
                this.balField = value;
            }
        }
        
        public BkToCstmrAcctRptRptTxsSummry TxsSummry {
            get {
                return this.txsSummryField;
            }
            set {
                this.txsSummryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ntry")]
        public BkToCstmrAcctRptRptNtry[] Ntry {
            get {
                return this.ntryField;
            }
            set {
                this.ntryField = value;
            }
        }
    }
}
