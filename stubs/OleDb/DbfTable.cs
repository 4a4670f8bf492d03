// Part of the stand-in for the Jet 4.0 "dBASE III" and VFPOLEDB OLE DB providers (see OleDb.cs):
// reads and writes .dbf files in the dBASE III format (32-byte header, 32-byte field descriptors
// ended by 0x0D, fixed-length records with a deletion flag, 0x1A at the end). Visual FoxPro tables
// are read too: the first record is found through the stored header length.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace System.Data.OleDb
{
    internal sealed class DbfField
    {
        public string Name;
        public char Type;
        public int Length;
        public int Decimals;
        public int Offset;
    }

    internal sealed class DbfTable
    {
        /// <summary>Language driver byte of code page 852, which this stand-in writes.</summary>
        private const byte CodePage852Mark = 0x64;

        public List<DbfField> Fields { get; } = new List<DbfField>();
        public List<object[]> Records { get; } = new List<object[]>();

        /// <summary>The .dbf file of the table in the folder, matched without regard to case; null when there is none.</summary>
        public static string Find(string folder, string table)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            return Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), table + ".dbf", StringComparison.OrdinalIgnoreCase));
        }

        public static void Create(string path, List<DbfField> fields)
        {
            int offset = 1;
            foreach (DbfField field in fields)
            {
                field.Offset = offset;
                offset += field.Length;
            }

            byte[] header = new byte[32 + 32 * fields.Count + 1];
            DateTime today = DateTime.Today;
            header[0] = 0x03;
            header[1] = (byte)(today.Year - 1900);
            header[2] = (byte)today.Month;
            header[3] = (byte)today.Day;
            BitConverter.GetBytes((ushort)header.Length).CopyTo(header, 8);
            BitConverter.GetBytes((ushort)offset).CopyTo(header, 10);
            header[29] = CodePage852Mark;
            for (int i = 0; i < fields.Count; i++)
            {
                Encoding.ASCII.GetBytes(fields[i].Name).CopyTo(header, 32 + 32 * i);
                header[32 + 32 * i + 11] = (byte)fields[i].Type;
                header[32 + 32 * i + 16] = (byte)fields[i].Length;
                header[32 + 32 * i + 17] = (byte)fields[i].Decimals;
            }
            header[header.Length - 1] = 0x0D;

            using (FileStream stream = new FileStream(path, FileMode.CreateNew))
            {
                stream.Write(header, 0, header.Length);
                stream.WriteByte(0x1A);
            }
        }

        public static DbfTable Read(string path, bool withRecords = true)
        {
            byte[] bytes = File.ReadAllBytes(path);
            DbfTable table = new DbfTable();
            int recordCount = BitConverter.ToInt32(bytes, 4);
            int headerLength = BitConverter.ToUInt16(bytes, 8);
            int recordLength = BitConverter.ToUInt16(bytes, 10);
            Encoding encoding = EncodingOf(bytes[29]);

            int offset = 1;
            for (int position = 32; position + 32 <= headerLength && bytes[position] != 0x0D; position += 32)
            {
                DbfField field = new DbfField()
                {
                    Name = Encoding.ASCII.GetString(bytes, position, 11).TrimEnd('\0'),
                    Type = (char)bytes[position + 11],
                    Length = bytes[position + 16],
                    Decimals = bytes[position + 17],
                    Offset = offset
                };
                offset += field.Length;
                table.Fields.Add(field);
            }

            for (int r = 0; withRecords && r < recordCount; r++)
            {
                int start = headerLength + r * recordLength;
                if (bytes[start] == '*')
                {
                    continue;
                }
                table.Records.Add(table.Fields.Select(f => Decode(f, encoding.GetString(bytes, start + f.Offset, f.Length))).ToArray());
            }
            return table;
        }

        public static void Append(string path, object[] values)
        {
            DbfTable table = Read(path, false);
            byte[] header = new byte[12];
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                stream.Read(header, 0, header.Length);
                int recordCount = BitConverter.ToInt32(header, 4);
                int headerLength = BitConverter.ToUInt16(header, 8);
                int recordLength = BitConverter.ToUInt16(header, 10);

                byte[] record = Enumerable.Repeat((byte)' ', recordLength).ToArray();
                Encoding encoding = Encoding.GetEncoding(852);
                for (int i = 0; i < table.Fields.Count; i++)
                {
                    byte[] field = encoding.GetBytes(Encode(table.Fields[i], i < values.Length ? values[i] : null));
                    Array.Copy(field, 0, record, table.Fields[i].Offset, Math.Min(field.Length, table.Fields[i].Length));
                }

                stream.Position = headerLength + (long)recordCount * recordLength;
                stream.Write(record, 0, record.Length);
                stream.WriteByte(0x1A);
                stream.Position = 4;
                stream.Write(BitConverter.GetBytes(recordCount + 1), 0, 4);
            }
        }

        private static Encoding EncodingOf(byte languageDriver)
        {
            switch (languageDriver)
            {
                case 0x01: return Encoding.GetEncoding(437);
                case 0x02: return Encoding.GetEncoding(850);
                case 0x03:
                case 0x57: return Encoding.GetEncoding(1252);
                case 0x9B:
                case 0xC8: return Encoding.GetEncoding(1250);
                default: return Encoding.GetEncoding(852);
            }
        }

        private static string Encode(DbfField field, object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            switch (field.Type)
            {
                case 'D':
                    return ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                case 'N':
                    string number = Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("F" + field.Decimals, CultureInfo.InvariantCulture);
                    if (number.Length > field.Length)
                    {
                        throw new InvalidOperationException("Numeric field overflow: " + field.Name + " = " + number);
                    }
                    return number.PadLeft(field.Length);
                default:
                    string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                    return text.Length > field.Length ? text.Substring(0, field.Length) : text;
            }
        }

        private static object Decode(DbfField field, string text)
        {
            switch (field.Type)
            {
                case 'N':
                case 'F':
                    return string.IsNullOrWhiteSpace(text) ? (object)DBNull.Value : decimal.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'D':
                    return string.IsNullOrWhiteSpace(text) ? (object)DBNull.Value : DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
                case 'L':
                    return "TtYy".IndexOf(text[0]) >= 0 ? true : "FfNn".IndexOf(text[0]) >= 0 ? (object)false : DBNull.Value;
                default:
                    return text;
            }
        }

        public static Type ClrType(DbfField field)
        {
            switch (field.Type)
            {
                case 'N':
                case 'F': return typeof(decimal);
                case 'D': return typeof(DateTime);
                case 'L': return typeof(bool);
                default: return typeof(string);
            }
        }
    }
}
