using Pelnelix.Lib.BaseClasses;
using static Pelnelix.Lib.BaseClasses.FieldMapping;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Pelnelix.Lib.File
{
    /// <summary>
    /// Classe addetta all'esportazione dati in formato TXT. I campi possono (o devono) essere mappati tramite il metodo <b>AddMapping</b>
    /// </summary>
    public class TXTFixedLengthExporter : TXTFileExporter
    {
        #region Proprietà

        /// <summary>
        /// Carattere di riempimento default
        /// </summary>
        public char FillingCharacter { get; set; }

        /// <summary>
        /// Tronca i caratteri se il campo ha un numero di caratteri superiore alla larghezza impostata per la colonna.
        /// </summary>
        public bool CutSurplusChars { get; set; }

        /// <summary>
        /// Carattere di separazione tra un campo e il successivo
        /// </summary>
        public string Separator { get; set; }

        /// <summary>
        /// Indica se verrà scritto, o no, il carattere di separazione tra un campo è il successivo.
        /// </summary>
        public bool WriteSeparator { get; set; }

        /// <summary>
        /// Ritorna la mappatura effetivamente utilizzata durante l'esportazione, che può anche essere derivata dalla DataTable
        /// </summary>
        public ReadOnlyCollection<TXTFixedLengthFieldMappingInfo> UsedFieldMapping
        {
            get
            {
                return UsedFieldMappingInternal.AsReadOnly();
            }
        }

        /// <summary>
        /// Ritorna la mappatura effetivamente utilizzata durante l'esportazione, che può anche essere derivata dalla DataTable
        /// </summary>
        protected List<TXTFixedLengthFieldMappingInfo> UsedFieldMappingInternal { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo stringa se non impostato dalla colonna relativa
        /// </summary>
        public int DefaultWithForStringColumns { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo numerico di tipo decimal, double, float o generico
        /// </summary>
        public int DefaultWithForNumericColumns { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo di tipo data
        /// </summary>
        public int DefaultWithForDateTimeColumns { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo numerico rappresentato tramite un byte
        /// </summary>
        public int DefaultWithForByteColumns { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo di tipo guid
        /// </summary>
        public int DefaultWithForGuidColumns { get; set; }

        /// <summary>
        /// Indica la larghezza di default del campo di tipo booleano
        /// </summary>
        public int DefaultWithForBoolColumns { get; set; }


        #endregion

        #region Metodi

        /// <summary>
        /// Metodo di inizializzazione dei valori di default
        /// </summary>
        private void InitDefault()
        {
            this.FillingCharacter = ' ';
            this.CutSurplusChars = true;
            this.Separator = ";";
            this.UsedFieldMappingInternal = new List<TXTFixedLengthFieldMappingInfo>();
            this.DefaultWithForStringColumns = 100;
            this.DefaultWithForBoolColumns = 1;
            this.DefaultWithForByteColumns = 3;
            this.DefaultWithForDateTimeColumns = 15;
            this.DefaultWithForGuidColumns = 38;
            this.DefaultWithForNumericColumns = 15;
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe 
        /// </summary>
        public TXTFixedLengthExporter()
        {
            this.InitDefault();


        }

        /// <summary>
        /// Inizializza una nuova istanza della classe
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        public TXTFixedLengthExporter(string fullFileName)
            : base(fullFileName)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Inizializza una nuova istanza della classe
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        /// <param name="datatable">DataTable dalla quale effettuare l'esportazione</param>
        public TXTFixedLengthExporter(string fullFileName, DataTable datatable)
            : base(fullFileName, datatable)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Inizializza una nuova istanza della classe 
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        /// <param name="encoding">Encoding del file</param>
        public TXTFixedLengthExporter(string fullFileName, Encoding encoding)
            : base(fullFileName, encoding)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Aggiunge una mappatura di un campo specifico alla struttura di salvataggio
        /// </summary>
        /// <param name="fromFieldName">Nome del campo proveniente dalla DataTable</param>
        /// <param name="width">Larghezza della colonna nel file a "larghezza fissa"</param>
        /// <param name="align">Tipo di allineamento: 0 = Sinistra, 1 = Destra</param>
        /// <param name="toFieldName">Nome del campo con il quale scrivere il campo proveniente dalla DataTable</param>
        /// <param name="fillingCharacter">Character da utilizzare per riempire il campo</param>
        /// <returns>Ritorna il <b>FieldMappingItem</b> appena inserito</returns>
        public virtual TXTFixedLengthFieldMappingInfo AddMapping(string fromFieldName, int width, TXTFixedLengthFieldMappingInfo.Alignment align, string toFieldName = "", char fillingCharacter = ' ')
        {
            TXTFixedLengthFieldMappingInfo info = new TXTFixedLengthFieldMappingInfo(fromFieldName);
            info.Width = width;
            info.TextAlignment = align;
            info.FillingCharacter = fillingCharacter;
            if (string.IsNullOrEmpty(toFieldName))
                info.ToFieldName = fromFieldName;
            else
                info.ToFieldName = toFieldName;

            this.FieldsMappingInternal.Add(info);
            return info;
        }

        /// <summary>
        /// Aggiunge una mappatura di un campo specifico alla struttura di salvataggio
        /// </summary>
        /// <param name="fromFieldIndex">Indice del campo proveniente dalla DataTable</param>
        /// <param name="width">Larghezza della colonna nel file a "larghezza fissa"</param>
        /// <param name="align">Tipo di allineamento: 0 = Sinistra, 1 = Destra</param>
        /// <param name="toFieldName">Nome del campo con il quale scrivere il campo proveniente dalla DataTable</param>
        /// <param name="fillingCharacter">Character da utilizzare per riempire il campo</param>
        /// <returns>Ritorna il <b>FieldMappingItem</b> appena inserito</returns>
        public virtual TXTFixedLengthFieldMappingInfo AddMapping(int fromFieldIndex, int width, TXTFixedLengthFieldMappingInfo.Alignment align, string toFieldName = "", char fillingCharacter = ' ')
        {
            TXTFixedLengthFieldMappingInfo info = new TXTFixedLengthFieldMappingInfo(fromFieldIndex);
            info.Width = width;
            info.TextAlignment = align;
            info.FillingCharacter = fillingCharacter;
            if (!string.IsNullOrEmpty(toFieldName))
                info.ToFieldName = toFieldName;

            this.FieldsMappingInternal.Add(info);
            return info;
        }

        /// <summary>
        /// Metodo principale di esportazione
        /// </summary>
        public override void Export()
        {
            if (this.DataTable == null) throw new ArgumentNullException("DataTable");
            if (string.IsNullOrEmpty(this.FullFileName)) throw new ArgumentNullException("FullFileName");

            // The trailing backslash is dropped from the folder path before anything else runs, so
            // the path handed to Directory.CreateDirectory below never ends in a separator.
            if (this.FilePath.EndsWith(@"\"))
                this.FilePath = this.FilePath.Substring(0, this.FilePath.Length - 1);

            //Nessuna mappatura da elaborare
            if (this.FieldsMappingInternal.Count == 0 && !this.ElaboratesNotMappedFields)
                return;

            //Mappatura
            this.MakeFieldMapping();

            //crea directory se inesistente
            Directory.CreateDirectory(this.FilePath);
            
            FileInfo finfo = new FileInfo(this.FullFileName);

            // A header is written on a fresh file and on an existing empty one. When appending to
            // a file that already has content, no header is written, so repeated appends never add
            // a header again.
            bool isWriteHeader = false;
            if (this.WriteHeader)
                isWriteHeader = !(this.Append && finfo.Exists) || (finfo.Exists && finfo.Length == 0);

            // FileShare.Read lets other readers open the file while it is written. FileMode.Create
            // truncates an existing file unless Append is set.
            using (var fs = new FileStream(this.FullFileName, this.Append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                using (var writer = new StreamWriter(fs, this.Encoding))
                {
                    if (isWriteHeader)
                        this.WriteHeaders(writer);

                    this.WriteRows(writer);
                }
            }
        }

        /// <summary>
        /// Elabora una DataTable
        /// </summary>
        /// <param name="table">DataTable da trasformare ed esportare</param>
        public void Export(DataTable table)
        {
            this.DataTable = table;
            this.Export();
        }

        /// <summary>
        /// Esegue la mappatura dei campi tra DataTable e file di esportazione
        /// </summary>
        private void MakeFieldMapping()
        {
            //Reset mapping
            this.UsedFieldMappingInternal.Clear();

            //Fields mapped list
            List<DataColumn> colMapped = new List<DataColumn>();

            // Explicit mappings are resolved first and keep the order in which they were added. An
            // index outside the column range, or a name the table lacks, is skipped silently.
            foreach (FieldMappingInfo fmap in this.FieldsMappingInternal)
            {
                DataColumn col = null;
                if (fmap.FromIsByIndex && fmap.FromFieldIndex >= 0 && fmap.FromFieldIndex  < this.DataTable.Columns.Count)
                    col = this.DataTable.Columns[fmap.FromFieldIndex];
                else if (fmap.FromIsByName && this.DataTable.Columns.Contains(fmap.FromFieldName))
                    col = this.DataTable.Columns[fmap.FromFieldName];

                if (col != null)
                {
                    if (string.IsNullOrEmpty(fmap.ToFieldName))
                        fmap.ToFieldName = col.ColumnName;

                    // Every resolved column goes into colMapped, so the loop below never adds the
                    // same column a second time.
                    this.UsedFieldMappingInternal.Add(CheckMappingType(fmap, col));
                    colMapped.Add(col);
                }
            }

            //Aggiunge le colonne non definite e da non ignorare
            for (int idxFrom = 0; idxFrom < this.DataTable.Columns.Count; idxFrom++)
            {
                DataColumn col = this.DataTable.Columns[idxFrom];
                if (!colMapped.Contains(col))
                {
                    string nameFrom = col.ColumnName;
                    // The lookup compares names case-insensitively, while the first pass used
                    // DataColumnCollection.Contains. A mapping can therefore match here even
                    // though it did not resolve there.
                    FieldMappingInfo fmap = this.FieldsMappingInternal.Where(fm => fm.FromIsByIndex ? fm.FromFieldIndex == idxFrom : fm.FromFieldName.Equals(nameFrom, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    this.UsedFieldMappingInternal.Add(CheckMappingType(fmap, col));
                }
            }
        }

        /// <summary>
        /// Controlla la mappatura
        /// </summary>
        private TXTFixedLengthFieldMappingInfo CheckMappingType(FieldMappingInfo mapping, DataColumn col)
        {
            TXTFixedLengthFieldMappingInfo info = null;

            string name = col.ColumnName;
            // A column with no mapping gets type-based defaults only when unmapped fields are to
            // be processed. Otherwise it is kept with ToBeProcessed false and Width 0, and it is
            // never written.
            if (mapping == null)
            {
                info = new TXTFixedLengthFieldMappingInfo(name);
                info.ToFieldName = name;
                info.ToBeProcessed = this.ElaboratesNotMappedFields;

                if (info.ToBeProcessed)
                {
                    info.Width = GetDefaultWidthFromColumn(col);
                    info.FillingCharacter = this.FillingCharacter;
                    info.TextAlignment = this.GetDefaultAlignmentFromColumn(col);
                }

            }
            else
            {
                // A fixed-length mapping is reused as the same instance, so any ToFieldName set
                // here also changes the caller's entry in FieldsMappingInternal.
                if (mapping is TXTFixedLengthFieldMappingInfo)
                {
                    info = mapping as TXTFixedLengthFieldMappingInfo;
                    if (string.IsNullOrEmpty(mapping.ToFieldName))
                        info.ToFieldName = name;
                }
                else
                {
                    // A generic mapping is copied into a new fixed-length entry keyed by ordinal.
                    // Its width, filler and alignment come from the column-type defaults.
                    info = new TXTFixedLengthFieldMappingInfo(col.Ordinal);
                    info.FromFieldName = mapping.FromFieldName;
                    info.ToFieldName = mapping.ToFieldName;
                    info.ToFieldIndex = mapping.ToFieldIndex;
                    info.ToBeProcessed = mapping.ToBeProcessed;
                    if (info.ToBeProcessed)
                    {
                        info.Width = GetDefaultWidthFromColumn(col);
                        info.FillingCharacter = this.FillingCharacter;
                        info.TextAlignment = this.GetDefaultAlignmentFromColumn(col);
                        if (string.IsNullOrEmpty(mapping.ToFieldName))
                            info.ToFieldName = name;
                    }


                }
            }

            return info;
        }

        /// <summary>
        /// Calcola la larghezza di default in base al tipo di colonna
        /// </summary>
        private int GetDefaultWidthFromColumn(DataColumn col)
        {
            // Any type not named in these checks, numeric or not, takes the numeric default width.
            // For example, an int column gets 15.
            int ret = 100;
            if (col.DataType == typeof(string))
                ret = this.DefaultWithForStringColumns;
            else if (col.DataType == typeof(Guid))
                ret = this.DefaultWithForGuidColumns;
            else if (col.DataType == typeof(byte))
                ret = this.DefaultWithForByteColumns;
           
            else if (col.DataType == typeof(DateTime))
                ret = this.DefaultWithForDateTimeColumns;
            else if (col.DataType == typeof(bool))
                ret = this.DefaultWithForBoolColumns;
            else
                ret = this.DefaultWithForNumericColumns;
            
            return ret;
        }

        /// <summary>
        /// Calcola l'allineamento di default in base al tipo di colonna
        /// </summary>
        private TXTFixedLengthFieldMappingInfo.Alignment GetDefaultAlignmentFromColumn(DataColumn col)
        {
            TXTFixedLengthFieldMappingInfo.Alignment ret = TXTFixedLengthFieldMappingInfo.Alignment.Right;
            // Numeric columns are right-aligned and everything else left-aligned, which matches
            // the usual fixed-width convention for figures.
            if (Utility.TypeIsNumeric(col.DataType))
                ret = TXTFixedLengthFieldMappingInfo.Alignment.Right;
            else
                ret = TXTFixedLengthFieldMappingInfo.Alignment.Left;

            return ret;
        }

        /// <summary>
        /// scrive gli headers
        /// </summary>
        private void WriteHeaders(TextWriter writer)
        {
            bool first = true;
            foreach (TXTFixedLengthFieldMappingInfo map in this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList())
            {
                //sorgente
                DataColumn colFrom = null;
                // Header and row writing look columns up again by index or name. A mapping that
                // became ToBeProcessed without resolving in MakeFieldMapping would throw here.
                if (map.FromIsByIndex)
                    colFrom = this.DataTable.Columns[map.FromFieldIndex];
                else
                    colFrom = this.DataTable.Columns[map.FromFieldName];

                //Destinazione
                string toName = map.ToIsByName ? map.ToFieldName : colFrom.ColumnName;

                if (first)
                    first = false;
                else
                    if(this.WriteSeparator)
                        writer.Write(this.Separator ?? ";");

                // The header text goes through FormatValue in header mode, so each header cell is
                // padded with spaces to the same width as its data cells.
                writer.Write(map.FormatValue(colFrom, toName, this.CutSurplusChars, this.DecimalSeparator, true));

            }
            writer.WriteLine();
        }

        /// <summary>
        /// scrive i valori di riga
        /// </summary>
        private void WriteRows(TextWriter writer)
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                this.WriteRow(row, writer);
                writer.WriteLine();
            }

            
        }
        
        /// <summary>
        /// Processa le righe di esportazione
        /// </summary>
        private void WriteRow(DataRow rowFrom, TextWriter writer)
        {
            bool first = true;
            // Only entries with ToBeProcessed are written, in UsedFieldMappingInternal order, so
            // every row has the same column layout as the header.
            foreach (TXTFixedLengthFieldMappingInfo map in this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList())
            {
                //sorgente
                DataColumn colFrom = null;
                if (map.FromIsByIndex)
                    colFrom = this.DataTable.Columns[map.FromFieldIndex];
                else
                    colFrom = this.DataTable.Columns[map.FromFieldName];

                    if (first)
                        first = false;
                    else
                        if (this.WriteSeparator)
                            writer.Write(this.Separator ?? ";");

                    // A DBNull value is not null, so it goes through ToString and is padded as an
                    // empty string with the column's filler.
                    writer.Write(map.FormatValue(colFrom, rowFrom[colFrom], this.CutSurplusChars, this.DecimalSeparator));

            }
        }

        #endregion      
        #region Classi annidate

        /// <summary>
        /// Informazioni di mappatura di un campo a larghezza fissa
        /// </summary>
        public class TXTFixedLengthFieldMappingInfo : FieldMappingInfo
        {

            #region Property

            /// <summary>
            /// Larghezza
            /// </summary>
            public int Width { get; set; }



            /// <summary>
            /// Carattere di riempimento dei caratteri residui nel caso o non utilizzare il formattatore numerico
            /// </summary>
            public char FillingCharacter { get; set; }


            /// <summary>
            /// Indica, nei casi in cui il tipo di campo in oggetto sia numerico, di utilizzare la formattazione guidata numerica.
            /// </summary>
            public bool UseNumericFieldFormat { get; set; }

            /// <summary>
            /// Indica la dimensione della parte intera del campo numerico.
            /// </summary>
            public int IntegerPartNChar { get; set; }

            /// <summary>
            /// Indica la dimensione della parte decimale del campo numerico.
            /// </summary>
            public int DecimalPartNChar { get; set; }

            /// <summary>
            /// Carattere di riempimento della parte intera
            /// </summary>
            public char IntegerPartFillingChar { get; set; }

            /// <summary>
            /// Carattere di riempimento della parte decimale
            /// </summary>
            public char DecimalPartFillingChar { get; set; }

            /// <summary>
            /// Indica il carattere decimale.
            /// </summary>
            public string DecimalSeparator { get; set; }


            /// <summary>
            /// Indica l'allineamento del testo, che può essere <b>Left</b> oppure <b>Right</b>
            /// </summary>
            public Alignment TextAlignment = Alignment.Left;

            /// <summary>
            /// Indica l'allineamento della parte intera, che può essere <b>Left</b> oppure <b>Right</b>
            /// </summary>
            public Alignment IntegerPartAlignment = Alignment.Right;

            /// <summary>
            /// Indica l'allineamento della parte decimale, che può essere <b>Left</b> oppure <b>Right</b>
            /// </summary>
            public Alignment DecimalPartAlignment = Alignment.Left;

            #endregion

            #region Metodi

            /// <summary>
            /// Inizializza una nuova istanza della classe
            /// </summary>
            protected internal TXTFixedLengthFieldMappingInfo(string fromFieldName)
                : base(fromFieldName)
            {
                this.FillingCharacter = ' ';
                this.IntegerPartFillingChar = this.DecimalPartFillingChar = '0';
            }

            /// <summary>
            /// Inizializza una nuova istanza della classe
            /// </summary>
            protected internal TXTFixedLengthFieldMappingInfo(int fromFieldIndex)
                : base(fromFieldIndex)
            {
                this.FillingCharacter = ' ';
                this.IntegerPartFillingChar = this.DecimalPartFillingChar = '0';
            }

            /// <summary>
            /// Formatta il valore secondo la grandezza di colonna se il content è la Testata o il valore normale
            /// </summary>
            public string FormatValue(DataColumn col, object value, bool cutSurplusChars, char decimalSeparator, bool isHeader = false)
            {
                // The format string only sets the total width. It is the integer width plus
                // separator plus decimal width in numeric mode, otherwise Width. For example, 5 +
                // "," + 2 gives 8.
                string ret = string.Empty;
                string fieldFormat = string.Empty;
                //Field format
                if (this.UseNumericFieldFormat && Utility.TypeIsNumeric(col.DataType))
                    fieldFormat = string.Format("{0}{1}{2}", new string(this.IntegerPartFillingChar, this.IntegerPartNChar), this.DecimalSeparator, new string(this.DecimalPartFillingChar, this.DecimalPartNChar));
                else
                    fieldFormat = new string(this.FillingCharacter, this.Width);

                if (value == null)
                    ret = isHeader ? new string(' ', fieldFormat.Length) : fieldFormat;
                else
                {
                    string val = value.ToString();

                    if (isHeader)
                        ret = this.PadValue(val, ' ', fieldFormat.Length, this.TextAlignment, cutSurplusChars);
                    else
                    {
                        if (this.UseNumericFieldFormat && Utility.TypeIsNumeric(col.DataType))
                        {
                            // The value is split on the current culture's decimal separator,
                            // because ToString formatted it with that culture.
                            char decsep = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            //Formattatore numerico
                            string[] afterSplit = val.Split(decsep);
                            
                            string intPart = afterSplit[0];
                            // An integer, or any value with no separator, gets an empty decimal
                            // part, which is then filled entirely with DecimalPartFillingChar.
                            string decPart = (afterSplit.Length == 2) ? afterSplit[1] : string.Empty;


                            string negSign = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
                            if (this.IntegerPartFillingChar == '0' && this.IntegerPartAlignment == Alignment.Right && intPart.StartsWith(negSign))
                                intPart = negSign + this.PadValue(intPart.Substring(negSign.Length), this.IntegerPartFillingChar, Math.Max(0, this.IntegerPartNChar - negSign.Length), this.IntegerPartAlignment, cutSurplusChars);
                            else
                                intPart = this.PadValue(intPart, this.IntegerPartFillingChar, this.IntegerPartNChar, this.IntegerPartAlignment, cutSurplusChars);
                            decPart = this.PadValue(decPart, this.DecimalPartFillingChar, this.DecimalPartNChar, this.DecimalPartAlignment, cutSurplusChars);
                            // The separator written here is the mapping's own DecimalSeparator,
                            // not the exporter's. For example, 12.5 with 5 and 2 zero-filled
                            // places gives "00012" + sep + "50".
                            ret = string.Format("{0}{1}{2}", intPart, this.DecimalSeparator, decPart);

                        }
                        else
                        {

                            if (Utility.TypeIsNumeric(col.DataType))
                            {
                                //Sostituisce il carattere decimale se variato
                                char decsep = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                // In plain mode the culture separator is swapped for the
                                // exporter's decimalSeparator before padding, so the replacement
                                // counts toward Width.
                                if (decimalSeparator != decsep && val.Contains(decsep))
                                    val = val.Replace(decsep, decimalSeparator);

                            }

                            ret = PadValue(val, this.FillingCharacter, this.Width, this.TextAlignment, cutSurplusChars);


                        }
                    }
                }
                return ret;
            }

            private string PadValue(string value, char fillingChar, int width, Alignment align, bool cutSurplusChars)
            {
                string retval = string.Empty;
                // When cutting is off, an over-long value is written whole. PadLeft and PadRight
                // leave it unchanged, so the cell overflows its width and shifts every column
                // after it.
                if (value.Length > width)
                {
                    if (cutSurplusChars)
                        value = value.Substring(0,width);
                }

                // If the alignment value is neither Left nor Right, an empty string is returned
                // and the cell is lost.
                switch (align)
                {
                    case Alignment.Left:
                        retval = value.PadRight(width, fillingChar);
                        break;

                    case Alignment.Right:
                        retval = value.PadLeft(width, fillingChar);
                        break;

                }
                return retval;
            }
            #endregion

            #region Enums

            /// <summary>
            /// Tipologia di allineamento
            /// </summary>
            public enum Alignment
            {
                /// <summary>
                /// Testo Allineato a Sinistra.
                /// </summary>
                Left = 0,
                /// <summary>
                ///  Testo Allineato a Destra.
                /// </summary>
                Right = 1

            }
            #endregion
        }
        #endregion

    }
}
