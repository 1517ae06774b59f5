/*
 * Holds the text of one cell, as CSVReader stores it.
 */
namespace Pelnelix.Lib.Text
{
    public class CSVCell
    {
        public string RawValue { get; set; }
    }
}
