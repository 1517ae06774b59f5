/*
 * A WPF settings panel that edits a collection of export profiles held in an
 * ExportNeutralCollectionViewModel taken from the control's DataContext. When the data context is
 * set, the control subscribes to the view model's ErrorsChanged and relays each change through
 * ValidationChanged. IsValid reads the view model's HasErrors on demand, so the host can re-query
 * validity after each event. Each naming-rule button builds field descriptors with GetColumns and
 * opens the DevExpress expression editor on the current rule. The edited expression is written
 * back to the selected profile only when the dialog is confirmed. Routed command handlers add and
 * remove profiles through the view model.
 */
namespace SWSuite.ExportNeutralComponent.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Data;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Editors.ExpressionEditor;
    using DevExpress.Xpf.Editors.ExpressionEditor.Native;
    using ModelView;
    using Pelnelix.Lib.UI.WPF.Dialogs;


    /// <summary>
    /// Interaction logic for ExportNeutralSettings.xaml
    /// </summary>
    public partial class ExportNeutralSettings : UserControl, SWSuite.Interfaces.ISWSuiteComponentOptionUI
    {
        /// <summary>
        /// Raised whenever the bound view model reports a change in its errors. It carries no
        /// details, so subscribers call IsValid to learn the new state.
        /// </summary>
        public event EventHandler<EventArgs> ValidationChanged;

        /// <summary>
        /// Each read returns the add_48 image from the project resources; RemoveBmp below does the
        /// same with remove_48.
        /// </summary>
        public System.Drawing.Bitmap AddBmp => Properties.Resources.add_48;

        public System.Drawing.Bitmap RemoveBmp => Properties.Resources.remove_48;

        /// <summary>
        /// Filled once in the constructor from ExportModelLocalized.CreateList, after
        /// InitializeComponent has run.
        /// </summary>
        public List<ExportModelLocalized> ExportModes { get; set; }

        /// <summary>
        /// Set by GetUI to the window that hosts this panel.
        /// </summary>
        private Window ParentWnd { get; set; }

        public ExportNeutralSettings()
        {
            InitializeComponent();
            ExportModes = ExportModelLocalized.CreateList();
        }

        /// <summary>
        /// Remembers the parent window and returns this control as the settings UI
        /// </summary>
        /// <param name="parent">The window that hosts the settings</param>
        /// <returns>The UI as a FrameworkElement that will be displayed to user</returns>
        public FrameworkElement GetUI(Window parent)
        {
            // Stores the host window and then returns the control itself, so the same instance
            // serves as both the option object and its visual.
            this.ParentWnd = parent;
            return this;
        }

        /// <summary>
        /// Checks whether the settings contain validation errors.
        /// </summary>
        /// <returns>
        /// True if data in control is  not in error
        /// </returns>
        public bool IsValid()
        {
            // A missing or differently typed DataContext makes the cast yield null, so an unbound
            // panel is reported as not valid.
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            return exportNeutralViewModel != null && !exportNeutralViewModel.HasErrors;
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The cast yields null both when the context is cleared and when it holds some other
            // type, and in either case nothing is subscribed.
            var exportNeutralViewModel = e.NewValue as ExportNeutralCollectionViewModel;
            if (exportNeutralViewModel != null)
            {
                // The subscription is made here rather than in the constructor because the view
                // model is only known once DataContext is assigned.
                exportNeutralViewModel.ErrorsChanged += ExportNeutralViewModel_ErrorsChanged;
            }
        }

        private void ExportNeutralViewModel_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Forwards the change with this control as sender and an empty EventArgs. The
            // null-conditional call does nothing when no host is listening.
            this.ValidationChanged?.Invoke(this, new EventArgs());
        }

        private void ButtonEdit_DefaultButtonClick(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            if (exportNeutralViewModel != null)
            {
                var fd = new FolderBrowserDialog();
                // ShowDialog returns a nullable bool, and only an explicit true stores the chosen
                // folder. Cancelling or closing leaves the profile's output folder unchanged.
                var result = fd.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    exportNeutralViewModel.SelectedProfile.OutputFolder = fd.FileName;
                }
            }
        }

        private void NamingRule_StepsPart_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = DataContext as ExportNeutralCollectionViewModel;
            // GetColumns(..., false) returns the part fields FileName, Extension and
            // ConfigurationName, and Last() picks the ConfigurationName descriptor. That
            // descriptor's Columns still points at the whole list of three, and its
            // UnboundExpression is the current STEP part rule, which the editor starts from.
            var editor =
                new ExpressionEditorControl(
                    GetColumns(exportNeutralViewModel.SelectedProfile.StepPartNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(
                editor,
                this,
                (dialogResult) =>
                {
                    // dialogResult is a nullable bool, so comparing with true keeps the old rule
                    // both on cancel and when the dialog returns null.
                    if (dialogResult == true)
                    {
                        exportNeutralViewModel.SelectedProfile.StepPartNamingRule = editor.Expression;
                    }
                });
        }

        /// <summary>
        /// Builds one ExpressionEditorColumnInfo per naming field. isDrawing swaps
        /// ConfigurationName for SheetName, so part and assembly rules offer configuration names
        /// while drawing rules offer sheet names. For example, GetColumns("x", true) yields entries
        /// named FileName_Name, Extension_Name and SheetName_Name, each with UnboundExpression "x".
        /// </summary>
        private List<IDataColumnInfo> GetColumns(string currentExpression, bool isDrawing)
        {
            var result = new List<IDataColumnInfo>();

            string[] columns;

            if (!isDrawing)
            {
                columns = new[]{
                    "FileName",
                    "Extension",
                    "ConfigurationName" };
            }
            else
            {
                columns = new[]{
                    "FileName",
                    "Extension",
                    "SheetName" };
            }

            foreach (string field in columns)
            {
                // Columns is set to the list being filled, so each entry refers to the final list
                // of all fields, including those added after it.
                result.Add(new ExpressionEditorColumnInfo
                {
                    Caption = field,
                    Columns = result,
                    Controller = null,
                    FieldName = field,
                    FieldType = typeof(string),
                    Name = field + "_Name",
                    UnboundExpression = currentExpression,
                });
            }

            return result;
        }





        /// <summary>
        /// Same pattern as the STEP part handler, applied to the DXF part rule with the part
        /// fields.
        /// </summary>
        private void NamingRule_DXFPart_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.DXFPartNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.DXFPartNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Same pattern, applied to the DWG part rule with the part fields.
        /// </summary>
        private void NamingRule_DWGPart_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.DWGPartNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.DWGPartNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Assembly rules also use the part field set (isDrawing false), so ConfigurationName is
        /// offered here too.
        /// </summary>
        private void NamingRule_StepAssembly_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.StepAssemblyNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.StepAssemblyNamingRule = editor.Expression;
                }
            });
        }



        /// <summary>
        /// Drawing rules pass isDrawing true, so the editor is seeded with SheetName in place of
        /// ConfigurationName.
        /// </summary>
        private void NamingRule_PDF_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.PDFDrawingNamingRule, true).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.PDFDrawingNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Same drawing pattern, applied to the DXF drawing rule.
        /// </summary>
        private void NamingRule_DXFDrawing_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.DXFDrawingNamingRule, true).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.DXFDrawingNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Same drawing pattern, applied to the DWG drawing rule.
        /// </summary>
        private void NamingRule_DWGDrawing_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.DWGDrawingNamingRule, true).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.DWGDrawingNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Uses the part fields for the eDrawings part rule.
        /// </summary>
        private void NamingRule_EDrwPart_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.EDrawingsPartNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.EDrawingsPartNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Uses the part fields for the eDrawings assembly rule.
        /// </summary>
        private void NamingRule_EDrwAssembly_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.EDrawingsAssemblyNamingRule, false).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.EDrawingsAssemblyNamingRule = editor.Expression;
                }
            });
        }

        /// <summary>
        /// Uses the drawing fields for the eDrawings drawing rule.
        /// </summary>
        private void NamingRule_EDRWDrawing_Click(object sender, RoutedEventArgs e)
        {
            var exportNeutralViewModel = this.DataContext as ExportNeutralCollectionViewModel;

            var editor = new ExpressionEditorControl(GetColumns(exportNeutralViewModel.SelectedProfile.EDrawingDrawingsNamingRule, true).Last());
            ExpressionEditorHelper.ShowExpressionEditor(editor, this, (dialogResult) =>
            {
                if (dialogResult == true)
                {
                    exportNeutralViewModel.SelectedProfile.EDrawingDrawingsNamingRule = editor.Expression;
                }
            });
        }

        private void AddProfileCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Adding is always enabled, even before a view model is bound. In that case Executed
            // does nothing because of its null-conditional call.
            e.CanExecute = true;
        }

        private void AddProfileCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as ExportNeutralCollectionViewModel;
            viewModel?.AddProfile();
        }

        private void RemoveProfileCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = DataContext as ExportNeutralCollectionViewModel;
            if (viewModel != null)
            {
                // Removal needs a selected profile and at least one profile in the list. Without a
                // bound view model the command stays disabled.
                e.CanExecute = (viewModel.SelectedProfile != null && viewModel.Profiles.Count > 0);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void RemoveProfileCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as ExportNeutralCollectionViewModel;
            // Acts on the profile the view model holds as current rather than on a command
            // parameter.
            viewModel?.RemoveCurrentProfile();
        }
    }

}
