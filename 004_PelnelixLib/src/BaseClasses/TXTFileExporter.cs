/*
 * Holds the settings shared by exporters that write a DataTable to a text file, and leaves the
 * writing to the Export override. Every constructor chains down to the parameterless one, so the
 * defaults are set first and later constructor parameters overwrite them.
 */
using System.Data;
using System.IO;
using System.Text;

namespace Pelnelix.Lib.BaseClasses
{
    /// <summary>
    /// Base degli esportatori di una DataTable in un file di testo
    /// </summary>
    public abstract class TXTFileExporter : FieldMapping
    {
        private string fullFileName;

        protected TXTFileExporter()
        {
            this.Encoding = Encoding.Default;
            this.WriteHeader = true;
            this.DecimalSeparator = '.';
        }

        protected TXTFileExporter(string fullFileName) : this()
        {
            this.FullFileName = fullFileName;
        }

        protected TXTFileExporter(string fullFileName, DataTable datatable) : this(fullFileName)
        {
            this.DataTable = datatable;
        }

        protected TXTFileExporter(string fullFileName, Encoding encoding) : this(fullFileName)
        {
            this.Encoding = encoding;
        }

        public DataTable DataTable { get; set; }

        /// <summary>
        /// Nome completo del file <b>path + name</b>; imposta anche <see cref="FilePath"/>
        /// </summary>
        public string FullFileName
        {
            get { return this.fullFileName; }
            set
            {
                this.fullFileName = value;
                // A relative name is resolved against the current directory first; for example
                // "out\data.txt" under C:\work gives C:\work\out. A null or empty name clears
                // FilePath.
                this.FilePath = string.IsNullOrEmpty(value) ? null : Path.GetDirectoryName(Path.GetFullPath(value));
            }
        }

        public string FilePath { get; set; }
        public Encoding Encoding { get; set; }
        public bool WriteHeader { get; set; }
        public bool Append { get; set; }
        public char DecimalSeparator { get; set; }

        public abstract void Export();
    }
}
