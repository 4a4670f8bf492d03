/*
 * Gives the XmlSerializer classes for the NAV Online Számla 1.0 data namespace: an
 * InvoiceExchangeType holds a head, with customer and invoice data, and a summary. Each class is
 * bound to that namespace by XmlType, so elements are matched by namespace and property name.
 * Optional value-type elements, such as the delivery date, the payment date and the gross amount,
 * each have a bool Specified partner marked XmlIgnore. The serializer sets that flag when the
 * element is present and checks it when writing.
 */
namespace Converter.Invoice
{
    // The rest of the NAV Online Számla 1.0 data schema (http://schemas.nav.gov.hu/OSA/1.0/data)
    // that NavOnlineInvoices.cs uses, in its xsd tool style, with only the elements
    // NavOnlineInvoiceImport reads.

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class InvoiceExchangeType
    {
        public InvoiceHeadType invoiceHead { get; set; }

        public SummaryType invoiceSummary { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class InvoiceHeadType
    {
        public CustomerInfoType customerInfo { get; set; }

        public InvoiceDataType invoiceData { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class CustomerInfoType
    {
        /// <summary>
        /// The customer's tax number arrives split into three parts (taxpayerId, vatCode,
        /// countyCode), not as one string.
        /// </summary>
        public TaxNumberType customerTaxNumber { get; set; }

        public string customerName { get; set; }

        public AddressType customerAddress { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class TaxNumberType
    {
        public string taxpayerId { get; set; }

        public string vatCode { get; set; }

        public string countyCode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class AddressType
    {
        /// <summary>
        /// The address is an xsd choice. A detailedAddress element yields a DetailedAddressType in
        /// Item and a simpleAddress element yields a SimpleAddressType, so readers must type-test
        /// Item. Item is null when neither element appears.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("detailedAddress", typeof(DetailedAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("simpleAddress", typeof(SimpleAddressType))]
        public object Item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class SimpleAddressType
    {
        public string postalCode { get; set; }

        public string city { get; set; }

        public string additionalAddressDetail { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class DetailedAddressType
    {
        public string postalCode { get; set; }

        public string city { get; set; }

        public string streetName { get; set; }

        public string publicPlaceCategory { get; set; }

        public string number { get; set; }

        public string building { get; set; }

        public string staircase { get; set; }

        public string floor { get; set; }

        public string door { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class InvoiceDataType
    {
        public string invoiceNumber { get; set; }

        /// <summary>
        /// Mapping to xsd:date makes the serializer read and write only the date part, leaving the
        /// time at midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime invoiceIssueDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime invoiceDeliveryDate { get; set; }

        /// <summary>
        /// An absent delivery date leaves invoiceDeliveryDate at DateTime.MinValue, and this flag
        /// stays false. Only the flag tells a missing date from a real one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceDeliveryDateSpecified { get; set; }

        public string currencyCode { get; set; }

        public string paymentMethod { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime paymentDate { get; set; }

        /// <summary>
        /// Same pattern as the delivery date: check paymentDateSpecified before trusting
        /// paymentDate.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentDateSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public partial class SummaryType
    {
        public SummaryNormalType summaryNormal { get; set; }

        public decimal invoiceGrossAmount { get; set; }

        /// <summary>
        /// An absent gross amount leaves 0 and this flag false, so the value alone cannot tell a
        /// missing total from a zero total.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceGrossAmountSpecified { get; set; }
    }

    /// <summary>
    /// Member names are read and written as the element text exactly as spelled, so renaming a
    /// member breaks matching with the XML values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data")]
    public enum AnnulmentCodeType
    {
        ERRATIC_DATA,
        ERRATIC_INVOICE_NUMBER,
    }

    /// <summary>
    /// IncludeInSchema false keeps this enum out of generated schemas. Its member names match
    /// element names of the schema's VAT choices exactly.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/1.0/data", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        marginSchemeNoVat,
        marginSchemeVat,
        vatDomesticReverseCharge,
        vatExemption,
        vatOutOfScope,
        vatPercentage,
    }
}
