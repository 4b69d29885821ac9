// Stands in for System.Data.OleDb.OleDbParameter and OleDbParameterCollection (Jet OLE DB provider):
// values bound to the statement's "?" markers in the order they were added.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    internal sealed class OleDbParameter
    {
        public OleDbParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    internal sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }
}
