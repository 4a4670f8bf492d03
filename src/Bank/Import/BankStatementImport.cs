using Converter.FrameworkProgram;
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Converter.Bank.Import
{
    /// <summary>
    /// The shared part of the bank statement formats: the date range, the text of the posting,
    /// reading .xls sheets and the plain layout of the formats whose bank export is not
    /// published (a header row, then date, partner name, partner account, narrative and signed
    /// amount).
    /// </summary>
    public abstract class BankStatementImport : BankImport
    {
        protected BankStatementImport(string fileName, DateTime startDate, DateTime endDate, AccountingSoftwareType softwareType) : base(fileName, startDate, endDate, softwareType) { }

        /// <summary>
        /// Adds a row whose booking date is in the date range; money in is positive, money out
        /// negative. The posting's text is the partner's name, or the narrative when there is none.
        /// </summary>
        protected void AddRow(DateTime date, string partnerName, string partnerAccount, string narrative, decimal amount)
        {
            if (date.Date < startDate.Date || date.Date > endDate.Date)
            {
                return;
            }
            partnerName = (partnerName ?? "").Trim();
            narrative = (narrative ?? "").Trim();
            FillBankImportDataTable(date.Date, partnerName, (partnerAccount ?? "").Trim(), narrative, (double)amount, partnerName != "" ? partnerName : narrative);
        }

        protected static DateTime ParseDate(object value)
        {
            if (value is DateTime date)
            {
                return date;
            }
            string text = value.ToString().Trim();
            text = (text.Length > 10 ? text.Substring(0, 10) : text).TrimEnd('.');
            return DateTime.ParseExact(text, new[] { "yyyyMMdd", "yyyy.MM.dd", "yyyy-MM-dd", "yyyy/MM/dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// A number as banks write it: with spaces between the thousands and a decimal comma or point.
        /// </summary>
        protected static decimal ParseAmount(object value)
        {
            if (value is double number)
            {
                return (decimal)number;
            }
            return decimal.Parse(value.ToString().Replace(" ", "").Replace("\u00A0", "").Replace(',', '.'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// UTF-8 when the file is valid UTF-8, otherwise the Windows Central European code page.
        /// </summary>
        protected Encoding DetectEncoding()
        {
            try
            {
                new UTF8Encoding(false, true).GetString(File.ReadAllBytes(fileName));
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1250);
            }
        }

        /// <summary>
        /// The rows of the first sheet of an .xls file, each cell as its value (number, date or text).
        /// </summary>
        protected List<object[]> ReadXlsFile()
        {
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.OpenRead(fileName))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                while (reader.Read())
                {
                    object[] row = Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
                    if (row.Any(cell => cell != null && cell.ToString().Trim() != ""))
                    {
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// The index of a column found by its header, letter case aside.
        /// </summary>
        protected static int Column(object[] header, string name)
        {
            int index = Array.FindIndex(header, cell => string.Equals(cell?.ToString().Trim(), name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new InvalidDataException("A(z) '" + name + "' oszlop hiányzik a fájlból.");
            }
            return index;
        }

        /// <summary>
        /// The plain layout: a header row, then date, partner name, partner account, narrative and
        /// signed amount in this order.
        /// </summary>
        protected DataTable ImportPlainLayout(IEnumerable<object[]> rows)
        {
            foreach (object[] row in rows.Skip(1))
            {
                AddRow(ParseDate(row[0]), row[1]?.ToString(), row[2]?.ToString(), row[3]?.ToString(), ParseAmount(row[4]));
            }
            return bankImportDataTable;
        }

        /// <summary>
        /// Reads an ISO 20022 XML message whose elements are in the given namespace.
        /// </summary>
        protected T ReadXmlFile<T>(string messageNamespace)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T), messageNamespace).Deserialize(stream);
            }
        }

        /// <summary>
        /// The entries of ISO 20022 reports or statements: a debit (DBIT) is money out, paid to the
        /// creditor; a credit is money in from the debtor. The narrative is the unstructured
        /// remittance information, or the entry's additional information.
        /// </summary>
        protected DataTable ImportEntries(IEnumerable<BkToCstmrAcctRptRpt> reports)
        {
            foreach (BkToCstmrAcctRptRptNtry entry in reports.Where(r => r.Ntry != null).SelectMany(r => r.Ntry))
            {
                bool debit = entry.CdtDbtInd == "DBIT";
                BkToCstmrAcctRptRptNtryNtryDtlsTxDtls details = entry.NtryDtls?.FirstOrDefault()?.TxDtls?.FirstOrDefault();
                BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesParty party = debit ? details?.RltdPties?.Cdtr : details?.RltdPties?.Dbtr;
                BkToCstmrAcctRptRptNtryNtryDtlsTxDtlsRltdPtiesAcct account = debit ? details?.RltdPties?.CdtrAcct : details?.RltdPties?.DbtrAcct;
                string narrative = details?.RmtInf?.Ustrd != null ? string.Join(" ", details.RmtInf.Ustrd) : entry.AddtlNtryInf;
                BkToCstmrAcctRptRptNtryDt date = entry.BookgDt ?? entry.ValDt;
                AddRow(date.DtSpecified ? date.Dt : date.DtTm, party?.Nm, account?.Id?.IBAN ?? account?.Id?.Othr?.Id, narrative, debit ? -entry.Amt.Value : entry.Amt.Value);
            }
            return bankImportDataTable;
        }
    }
}
