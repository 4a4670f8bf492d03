// Stand-in for the Jet 4.0 "dBASE III" (Microsoft.Jet.OLEDB.4.0) and Visual FoxPro (VFPOLEDB) OLE DB
// providers, which are Windows-only; Mono's own System.Data.OleDb is not implemented. It is
// compiled into the program, where these types win over the framework's (CS0436), so src/Dbf.cs
// runs unchanged. Called members only, and only the statements src/Dbf.cs sends: CREATE TABLE with
// char(n), date and decimal(p, s) columns, INSERT with positional @NAME parameters, and SELECT of a
// column list or * FROM a table, with or without ORDER BY one column. The Data Source is a folder;
// a table is the .dbf file of that name in it (DbfTable.cs).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal string Folder { get; }

        public OleDbConnection(string connectionString)
        {
            Match match = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            Folder = match.Groups[1].Value.Trim();
        }

        public void Open()
        {
            // Open only checks that the folder exists, where the real OleDbConnection.Open opens a
            // session with the provider.
            if (!IO.Directory.Exists(Folder))
            {
                throw new InvalidOperationException("The folder '" + Folder + "' does not exist.");
            }
        }

        /// <summary>
        /// Does nothing here, unlike the real OleDbConnection, whose Dispose closes an open
        /// connection.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal List<object> Values { get; } = new List<object>();

        public object AddWithValue(string parameterName, object value)
        {
            // The name is ignored and the value itself is returned, where the real AddWithValue
            // returns the new OleDbParameter.
            Values.Add(value);
            return value;
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex CreateTable = new Regex(@"^\s*CREATE\s+TABLE\s+(\w+)\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Column = new Regex(@"^\s*(\w+)\s+(char|date|decimal)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex Insert = new Regex(@"^\s*INSERT\s+INTO\s+(\w+)\s*\(([^)]*)\)\s*VALUES\s*\(([^)]*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Select = new Regex(@"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+ORDER\s+BY\s+(\w+))?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            // Nothing here checks that Open was called, unlike the real OleDbCommand, which throws
            // InvalidOperationException when its connection is not open.
            Match match = CreateTable.Match(CommandText);
            if (match.Success)
            {
                if (DbfTable.Find(Connection.Folder, match.Groups[1].Value) != null)
                {
                    throw new InvalidOperationException("Table '" + match.Groups[1].Value + "' already exists.");
                }
                List<DbfField> fields = match.Groups[2].Value.Split(new[] { ',' }).Aggregate(new List<string>(), JoinDecimalScale).Select(ParseColumn).ToList();
                // The file name is in lower case, as the program's own code (Seged) looks for the transfer files.
                DbfTable.Create(IO.Path.Combine(Connection.Folder, match.Groups[1].Value.ToLowerInvariant() + ".dbf"), fields);
                return 0;
            }

            match = Insert.Match(CommandText);
            if (match.Success)
            {
                string file = TableFile(match.Groups[1].Value);
                DbfTable table = DbfTable.Read(file, false);
                string[] columns = match.Groups[2].Value.Split(',').Select(c => c.Trim()).ToArray();
                object[] values = new object[table.Fields.Count];
                // Parameters are bound by position, as OLE DB does: the n-th value goes to the n-th column of the list.
                for (int i = 0; i < columns.Length && i < Parameters.Values.Count; i++)
                {
                    values[FieldIndex(table, columns[i])] = Parameters.Values[i];
                }
                DbfTable.Append(file, values);
                return 1;
            }

            throw new NotSupportedException("Statement not supported by the dBASE stand-in: " + CommandText);
        }

        internal void Fill(DataTable dataTable)
        {
            Match match = Select.Match(CommandText ?? string.Empty);
            if (!match.Success)
            {
                throw new NotSupportedException("Statement not supported by the dBASE stand-in: " + CommandText);
            }
            DbfTable table = DbfTable.Read(TableFile(match.Groups[2].Value));
            string list = match.Groups[1].Value.Trim();
            string[] names = list == "*" ? table.Fields.Select(f => f.Name).ToArray() : list.Split(',').Select(c => c.Trim()).ToArray();
            int[] indexes = names.Select(n => FieldIndex(table, n)).ToArray();

            IEnumerable<object[]> records = table.Records;
            if (match.Groups[3].Success)
            {
                int order = FieldIndex(table, match.Groups[3].Value);
                records = records.OrderBy(r => r[order] is DBNull ? null : r[order], Comparer<object>.Create(CompareValues));
            }

            for (int i = 0; i < names.Length; i++)
            {
                if (!dataTable.Columns.Contains(names[i]))
                {
                    dataTable.Columns.Add(names[i], DbfTable.ClrType(table.Fields[indexes[i]]));
                }
            }
            foreach (object[] record in records)
            {
                DataRow row = dataTable.NewRow();
                for (int i = 0; i < names.Length; i++)
                {
                    row[names[i]] = record[indexes[i]];
                }
                dataTable.Rows.Add(row);
            }
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            return a is string ? string.Compare((string)a, (string)b, StringComparison.CurrentCulture) : Comparer<object>.Default.Compare(a, b);
        }

        private static List<string> JoinDecimalScale(List<string> parts, string part)
        {
            // "decimal(11, 0)" was split at its comma; the scale joins its column again.
            if (parts.Count > 0 && Regex.IsMatch(parts[parts.Count - 1], @"\(\s*\d+\s*$"))
            {
                parts[parts.Count - 1] += "," + part;
            }
            else
            {
                parts.Add(part);
            }
            return parts;
        }

        private static DbfField ParseColumn(string definition)
        {
            Match match = Column.Match(definition);
            if (!match.Success)
            {
                throw new NotSupportedException("Column not supported by the dBASE stand-in: " + definition);
            }
            string name = match.Groups[1].Value.ToUpperInvariant();
            switch (match.Groups[2].Value.ToLowerInvariant())
            {
                case "char":
                    return new DbfField() { Name = name, Type = 'C', Length = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture) };
                case "date":
                    return new DbfField() { Name = name, Type = 'D', Length = 8 };
                default:
                    int scale = match.Groups[4].Success ? int.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture) : 0;
                    return new DbfField() { Name = name, Type = 'N', Length = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture), Decimals = scale };
            }
        }

        private string TableFile(string table)
        {
            return DbfTable.Find(Connection.Folder, table) ?? throw new InvalidOperationException("The table '" + table + "' does not exist in '" + Connection.Folder + "'.");
        }

        private static int FieldIndex(DbfTable table, string name)
        {
            int index = table.Fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new InvalidOperationException("No field '" + name + "' in the table.");
            }
            return index;
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            // Unlike the real OleDbDataAdapter, nothing opens or closes the connection around the
            // read, since the command reads the .dbf file directly.
            int before = dataTable.Rows.Count;
            selectCommand.Fill(dataTable);
            return dataTable.Rows.Count - before;
        }
    }
}
