// Stand-in for the CarlosAg.ExcelXmlWriter library, which no registry here serves: only the members
// Quick Dislipidemie 2 calls. Save writes a SpreadsheetML 2003 workbook (XML Spreadsheet).
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class Workbook
    {
        internal const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public WorksheetStyleCollection Styles { get; } = new WorksheetStyleCollection();
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        internal static T Added<T>(List<T> items, T item)
        {
            items.Add(item);
            return item;
        }

        internal static void Start(XmlWriter w, string name) { w.WriteStartElement("", name, Ss); }

        internal static void Attr(XmlWriter w, string name, string value) { w.WriteAttributeString("ss", name, Ss, value); }

        /// <summary>
        /// Only Save to a file path is offered here, while the library's Workbook can also save to
        /// a Stream.
        /// </summary>
        public void Save(string path)
        {
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                Start(w, "Workbook");
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                Start(w, "Styles");
                foreach (WorksheetStyle style in Styles.Items)
                    style.Write(w);
                w.WriteEndElement();
                foreach (Worksheet sheet in Worksheets.Items)
                    sheet.Write(w);
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }
    }

    public class WorksheetStyleCollection
    {
        internal readonly List<WorksheetStyle> Items = new List<WorksheetStyle>();

        public WorksheetStyle Add(string id) { return Workbook.Added(Items, new WorksheetStyle(id)); }
    }

    public class WorksheetCollection
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public Worksheet Add(string name) { return Workbook.Added(Items, new Worksheet(name)); }
    }
}
