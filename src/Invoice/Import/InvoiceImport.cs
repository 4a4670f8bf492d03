/*
 * Turns invoices read from an import source into rows of one shared DataTable whose column layout
 * is fixed when the object is built. A derived class implements Import, can load XML through
 * Deserialize, and builds Invoice objects whose per-rate VAT sums come from VatRateKey and
 * AddVatRow. It then passes them to the range-filtering FillInvoiceDataTable, which copies each
 * kept invoice into a row. The table accumulates across calls and is never cleared.
 * GetMethodOfPayment reads whatever rows it holds at that moment.
 */
using Converter.Properties;
using Converter.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Converter.Invoice.Import
{
    /**
    * Egy számlákat importáló osztály absztrakt őse.
    */

    public abstract class InvoiceImport
    {
        #region attributes

        /// <summary>
        /// Set by the constructor; nothing in this class reads it afterwards, so it is there for
        /// derived importers, for example to hand to Deserialize.
        /// </summary>
        protected String fileName;
        /// <summary>
        /// Created once in the constructor and only ever appended to, so calling Import twice on
        /// one instance leaves the rows of both calls in the table.
        /// </summary>
        protected DataTable importDataTable;

        /// <summary>
        /// The constructor always overwrites this; when true, each FillInvoiceDataTable pass adds
        /// at most 50 invoices.
        /// </summary>
        protected bool isFreeMode = true;

        #endregion

        /// <summary>
        /// The table is built here, before any derived constructor body runs, so derived code can
        /// rely on importDataTable existing.
        /// </summary>
        public InvoiceImport(String fileName, bool isFreeMode)
        {
            this.fileName = fileName;
            this.isFreeMode = isFreeMode;
            this.InitializeImportDataTable();
        }

        /// <summary>
        /// The range helper below treats both bounds as inclusive and returns this class's own
        /// table, not a copy.
        /// </summary>
        public abstract DataTable Import(DateTime startDate, DateTime endDate);

        /**
         * Visszadja a fizetési módokat szótárban.
         */

        public Dictionary<String, String> GetMethodOfPayment()
        {
            // Collects each distinct, non-empty payment method found in the rows. All of them are
            // mapped to the same transfer code, e.g. rows "Cash", "Card", "Cash", "" give two
            // keys, both TRANSFER_PAYMENT_CODE.
            Dictionary<String, String> result = new Dictionary<String, String>();

            foreach (DataRow row in this.importDataTable.Rows)
            {
                // An unset cell is DBNull, whose ToString is "", so such rows are skipped like
                // empty ones; keys compare case-sensitively, so "Cash" and "cash" both appear.
                if (!result.ContainsKey(row[GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME].ToString())
                  && !row[GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME].ToString().Equals(""))
                {
                    result.Add(row[GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME].ToString(), GlobalStrings.TRANSFER_PAYMENT_CODE);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads an XML file into the classes of its schema.
        /// </summary>
        protected static T Deserialize<T>(string fileName)
        {
            // The using block closes the file even when deserialization throws; a missing file
            // fails in File.OpenRead and malformed XML fails in XmlSerializer.Deserialize.
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Adds the forint invoices (a missing currency is taken as forint) issued in the date
        /// range; free mode stops after fifty of them, as in SzamlazzHuCsvImport.
        /// </summary>
        protected DataTable FillInvoiceDataTable(IEnumerable<Invoice> invoices, DateTime startDate, DateTime endDate)
        {
            int total = 0;
            // DateTime comparison includes the time of day, so an endDate at midnight excludes an
            // invoice issued at 10:00 on that same day.
            foreach (Invoice invoice in invoices.Where(i => i.IssueDate >= startDate && i.IssueDate <= endDate))
            {
                // The check runs before adding, and only added forint invoices are counted.
                // Skipped foreign-currency invoices do not use up the limit. With 60 forint
                // invoices in range, 50 are added and the loop stops at the 51st. Rows already in
                // the table from earlier calls are not counted.
                if (isFreeMode && total == 50)
                {
                    break;
                }
                // The match is exact and case-sensitive, so "huf" or "HUF " counts as a foreign
                // currency and is skipped.
                if (string.IsNullOrEmpty(invoice.Currency) || invoice.Currency == "HUF" || invoice.Currency == "Ft")
                {
                    FillInvoiceDataTable(invoice);
                    total++;
                }
            }
            return importDataTable;
        }

        /// <summary>
        /// The GlobalStrings key of a VAT rate; a rate other than 27, 18 and 5 goes under 0%.
        /// </summary>
        protected static string VatRateKey(decimal percent)
        {
            // The cast truncates toward zero, so 27.9 and 27.0 both give 27 and 5.5 gives 5, while
            // 26.99 gives 26 and falls to the 0% key.
            switch ((int)percent)
            {
                case 27: return GlobalStrings.PCT_27_VAT_RATE;
                case 18: return GlobalStrings.PCT_18_VAT_RATE;
                case 5: return GlobalStrings.PCT_5_VAT_RATE;
                default: return GlobalStrings.PCT_0_VAT_RATE;
            }
        }

        /// <summary>
        /// Sums the amounts of one rate, so an invoice has at most one VAT row for each rate.
        /// </summary>
        protected static void AddVatRow(Invoice invoice, string vatRate, decimal net, decimal vat, decimal gross)
        {
            // The first amount for a rate creates its VatRow with VatRate equal to the key; later
            // calls for the same key only add to it.
            if (!invoice.VatRows.ContainsKey(vatRate))
            {
                invoice.VatRows.Add(vatRate, new VatRow() { VatRate = vatRate });
            }
            // Two 27% lines of net 100 and 200, VAT 27 and 54, give one row of net 300, VAT 81 and
            // gross 381. Call this for every line before FillInvoiceDataTable(Invoice), because
            // that method copies VatRows when it builds the row.
            invoice.VatRows[vatRate].NetPrice += net;
            invoice.VatRows[vatRate].VatValue += vat;
            invoice.VatRows[vatRate].GrossPrice += gross;
        }

        /**
         * Beilleszti a megadott számlát az adattáblába.
         */

        protected void FillInvoiceDataTable(Invoice i)
        {

            // NewRow fills in the column defaults, so a rate missing from VatRows keeps 0 amounts
            // and an empty rate text.
            DataRow row = this.importDataTable.NewRow();

            row[GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME] = false;
            // Customer is dereferenced directly, so an invoice without one throws a
            // NullReferenceException before anything is added.
            row[GlobalStrings.CUSTOMER_CODE_COLUMN_NAME] = i.Customer.Id ?? String.Empty;
            row[GlobalStrings.COMPANY_NAME_COLUMN_NAME] = i.Customer.Name ?? String.Empty;
            row[GlobalStrings.ZIP_CODE_COLUMN_NAME] = i.Customer.ZipCode ?? String.Empty;
            row[GlobalStrings.CITY_COLUMN_NAME] = i.Customer.City ?? String.Empty;
            row[GlobalStrings.STREET_NAME_COLUMN_NAME] = i.Customer.StreetName ?? String.Empty;
            row[GlobalStrings.STREET_TYPE_COLUMN_NAME] = i.Customer.StreetType ?? String.Empty;
            row[GlobalStrings.STREET_NUMBER_COLUMN_NAME] = i.Customer.StreetNumber ?? String.Empty;
            row[GlobalStrings.BUILDING_COLUMN_NAME] = i.Customer.Building ?? String.Empty;
            row[GlobalStrings.STAIRCASE_COLUMN_NAME] = i.Customer.Staircase ?? String.Empty;
            row[GlobalStrings.FLOOR_COLUMN_NAME] = i.Customer.Floor ?? String.Empty;
            row[GlobalStrings.DOOR_COLUMN_NAME] = i.Customer.Door ?? String.Empty;
            // Hyphens are removed before the number goes to Seged.FormazAdoszam; a null tax number
            // becomes an empty string.
            row[GlobalStrings.TAX_NUMBER_COLUMN_NAME] = i.Customer.TaxNumber != null ? Seged.FormazAdoszam(i.Customer.TaxNumber.Replace("-", "")) : String.Empty;

            row[GlobalStrings.INVOICE_NUMBER_COLUMN_NAME] = i.InvoiceNumber ?? String.Empty;
            row[GlobalStrings.FULFILLMENT_DATE_COLUMN_NAME] = i.DeliveryDate;
            row[GlobalStrings.ISSUE_DATE_COLUMN_NAME] = i.IssueDate;
            row[GlobalStrings.EXPIRY_DATE_COLUMN_NAME] = i.ExpiryDate;
            // This is the value GetMethodOfPayment later groups on.
            row[GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME] = i.MethodOfPayment;

            // Only these four keys are copied into the row. VatRateKey maps every percentage to
            // one of them, so VAT rows built through AddVatRow always land in a column group.
            if (i.VatRows.ContainsKey(GlobalStrings.PCT_27_VAT_RATE))
            {
                row[GlobalStrings.PCT_27_NET_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_27_VAT_RATE].NetPrice;
                row[GlobalStrings.PCT_27_VAT_RATE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_27_VAT_RATE].VatRate;
                row[GlobalStrings.PCT_27_VAT_VALUE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_27_VAT_RATE].VatValue;
                row[GlobalStrings.PCT_27_GROSS_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_27_VAT_RATE].GrossPrice;
            }
            if (i.VatRows.ContainsKey(GlobalStrings.PCT_18_VAT_RATE))
            {
                row[GlobalStrings.PCT_18_NET_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_18_VAT_RATE].NetPrice;
                row[GlobalStrings.PCT_18_VAT_RATE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_18_VAT_RATE].VatRate;
                row[GlobalStrings.PCT_18_VAT_VALUE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_18_VAT_RATE].VatValue;
                row[GlobalStrings.PCT_18_GROSS_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_18_VAT_RATE].GrossPrice;
            }
            if (i.VatRows.ContainsKey(GlobalStrings.PCT_5_VAT_RATE))
            {
                row[GlobalStrings.PCT_5_NET_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_5_VAT_RATE].NetPrice;
                row[GlobalStrings.PCT_5_VAT_RATE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_5_VAT_RATE].VatRate;
                row[GlobalStrings.PCT_5_VAT_VALUE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_5_VAT_RATE].VatValue;
                row[GlobalStrings.PCT_5_GROSS_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_5_VAT_RATE].GrossPrice;
            }
            if (i.VatRows.ContainsKey(GlobalStrings.PCT_0_VAT_RATE))
            {
                row[GlobalStrings.PCT_0_NET_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_0_VAT_RATE].NetPrice;
                row[GlobalStrings.PCT_0_VAT_RATE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_0_VAT_RATE].VatRate;
                row[GlobalStrings.PCT_0_VAT_VALUE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_0_VAT_RATE].VatValue;
                row[GlobalStrings.PCT_0_GROSS_PRICE_COLUMN_NAME] = i.VatRows[GlobalStrings.PCT_0_VAT_RATE].GrossPrice;
            }

            // Totals are taken from the invoice as they are and are not summed from the VAT
            // columns here.
            row[GlobalStrings.NET_TOTAL_COLUMN_NAME] = i.NetTotal;
            row[GlobalStrings.VAT_TOTAL_COLUMN_NAME] = i.VatTotal;
            row[GlobalStrings.GROSS_TOTAL_COLUMN_NAME] = i.GrossTotal;
            row[GlobalStrings.IS_NOT_VAT_RECORD_COLUMN_NAME] = i.IsNotVatRecord;
            row[GlobalStrings.TEMP_COLUMN_NAME] = i.Customer.OtherId ?? "";

            // The row is attached only after every cell has been set, so a failure in any earlier
            // assignment leaves the table unchanged.
            this.importDataTable.Rows.Add(row);

        }

        private void InitializeImportDataTable()
        {

            // Each column is looked up by its GlobalStrings name, and the order of the Add calls
            // below gives the table's column order.
            this.importDataTable = new DataTable();

            this.importDataTable.Columns.Add(GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME, typeof(bool));
            this.importDataTable.Columns.Add(GlobalStrings.CUSTOMER_CODE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.COMPANY_NAME_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.ZIP_CODE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.CITY_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.STREET_NAME_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.STREET_TYPE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.STREET_NUMBER_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.BUILDING_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.STAIRCASE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.FLOOR_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.DOOR_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.TAX_NUMBER_COLUMN_NAME, typeof(String));

            this.importDataTable.Columns.Add(GlobalStrings.INVOICE_NUMBER_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.FULFILLMENT_DATE_COLUMN_NAME, typeof(DateTime));
            this.importDataTable.Columns.Add(GlobalStrings.ISSUE_DATE_COLUMN_NAME, typeof(DateTime));
            this.importDataTable.Columns.Add(GlobalStrings.EXPIRY_DATE_COLUMN_NAME, typeof(DateTime));
            this.importDataTable.Columns.Add(GlobalStrings.METHOD_OF_PAYMENT_COLUMN_NAME, typeof(String));

            this.importDataTable.Columns.Add(GlobalStrings.PCT_27_NET_PRICE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_27_VAT_RATE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_27_VAT_VALUE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_27_GROSS_PRICE_COLUMN_NAME, typeof(decimal));

            this.importDataTable.Columns.Add(GlobalStrings.PCT_18_NET_PRICE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_18_VAT_RATE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_18_VAT_VALUE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_18_GROSS_PRICE_COLUMN_NAME, typeof(decimal));

            this.importDataTable.Columns.Add(GlobalStrings.PCT_5_NET_PRICE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_5_VAT_RATE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_5_VAT_VALUE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_5_GROSS_PRICE_COLUMN_NAME, typeof(decimal));

            this.importDataTable.Columns.Add(GlobalStrings.PCT_0_NET_PRICE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_0_VAT_RATE_COLUMN_NAME, typeof(String));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_0_VAT_VALUE_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.PCT_0_GROSS_PRICE_COLUMN_NAME, typeof(decimal));

            this.importDataTable.Columns.Add(GlobalStrings.NET_TOTAL_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.VAT_TOTAL_COLUMN_NAME, typeof(decimal));
            this.importDataTable.Columns.Add(GlobalStrings.GROSS_TOTAL_COLUMN_NAME, typeof(decimal));

            this.importDataTable.Columns.Add(GlobalStrings.IS_NOT_VAT_RECORD_COLUMN_NAME, typeof(bool));

            this.importDataTable.Columns.Add(GlobalStrings.TEMP_COLUMN_NAME, typeof(String));

            // default értékek

            this.importDataTable.Columns[GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME].DefaultValue = false;
            // Columns without a default, such as the address and date columns, stay DBNull until
            // set; FillInvoiceDataTable sets every one of them.
            this.importDataTable.Columns[GlobalStrings.CUSTOMER_CODE_COLUMN_NAME].DefaultValue = String.Empty;
            this.importDataTable.Columns[GlobalStrings.IS_NOT_VAT_RECORD_COLUMN_NAME].DefaultValue = false;

            // The DataColumn converts the integer 0 to the column's decimal type; these defaults
            // are what a rate missing from an invoice shows.
            this.importDataTable.Columns[GlobalStrings.PCT_27_NET_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_27_VAT_VALUE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_27_GROSS_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_27_VAT_RATE_COLUMN_NAME].DefaultValue = String.Empty;

            this.importDataTable.Columns[GlobalStrings.PCT_18_NET_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_18_VAT_VALUE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_18_GROSS_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_18_VAT_RATE_COLUMN_NAME].DefaultValue = String.Empty;

            this.importDataTable.Columns[GlobalStrings.PCT_5_NET_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_5_VAT_VALUE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_5_GROSS_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_5_VAT_RATE_COLUMN_NAME].DefaultValue = String.Empty;

            this.importDataTable.Columns[GlobalStrings.PCT_0_NET_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_0_VAT_VALUE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_0_GROSS_PRICE_COLUMN_NAME].DefaultValue = 0;
            this.importDataTable.Columns[GlobalStrings.PCT_0_VAT_RATE_COLUMN_NAME].DefaultValue = String.Empty;

            // The TEMP column has an empty-string default, so a row created by NewRow holds text
            // in it even before FillInvoiceDataTable assigns Customer.OtherId.
            this.importDataTable.Columns[GlobalStrings.TEMP_COLUMN_NAME].DefaultValue = String.Empty;
        }
    }
}
