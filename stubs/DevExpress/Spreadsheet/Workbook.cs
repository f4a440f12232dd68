// Stand-in for DevExpress.Spreadsheet (DevExpress Office File API, not served): the workbook members the project
// calls, reading the cell texts of an .xlsx file (shared, inline and plain values) over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Spreadsheet
{
    public class Workbook : IDisposable
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void LoadDocument(string fileName)
        {
            Worksheets.Clear();
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                XDocument Read(string path) => zip.GetEntry(path) is ZipArchiveEntry entry ? XDocument.Load(entry.Open()) : null;

                List<string> sharedStrings = Read("xl/sharedStrings.xml")?.Root.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList() ?? new List<string>();
                Dictionary<string, string> targets = Read("xl/_rels/workbook.xml.rels").Root.Elements()
                    .ToDictionary(r => (string)r.Attribute("Id"), r => "xl/" + ((string)r.Attribute("Target")).TrimStart('/').Replace("xl/", string.Empty));
                foreach (XElement sheet in Read("xl/workbook.xml").Root.Descendants(Main + "sheet"))
                {
                    var worksheet = new Worksheet((string)sheet.Attribute("name"));
                    foreach (XElement cell in Read(targets[(string)sheet.Attribute(Relationships + "id")]).Descendants(Main + "c"))
                    {
                        string type = (string)cell.Attribute("t");
                        string text = type == "inlineStr" ? string.Concat(cell.Descendants(Main + "t").Select(t => t.Value)) : (string)cell.Element(Main + "v");
                        worksheet.Cells.Set((string)cell.Attribute("r"), type == "s" ? sharedStrings[int.Parse(text)] : text);
                    }
                    Worksheets.Add(worksheet);
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        /// <summary>The sheet of the name, or null.</summary>
        public Worksheet this[string name] => this.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public CellCollection Cells { get; } = new CellCollection();
    }

    public class CellCollection
    {
        private readonly Dictionary<(int, int), Cell> _cells = new Dictionary<(int, int), Cell>();

        /// <summary>The cell at the zero-based row and column (an empty one where the file has none).</summary>
        public Cell this[int row, int column] => _cells.TryGetValue((row, column), out Cell cell) ? cell : new Cell(null);

        /// <summary>Sets the text of the cell at a reference such as "B3".</summary>
        internal void Set(string reference, string text)
        {
            int column = 0, i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++)
            {
                column = column * 26 + char.ToUpperInvariant(reference[i]) - 'A' + 1;
            }
            _cells[(int.Parse(reference.Substring(i)) - 1, column - 1)] = new Cell(text);
        }
    }

    public class Cell
    {
        public Cell(string text)
        {
            DisplayText = text ?? string.Empty;
        }

        public string DisplayText { get; }
    }
}
