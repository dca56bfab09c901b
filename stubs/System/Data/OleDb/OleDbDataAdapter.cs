// Stand-in for System.Data.OleDb's data adapter (see OleDbConnection).
namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private readonly string query;
        private readonly string connectionString;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string query, string connectionString)
        {
            this.query = query;
            this.connectionString = connectionString;
        }

        // The table gets the query's columns in their order, with Jet's types.
        public int Fill(DataTable table)
        {
            if (query == null)
                throw new InvalidOperationException("The data adapter has no select command.");
            OleDbConnection connection = new OleDbConnection(connectionString);
            connection.Open();
            try
            {
                OleDbDataReader reader = new OleDbCommand(query, connection).ExecuteReader();
                // Columns are always added, so a table already holding one of these names throws,
                // unlike the real adapter, which reuses it.
                for (int i = 0; i < reader.Names.Length; i++)
                    table.Columns.Add(reader.Names[i], reader.Types[i] ?? typeof(object));
                foreach (object[] row in reader.Rows)
                    table.Rows.Add(row);
                return reader.Rows.Count;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
