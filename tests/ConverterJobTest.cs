using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DocConverter.Tests
{
    /// <summary>
    /// A temporary folder and the way FormMain's queue hands one file to the converter, shared by
    /// the conversion job tests.
    /// </summary>
    public abstract class ConverterJobTest : IDisposable
    {
        protected readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dc-jobs-" + Guid.NewGuid().ToString("N"))).FullName;
        protected readonly List<string> _log = new List<string>();
        protected readonly List<string> _errors = new List<string>();

        public virtual void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        protected string Out(string name) => Path.Combine(_dir, "out", name);

        /// <summary>Sets the output format and folder as the Convert button does, then converts.</summary>
        protected bool Convert(string input, string format)
        {
            FormMain.outputFormat = format;
            FormMain.outputFolder = Out("");
            using (var conv = new SyncfusionConverter())
            {
                conv.SetImgResolutionDPI(300, 85);
                return conv.ConvertFile(new FileInfo(input), (name, status) => { }, (msg, isError) =>
                {
                    _log.Add(msg);
                    if (isError) _errors.Add(msg);
                });
            }
        }

        /// <summary>A two-page PDF reading "Page one text" and "Page two text".</summary>
        protected string MakeTwoPagePdf(string name)
        {
            var builder = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            var font = builder.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
            foreach (string text in new[] { "Page one text", "Page two text" })
                builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText(text, 12, new UglyToad.PdfPig.Core.PdfPoint(72, 750), font);
            string path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        protected static string PdfText(string path)
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
                return string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
        }
    }
}
