/*
 * Checks that each bank statement format class turns its sample statement into the same signed
 * rows for a one-month range. Files pairs each class name with a file name, a code page and the
 * file's text, and Formats hands the class names to the theory. FileOf writes the text in its code
 * page, or points at a file shipped under Data when there is no text. Import finds the class by
 * name, constructs it with the path, the range and an accounting software type, and calls Import.
 * Describe flattens each row into one string, so a row can be checked with a single assertion.
 */
using Converter.Bank.Import;
using Converter.FrameworkProgram;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Converter.Tests
{
    public class BankFormatTests
    {
        /// <summary>
        /// A template for string.Format: {0} is the message version digit, {1} the root element and
        /// {2} the report element, so one text serves both XML formats. Its three entries are a
        /// credit, a debit whose booking date is a date-time rather than a date, and a one-unit
        /// debit booked after the range.
        /// </summary>
        private const string Camt = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Document xmlns=""urn:iso:std:iso:20022:tech:xsd:camt.05{0}.001.02""><{1}><GrpHdr><MsgId>1</MsgId><CreDtTm>2018-11-01T08:00:00</CreDtTm></GrpHdr>
<{2}><Id>7</Id><CreDtTm>2018-11-01T08:00:00</CreDtTm><Acct><Id><IBAN>HU42117730161111101800000000</IBAN></Id></Acct>
<Ntry><Amt Ccy=""HUF"">12700.00</Amt><CdtDbtInd>CRDT</CdtDbtInd><Sts>BOOK</Sts><BookgDt><Dt>2018-10-01</Dt></BookgDt><BkTxCd/>
<NtryDtls><TxDtls><RltdPties><Dbtr><Nm>Vevő Kft.</Nm></Dbtr><DbtrAcct><Id><Othr><Id>11773016-11111111</Id></Othr></Id></DbtrAcct></RltdPties><RmtInf><Ustrd>Számla E-1</Ustrd></RmtInf></TxDtls></NtryDtls></Ntry>
<Ntry><Amt Ccy=""HUF"">50000</Amt><CdtDbtInd>DBIT</CdtDbtInd><Sts>BOOK</Sts><BookgDt><DtTm>2018-10-15T10:00:00</DtTm></BookgDt><BkTxCd/>
<NtryDtls><TxDtls><RltdPties><Cdtr><Nm>NAV</Nm></Cdtr><CdtrAcct><Id><IBAN>HU10032000060563530000000</IBAN></Id></CdtrAcct></RltdPties></TxDtls></NtryDtls><AddtlNtryInf>Iparűzési adó</AddtlNtryInf></Ntry>
<Ntry><Amt Ccy=""HUF"">1</Amt><CdtDbtInd>DBIT</CdtDbtInd><Sts>BOOK</Sts><BookgDt><Dt>2018-11-02</Dt></BookgDt><BkTxCd/></Ntry>
</{2}></{1}></Document>";

        /// <summary>
        /// Each entry holds the class name, the file name, the code page for Encoding.GetEncoding
        /// and the text. A null text with code page 0 means the file is read as it ships. Every
        /// text carries the same three rows as Camt: a credit, a debit, and a row after the month.
        /// </summary>
        private static readonly object[][] Files =
        {
            new object[] { nameof(OtpCsvImport), "otp.csv", 1250, "10400000-11111111;J;12700;HUF;20181001;20181001;112700;11773016-11111111;Vevő Kft.;Számla E-1;;;ÁTUTALÁS;;\n10400000-11111111;T;-50000;HUF;20181015;20181015;62700;10032000-06056353;NAV Nemzeti Adó- és Vámhivatal;Iparűzési adó;;;ÁTUTALÁS;;\n10400000-11111111;T;-1;HUF;20181102;20181102;0;;Késői;november;;;;;" },
            new object[] { nameof(Erste1CsvImport), "erste1.csv", 65001, "Dátum,a,b,c,d,e,Összeg,f,g,h,i,j,k,Közlemény,l,m\n2018.10.01.,,,,,,\"12 700,00\",,,,,,,Vevő Kft. számla E-1,,\n2018.10.15.,,,,,,-50000,,,,,,,Iparűzési adó,,\n2018.11.02.,,,,,,-1,,,,,,,november,," },
            new object[] { nameof(Erste2CsvImport), "erste2.csv", 65001, "Közlemény;Összeg;Deviza;Megbízó/Kedvezményezett;Dátum\nSzámla E-1;12700;HUF;Vevő Kft.;2018.10.01.\nIparűzési adó;-50000;HUF;NAV;2018.10.15.\nnovember;-1;HUF;Késői;2018.11.02." },
            new object[] { nameof(KHElectraCsvImport), "electra.csv", 65001, "Dátum;Partner;Számla;Közlemény;Összeg\n2018-10-01;Vevő Kft.;11773016-11111111;Számla E-1;12700\n2018-10-15;NAV;10032000-06056353;Iparűzési adó;-50000\n2018-11-02;Késői;;november;-1" },
            new object[] { nameof(BudapestBankCsvImport), "bb.csv", 1250, "Értéknap,Tranzakció,Credit/Debit,Deviza,Összeg,Referenciaszám,Közlemény 1,Közlemény 2,Közlemény 3\n2018-10-01,Átutalás,C,HUF,12700.00,1,Vevő Kft.,Számla,E-1\n2018-10-15,Átutalás,D,HUF,-50000.00,2,NAV,Iparűzési adó,\n2018-11-02,Díj,D,HUF,-1,3,Késői,november," },
            new object[] { nameof(GranitBankXmlImport), "granit.xml", 65001, string.Format(Camt, 2, "BkToCstmrAcctRpt", "Rpt") },
            new object[] { nameof(OtpDirektXmlImport), "otp.xml", 65001, string.Format(Camt, 3, "BkToCstmrStmt", "Stmt") },
            new object[] { nameof(KHXlsImport), "kh.xls", 0, null },
            new object[] { nameof(CibXlsImport), "plain.xls", 0, null }
        };

        /// <summary>
        /// Wraps each class name in its own one-element array, the shape MemberData needs for a
        /// theory with one string parameter.
        /// </summary>
        public static object[][] Formats => Files.Select(f => new[] { f[0] }).ToArray();

        /// <summary>A statement of October 2018 in the format (and one row of November).</summary>
        public static string FileOf(string format)
        {
            // First throws if the name is missing from Files, so an unknown format fails here
            // rather than later.
            object[] file = Files.First(f => (string)f[0] == format);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", (string)file[1]);
            // An entry with text replaces the shipped path with one in the folder from
            // TestDatabase.CreateFolder. The text is written there as bytes in the entry's code
            // page, so accented letters reach the reader in that encoding.
            if (file[3] != null)
            {
                path = Path.Combine(TestDatabase.CreateFolder(), (string)file[1]);
                File.WriteAllBytes(path, Encoding.GetEncoding((int)file[2]).GetBytes((string)file[3]));
            }
            return path;
        }

        private static DataTable Import(string format, AccountingSoftwareType type = AccountingSoftwareType.UJEGYKE)
        {
            string path = FileOf(format);
            // The format name must equal a class name in the Converter.Bank.Import namespace of
            // the assembly holding BankStatementImport. Otherwise GetType returns null and
            // CreateInstance throws.
            Type importType = typeof(BankStatementImport).Assembly.GetType("Converter.Bank.Import." + format);
            // The constructor is chosen by its arguments (path, range start, range end, software
            // type), so every format class needs that signature.
            var import = (Bank.BankImport)Activator.CreateInstance(importType, path, new DateTime(2018, 10, 1), new DateTime(2018, 10, 31), type);
            return import.Import();
        }

        private static string Describe(DataRow row)
        {
            // Fields are joined with single spaces, so an empty field leaves a double space. The
            // format "0.##" turns 12700.00 into "12700" and 5000.50 into "5000.5".
            return $"{row.Field<DateTime>("Datum"):yyyy.MM.dd} {row["PartnerNeve"]} {row["Bankszamlaszam"]} {row["Kozlemeny"]} {row.Field<decimal>("Osszeg"):0.##} {row["Szoveg"]}";
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void EachFormatReadsTheRowsOfTheDateRangeWithSignedAmounts(string format)
        {
            string[] rows = Import(format).Rows.Cast<DataRow>().Select(Describe).ToArray();

            // The shipped spreadsheet holds other rows, so it is compared whole. Its second row
            // has no account, which is why two spaces follow the partner.
            if (format == nameof(CibXlsImport))
            {
                Assert.Equal(new[] { "2018.10.03 Árvíztűrő Kft. 1177301622222222 Számla E-2 5000.5 Árvíztűrő Kft.", "2018.10.20 Bolt  Vásárlás kártyával -1234 Bolt" }, rows);
                return;
            }
            // Two rows means the row after the range was dropped. Debits come out negative whether
            // the file signs the amount itself or marks it with a credit/debit indicator.
            Assert.Equal(2, rows.Length);
            Assert.StartsWith("2018.10.01 ", rows[0]);
            // The surrounding spaces make the match hit the amount field and not a run of digits
            // inside an account number.
            Assert.Contains(" 12700 ", rows[0]);
            Assert.StartsWith("2018.10.15 ", rows[1]);
            Assert.Contains(" -50000 ", rows[1]);
            // This text has no partner column, so it is the one format exempt from the partner
            // check.
            if (format != nameof(Erste1CsvImport))
            {
                Assert.Contains("Vevő Kft.", rows[0]);
                Assert.Contains("NAV", rows[1]);
            }
        }

        [Fact]
        public void AccountDashesAreDroppedAndTheNarrativeStandsInForAMissingPartner()
        {
            DataRow otp = Import(nameof(OtpCsvImport)).Rows[0];
            DataRow erste = Import(nameof(Erste1CsvImport)).Rows[0];

            // The account, written as two 8-digit groups joined by a dash, comes back as one
            // 16-digit string.
            Assert.Equal("1177301611111111", otp["Bankszamlaszam"]);
            // With no partner column, the narrative of the first row fills Szoveg.
            Assert.Equal("Vevő Kft. számla E-1", erste["Szoveg"]);
        }
    }
}
