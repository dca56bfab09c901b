// Stand-in for System.Data.OleDb's reader (see OleDbConnection). It reads all its rows at once,
// so no SQLite statement stays open behind it, and gives the values Jet's types.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        internal readonly string[] Names;
        internal readonly Type[] Types;
        internal readonly List<object[]> Rows = new List<object[]>();
        private int current = -1;
        internal OleDbConnection Connection;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            Names = new string[reader.FieldCount];
            Types = new Type[reader.FieldCount];
            for (int i = 0; i < Names.Length; i++)
            {
                Names[i] = reader.GetName(i);
                Types[i] = FnJetType(reader.GetDataTypeName(i));
            }
            while (reader.Read())
            {
                object[] row = new object[Names.Length];
                for (int i = 0; i < row.Length; i++)
                    row[i] = FnJetValue(reader.GetValue(i), Types[i]);
                Rows.Add(row);
            }
        }

        internal object[] Values
        {
            get { return Rows[current]; }
        }

        public bool Read()
        {
            if (current < Rows.Count)
                current++;
            return current < Rows.Count;
        }

        public void Close()
        {
            current = Rows.Count;
            if (Connection != null)
                Connection.Close();
        }

        // Jet's column names ignore case.
        public object this[string name]
        {
            get
            {
                int ordinal = Array.FindIndex(Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                if (ordinal < 0)
                    throw new IndexOutOfRangeException(name);
                return Values[ordinal];
            }
        }

        // LONG and AUTOINCREMENT are Int32 under Jet, BIT is Boolean, TEXT is String.
        private static Type FnJetType(string declared)
        {
            declared = (declared ?? string.Empty).ToUpperInvariant();
            if (declared.Contains("INT") || declared.StartsWith("LONG"))
                return typeof(int);
            if (declared == "BIT")
                return typeof(bool);
            if (declared.StartsWith("TEXT"))
                return typeof(string);
            return null;
        }

        private static object FnJetValue(object value, Type type)
        {
            if (value is DBNull)
                return value;
            if (type != null)
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            // An expression such as @@Identity has no declared type; Jet has no 64-bit integers.
            return value is long ? (object)Convert.ToInt32(value) : value;
        }
    }
}
