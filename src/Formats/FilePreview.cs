using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;

namespace DocConverter.Formats
{
    /// <summary>
    /// The two controls a preview is shown in, and where its errors are logged.
    /// </summary>
    public class PreviewTarget
    {
        public PreviewTarget(PictureBox picture, RichTextBox text, Action<string> logError)
        {
            Picture = picture;
            Text = text;
            LogError = logError;
        }

        public PictureBox Picture { get; }
        public RichTextBox Text { get; }
        public Action<string> LogError { get; }
    }

    /// <summary>
    /// Shows a file in the preview panel: text files as text, pictures as they are, and the
    /// first page, sheet or slide of documents rendered through the converters' engines.
    /// Rendered pages are kept until Invalidate drops them.
    /// </summary>
    public class FilePreview
    {
        private readonly ConcurrentDictionary<string, Image> _pages = new ConcurrentDictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        public void Invalidate(string path)
        {
            if (_pages.TryRemove(path, out var page))
                page.Dispose();
        }

        public async Task ShowAsync(string filePath, PreviewTarget target)
        {
            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            try
            {
                if (ext == ".txt" || ext == ".csv" || ext == ".tsv" || ext == ".rtf")
                {
                    string text = await Task.Run(() => File.ReadAllText(filePath));
                    target.Picture.Visible = false;
                    target.Text.Visible = true;
                    if (ext == ".rtf")
                        target.Text.Rtf = text;
                    else
                        target.Text.Text = text;
                    return;
                }

                if (!_pages.TryGetValue(filePath, out var page))
                {
                    page = await Task.Run(() => RenderFirstPage(filePath, ext));
                    page = _pages.GetOrAdd(filePath, page);
                }
                target.Text.Visible = false;
                target.Picture.Visible = true;
                target.Picture.SizeMode = PictureBoxSizeMode.Zoom;
                // The control gets its own copy, so clearing the preview never disposes a cached page.
                var old = target.Picture.Image;
                target.Picture.Image = new Bitmap(page);
                old?.Dispose();
            }
            catch (Exception ex)
            {
                target.Picture.Image = null;
                target.Text.Clear();
                target.LogError?.Invoke($"{LanguageManager.GetString("txtPreviewError")}: {Path.GetFileName(filePath)} - {ex.Message}");
            }
        }

        private static Image RenderFirstPage(string filePath, string ext)
        {
            switch (ext)
            {
                case ".jpg":
                case ".jpeg":
                case ".png":
                    using (var picture = Image.FromFile(filePath))
                        return new Bitmap(picture);
                case ".pdf":
                    using (var stream = File.OpenRead(filePath))
                    using (var converter = new Syncfusion.PdfToImageConverter.PdfToImageConverter())
                    {
                        converter.Load(stream);
                        using (var png = converter.Convert(0, false, false))
                            return new Bitmap(png);
                    }
                case ".xls":
                case ".xlsx":
                    using (var engine = new ExcelEngine())
                    {
                        IWorkbook workbook = engine.Excel.Workbooks.Open(filePath);
                        try
                        {
                            IWorksheet sheet = workbook.Worksheets[0];
                            IRange used = sheet.UsedRange;
                            return sheet.ConvertToImage(1, 1, Math.Max(1, used.LastRow), Math.Max(1, used.LastColumn));
                        }
                        finally
                        {
                            workbook.Close();
                        }
                    }
                case ".ppt":
                case ".pptx":
                    using (var presentation = Syncfusion.Presentation.Presentation.Open(filePath))
                        return presentation.Slides[0].ConvertToImage(Syncfusion.Drawing.ImageType.Bitmap);
                default:
                    using (var document = new WordDocument(filePath, FormatType.Automatic))
                        return document.RenderAsImages(0, Syncfusion.DocIO.DLS.ImageType.Metafile);
            }
        }
    }
}
