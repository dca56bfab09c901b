// Stand-in for System.Data.OleDb's command (see OleDbConnection): runs Jet's SQL on SQLite.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private readonly string query;
        private readonly OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string query, OleDbConnection connection)
        {
            this.query = query;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = FnPrepare())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            OleDbDataReader reader = ExecuteReader();
            return reader.Read() ? reader.Values[0] : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand command = FnPrepare())
            using (SqliteDataReader reader = command.ExecuteReader())
                return new OleDbDataReader(reader);
        }

        // With CloseConnection, closing the reader closes the connection too.
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            OleDbDataReader reader = ExecuteReader();
            if (behavior == CommandBehavior.CloseConnection)
                reader.Connection = connection;
            return reader;
        }

        private SqliteCommand FnPrepare()
        {
            if (connection.Sqlite == null)
                throw new InvalidOperationException("The connection is closed.");
            SqliteCommand command = new SqliteCommand(FnJetToSqlite(query), connection.Sqlite);
            // Bound by position to the '?' of the query, whatever their names, as OLE DB does.
            foreach (object value in parameters.Values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        // Jet's schema words that SQLite lacks: WITH COMPRESSION is dropped, an AUTOINCREMENT
        // column becomes SQLite's own (which never reuses a deleted row's number) and so carries
        // the primary key; @@Identity is the last row inserted on this connection.
        private static string FnJetToSqlite(string jet)
        {
            string sql = Regex.Replace(jet, @"@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            if (!Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\s", RegexOptions.IgnoreCase))
                return sql;
            sql = Regex.Replace(sql, @"\s+WITH\s+COMPRESSION", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @",\s*CONSTRAINT\s+\[[^\]]*\]\s+PRIMARY\s+KEY\s*\([^)]*\)", "", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bAUTOINCREMENT\b", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }
}
