/*
 * Tests the Pelnelix CSV writer and reader and the text Parser. Objects map to columns through
 * CSVFieldMember attributes: Order sets each column's position and HeaderTitle its header text.
 * The facts write lists of such objects to a file or a stream, parse them back, and compare cells
 * or objects. Rows can also be built by hand with ParseCSVLine and added with AddSubRow, header
 * line first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Pelnelix.Lib.Text;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class CsvTests
    {
        /// <summary>
        /// The header text comes from HeaderTitle where it is set and from the property name
        /// otherwise, which gives Name;Years;Active.
        /// </summary>
        public class Person
        {
            [CSVFieldMember(Order = 0)]
            public string Name { get; set; }
            [CSVFieldMember(Order = 1, HeaderTitle = "Years")]
            public int Age { get; set; }
            [CSVFieldMember(Order = 2)]
            public bool Active { get; set; }
        }

        [Fact]
        public void ObjectsWrittenToAFileAreReadBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                // The first name contains the separator, so it must be quoted to survive. The
                // second person leaves Name empty and Active at false.
                var people = new List<Person> { new Person { Name = "Ann; B", Age = 30, Active = true }, new Person { Name = "", Age = 4 } };
                new CSVWriter(";", Encoding.UTF8).WriteFile(path, people, false);
                CSVFile file = new CSVReader(";", Encoding.UTF8).ParseFile(path);
                Assert.Equal(new[] { "Name", "Years", "Active" }, file.HeaderRow.Cells.Select(c => c.RawValue));
                List<Person> read = file.ToObject<Person>();
                Assert.Equal(new[] { "Ann; B", "" }, read.Select(p => p.Name));
                Assert.Equal(new[] { 30, 4 }, read.Select(p => p.Age));
                Assert.Equal(new[] { true, false }, read.Select(p => p.Active));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LeadingEmptyCellsAreWritten()
        {
            var row = new CSVRow();
            foreach (string v in new[] { "", "1", "x" })
                row.Cells.Add(new CSVCell { RawValue = v });
            var file = new CSVFile();
            file.Rows.Add(row);
            var ms = new MemoryStream();
            // The encoding writes no BOM, so the decoded text starts with the empty first cell and
            // has no leading U+FEFF. TrimEnd then removes only the line break.
            new CSVWriter(";", new UTF8Encoding(false)).WriteFile(ms, file);
            Assert.Equal(";1;x", Encoding.UTF8.GetString(ms.ToArray()).TrimEnd());
        }

        public class Visit
        {
            [CSVFieldMember(Order = 0)]
            public int? Floor { get; set; }
            [CSVFieldMember(Order = 1)]
            public System.DayOfWeek Day { get; set; }
            [CSVFieldMember(Order = 2)]
            public string Note { get; set; }
        }

        [Fact]
        public void NullableAndEnumValuesAreWrittenAndReadBackAndLineBreaksAreDroppedFromCells()
        {
            var ms = new MemoryStream();
            // On writing, the carriage return and line feed inside the note are removed and the
            // cell is quoted, which gives "liftbroken". The enum is written by name and the
            // nullable by its value.
            var visits = new List<Visit> { new Visit { Floor = 3, Day = System.DayOfWeek.Monday, Note = "lift\rbroken\n" } };
            new CSVWriter(";", new UTF8Encoding(false)).WriteFile(ms, visits, false);
            string line = Encoding.UTF8.GetString(ms.ToArray());
            Assert.Equal("3;Monday;\"liftbroken\"" + System.Environment.NewLine, line);

            var reader = new CSVReader(";", Encoding.UTF8);
            var file = new CSVFile();
            // The header is parsed by hand as row 0, and the written line, without its line break,
            // as row 1.
            file.AddSubRow(reader.ParseCSVLine("Floor;Day;Note", 0));
            file.AddSubRow(reader.ParseCSVLine(line.TrimEnd(), 1));
            Visit read = file.ToObject<Visit>().Single();
            Assert.Equal(3, read.Floor);
            Assert.Equal(System.DayOfWeek.Monday, read.Day);
        }

        [Fact]
        public void TabSeparatorSplitsTheLine()
        {
            CSVRow row = new CSVReader("\t", Encoding.UTF8).ParseCSVLine("a\tb\tc");
            Assert.Equal(new[] { "a", "b", "c" }, row.Cells.Select(c => c.RawValue));
        }

        [Fact]
        public void RowsWithAnotherCellCountAreLeftOutOfTheObjects()
        {
            var reader = new CSVReader(";", Encoding.UTF8);
            var file = new CSVFile();
            file.AddSubRow(reader.ParseCSVLine("Name;Years;Active", 0));
            // Inside a quoted cell, doubled quotes stand for one quote, and "si" is accepted as
            // true.
            file.AddSubRow(reader.ParseCSVLine("\"say \"\"hi\"\"\";5;si", 1));
            file.AddSubRow(reader.ParseCSVLine("short", 2));
            // The one-cell row does not match the three-cell header and is counted as one warning.
            // ToObject skips it by default; with false it is mapped too, which gives two objects.
            Assert.Equal(1, file.WarnNumer);
            Person p = file.ToObject<Person>().Single();
            Assert.Equal("say \"hi\"", p.Name);
            Assert.True(p.Active);
            Assert.Equal(2, file.ToObject<Person>(false).Count);
        }

        [Fact]
        public void ParserReadsTokensAndSections()
        {
            // FindSection matches without regard to case and leaves the parser at the start of
            // that section, so the next tokens come from [two]. ParseInt keeps the minus sign, and
            // ParseString drops the quotes.
            var parser = new Parser("[one]\r\nx = 1\r\n[two]\r\nname = -42 \"hello world\"");
            Assert.True(parser.FindSection("TWO"));
            string id, text;
            int number;
            Assert.True(parser.ParseIdentifier(out id));
            Assert.Equal("name", id);
            Assert.True(parser.SkipChar('='));
            Assert.True(parser.ParseInt(out number));
            Assert.Equal(-42, number);
            Assert.True(parser.ParseString(out text));
            Assert.Equal("hello world", text);
            Assert.False(parser.FindSection("three"));
        }
    }
}
