// Stand-in for the Syncfusion.XlsIO object model (IWorkbook, IWorksheet, IRange, IPageSetup...):
// cell values as read by ExcelDataReader, page setup values kept for the PDF and image renderers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.XlsIO
{
    public enum ExcelPageOrientation
    {
        Portrait,
        Landscape
    }

    public enum ExcelPaperSize
    {
        PaperA2,
        PaperA3,
        PaperA4,
        PaperA5,
        PaperB4,
        PaperB5
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void Close();
        void SaveAsHtml(Stream stream, HtmlSaveOptions saveOptions);
    }

    public interface IWorksheets : IEnumerable<IWorksheet>
    {
        IWorksheet this[int index] { get; }
        int Count { get; }
        IWorksheet AddCopy(IWorksheet sheet);
    }

    public interface IWorksheet
    {
        string Name { get; }
        IRange[] Rows { get; }
        IChartShapes Charts { get; }
        IPageSetup PageSetup { get; }
        IHPageBreaks HPageBreaks { get; }
        IRange UsedRange { get; }
        IRange Range { get; }
        IRange this[int row, int column] { get; }
        void SaveAsHtml(Stream stream, HtmlSaveOptions saveOptions);
        Image ConvertToImage(int firstRow, int firstColumn, int lastRow, int lastColumn);
        void Remove();
    }

    public interface IChartShapes
    {
        int Count { get; }
    }

    public interface IPageSetup
    {
        ExcelPaperSize PaperSize { get; set; }
        double LeftMargin { get; set; }
        double RightMargin { get; set; }
        double TopMargin { get; set; }
        double BottomMargin { get; set; }
        bool CenterHorizontally { get; set; }
        ExcelPageOrientation Orientation { get; set; }
        int FitToPagesTall { get; set; }
        int FitToPagesWide { get; set; }
    }

    public interface IHPageBreaks
    {
        void Clear();
        object Add(IRange location);
    }

    public interface IRange
    {
        int LastRow { get; }
        int LastColumn { get; }
        IRange[] Rows { get; }
        IRange[] Columns { get; }
        string DisplayText { get; }
        IRange this[int row, int column] { get; }
        void AutofitColumns();
    }

    public class HtmlSaveOptions
    {
        public enum GetText
        {
            DisplayText
        }

        public GetText TextMode { get; set; }

        // Folder for the images of the export; charts are not drawn, so none are written.
        public string ImagePath { get; set; }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    public class WorkbookImpl : IWorkbook, IWorksheets
    {
        internal readonly List<WorksheetImpl> Sheets = new List<WorksheetImpl>();

        public IWorksheets Worksheets => this;
        public int Count => Sheets.Count;
        public IWorksheet this[int index] => Sheets[index];

        internal WorksheetImpl AddSheet(string name)
        {
            var sheet = new WorksheetImpl(this, name);
            Sheets.Add(sheet);
            return sheet;
        }

        public IWorksheet AddCopy(IWorksheet sheet)
        {
            var source = (WorksheetImpl)sheet;
            var copy = AddSheet(source.Name);
            // Only values, page setup and breaks are copied, not the cell formatting that XlsIO's
            // AddCopy carries over.
            copy.Cells.AddRange(source.Cells.Select(row => (object[])row.Clone()));
            copy.Setup = (PageSetupImpl)source.Setup.Clone();
            copy.Breaks.AddRange(source.Breaks);
            return copy;
        }

        public IEnumerator<IWorksheet> GetEnumerator() => Sheets.Cast<IWorksheet>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Close()
        {
        }

        /// <summary>
        /// saveOptions is not read. Each sheet becomes a plain bordered table of cell texts under
        /// its name, without the styles that XlsIO's HTML export writes.
        /// </summary>
        public void SaveAsHtml(Stream stream, HtmlSaveOptions saveOptions) => HtmlWriter.Write(stream, Sheets);
    }

    public class WorksheetImpl : IWorksheet, IChartShapes, IHPageBreaks
    {
        private readonly WorkbookImpl _workbook;

        // Rows of cell values (null for an empty cell), row 1 first.
        internal readonly List<object[]> Cells = new List<object[]>();
        // Rows that start a new printed page.
        internal readonly List<int> Breaks = new List<int>();
        internal PageSetupImpl Setup = new PageSetupImpl();

        internal WorksheetImpl(WorkbookImpl workbook, string name)
        {
            _workbook = workbook;
            Name = name;
        }

        public string Name { get; }
        public IRange[] Rows => UsedRange.Rows;
        public IChartShapes Charts => this;
        /// <summary>
        /// Charts are never read, so the count is always 0, where XlsIO gives the number of charts
        /// on the sheet.
        /// </summary>
        int IChartShapes.Count => 0;
        public IPageSetup PageSetup => Setup;
        public IHPageBreaks HPageBreaks => this;
        // From the first to the last filled cell, as the library gives it; A1 when the sheet is empty.
        public IRange UsedRange => new RangeImpl(this, FirstRow, FirstColumn, LastRow, LastColumn);
        public IRange Range => UsedRange;
        public IRange this[int row, int column] => new RangeImpl(this, row, column, row, column);

        private int FirstRow => Math.Max(1, Cells.FindIndex(row => !row.All(IsEmpty)) + 1);

        private int FirstColumn => Cells.Select(row => Array.FindIndex(row, value => !IsEmpty(value)) + 1)
            .Where(column => column > 0).DefaultIfEmpty(1).Min();

        internal int LastRow
        {
            get
            {
                int row = Cells.Count;
                while (row > 0 && Cells[row - 1].All(IsEmpty)) row--;
                return row;
            }
        }

        internal int LastColumn
        {
            get
            {
                int last = 0;
                foreach (object[] row in Cells)
                {
                    for (int col = row.Length; col > last; col--)
                    {
                        if (!IsEmpty(row[col - 1]))
                        {
                            last = col;
                            break;
                        }
                    }
                }
                return last;
            }
        }

        private static bool IsEmpty(object value) => value == null || value is string s && s.Length == 0;

        // The cell text as shown: numbers in general format, dates as short dates.
        internal string Text(int row, int column)
        {
            // The cell's number format is not applied, as XlsIO's DisplayText would apply it. A
            // number shows with up to 15 significant digits, so a stored 0.30000000000000004 reads
            // 0.3, and a date at midnight shows as a short date in the current culture.
            if (row < 1 || row > Cells.Count || column < 1 || column > Cells[row - 1].Length) return "";
            object value = Cells[row - 1][column - 1];
            switch (value)
            {
                case null:
                    return "";
                case DateTime date:
                    return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString("g");
                case bool flag:
                    return flag ? "TRUE" : "FALSE";
                case double number:
                    return number.ToString("G15", CultureInfo.InvariantCulture);
                case IFormattable number:
                    return number.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        void IHPageBreaks.Clear() => Breaks.Clear();

        object IHPageBreaks.Add(IRange location)
        {
            Breaks.Add(((RangeImpl)location).Row);
            return location;
        }

        public void SaveAsHtml(Stream stream, HtmlSaveOptions saveOptions) => HtmlWriter.Write(stream, new[] { this });

        public Image ConvertToImage(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            return SheetGrid.DrawImage(this, firstRow, firstColumn, lastRow, lastColumn);
        }

        public void Remove() => _workbook.Sheets.Remove(this);
    }

    public class RangeImpl : IRange
    {
        private readonly WorksheetImpl _sheet;
        // Built once: the program reads Rows.Length and Columns.Length in its loop conditions.
        private IRange[] _rows, _columns;

        internal RangeImpl(WorksheetImpl sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        internal int Row { get; }
        internal int Column { get; }
        public int LastRow { get; }
        public int LastColumn { get; }

        public IRange[] Rows => _rows ?? (_rows = Enumerable.Range(Row, Math.Max(0, LastRow - Row + 1))
            .Select(r => (IRange)new RangeImpl(_sheet, r, Column, r, LastColumn)).ToArray());

        public IRange[] Columns => _columns ?? (_columns = Enumerable.Range(Column, Math.Max(0, LastColumn - Column + 1))
            .Select(c => (IRange)new RangeImpl(_sheet, Row, c, LastRow, c)).ToArray());

        public string DisplayText => _sheet.Text(Row, Column);

        // Cells are addressed from the sheet's top-left corner.
        public IRange this[int row, int column] => _sheet[row, column];

        // The renderers always size columns to their text.
        public void AutofitColumns()
        {
        }
    }

    public class PageSetupImpl : IPageSetup
    {
        public ExcelPaperSize PaperSize { get; set; } = ExcelPaperSize.PaperA4;
        public double LeftMargin { get; set; } = 0.7;
        public double RightMargin { get; set; } = 0.7;
        public double TopMargin { get; set; } = 0.75;
        public double BottomMargin { get; set; } = 0.75;
        public bool CenterHorizontally { get; set; }
        public ExcelPageOrientation Orientation { get; set; }
        public int FitToPagesTall { get; set; }
        // 1 fits all columns across the page width; 0 (not set) leaves the width alone.
        public int FitToPagesWide { get; set; }

        internal object Clone() => MemberwiseClone();

        // Page size in points, turned for landscape.
        internal SizeF PageSize
        {
            get
            {
                SizeF size;
                switch (PaperSize)
                {
                    case ExcelPaperSize.PaperA2: size = new SizeF(1190.55f, 1683.78f); break;
                    case ExcelPaperSize.PaperA3: size = new SizeF(841.89f, 1190.55f); break;
                    case ExcelPaperSize.PaperA5: size = new SizeF(419.53f, 595.28f); break;
                    case ExcelPaperSize.PaperB4: size = new SizeF(728.5f, 1031.81f); break;
                    case ExcelPaperSize.PaperB5: size = new SizeF(515.91f, 728.5f); break;
                    default: size = new SizeF(595.28f, 841.89f); break;
                }
                return Orientation == ExcelPageOrientation.Landscape ? new SizeF(size.Height, size.Width) : size;
            }
        }
    }

    internal static class HtmlWriter
    {
        public static void Write(Stream stream, IEnumerable<WorksheetImpl> sheets)
        {
            var html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html><head><meta charset=\"utf-8\">");
            html.AppendLine("<style>table { border-collapse: collapse; } td { border: 1px solid #999; padding: 2px 6px; }</style>");
            html.AppendLine("</head><body>");
            foreach (WorksheetImpl sheet in sheets)
            {
                html.AppendLine($"<h2>{WebUtility.HtmlEncode(sheet.Name)}</h2>");
                html.AppendLine("<table>");
                int lastRow = sheet.LastRow, lastColumn = sheet.LastColumn;
                for (int row = 1; row <= lastRow; row++)
                {
                    html.Append("<tr>");
                    for (int col = 1; col <= lastColumn; col++)
                    {
                        html.Append("<td>").Append(WebUtility.HtmlEncode(sheet.Text(row, col))).Append("</td>");
                    }
                    html.AppendLine("</tr>");
                }
                html.AppendLine("</table>");
            }
            html.AppendLine("</body></html>");
            byte[] bytes = new UTF8Encoding(false).GetBytes(html.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
