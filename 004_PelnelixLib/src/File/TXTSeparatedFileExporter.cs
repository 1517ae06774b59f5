using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using Pelnelix.Lib.BaseClasses;
using static Pelnelix.Lib.BaseClasses.FieldMapping;

namespace Pelnelix.Lib.File
{
    /// <summary>
    /// Classe addetta all'esportazione dati in formato TXT. I campi possono (o devono) essere mappati tramite il metodo <b>AddMapping</b>
    /// </summary>
    public class TXTSeparatedFileExporter : TXTFileExporter
    {
        #region Proprietà

        /// <summary>
        /// Carattere di separazione tra un campo e il successivo
        /// </summary>
        public string Separator { get; set; }

        /// <summary>
        /// Ritorna la mappatura effetivamente utilizzata durante l'esportazione, che può anche essere derivata dalla DataTable
        /// </summary>
        public ReadOnlyCollection<FieldMappingInfo> UsedFieldMapping
        {
            get
            {
                return UsedFieldMappingInternal.AsReadOnly();
            }
        }

        /// <summary>
        /// Ritorna la mappatura effetivamente utilizzata durante l'esportazione, che può anche essere derivata dalla DataTable
        /// </summary>
        protected List<FieldMappingInfo> UsedFieldMappingInternal { get; set; }

        #endregion

        #region Metodi

        /// <summary>
        /// Metodo di inizializzazione dei valori di default
        /// </summary>
        private void InitDefault()
        {
            this.Separator = ";";
            this.UsedFieldMappingInternal = new List<FieldMappingInfo>();
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe 
        /// </summary>
        public TXTSeparatedFileExporter()
        {
            this.InitDefault();


        }

        /// <summary>
        /// Inizializza una nuova istanza della classe
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        public TXTSeparatedFileExporter(string fullFileName)
            : base(fullFileName)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Inizializza una nuova istanza della classe
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        /// <param name="datatable">DataTable dalla quale effettuare l'esportazione</param>
        public TXTSeparatedFileExporter(string fullFileName, DataTable datatable)
            : base(fullFileName, datatable)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Inizializza una nuova istanza della classe 
        /// </summary>
        /// <param name="fullFileName">Nome completo del file da esportare <b>path + name</b></param>
        /// <param name="encoding">Encoding del file</param>
        public TXTSeparatedFileExporter(string fullFileName, Encoding encoding)
            : base(fullFileName, encoding)
        {
            this.InitDefault();

        }

        /// <summary>
        /// Metodo principale di esportazione
        /// </summary>
        public override void Export()
        {
            if (this.DataTable == null) throw new ArgumentNullException("DataTable");
            if (string.IsNullOrEmpty(this.FullFileName)) throw new ArgumentNullException("FullFileName");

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
            // The read-only flag is cleared on an existing file so that the FileStream below can
            // open it for writing.
            if (finfo.Exists && finfo.IsReadOnly)
                finfo.IsReadOnly = false;


            bool isWriteHeader = false;
            if (this.WriteHeader)
                isWriteHeader = !(this.Append && finfo.Exists) || (finfo.Exists && finfo.Length == 0);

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

                    //Copia così com'è
                    this.UsedFieldMappingInternal.Add(fmap);
                    colMapped.Add(col);
                }
            }

            //Aggiunge le colonne non definite e da non ignorare
            for (int idxFrom = 0; idxFrom < this.DataTable.Columns.Count; idxFrom++)
            {
                DataColumn col = this.DataTable.Columns[idxFrom];
                if (!colMapped.Contains(col))
                {
                    //Info nuova se non mappati
                    string nameFrom = col.ColumnName;
                    FieldMappingInfo fmap = this.FieldsMappingInternal.Where(fm => fm.FromIsByIndex ? fm.FromFieldIndex == idxFrom : fm.FromFieldName.Equals(nameFrom, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    // A generic FieldMappingInfo is created for an unmatched column, and it is
                    // written only when unmapped fields are processed.
                    if(fmap == null)
                    {
                        fmap = new FieldMappingInfo(idxFrom);
                        fmap.ToBeProcessed = this.ElaboratesNotMappedFields;
                        if (fmap.ToBeProcessed)
                        {
                            //Copia i nomi dalla colonna
                            fmap.ToFieldName = nameFrom;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(fmap.ToFieldName))
                            fmap.ToFieldName = nameFrom;
                    }
                    this.UsedFieldMappingInternal.Add(fmap);
                }
            }
        }


        /// <summary>
        /// scrive gli headers
        /// </summary>
        private void WriteHeaders(TextWriter writer)
        {
            bool first = true;
            foreach (FieldMappingInfo map in this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList())
            {
                //sorgente
                DataColumn colFrom = null;
                if (map.FromIsByIndex)
                    colFrom = this.DataTable.Columns[map.FromFieldIndex];
                else
                    colFrom = this.DataTable.Columns[map.FromFieldName];

                //Destinazione
                string toName = map.ToIsByName ? map.ToFieldName : colFrom.ColumnName;

                // Unlike the fixed-length exporter, the separator is always written between
                // fields, with ";" used when Separator is null.
                if (first)
                    first = false;
                else
                    writer.Write(this.Separator ?? ";");

                
                if (map.ToIsByName) writer.Write(map.ToFieldName);
                else writer.Write(colFrom.ColumnName);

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
            foreach (FieldMappingInfo map in this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList())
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
                        writer.Write(this.Separator ?? ";");

                    // A null cell writes nothing, leaving two adjacent separators so the positions
                    // of the other fields are kept.
                    if (!rowFrom.IsNull(colFrom))
                    {
                        string valString = rowFrom[colFrom].ToString();

                        if (Utility.TypeIsNumeric(colFrom.DataType))
                        {
                            //Sostituisce il carattere decimale se variato
                            char decsep = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            // Only the decimal separator is swapped here. Values containing the
                            // separator or line breaks are quoted before writing.
                            if (decsep != this.DecimalSeparator && valString.Contains(decsep))
                                valString = valString.Replace(decsep, this.DecimalSeparator);
                        }
                        string sep = this.Separator ?? ";";
                        if ((sep.Length > 0 && valString.Contains(sep)) || valString.IndexOfAny(new[] { '\r', '\n' }) >= 0)
                            valString = "\"" + valString.Replace("\"", "\"\"") + "\"";
                        writer.Write(valString);
                    }

            }
        }

        #endregion


    }
}
