// Stand-in for ADOX, which Mono lacks: the catalog makes the empty database file that the
// OleDb stand-in opens with SQLite (see stubs/System/Data/OleDb/OleDbConnection.cs).
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        public void Create(string connectionString)
        {
            SqliteConnection.CreateFile(OleDbConnection.DataSource(connectionString));
        }
    }
}
