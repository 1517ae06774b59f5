/*
 * Turns a .NET exception and its chain of inner exceptions into a tree of bindable WPF objects,
 * ready for display in a tree view. Each node holds the message, the raw stack trace, the trace
 * split into lines, and expand and select flags. From builds the tree recursively, one node per
 * level. ToExceptionModel then fills an ExceptionModel2, the type RegisterException2 accepts, with
 * machine and process data. It walks the tree again through AddInnerExceptions to copy each node
 * into nested ExceptionModelUI lists.
 */
using Pelnelix.Lib.UI.WPF.ExceptionService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace Pelnelix.Lib.UI.WPF.Models
{
    /// <summary>
    /// Derives from DependencyObject so every field is a dependency property that WPF bindings can
    /// observe; instances must be created and used on the thread that owns them.
    /// </summary>
    public class UIException : DependencyObject
    {
        #region [ - Dependency Properties - ]

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(UIException), new UIPropertyMetadata(false));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(UIException), new UIPropertyMetadata(false));

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(UIException), new PropertyMetadata(null));

        /// <summary>
        /// Child nodes of the tree; stays null when there is no inner exception.
        /// </summary>
        public ObservableCollection<UIException> InnerExceptions
        {
            get { return (ObservableCollection<UIException>)GetValue(InnerExceptionsProperty); }
            set { SetValue(InnerExceptionsProperty, value); }
        }
        public static readonly DependencyProperty InnerExceptionsProperty =
            DependencyProperty.Register("InnerExceptions", typeof(ObservableCollection<UIException>), typeof(UIException), new PropertyMetadata(null));

        public string StackTrace
        {
            get { return (string)GetValue(StackTraceProperty); }
            set { SetValue(StackTraceProperty, value); }
        }
        public static readonly DependencyProperty StackTraceProperty =
            DependencyProperty.Register("StackTrace", typeof(string), typeof(UIException), new PropertyMetadata(null));

        public ObservableCollection<string> CallStackList
        {
            get { return (ObservableCollection<string>)GetValue(CallStackListProperty); }
            set { SetValue(CallStackListProperty, value); }
        }
        public static readonly DependencyProperty CallStackListProperty =
            DependencyProperty.Register("CallStackList", typeof(ObservableCollection<string>), typeof(UIException), new PropertyMetadata(null));


        /// <summary>
        /// Joins CallStackList with Environment.NewLine and returns an empty string when the list
        /// is null, so ["at A", "at B"] gives "at A", a newline, then "at B". The setter is empty,
        /// so any value assigned, for instance by a two-way binding, is discarded.
        /// </summary>
        public string CallListString
        {
            get
            {
                var res = string.Empty;
                if (CallStackList != null)
                {
                    foreach (var item in CallStackList)
                    {
                        if (!string.IsNullOrEmpty(res))
                            res += Environment.NewLine;

                        res += item;
                    }
                }

                return res;
            }
            set
            { }
        }

        #endregion


        /// <summary>
        /// The result always holds exactly one node, and recursion stops when InnerException is
        /// null. A null ex throws at ex.Message. For a chain A→B, the result is [A], and
        /// A.InnerExceptions is [B].
        /// </summary>
        static public ObservableCollection<UIException> From(Exception ex)
        {
            var res = new ObservableCollection<UIException>();
            var uiEx = new UIException() { Message = ex.Message, StackTrace = ex.StackTrace };

            //lo stackTrace lo trasformiamo in una collection, dove ogni entrata rappresenta una riga
            uiEx.CallStackList = ExtractCallStak(ex.StackTrace);

            if (ex.InnerException != null)
            {
                //in caso ci fosse un inner exception la aggiungiamo alla collezione
                var innerExceptions = UIException.From(ex.InnerException);
                
                if(innerExceptions.Count > 0)
                    uiEx.InnerExceptions = innerExceptions;
            }
            
            res.Add(uiEx);
            return res;
        }

        /// <summary>
        /// Splits on '\r' and then strips '\n', so "at A\r\nat B" yields "at A" and "at B".
        /// RemoveEmptyEntries drops blank pieces. A null or empty input returns null rather than an
        /// empty collection, which is why the readers of CallStackList check for null.
        /// </summary>
        private static ObservableCollection<string> ExtractCallStak(string callStack)
        {
            ObservableCollection<string> res = null;

            if (!string.IsNullOrEmpty(callStack))
            {
                string[] callStackArr = callStack.Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                res = new ObservableCollection<string>();
                foreach (var item in callStackArr)
                    res.Add(item.Replace("\n", ""));
            }
            return res;
        }


        internal static ExceptionModel2 ToExceptionModel(ObservableCollection<UIException> source, string customMessage, string productName, string version, string title, string userNotes)
        {
            // The current process supplies the main module path and the process name recorded
            // below.
            Process proceesPocess = Process.GetCurrentProcess();


            //compiliamo tutti i campi PRIMA delle exceptions!!
            ExceptionModel2 model = new ExceptionModel2()
            {
                ProductVersion = version,
                CustomMessage = customMessage,
                DomainName = Environment.UserDomainName,
                ExceptionUTCTime = DateTime.Now.ToUniversalTime(),
                Is64BitVersion = Environment.Is64BitOperatingSystem,
                MachineName = Environment.MachineName,
                UserNotes = userNotes,                
            };
            // MainModule is checked before its FileName is read.
            if (proceesPocess.MainModule != null)
                model.MainModuleFullPath = proceesPocess.MainModule.FileName;
            if (Environment.OSVersion != null)
                model.OSVersion = Environment.OSVersion.VersionString;
            // Product name, version and title come from the caller and are copied as given.
            model.ProcessName = proceesPocess.ProcessName;
            model.ProductName = productName;
            if (Environment.Version != null)
                model.RunTimeVersion = Environment.Version.ToString();
            model.Title = title;
            model.UserName = Environment.UserName;


            // Every top-level entry gets a fresh, empty InnerExceptions list before
            // AddInnerExceptions runs. That method adds to the parent's list without creating it,
            // so this step must come first.
            model.Exceptions = new List<ExceptionModelUI>();
            //le exceptions vanno aggiunte in modo ricorsivo!!
            foreach (var item in source)
            {
                // CallStackList is copied into a List<string>, since the model stores plain lists;
                // a null call stack stays null.
                ExceptionModelUI exceptionEntry = new ExceptionModelUI()
                {
                    Message = item.Message,
                    CallStackList = item.CallStackList != null ? item.CallStackList.ToList() : null
                };
                model.Exceptions.Add(exceptionEntry);
                exceptionEntry.InnerExceptions = new List<ExceptionModelUI>();
                AddInnerExceptions(exceptionEntry, item.InnerExceptions);
            }
            return model;
        }

        /// <summary>
        /// Copies the tree depth-first. The precondition is that perentEx.InnerExceptions is
        /// already a list. Each new entry gets its own empty list before the recursive call, so the
        /// rule holds at every level, and leaf entries end with an empty list rather than null. A
        /// null innerExcs does nothing. For A→B→C, A's list holds B, B's holds C, and C's is empty.
        /// </summary>
        private static void AddInnerExceptions(ExceptionModelUI perentEx, ObservableCollection<UIException> innerExcs)
        {
            if (innerExcs != null)
            {
                foreach (var item in innerExcs)
                {
                    UIException currentItem = item;

                    ExceptionModelUI exceptionEntry = new ExceptionModelUI()
                    {
                        Message = currentItem.Message,
                        CallStackList = currentItem.CallStackList != null ? currentItem.CallStackList.ToList() : null
                    };
                    exceptionEntry.InnerExceptions = new List<ExceptionModelUI>();
                    perentEx.InnerExceptions.Add(exceptionEntry);
                    AddInnerExceptions(exceptionEntry, currentItem.InnerExceptions);
                }
            }
        }
    }
}
