/*
 * Checks the separated and the fixed-length text exporters on a two-row table with a string Name
 * and a double Qty; the second row has a null Name. Export points an exporter at a file inside a
 * new random folder, writes UTF-8 without a byte order mark, reads the lines back and deletes the
 * folder. Each call therefore sees only its own output.
 */
using System.Data;
using System.IO;
using System.Text;
using Pelnelix.Lib.File;
using Xunit;
using Align = Pelnelix.Lib.File.TXTFixedLengthExporter.TXTFixedLengthFieldMappingInfo.Alignment;

namespace SWSuite.Tests.Lib
{
    public class TxtExporterTests
    {
        private static DataTable Table()
        {
            var dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Qty", typeof(double));
            dt.Rows.Add("a", 12.5);
            dt.Rows.Add(null, 3.0);
            return dt;
        }

        private static string[] Export(Pelnelix.Lib.BaseClasses.TXTFileExporter exporter)
        {
            // The random folder is not created here; the lines read back show that Export creates
            // it.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "out.txt");
            exporter.FullFileName = path;
            // Without a byte order mark the first line compares equal to the expected header text.
            exporter.Encoding = new UTF8Encoding(false);
            try
            {
                exporter.Export();
                return System.IO.File.ReadAllLines(path);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void SeparatedExportWritesHeaderAndRows()
        {
            var exporter = new TXTSeparatedFileExporter { DataTable = Table(), ElaboratesNotMappedFields = true, DecimalSeparator = ',' };
            exporter.FieldsMapping.Add(new TXTSeparatedFileExporter.FieldMappingInfo("Qty", "Amount"));
            // The mapped column comes first under its target name, then the unmapped one under its
            // own name. DecimalSeparator turns 12.5 into '12,5', 3.0 is written as '3', and the
            // null Name becomes an empty field.
            Assert.Equal(new[] { "Amount;Name", "12,5;a", "3;" }, Export(exporter));
        }

        [Fact]
        public void SeparatedValuesHoldingTheSeparatorAreQuoted()
        {
            DataTable table = Table();
            table.Rows[0]["Name"] = "a;\"b\"";
            var exporter = new TXTSeparatedFileExporter { DataTable = table, ElaboratesNotMappedFields = true, DecimalSeparator = ',' };
            exporter.FieldsMapping.Add(new TXTSeparatedFileExporter.FieldMappingInfo("Qty", "Amount"));
            // A value holding ';' or quotes is wrapped in quotes, and its inner quotes are
            // doubled.
            Assert.Equal(new[] { "Amount;Name", "12,5;\"a;\"\"b\"\"\"", "3;" }, Export(exporter));
        }

        [Fact]
        public void SeparatedExportWithoutMappingsWritesNothing()
        {
            var exporter = new TXTSeparatedFileExporter { DataTable = Table(), FullFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };
            exporter.Export();
            // With no mappings and unmapped fields not included, no file is created.
            Assert.False(System.IO.File.Exists(exporter.FullFileName));
        }

        [Fact]
        public void FixedLengthExportPadsEachColumn()
        {
            var exporter = new TXTFixedLengthExporter { DataTable = Table(), WriteSeparator = true, Separator = "|" };
            exporter.AddMapping("Name", 5, Align.Left);
            // The second mapping picks column 1 (Qty) by index and names its header 'Q'. Values
            // are padded to the width on the side the alignment gives and joined by the separator,
            // so 'a' and 12.5 give 'a    |  12.5'.
            exporter.AddMapping(1, 6, Align.Right, "Q");
            Assert.Equal(new[] { "Name |     Q", "a    |  12.5", "     |     3" }, Export(exporter));
        }

        [Fact]
        public void FixedLengthNumbersAreFilledWithZeros()
        {
            // With WriteHeader false only the data lines are written.
            var exporter = new TXTFixedLengthExporter { DataTable = Table(), WriteHeader = false };
            var qty = exporter.AddMapping("Qty", 8, Align.Right);
            qty.UseNumericFieldFormat = true;
            // Five integer digits, the separator and two decimals make eight characters, the
            // mapped width, so 12.5 becomes 00012,50.
            qty.IntegerPartNChar = 5;
            qty.DecimalPartNChar = 2;
            qty.DecimalSeparator = ",";
            Assert.Equal(new[] { "00012,50", "00003,00" }, Export(exporter));

            DataTable table = Table();
            table.Rows[0]["Qty"] = -12.5;
            exporter.DataTable = table;
            // The minus sign takes one of the five integer places: -12.5 becomes -0012,50, still
            // eight characters wide.
            Assert.Equal(new[] { "-0012,50", "00003,00" }, Export(exporter));
        }
    }
}
