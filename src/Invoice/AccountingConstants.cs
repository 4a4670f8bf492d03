/*
 * Holds a set of journal and ledger-account code strings read from one settings row.
 * SetAccountingConstantsFromDatabase copies each column named in GlobalStrings into the matching
 * string property and turns a database null into an empty string, so readers get "" rather than
 * null for a blank column. Until that method runs every property is null, and because each
 * property has a public setter, values can be replaced after loading. ImportFileGenerator reads
 * CustomerJournal and CashOnHandJournal through importParameter.AccountingConstants when it builds
 * journal headers.
 */
using System.Data;

namespace Converter.Invoice
{
    public class AccountingConstants
    {
        /// <summary>
        /// Only dt.Rows[0] is read and any further rows are ignored; an empty table makes Rows[0]
        /// throw IndexOutOfRangeException before any property is set. Every column name must exist
        /// in dt and hold a string type, because Field&lt;string&gt; throws for an unknown column
        /// or a wrong type. A throw partway through leaves the properties assigned above it holding
        /// their new values and the rest unchanged.
        /// </summary>
        public void SetAccountingConstantsFromDatabase(DataTable dt)
        {
            CustomerJournal = dt.Rows[0].Field<string>(Resources.GlobalStrings.CUSTOMER_JOURNAL_COLUMN_NAME) ?? "";
            CustomerLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CUSTOMER_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            CashOnHandJournal = dt.Rows[0].Field<string>(Resources.GlobalStrings.CASH_ON_HAND_JOURNAL_COLUMN_NAME) ?? "";
            CashOnHandLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CASH_ON_HAND_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            // Revenue accounts come in the same four rate groups, 27, 18, 5 and 0, that
            // InvoiceImportDataTableRow carries amounts for.
            Pct27RevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.REVENUE_27_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            Pct18RevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.REVENUE_18_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            Pct5RevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.REVENUE_5_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            Pct0RevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.REVENUE_0_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            // VAT accounts exist only for 27, 18 and 5; there is no 0 variant, and
            // VatLedgerAccount below is a separate single account.
            Pct27VatLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.VAT_27_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            Pct18VatLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.VAT_18_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            Pct5VatLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.VAT_5_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            // The Gyujto_ values follow the same four rate groups as the revenue accounts,
            // including 0.
            Gyujto_27 = dt.Rows[0].Field<string>(Resources.GlobalStrings.GYUJTO_27_COLUMN_NAME) ?? "";
            Gyujto_18 = dt.Rows[0].Field<string>(Resources.GlobalStrings.GYUJTO_18_COLUMN_NAME) ?? "";
            Gyujto_5 = dt.Rows[0].Field<string>(Resources.GlobalStrings.GYUJTO_5_COLUMN_NAME) ?? "";
            Gyujto_0 = dt.Rows[0].Field<string>(Resources.GlobalStrings.GYUJTO_0_COLUMN_NAME) ?? "";
            VatLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.VAT_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            // The accounts from here on are named by payment kind rather than by rate; this class
            // only stores them and does no mapping from a row's MethodOfPayment.
            BillsForCollectionRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.BILLS_FOR_COLLECTION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            TransferRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.TRANSFER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            ChequeRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CHEQUE_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            CashRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CASH_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            CashOnDeliveryRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CASH_ON_DELIVERY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            CreditCardRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.CREDIT_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            CompensationRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.COMPENSATION_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            OtherRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.OTHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            BankCardRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.BANK_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            DeferredCashPaymentRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.DEFERRED_CASH_PAY_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            PayPalRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.PAYPAL_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            SzepCardRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.SZEP_CARD_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            VoucherRevenueLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.VOUCHER_REVENUE_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            // Separate accounts are kept for a positive and a negative rounding difference, and
            // InvoiceImportDataTableRow.RoundingAmount can produce either sign.
            PositiveRoundingLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.POSITIVE_ROUNDING_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
            NegativeRoundingLedgerAccount = dt.Rows[0].Field<string>(Resources.GlobalStrings.NEGATIVE_ROUNDING_LEDGER_ACCOUNT_COLUMN_NAME) ?? "";
        }

        /// <summary>
        /// Plain auto-properties with no validation; a value set by hand after loading is not
        /// checked against the table.
        /// </summary>
        public string CustomerJournal { get; set; }
        public string CustomerLedgerAccount { get; set; }
        public string CashOnHandJournal { get; set; }
        public string CashOnHandLedgerAccount { get; set; }
        public string Pct27RevenueLedgerAccount { get; set; }
        public string Pct18RevenueLedgerAccount { get; set; }
        public string Pct5RevenueLedgerAccount { get; set; }
        public string Pct0RevenueLedgerAccount { get; set; }
        public string Pct27VatLedgerAccount { get; set; }
        public string Pct18VatLedgerAccount { get; set; }
        public string Pct5VatLedgerAccount { get; set; }
        public string Gyujto_27 { get; set; }
        public string Gyujto_18 { get; set; }
        public string Gyujto_5 { get; set; }
        public string Gyujto_0 { get; set; }
        public string VatLedgerAccount { get; set; }
        public string BillsForCollectionRevenueLedgerAccount { get; set; }
        public string TransferRevenueLedgerAccount { get; set; }
        public string ChequeRevenueLedgerAccount { get; set; }
        public string CashRevenueLedgerAccount { get; set; }
        public string CashOnDeliveryRevenueLedgerAccount { get; set; }
        public string CreditCardRevenueLedgerAccount { get; set; }
        public string CompensationRevenueLedgerAccount { get; set; }
        public string OtherRevenueLedgerAccount { get; set; }
        public string BankCardRevenueLedgerAccount { get; set; }
        public string DeferredCashPaymentRevenueLedgerAccount { get; set; }
        public string PayPalRevenueLedgerAccount { get; set; }
        public string SzepCardRevenueLedgerAccount { get; set; }
        public string VoucherRevenueLedgerAccount { get; set; }
        public string PositiveRoundingLedgerAccount { get; set; }
        public string NegativeRoundingLedgerAccount { get; set; }
    }
}
