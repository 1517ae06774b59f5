/*
 * Edits export profiles and their export rules through an ExportNeutralViewModel2 set as
 * DataContext, which each handler re-reads and ignores when it is of another type. Routed command
 * handlers enable actions by whether a profile and a rule are selected, and the Executed handlers
 * call into the view model. Adding or editing a rule opens a modal ExportSettings dialog owned by
 * ParentWnd, which only GetUI sets, so the host should call GetUI before the user can open
 * dialogs. Validation flows from the view model's ErrorsChanged to ValidationChanged, and IsValid
 * reads HasErrors.
 */
using DevExpress.Xpf.Grid;
using SWSuite.ExportNeutralComponent.Commands;
using SWSuite.ExportNeutralComponent.Converters;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.Utility;
using SWSuite.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SWSuite.ExportNeutralComponent.UI
{
    /// <summary>
    /// Interaction logic for ExportNeutralSettings2.xaml
    /// </summary>
    public partial class ExportNeutralSettings2 : UserControl, ISWSuiteComponentOptionUI
    {
        /// <summary>
        /// Starts Collapsed and is switched only by Profiles_SelectedItemChanged, so the add-rule
        /// button shows only while a profile is selected.
        /// </summary>
        public static readonly DependencyProperty RuleAddButtonVisibilityProperty
        = DependencyProperty.Register("RuleAddButtonVisibility", typeof(Visibility), typeof(ExportNeutralSettings2), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// Passed on to every ExportSettings dialog this control opens.
        /// </summary>
        public ISWSuite Suite { get; private set; }
        public Visibility RuleAddButtonVisibility
        {
            get { return (Visibility)GetValue(RuleAddButtonVisibilityProperty); }
            set { SetValue(RuleAddButtonVisibilityProperty, value); }
        }
        /// <summary>
        /// Each read returns the value of the matching Properties.Resources entry; AddBmp, EditBmp
        /// and RemoveBmp also supply the context menu glyphs and the add images.
        /// </summary>
        public Bitmap CoreBmp { get { return Properties.Resources.search_128; } }
        public Bitmap AddBmp { get { return Properties.Resources.add_48; } }
        public Bitmap RemoveBmp { get { return Properties.Resources.remove_48; } }
        public Bitmap MoveUpBmp { get { return Properties.Resources.move_up_48; } }
        public Bitmap MoveDownBmp { get { return Properties.Resources.move_down_48; } }
        public Bitmap EditBmp { get { return Properties.Resources.edit_48; } }
        /// <summary>
        /// Both lists are filled once in the constructor and not rebuilt afterwards.
        /// </summary>
        public List<BomReaderModeLocalized> ReaderMode { get; set; }
        public List<ExportModelLocalized> ExportModes { get; set; }
        /// <summary>
        /// Null until GetUI runs; used as Owner of the rule dialogs.
        /// </summary>
        public Window ParentWnd { get; private set; }
        /// <summary>
        /// Read in AddRule to find the active document type.
        /// </summary>
        public SolidWorks.Interop.sldworks.SldWorks App { get; set; }
        public ExportNeutralSettings2(ISWSuite suite, SolidWorks.Interop.sldworks.SldWorks app)
        {
            InitializeComponent();
            ExportModes = ExportModelLocalized.CreateList();
            ReaderMode = BomReaderModeLocalized.GetList();
            App = app;
            Suite = suite;
        }

        /// <summary>
        /// Raised whenever the bound view model reports an ErrorsChanged event.
        /// </summary>
        public event EventHandler<EventArgs> ValidationChanged;

        /// <summary>
        /// Stores the host window for later dialogs and returns this control itself as the options
        /// UI.
        /// </summary>
        public FrameworkElement GetUI(Window parent)
        {
            ParentWnd = parent;
            return this;
        }

        /// <summary>
        /// Returns false when no ExportNeutralViewModel2 is bound, not only when it has errors.
        /// </summary>
        public bool IsValid()
        {
            var context = DataContext as ExportNeutralViewModel2;
            return context != null && !context.HasErrors;
        }

        protected void OnValidationChanged()
        {
            ValidationChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// If DataContext is not the view model, CanExecute keeps its default of false.
        /// </summary>
        private void AddRuleCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                e.CanExecute = context.SelectedProfile != null;
            }
        }

        private void AddRuleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AddRule((string)e.Parameter);
        }

        /// <summary>
        /// ruleType must be an ExportType_e member name; menu items and the selector pass names
        /// from Enum.GetNames, and Enum.Parse throws for any other string.
        /// </summary>
        private void AddRule(string ruleType)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                var eType = (ExportType_e)Enum.Parse(typeof(ExportType_e), ruleType);
                // The steps below use SelectedExport as read after this call, so they act on
                // whichever rule the profile marks selected once AddExport returns.
                context.SelectedProfile.AddExport(eType);
                
                // Stays swDocNONE when no document is open, so the new rule is adjusted for that
                // case.
                SolidWorks.Interop.swconst.swDocumentTypes_e activeDocType = SolidWorks.Interop.swconst.swDocumentTypes_e.swDocNONE;

                if(this.App.ActiveDoc != null)
                {
                    // IModelDoc2.GetType returns the document type as an integer, cast here to
                    // swDocumentTypes_e.
                    activeDocType = (SolidWorks.Interop.swconst.swDocumentTypes_e)((SolidWorks.Interop.sldworks.IModelDoc2)this.App.ActiveDoc).GetType();
                }

                context.SelectedProfile.SelectedExport.AdjustExecuteFor(activeDocType);

                bool cancel;
                // The new rule is edited in place (no clone), so cancelling cannot revert it and
                // the rule is removed instead.
                EditSelectedRule(context.SelectedProfile.SelectedExport, false, out cancel);

                if (cancel)
                {
                    context.SelectedProfile.RemoveSelectedRule();
                }
            }
        }

        private void RemoveRuleCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                // Remove needs both a selected profile and a selected rule inside it.
                e.CanExecute = context.SelectedProfile != null && context.SelectedProfile.SelectedExport != null;
            }
        }

        private void RemoveRuleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                // Removes the selected rule of the selected profile.
                context.SelectedProfile.RemoveSelectedRule();
            }
        }

        private void RemoveProfileCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                // Removes the currently selected profile.
                context.RemoveSelectedProfile();
            }
        }

        private void RemoveProfileCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                e.CanExecute = context.SelectedProfile != null;
            }
        }

        private void AddProfileCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Adding a profile needs no selection, so it is always enabled.
            e.CanExecute = true;
        }

        private void AddProfileCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                // Adds a new profile to the view model.
                context.AddProfile();
            }
        }

        private void EditRuleCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                // Same condition as removal: a rule must be selected.
                e.CanExecute = context.SelectedProfile != null && context.SelectedProfile.SelectedExport != null;
            }
        }

        private void EditRuleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            EditRule();
        }

        /// <summary>
        /// Edits a clone so that cancelling leaves the original rule untouched; only on OK are the
        /// clone's values copied back with RestoreFromClone.
        /// </summary>
        private void EditRule()
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                bool cancel;
                var clone = EditSelectedRule(context.SelectedProfile.SelectedExport, true, out cancel);

                if (!cancel)
                {
                    context.SelectedProfile.SelectedExport.RestoreFromClone(clone);
                }
            }
        }

        /// <summary>
        /// Returns the object the dialog edited: the rule itself when makeClone is false, otherwise
        /// its clone. With no view model bound it returns null and leaves cancel false.
        /// </summary>
        private ExportNeutralFormatBase EditSelectedRule(ExportNeutralFormatBase rule, bool makeClone, out bool cancel)
        {
            cancel = false;
            ExportNeutralFormatBase clone = null;
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            
            if (context != null)
            {
                if (!makeClone)
                {
                    // No copy: the dialog changes the live rule directly.
                    clone = rule;
                }
                else
                {
                    clone = (ExportNeutralFormatBase)rule.Clone();
                }
                
                // The dialog gets the selected profile and edits clone through its DataContext.
                var ruleEdit = new ExportSettings(this.Suite, this.App, context.SelectedProfile)
                {
                    DataContext = clone,
                    Owner = ParentWnd
                };

                var result = ruleEdit.ShowDialog();
                // ShowDialog returns bool?; both null and false count as cancel, and only true
                // counts as accepted.
                cancel = !result.HasValue || !result.Value;
            }
            return clone;
        }

        /// <summary>
        /// Subscribes to the new view model's ErrorsChanged so ValidationChanged follows its
        /// validation state.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ExportNeutralViewModel2 context = e.NewValue as ExportNeutralViewModel2;
            if(context != null)
            {
                context.ErrorsChanged += ExportNeutralViewModel_ErrorsChanged;
            }
        }

        private void ExportNeutralViewModel_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            OnValidationChanged();
        }

        /// <summary>
        /// Hit-tests the clicked element so that only double clicks inside a row open the editor;
        /// headers and empty areas are ignored.
        /// </summary>
        private void TableView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GridViewHitInfoBase hit = exportGridView.CalcHitInfo(e.OriginalSource as DependencyObject);

            if (hit.InRow)
            {
                EditRule();
            }
        }

        /// <summary>
        /// Add Rule is always offered; Edit and Remove are added only when the menu opens on a row
        /// cell. Each item takes its label and tooltip from the RoutedUICommand, and the
        /// converter's parameter 16 sizes its glyph.
        /// </summary>
        private void TableView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            IconResizerConverter resizer = new IconResizerConverter();
            e.Customizations.Add(new DevExpress.Xpf.Bars.BarButtonItem
            {
                Content = ((RoutedUICommand)AddRuleCommand.Command).Name,
                ShowKeyGesture = true,
                ToolTip = ((RoutedUICommand)AddRuleCommand.Command).Text,
                Command = AddRuleCommand.Command,
                Glyph = (System.Windows.Media.ImageSource)resizer.Convert(AddBmp, typeof(System.Windows.Media.ImageSource), 16, null)
            });

            if(e.MenuType == GridMenuType.RowCell)
            {
                e.Customizations.Add(new DevExpress.Xpf.Bars.BarButtonItem
                {
                    Content = ((RoutedUICommand)EditRuleCommand.Command).Name,
                    ShowKeyGesture = true,
                    ToolTip = ((RoutedUICommand)EditRuleCommand.Command).Text,
                    Command = EditRuleCommand.Command,
                    Glyph = (System.Windows.Media.ImageSource)resizer.Convert(EditBmp, typeof(System.Windows.Media.ImageSource), 16, null)
                });

                e.Customizations.Add(new DevExpress.Xpf.Bars.BarButtonItem
                {
                    Content = ((RoutedUICommand)RemoveRuleCommand.Command).Name,
                    ShowKeyGesture = true,
                    ToolTip = ((RoutedUICommand)RemoveRuleCommand.Command).Text,
                    Command = RemoveRuleCommand.Command,
                    Glyph = (System.Windows.Media.ImageSource)resizer.Convert(RemoveBmp, typeof(System.Windows.Media.ImageSource), 16, null)
                });
            }
        }

        /// <summary>
        /// Same pattern for the profile grid: Add Profile always, Remove Profile only on a row
        /// cell.
        /// </summary>
        private void ProfileTableView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            IconResizerConverter resizer = new IconResizerConverter();
            e.Customizations.Add(new DevExpress.Xpf.Bars.BarButtonItem
            {
                Content = ((RoutedUICommand)AddProfileCommand.Command).Name,
                ShowKeyGesture = true,
                ToolTip = ((RoutedUICommand)AddProfileCommand.Command).Text,
                Command = AddProfileCommand.Command,
                Glyph = (System.Windows.Media.ImageSource)resizer.Convert(AddBmp, typeof(System.Windows.Media.ImageSource), 16, null)
            });

            if (e.MenuType == GridMenuType.RowCell)
            {
                e.Customizations.Add(new DevExpress.Xpf.Bars.BarButtonItem
                {
                    Content = ((RoutedUICommand)RemoveProfileCommand.Command).Name,
                    ShowKeyGesture = true,
                    ToolTip = ((RoutedUICommand)RemoveProfileCommand.Command).Text,
                    Command = RemoveProfileCommand.Command,
                    Glyph = (System.Windows.Media.ImageSource)resizer.Convert(RemoveBmp, typeof(System.Windows.Media.ImageSource), 16, null)
                });
            }
        }

        /// <summary>
        /// Refits the rule grid's columns for the newly selected profile and shows the add-rule
        /// button only while a profile is selected.
        /// </summary>
        private void Profiles_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if(context != null)
            {
                if(context.SelectedProfile != null)
                {
                    exportGridView.BestFitColumns();

                    this.RuleAddButtonVisibility = Visibility.Visible;
                }
                else
                {
                    this.RuleAddButtonVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Selects the first profile, or null when the list is empty, then rebuilds the add-rule
        /// menu from scratch. Clearing it first prevents duplicate items when Loaded fires again.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if(context != null)
            {
                context.SelectedProfile = context.Profiles.FirstOrDefault();
            }

            addExportRuleMenu.Items.Clear();
            
            var t = typeof(Localization.Strings);

            foreach (var item in Enum.GetNames(typeof(Utility.ExportType_e)))
            {
                // Each ExportType_e name must match a static property on Localization.Strings,
                // which supplies the displayed text.
                var name = t.GetProperty(item).GetValue(null);
                // CommandParameter holds the enum name, which AddRule parses back into
                // ExportType_e.
                var mi = new MenuItem()
                {
                    Header = name,
                    Command = ExportNeutralsCommands.AddRuleCommand,
                    CommandParameter = item
                };

                addExportRuleMenu.Items.Add(mi);
            }
            // Both add images share AddBmp, converted through the resizer.
            IconResizerConverter icon = new IconResizerConverter();
            addContext1.Source = icon.ImageSourceForBitmap(AddBmp);
            addContext2.Source = icon.ImageSourceForBitmap(AddBmp);

            // Fits the columns of both grids to their loaded content.
            this.exportGridView.BestFitColumns();
            this.profileView.BestFitColumns();
        }

        /// <summary>
        /// Mouse-click counterpart of the Add Profile command.
        /// </summary>
        private void AddNewProfile_Click(object sender, MouseButtonEventArgs e)
        {
            ExportNeutralViewModel2 context = DataContext as ExportNeutralViewModel2;
            if (context != null)
            {
                context.AddProfile();
            }
        }

        /// <summary>
        /// Pairs each localized name with its enum name and sorts them by the displayed text, so
        /// the selector lists them alphabetically rather than in enum order; for example, display
        /// names "STEP" and "IGES" appear as "IGES", then "STEP".
        /// </summary>
        private void AddNewRule_Click(object sender, MouseButtonEventArgs e)
        {
            List<Tuple<string, string>> exNames = new List<Tuple<string, string>>();

            var t = typeof(Localization.Strings);

            foreach(var item in Enum.GetNames(typeof(Utility.ExportType_e)))
            {
                var name = t.GetProperty(item).GetValue(null);
                exNames.Add(new Tuple<string, string>((string)name, item));
            }

            exNames = exNames.OrderBy(x => x.Item1).ToList();

            var addType = new AddExportRuleSelector()
            {
                Owner = this.ParentWnd,
                DataContext = exNames
            };

            var result = addType.ShowDialog();
            // Only an explicit OK adds the rule; AddRule then opens the rule editor for it.
            if (result.HasValue && result.Value)
            {
                AddRule(addType.SelectedExportType);
            }
        }
    }
}
