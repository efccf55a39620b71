// Stand-in for the CarlosAg.ExcelXmlWriter library, which no registry here serves: cell styles
// (font, alignment, fill, borders) and how they are written as SpreadsheetML.
using System.Collections.Generic;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    /// <summary>
    /// These enums hold only the values the program uses. The library's have more, for example
    /// Right for horizontal alignment and Center or Bottom for vertical alignment.
    /// </summary>
    public enum StyleHorizontalAlignment { Automatic, Left, Center, JustifyDistributed }

    public enum StyleVerticalAlignment { Automatic, Top }

    public enum StyleInteriorPattern { NotSet, Solid }

    public enum StylePosition { Left, Top, Right, Bottom }

    public enum LineStyleOption { NotSet, Continuous }

    public class WorksheetStyle
    {
        private readonly string id;

        internal WorksheetStyle(string id) { this.id = id; }

        public WorksheetStyleFont Font { get; } = new WorksheetStyleFont();
        public WorksheetStyleAlignment Alignment { get; } = new WorksheetStyleAlignment();
        public WorksheetStyleInterior Interior { get; } = new WorksheetStyleInterior();
        public WorksheetStyleBorderCollection Borders { get; } = new WorksheetStyleBorderCollection();

        internal void Write(XmlWriter w)
        {
            Workbook.Start(w, "Style");
            Workbook.Attr(w, "ID", id);

            Workbook.Start(w, "Alignment");
            if (Alignment.Horizontal != StyleHorizontalAlignment.Automatic)
                Workbook.Attr(w, "Horizontal", Alignment.Horizontal.ToString());
            if (Alignment.Vertical != StyleVerticalAlignment.Automatic)
                Workbook.Attr(w, "Vertical", Alignment.Vertical.ToString());
            if (Alignment.WrapText)
                Workbook.Attr(w, "WrapText", "1");
            w.WriteEndElement();

            Workbook.Start(w, "Borders");
            foreach (KeyValuePair<StylePosition, LineStyleOption> border in Borders.Items)
            {
                if (border.Value == LineStyleOption.NotSet)
                    continue;
                Workbook.Start(w, "Border");
                Workbook.Attr(w, "Position", border.Key.ToString());
                Workbook.Attr(w, "LineStyle", border.Value.ToString());
                // Every border that is not NotSet gets weight 1, whatever it was added with, so in
                // SpreadsheetML each drawn border is a thin line.
                Workbook.Attr(w, "Weight", "1");
                w.WriteEndElement();
            }
            w.WriteEndElement();

            Workbook.Start(w, "Font");
            if (Font.FontName != null)
                Workbook.Attr(w, "FontName", Font.FontName);
            if (Font.Size > 0)
                Workbook.Attr(w, "Size", XmlConvert.ToString(Font.Size));
            if (Font.Bold)
                Workbook.Attr(w, "Bold", "1");
            if (Font.Italic)
                Workbook.Attr(w, "Italic", "1");
            if (Font.Color != null)
                Workbook.Attr(w, "Color", Font.Color);
            w.WriteEndElement();

            Workbook.Start(w, "Interior");
            if (Interior.Color != null)
                Workbook.Attr(w, "Color", Interior.Color);
            if (Interior.Pattern != StyleInteriorPattern.NotSet)
                Workbook.Attr(w, "Pattern", Interior.Pattern.ToString());
            w.WriteEndElement();

            w.WriteEndElement();
        }
    }

    public class WorksheetStyleFont
    {
        public string FontName { get; set; }
        public int Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public string Color { get; set; }
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment Horizontal { get; set; }
        public StyleVerticalAlignment Vertical { get; set; }
        public bool WrapText { get; set; }
    }

    public class WorksheetStyleInterior
    {
        public string Color { get; set; }
        public StyleInteriorPattern Pattern { get; set; }
    }

    public class WorksheetStyleBorderCollection
    {
        internal readonly List<KeyValuePair<StylePosition, LineStyleOption>> Items =
            new List<KeyValuePair<StylePosition, LineStyleOption>>();

        public void Add(StylePosition position, LineStyleOption lineStyle)
        {
            Items.Add(new KeyValuePair<StylePosition, LineStyleOption>(position, lineStyle));
        }
    }
}
