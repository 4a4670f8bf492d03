/*
 * Object model that XmlSerializer fills from ISO 20022 account reports and statements.
 * BankStatementImport.ReadXmlFile deserializes a Document into one of the two root types.
 * ImportEntries then walks each report's or statement's entries down to their first transaction
 * details to get the sign, amount, date, partner and narrative. The serializer skips elements that
 * have no mapped member, so only the parts named here are read.
 */
using System.Xml.Serialization;

namespace Converter.Bank
{
    // The rest of the ISO 20022 bank-to-customer report classes (camt.052.001.02) that
    // BkToCstmrAcctRptRpt.cs uses, in the xsd tool's style, with only the elements
    // GranitBankXmlImport and OtpDirektXmlImport read. The documents are read with the namespace
    // of their message as the default namespace.

    [XmlRoot("Document", IsNullable = false)]
    public class BkToCstmrAcctRptDocument
    {
        /// <summary>
        /// The element name is the property name, and its namespace is the default namespace given
        /// to the serializer.
        /// </summary>
        public BkToCstmrAcctRptDocumentRpts BkToCstmrAcctRpt { get; set; }
    }

    public class BkToCstmrAcctRptDocumentRpts
    {
        /// <summary>
        /// XmlElement on the array maps each repeated Rpt child directly, with no wrapping array
        /// element.
        /// </summary>
        [XmlElement("Rpt")]
        public BkToCstmrAcctRptRpt[] Rpt { get; set; }
    }

    /// <summary>
    /// The statement message (camt.053.001.02): its Stmt holds the entries as a report's Rpt does.
    /// </summary>
    [XmlRoot("Document", IsNullable = false)]
    public class BkToCstmrStmtDocument
    {
        public BkToCstmrStmtDocumentStmts BkToCstmrStmt { get; set; }
    }

    public class BkToCstmrStmtDocumentStmts
    {
        [XmlElement("Stmt")]
        public BkToCstmrAcctRptRpt[] Stmt { get; set; }
    }

    /// <summary>
    /// This type has no members, so the serializer reads none of this element's content.
    /// </summary>
    public class BkToCstmrAcctRptRptFrToDt { }

    public class BkToCstmrAcctRptRptRptgSrc { }

    public class BkToCstmrAcctRptRptAcct { }

    public class BkToCstmrAcctRptRptBal { }

    public class BkToCstmrAcctRptRptTxsSummry { }

    public class BkToCstmrAcctRptRptNtry
    {
        public BkToCstmrAcctRptRptNtryAmt Amt { get; set; }

        /// <summary>
        /// ImportEntries treats exactly "DBIT" as money out and any other value as money in.
        /// </summary>
        public string CdtDbtInd { get; set; }

        public BkToCstmrAcctRptRptNtryDt BookgDt { get; set; }

        public BkToCstmrAcctRptRptNtryDt ValDt { get; set; }

        /// <summary>
        /// ImportEntries reads only the first NtryDtls and, within it, only the first TxDtls.
        /// </summary>
        [XmlElement("NtryDtls")]
        public BkToCstmrAcctRptRptNtryNtryDtls[] NtryDtls { get; set; }

        public string AddtlNtryInf { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryAmt
    {
        [XmlAttribute]
        public string Ccy { get; set; }

        /// <summary>
        /// The text is read as an xsd decimal, e.g. &lt;Amt Ccy="HUF"&gt;1500.00&lt;/Amt&gt; gives
        /// 1500.00; the sign comes from CdtDbtInd.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryDt
    {
        [XmlElement(DataType = "date")]
        public System.DateTime Dt { get; set; }

        /// <summary>
        /// XmlSerializer sets this to true when a Dt element was read; ImportEntries then uses Dt,
        /// otherwise DtTm.
        /// </summary>
        [XmlIgnore]
        public bool DtSpecified { get; set; }

        public System.DateTime DtTm { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtls
    {
        [XmlElement("TxDtls")]
        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtls[] TxDtls { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtls
    {
        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPties RltdPties { get; set; }

        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRmtInf RmtInf { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPties
    {
        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesParty Dbtr { get; set; }

        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcct DbtrAcct { get; set; }

        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesParty Cdtr { get; set; }

        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcct CdtrAcct { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesParty
    {
        public string Nm { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcct
    {
        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcctId Id { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcctId
    {
        /// <summary>
        /// ImportEntries takes IBAN and falls back to Othr.Id when IBAN is absent.
        /// </summary>
        public string IBAN { get; set; }

        public BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcctIdOthr Othr { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcctIdOthr
    {
        public string Id { get; set; }
    }

    public class BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRmtInf
    {
        /// <summary>
        /// ImportEntries joins several Ustrd lines with single spaces into the narrative.
        /// </summary>
        [XmlElement("Ustrd")]
        public string[] Ustrd { get; set; }
    }
}
