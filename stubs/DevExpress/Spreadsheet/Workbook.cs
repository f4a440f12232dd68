// Stand-in for DevExpress.Spreadsheet (DevExpress Office File API, not served): a workbook loaded from an .xlsx
// file (an Office Open XML package read with System.IO.Compression), whose cells give their text.
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// A workbook: its worksheets by name.
    /// </summary>
    public class Workbook
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace PackageRelationships = "http://schemas.openxmlformats.org/package/2006/relationships";

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        /// <summary>
        /// Reads the worksheets of an .xlsx file: the text of each cell (shared, inline or as written).
        /// </summary>
        public void LoadDocument(string fileName)
        {
            Worksheets.Clear();
            using (var package = ZipFile.OpenRead(fileName))
            {
                XDocument Part(string path) => package.GetEntry(path) is ZipArchiveEntry entry ? XDocument.Load(entry.Open()) : null;
                var shared = Part("xl/sharedStrings.xml")?.Root.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList()
                    ?? new List<string>();
                var targets = Part("xl/_rels/workbook.xml.rels").Root.Elements(PackageRelationships + "Relationship")
                    .ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target"));
                foreach (var sheet in Part("xl/workbook.xml").Root.Descendants(Main + "sheet"))
                {
                    var target = targets[(string)sheet.Attribute(Relationships + "id")].TrimStart('/');
                    var worksheet = new Worksheet((string)sheet.Attribute("name"));
                    foreach (var cell in Part(target.StartsWith("xl/") ? target : "xl/" + target).Root.Descendants(Main + "c"))
                    {
                        var type = (string)cell.Attribute("t");
                        var value = type == "inlineStr" ? string.Concat(cell.Descendants(Main + "t").Select(t => t.Value)) : (string)cell.Element(Main + "v");
                        if (type == "s" && value != null)
                            value = shared[int.Parse(value)];
                        worksheet.Cells.Set((string)cell.Attribute("r"), value);
                    }
                    Worksheets.Add(worksheet);
                }
            }
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet this[string name] => this.FirstOrDefault(w => w.Name == name);
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public CellRange Cells { get; } = new CellRange();
    }

    /// <summary>
    /// The cells of a worksheet, by row and column index (from 0).
    /// </summary>
    public class CellRange
    {
        private readonly Dictionary<(int, int), string> _texts = new Dictionary<(int, int), string>();

        public Cell this[int rowIndex, int columnIndex] =>
            new Cell(_texts.TryGetValue((rowIndex, columnIndex), out var text) ? text : string.Empty);

        /// <summary>
        /// Sets the text of a cell named by its reference (as "B3").
        /// </summary>
        internal void Set(string reference, string text)
        {
            int column = 0, i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++)
                column = column * 26 + char.ToUpperInvariant(reference[i]) - 'A' + 1;
            _texts[(int.Parse(reference.Substring(i)) - 1, column - 1)] = text ?? string.Empty;
        }
    }

    public class Cell
    {
        internal Cell(string displayText)
        {
            DisplayText = displayText;
        }

        public string DisplayText { get; }
    }
}
