// Stand-in for System.Data.OleDb's parameters (see OleDbConnection).
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // The name is only a label: OLE DB binds the values in the order they are added.
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
