// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.dll), which is Windows-only native
// code. It has only the members that src/Database.cs calls and hands the work on to SQLite through
// Mono.Data.Sqlite: the .sdf file is an SQLite file. The engine it stands for takes Windows paths,
// so the backslashes in Data Source are turned into '/'.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";Version=3;FailIfMissing=True");
        }

        private static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(equals + 1).Trim().Replace('\\', '/');
                }
            }
            throw new ArgumentException("No Data Source in the connection string.");
        }

        public void Open()
        {
            Inner.Open();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(Inner.BeginTransaction());
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlCeParameter
    {
        internal SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; }
        public object Value { get; }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            // Like the engine stood for, an enum goes in as its underlying number and null as NULL.
            object bound = value == null ? DBNull.Value : value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value;
            // The returned SqlCeParameter only records the name and the value and is not linked to
            // the command, whereas the real SqlCeParameter has settable properties that change
            // what the command sends.
            command.Parameters.AddWithValue(parameterName, bound);
            return new SqlCeParameter(parameterName, value);
        }

        public void Clear()
        {
            command.Parameters.Clear();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        internal readonly SqliteCommand Inner;
        private SqlCeTransaction transaction;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner = new SqliteCommand(commandText, connection.Inner);
            Parameters = new SqlCeParameterCollection(Inner);
        }

        public string CommandText
        {
            get { return Inner.CommandText; }
            set { Inner.CommandText = value; }
        }

        public SqlCeTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; Inner.Transaction = value?.Inner; }
        }

        public SqlCeParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlCeDataAdapter
    {
        private readonly SqlCeCommand selectCommand;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        /// <summary>
        /// Columns get the .NET type that the engine stood for gives their declared SQL type
        /// (INT: Int32, BIT: Boolean, NUMERIC: Decimal, DATETIME: DateTime, text: String).
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            // Unlike the real SqlCeDataAdapter.Fill, which opens a closed connection and closes it
            // again afterwards, this one does not open the connection itself, so it must already
            // be open.
            int count = 0;
            using (SqliteDataReader reader = selectCommand.Inner.ExecuteReader())
            {
                Type[] types = new Type[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    types[i] = ClrType(reader.GetDataTypeName(i));
                    if (!dataTable.Columns.Contains(reader.GetName(i)))
                    {
                        dataTable.Columns.Add(reader.GetName(i), types[i]);
                    }
                }
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        object value = reader.GetValue(i);
                        row[reader.GetName(i)] = value is DBNull ? value : Convert.ChangeType(value, types[i], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    dataTable.Rows.Add(row);
                    count++;
                }
            }
            return count;
        }

        private static Type ClrType(string declaredType)
        {
            string type = (declaredType ?? string.Empty).ToUpperInvariant();
            if (type.StartsWith("BIGINT")) return typeof(long);
            if (type.StartsWith("INT") || type.StartsWith("SMALLINT")) return typeof(int);
            if (type.StartsWith("BIT")) return typeof(bool);
            if (type.StartsWith("NUMERIC") || type.StartsWith("DECIMAL") || type.StartsWith("MONEY")) return typeof(decimal);
            if (type.StartsWith("FLOAT") || type.StartsWith("REAL")) return typeof(double);
            if (type.StartsWith("DATETIME")) return typeof(DateTime);
            return typeof(string);
        }
    }
}
