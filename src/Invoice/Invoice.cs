using Converter.Invoice.Import;
using System;
using System.Collections.Generic;

namespace Converter.Invoice
{
    /// <summary>
    /// One outgoing invoice as an importer reads it, with its VAT rows keyed by the GlobalStrings
    /// rate codes.
    /// </summary>
    public class Invoice
    {
        public Customer Customer { get; } = new Customer();
        public string InvoiceNumber { get; set; }
        public bool IsAdvance { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string MethodOfPayment { get; set; }
        public string Currency { get; set; }
        public decimal NetTotal { get; set; }
        public decimal VatTotal { get; set; }
        public decimal GrossTotal { get; set; }
        public bool IsNotVatRecord { get; set; }
        public Dictionary<string, VatRow> VatRows { get; } = new Dictionary<string, VatRow>();
    }
}
