/*
 * Turns CSV text into CSVFile, CSVRow and CSVCell objects, using a configurable separator string
 * and encoding. ParseCSVLine splits one line into cells with the Parser helper. ParseFile and
 * ParseHeader pass it lines numbered from 0, so row 0 becomes the header row. When parsing a line
 * throws, the line is kept as an error row holding the exception and the raw text, and reading
 * goes on. Once the rows are read, ComputeRowWarns flags each row whose cell count differs from
 * the header's.
 */
using System;
using System.IO;
using System.Text;

namespace Pelnelix.Lib.Text
{
    public class CSVReader
    {
        public CSVReader(string separator, Encoding defaultEncoding)
        {
            Separator = separator;
            DefaultEncoding = defaultEncoding;
        }

        /// <summary>
        /// Restituisce l'encode da utilizzare di default
        /// </summary>
        public Encoding DefaultEncoding { get; private set; }

        /// <summary>
        /// Restituisce il separatore utilizzato
        /// </summary>
        public string Separator { get; private set; }

        public CSVRow ParseCSVLine(string line, int rowNumber = 0)
        {
            var row = new CSVRow()
            {
                RowNumber = rowNumber
            };
            var parser = new Parser(line);
            // Each pass adds at least one cell and moves parser.Start forward, until the end of
            // the line is reached.
            while (parser.Start < parser.Stop)
            {
                string value = "";
                if (parser.ParseString(out value))
                {
                    string value2 = null;
                    // Strings returned back to back are joined with one quote character: pieces ab
                    // and cd give the cell value ab"cd.
                    while (parser.ParseString(out value2))
                    {
                        value += "\"";
                        value += value2;
                    }
                    row.Cells.Add(new CSVCell()
                    {
                        RawValue = value
                    });
                    // After a quoted cell, either a separator follows or the line must end.
                    if (!parser.SkipText(Separator))
                    {
                        parser.SkipEol();
                    }
                }
                else
                {
                    int start = parser.Start;
                    // An unquoted cell runs up to the next separator, and its text is cut from the
                    // line between the two positions.
                    if (parser.FindText(Separator))
                    {
                        int stop = parser.Start;
                        row.Cells.Add(new CSVCell()
                        {
                            RawValue = line.Substring(start, stop - start)
                        });
                        parser.SkipText(Separator.Length);
                        // A trailing separator means an empty last cell: a,b, yields three cells,
                        // a, b and an empty one.
                        if (parser.Start == parser.Stop)
                        {
                            row.Cells.Add(new CSVCell()
                            {
                                RawValue = string.Empty
                            });
                        }
                    }
                    else
                    {
                        // With no separator left, the rest of the line is the last cell.
                        parser.FindEol();
                        int stop = parser.Start;
                        row.Cells.Add(new CSVCell()
                        {
                            RawValue = line.Substring(start, stop - start)
                        });
                    }
                }
            }
            // Rows parsed without an exception are marked as not in error; the catch blocks below
            // create error rows instead.
            row.IsError = false;
            row.OriginalLineValue = line;
            return row;
        }

        /// <summary>
        /// Restituisce un oggetto CSVFile che rappresenta la sola intestazione del file csv
        /// usa il filepath come parametro
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public CSVFile ParseHeader(string fullPath)
        {
            var file = new CSVFile();
            using (var reader = new StreamReader(fullPath, DefaultEncoding))
            {
                int j = 0;
                var line = string.Empty;
                while (reader.Peek() >= 0)
                {
                    line = reader.ReadLine();
                    try
                    {
                        // This error handling mirrors ParseFile, so the header row can be an error
                        // row too.
                        file.Rows.Add(ParseCSVLine(line, j));
                    }
                    catch (Exception ex)
                    {
                        file.Rows.Add(new CSVRow()
                        {
                            RowNumber = j,
                            IsError = true,
                            ErrorDetail = ex,
                            OriginalLineValue = line
                        });
                    }

                    j++;
                    // The loop stops after the first line, so only row 0, the header, is read.
                    break;
                }

                reader.Close();
            }

            // ComputeRowWarns takes the first row numbered 0, so an empty file, which has no such
            // row, makes it throw InvalidOperationException.
            file.ComputeRowWarns();
            return file;
        }

        /// <summary>
        /// Restituisce un oggetto CSVFile che rappresenta il file csv
        /// usa il filepath come parametro
        /// NB! LA LETTURA DEL FILE è CONDIVISA
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public CSVFile ParseFile(string fullPath)
        {
            CSVFile file = new CSVFile();
            // Opening with FileShare.Read lets other processes read the file at the same time but
            // not write to it.
            using (var fs = System.IO.File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fs, DefaultEncoding))
            {
                int j = 0;
                string line;
                while (reader.Peek() >= 0)
                {
                    line = reader.ReadLine();
                    try
                    {
                        file.Rows.Add(ParseCSVLine(line, j));
                    }
                    catch (Exception ex)
                    {
                        file.Rows.Add(new CSVRow()
                        {
                            RowNumber = j,
                            IsError = true,
                            ErrorDetail = ex,
                            OriginalLineValue = line
                        });
                    }

                    j++;
                }

                reader.Close();
                fs.Close();
            }

            // As in ParseHeader, this call throws when the file has no lines, because there is no
            // header row.
            file.ComputeRowWarns();
            return file;
        }
    }
}
