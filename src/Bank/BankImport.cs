/*
 * Provides the shared base for bank statement importers. The constructor builds an empty
 * eight-column table. A derived class's Import reads the file named at construction, where
 * ReadCsvFile turns each record into a string array, and passes each transaction to
 * FillBankImportDataTable. That method normalises the values, appends a row and re-sorts the table
 * by date. The software type given at construction only affects how long the text field may be.
 */
using Converter.FrameworkProgram;
using Converter.Resources;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Converter.Bank
{
    public abstract class BankImport
    {
        #region ATTRIBUTES

        /// <summary>
        /// Selects the text length limit: UJEGYKE uses its own limit, and every other value uses
        /// the WUJEGYKE limit.
        /// </summary>
        private readonly AccountingSoftwareType softwareType;

        protected string fileName;
        protected DateTime startDate;
        protected DateTime endDate;
        /// <summary>
        /// Replaced by a new sorted table after every added row, so a reference taken earlier does
        /// not see later rows.
        /// </summary>
        protected DataTable bankImportDataTable;

        #endregion
        #region ABSTRACT METHODS

        public abstract DataTable Import();

        #endregion
        #region CONSTRUCTOR
        public BankImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType)
        {
            this.softwareType = softwareType;
            this.fileName = fileName;
            this.startDate = startDate;
            this.endDate = endDate;
            this.InitializeBankImportDataTable();

        }
        #endregion
        #region PROTECTED METHODS

        protected void FillBankImportDataTable(DateTime date, String partnerName, String partnerBankAccountNumber, String narrative, double amount, string text, string contraAccount = "")
        {
            // Hyphen-separated account groups are joined, e.g. "11773016-11111111" becomes
            // "1177301611111111"; a null account number throws here.
            partnerBankAccountNumber = partnerBankAccountNumber.Replace("-", string.Empty);
            // Súgó útmutatóban le van írva, hogy milyen hosszúra érdemes alakítani a szöveg mező tartalmát.
            if (softwareType == AccountingSoftwareType.UJEGYKE) {
                // A longer text keeps only its first limit characters; a null text throws on
                // Length.
                text = text.Length > GlobalStrings.UJEGYKE_SZOVEG_MEZO_HOSSZA ? text.Substring(0, GlobalStrings.UJEGYKE_SZOVEG_MEZO_HOSSZA) : text;
            } else {
                text = text.Length > GlobalStrings.WUJEGYKE_SZOVEG_MEZO_HOSSZA ? text.Substring(0, GlobalStrings.WUJEGYKE_SZOVEG_MEZO_HOSSZA) : text;
            }

            // Values follow the column order set in InitializeBankImportDataTable; the leading
            // false fills the not-import flag, and the double amount is converted to fit the
            // decimal column.
            bankImportDataTable.Rows.Add(new object[] {
                false,
                date, 
                partnerName, 
                partnerBankAccountNumber,
                narrative,
                amount,
                text,
                contraAccount
            });

            DataView importView = bankImportDataTable.DefaultView;
            importView.Sort = GlobalStrings.DATE_COLUMN_NAME + " ASC";
            // ToTable copies the sorted view into a fresh table, so rows are ordered by ascending
            // date after each call.
            bankImportDataTable = importView.ToTable();
        }

        protected List<string[]> ReadCsvFile(string delimiter, Encoding encoding = null, bool hasFieldsEnclosedInQuotes = false)
        {
            // UTF-8 is used when no encoding is given.
            encoding = encoding ?? Encoding.UTF8;

            var csvImportList = new List<String[]>();
            using (TextFieldParser csvParser = new TextFieldParser(fileName, encoding))
            {
                while (!csvParser.EndOfData)
                {
                    csvParser.Delimiters = new string[] { delimiter };

                    csvParser.HasFieldsEnclosedInQuotes = hasFieldsEnclosedInQuotes;

                    //Read Fields from file
                    String[] fields = csvParser.ReadFields();

                     // Every record is kept, a header line included; an empty file yields an empty
                     // list.
                     csvImportList.Add(fields);
                }
            }

            return csvImportList;
        }
        #endregion

        #region PRIVATE METHODS
        private void InitializeBankImportDataTable() {
            bankImportDataTable = new DataTable();
           
            bankImportDataTable.Columns.Add(GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME, typeof(bool));
            bankImportDataTable.Columns.Add(GlobalStrings.DATE_COLUMN_NAME, typeof(DateTime));
            bankImportDataTable.Columns.Add(GlobalStrings.PARTNER_NAME_COLUMN_NAME, typeof(string));
            bankImportDataTable.Columns.Add(GlobalStrings.BANK_ACCOUNT_NUMBER_COLUMN_NAME, typeof(string));
            bankImportDataTable.Columns.Add(GlobalStrings.NARRATIVE_COLUMN_NAME, typeof(string));
            bankImportDataTable.Columns.Add(GlobalStrings.AMOUNT_COLUMN_NAME, typeof(decimal));
            bankImportDataTable.Columns.Add(GlobalStrings.TEXT_COLUMN_NAME, typeof(string));
            bankImportDataTable.Columns.Add(GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME, typeof(string));
            // These defaults make rows added without those values start unflagged and with empty
            // strings instead of DBNull.
            bankImportDataTable.Columns[GlobalStrings.IS_NOT_IMPORT_COLUMN_NAME].DefaultValue = false;
            bankImportDataTable.Columns[GlobalStrings.TEXT_COLUMN_NAME].DefaultValue = string.Empty;
            bankImportDataTable.Columns[GlobalStrings.CONTRA_ACCOUNT_COLUMN_NAME].DefaultValue = string.Empty;
        }

        #endregion
    }
}
