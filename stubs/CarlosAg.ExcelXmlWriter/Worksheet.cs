// Stand-in for the CarlosAg.ExcelXmlWriter library, which no registry here serves: a worksheet's
// table (columns, rows, cells) and how it is written as SpreadsheetML.
using System.Collections.Generic;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    public class Worksheet
    {
        private readonly string name;

        internal Worksheet(string name) { this.name = name; }

        public WorksheetTable Table { get; } = new WorksheetTable();

        internal void Write(XmlWriter w)
        {
            Workbook.Start(w, "Worksheet");
            Workbook.Attr(w, "Name", name);
            Workbook.Start(w, "Table");
            foreach (WorksheetColumn column in Table.Columns.Items)
            {
                Workbook.Start(w, "Column");
                Workbook.Attr(w, "Width", XmlConvert.ToString(column.Width));
                w.WriteEndElement();
            }
            foreach (WorksheetRow row in Table.Rows.Items)
                row.Write(w);
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }

    public class WorksheetTable
    {
        public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();
        public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
    }

    public class WorksheetColumn
    {
        internal readonly int Width;

        public WorksheetColumn(int width) { Width = width; }
    }

    public class WorksheetColumnCollection
    {
        internal readonly List<WorksheetColumn> Items = new List<WorksheetColumn>();

        public void Add(WorksheetColumn column) { Items.Add(column); }
    }

    public class WorksheetRowCollection
    {
        internal readonly List<WorksheetRow> Items = new List<WorksheetRow>();

        public WorksheetRow Add() { return Workbook.Added(Items, new WorksheetRow()); }
    }

    public class WorksheetRow
    {
        public int Height { get; set; }
        public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();

        internal void Write(XmlWriter w)
        {
            Workbook.Start(w, "Row");
            if (Height > 0)
                Workbook.Attr(w, "Height", XmlConvert.ToString(Height));
            foreach (WorksheetCell cell in Cells.Items)
                cell.Write(w);
            w.WriteEndElement();
        }
    }

    public class WorksheetCellCollection
    {
        internal readonly List<WorksheetCell> Items = new List<WorksheetCell>();

        public void Add(WorksheetCell cell) { Items.Add(cell); }

        public WorksheetCell Add() { return Workbook.Added(Items, new WorksheetCell()); }
    }

    public class WorksheetCell
    {
        public WorksheetCell() { }

        public WorksheetCell(string text, string styleID)
        {
            Data.Text = text;
            StyleID = styleID;
        }

        public string StyleID { get; set; }
        public int MergeAcross { get; set; }
        public WorksheetData Data { get; } = new WorksheetData();

        internal void Write(XmlWriter w)
        {
            Workbook.Start(w, "Cell");
            if (!string.IsNullOrEmpty(StyleID))
                Workbook.Attr(w, "StyleID", StyleID);
            if (MergeAcross > 0)
                Workbook.Attr(w, "MergeAcross", XmlConvert.ToString(MergeAcross));
            // This stub writes every cell that has text as Type String, so numbers and dates land
            // in the sheet as text. The library's WorksheetData also carries a data type, such as
            // Number or DateTime, and writes that type instead.
            if (Data.Text != null)
            {
                Workbook.Start(w, "Data");
                Workbook.Attr(w, "Type", "String");
                w.WriteString(Data.Text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }

    public class WorksheetData
    {
        public string Text { get; set; }
    }
}
