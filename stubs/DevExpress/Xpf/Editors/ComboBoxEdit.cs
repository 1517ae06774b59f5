// Stand-in for DevExpress.Xpf.Editors.ComboBoxEdit: a WPF combo box whose EditValue is the selected
// item, or the selected item's ValueMember when one is named.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(object), typeof(ComboBoxEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((ComboBoxEdit)d).ApplyEditValue()));

        private bool syncing;

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        /// <summary>
        /// IsTextEditable starts false here, as WPF's IsEditable does, while DevExpress's
        /// ComboBoxEdit allows typing unless it is set to false.
        /// </summary>
        public bool IsTextEditable
        {
            get { return IsEditable; }
            set { IsEditable = value; }
        }

        public string DisplayMember
        {
            get { return DisplayMemberPath; }
            set { DisplayMemberPath = value; }
        }

        public string ValueMember
        {
            get { return SelectedValuePath; }
            set { SelectedValuePath = value; }
        }

        private void ApplyEditValue()
        {
            if (syncing)
            {
                return;
            }
            syncing = true;
            if (string.IsNullOrEmpty(ValueMember))
            {
                SelectedItem = EditValue;
            }
            else
            {
                SelectedValue = EditValue;
            }
            syncing = false;
        }

        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            ApplyEditValue();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // An emptied selection (items replaced) does not clear the bound value.
            if (!syncing && SelectedItem != null)
            {
                syncing = true;
                EditValue = string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue;
                syncing = false;
            }
        }
    }
}
