// Stand-in for DevExpress.Xpf.Editors.TextEdit: a WPF text box whose text is also its EditValue.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    /// <summary>
    /// These arguments carry nothing in this stub, whereas DevExpress's give the OldValue and
    /// NewValue.
    /// </summary>
    public class EditValueChangedEventArgs : RoutedEventArgs
    {
    }

    public class TextEdit : TextBox
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(object), typeof(TextEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValuePropertyChanged));

        private bool syncing;

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public event EditValueChangedEventHandler EditValueChanged;

        private static void OnEditValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextEdit edit = (TextEdit)d;
            if (!edit.syncing)
            {
                edit.syncing = true;
                edit.Text = Convert.ToString(e.NewValue);
                edit.syncing = false;
            }
            edit.EditValueChanged?.Invoke(edit, new EditValueChangedEventArgs());
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!syncing)
            {
                syncing = true;
                EditValue = Text;
                syncing = false;
            }
        }
    }
}
