// Stand-in for DevExpress.Data: the column description handed to the expression editor, the data
// controller type it names, and the kinds of unbound column.
using System;
using System.Collections.Generic;

namespace DevExpress.Data
{
    public interface IDataColumnInfo
    {
        string Caption { get; }

        List<IDataColumnInfo> Columns { get; }

        DataControllerBase Controller { get; }

        string FieldName { get; }

        Type FieldType { get; }

        string Name { get; }

        string UnboundExpression { get; }
    }

    /// <summary>
    /// The stand-in has no data controller; the type is only named.
    /// </summary>
    public abstract class DataControllerBase
    {
    }

    public enum UnboundColumnType
    {
        Bound,
        Object
    }
}
