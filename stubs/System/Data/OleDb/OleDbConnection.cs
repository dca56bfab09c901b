// Stand-in for System.Data.OleDb with Jet (Microsoft.Jet.OLEDB.4.0), which Mono lacks: the
// program's own copy of these types, handing the work on to SQLite through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string dataSource;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            dataSource = DataSource(connectionString);
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            SqliteConnection connection = new SqliteConnection("Data Source=" + dataSource + ";FailIfMissing=True");
            connection.Open();
            Sqlite = connection;
        }

        // Readers hold their rows already (OleDbDataReader), so closing leaves no lock behind.
        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        // The file is the connection string's Data Source, taken as written; the password,
        // Provider, Mode and the other Jet keys are not SQLite's and are ignored.
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(equals + 1).Trim();
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }
    }
}
