// Stand-in for System.Data.OleDb's command builder (see OleDbConnection): the program makes one
// for its list adapters and uses it no further.
namespace System.Data.OleDb
{
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }
}
