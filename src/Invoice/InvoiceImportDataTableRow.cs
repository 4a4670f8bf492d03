/*
 * Copies one row of the import DataTable into typed properties, so the generator can read amounts,
 * dates and address parts without column lookups. Every column named in GlobalStrings must exist,
 * and the bool, DateTime and decimal columns must hold a value, because Field<T> throws for a
 * missing column and for DBNull when T is a non-nullable value type. String columns may come back
 * null; only MethodOfPayment is defaulted to an empty string.
 */
using System;
using System.Data;
using Converter.Resources;

namespace Converter.Invoice
{
    public class InvoiceImportDataTableRow
    {
        /// <summary>
        /// Values are read once; later edits to the DataRow do not show up in this object, and
        /// setting these properties does not change the row.
        /// </summary>
        public InvoiceImportDataTableRow(DataRow row)
        {
            // A DBNull here throws InvalidCastException, so the exclusion column needs an explicit
            // true or false in every row.
            IsNotImport = row.Field<bool>(GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME);
            CustomerCode = row.Field<string>(GlobalStrings.CUSTOMER_CODE_COLUMN_NAME);
            CompanyName = row.Field<string>(GlobalStrings.COMPANY_NAME_COLUMN_NAME);
            ZipCode = row.Field<string>(GlobalStrings.ZIP_CODE_COLUMN_NAME);
            City = row.Field<string>(GlobalStrings.CITY_COLUMN_NAME);
            StreetName = row.Field<string>(GlobalStrings.STREET_NAME_COLUMN_NAME);
            StreetType = row.Field<string>(GlobalStrings.STREET_TYPE_COLUMN_NAME);
            StreetNumber = row.Field<string>(GlobalStrings.STREET_NUMBER_COLUMN_NAME);
            Building = row.Field<string>(GlobalStrings.BUILDING_COLUMN_NAME);
            Staircase = row.Field<string>(GlobalStrings.STAIRCASE_COLUMN_NAME);
            Floor = row.Field<string>(GlobalStrings.FLOOR_COLUMN_NAME);
            Door = row.Field<string>(GlobalStrings.DOOR_COLUMN_NAME);
            TaxNumber = row.Field<string>(GlobalStrings.TAX_NUMBER_COLUMN_NAME);
            InvoiceNumber = row.Field<string>(GlobalStrings.INVOICE_NUMBER_COLUMN_NAME);
            FulfillmentDate = row.Field<DateTime>(GlobalStrings.FULFILLMENT_DATE_COLUMN_NAME);
            IssueDate = row.Field<DateTime>(GlobalStrings.ISSUE_DATE_COLUMN_NAME);
            ExpiryDate = row.Field<DateTime>(GlobalStrings.EXPIRY_DATE_COLUMN_NAME);
            // Each rate group has net, VAT and gross amounts plus a VatRate held as text rather
            // than as a number.
            Pct27NetPrice = row.Field<decimal>(GlobalStrings.PCT_27_NET_PRICE_COLUMN_NAME);
            Pct27VatRate = row.Field<string>(GlobalStrings.PCT_27_VAT_RATE_COLUMN_NAME);
            Pct27VatValue = row.Field<decimal>(GlobalStrings.PCT_27_VAT_VALUE_COLUMN_NAME);
            Pct27GrossPrice = row.Field<decimal>(GlobalStrings.PCT_27_GROSS_PRICE_COLUMN_NAME);
            Pct18NetPrice = row.Field<decimal>(GlobalStrings.PCT_18_NET_PRICE_COLUMN_NAME);
            Pct18VatRate = row.Field<string>(GlobalStrings.PCT_18_VAT_RATE_COLUMN_NAME);
            Pct18VatValue = row.Field<decimal>(GlobalStrings.PCT_18_VAT_VALUE_COLUMN_NAME);
            Pct18GrossPrice = row.Field<decimal>(GlobalStrings.PCT_18_GROSS_PRICE_COLUMN_NAME);
            Pct5NetPrice = row.Field<decimal>(GlobalStrings.PCT_5_NET_PRICE_COLUMN_NAME);
            Pct5VatRate = row.Field<string>(GlobalStrings.PCT_5_VAT_RATE_COLUMN_NAME);
            Pct5VatValue = row.Field<decimal>(GlobalStrings.PCT_5_VAT_VALUE_COLUMN_NAME);
            Pct5GrossPrice = row.Field<decimal>(GlobalStrings.PCT_5_GROSS_PRICE_COLUMN_NAME);
            Pct0NetPrice = row.Field<decimal>(GlobalStrings.PCT_0_NET_PRICE_COLUMN_NAME);
            Pct0VatRate = row.Field<string>(GlobalStrings.PCT_0_VAT_RATE_COLUMN_NAME);
            Pct0VatValue = row.Field<decimal>(GlobalStrings.PCT_0_VAT_VALUE_COLUMN_NAME);
            Pct0GrossPrice = row.Field<decimal>(GlobalStrings.PCT_0_GROSS_PRICE_COLUMN_NAME);
            NetTotal = row.Field<decimal>(GlobalStrings.NET_TOTAL_COLUMN_NAME);
            VatTotal = row.Field<decimal>(GlobalStrings.VAT_TOTAL_COLUMN_NAME);
            GrossTotal = row.Field<decimal>(GlobalStrings.GROSS_TOTAL_COLUMN_NAME);
            // MethodOfPayment is the only string defaulted to empty, so a freshly built row does
            // not hand null to GetPaymentCode.
            MethodOfPayment = row.Field<string>(GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME) ?? "";
            Temp = row.Field<string>(GlobalStrings.TEMP_COLUMN_NAME);
        }

        public bool IsNotImport { get; set; }
        public string CustomerCode { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string StreetName { get; set; }
        public string StreetType { get; set; }
        public string StreetNumber { get; set; }
        public string Building { get; set; }
        public string Staircase { get; set; }
        public string Floor { get; set; }
        public string Door { get; set; }
        public string TaxNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime FulfillmentDate { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public decimal Pct27NetPrice { get; set; }
        public string Pct27VatRate { get; set; }
        public decimal Pct27VatValue { get; set; }
        public decimal Pct27GrossPrice { get; set; }
        public decimal Pct18NetPrice { get; set; }
        public string Pct18VatRate { get; set; }
        public decimal Pct18VatValue { get; set; }
        public decimal Pct18GrossPrice { get; set; }
        public decimal Pct5NetPrice { get; set; }
        public string Pct5VatRate { get; set; }
        public decimal Pct5VatValue { get; set; }
        public decimal Pct5GrossPrice { get; set; }
        public decimal Pct0NetPrice { get; set; }
        public string Pct0VatRate { get; set; }
        public decimal Pct0VatValue { get; set; }
        public decimal Pct0GrossPrice { get; set; }
        public decimal NetTotal { get; set; }
        public decimal VatTotal { get; set; }
        public decimal GrossTotal { get; set; }
        public string MethodOfPayment { get; set; }

        /// <summary>
        /// Computed on every read from the current property values and not stored: GrossTotal minus
        /// the sum of net plus VAT over the four rate groups, with the per-rate gross prices,
        /// NetTotal and VatTotal unused. Example: GrossTotal 1480 with 27% net 1000 and VAT 269.6
        /// and 5% net 200 and VAT 10 gives 1480 - 1479.6 = 0.4. If the parts summed to 1480.3, the
        /// result would be -0.3.
        /// </summary>
        public decimal RoundingAmount
        {
            get
            {
                return (GrossTotal - ((Pct27NetPrice + Pct27VatValue) + (Pct18NetPrice + Pct18VatValue) +
                                     (Pct5NetPrice + Pct5VatValue) + (Pct0NetPrice + Pct0VatValue)));
            }
        }
        
        /// <summary>
        /// Temp is read like the other string columns and may be null.
        /// </summary>
        public string Temp { get; set; }
    }
}
