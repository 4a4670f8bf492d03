using System.Xml.Serialization;

namespace Converter.Invoice
{
    [XmlRoot("Invoices", Namespace = "http://schemas.nav.gov.hu/dto/invoices", IsNullable = false)]
    public class NavOnlineInvoices
    {
        private InvoiceExchangeType[] invoices;
        [XmlElement("invoice")]
        public InvoiceExchangeType[] NavOnlineInvoice
        {
            get
            {
                return this.invoices;
            }
            set
            {
                this.invoices = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class InvoiceAnnulmentType
    {

        private string annulmentReferenceField;

        private System.DateTime annulmentTimestampField;

        private AnnulmentCodeType annulmentCodeField;

        private string annulmentReasonField;

        public string annulmentReference
        {
            get
            {
                return this.annulmentReferenceField;
            }
            set
            {
                this.annulmentReferenceField = value;
            }
        }

        public System.DateTime annulmentTimestamp
        {
            get
            {
                return this.annulmentTimestampField;
            }
            set
            {
                this.annulmentTimestampField = value;
            }
        }

        public AnnulmentCodeType annulmentCode
        {
            get
            {
                return this.annulmentCodeField;
            }
            set
            {
                this.annulmentCodeField = value;
            }
        }

        public string annulmentReason
        {
            get
            {
                return this.annulmentReasonField;
            }
            set
            {
                this.annulmentReasonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class SummaryByVatRateType
    {

        private VatRateType vatRateField;

        private decimal vatRateNetAmountField;

        private decimal vatRateVatAmountField;

        private decimal vatRateVatAmountHUFField;

        private bool vatRateVatAmountHUFFieldSpecified;

        private decimal vatRateGrossAmountField;

        private bool vatRateGrossAmountFieldSpecified;

        public VatRateType vatRate
        {
            get
            {
                return this.vatRateField;
            }
            set
            {
                this.vatRateField = value;
            }
        }

        public decimal vatRateNetAmount
        {
            get
            {
                return this.vatRateNetAmountField;
            }
            set
            {
                this.vatRateNetAmountField = value;
            }
        }

        public decimal vatRateVatAmount
        {
            get
            {
                return this.vatRateVatAmountField;
            }
            set
            {
                this.vatRateVatAmountField = value;
            }
        }

        public decimal vatRateVatAmountHUF
        {
            get
            {
                return this.vatRateVatAmountHUFField;
            }
            set
            {
                this.vatRateVatAmountHUFField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatRateVatAmountHUFSpecified
        {
            get
            {
                return this.vatRateVatAmountHUFFieldSpecified;
            }
            set
            {
                this.vatRateVatAmountHUFFieldSpecified = value;
            }
        }

        public decimal vatRateGrossAmount
        {
            get
            {
                return this.vatRateGrossAmountField;
            }
            set
            {
                this.vatRateGrossAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatRateGrossAmountSpecified
        {
            get
            {
                return this.vatRateGrossAmountFieldSpecified;
            }
            set
            {
                this.vatRateGrossAmountFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class VatRateType
    {

        private object itemField;

        private ItemChoiceType1 itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("marginSchemeNoVat", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("marginSchemeVat", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("vatDomesticReverseCharge", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("vatExemption", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("vatOutOfScope", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("vatPercentage", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class SummaryNormalType
    {

        private SummaryByVatRateType[] summaryByVatRateField;

        private decimal invoiceNetAmountField;

        private decimal invoiceVatAmountField;

        private decimal invoiceVatAmountHUFField;

        [System.Xml.Serialization.XmlElementAttribute("summaryByVatRate")]
        public SummaryByVatRateType[] summaryByVatRate
        {
            get
            {
                return this.summaryByVatRateField;
            }
            set
            {
                this.summaryByVatRateField = value;
            }
        }

        public decimal invoiceNetAmount
        {
            get
            {
                return this.invoiceNetAmountField;
            }
            set
            {
                this.invoiceNetAmountField = value;
            }
        }

        public decimal invoiceVatAmount
        {
            get
            {
                return this.invoiceVatAmountField;
            }
            set
            {
                this.invoiceVatAmountField = value;
            }
        }

        public decimal invoiceVatAmountHUF
        {
            get
            {
                return this.invoiceVatAmountHUFField;
            }
            set
            {
                this.invoiceVatAmountHUFField = value;
            }
        }
    }
}
