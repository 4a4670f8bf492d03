using Converter.FrameworkProgram.ImportStructure;
using Converter.Invoice;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Converter.Tests
{
    public class DbfTests
    {
        private static Felvevo Customer(string code, string name)
        {
            var customer = new Customer()
            {
                OtherId = code, Name = name, ZipCode = "1011", City = "Budapest", StreetName = "Fő", StreetType = "utca",
                StreetNumber = "1", Building = "", StairCase = "", Floor = "", Door = "", TaxNumber = "12345676-2-41"
            };
            return new Felvevo(customer);
        }

        private static Felkisz Invoice(string number)
        {
            return new Felkisz()
            {
                Szamla = "1800001", Vsz = "00001", Vsznev = "Árvíztűrő Kft.", Azon = number,
                Teljdat = new DateTime(2018, 10, 29), Kibdat = new DateTime(2018, 10, 30), Esedat = new DateTime(2018, 11, 7),
                Fizmod = "2", Afakod1 = "27", Afakod2 = "", Afakod3 = "", Afakod4 = "",
                Alap1 = 1000, Afa1 = 270, Vegossz = 1270, Afagykod1 = "", Afagykod2 = "", Afagykod3 = "", Afagykod4 = "", Kamatszaz = 8
            };
        }

        [Fact]
        public void FelvevoWrittenInDbaseIiiFormatIsReadBackAsTheCustomerTable()
        {
            string folder = TestDatabase.CreateFolder();
            Dbf.CreateUjegykeFelvevoDbf(folder, new List<Felvevo>() { Customer("00002", "Zöld Őz Bt."), Customer("00001", "Árvíztűrő Kft.") });

            byte[] bytes = File.ReadAllBytes(Path.Combine(folder, "felvevo.dbf"));
            Assert.Equal(0x03, bytes[0]);
            Assert.Equal(2, BitConverter.ToInt32(bytes, 4));
            Assert.Equal(32 + 32 * 15 + 1, BitConverter.ToUInt16(bytes, 8));
            Assert.Equal(1 + 5 + 50 + 6 + 40 + 25 + 15 + 8 + 2 + 2 + 5 + 6 + 11 + 1 + 1 + 12, BitConverter.ToUInt16(bytes, 10));
            Assert.Equal(0x64, bytes[29]);
            Assert.Equal("VSZ\0\0\0\0\0\0\0\0C", Encoding.ASCII.GetString(bytes, 32, 12));
            Assert.Equal(5, bytes[32 + 16]);
            Assert.Equal(0x0D, bytes[32 + 32 * 15]);
            int record = 32 + 32 * 15 + 1;
            Assert.Equal(" 00002Z", Encoding.ASCII.GetString(bytes, record, 7));
            Assert.Equal(0x8A, bytes[record + 1 + 5 + 5]);
            Assert.Equal(0x1A, bytes[bytes.Length - 1]);

            File.Move(Path.Combine(folder, "felvevo.dbf"), Path.Combine(folder, "vevo.dbf"));
            DataTable customers = Dbf.GetCustomersFromUjegyeke(folder);

            Assert.Equal(new[] { "vsz", "vsznev", "irszam", "helyseg", "utca", "kozter", "hazszam", "adoszam", "fax" }, customers.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("Árvíztűrő Kft.".PadRight(50), customers.Rows[0]["vsznev"]);
            Assert.Equal("00002", customers.Rows[1]["vsz"]);
            Assert.Equal("12345676241", customers.Rows[1]["adoszam"]);
        }

        [Fact]
        public void FelkiszNumbersAndDatesAreWrittenRightAlignedAndReadBackTyped()
        {
            string folder = TestDatabase.CreateFolder();
            Dbf.CreateUjegykeFelkiszDbf(folder, new List<Felkisz>() { Invoice("E-2018-1") });

            byte[] bytes = File.ReadAllBytes(Path.Combine(folder, "felkisz.dbf"));
            int record = BitConverter.ToUInt16(bytes, 8);
            string text = Encoding.ASCII.GetString(bytes, record + 1 + 7 + 5 + 30 + 20, 8 + 8 + 8);
            Assert.Equal("201810292018103020181107", text);
            Assert.Equal("       1000", Encoding.ASCII.GetString(bytes, record + 1 + 7 + 5 + 30 + 20 + 24 + 1 + 8, 11));

            File.Move(Path.Combine(folder, "felkisz.dbf"), Path.Combine(folder, "sorszam.dbf"));
            DataRow row = Dbf.GetNumbersFromUjegyke(folder).Rows[0];

            Assert.Equal(new DateTime(2018, 10, 29), row["TELJDAT"]);
            Assert.Equal(1270m, row["VEGOSSZ"]);
            Assert.Equal(8m, row["KAMATSZAZ"]);
            Assert.Equal("E-2018-1".PadRight(20), row["AZON"]);
        }

        [Fact]
        public void VisualFoxProTableIsReadInTheCodePageItsHeaderNames()
        {
            string folder = TestDatabase.CreateFolder();
            Dbf.CreateUjegykeFelkiszDbf(folder, new List<Felkisz>() { Invoice("SZ/ő-1"), Invoice("SZ/ő-2") });
            byte[] dbase = File.ReadAllBytes(Path.Combine(folder, "felkisz.dbf"));
            int headerLength = BitConverter.ToUInt16(dbase, 8);
            // The same table as Visual FoxPro writes it: type 0x30, a 263-byte backlink after the
            // descriptors, code page 1250.
            var vfp = new List<byte>(dbase.Take(headerLength));
            vfp.AddRange(new byte[263]);
            vfp.AddRange(dbase.Skip(headerLength).Select(b => b == 0x8B ? (byte)0xF5 : b));
            vfp[0] = 0x30;
            vfp[29] = 0xC8;
            vfp[8] = BitConverter.GetBytes((ushort)(headerLength + 263))[0];
            vfp[9] = BitConverter.GetBytes((ushort)(headerLength + 263))[1];
            File.WriteAllBytes(Path.Combine(folder, "KISZ.DBF"), vfp.ToArray());

            DataTable invoices = Dbf.GetInvoicesFromWujegyke(folder);

            Assert.Equal(new object[] { "SZ/ő-1", "SZ/ő-2" }, invoices.Rows.Cast<DataRow>().Select(r => r["azon"]));
        }

        [Fact]
        public void SecondCreateOfATableFailsAndAMissingTableCannotBeRead()
        {
            string folder = TestDatabase.CreateFolder();
            Dbf.CreateUjegykeFelntDbf(folder, new List<Felnt>());

            Assert.ThrowsAny<Exception>(() => Dbf.CreateWujegykeFelntDbf(folder, new List<Felnt>()));
            Assert.ThrowsAny<Exception>(() => Dbf.GetCustomersFromUjegyeke(folder));
        }
    }
}
