/*
 * Plain holder for the DevExpress IDataColumnInfo members: a column's names, caption, type,
 * unbound expression, controller and nested columns. No logic runs here.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExpressionEditorColumnInfo : IDataColumnInfo
    {
        public List<IDataColumnInfo> Columns { get; set; }

        public string UnboundExpression { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public Type FieldType { get; set; }

        public DevExpress.Data.DataControllerBase Controller { get; set; }
    }
}
