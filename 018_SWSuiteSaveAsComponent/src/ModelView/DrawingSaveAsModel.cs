/*
 * Holds one drawing row for the save dialog: its current path, its target path and a sheet count.
 * Each setter raises a change notification only when the value actually changes. FileExists has no
 * field: it checks the disk on every read and is notified together with NewDrawingPath. The dialog
 * reads FileExists to warn about overwrites, and the save copies OldDrawingPath to NewDrawingPath.
 */
using SWSuite.Interfaces;
using System.IO;

namespace SWSuite.SaveAsComponent.ModelView
{
    public class DrawingSaveAsModel : System.ComponentModel.INotifyPropertyChanged
    {
        private ISWSuite _Suite;
        string _LastPreviewPath;
        int _SheetCount;
        string _OldDrawingPath;
        string _NewDrawingPath;

        public string ImagePreview
        {
            get
            {
                // The cached preview is reused until its path is blank or the image file has
                // vanished. Only then is a new 400x400 preview requested from the suite for the
                // old drawing.
                if (string.IsNullOrWhiteSpace(_LastPreviewPath) || !System.IO.File.Exists(_LastPreviewPath))
                {
                    _LastPreviewPath = _Suite.GetPreviewImage(OldDrawingPath, 400, 400);
                }
                return _LastPreviewPath;
            }
        }

        public int SheetCount
        {
            get
            {
                return _SheetCount;
            }
            set
            {
                if (value != _SheetCount)
                {
                    _SheetCount = value;
                    OnPropertyChanged("SheetCount");
                }
            }
        }

        public DrawingSaveAsModel(ISWSuite suite)
        {
            _Suite = suite;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string OldDrawingPath
        {
            get
            {
                return _OldDrawingPath;
            }
            set
            {
                if (value != _OldDrawingPath)
                {
                    _OldDrawingPath = value;
                    OnPropertyChanged("OldDrawingPath");
                }
            }
        }
        public string NewDrawingPath
        {
            get
            {
                return _NewDrawingPath;
            }
            set
            {
                if (value != _NewDrawingPath)
                {
                    _NewDrawingPath = value;
                    OnPropertyChanged("NewDrawingPath");
                    // FileExists depends on NewDrawingPath, so bindings are told to re-read it
                    // whenever the path changes.
                    OnPropertyChanged("FileExists");
                }
            }
        }
        /// <summary>
        /// Touches the file system on every read, so the value can change without any notification.
        /// </summary>
        public bool FileExists { get { return File.Exists(NewDrawingPath); } }
        

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
            }
        }
    }
}
