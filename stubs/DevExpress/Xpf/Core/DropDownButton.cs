// Stand-in for DevExpress.Xpf.Core.DropDownButton: a WPF button that opens its PopupContent
// (a PopupMenu) as a context menu when clicked.
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Core
{
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty PopupContentProperty =
            DependencyProperty.Register("PopupContent", typeof(object), typeof(DropDownButton), new PropertyMetadata(null));

        public object PopupContent
        {
            get { return GetValue(PopupContentProperty); }
            set { SetValue(PopupContentProperty, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            // Only a PopupMenu opens here, while DevExpress also shows other PopupContent, such as
            // any control.
            PopupMenu menu = PopupContent as PopupMenu;
            if (menu != null)
            {
                ContextMenu contextMenu = menu.CreateContextMenu();
                contextMenu.PlacementTarget = this;
                contextMenu.IsOpen = true;
            }
        }
    }
}
