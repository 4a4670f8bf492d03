/*
 * Carries what one invoice import needs between steps: the imported and customer tables, company
 * and journal numbers, a payment-method map and option flags. The two helper objects are built
 * once in the constructor and exposed get-only, and every other member keeps its default until a
 * caller sets it.
 */
using Converter.Bank;
using Converter.Invoice.Import;
using Converter.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.IO.Compression;

namespace Converter.Invoice
{
    public class InvoiceImportParameter
    {
        /// <summary>
        /// Starts true, while every other flag in this class starts false.
        /// </summary>
        public bool IsImportCashInvoices { get; set; } = true;
        public InvoiceImportParameter()
        {
            // Building both helpers here keeps them non-null for the life of the object; callers
            // can change their contents but can never replace them.
            AccountingConstants = new AccountingConstants();

            GeneraltFeladas = new GeneraltFeladas();
        }

        public AccountingConstants AccountingConstants { get; }

        public DataTable ImportDataTable { get; set; }

        public Dictionary<string, string> MethodOfPayments { get; set; }

        /// <summary>
        /// The accounting program's payment code mapped to a payment method of the file; a method
        /// that is not in MethodOfPayments, such as a missing one, counts as transfer ("2").
        /// </summary>
        public string GetPaymentCode(string methodOfPayment)
        {
            // MethodOfPayments has to be assigned before this is called, and the lookup uses
            // whatever key comparer that dictionary was built with.
            return MethodOfPayments.TryGetValue(methodOfPayment, out string paymentCode) ? paymentCode : GlobalStrings.TRANSFER_PAYMENT_CODE;
        }

        public DataTable Customers { get; set; }

        public string CompanyNumber { get; set; }

        public string CompanyFolder { get; set; }

        public decimal AnalyticsNumber { get; set; }

        public string CustomerCode { get; set; }

        public bool IsFillAutomaticalWithInternetCustomerCode { get; set; }

        public bool IsImportToCashJournal { get; set; }

        public bool IsRevenueBrokenDownByVAT { get; set; }

        public int CustomerJournalNumber { get; set; }

        public int CashOnHandJournalNumber { get; set; }

        public bool IsCashAccounting { get; set; }

        public GeneraltFeladas GeneraltFeladas { get; }

    }
}
