/*
 * Turns a NAV Online invoice file into rows: Import deserializes the whole file, maps each invoice
 * to an Invoice with CreateInvoice, and hands them with the date range to the base class's
 * FillInvoiceDataTable. CreateInvoice takes dates, totals and buyer from the invoice head and
 * summary, and adds one VAT row per rate through AddVatRow.
 */
using System;
using System.Data;
using System.Linq;

namespace Converter.Invoice.Import
{
    /// <summary>
    /// Reads the invoices of a NAV Online Számla file (Invoices root of NavOnlineInvoices, invoice
    /// data of the OSA 1.0 schema).
    /// </summary>
    public class NavOnlineInvoiceImport : InvoiceImport
    {
        public NavOnlineInvoiceImport(string fileName, bool isFreeMode) : base(fileName, isFreeMode) { }

        public override DataTable Import(DateTime startDate, DateTime endDate)
        {
            NavOnlineInvoices invoices = Deserialize<NavOnlineInvoices>(fileName);
            // A file with no invoice elements gives an empty sequence instead of null, so
            // FillInvoiceDataTable still runs.
            return FillInvoiceDataTable((invoices.NavOnlineInvoice ?? new InvoiceExchangeType[0]).Select(CreateInvoice), startDate, endDate);
        }

        private static Invoice CreateInvoice(InvoiceExchangeType navInvoice)
        {
            InvoiceDataType data = navInvoice.invoiceHead.invoiceData;
            SummaryNormalType summary = navInvoice.invoiceSummary.summaryNormal;
            // A missing delivery date falls back to the issue date; without a normal summary the
            // net total is the gross amount and the VAT is 0, and with no per-rate summary the
            // invoice counts as a non-VAT record.
            Invoice invoice = new Invoice()
            {
                InvoiceNumber = data.invoiceNumber,
                IssueDate = data.invoiceIssueDate,
                DeliveryDate = data.invoiceDeliveryDateSpecified ? data.invoiceDeliveryDate : data.invoiceIssueDate,
                // Without a payment deadline the invoice is due on its issue date.
                ExpiryDate = data.paymentDateSpecified ? data.paymentDate : data.invoiceIssueDate,
                MethodOfPayment = data.paymentMethod,
                Currency = data.currencyCode,
                NetTotal = summary?.invoiceNetAmount ?? navInvoice.invoiceSummary.invoiceGrossAmount,
                VatTotal = summary?.invoiceVatAmount ?? 0,
                IsNotVatRecord = summary?.summaryByVatRate == null || summary.summaryByVatRate.Length == 0
            };
            // Without a stated gross amount it is derived: net 100 and VAT 27 give 127.
            invoice.GrossTotal = navInvoice.invoiceSummary.invoiceGrossAmountSpecified ? navInvoice.invoiceSummary.invoiceGrossAmount : invoice.NetTotal + invoice.VatTotal;

            CustomerInfoType customer = navInvoice.invoiceHead.customerInfo;
            if (customer != null)
            {
                invoice.Customer.Name = customer.customerName;
                TaxNumberType taxNumber = customer.customerTaxNumber;
                if (taxNumber != null)
                {
                    // For example, parts 12345678, 2 and 42 give 12345678-2-42; a missing buyer or
                    // tax number leaves these fields unset.
                    invoice.Customer.TaxNumber = taxNumber.taxpayerId + "-" + taxNumber.vatCode + "-" + taxNumber.countyCode;
                }
                // A detailed address fills every part, while a simple address has only zip code,
                // city and one free-text line, which goes into StreetName.
                if (customer.customerAddress?.Item is DetailedAddressType detailed)
                {
                    invoice.Customer.ZipCode = detailed.postalCode;
                    invoice.Customer.City = detailed.city;
                    invoice.Customer.StreetName = detailed.streetName;
                    invoice.Customer.StreetType = detailed.publicPlaceCategory;
                    invoice.Customer.StreetNumber = detailed.number;
                    invoice.Customer.Building = detailed.building;
                    invoice.Customer.Staircase = detailed.staircase;
                    invoice.Customer.Floor = detailed.floor;
                    invoice.Customer.Door = detailed.door;
                }
                else if (customer.customerAddress?.Item is SimpleAddressType simple)
                {
                    invoice.Customer.ZipCode = simple.postalCode;
                    invoice.Customer.City = simple.city;
                    invoice.Customer.StreetName = simple.additionalAddressDetail;
                }
            }

            // With no normal summary or no rates, the loop adds no VAT rows.
            foreach (SummaryByVatRateType vatRate in summary?.summaryByVatRate ?? new SummaryByVatRateType[0])
            {
                // Only a vatPercentage (0.27 is 27%) has a rate; the other choices go under 0%.
                decimal percent = vatRate.vatRate.ItemElementName == ItemChoiceType1.vatPercentage ? (decimal)vatRate.vatRate.Item * 100 : 0;
                // The per-rate gross falls back to net plus VAT when it is not stated, as the
                // invoice total does.
                AddVatRow(invoice, VatRateKey(percent), vatRate.vatRateNetAmount, vatRate.vatRateVatAmount,
                    vatRate.vatRateGrossAmountSpecified ? vatRate.vatRateGrossAmount : vatRate.vatRateNetAmount + vatRate.vatRateVatAmount);
            }
            return invoice;
        }
    }
}
