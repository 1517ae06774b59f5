// Stand-in for the DevExpress expression editor (DevExpress.Xpf.Editors.ExpressionEditor and .Native):
// the expression is edited as text beside the list of the column's fields (double-click inserts one),
// in a dialog with OK and Cancel.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Xpf.Editors.ExpressionEditor;

namespace DevExpress.Xpf.Editors.ExpressionEditor
{
    public class ExpressionEditorControl : ContentControl
    {
        /// <summary>
        /// A plain text box with a field list stands in for the DevExpress editor, which also
        /// offers functions, operators and constants to insert.
        /// </summary>
        private readonly TextBox text = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinWidth = 300, MinHeight = 120 };

        public ExpressionEditorControl(IDataColumnInfo columnInfo)
        {
            text.Text = columnInfo.UnboundExpression;
            ListBox fields = new ListBox();
            if (columnInfo.Columns != null)
            {
                fields.ItemsSource = columnInfo.Columns.Select(c => c.FieldName).ToList();
            }
            fields.MouseDoubleClick += (s, e) =>
            {
                if (fields.SelectedItem != null)
                {
                    text.SelectedText = "[" + fields.SelectedItem + "]";
                }
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(fields, Dock.Left);
            panel.Children.Add(fields);
            panel.Children.Add(text);
            Content = panel;
        }

        public string Expression
        {
            get { return text.Text; }
        }
    }
}

namespace DevExpress.Xpf.Editors.ExpressionEditor.Native
{
    public static class ExpressionEditorHelper
    {
        /// <summary>
        /// Shows the editor in a modal dialog over the owner's window and hands the dialog result to
        /// the callback.
        /// </summary>
        public static void ShowExpressionEditor(ExpressionEditorControl control, FrameworkElement owner, Action<bool?> closedDelegate)
        {
            Window dialog = new Window { SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            Window ownerWindow = owner as Window ?? (owner != null ? Window.GetWindow(owner) : null);
            if (ownerWindow != null)
            {
                dialog.Owner = ownerWindow;
            }
            Button ok = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(4) };
            Button cancel = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(4) };
            ok.Click += (s, e) => dialog.DialogResult = true;
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            DockPanel panel = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(buttons, Dock.Bottom);
            panel.Children.Add(buttons);
            panel.Children.Add(control);
            dialog.Content = panel;
            bool? result = dialog.ShowDialog();
            panel.Children.Remove(control);
            closedDelegate?.Invoke(result);
        }
    }
}
