/*
 * Converts one input file into another format by routing on its extension to Syncfusion and GemBox
 * based converters, writing results into a shared output folder and reporting progress through a
 * log callback whose bool flag marks errors. ConvertFile reads the output folder and format from
 * FormMain, picks a branch by source extension and output format, and calls one worker; Excel
 * files go to a separate ExcelConverter that receives the same cancellation token. Image quality
 * and DPI are instance state set by SetImgResolutionDPI and read by the image workers. The token
 * from SetCancellationToken is checked before work starts and between pages. Most workers catch
 * their own exceptions and return false or a page count instead of throwing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Threading;
using DocConverter.Helpers;
using Syncfusion.OfficeChart;
using Syncfusion.OfficeChartToImageConverter;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocToPDFConverter;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Parsing;
using Syncfusion.PdfToImageConverter;
using Syncfusion.Presentation;
using Syncfusion.PresentationToPdfConverter;
using Syncfusion.XlsIO;
using Syncfusion.ExcelToPdfConverter;
using Syncfusion.ExcelChartToImageConverter;
using System.Text;
using ImageType = Syncfusion.DocIO.DLS.ImageType;
using FormatType = Syncfusion.DocIO.FormatType;
using ScalingMode = Syncfusion.OfficeChart.ScalingMode;
using ChartToImageConverter = Syncfusion.OfficeChartToImageConverter.ChartToImageConverter;

namespace DocConverter
{
    /// <summary>
    /// Keeps only settings between calls: two ints, a flag and a token. Each conversion opens and
    /// disposes its own library objects inside the called method, so one instance can run many
    /// files in sequence with the same quality, DPI and token.
    /// </summary>
    public class SyncfusionConverter : IDisposable
    {
        //Image quality settings
        private int _imgRes = 85;    // Default: 85%
        /// <summary>
        /// ConvertTxtToImages snaps any value other than 600 or 1200 to 300, so 450 renders at 300
        /// there. The Word image paths pass the value to ImageSaver unchanged.
        /// </summary>
        private int _imgDPI = 300;   // Default: 300 DPI
        /// <summary>
        /// Guards Dispose(bool) so its body runs only on the first call.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to None, so nothing is cancelled until SetCancellationToken supplies a real
        /// token. ConvertFile forwards it to ExcelConverter, and the PDF to DOCX and PPTX workers
        /// poll it from their wait loops.
        /// </summary>
        private CancellationToken _cancellationToken = CancellationToken.None;

        /// <summary>
        /// Must be called before a conversion starts for that conversion's checks to see the token.
        /// It replaces any earlier token.
        /// </summary>
        public void SetCancellationToken(CancellationToken token)
        {
            _cancellationToken = token;
        }

        /// <summary>
        /// Throws OperationCanceledException when the token is signalled. Callers put it before
        /// opening documents and at the top of each page loop, so cancellation takes effect between
        /// pages, not inside a library call.
        /// </summary>
        private void ThrowIfCancelled()
        {
            _cancellationToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Out-of-range values are reset to the defaults, not clamped: quality 40 becomes 85, not
        /// 50, and DPI 1500 becomes 300, not 1200. Both bounds are inclusive, so 50, 100, 300 and
        /// 1200 are kept as given.
        /// </summary>
        public void SetImgResolutionDPI(int imgDPI, int imgRes)
        {
            // Image quality
            _imgRes = (imgRes < 50 || imgRes > 100) ? 85 : imgRes;

            // Image resolution (DPI)
            _imgDPI = (imgDPI < 300 || imgDPI > 1200) ? 300 : imgDPI;
        }

        #region Méthodes publiques principales

        /// <summary>
        /// Returns false for same-format requests, unsupported pairs and any caught failure, and
        /// true only when the chosen worker reports success. updateFileStatus reaches only the
        /// Word-to-image path.
        /// </summary>
        public bool ConvertFile(FileInfo file, Action<string, string> updateFileStatus, Action<string, bool> updateLog)
        {
            // The outer catch also receives the OperationCanceledException from ThrowIfCancelled
            // here and from ConvertTxtToImages. A cancelled conversion is therefore logged as a
            // conversion error and returns false instead of propagating to the caller.
            try
            {
                ThrowIfCancelled();

                // Output location and format are global state on FormMain, not parameters. A null
                // format falls back to pdf.
                string outputFolder = FormMain.outputFolder;
                string outputFormat = (FormMain.outputFormat ?? "pdf").ToLowerInvariant();
                string inputExt = DocConverter.Helpers.SyncfusionInitializer.GetExtensionNoDot(file.FullName);

                // Rejects a request whose output format equals the input extension as returned by
                // GetExtensionNoDot. This happens before the output folder is created.
                if (outputFormat.ToLower() == inputExt)
                {
                    updateLog?.Invoke($"❌ {inputExt.ToUpper()} → {outputFormat.ToUpper()} : {LanguageManager.GetString("txtSameFormat")}", true);
                    return false;
                }

                // Routing below uses file.Extension, which keeps its leading dot, as in .docx. An
                // empty extension matches no branch and ends at the unsupported-input message.
                string sourceExt = (file.Extension ?? "").ToLowerInvariant();
                string baseName = Path.GetFileNameWithoutExtension(file.Name);
                // Single-file target: report.docx with format pdf gives report.pdf inside
                // outputFolder. Workers may replace it through CheckIfFileExists, and the
                // multi-page image workers build their own names from baseName instead.
                string predictedOutputPath = Path.Combine(outputFolder, baseName + "." + outputFormat);

                // Local copies of the instance settings. Only the PDF and PowerPoint image
                // branches pass them on as arguments.
                int imgRes = _imgRes;
                int imgDPI = _imgDPI;
                // Same rule as SetImgResolutionDPI: a DPI outside 300 to 1200 falls back to 300.
                if (imgDPI < 300 || imgDPI > 1200) imgDPI = 300;

                // CreateDirectory leaves an existing folder unchanged, and every branch below
                // writes into this folder.
                Directory.CreateDirectory(outputFolder);

                // Excel → PDF / JPG / PNG
                if (sourceExt == ".xlsx" || sourceExt == ".xls")
                {
                    // Excel inputs are handed over whatever the output format, and ExcelConverter
                    // decides which targets it accepts. The token is set before the call so its
                    // checks see the same cancellation.
                    using (var excelConv = new ExcelConverter())
                    {
                        excelConv.SetCancellationToken(_cancellationToken);
                        return excelConv.ConvertExcelFile(file.FullName, predictedOutputPath, updateLog);
                    }
                }

                // TXT/CSV/TSV → PDF / Images / HTML
                if (sourceExt == ".txt" || sourceExt == "txt" ||
                    sourceExt == ".csv" || sourceExt == "csv" ||
                    sourceExt == ".tsv" || sourceExt == "tsv")
                {
                    // Text, CSV and TSV all take the same paths. isTemp false makes
                    // ConvertTxtToPdf pass the final path through CheckIfFileExists.
                    if (outputFormat == "pdf")
                        return ConvertTxtToPdf(file.FullName, predictedOutputPath, false, updateLog);
                    // Images are produced by rendering through a temporary PDF; see
                    // ConvertTxtToImages.
                    if (outputFormat == "jpg" || outputFormat == "jpeg" || outputFormat == "png")
                        return ConvertTxtToImages(file.FullName, outputFolder, baseName, outputFormat, updateLog);
                    // HTML reuses the Word pipeline, which loads .txt, .csv and .tsv as
                    // FormatType.Txt through GetFormatType.
                    if (outputFormat == "html")
                        return ConvertWordToFormat(file.FullName, predictedOutputPath, outputFormat, updateLog);
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtOutputNotSupportedFor")} TXT → {outputFormat}", true);
                    return false;
                }

                // JPG/PNG → PDF
                if (sourceExt == ".jpg" || sourceExt == ".jpeg" || sourceExt == ".png")
                {
                    // Images can only become PDF, one page per image.
                    if (outputFormat == "pdf")
                        return ConvertImageToPdf(file.FullName, predictedOutputPath, updateLog);

                    updateLog?.Invoke(
                        $"❌ {LanguageManager.GetString("txtOutputNotSupportedFor")} " +
                        $"{sourceExt.ToUpper()} → {outputFormat.ToUpper()}", true);
                    return false;
                }

                // PDF → JPG / TXT / DOCX / PPTX
                if (sourceExt == ".pdf")
                {
                    // PDF → Images
                    if (outputFormat == "jpg" || outputFormat == "jpeg" || outputFormat == "png")
                        try
                        {
                            // ConvertPdfToImages catches its own exceptions, including
                            // cancellation, and returns the number of pages written so far. Any
                            // count above zero counts as success, so 3 of 10 pages written before
                            // a failure still returns true here.
                            return ConvertPdfToImages(file.FullName, outputFolder, baseName, outputFormat, updateLog, imgRes, imgDPI) > 0;
                        }
                        catch (Exception ex)
                        {
                            updateLog?.Invoke($"❌ {file.Name} : {LanguageManager.GetString("txtImageConversionError")}: {ex.Message}", true);
                            return false;
                        }

                    // PDF → TXT
                    if (outputFormat == "txt")
                        try
                        {
                            // Writes all extracted text into one UTF-8 file at the predicted path.
                            return ConvertPdfToTxt(file.FullName, predictedOutputPath, outputFolder, outputFormat, updateLog);
                        }
                        catch (Exception ex)
                        {
                            updateLog?.Invoke($"❌ {file.Name} : {LanguageManager.GetString("txtTextConversionError")}: {ex.Message}", true);
                            return false;
                        }
                    // PDF Word
                    if (outputFormat == "docx")
                        return ConvertPdfToWord(file.FullName, predictedOutputPath, updateLog);

                    // PDF → PPTX
                    if (outputFormat == "pptx")
                        return ConvertPdfToPptx(file.FullName, predictedOutputPath, updateLog);

                    // Unsupported PDF targets end here, for example pdf to html.
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtOutputNotSupportedFor")} PDF → {outputFormat.ToUpper()}", true);
                    return false;
                }

                // Word → PDF / Image / Format
                if (sourceExt == ".doc" || sourceExt == ".docx" || sourceExt == ".docm" || sourceExt == ".dot" ||
                    sourceExt == ".dotm" || sourceExt == ".dotx" || sourceExt == ".rtf" || sourceExt == ".html")
                {
                    // Any other output format, including an unrecognized one, falls to
                    // ConvertWordToFormat. Its GetOutputFormatType maps unknown names to Docx, so
                    // format odt writes DOCX content to report.odt.
                    if (outputFormat == "pdf")
                        return ConvertWordToPdf(file.FullName, predictedOutputPath, updateLog);
                    // Only this branch uses updateFileStatus, which receives the count of
                    // converted pages or the error text.
                    if (outputFormat == "jpg" || outputFormat == "jpeg" || outputFormat == "png")
                        return ConvertWordToImages(file, outputFolder, outputFormat, updateFileStatus, updateLog);
                    return ConvertWordToFormat(file.FullName, predictedOutputPath, outputFormat, updateLog);
                }

                // PowerPoint → PDF / Image / TXT / HTML
                if (sourceExt == ".ppt" || sourceExt == ".pptx")
                {
                    if (outputFormat == "pdf")
                        return ConvertPptToPdf(file.FullName, predictedOutputPath, updateLog);
                    if (outputFormat == "jpg" || outputFormat == "jpeg" || outputFormat == "png")
                        return ConvertPptToImages(file.FullName, predictedOutputPath, updateLog, outputFolder, baseName, outputFormat, imgRes, imgDPI);
                    // ConvertPptToTxt takes an open IPresentation rather than a path, so the
                    // presentation is opened here. The using disposes it after the worker returns.
                    if (outputFormat == "txt")
                        using (var pres = Presentation.Open(file.FullName))
                        {
                            return ConvertPptToTxt(pres, predictedOutputPath, outputFolder, outputFormat, updateLog);
                        }
                    if (outputFormat == "htm" || outputFormat == "html")
                        return ConvertPptToHtml(file.FullName, predictedOutputPath, outputFolder, outputFormat, updateLog);
                }

                // Reached for unknown extensions and for .ppt or .pptx files whose output format
                // matched none of the PowerPoint branches.
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtInputFormatNotSupported")}: {sourceExt}", true);
                return false;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {file.Name} : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        #endregion

        #region Méthodes de conversion spécialisées

        /// <summary>
        /// Validates both paths, then loads the document with the type implied by its extension,
        /// retrying with FormatType.Automatic if that load fails. It then renders through
        /// DocToPDFConverter and writes the PDF. Each failure is logged and returns false.
        /// </summary>
        private bool ConvertWordToPdf(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            if (string.IsNullOrWhiteSpace(inputFile) || !File.Exists(inputFile))
            {
                updateLog?.Invoke(
                    $"❌ {LanguageManager.GetString("txtPDFConversionError")}: {LanguageManager.GetString("txtFileNotFound")} '{inputFile}'", true);
                return false;
            }

            if (string.IsNullOrWhiteSpace(outputFile))
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtPDFConversionError")}: output path is empty", true);
                return false;
            }

            try
            {
                ThrowIfCancelled();

                // Replaces the target with the path returned by CheckIfFileExists, which also
                // receives the log callback. All later writes use the returned path.
                outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);

                WordDocument wordDocument = null;
                // The type comes from the extension alone: .dotx opens as Docx, and an unknown
                // extension also opens as Docx, so a mismatch is handled by the Automatic retry
                // below.
                var fmt = GetFormatType(inputFile);
                try
                {
                    wordDocument = new WordDocument(inputFile, fmt);
                }
                catch (Exception exFmt)
                {
                    // Logged with the flag false, as a warning rather than an error, because the
                    // Automatic retry may still succeed.
                    updateLog?.Invoke($"⚠️ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtPDFConversionError")} ({fmt}): {exFmt.Message} — fallback FormatType.Automatic", false);
                    try
                    {
                        wordDocument = new WordDocument(inputFile, FormatType.Automatic);
                    }
                    catch (Exception exAuto)
                    {
                        updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtPDFConversionError")} (Automatic): {exAuto.Message}", true);
                        return false;
                    }
                }

                // The using on the variable assigned above disposes whichever load succeeded, also
                // when rendering or saving throws.
                using (wordDocument)
                {
                    try
                    {
                        // Chart rendering is optional: if creating the chart converter throws, the
                        // empty catch lets conversion continue without it.
                        wordDocument.ChartToImageConverter = new Syncfusion.OfficeChartToImageConverter.ChartToImageConverter();
                    }
                    catch { }

                    // The PdfDocument below is a using declaration, so it is disposed when this
                    // converter block ends, after Close(true).
                    using (DocToPDFConverter converter = new DocToPDFConverter())
                    {
                        using PdfDocument pdfDocument = converter.ConvertToPDF(wordDocument);
                        outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                        // FileMode.Create truncates an existing file at the final path.
                        using (var fileStream = new FileStream(outputFile, FileMode.Create))
                        {
                            pdfDocument.Save(fileStream);
                        }
                        pdfDocument.Close(true);
                    }
                }

                // Logged only after both using blocks close, so the file is flushed and the
                // documents released before success is reported.
                updateLog?.Invoke($"✅ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtConversionPDFSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtPDFConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Renders every page as a metafile and saves each through ImageSaver with the instance
        /// quality and DPI, counting successes. A failing page is logged and skipped, and the
        /// method returns true when at least one page was saved.
        /// </summary>
        private bool ConvertWordToImages(FileInfo file, string outputFolder, string outputFormat, Action<string, string> updateStatus, Action<string, bool> updateLog)
        {
            try
            {
                // Opened with the extension-derived type only. Unlike ConvertWordToPdf there is no
                // Automatic retry, so a load failure goes straight to the outer catch.
                using (WordDocument document = new WordDocument(file.FullName, GetFormatType(file.FullName)))
                {
                    document.ChartToImageConverter = new ChartToImageConverter();
                    document.ChartToImageConverter.ScalingMode = (ScalingMode)96; // 96 DPI

                    ChartToImageConverter chartConverter = new ChartToImageConverter();
                    chartConverter.ScalingMode = (ScalingMode)96; // 96 DPI pour les graphiques

                    // Informations sur la qualité de l'image
                    string resLabel = LanguageManager.GetString("txtResolution");
                    string dpiLabel = LanguageManager.GetString("txtDPI");
                    // The labels distinguish only 600 and 1200. A value of 450 gets the
                    // standard-resolution text, while the next line logs 450 and ImageSaver
                    // receives 450.
                    switch (_imgDPI)
                    {
                        case 600:
                            updateLog?.Invoke($"🖼️ {dpiLabel}: {LanguageManager.GetString("txtDPI600HighResolution")}", false);
                            break;
                        case 1200:
                            updateLog?.Invoke($"🖼️ {dpiLabel}: {LanguageManager.GetString("txtDPI1200VeryHighResolution")}", false);
                            break;
                        default:
                            updateLog?.Invoke($"🖼️ {dpiLabel}: {LanguageManager.GetString("txtDPI300Standard")}", false);
                            break;
                    }
                    updateLog?.Invoke($"🖼️ {dpiLabel}: {_imgDPI.ToString()}", false);
                    updateLog?.Invoke($"🖼️ {resLabel}: {_imgRes.ToString()}", false);

                    // Replaces the converter assigned after opening with the second, identically
                    // configured instance; rendering uses this one.
                    document.ChartToImageConverter = chartConverter;

                    // All pages are rendered into memory before any is saved. Each image is then
                    // disposed as soon as its save attempt finishes.
                    Image[] imageStreams = document.RenderAsImages(ImageType.Metafile);
                    int successCount = 0;

                    try
                    {
                        // ThrowIfCancelled sits inside the per-page try. After cancellation, each
                        // remaining page is logged as a page error and skipped instead of ending
                        // the method, and pages saved earlier still count toward success.
                        for (int i = 0; i < imageStreams.Length; i++)
                        {
                            try
                            {
                                ThrowIfCancelled();

                                // Names are 1-based and zero-padded to three digits: index 0 of
                                // report.docx gives report-page-001.png. The extension is the
                                // lowered requested format, so jpeg stays .jpeg.
                                string imagePath = Path.Combine(outputFolder,
                                    $"{Path.GetFileNameWithoutExtension(file.Name)}-page-{(i + 1).ToString("000")}.{outputFormat.ToLower()}");
                                DocConverter.Helpers.ImageSaver.Save(imageStreams[i], imagePath, outputFormat, _imgRes, _imgDPI, updateLog);
                                successCount++;
                                updateLog?.Invoke($"✅ {LanguageManager.GetString("txtPage")} {i + 1} {LanguageManager.GetString("txtConverted")}", false);
                            }
                            catch (Exception pageEx)
                            {
                                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtPageError")} {i + 1}: {pageEx.Message}", true);
                            }
                            finally
                            {
                                // Libérer l'image pour économiser la mémoire
                                imageStreams[i]?.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        // Libérer toutes les images restantes
                        foreach (var image in imageStreams)
                        {
                            // Covers any image the loop did not reach if it exits early. Images
                            // already handled in the loop are disposed a second time.
                            image?.Dispose();
                        }
                    }

                    // When no page is saved, the method returns false without a summary line; each
                    // page error was already logged.
                    if (successCount > 0)
                    {
                        updateStatus(file.FullName, $"{successCount} {LanguageManager.GetString("txtConvertedPages")}");
                        updateLog?.Invoke($"✅ {file.Name} → {outputFormat} ({successCount} {LanguageManager.GetString("txtPages")})", false);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On failure the status callback also gets the error text, so the status for this
                // file carries the message as well as the log.
                updateStatus(file.FullName, $"{LanguageManager.GetString("txtError")}: {ex.Message}");
                updateLog?.Invoke($"❌ {file.Name} : {LanguageManager.GetString("txtImageConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Reads the whole text into memory and lays it out in 10 pt Helvetica inside 40 pt
        /// margins, with pages added as the text overflows. isTemp true skips CheckIfFileExists, so
        /// a caller's temporary path is written exactly as given.
        /// </summary>
        public bool ConvertTxtToPdf(string inputTxtPath, string outputPdfPath, bool isTemp, Action<string, bool> updateLog)
        {
            try
            {
                ThrowIfCancelled();

                // Lire le contenu du TXT
                string txt;
                // true enables encoding detection from a byte order mark. Without one, the reader
                // uses its default UTF-8.
                using (var sr = new StreamReader(inputTxtPath, true))
                    txt = sr.ReadToEnd();

                using (PdfDocument pdf = new PdfDocument())
                {
                    var page = pdf.Pages.Add();
                    PdfGraphics g = page.Graphics;
                    PdfFont font = new PdfStandardFont(PdfFontFamily.Helvetica, 10f);
                    PdfBrush brush = PdfBrushes.Black;

                    float margin = 40f;
                    // The text area is the client size minus 40 pt on each side: a client width of
                    // 515 pt leaves 435 pt for text.
                    var rect = new RectangleF(
                        margin,
                        margin,
                        page.GetClientSize().Width - margin * 2,
                        page.GetClientSize().Height - margin * 2
                    );

                    PdfTextElement text = new PdfTextElement(txt, font, brush);
                    text.StringFormat = new PdfStringFormat
                    {
                        WordWrap = PdfWordWrapType.Word,
                        Alignment = PdfTextAlignment.Left
                    };
                    // Paginate with FitPage continues on new pages of the same document when the
                    // text does not fit in rect, so one Draw call lays out the whole file.
                    var layout = new PdfLayoutFormat { Break = PdfLayoutBreakType.FitPage, Layout = PdfLayoutType.Paginate };
                    text.Draw(page, rect, layout);

                    if (!isTemp) outputPdfPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputPdfPath, updateLog);

                    pdf.Save(outputPdfPath);
                }

                // Names only the written file, which on the image path is the temporary PDF.
                updateLog?.Invoke($"✅ TXT → PDF : {Path.GetFileName(outputPdfPath)}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtError")} TXT→PDF : {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Returns the number of pages written, not a bool. On any exception, including
        /// cancellation, it logs and returns the pages finished so far. Quality and DPI default to
        /// 85 and 300 when the caller omits them.
        /// </summary>
        public int ConvertPdfToImages(string inputPdfPath, string outputFolder, string baseName, string outputFormat, Action<string, bool> updateLog,
            int jpegQuality = 85, int jpegDPI = 300)
        {
            int pagesConverted = 0;
            try
            {
                // The converter reads from this stream, which stays open for the whole page loop
                // and is closed only after every page is rendered.
                using (var converter = new Syncfusion.PdfToImageConverter.PdfToImageConverter())
                using (var fileStream = File.OpenRead(inputPdfPath))
                {
                    converter.Load(fileStream);
                    // A PDF with zero pages writes nothing and returns 0, which every caller in
                    // this class treats as failure.
                    int pageCount = converter.PageCount;

                    for (int i = 0; i < pageCount; i++)
                    {
                        ThrowIfCancelled();

                        using (var imgStream = converter.Convert(i, jpegDPI, jpegDPI, false, false))
                        using (var bmp = new Bitmap(imgStream))
                        {
                            // Anything other than jpg or jpeg, compared case-insensitively, is
                            // written as PNG, so format bmp yields .png files.
                            var ext = outputFormat.Equals("jpg", StringComparison.OrdinalIgnoreCase) ||
                                      outputFormat.Equals("jpeg", StringComparison.OrdinalIgnoreCase)
                                        ? "jpg" : "png";
                            // Names use _p and a three-digit 1-based page number, as in
                            // report_p001.jpg, unlike the -page-001 naming of the Word image
                            // paths.
                            var outPath = Path.Combine(outputFolder, $"{baseName}_p{(i + 1).ToString("000")}.{ext}");
                            outPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outPath, updateLog);
                            if (ext == "jpg")
                            {
                                DocConverter.Helpers.ImageSaver.Save(bmp, outPath, "jpg", jpegQuality, jpegDPI, null);
                            }
                            else
                            {
                                // Quality is passed as 0 for PNG. Both save calls pass null for
                                // the log, so ImageSaver messages for these pages are not shown.
                                DocConverter.Helpers.ImageSaver.Save(bmp, outPath, "png", 0, jpegDPI, null);
                            }
                            pagesConverted++;
                        }
                    }

                    updateLog?.Invoke($"✅ PDF → {LanguageManager.GetString("txtImage")} : {pagesConverted} " + LanguageManager.GetString("txtPage").ToLower(), false);
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PDF → {LanguageManager.GetString("txtImage")} : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
            }
            // Also reached after the catch, so a failure on page 4 of 10 returns 3.
            return pagesConverted;
        }

        /// <summary>
        /// Works in two stages: text to a temporary PDF named after baseName in the configured temp
        /// folder, then that PDF to page images in outputFolder. The temporary PDF is deleted
        /// afterward unless deleteIntermediatePdf is false. The initial ThrowIfCancelled is not
        /// caught here and propagates to the caller.
        /// </summary>
        public bool ConvertTxtToImages(string inputTxtPath, string outputFolder, string baseName, string outputFormat, Action<string, bool> updateLog, bool deleteIntermediatePdf = true)
        {
            ThrowIfCancelled();

            // Settings may be null or have an empty folder; both cases fall back to the system
            // temp path.
            string tempFolder = GlobalConfig.Settings?.TempFolder;
            if (string.IsNullOrWhiteSpace(tempFolder)) tempFolder = Path.GetTempPath();

            // Written through ConvertTxtToPdf with isTemp true, so the path skips
            // CheckIfFileExists and is used exactly as built.
            var tempPdf = Path.Combine(tempFolder, baseName + ".pdf");

            if (!ConvertTxtToPdf(inputTxtPath, tempPdf, true, updateLog))
                return false;

            // Image quality parameters
            int jpegQuality = _imgRes;
            // Same 50 to 100 rule as SetImgResolutionDPI, with 85 as the fallback.
            if (jpegQuality < 50 || jpegQuality > 100) jpegQuality = 85;

            int jpegDPI;
            // Snaps the DPI to one of three values: 450 becomes 300, while 600 and 1200 are kept.
            switch (_imgDPI)
            {
                case 600: jpegDPI = 600; break;
                case 1200: jpegDPI = 1200; break;
                default: jpegDPI = 300; break;
            }

            int n = ConvertPdfToImages(tempPdf, outputFolder, baseName, outputFormat, updateLog, jpegQuality, jpegDPI);

            // Cleanup runs even when no page was written. A failed delete is logged only as a
            // warning and does not change the result.
            if (deleteIntermediatePdf)
            {
                try { if (File.Exists(tempPdf)) File.Delete(tempPdf); }
                catch (Exception ex) { updateLog?.Invoke($"⚠ {LanguageManager.GetString("txtTempCleanup")}: {ex.Message}", false); }
            }
            // True when at least one page image was written.
            return n > 0;
        }

        /// <summary>
        /// Public wrapper over ImageSaver.Save that applies the instance quality and DPI to any
        /// image and path.
        /// </summary>
        public void SaveImageWithQuality(Image image, string outputFile, string outputFormat, Action<string, bool> updateLog)
        {
            DocConverter.Helpers.ImageSaver.Save(image, outputFile, outputFormat, _imgRes, _imgDPI, updateLog);
        }

        /// <summary>
        /// pageNumber goes to RenderAsImages unchanged but appears as pageNumber + 1 in the file
        /// name and log, so it is treated as zero-based: 0 gives -page-001. Quality 90 and 300 DPI
        /// are fixed here, ignoring the instance settings.
        /// </summary>
        public bool ConvertWordToSpecificPage(FileInfo file, int pageNumber, string outputFormat, string outputFolder, Action<string, bool> updateLog)
        {
            ThrowIfCancelled();
            Image image = null;
            try
            {
                using (WordDocument document = new WordDocument(file.FullName, GetFormatType(file.FullName)))
                {
                    document.ChartToImageConverter = new ChartToImageConverter();
                    document.ChartToImageConverter.ScalingMode = (ScalingMode)96; // 96 DPI

                    using (image = document.RenderAsImages(pageNumber, ImageType.Metafile))
                    {
                        // Any format other than jpg or jpeg becomes png, and jpeg is written with
                        // a .jpg extension, unlike ConvertWordToImages, which keeps the requested
                        // text.
                        string imageFormat = outputFormat.Equals("jpg", StringComparison.OrdinalIgnoreCase) ||
                                             outputFormat.Equals("jpeg", StringComparison.OrdinalIgnoreCase) ? "jpg" : "png";

                        string imagePath = Path.Combine(outputFolder,
                            $"{Path.GetFileNameWithoutExtension(file.Name)}-page-{(pageNumber + 1).ToString("000")}.{imageFormat}");

                        DocConverter.Helpers.ImageSaver.Save(image, imagePath, imageFormat, 90, 300, updateLog);
                        updateLog?.Invoke($"✅ {LanguageManager.GetString("txtPage")} {pageNumber + 1} {LanguageManager.GetString("txtConverted")}", false);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtPageConversionError")} {pageNumber + 1}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Convertit une plage de pages Word en images
        /// </summary>
        public bool ConvertWordToPageRange(FileInfo file, string outputFolder, string outputFormat, int startPage, int endPage, Action<string, bool> updateLog)
        {
            // Pages are zero-based as in ConvertWordToSpecificPage: startPage 0 and endPage 4
            // render five images logged as pages 1 to 5.
            try
            {
                ThrowIfCancelled();

                using (WordDocument document = new WordDocument(file.FullName, GetFormatType(file.FullName)))
                {
                    document.ChartToImageConverter = new ChartToImageConverter();
                    document.ChartToImageConverter.ScalingMode = (ScalingMode)96; // 96 DPI

                    // The page numbers in the file names are startPage + i + 1. For example,
                    // startPage 2 gives "-page-003" for the first image. The second argument is
                    // the number of pages, from startPage to endPage included.
                    Image[] imageStreams = document.RenderAsImages(startPage, endPage - startPage + 1, ImageType.Metafile);
                    int convertedCount = 0;

                    try
                    {
                        for (int i = 0; i < imageStreams.Length; i++)
                        {
                            try
                            {
                                // Cancellation inside the per-page try is handled like in
                                // ConvertWordToImages: each remaining page is logged as a page
                                // error and skipped.
                                ThrowIfCancelled();
                                string imagePath = Path.Combine(outputFolder,
                                    $"{Path.GetFileNameWithoutExtension(file.Name)}-page-{(startPage + i + 1).ToString("000")}.{outputFormat.ToLower()}");
                                DocConverter.Helpers.ImageSaver.Save(imageStreams[i], imagePath, outputFormat, _imgRes, _imgDPI, updateLog);
                                convertedCount++;
                                updateLog?.Invoke($"✅ {LanguageManager.GetString("txtPage")} {startPage + i + 1} {LanguageManager.GetString("txtConverted")}", false);
                            }
                            catch (Exception pageEx)
                            {
                                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtPageError")} {startPage + i + 1}: {pageEx.Message}", true);
                            }
                            finally
                            {
                                // Libérer l'image pour économiser la mémoire
                                imageStreams[i]?.Dispose();
                            }
                        }
                    }
                    finally
                    {
                        // Libérer toutes les images restantes
                        foreach (var image in imageStreams)
                        {
                            image?.Dispose();
                        }
                    }

                    // Logged even when nothing was saved. The range is shown 1-based, so startPage
                    // 2 and endPage 4 prints 3 to 5.
                    updateLog?.Invoke($"✅ {convertedCount} {LanguageManager.GetString("txtConvertedPages").ToLower()} ({LanguageManager.GetString("txtFrom")} {startPage + 1} {LanguageManager.GetString("txtTo")} {endPage + 1})", false);
                    return convertedCount > 0;
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtPageRangeConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        #endregion

        #region Méthodes utilitaires privées

        /// <summary>
        /// Loads the input through the Word library and saves it in the type from
        /// GetOutputFormatType. It serves Word-family inputs and the TXT, CSV and TSV to HTML path.
        /// </summary>
        private bool ConvertWordToFormat(string inputFile, string outputFile, string outputFormat, Action<string, bool> updateLog)
        {
            try
            {
                ThrowIfCancelled();

                // Resolved before the input is opened; unrecognized names map to Docx, so this
                // step never rejects a format.
                FormatType outputFormatType = GetOutputFormatType(outputFormat);
                using (WordDocument document = new WordDocument(inputFile, GetFormatType(inputFile)))
                {
                    // Runs only after the input loaded, so an unreadable input fails before the
                    // output path is resolved.
                    outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                    document.Save(outputFile, outputFormatType);
                }

                updateLog?.Invoke($"✅ {LanguageManager.GetString("txtConversion")} {outputFormat} {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtConversionError")} {outputFormat}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Opens the presentation, converts it in one call and writes the PDF. Both the PdfDocument
        /// and the presentation are disposed before the success line is logged.
        /// </summary>
        private bool ConvertPptToPdf(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            try
            {
                ThrowIfCancelled();
                using (IPresentation presentation = Presentation.Open(inputFile))
                {
                    using (PdfDocument pdf = PresentationToPdfConverter.Convert(presentation))
                    {
                        outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                        using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
                        {
                            pdf.Save(fileStream);
                        }
                    }
                }

                updateLog?.Invoke($"✅ PPT → PDF : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PPT → PDF : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Renders each slide to a bitmap and saves it with the supplied quality and DPI. It
        /// returns true once all slides are saved. Any failure, including cancellation, logs and
        /// returns false even if earlier slides were written, unlike the PDF image path, which
        /// returns a count.
        /// </summary>
        private bool ConvertPptToImages(string inputFile,
            string outputFile,
            Action<string, bool> updateLog, string outputFolder, string baseName, string outputFormat, int jpegQuality = 85, int jpegDPI = 300)
        {
            int pagesConverted = 0;
            try
            {
                ThrowIfCancelled();

                // Cancellation is checked before opening and again before each slide; either throw
                // lands in the catch below.
                using (IPresentation presentation = Presentation.Open(inputFile))
                {
                    for (int i = 0; i < presentation.Slides.Count; i++)
                    {
                        ThrowIfCancelled();
                        // The raw output format is used as the extension, so jpeg stays .jpeg, as
                        // in deck_p001.jpeg.
                        var outPath = Path.Combine(outputFolder, $"{baseName}_p{(i + 1).ToString("000")}.{outputFormat}");
                        outPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outPath, updateLog);
                        // Copying into a new Bitmap gives ImageSaver a Bitmap whatever Image
                        // subclass ConvertToImage returns.
                        using (Image image = presentation.Slides[i].ConvertToImage(Syncfusion.Drawing.ImageType.Bitmap))
                        using (Bitmap result = new Bitmap(image))
                        {
                            DocConverter.Helpers.ImageSaver.Save(result, outPath, outputFormat, jpegQuality, jpegDPI, null);
                        }
                        pagesConverted++;
                    }
                }

                updateLog?.Invoke($"✅ PPT → {LanguageManager.GetString("txtImage")} : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PPT → {LanguageManager.GetString("txtImage")} : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Writes a --- Slide n --- header for each slide, then one line per paragraph of every
        /// shape with a text body, then a blank line. A slide without text still produces its
        /// header and blank line.
        /// </summary>
        private bool ConvertPptToTxt(IPresentation presentation, string outputFile, string outputFolder, string outputFormat, Action<string, bool> updateLog)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Checked once before the loop, so extraction is not interrupted once it starts.
                ThrowIfCancelled();

                for (int slideIndex = 0; slideIndex < presentation.Slides.Count; slideIndex++)
                {
                    sb.AppendLine($"--- Slide {slideIndex + 1} ---");
                    foreach (var shape in presentation.Slides[slideIndex].Shapes)
                    {
                        // Shapes that are not IShape, or whose TextBody is null, contribute no
                        // lines.
                        if (shape is Syncfusion.Presentation.IShape textShape && textShape.TextBody != null)
                        {
                            foreach (var para in textShape.TextBody.Paragraphs)
                            {
                                sb.AppendLine(para.Text);
                            }
                        }
                    }
                    sb.AppendLine();
                }

                outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                // Encoding.UTF8 makes File.WriteAllText write a byte order mark at the start of
                // the file.
                File.WriteAllText(outputFile, sb.ToString(), Encoding.UTF8);
                updateLog?.Invoke($"✅ PPT → TXT : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PPT → TXT : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Renders each slide to a PNG in a slides folder beside the HTML file, then writes a page
        /// that shows them in order through relative img links. The HTML file and that folder must
        /// stay together for the images to load.
        /// </summary>
        private bool ConvertPptToHtml(string inputFile, string outputHtmlFile, string outputFolder, string outputFormat, Action<string, bool> updateLog)
        {
            try
            {
                ThrowIfCancelled();
                // The folder sits in the directory of the predicted HTML path. CheckIfFileExists
                // later changes at most the HTML file name, and the img src values stay relative
                // to that directory.
                string slideImagesFolder = Path.Combine(Path.GetDirectoryName(outputHtmlFile), "slides");
                Directory.CreateDirectory(slideImagesFolder);

                using (IPresentation presentation = Presentation.Open(inputFile))
                {
                    var htmlBuilder = new StringBuilder();
                    htmlBuilder.AppendLine("<!DOCTYPE html>");
                    htmlBuilder.AppendLine("<html><head>");
                    htmlBuilder.AppendLine("<meta charset='utf-8'/>");
                    htmlBuilder.AppendLine("<title>PowerPoint Preview</title>");
                    htmlBuilder.AppendLine("<style>");
                    htmlBuilder.AppendLine("body{font-family:Arial;background:#f5f5f5;text-align:center}");
                    htmlBuilder.AppendLine(".slide{margin:20px auto;box-shadow:0 2px 10px rgba(0,0,0,.25)}");
                    htmlBuilder.AppendLine("</style>");
                    htmlBuilder.AppendLine("</head><body>");

                    for (int i = 0; i < presentation.Slides.Count; i++)
                    {
                        ThrowIfCancelled();
                        // Rendered as a metafile, then encoded to PNG by Image.Save.
                        using (var img = presentation.Slides[i].ConvertToImage(Syncfusion.Drawing.ImageType.Metafile))
                        {
                            string fileName = $"slide_{i + 1}.png";
                            string imgPath = Path.Combine(slideImagesFolder, fileName);
                            img.Save(imgPath, System.Drawing.Imaging.ImageFormat.Png);
                            // File names are 1-based without zero padding: index 0 gives
                            // slides/slide_1.png and index 9 gives slide_10.png.
                            htmlBuilder.AppendLine($"<img class='slide' src='slides/{fileName}' alt='Slide {i + 1}' />");
                        }
                    }

                    htmlBuilder.AppendLine("</body></html>");

                    outputHtmlFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputHtmlFile, updateLog);
                    File.WriteAllText(outputHtmlFile, htmlBuilder.ToString(), Encoding.UTF8);
                    updateLog?.Invoke($"✅ PPT → HTML : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PPT → HTML : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Appends each page's extracted text followed by a line break and writes it all as one
        /// UTF-8 file. Unlike the other text workers, it logs nothing on success.
        /// </summary>
        private bool ConvertPdfToTxt(string inputFile, string outputFile, string outputFolder, string outputFormat, Action<string, bool> updateLog)
        {
            try
            {
                ThrowIfCancelled();

                StringBuilder sb = new StringBuilder();
                using PdfLoadedDocument loadedDocument = new PdfLoadedDocument(inputFile);
                foreach (PdfLoadedPage page in loadedDocument.Pages)
                {
                    ThrowIfCancelled();
                    sb.AppendLine(page.ExtractText());
                }

                outputFile = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                File.WriteAllText(outputFile, sb.ToString(), Encoding.UTF8);
                // Skipped when an exception occurs earlier; the using declaration still disposes
                // the document in that case.
                loadedDocument.Close(true);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ PDF → TXT : {LanguageManager.GetString("txtConversionError")}: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Maps an input extension to the Word library load type, ignoring case. Template
        /// extensions load as their document type except .dotm, which has its own type. Unknown
        /// extensions, including an empty one, default to Docx.
        /// </summary>
        private FormatType GetFormatType(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            switch (extension)
            {
                case ".doc": return FormatType.Doc;
                case ".docx": return FormatType.Docx;
                case ".docm": return FormatType.Docm;
                case ".dotx": return FormatType.Docx;//.dotx
                case ".dot": return FormatType.Doc;//.dot
                case ".dotm": return FormatType.Dotm;//.dotm
                case ".rtf": return FormatType.Rtf;
                case ".txt": case ".csv": case ".tsv": return FormatType.Txt;
                case ".html": return FormatType.Html;
                case ".htm": return FormatType.Html;
                default: return FormatType.Docx;
            }
        }

        /// <summary>
        /// Names are lowered before matching. htm, pdf and any other name fall to Docx, so format
        /// htm writes DOCX content to a .htm file.
        /// </summary>
        private FormatType GetOutputFormatType(string format)
        {
            switch (format.ToLower())
            {
                case "docx": return FormatType.Docx;
                case "doc": return FormatType.Doc;
                case "rtf": return FormatType.Rtf;
                case "txt": return FormatType.Txt;
                case "html": return FormatType.Html;
                default: return FormatType.Docx;
            }
        }

        /// <summary>
        /// Runs the GemBox high-fidelity PDF load and DOCX save on a background thread while the
        /// calling thread polls every 500 ms for cancellation or the timeout. The timeout comes
        /// from settings and falls back to FormMain.DEFAULT_TIMEOUT when the setting is zero or
        /// negative. Results come back through the captured completed and threadException locals.
        /// </summary>
        private bool ConvertPdfToWord(string inputPdfPath, string outputDocxPath, Action<string, bool> updateLog)
        {   
            try
            {
                // file size
                var fileInfo = new FileInfo(inputPdfPath);
                // Used only for the progress message: 3,670,016 bytes logs 3.5 MB.
                double fileSizeMB = fileInfo.Length / 1024.0 / 1024.0;
                string fileName = Path.GetFileName(inputPdfPath);

                updateLog?.Invoke($"⏳ {fileName} ({fileSizeMB:F1} MB) → DOCX : {LanguageManager.GetString("txtInProgress")}", false);

                outputDocxPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputDocxPath, updateLog);

                // A TimeoutSeconds of 0 or -5 uses the default.
                int timeoutSeconds = DocConverter.GlobalConfig.Settings.TimeoutSeconds > 0
                    ? DocConverter.GlobalConfig.Settings.TimeoutSeconds
                    : FormMain.DEFAULT_TIMEOUT;

                bool completed = false;
                Exception threadException = null;

                // The lambda's own catch stores any exception instead of letting it escape,
                // because an unhandled exception on any thread ends the process.
                var thread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        var document = GemBox.Document.DocumentModel.Load(inputPdfPath,
                            new GemBox.Document.PdfLoadOptions { LoadType = GemBox.Document.PdfLoadType.HighFidelity });
                        document.Save(outputDocxPath);
                        completed = true;
                    }
                    catch (Exception ex) { threadException = ex; }
                });

                // A background thread does not keep the process alive on exit if the conversion is
                // still running.
                thread.IsBackground = true;
                thread.Start();

                // The deadline is measured from thread start: with 120 s, the loop gives up on the
                // first check after 120 s have passed.
                var deadline = DateTime.UtcNow.AddSeconds(timeoutSeconds);
                // Each pass checks cancellation first, then the deadline, then waits up to 500 ms,
                // so either condition is noticed within about half a second.
                while (thread.IsAlive)
                {
                    if (_cancellationToken.IsCancellationRequested)
                    {
                        thread.Abort();
                        updateLog?.Invoke($"🚫 {Path.GetFileName(inputPdfPath)} PDF→DOCX : {LanguageManager.GetString("txtConversionCanceled")}", true);
                        return false;
                    }
                    if (DateTime.UtcNow > deadline)
                    {
                        thread.Abort();
                        updateLog?.Invoke($"⏱ {Path.GetFileName(inputPdfPath)} PDF→DOCX : {LanguageManager.GetString("txtTimeout")} ({timeoutSeconds}s)", true);
                        return false;
                    }
                    thread.Join(500);
                }

                // Checked before completed, so a thread that failed reports its exception message
                // rather than a silent false.
                if (threadException != null)
                {
                    updateLog?.Invoke($"❌ {Path.GetFileName(inputPdfPath)} PDF→DOCX : {threadException.Message}", true);
                    return false;
                }

                if (completed)
                {
                    updateLog?.Invoke($"✅ {Path.GetFileName(inputPdfPath)} → DOCX : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputPdfPath)} PDF→DOCX : {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Builds a presentation with one blank slide per PDF page, each holding a PNG rendering of
        /// the page. It runs on a background thread with the same cancellation and timeout polling
        /// as ConvertPdfToWord, and the output is written only after every page is added.
        /// </summary>
        private bool ConvertPdfToPptx(string inputPdfPath, string outputPptxPath, Action<string, bool> updateLog)
        {
            try
            {
                var fileInfo = new FileInfo(inputPdfPath);
                double fileSizeMB = fileInfo.Length / 1024.0 / 1024.0;
                string fileName = Path.GetFileName(inputPdfPath);

                updateLog?.Invoke($"⏳ {fileName} ({fileSizeMB:F1} MB) → PPTX : {LanguageManager.GetString("txtInProgress")}", false);

                outputPptxPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputPptxPath, updateLog);

                int timeoutSeconds = DocConverter.GlobalConfig.Settings.TimeoutSeconds > 0
                ? DocConverter.GlobalConfig.Settings.TimeoutSeconds : FormMain.DEFAULT_TIMEOUT;

                bool completed = false;
                Exception threadException = null;

                var thread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        using (var presentation = Syncfusion.Presentation.Presentation.Create())
                        using (var pdfToImage = new Syncfusion.PdfToImageConverter.PdfToImageConverter())
                        using (var fileStream = System.IO.File.OpenRead(inputPdfPath))
                        {
                            pdfToImage.Load(fileStream);
                            int pageCount = pdfToImage.PageCount;
                            // This message and the progress line below run on the worker thread,
                            // so updateLog must accept calls from a thread other than the
                            // caller's.
                            updateLog?.Invoke($"📄 {Path.GetFileName(inputPdfPath)} : {pageCount} {LanguageManager.GetString("txtPages")}", false);

                            for (int i = 0; i < pageCount; i++)
                            {
                                // Returning here leaves completed false and writes no file. The
                                // polling loop normally sees the same token first and reports the
                                // cancellation.
                                if (_cancellationToken.IsCancellationRequested) return;

                                using (var imgStream = pdfToImage.Convert(i, false, false))
                                using (var bitmap = new Bitmap(imgStream))
                                using (var ms = new System.IO.MemoryStream())
                                {
                                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                    ms.Position = 0;

                                    var slide = presentation.Slides.Add(Syncfusion.Presentation.SlideLayoutType.Blank);
                                    // Every page is placed at 0,0 with size 720 x 540, whatever
                                    // its own aspect ratio.
                                    slide.Pictures.AddPicture(ms, 0, 0, 720, 540);
                                }

                                // Progress is logged every 50 pages, as at 50, 100 and 150 of 160;
                                // smaller files log none.
                                if ((i + 1) % 50 == 0)
                                    updateLog?.Invoke($"⏳ {Path.GetFileName(inputPdfPath)} → PPTX : {i + 1}/{pageCount} {LanguageManager.GetString("txtPages")}", false);
                            }

                            // Saved only after all pages are added, so a failure or cancellation
                            // part way through leaves no output file.
                            using (var outStream = new System.IO.FileStream(outputPptxPath, System.IO.FileMode.Create))
                                presentation.Save(outStream);

                            completed = true;
                        }
                    }
                    catch (Exception ex) { threadException = ex; }
                });

                thread.IsBackground = true;
                thread.Start();

                var deadline = DateTime.UtcNow.AddSeconds(timeoutSeconds);
                while (thread.IsAlive)
                {
                    if (_cancellationToken.IsCancellationRequested)
                    {
                        thread.Abort();
                        updateLog?.Invoke($"🚫 {Path.GetFileName(inputPdfPath)} PDF→PPTX : {LanguageManager.GetString("txtConversionCanceled")}", true);
                        return false;
                    }

                    if (DateTime.UtcNow > deadline)
                    {
                        thread.Abort();
                        updateLog?.Invoke($"⏱ {Path.GetFileName(inputPdfPath)} PDF→PPTX : {LanguageManager.GetString("txtTimeout")} ({timeoutSeconds}s)", true);
                        return false;
                    }
                    thread.Join(500);
                }

                if (threadException != null)
                {
                    updateLog?.Invoke($"❌ {Path.GetFileName(inputPdfPath)} PDF→PPTX : {threadException.Message}", true);
                    return false;
                }

                if (completed)
                {
                    updateLog?.Invoke($"✅ {Path.GetFileName(inputPdfPath)} → PPTX : {LanguageManager.GetString("txtConversion")} {LanguageManager.GetString("txtSuccessful")}", false);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputPdfPath)} PDF→PPTX : {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Makes a one-page PDF sized to the image in points, shrunk to fit A4 when larger and
        /// never enlarged. Margins are zero, so the image fills the page.
        /// </summary>
        private bool ConvertImageToPdf(string inputImagePath, string outputPdfPath, Action<string, bool> updateLog)
        {
            if (string.IsNullOrWhiteSpace(inputImagePath) || !File.Exists(inputImagePath))
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtFileNotFound")} '{inputImagePath}'", true);
                return false;
            }

            try
            {
                ThrowIfCancelled();

                outputPdfPath = DocConverter.Helpers.SyncfusionInitializer.CheckIfFileExists(outputPdfPath, updateLog);

                using (PdfDocument document = new PdfDocument())
                {
                    // With zero margins, drawing at 0,0 lands on the page corner and the page
                    // equals the image size.
                    document.PageSettings.Margins.All = 0;

                    using (var fs = new FileStream(inputImagePath, FileMode.Open, FileAccess.Read))
                    {
                        // The bitmap is read and drawn while the input stream is still open.
                        PdfBitmap pdfBitmap = new PdfBitmap(fs);

                        // taille de l'image en points (1 pt = 1/72 pouce)
                        float imgWidthPt = pdfBitmap.Width * 72f / pdfBitmap.HorizontalResolution;
                        float imgHeightPt = pdfBitmap.Height * 72f / pdfBitmap.VerticalResolution;

                        // redimensionner pour tenir dans A4 (595 x 842 pt) sans marges
                        float scale = Math.Min(1f, Math.Min(595f / imgWidthPt, 842f / imgHeightPt));
                        // A 96 DPI 800 x 600 image is 600 x 450 pt. The scale is min(1, 595/600,
                        // 842/450) = 0.9917, giving about 595 x 446 pt. A 400 x 300 image at 96
                        // DPI is 300 x 225 pt and keeps scale 1.
                        float newWidth = imgWidthPt * scale;
                        float newHeight = imgHeightPt * scale;

                        // Set before Pages.Add, because a new page takes the page settings current
                        // when it is added.
                        document.PageSettings.Size = new System.Drawing.SizeF(newWidth, newHeight);
                        PdfPage page = document.Pages.Add();

                        // dessiner l’image sur toute la page sans marges
                        page.Graphics.DrawImage(pdfBitmap, 0, 0, newWidth, newHeight);
                    }

                    // Saved after the input stream closes. FileMode.Create replaces an existing
                    // file at the resolved path.
                    using (var fileStream = new FileStream(outputPdfPath, FileMode.Create))
                    {
                        document.Save(fileStream);
                    }
                }

                updateLog?.Invoke($"✅ {Path.GetFileName(inputImagePath)} → PDF : {LanguageManager.GetString("txtConversionPDFSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputImagePath)} : {LanguageManager.GetString("txtPDFConversionError")}: {ex.Message}", true);
                return false;
            }
        }


        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// Standard dispose pattern. The class holds no resources between calls, so this only marks
        /// the instance and stops the finalizer from running.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here; the flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Runs the non-disposing path, and only when Dispose was never called, since Dispose
        /// suppresses finalization.
        /// </summary>
        ~SyncfusionConverter()
        {
            Dispose(false);
        }

        #endregion
    }
}
