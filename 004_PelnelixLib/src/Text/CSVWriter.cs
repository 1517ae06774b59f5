/*
 * Writes CSV text to a stream or a file, either from a CSVFile's raw cell values or from a list of
 * objects whose public properties carry CSVFieldMemberAttribute. The path overloads open or create
 * the file, hand the stream to the matching stream overload, then flush and close it. Every value
 * passes through ParsedCell for line-break removal, quote doubling and delimiting, and the typed
 * overload first formats each property value with ConvertWithCorrectType. Separator and
 * DefaultEncoding are set once in the constructor and used by every write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Pelnelix.Lib.Text {
    public class CSVWriter {
        public Encoding DefaultEncoding { get; private set; }

        public string Separator { get; private set; }

        public CSVWriter(string separator, Encoding defaultEncoding) {
            Separator = separator;
            DefaultEncoding = defaultEncoding;
        }


        /// <summary>
        /// With append set, FileMode.Append creates the file if it is missing and adds to its end;
        /// otherwise File.Create truncates any existing file.
        /// </summary>
        public void WriteFile(string fullPath, CSVFile csvFile, bool append) {
            Stream m_openfile = null;
            if (append) m_openfile = System.IO.File.Open(fullPath, FileMode.Append);
            else m_openfile = System.IO.File.Create(fullPath);
            this.WriteFile(m_openfile, csvFile);
            m_openfile.Flush();
            m_openfile.Close();
            m_openfile.Dispose();
        }


        /// <summary>
        /// Rows are written in ascending RowNumber and cells in collection order; line starts as
        /// null so the separator goes only between cells, and a row with no cells produces an empty
        /// line.
        /// </summary>
        public void WriteFile(Stream stream, CSVFile csvFile) {
            // The writer is flushed but not disposed, so the caller's stream is still open when
            // this returns.
            TextWriter tw = new StreamWriter(stream, this.DefaultEncoding);
            foreach (CSVRow csvRow in csvFile.Rows.OrderBy(x => x.RowNumber)) {
                String line = null;
                foreach (CSVCell csvCell in csvRow.Cells) {
                    if (line != null) line += this.Separator;
                    line += this.ParsedCell(csvCell.RawValue);
                }
                tw.WriteLine(line);
            }
            tw.Flush();
        }
        
        
        public void WriteFile<T>(Stream stream, List<T> rows, bool writeHeader = true, IFormatProvider culture = null) where T : new() {
            if (culture == null) culture = Thread.CurrentThread.CurrentCulture;
            // The instance is only used to get the type whose public properties are scanned.
            T instance = new T();
            Type type = instance.GetType();
            List<Tuple<PropertyInfo, CSVFieldMemberAttribute>> properties = new List<Tuple<PropertyInfo, CSVFieldMemberAttribute>>();
            PropertyInfo[] propertyinfoArray = type.GetProperties();
            foreach (PropertyInfo propertyInfo in propertyinfoArray) {
                // Inherited attributes are not looked up, only the first CSVFieldMemberAttribute
                // found is used, and properties without one are left out of the output entirely.
                Object[] attributeArray = propertyInfo.GetCustomAttributes(typeof(CSVFieldMemberAttribute), false);
                if (attributeArray != null && attributeArray.Length > 0) {
                    CSVFieldMemberAttribute customCSVFieldAttribute = attributeArray[0] as CSVFieldMemberAttribute;
                    properties.Add(new Tuple<PropertyInfo, CSVFieldMemberAttribute>(propertyInfo, customCSVFieldAttribute));
                }
            }
            // Blank titles are filled with the property name on the attribute object itself, so
            // both the sort and the header below see a title.
            foreach (Tuple<PropertyInfo, CSVFieldMemberAttribute> property in properties)
                if (string.IsNullOrWhiteSpace(property.Item2.HeaderTitle))
                    property.Item2.HeaderTitle = property.Item1.Name;
            // Columns go by ascending Order, with ties broken by title: Order 1 "Name", Order 0
            // "Id" and Order 1 "Age" give Id, Age, Name.
            properties = properties.OrderBy(x => x.Item2.Order).ThenBy(x => x.Item2.HeaderTitle).ToList();
            TextWriter tw = new StreamWriter(stream, this.DefaultEncoding);
            if (writeHeader) {
                String header = string.Empty;
                foreach (Tuple<PropertyInfo, CSVFieldMemberAttribute> property in properties) {
                    String title = null;
                    if (!string.IsNullOrWhiteSpace(property.Item2.HeaderTitle)) title = property.Item2.HeaderTitle;
                    else title = property.Item1.Name;
                    if (!string.IsNullOrEmpty(header)) header += this.Separator;
                    header += this.ParsedCell(title);
                }
                tw.WriteLine(header);
            }
            foreach (T row in rows) {
                String line = null;
                foreach (Tuple<PropertyInfo, CSVFieldMemberAttribute> property in properties) {
                    // A null property value is passed on to the converter as it is.
                    Object value = property.Item1.GetValue(row, null);
                    String sValue = string.Empty;
                    // A null string, a whitespace-only result or any exception while converting
                    // all yield an empty cell, so each row still has one cell per property and
                    // stays aligned with the header.
                    try {
                        sValue = ConvertWithCorrectType(value, property.Item1, culture);
                        if (string.IsNullOrWhiteSpace(sValue))
                            sValue = string.Empty;
                    }
                    catch {
                        sValue = string.Empty;
                    }
                    if (line != null) line += this.Separator;
                    line += this.ParsedCell(sValue);
                }
                tw.WriteLine(line);
            }
            tw.Flush();
        }


        /// <summary>
        /// Writes the rows to a file, creating it or appending to it
        /// </summary>
        /// <typeparam name="T">Row type</typeparam>
        /// <param name="fullPath">Path of the file</param>
        /// <param name="rows">Rows to write</param>
        /// <param name="append">True to append to an existing file</param>
        /// <param name="writeHeader">True to write the header line</param>
        /// <param name="culture">Culture used to format values</param>
        public void WriteFile<T>(String fullPath, List<T> rows, bool append, bool writeHeader = true, IFormatProvider culture = null) where T : new() {
            // Same open rules as the CSVFile path overload: append creates the file if missing,
            // otherwise an existing file is truncated.
            Stream m_openfile = null;
            if (append) m_openfile = System.IO.File.Open(fullPath, FileMode.Append);
            else m_openfile = System.IO.File.Create(fullPath);
            this.WriteFile<T>(m_openfile, rows, writeHeader, culture);
            m_openfile.Flush();
            m_openfile.Close();
            m_openfile.Dispose();
        }


        /// <summary>
        /// Formatting is chosen by the lower-cased full type name. Integer types, byte, sbyte and
        /// char use ToString() without the culture argument, while float, double, decimal, DateTime
        /// and TimeSpan use it; for example, double 1.5 with a culture whose decimal separator is a
        /// comma gives "1,5". Booleans become "true" or "false", and any other type, such as an
        /// enum or a nullable, goes through Convert.ToString with the culture.
        /// </summary>
        private String ConvertWithCorrectType(Object value, PropertyInfo propertyInfo, IFormatProvider culture) {
            String result = null;
            String typeName = propertyInfo.PropertyType.FullName;
            switch (typeName.ToLower().Trim()) {
                case "system.string":
                    result = (String)value;
                    break;
                case "system.uint16":
                    result = ((ushort)value).ToString();
                    break;
                case "system.int16":
                    result = ((Int16)value).ToString();
                    break;
                case "system.uint64":
                    result = ((UInt64)value).ToString();
                    break;
                case "system.int64":
                    result = ((Int64)value).ToString();
                    break;
                case "system.uint32":
                    result = ((UInt32)value).ToString();
                    break;
                case "system.int32":
                    result = ((Int32)value).ToString();
                    break;
                case "system.single":
                    result = ((Single)value).ToString(culture);
                    break;
                case "system.double":
                    result = ((Double)value).ToString(culture);
                    break;
                case "system.decimal":
                    result = ((Decimal)value).ToString(culture);
                    break;
                case "system.byte":
                    result = ((Byte)value).ToString();
                    break;
                case "system.sbyte":
                    result = ((SByte)value).ToString();
                    break;
                case "system.char":
                    result = ((Char)value).ToString();
                    break;
                case "system.object":
                    result = Convert.ToString(value);
                    break;
                case "system.boolean":
                    result = ((Boolean)value).ToString().ToLower();
                    break;
                case "system.datetime":
                    result = ((DateTime)value).ToString(culture);
                    break;
                case "system.timespan":
                    // The "G" format always includes days, so 1 day 2 hours becomes
                    // "1:02:00:00.0000000".
                    result = ((TimeSpan)value).ToString("G", culture);
                    break;
                default:
                    result = Convert.ToString(value, culture);
                    break;
            }
            return result;
        }

        
        /// <summary>
        /// Null becomes an empty cell and CR and LF characters are dropped. The cell is wrapped in
        /// quotes when it contains the separator, or when it differs from the input after quote
        /// doubling or line-break removal. With separator ";", 1;2 becomes "1;2", a"b becomes
        /// "a""b", and x followed by a newline and y becomes "xy" in quotes.
        /// </summary>
        private String ParsedCell(String cellValue) {
            if (cellValue == null) cellValue = string.Empty;
            String result = string.Empty;
            String sValue = cellValue;
            sValue = sValue.Replace("\r", string.Empty).Replace("\n", string.Empty); // Ignore any cr/lf
            bool needDelimiters = false;
            // An empty Separator is contained in every string, so then every cell is quoted.
            if (sValue.Contains(this.Separator)) needDelimiters = true;
            sValue = sValue.Replace("\"", "\"\"");
            if (sValue != cellValue) needDelimiters = true;
            if (needDelimiters)
                result = string.Format("\"{0}\"", sValue);
            else
                result = sValue;
            return result;
        }
    }
}
