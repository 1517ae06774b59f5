// Stand-in for the DevExpress ribbon (DevExpress.Xpf.Ribbon): a page category, its pages and their
// groups, shown as a plain row of captioned button groups.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Ribbon
{
    public enum RibbonStyle
    {
        Office2007,
        Office2010
    }

    [ContentProperty("Categories")]
    public class RibbonControl : ContentControl
    {
        private readonly Collection<RibbonDefaultPageCategory> categories = new Collection<RibbonDefaultPageCategory>();

        public RibbonControl()
        {
            Loaded += (s, e) => Build();
        }

        public Collection<RibbonDefaultPageCategory> Categories
        {
            get { return categories; }
        }

        /// <summary>
        /// Stored only: neither this nor ShowApplicationButton changes what this stub draws.
        /// </summary>
        public RibbonStyle RibbonStyle { get; set; }

        public bool ShowApplicationButton { get; set; }

        private void Build()
        {
            // Every page's groups go into one wrapping row at once, with no page tabs, unlike the
            // DevExpress ribbon, which shows only the selected page.
            WrapPanel panel = new WrapPanel();
            foreach (RibbonDefaultPageCategory category in categories)
            {
                foreach (RibbonPage page in category.Pages)
                {
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
                        foreach (BarButtonItem item in group.Items)
                        {
                            buttons.Children.Add(item.CreateButton());
                        }
                        panel.Children.Add(new GroupBox { Header = page.Caption + " - " + group.Caption, Content = buttons, Margin = new Thickness(2) });
                    }
                }
            }
            Content = panel;
        }
    }

    [ContentProperty("Pages")]
    public class RibbonDefaultPageCategory : FrameworkContentElement
    {
        private readonly Collection<RibbonPage> pages = new Collection<RibbonPage>();

        public Collection<RibbonPage> Pages
        {
            get { return pages; }
        }
    }

    [ContentProperty("Groups")]
    public class RibbonPage : FrameworkContentElement
    {
        private readonly Collection<RibbonPageGroup> groups = new Collection<RibbonPageGroup>();

        public Collection<RibbonPageGroup> Groups
        {
            get { return groups; }
        }

        public string Caption { get; set; }
    }

    [ContentProperty("Items")]
    public class RibbonPageGroup : FrameworkContentElement
    {
        private readonly Collection<BarButtonItem> items = new Collection<BarButtonItem>();

        public Collection<BarButtonItem> Items
        {
            get { return items; }
        }

        public string Caption { get; set; }
    }
}
