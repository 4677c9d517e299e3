// Stand-in for Syncfusion.DocIO (FormatType) and Syncfusion.DocIO.DLS (WordDocument, ImageType):
// a document held as its paragraphs' text; .docx family read and written with DocumentFormat.OpenXml,
// .txt, .rtf and .html read as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Syncfusion.OfficeChart;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Automatic,
        Doc,
        Docx,
        Docm,
        Dotm,
        Rtf,
        Txt,
        Html
    }
}

namespace Syncfusion.DocIO.DLS
{
    using Syncfusion.DocIO;

    public enum ImageType
    {
        Metafile
    }

    public partial class WordDocument : IDisposable
    {
        private readonly List<string> _paragraphs = new List<string>();

        public WordDocument(string fileName, FormatType formatType)
        {
            byte[] content = File.ReadAllBytes(fileName);
            // The first bytes as Latin-1 characters, for the signature checks.
            string head = new string(content.Take(512).Select(b => (char)b).ToArray());
            // A binary .doc, whether named or found by its signature, throws NotSupportedException
            // in this stub, whereas Syncfusion DocIO opens .doc files.
            if (formatType == FormatType.Doc || head.StartsWith("\u00D0\u00CF\u0011\u00E0", StringComparison.Ordinal))
                throw new NotSupportedException("Binary Word .doc files are not supported");
            if (formatType == FormatType.Automatic)
                formatType = Detect(head);

            switch (formatType)
            {
                case FormatType.Txt:
                    _paragraphs.AddRange(File.ReadAllLines(fileName));
                    break;
                case FormatType.Rtf:
                    AddTextBlocks(RtfToText(content));
                    break;
                case FormatType.Html:
                    AddTextBlocks(HtmlToText(File.ReadAllText(fileName)));
                    break;
                default:
                    using (var doc = WordprocessingDocument.Open(fileName, false))
                    {
                        var body = doc.MainDocumentPart?.Document?.Body;
                        if (body != null)
                            ReadBlocks(body);
                    }
                    break;
            }
        }

        public IOfficeChartToImageConverter ChartToImageConverter { get; set; }

        internal IList<string> Paragraphs => _paragraphs;

        /// <summary>
        /// This stub writes only Docx, Txt and Html, each holding only the paragraphs' text. Any
        /// other format, Rtf and Doc among them, throws, where DocIO saves those formats along with
        /// formatting.
        /// </summary>
        public void Save(string fileName, FormatType formatType)
        {
            switch (formatType)
            {
                case FormatType.Docx:
                    WriteDocx(fileName, _paragraphs.Select(ToParagraph));
                    break;
                case FormatType.Txt:
                    File.WriteAllLines(fileName, _paragraphs, Encoding.UTF8);
                    break;
                case FormatType.Html:
                    var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"></head>\n<body>\n");
                    foreach (string p in _paragraphs)
                        html.Append("<p>").Append(WebUtility.HtmlEncode(p)).Append("</p>\n");
                    html.Append("</body>\n</html>\n");
                    File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
                    break;
                default:
                    throw new NotSupportedException($"Saving as {formatType} is not supported");
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas DocIO's WordDocument.Dispose releases the
        /// document's contents.
        /// </summary>
        public void Dispose()
        {
        }

        internal static void WriteDocx(string fileName, IEnumerable<Paragraph> paragraphs)
        {
            using (var doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
                doc.AddMainDocumentPart().Document = new Document(new Body(paragraphs));
        }

        // One run; tabs become w:tab, characters XML cannot hold are dropped.
        internal static Paragraph ToParagraph(string text)
        {
            var run = new Run();
            string[] parts = new string(text.Where(c => c >= ' ' || c == '\t').ToArray()).Split('\t');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    run.Append(new TabChar());
                if (parts[i].Length > 0)
                    run.Append(new Text(parts[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            return new Paragraph(run);
        }

        private static FormatType Detect(string head)
        {
            if (head.StartsWith("PK", StringComparison.Ordinal))
                return FormatType.Docx;
            if (head.StartsWith("{\\rtf", StringComparison.Ordinal))
                return FormatType.Rtf;
            head = head.TrimStart('\u00EF', '\u00BB', '\u00BF', ' ', '\t', '\r', '\n');
            if (head.StartsWith("<html", StringComparison.OrdinalIgnoreCase) ||
                head.StartsWith("<!DOCTYPE html", StringComparison.OrdinalIgnoreCase))
                return FormatType.Html;
            return FormatType.Txt;
        }

        // Body order: a paragraph is one entry, a table row is one tab-joined entry.
        private void ReadBlocks(OpenXmlElement parent)
        {
            foreach (var element in parent.Elements())
            {
                if (element is Paragraph paragraph)
                    _paragraphs.AddRange(ParagraphText(paragraph).Split('\n'));
                else if (element is Table table)
                    foreach (var row in table.Elements<TableRow>())
                        _paragraphs.Add(string.Join("\t", row.Elements<TableCell>()
                            .Select(cell => string.Join(" ", cell.Descendants<Paragraph>().Select(ParagraphText)))));
                else
                    ReadBlocks(element);
            }
        }

        private static string ParagraphText(Paragraph paragraph)
        {
            var sb = new StringBuilder();
            foreach (var e in paragraph.Descendants())
            {
                if (e is Text text)
                    sb.Append(text.Text);
                else if (e is TabChar)
                    sb.Append('\t');
                else if (e is Break || e is CarriageReturn)
                    sb.Append('\n');
            }
            return sb.ToString();
        }

        private void AddTextBlocks(string text)
        {
            _paragraphs.AddRange(text.Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0));
        }
    }
}
