using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Pelnelix.Lib.Text
{
    /// <summary>
    /// HeaderTitle, when not blank, is matched against header cells instead of the property name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class CSVFieldMemberAttribute : Attribute
    {
        public string HeaderTitle { get; set; }

        public int Order { get; set; }
    }

    /// <summary>
    /// Usato per escludere ad una parte dal serializzatore
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class CSVIgnoreAttribute : System.Attribute
    {
    }


    /// <summary>
    /// Rows keep insertion order, not RowNumber order. ToObject sorts them.
    /// </summary>
    public class CSVFile
    {

        /// <summary>
        /// viene fatto in automatico al parsing della Row
        /// Calcola le varie proiezioni in base al numero delle celle
        /// </summary>
        internal void ComputeRowWarns()
        {
            // Throws when no row has RowNumber 0, as for an empty file.
            var headerCount = Rows.Where(x => x.IsHeader).First().CellCount;
            foreach (var row in Rows)
            {
                row.ComputeRowWarning(headerCount);
            }
        }

        /// <summary>
        /// Indica quante righe del file CSV presentano un problema di corrispondenza con il numero di celle 
        /// della riga "Intestazione"
        /// </summary>
        public int WarnNumer
        {
            get { return Rows.Where(x => x.WarnCellCount).Count(); }
        }

        /// <summary>
        /// Restituisce la riga "Intestazione"
        /// </summary>
        public CSVRow HeaderRow
        {
            get { return Rows.Where(x => x.IsHeader).FirstOrDefault(); }
        }

        /// <summary>
        /// Restituisce tutte le righe del file CSV
        /// </summary>
        public List<CSVRow> Rows { get; set; }

        public CSVFile()
        {
            Rows = new List<CSVRow>();
        }

        /// <summary>
        /// Aggiunge una riga al file:
        /// Se la riga ha un indice RowNumber già presente allora si preoccupa di sostituirla.
        /// Se la riga è la prima (ovvero una riga di Intestazione) allora ricalcola le righe 
        /// che hanno un numero non corrispondente di celle contando su questa riga.
        /// Se la riga non è la prima (ovvero una riga di Intestazione) allora calcola se la riga ha 
        /// un numero non corrispondente di celle, contando su questa riga la riga di Intestazione
        /// </summary>
        /// <param name="row"></param>
        public void AddSubRow(CSVRow row)
        {
            // A row with the same RowNumber is replaced, and the new row always goes to the end of
            // Rows.
            var oldRow = Rows.Where(x => x.RowNumber == row.RowNumber).FirstOrDefault();
            if (oldRow != null)
                Rows.Remove(oldRow);

            if (!row.IsHeader)
            {
                // A non-header row added before any header keeps its previous WarnCellCount.
                if (HeaderRow != null)
                {
                    row.ComputeRowWarning(HeaderRow.CellCount);
                }
            }

            else
            {
                // A new header rechecks every other row against its own cell count.
                foreach (var r in Rows.Where(x => !x.IsHeader))
                {
                    r.ComputeRowWarning(row.CellCount);
                }
            }

            Rows.Add(row);
        }

        /// <summary>
        /// Fa si che ogni riga del file abbia lo stesso numero di celle di quelle nella riga di Intestazione
        /// </summary>
        public void NormalizeToHeader()
        {
            // Requires a header row. Short rows are padded with empty cells and long rows are cut,
            // so WarnNumer is 0 afterwards. Error rows get padded too and keep IsError.
            int ccount = HeaderRow.CellCount;
            foreach (var r in Rows)
            {
                while (r.CellCount < ccount)
                {
                    r.Cells.Add(
                        new CSVCell()
                        {
                            RawValue = string.Empty
                        }
                        );
                }

                while (r.CellCount > ccount)
                {
                    r.Cells.RemoveAt(r.CellCount - 1);
                }

                r.ComputeRowWarning(ccount);
            }
        }

        /// <summary>
        /// Converte il file in una lista di classi di tipo T
        /// se ignoreWarnAndErrorsRows allora viene ignorare righe con errori o warnings
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ignoreWarnAndErrorsRows"></param>
        /// <returns></returns>
        public List<T> ToObject<T>(bool ignoreWarnAndErrorsRows = true, IFormatProvider culture = null) where T : new()
        {
            // Only float, double, decimal, DateTime and TimeSpan use culture. Integer types parse
            // with the current culture.
            if (culture == null) culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var ret = new List<T>();
            var obj = new T();
            Type objType = obj.GetType();
            List<Tuple<PropertyInfo, CSVFieldMemberAttribute>> FNs = new List<Tuple<PropertyInfo, CSVFieldMemberAttribute>>();
            
            List<int> index = new List<int>();
            List<PropertyInfo> objProperties = objType.GetProperties().ToList();
            List<PropertyInfo> objNotSerialize = new List<PropertyInfo>();
            object[] customAttrs;
            CSVFieldMemberAttribute f;
            // Only properties marked CSVFieldMember are mapped. A property with both attributes is
            // still mapped, because that check comes first.
            foreach (var a in objProperties)
            {
                customAttrs = a.GetCustomAttributes(typeof(CSVFieldMemberAttribute), false);
                if (customAttrs != null && customAttrs.Length > 0)
                {
                    f = customAttrs[0] as CSVFieldMemberAttribute;
                    FNs.Add(new Tuple<PropertyInfo, CSVFieldMemberAttribute>(a, f));
                    continue;
                }

                customAttrs = a.GetCustomAttributes(typeof(CSVIgnoreAttribute), false);
                if (customAttrs != null && customAttrs.Length > 0)
                {
                    objNotSerialize.Add(a);
                    continue;
                }
            }
            foreach (var i in objNotSerialize) { objProperties.Remove(i); }

            #region maping file field in the header
            // index runs parallel to FNs and holds the matching column for each mapped property,
            // or -1. Matching trims and ignores case, using HeaderTitle when not blank and the
            // property name otherwise. The first matching column wins.
            bool found = false;
            foreach (Tuple<PropertyInfo, CSVFieldMemberAttribute> item in FNs)
            {
                found = false;
                for (int i = 0; i < HeaderRow.Cells.Count; i++)
                {
                    if (string.IsNullOrWhiteSpace(item.Item2.HeaderTitle) && HeaderRow.Cells[i].RawValue.Trim().ToLower() == item.Item1.Name.ToLower().Trim() ||
                       !string.IsNullOrWhiteSpace(item.Item2.HeaderTitle) && HeaderRow.Cells[i].RawValue.Trim().ToLower() == item.Item2.HeaderTitle.ToLower().Trim())
                    {
                        index.Add(i);
                        found = true;
                        break;
                    }
                }

                if (!found) index.Add(-1);
            }
            #endregion
            #region deserialization lines
            // The header is always skipped. With ignoreWarnAndErrorsRows (default true), rows with
            // a cell-count warning or a parse error are left out. If they are included, an error
            // row has no cells and gives a default T.
            var lines = Rows
                .Where(x => !x.IsHeader
                && (!ignoreWarnAndErrorsRows || (!x.WarnCellCount && !x.IsError))
                )
                .OrderBy(x => x.RowNumber)
                .ToList();
            T t;
            int j;
            string stringValue;
            object val;
            foreach (CSVRow item in lines)
            {
                t = new T();
                for (int i=0; i< FNs.Count; i++)
                {
                    j = index[i];
                    if (j == -1) continue;

                    // A row shorter than the column index leaves that property as new T() set it.
                    if (item.CellCount <= j) continue;

                    stringValue = item.Cells[j].RawValue;
                    val = null;
                    // Conversion errors are swallowed and a null result is not assigned, so bad or
                    // unsupported values leave the property as new T() set it.
                    try
                    {
                        val = ConvertWithCorrectType(stringValue, FNs[i].Item1, culture);
                    }
                    catch { val = null; }

                    if (val != null)
                        FNs[i].Item1.SetValue(t, val, null);
                }

                ret.Add(t);
            }
            #endregion
            return ret;
        }


        /// <summary>
        /// Matches on the property type's full name; other types, such as nullable and enum types, go
        /// through their type converter. Empty text for numeric types throws, and the caller catches it.
        /// </summary>
        private object ConvertWithCorrectType(string valueStr, PropertyInfo propertyInfo, IFormatProvider culture)
        {
            object val = null;
            string fullName = propertyInfo.PropertyType.FullName;
            switch (fullName.ToLower().Trim()) {
                case "system.string": val = valueStr; break;
                case "system.uint16": val = Convert.ToUInt16(valueStr); break;
                case "system.int16": val = Convert.ToInt16(valueStr); break;
                case "system.uint64": val = Convert.ToUInt64(valueStr); break;
                case "system.int64": val = Convert.ToInt64(valueStr); break;
                case "system.uint32": val = Convert.ToUInt32(valueStr); break;
                case "system.int32": val = Convert.ToInt32(valueStr); break;
                case "system.single": val = Convert.ToSingle(valueStr, culture); break;
                case "system.double": val = Convert.ToDouble(valueStr, culture); break;
                case "system.decimal": val = Convert.ToDecimal(valueStr, culture); break;
                case "system.byte": val = Convert.ToByte(valueStr); break;
                case "system.sbyte": val = Convert.ToSByte(valueStr); break;
                case "system.char": val = Convert.ToChar(valueStr); break;
                case "system.object": val = valueStr; break;
                case "system.boolean":
                    // Empty or whitespace text gives false. Otherwise "true" or "false" in any
                    // case is parsed first. Then "yes", "si" or "1" (trimmed, any case) give true,
                    // and anything else gives false.
                    if (string.IsNullOrWhiteSpace(valueStr))
                        val = false;
                    else
                    {
                        bool boo;
                        if (Boolean.TryParse(valueStr, out boo))
                        {
                            val = boo;
                        }
                        else
                        {

                            if (valueStr.Trim().ToLower() == "yes" || valueStr.Trim().ToLower() == "si" ||
                                valueStr.Trim().ToLower() == "1")
                                val = true;
                            else
                                val = false;
                        }
                    }
                    break;
                case "system.datetime": val = DateTime.Parse(valueStr, culture); break;
                case "system.timespan": val = TimeSpan.Parse(valueStr, culture); break;
                default: val = System.ComponentModel.TypeDescriptor.GetConverter(propertyInfo.PropertyType).ConvertFromString(null, culture as System.Globalization.CultureInfo, valueStr); break;
            }
            return val;
        }
    }
}
