/*
 * Converts spreadsheet files into PDF, delimited text, HTML and image files. ConvertExcelFile
 * picks a converter from the output extension, and the static options on FormMain and
 * GlobalConfig.Settings then choose between whole-workbook, per-sheet and first-sheet-only output.
 * Some methods open workbooks through the shared engine and the shared PDF settings held by the
 * instance. Others build their own short-lived engine. The shared settings are changed by several
 * methods, so the order of calls affects what later PDF conversions use. Each converter reports
 * progress and errors through the updateLog callback and returns false instead of throwing, except
 * where cancellation or a rethrow is noted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Syncfusion.ExcelChartToImageConverter;//convert image
using Syncfusion.XlsIO;
using Syncfusion.ExcelToPdfConverter;
using Syncfusion.XlsIO.Implementation;
using System.Net;
using System.Threading;
using System.Linq;
using DocConverter.Helpers;
using System.Drawing;
using DocConverter;
namespace DocConverter
{
    /// <summary>
    /// One instance owns one ExcelEngine until it is disposed. The PDF settings field is mutable
    /// and is replaced or changed by several conversions, so two conversions running at once on the
    /// same instance share that state.
    /// </summary>
    public class ExcelConverter : IDisposable
    {
        /// <summary>
        /// Engine used by the PDF, per-sheet text and sheet-range methods, and by the first open in
        /// the HTML method. The image, whole-workbook text and table-HTML methods create their own
        /// engine instead.
        /// </summary>
        private readonly ExcelEngine _excelEngine;
        private bool _disposed = false;
        /// <summary>
        /// Shared PDF settings. They are replaced by the constructor, by SetConverterSettings and
        /// by chart-to-image conversion, and their layout is rewritten by ConvertWorkbookToPdf.
        /// ConvertWorksheetToPdf and ConvertWorksheetRangeToPdf read whatever the last of these
        /// left.
        /// </summary>
        private ExcelToPdfConverterSettings _converterSettings;
        /// <summary>
        /// Starts as CancellationToken.None, which can never be cancelled, so ThrowIfCancelled does
        /// nothing until SetCancellationToken supplies a real token.
        /// </summary>
        private CancellationToken _cancellationToken = CancellationToken.None;
        /// <summary>
        /// The settings object created here is immediately replaced inside EnableHighQualityCharts,
        /// so a new instance starts with the FitSheetOnOnePage layout and default values for
        /// everything else.
        /// </summary>
        public ExcelConverter()
        {
            _excelEngine = new ExcelEngine();
            _converterSettings = new ExcelToPdfConverterSettings();
            _excelEngine.Excel.DefaultVersion = ExcelVersion.Xlsx;
            EnableHighQualityCharts(); // HQ Charts
        }
        /// <summary>
        /// Installs a chart renderer with ScalingMode.Best on the shared engine, so charts rendered
        /// through it are drawn at the highest scaling. It also replaces the shared PDF settings
        /// with a fresh object, discarding any earlier layout or blank-sheet choice.
        /// </summary>
        public void EnableHighQualityCharts()
        {
            ChartToImageConverter qualityEngine = new ChartToImageConverter
            {
                // Set scaling mode to the highest quality ( default is ScalingMode.Normal)
                ScalingMode = Syncfusion.XlsIO.ScalingMode.Best
            };

            _excelEngine.Excel.ChartToImageConverter = qualityEngine;
            _converterSettings = new ExcelToPdfConverterSettings
            {
                LayoutOptions = LayoutOptions.FitSheetOnOnePage  // choice (better)
            };
        }
        /// <summary>
        /// Set this before starting a conversion. The token is only checked at the start of
        /// ConvertExcelFile and inside the per-sheet loops of the separate-PDF and image paths, so
        /// a cancellation request takes effect at the next of those checks, not mid-render.
        /// </summary>
        public void SetCancellationToken(CancellationToken token)
        {
            _cancellationToken = token;
        }

        private void ThrowIfCancelled()
        {
            _cancellationToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Entry point that dispatches on the output file's extension. A cancellation request at
        /// entry throws OperationCanceledException to the caller before any file is opened. The
        /// returned bool is the chosen converter's result.
        /// </summary>
        public bool ConvertExcelFile(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            ThrowIfCancelled();
            // Lowercased so that an output name such as "Report.PDF" still matches the ".pdf"
            // case.
            string ext = Path.GetExtension(outputFile).ToLower();
            string inExt = Path.GetExtension(inputFile).ToLower();
            // The extension without its dot, for example ".csv" becomes "csv". It is passed to the
            // text and HTML converters, which pick their delimiter or check their format from it.
            string outputFormat = ext.TrimStart('.');
            switch (ext)
            {
                case ".pdf":
                case "pdf":
                    // When the per-worksheet option is on, each non-empty sheet becomes its own
                    // PDF in the output folder; otherwise one PDF is written for the workbook or
                    // its first sheet.
                    if (FormMain.individualPerWorksheet)
                    {
                        return ConvertWorksheetsToSeparatePdf(inputFile, outputFile, updateLog);
                    }
                    else
                    {
                        return ConvertWorkbookToPdf(inputFile, outputFile, updateLog);
                    }
                case ".txt":
                case ".csv":
                case ".tsv":
                case "txt":
                case "tsv":
                case "csv":
                    // Per-sheet mode writes one file per non-empty sheet. Otherwise all sheets go
                    // into the single output file, each under a "=== name ===" heading.
                    if (FormMain.individualPerWorksheet)
                        return ConvertWorksheetsToTxt(inputFile, outputFile, outputFormat, updateLog);
                    else
                        return ConvertWorkbookToText(inputFile, outputFile, updateLog);
                case ".htm":
                case ".html":
                    // The HTML converter itself decides between one file per sheet and one file
                    // for the whole workbook.
                    return ConvertWorkbookAndSheetsToHtml(inputFile, outputFile, outputFormat, updateLog);
                case ".jpg":
                case ".png":
                case ".jpeg":
                    return ConvertExcelToImage(inputFile, outputFile, updateLog);
                // Any other extension writes nothing and still reports success to the caller.
                default:
                    return true;
            }
        }


        // PDF Conversion
        public bool ConvertWorkbookToPdf(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            // An empty path or a missing file is reported and returns false before the engine is
            // touched, so the finally block below never runs for this case.
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))//input check
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtInvalidInputFile")}", true);
                return false;
            }

            IWorkbook? workbook = null;
            try
            {
                // ExcelOpenType.Automatic lets the library detect the file format from its
                // content.
                workbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);

                // Sheets with no content are left out of the PDF instead of producing blank pages.
                _converterSettings.IsConvertBlankSheet = false;
                // Layout priority: FitSheetOnOnePage wins over FitAllColumns, and NoScaling is
                // used when neither is set. This rewrites the shared settings, so a later
                // ConvertWorksheetToPdf call inherits the same layout.
                if (GlobalConfig.Settings.FitSheetOnOnePage)// choice
                    _converterSettings.LayoutOptions = LayoutOptions.FitSheetOnOnePage;
                else if (GlobalConfig.Settings.FitAllColumns)
                    _converterSettings.LayoutOptions = LayoutOptions.FitAllColumnsOnOnePage;
                else
                    _converterSettings.LayoutOptions = LayoutOptions.NoScaling;

                // When the first-worksheet option is off, every sheet gets page setup and
                // pagination, and the whole workbook goes into one PDF.
                if (!FormMain.firstWorksheet)
                {
                    SetWorkbookOrientation(workbook, GlobalConfig.Settings.PaperSize);
                    // Row-based page breaks are only added when the sheet is not being fitted onto
                    // a single page.
                    if (GlobalConfig.Settings.ApplyPagination && !GlobalConfig.Settings.FitSheetOnOnePage)// choice
                    {
                        foreach (IWorksheet worksheet in workbook.Worksheets)
                        {
                            ApplyThePagination(worksheet, GlobalConfig.Settings.MaxRowPerPDF);
                        }
                    }

                    // The path returned by CheckIfFileExists is the one written, so it may differ
                    // from the requested outputFile.
                    outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                    // The nested usings release the file stream, then the PDF document, then the
                    // converter. Returning from inside them still runs the finally that closes the
                    // workbook.
                    using (ExcelToPdfConverter converter = new ExcelToPdfConverter(workbook))
                    {
                        using (Syncfusion.Pdf.PdfDocument document = converter.Convert(_converterSettings))
                        {
                            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
                            {
                                document.Save(fileStream);
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // Only the sheet at index 0 is set up and converted; the rest of the workbook
                    // is ignored in this branch.
                    IWorksheet firstSheet = workbook.Worksheets[0];
                    firstSheet.PageSetup.PaperSize = SyncfusionInitializer.GetPaperSize(GlobalConfig.Settings.PaperSize);
                    firstSheet.PageSetup.LeftMargin = 0.5;
                    firstSheet.PageSetup.RightMargin = 0.5;
                    firstSheet.PageSetup.BottomMargin = 0.5;
                    firstSheet.PageSetup.TopMargin = 0.5;
                    firstSheet.PageSetup.CenterHorizontally = true;
                    // Orientation comes from the global landscape option. The same margins,
                    // centring and paper-size lookup are used in the separate-PDF path so both
                    // produce matching pages.
                    if (GlobalConfig.Settings.OrientationLandscape)
                        firstSheet.PageSetup.Orientation = ExcelPageOrientation.Landscape;
                    else firstSheet.PageSetup.Orientation = ExcelPageOrientation.Portrait;
                    if (GlobalConfig.Settings.ApplyPagination && !GlobalConfig.Settings.FitSheetOnOnePage)// choice
                        ApplyThePagination(firstSheet, GlobalConfig.Settings.MaxRowPerPDF);

                    outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);

                    // Building the converter from the sheet instead of the workbook limits the PDF
                    // to that one sheet.
                    using (ExcelToPdfConverter converter = new ExcelToPdfConverter(firstSheet))
                    {
                        using (Syncfusion.Pdf.PdfDocument document = converter.Convert(_converterSettings))
                        {
                            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
                            {
                                document.Save(fileStream);
                                updateLog?.Invoke($"✅ Excel → PDF {LanguageManager.GetString("txtSuccessful")} ({LanguageManager.GetString("txt1st")} {LanguageManager.GetString("txtWorksheet")}) : {Path.GetFileName(inputFile)}", false);
                                return true;
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure to open, set up, convert or save is logged with the input file name
                // and turned into false; the finally still closes the workbook if it was opened.
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtConversionError")} Excel : {ex.Message}", true);
                return false;
            }
            finally
            {
                workbook?.Close();
            }
        }

        // Convert a specific worksheet to PDF
        public bool ConvertWorksheetToPdf(string inputFile, string outputFile, int worksheetIndex, Action<string, bool> updateLog)
        {
            // Converts one sheet, chosen by a zero-based index, using the shared PDF settings as
            // left by the constructor or an earlier call. This method changes neither the layout
            // nor the page setup.
            IWorkbook? workbook = null;
            try
            {
                workbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);
                // Valid indices run from 0 to Count-1. For a workbook with 3 sheets, 0, 1 and 2
                // are accepted, and 3 or -1 is logged and returns false.
                if (worksheetIndex < 0 || worksheetIndex >= workbook.Worksheets.Count)
                {
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtInvalidSheetIndex")} : {worksheetIndex}", true);
                    return false;
                }

                IWorksheet worksheet = workbook.Worksheets[worksheetIndex];

                if (GlobalConfig.Settings.ApplyPagination && !GlobalConfig.Settings.FitSheetOnOnePage)// choice
                    // Apply the pagination
                    ApplyThePagination(worksheet, GlobalConfig.Settings.MaxRowPerPDF);

                // Convert to PDF
                outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                // No new settings object is built here, so the layout is whatever the shared field
                // currently holds.
                using (ExcelToPdfConverter converter = new ExcelToPdfConverter(worksheet))
                {
                    using (Syncfusion.Pdf.PdfDocument document = converter.Convert(_converterSettings))
                    {
                        using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
                        {
                            document.Save(fileStream);
                        }
                    }
                }
                // The log shows the index plus one, so index 0 is reported as worksheet 1.
                updateLog?.Invoke($"✅ {LanguageManager.GetString("txtWorksheet")} {worksheetIndex + 1} → PDF {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtConversionError")} {LanguageManager.GetString("txtWorksheet")} Excel : {ex.Message}", true);
                return false;
            }
            finally
            {
                workbook?.Close();
            }
        }

        /// <summary>
        /// Writes one PDF per non-empty sheet into FormMain.outputFolder. Each file is named from
        /// the input file name and the sheet name. With the first-worksheet option on, it stops
        /// after the first sheet that converts.
        /// </summary>
        public bool ConvertWorksheetsToSeparatePdf(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            IWorkbook? workbook = null;
            try
            {
                workbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);

                // The output folder comes from the static form option, not from outputFile.
                string outputFolder = FormMain.outputFolder;
                int convertedCount = 0;

                foreach (IWorksheet worksheet in workbook.Worksheets)
                {
                    try
                    {
                        // Checked once per sheet. Cancellation escapes the per-sheet catch below,
                        // because of its filter, and reaches the outer catch, which logs it and
                        // returns false.
                        ThrowIfCancelled();
                        //check if empty
                        int rowCount = worksheet.Rows.Length;
                        int chartCount = worksheet.Charts.Count;
                        // A sheet is skipped only when it has neither rows nor charts, so a
                        // chart-only sheet is still converted.
                        if (rowCount < 1 && chartCount < 1)
                            continue;

                        if (GlobalConfig.Settings.ApplyPagination && !GlobalConfig.Settings.FitSheetOnOnePage)// choice
                            // Apply the pagination
                            ApplyThePagination(worksheet, GlobalConfig.Settings.MaxRowPerPDF);

                        // This local shadows the field of the same name, so each sheet gets its
                        // own settings. The shared field is left unchanged by this method.
                        ExcelToPdfConverterSettings _converterSettings = new ExcelToPdfConverterSettings();
                        if (GlobalConfig.Settings.FitSheetOnOnePage)
                            _converterSettings.LayoutOptions = LayoutOptions.FitSheetOnOnePage;
                        else if (GlobalConfig.Settings.FitAllColumns)
                            _converterSettings.LayoutOptions = LayoutOptions.FitAllColumnsOnOnePage;
                        else
                            _converterSettings.LayoutOptions = LayoutOptions.NoScaling;
                        // Page setup is written onto the sheet object itself before conversion:
                        // orientation from the global option, paper size from the settings, 0.5
                        // margins on all sides and horizontal centring.
                        if (GlobalConfig.Settings.OrientationLandscape)
                            worksheet.PageSetup.Orientation = ExcelPageOrientation.Landscape;
                        else worksheet.PageSetup.Orientation = ExcelPageOrientation.Portrait;
                        worksheet.PageSetup.PaperSize = SyncfusionInitializer.GetPaperSize(GlobalConfig.Settings.PaperSize);
                        worksheet.PageSetup.LeftMargin = 0.5;
                        worksheet.PageSetup.RightMargin = 0.5;
                        worksheet.PageSetup.BottomMargin = 0.5;
                        worksheet.PageSetup.TopMargin = 0.5;
                        worksheet.PageSetup.CenterHorizontally = true;
                        _converterSettings.IsConvertBlankSheet = false;

                        // For input "Book.xlsx" and sheet "Sales", the target is "Book_Sales.pdf"
                        // in the output folder, before CheckIfFileExists adjusts it.
                        string pdfFileName = GetFileNameWithSheetName(worksheet, inputFile, outputFolder);
                        pdfFileName = SyncfusionInitializer.CheckIfFileExists(pdfFileName, updateLog);
                        using (ExcelToPdfConverter converter = new ExcelToPdfConverter(worksheet))
                        {
                            using (Syncfusion.Pdf.PdfDocument document = converter.Convert(_converterSettings))
                            {
                                using (FileStream fileStream = new FileStream(pdfFileName, FileMode.Create))
                                {
                                    document.Save(fileStream);
                                }
                            }
                        }

                        convertedCount++;
                        updateLog?.Invoke($"✅ {LanguageManager.GetString("txtWorksheet")} '{worksheet.Name}' → PDF {LanguageManager.GetString("txtSuccessful")}", false);
                        // With the first-worksheet option on, the loop ends after the first
                        // successful sheet. A sheet that failed does not count, so the next sheet
                        // is tried.
                        if (FormMain.firstWorksheet)
                            break;
                    }
                    catch (Exception ex) when (!(ex is OperationCanceledException))
                    {
                        // A failure on one sheet is logged and the loop moves on to the next
                        // sheet, so one bad sheet does not stop the others.
                        updateLog?.Invoke($"❌ {LanguageManager.GetString("txtError")} {LanguageManager.GetString("txtWorksheet")} '{worksheet.Name}' : {ex.Message}", true);
                    }
                }

                // The denominator counts every sheet, skipped ones included. A workbook with 3
                // sheets where one is empty logs "2/3".
                updateLog?.Invoke($"✅ {convertedCount}/{workbook.Worksheets.Count} {LanguageManager.GetString("txtConvertedSheets")}", false);
                // True when at least one sheet was written, even if others failed.
                return convertedCount > 0;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtErrorConvertingMultipleSheets")} : {ex.Message}", true);
                return false;
            }
            finally
            {
                workbook?.Close();
            }
        }

        /// <summary>
        /// Replaces each character that is invalid in a file name with an underscore by splitting
        /// on those characters and joining the pieces. For example "a/b" becomes "a_b", and "a//b"
        /// becomes "a__b" because the empty piece between the two slashes is kept.
        /// </summary>
        private static string GetSheetFileName(IWorksheet sheet)
        {
            return string.Join("_", sheet.Name.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Builds "&lt;input name&gt;_&lt;sanitised sheet&gt;.pdf" inside outputFolder, using the
        /// same sanitising as GetSheetFileName.
        /// </summary>
        public string GetFileNameWithSheetName(IWorksheet sheet, string inputFile, string outputFolder)
        {
            try
            {
                string sheetName = string.Join("_", sheet.Name.Split(Path.GetInvalidFileNameChars()));
                string baseFileName = Path.GetFileNameWithoutExtension(inputFile) + "_" + sheetName + ".pdf";
                return Path.Combine(outputFolder, baseFileName);
            }
            catch
            {
                // On any exception, the fallback combines the output folder with inputFile as
                // given.
                return Path.Combine(outputFolder, inputFile);
            }
        }



        // HTML Conversion
        public bool ConvertWorkbookAndSheetsToHtml(string inputFile, string outputFile, string outputFormat, Action<string, bool> updateLog)
        {
            // Converts the workbook to HTML through the library's SaveAsHtml, either one file per
            // non-empty sheet or one file for the whole workbook. Images are written to an "img"
            // folder next to the output.
            IWorkbook? workbook = null;
            try
            {
                workbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);
                // The sheet count is taken from this first open and is used as the denominator,
                // and as the count for whole-workbook output.
                int sheetCount = workbook.Worksheets.Count;
                var htmlFileName = Path.GetFileNameWithoutExtension(outputFile);

                int convertedCount = 0;
                // Any other format converts nothing, logs "0/N" and returns false.
                // ConvertExcelFile only passes "html" or "htm".
                if (outputFormat == "html" || outputFormat == "htm")
                {
                    // A separate engine with a default-quality chart renderer is used for HTML, so
                    // the high-quality renderer on the shared engine is not involved here.
                    using (ExcelEngine excelEngine = new ExcelEngine())
                    {
                        IApplication application = excelEngine.Excel;
                        application.DefaultVersion = ExcelVersion.Xlsx;
                        application.ChartToImageConverter = new ChartToImageConverter();
                        string outputDir = Path.GetDirectoryName(outputFile) ?? Directory.GetCurrentDirectory();
                        // CreateDirectory does nothing if the folder already exists. The folder is
                        // passed to the save options as the image path.
                        string imgFolder = Path.Combine(outputDir, "img");
                        Directory.CreateDirectory(imgFolder);
                        using (FileStream dataStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
                        {
                            // The first opening only gave the sheet count; it is closed before the
                            // file is opened again here.
                            workbook.Close();
                            // The variable now refers to the second workbook, so the finally block
                            // closes this one. The first workbook was closed just before.
                            workbook = application.Workbooks.Open(dataStream);
                            HtmlSaveOptions htmlsaveoptions = new HtmlSaveOptions();
                            // DisplayText mode writes cell values as they appear on screen, with
                            // their number formats applied.
                            htmlsaveoptions.TextMode = HtmlSaveOptions.GetText.DisplayText;
                            htmlsaveoptions.ImagePath = imgFolder;

                            // The first-worksheet option also goes through the per-sheet branch,
                            // which stops after writing the first non-empty sheet.
                            if (FormMain.individualPerWorksheet || FormMain.firstWorksheet)
                            // Convert each worksheet to separate HTML file
                            {
                                foreach (IWorksheet worksheet in workbook.Worksheets)
                                {
                                    int rowCount = worksheet.Rows.Length;
                                    int chartCount = worksheet.Charts.Count;
                                    if (rowCount >= 1 || chartCount >= 1)
                                    {
                                        string sheetName = string.Join("_", worksheet.Name.Split(Path.GetInvalidFileNameChars()));
                                        // For outputFile "C:\out\report.html" and sheet "Sales",
                                        // this gives "report_Sales.html" inside "C:\out".
                                        string outFile = $"{Path.GetFileNameWithoutExtension(outputFile)}_{sheetName}.{outputFormat}";
                                        outFile = Path.Combine(outputDir, outFile);
                                        outFile = SyncfusionInitializer.CheckIfFileExists(outFile, updateLog);

                                        using (FileStream fileStream = new FileStream(outFile, FileMode.Create, FileAccess.Write))
                                        {
                                            worksheet.SaveAsHtml(fileStream, htmlsaveoptions);
                                        }
                                        convertedCount++;
                                        if (FormMain.firstWorksheet) break;
                                    }
                                }
                            }
                            else
                            // Convert entire workbook to single HTML file
                            {
                                outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                                using (FileStream fileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                                {
                                    workbook.SaveAsHtml(fileStream, htmlsaveoptions);
                                    // A whole-workbook save counts every sheet as converted,
                                    // including empty ones.
                                    convertedCount = sheetCount;
                                }
                            }
                        }
                    }

                }

                // The log reports converted files against the total sheet count.
                updateLog?.Invoke($"✅ {convertedCount}/{sheetCount} {LanguageManager.GetString("txtConvertedSheets")}", false);
                return convertedCount > 0;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtErrorConvertingMultipleSheets")} : {ex.Message}", true);
                return false;
            }
            finally
            {
                workbook?.Close();
            }
        }

        /// <summary>
        /// Writes each sheet with at least one row to its own text file. The delimiter comes from
        /// outputFormat, and the file extension comes from FormMain.outputFormat.
        /// </summary>
        public bool ConvertWorksheetsToTxt(string inputFile, string outputFile, string outputFormat, Action<string, bool> updateLog)
        {
            IWorkbook? workbook = null;
            try
            {
                workbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);
                int totalSheets = workbook.Worksheets.Count;
                var outputFileName = Path.GetFileNameWithoutExtension(outputFile);

                int convertedCount = 0;

                foreach (IWorksheet worksheet in workbook.Worksheets)
                {
                    // Only rows are checked here, so a sheet holding only charts produces no text
                    // file.
                    if (worksheet.Rows.Length >= 1)
                    {
                        try
                        {
                            // For output "data.csv" and sheet "Q1", this gives
                            // "data_Q1.<FormMain.outputFormat>" in FormMain.outputFolder.
                            string sheetFile = Path.Combine(FormMain.outputFolder, $"{outputFileName}_{GetSheetFileName(worksheet)}.{FormMain.outputFormat}");
                            // "csv" uses a comma, while "txt" and "tsv" use a tab; any other value
                            // falls back to a comma.
                            switch (outputFormat)
                            {
                                case "csv":
                                    ConvertSingleWorksheetToText(worksheet, sheetFile, ",", updateLog);
                                    break;
                                case "txt":
                                case "tsv":
                                    ConvertSingleWorksheetToText(worksheet, sheetFile, "\t", updateLog);
                                    break;
                                default:
                                    ConvertSingleWorksheetToText(worksheet, sheetFile, ",", updateLog);
                                    break;
                            }
                            convertedCount++;
                            updateLog?.Invoke($"✅ {LanguageManager.GetString("txtWorksheet")} '{worksheet.Name}' → TXT {LanguageManager.GetString("txtSuccessful")}", false);
                            // With the first-worksheet option on, only the first sheet that
                            // converts is written.
                            if (FormMain.firstWorksheet) break;
                        }
                        catch (Exception ex)
                        {
                            // ConvertSingleWorksheetToText logs and rethrows. Catching here lets
                            // the loop continue, and the failed sheet is not counted.
                            updateLog?.Invoke($"❌ {LanguageManager.GetString("txtError")} {LanguageManager.GetString("txtWorksheet")} '{worksheet.Name}' : {ex.Message}", true);
                        }
                    }
                }

                updateLog?.Invoke($"✅ {convertedCount}/{totalSheets} {LanguageManager.GetString("txtConvertedSheets")}", false);
                return convertedCount > 0;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtErrorConvertingMultipleSheets")} : {ex.Message}", true);
                return false;
            }
            finally
            {
                workbook?.Close();
            }
        }

        // Hepler Functions

        //set pagination
        private void ApplyThePagination(IWorksheet sheet, int rowsPerPage)
        {
            // A zero or negative row count means no pagination, and the sheet's existing breaks
            // are left as they are.
            if (rowsPerPage <= 0) return;

            // Nettoyage et Configuration
            sheet.HPageBreaks.Clear();
            // Existing horizontal breaks have already been cleared at this point, so even a sheet
            // too short to paginate loses them. A missing used range is treated as row 0.
            int lastRow = sheet.UsedRange?.LastRow ?? 0;

            // A sheet that fits within one page of rows gets no breaks. For example, 40 used rows
            // with 50 rows per page returns here.
            if (lastRow <= rowsPerPage) return;

            sheet.PageSetup.FitToPagesTall = 0; // On autorise le document à grandir en hauteur
            // Only with FitAllColumns is the width forced to a single page; otherwise the width
            // scaling stays as it was.
            if (GlobalConfig.Settings.FitAllColumns)
                sheet.PageSetup.FitToPagesWide = 1; // On s'assure que tout tient en largeur

            // Boucle optimisée pour les sauts de page
            for (int i = rowsPerPage + 1; i <= lastRow; i += rowsPerPage)
            {
                // Breaks go at rows rowsPerPage+1, 2*rowsPerPage+1 and so on. With 50 rows per
                // page and 120 used rows, breaks are added at rows 51 and 101, giving pages of
                // rows 1–50, 51–100 and 101–120.
                sheet.HPageBreaks.Add(sheet.Range[i, 1]);
            }
        }

        /// <summary>
        /// Replaces the shared settings with a new object, so any earlier blank-sheet or layout
        /// choice is discarded. Only FitSheetOnOnePage or NoScaling can result.
        /// </summary>
        public void SetConverterSettings(bool fitSheetOnOnePage = false)
        {
            _converterSettings = new ExcelToPdfConverterSettings();
            if (fitSheetOnOnePage)
            {
                _converterSettings.LayoutOptions = LayoutOptions.FitSheetOnOnePage;
            }
            else
            {
                _converterSettings.LayoutOptions = LayoutOptions.NoScaling;
            }
        }

        /// <summary>
        /// Copies the sheets between two zero-based indices, both included, into a new workbook and
        /// converts it to a single PDF.
        /// </summary>
        public bool ConvertWorksheetRangeToPdf(string inputFile, string outputFile, int startSheetIndex, int endSheetIndex, Action<string, bool> updateLog)
        {
            IWorkbook? sourceWorkbook = null;
            IWorkbook? newWorkbook = null;
            try
            {
                // Unlike the other converters, a missing file is logged with its full path.
                if (!File.Exists(inputFile))
                {
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtFileNotFound")} : {inputFile}", true);
                    return false;
                }

                // Ouvrir le classeur source
                sourceWorkbook = _excelEngine.Excel.Workbooks.Open(inputFile, ExcelOpenType.Automatic);

                // Rejects negative starts, ends past the last sheet and reversed ranges. With 4
                // sheets, 1–2 is accepted and copies the second and third sheets, while 2–1 or 0–4
                // is refused.
                if (startSheetIndex < 0 || endSheetIndex >= sourceWorkbook.Worksheets.Count || startSheetIndex > endSheetIndex)
                {
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtInvalidSheetRange")} : {startSheetIndex}-{endSheetIndex}", true);
                    return false;
                }

                // Créer un nouveau classeur avec les feuilles sélectionnées
                newWorkbook = _excelEngine.Excel.Workbooks.Create(1);

                // Supprimer la feuille par défaut
                newWorkbook.Worksheets[0].Remove();

                // Copier les feuilles sélectionnées
                for (int i = startSheetIndex; i <= endSheetIndex; i++)
                {
                    // The new workbook's default sheet was removed first, so the PDF contains only
                    // these copies, in source order.
                    newWorkbook.Worksheets.AddCopy(sourceWorkbook.Worksheets[i]);
                }


                // Convertir le nouveau classeur en PDF
                string outputDir = Path.GetDirectoryName(outputFile);
                // A missing output folder is created. A bare file name gives an empty directory
                // and is written relative to the current directory.
                if (!string.IsNullOrEmpty(outputDir))
                {
                    Directory.CreateDirectory(outputDir);
                }
                // The layout here comes from the static form option rather than
                // GlobalConfig.Settings, while pagination below still follows
                // GlobalConfig.Settings.
                SetConverterSettings(FormMain.fitSheetOnOnePage);

                if (GlobalConfig.Settings.ApplyPagination && !GlobalConfig.Settings.FitSheetOnOnePage)// choice
                    foreach (var sheet in newWorkbook.Worksheets)
                        ApplyThePagination(sheet, GlobalConfig.Settings.MaxRowPerPDF);
                // The output path is not passed through CheckIfFileExists, and FileMode.Create
                // replaces any file already at that path.
                using (ExcelToPdfConverter converter = new ExcelToPdfConverter(newWorkbook))
                {
                    using (Syncfusion.Pdf.PdfDocument document = converter.Convert(_converterSettings))
                    {
                        using (FileStream fileStream = new FileStream(outputFile, FileMode.Create))
                        {
                            document.Save(fileStream);
                        }
                    }
                }
                // Indices are logged one-based, so a range of 1–2 is shown as "2-3".
                updateLog?.Invoke($"✅ {LanguageManager.GetString("txtSheets")} {startSheetIndex + 1}-{endSheetIndex + 1} → PDF {LanguageManager.GetString("txtSuccessful")}", false);
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} : {LanguageManager.GetString("txtExcelRangeConversionError")}: {ex.Message}", true);
                return false;
            }
            finally
            {
                // Both workbooks are closed whether conversion succeeded, failed or returned
                // early.
                sourceWorkbook?.Close();
                newWorkbook?.Close();
            }
        }

        /// <summary>
        /// Applies the same page setup to every sheet: orientation from the global option, 0.5
        /// margins, horizontal centring, unlimited page height and the paper size from
        /// strPaperSize.
        /// </summary>
        private void SetWorkbookOrientation(IWorkbook workbook, string strPaperSize)
        {
            if (workbook == null)
                throw new ArgumentNullException(nameof(workbook));

            foreach (var worksheet in workbook.Worksheets)
            {
                if (GlobalConfig.Settings.OrientationLandscape)
                    worksheet.PageSetup.Orientation = ExcelPageOrientation.Landscape;
                else worksheet.PageSetup.Orientation = ExcelPageOrientation.Portrait;
                worksheet.PageSetup.LeftMargin = 0.5;
                worksheet.PageSetup.RightMargin = 0.5;
                worksheet.PageSetup.BottomMargin = 0.5;
                worksheet.PageSetup.TopMargin = 0.5;
                worksheet.PageSetup.CenterHorizontally = true;

                worksheet.PageSetup.FitToPagesTall = 0; // 0 = auto for multiple pages
                
                // Unrecognised names fall back to A4; "A2" is not listed here, so it also becomes
                // A4, unlike in the image path.
                worksheet.PageSetup.PaperSize = strPaperSize switch
                {
                    "A3" => ExcelPaperSize.PaperA3,
                    "A4" => ExcelPaperSize.PaperA4,
                    "A5" => ExcelPaperSize.PaperA5,
                    "B4" => ExcelPaperSize.PaperB4,
                    "B5" => ExcelPaperSize.PaperB5,
                    _ => ExcelPaperSize.PaperA4,
                };
            }
        }
        /// <summary>
        /// Renders each non-empty sheet to image files. Sheets without charts are drawn directly in
        /// row chunks. Sheets with charts are printed to a temporary PDF, and each page of that PDF
        /// becomes an image. A problem with one sheet ends the whole method with false.
        /// </summary>
        public bool ConvertExcelToImage(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtInvalidInputFile")}", true);
                return false;
            }

            // This check is outside the try, so a cancellation here reaches the caller as an
            // exception. The checks inside the loop are caught below and become false.
            ThrowIfCancelled();

            bool result = true;
            try
            {
                // A private engine with a high-quality chart renderer. Its workbook is released
                // when the engine is disposed at the end of the using block.
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    // Set the default application version
                    IApplication application = excelEngine.Excel;
                    application.DefaultVersion = ExcelVersion.Xlsx;
                    application.ChartToImageConverter = new ChartToImageConverter { ScalingMode = Syncfusion.XlsIO.ScalingMode.Best };
                    //Open the template file into workbook
                    IWorkbook workbook = application.Workbooks.Open(inputFile);
                    foreach (IWorksheet worksheet in workbook.Worksheets)
                    {
                        ThrowIfCancelled();
                        int chartCount = worksheet.Charts.Count;
                        if (worksheet.Rows.Length >= 1 || chartCount >= 1)
                        {
                            // Without charts, the sheet is drawn straight to images by
                            // ConvertSingleWorksheetToImage. That method logs and rethrows, so a
                            // failure ends the loop and lands in the catches below.
                            if (chartCount < 1)
                            {

                                int maxRow;
                                // Rows per image: with pagination on, MaxRowPerImage is used
                                // within the settings' range from 10, otherwise 80. With pagination
                                // off it is 200. For example, MaxRowPerImage 15 gives 15, and 5 gives 80.
                                if (GlobalConfig.Settings.ApplyPagination)
                                    maxRow = GlobalConfig.Settings.MaxRowPerImage >= 10
                                            ? GlobalConfig.Settings.MaxRowPerImage
                                            : 80;
                                else
                                    maxRow = 200;

                                ConvertSingleWorksheetToImage(worksheet, inputFile, outputFile, FormMain.outputFormat, updateLog, maxRow);
                                if (FormMain.firstWorksheet) break;
                            }
                            else
                            {
                                {
                                    // This assigns the shared field, so after a chart sheet has
                                    // been converted, later ConvertWorksheetToPdf calls also use
                                    // FitAllColumnsOnOnePage with blank sheets skipped.
                                    _converterSettings = new ExcelToPdfConverterSettings //pdft
                                    {
                                        LayoutOptions = LayoutOptions.FitAllColumnsOnOnePage  // choice (better)
                                    , IsConvertBlankSheet = false,
                                    };
                                    // This lookup also accepts "A2", unlike
                                    // SetWorkbookOrientation. Unknown names become A4.
                                    string pSize = GlobalConfig.Settings.PaperSize;
                                    worksheet.PageSetup.PaperSize = pSize switch
                                    {
                                        "A2" => ExcelPaperSize.PaperA2,
                                        "A3" => ExcelPaperSize.PaperA3,
                                        "A4" => ExcelPaperSize.PaperA4,
                                        "A5" => ExcelPaperSize.PaperA5,
                                        "B4" => ExcelPaperSize.PaperB4,
                                        "B5" => ExcelPaperSize.PaperB5,
                                        _ => ExcelPaperSize.PaperA4,
                                    };
                                    if (GlobalConfig.Settings.OrientationLandscape)
                                        worksheet.PageSetup.Orientation = ExcelPageOrientation.Landscape;
                                    else worksheet.PageSetup.Orientation = ExcelPageOrientation.Portrait;
                                    // Zero margins make the rendered page images contain only the
                                    // sheet content.
                                    worksheet.PageSetup.LeftMargin = 0;
                                    worksheet.PageSetup.RightMargin = 0;
                                    worksheet.PageSetup.BottomMargin = 0;
                                    worksheet.PageSetup.TopMargin = 0;
                                    worksheet.PageSetup.CenterHorizontally = true;

                                    string outputDir = Path.GetDirectoryName(outputFile) ?? Directory.GetCurrentDirectory();
                                    string baseName = Path.GetFileNameWithoutExtension(outputFile);

                                    string sheetFileName = GetSheetFileName(worksheet);
                                    // Paths here are joined with a backslash. The temporary PDF
                                    // sits beside the images, named "<base>_<sheet>_tmp.pdf".
                                    string tempPdf = outputDir + "\\" + baseName + "_" + sheetFileName + "_tmp.pdf";
                                    string sheetOutputFile = outputDir + "\\" + baseName + "_" + sheetFileName + "." + FormMain.outputFormat;
                                    sheetOutputFile = SyncfusionInitializer.CheckIfFileExists(sheetOutputFile, updateLog);

                                    using (ExcelToPdfConverter converter = new ExcelToPdfConverter(worksheet))
                                    {
                                        using (Syncfusion.Pdf.PdfDocument pdfDoc = converter.Convert(_converterSettings))
                                        {
                                            using (FileStream fs = new FileStream(tempPdf, FileMode.Create))
                                            {
                                                pdfDoc.Save(fs);
                                            }
                                        }
                                    }

                                    using (var imageConverter = new Syncfusion.PdfToImageConverter.PdfToImageConverter())
                                    {
                                        using (var inputStream = new FileStream(
                                            tempPdf,
                                            FileMode.Open,
                                            FileAccess.Read,
                                            FileShare.Read
                                        ))
                                        {
                                            imageConverter.Load(inputStream);

                                            // Converts every page from the first, index 0, to the
                                            // last, index PageCount-1, returning one image stream
                                            // per page.
                                            var images = imageConverter.Convert(0, imageConverter.PageCount - 1, false, false);

                                            for (int i = 0; i < images.Length; i++)
                                            {
                                                // Each page gets a zero-based suffix. For base
                                                // "chart", sheet "S1" and png output, the pages
                                                // become "chart_S1_0.png", "chart_S1_1.png" and so
                                                // on.
                                                sheetOutputFile = String.Format("{0}\\{1}_{2}_{3}.{4}", outputDir, baseName, sheetFileName, i, FormMain.outputFormat);
                                                sheetOutputFile = SyncfusionInitializer.CheckIfFileExists(sheetOutputFile, updateLog);
                                                using Stream image = images[i];
                                                using System.Drawing.Bitmap img = new System.Drawing.Bitmap(image);
                                                // A GDI+ bitmap built from a stream depends on that
                                                // stream. The copy made here does not, and it is the
                                                // one that gets saved.
                                                using (System.Drawing.Bitmap fixedImg = new System.Drawing.Bitmap(img))
                                                {
                                                    int dpi = GlobalConfig.Settings.ImgDPI;
                                                    // DPI values outside 300–1200 are replaced by 300.
                                                    // For example 150 becomes 300, 600 is kept and 2400
                                                    // becomes 300.
                                                    if (dpi < 300 || dpi > 1200)
                                                        dpi = 300;
                                                    int quality = GlobalConfig.Settings.ImgResolution;
                                                    ImageSaver.Save(fixedImg, sheetOutputFile, FormMain.outputFormat, quality, dpi);
                                                }
                                            }
                                        }
                                    }

                                    // The temporary PDF is deleted only after the converter and
                                    // its input stream are disposed, so the file is no longer held
                                    // open.
                                    SafeDelete(tempPdf, updateLog);

                                    if (FormMain.firstWorksheet) break;
                                }
                            }
                        }

                    }
                }
            }

            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so it has to be caught first to
                // get its own message. Every other exception, cancellation included, falls through
                // to the last catch.
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtExcelFileNotFound")}", true);
                result = false;
            }
            catch (IOException ioEx)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtFileAccessError")}. '{ioEx.Message}'", true);
                result = false;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {LanguageManager.GetString("txtUnexpectedError")}. '{ex.Message}'", true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Draws a sheet from row 1 and column 1 to the last used cell, either as one image or in
        /// chunks of maxRow rows. Files are placed beside outputFile and named from its base name
        /// and the sheet name.
        /// </summary>
        private void ConvertSingleWorksheetToImage(IWorksheet sheet, string inputFile, string outputFile, string outputFormat, Action<string, bool> updateLog, int maxRow = 200)
        {
            try
            {
                ThrowIfCancelled();
                // Rows are drawn from row 1 to the last used row.
                IRange usedRange = sheet.UsedRange;
                int rowCount = usedRange.LastRow;
                // Sheets with no rows produce no image. Errors are logged here and rethrown, so
                // the caller reports the conversion as failed.
                if (rowCount < 1) return;

                string outputBaseName = Path.GetFileNameWithoutExtension(outputFile);
                string outputDir = Path.GetDirectoryName(outputFile);
                // The extension is kept with its dot and lowercased, for example ".PNG" becomes
                // ".png", and is appended to the new file names as is.
                string outputFileFormat = Path.GetExtension(outputFile).ToLower();
                int lastCol = usedRange.LastColumn;
                // FitAllColumns sets a one-page width with unlimited height on the sheet before
                // rendering.
                if (GlobalConfig.Settings.FitAllColumns)
                {
                    sheet.PageSetup.FitToPagesWide = 1;
                    sheet.PageSetup.FitToPagesTall = 0;
                }
                // Column widths are adjusted to their contents before drawing, which changes the
                // sheet in memory.
                usedRange.AutofitColumns();

                string newfileName;
                // Up to maxRow rows produce a single "<base>_<sheet>.<ext>" image; longer sheets
                // are split into numbered chunks.
                if (rowCount <= maxRow || maxRow == int.MaxValue)
                {
                    //single image
                    newfileName = Path.Combine(outputDir, outputBaseName + "_" + GetSheetFileName(sheet) + outputFileFormat);
                    newfileName = SyncfusionInitializer.CheckIfFileExists(newfileName, updateLog);
                    using (Image excelImage = sheet.ConvertToImage(1, 1, rowCount, lastCol))
                    {
                        ImageSaver.Save(excelImage, newfileName, outputFormat,
                        GlobalConfig.Settings.ImgResolution, GlobalConfig.Settings.ImgDPI, updateLog);
                    }
                }
                else
                {
                    //group paper size
                    int page = 1;
                    // Chunks cover rows start+1 to end. With 450 rows and maxRow 200, this gives
                    // p1 = rows 1–200, p2 = 201–400 and p3 = 401–450.
                    for (int start = 0; start < rowCount; start += maxRow)
                    {
                        ThrowIfCancelled();
                        int end = Math.Min(start + maxRow, rowCount);
                        newfileName = Path.Combine(
                            outputDir,
                            $"{outputBaseName}_{GetSheetFileName(sheet)}_p{page}{outputFileFormat}"
                        );
                        newfileName = SyncfusionInitializer.CheckIfFileExists(newfileName, updateLog);
                        // Set before each chunk is drawn; the single-image branch keeps the
                        // sheet's existing margin.
                        sheet.PageSetup.LeftMargin = 0.7;
                        using (Image excelImage = sheet.ConvertToImage(
                        start + 1, 1, end, lastCol))
                        {
                            ImageSaver.Save(excelImage, newfileName, outputFormat,
                            GlobalConfig.Settings.ImgResolution, GlobalConfig.Settings.ImgDPI, updateLog);
                        }
                        page++;
                    }
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"{inputFile}: {LanguageManager.GetString("txtErrorConvertingImageToWorksheet")}: {ex.Message}", true);
                throw;
            }
        }
        /// <summary>
        /// Deletes a file, retrying while it is still locked. With the defaults, up to 5 attempts
        /// are made with a 200 ms sleep after each IOException, so about one second at most is
        /// spent blocking the calling thread.
        /// </summary>
        void SafeDelete(string filePath, Action<string, bool> updateLog, int maxRetry = 5, int delayMs = 200)
        {
            if (!File.Exists(filePath)) return;

            for (int i = 0; i < maxRetry; i++)
            {
                try
                {
                    // Success returns at once, and a missing file returns before any attempt is
                    // made.
                    File.Delete(filePath);
                    return;
                }
                catch (IOException)
                {
                    Thread.Sleep(delayMs);
                }
                catch (Exception ex)
                {
                    // A non-IO failure, such as a permission error, is logged once and not
                    // retried.
                    updateLog?.Invoke($"❌ {LanguageManager.GetString("txtDeleteError")}: {ex.Message}", true);
                    return;
                }
            }

            // Reached only when every attempt hit an IOException; the file is left in place.
            updateLog?.Invoke($"❌ {LanguageManager.GetString("txtDeleteRetryFailed")} ({filePath})", true);
        }

        /// <summary>
        /// Renders only the first page of a PDF to one image file written at outputFile.
        /// </summary>
        public bool ConvertPDFtoImage(string inputFile, string outputFile, Action<string, bool> updateLog)
        {
            try
            {
                // The format passed on here keeps its leading dot, for example ".png", while the
                // other image paths pass FormMain.outputFormat.
                string outputFormat = Path.GetExtension(outputFile);
                // FileShare.ReadWrite lets the PDF be opened even while another process holds it
                // open for writing.
                using (FileStream inputStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var converter = new Syncfusion.PdfToImageConverter.PdfToImageConverter())
                    {
                        converter.Load(inputStream);
                        // Page index 0 is the first page; later pages are not converted.
                        using (Stream outputStream = converter.Convert(0, false, false))
                        {
                            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(outputStream))
                            {
                                ImageSaver.Save(bitmap, outputFile, outputFormat,
                                GlobalConfig.Settings.ImgResolution, GlobalConfig.Settings.ImgDPI, updateLog);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputFile)} :  {LanguageManager.GetString("ConversionError")} PDF -> Image ({Path.GetFileName(inputFile)}) '{ex.Message}'", true);
                return false;
            }
        }

        /// <summary>
        /// Writes every sheet into one text file, each under a "=== name ===" line and followed by
        /// a blank line. Rows are joined by commas for .csv output and by tabs otherwise.
        /// </summary>
        public bool ConvertWorkbookToText(string inputPath, string outputPath, Action<string, bool> updateLog)
        {

            try
            {
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    IApplication application = excelEngine.Excel;
                    // A private engine is used, so the shared engine and settings are untouched.
                    application.DefaultVersion = ExcelVersion.Excel2016;

                    IWorkbook workbook = application.Workbooks.Open(inputPath);
                    StringBuilder textContent = new StringBuilder();
                    // The delimiter is chosen from the output path's extension, not from a
                    // parameter.
                    string outputFormat = SyncfusionInitializer.GetExtensionNoDot(outputPath);
                    foreach (IWorksheet sheet in workbook.Worksheets)
                    {
                        textContent.AppendLine($"=== {sheet.Name} ===");
                        IRange usedRange = sheet.UsedRange;

                        if (usedRange != null)
                        {
                            // Rows and columns start at 1 rather than at the used range's first
                            // cell, so empty leading rows and columns appear as empty fields. For
                            // example, a blank first row over three used columns becomes ",," in
                            // CSV.
                            for (int row = 1; row <= usedRange.LastRow; row++)
                            {
                                List<string> rowValues = new List<string>();
                                for (int col = 1; col <= usedRange.LastColumn; col++)
                                {
                                    // Utiliser DisplayText au lieu de .Value pour avoir le texte formaté
                                    string cellValue = sheet[row, col].DisplayText;
                                    rowValues.Add(cellValue);
                                }

                                // Séparateur
                                if (outputFormat.ToLower() == "csv")
                                {
                                    // A row holding "a", "1" and "x" becomes "a,1,x" for CSV and
                                    // the same values separated by tabs otherwise.
                                    textContent.AppendLine(String.Join(",", rowValues));
                                }
                                else
                                    textContent.AppendLine(String.Join("\t", rowValues));
                            }
                        }
                        textContent.AppendLine();
                        // With the first-worksheet option on, only the first sheet's block is
                        // written.
                        if (FormMain.firstWorksheet) break;
                    }
                    // All text is built in memory first and written once as UTF-8, so nothing is
                    // written if any sheet fails.
                    outputPath = SyncfusionInitializer.CheckIfFileExists(outputPath, updateLog);
                    File.WriteAllText(outputPath, textContent.ToString(), Encoding.UTF8);
                    // Closed only on success; on an exception the engine's disposal releases the
                    // workbook.
                    workbook.Close();
                    updateLog?.Invoke($"✅ {LanguageManager.GetString("txtConversion")} Excel → TXT {LanguageManager.GetString("txtSuccessful")}: {Path.GetFileName(inputPath)}", false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputPath)} : {LanguageManager.GetString("txtConversionError")} Excel → TXT: {ex.Message}", true);
                return false;
            }

        }

        /// <summary>
        /// Builds one HTML page by hand with a table for each sheet, instead of using the library's
        /// HTML export. Header cells are numbered columns rather than the sheet's first row.
        /// </summary>
        public bool ConvertExcelToHtml(string inputPath, string outputPath, Action<string, bool> updateLog)
        {
            try
            {
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    IApplication application = excelEngine.Excel;
                    application.DefaultVersion = ExcelVersion.Excel2016;
                    IWorkbook workbook = application.Workbooks.Open(inputPath);
                    StringBuilder htmlContent = new StringBuilder();

                    htmlContent.AppendLine("<!DOCTYPE html>");
                    htmlContent.AppendLine($"<html><head><meta charset=\"UTF-8\"><title>Excel {LanguageManager.GetString("txtConversion")}</title>");
                    // Inline CSS gives collapsed 1px borders, padding and a grey header row, so
                    // the file needs no external stylesheet.
                    htmlContent.AppendLine("<style>table { border-collapse: collapse; width: 100%; } th, td { border: 1px solid #ddd; padding: 8px; } th { background-color: #f2f2f2; }</style>");
                    htmlContent.AppendLine("</head><body>");

                    foreach (IWorksheet sheet in workbook.Worksheets)
                    {
                        htmlContent.AppendLine($"<h3>{LanguageManager.GetString("txtWorksheet")}: {sheet.Name}</h3>");
                        htmlContent.AppendLine("<table>");

                        IRange usedRange = sheet.UsedRange;
                        // The head and body of a table are only written when the used range has
                        // rows; otherwise the sheet gets an empty table.
                        if (usedRange != null && usedRange.Rows.Length > 0)
                        {
                            // En-têtes
                            htmlContent.AppendLine("<thead><tr>");
                            // With 3 used columns, the headers are "Column 1", "Column 2" and
                            // "Column 3", using the localised word for column.
                            for (int col = 1; col <= usedRange.LastColumn; col++)
                            {
                                htmlContent.AppendLine($"<th>{LanguageManager.GetString("txtColumn")} {col}</th>");
                            }
                            htmlContent.AppendLine("</tr></thead>");

                            // Données
                            htmlContent.AppendLine("<tbody>");
                            for (int row = 1; row <= usedRange.LastRow; row++)
                            {
                                htmlContent.AppendLine("<tr>");
                                for (int col = 1; col <= usedRange.LastColumn; col++)
                                {
                                    string cellValue = sheet[row, col].DisplayText;
                                    // Cell text is HTML-encoded, so characters such as "<" and "&"
                                    // appear literally instead of being read as markup.
                                    htmlContent.AppendLine($"<td>{WebUtility.HtmlEncode(cellValue)}</td>");
                                }
                                htmlContent.AppendLine("</tr>");
                            }
                            htmlContent.AppendLine("</tbody>");
                        }

                        // Each sheet's table is followed by a line break to separate the tables.
                        htmlContent.AppendLine("</table><br>");
                    }

                    htmlContent.AppendLine("</body></html>");
                    outputPath = SyncfusionInitializer.CheckIfFileExists(outputPath, updateLog);
                    File.WriteAllText(outputPath, htmlContent.ToString(), Encoding.UTF8);

                    workbook.Close();
                    updateLog?.Invoke($"✅ {LanguageManager.GetString("txtConversion")} Excel → HTML {LanguageManager.GetString("txtSuccessful")}: {Path.GetFileName(inputPath)}", false);
                    return true;
                }
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(inputPath)} : {LanguageManager.GetString("txtConversionError")} Excel → HTML: {ex.Message}", true);
                return false;
            }
        }

        /// <summary>
        /// Writes one sheet with a "=== name ===" first line, then one line per row up to the last
        /// used one, joined by delimiter. Errors are logged and rethrown, so the caller does not
        /// count the sheet.
        /// </summary>
        public void ConvertSingleWorksheetToText(IWorksheet worksheet, string outputFile, string delimiter, Action<string, bool> updateLog)
        {
            // The output path is passed through CheckIfFileExists before writing, so the file may
            // be written under an adjusted name.
            try
            {
                StringBuilder textContent = new StringBuilder();

                textContent.AppendLine($"=== {worksheet.Name} ===");
                string outputFormat = SyncfusionInitializer.GetExtensionNoDot(outputFile);

                IRange usedRange = worksheet.UsedRange;
                if (usedRange != null)
                {
                    // As in the workbook version, rows and columns start at 1, so leading empty
                    // rows become lines of empty fields.
                    for (int row = 1; row <= usedRange.LastRow; row++)
                    {
                        List<string> rowValues = new List<string>();
                        for (int col = 1; col <= usedRange.LastColumn; col++)
                        {
                            string cellValue = worksheet[row, col].DisplayText;
                            rowValues.Add(cellValue);
                        }
                        textContent.AppendLine(string.Join(delimiter, rowValues));
                    }
                }
                outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
                File.WriteAllText(outputFile, textContent.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                updateLog?.Invoke($"❌ {Path.GetFileName(outputFile)} : {LanguageManager.GetString("txtConversionError")} Excel → HTML: {ex.Message}", true);
                throw;
            }
        }

        /// <summary>
        /// Single-sheet version of the hand-built HTML table, with the sheet name as page title.
        /// There is no try block here, so any exception goes straight to the caller.
        /// </summary>
        public void ConvertSingleWorksheetToHtml(IWorksheet worksheet, string outputFile, Action<string, bool> updateLog)
        {
            StringBuilder htmlContent = new StringBuilder();

            htmlContent.AppendLine("<!DOCTYPE html>");
            htmlContent.AppendLine($"<html><head><meta charset=\"UTF-8\"><title>{worksheet.Name}</title>");
            htmlContent.AppendLine("<style>table { border-collapse: collapse; width: 100%; } th, td { border: 1px solid #ddd; padding: 8px; } th { background-color: #f2f2f2; }</style>");
            htmlContent.AppendLine("</head><body>");
            htmlContent.AppendLine($"<h3>{LanguageManager.GetString("txtWorksheet")}: {worksheet.Name}</h3>");
            htmlContent.AppendLine("<table>");

            IRange usedRange = worksheet.UsedRange;
            // A sheet with no used rows produces an empty table with no header.
            if (usedRange != null && usedRange.Rows.Length > 0)
            {
                // En-têtes
                htmlContent.AppendLine("<thead><tr>");
                for (int col = 1; col <= usedRange.LastColumn; col++)
                {
                    htmlContent.AppendLine($"<th>{LanguageManager.GetString("txtColumn")} {col}</th>");
                }
                htmlContent.AppendLine("</tr></thead>");

                // Données
                htmlContent.AppendLine("<tbody>");
                for (int row = 1; row <= usedRange.LastRow; row++)
                {
                    htmlContent.AppendLine("<tr>");
                    for (int col = 1; col <= usedRange.LastColumn; col++)
                    {
                        string cellValue = worksheet[row, col].DisplayText;
                        htmlContent.AppendLine($"<td>{WebUtility.HtmlEncode(cellValue)}</td>");
                    }
                    htmlContent.AppendLine("</tr>");
                }
                htmlContent.AppendLine("</tbody>");
            }

            htmlContent.AppendLine("</table></body></html>");
            // The returned path from CheckIfFileExists is the one written, in UTF-8.
            outputFile = SyncfusionInitializer.CheckIfFileExists(outputFile, updateLog);
            File.WriteAllText(outputFile, htmlContent.ToString(), Encoding.UTF8);
        }
        /// <summary>
        /// Standard dispose pattern: releases the engine and tells the garbage collector the
        /// finalizer no longer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Managed objects are only touched when called from Dispose, not from the
                    // finalizer.
                    _excelEngine?.Dispose();
                    _converterSettings = null;
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// The finalizer passes false, so it only sets the flag and does not touch the engine.
        /// </summary>
        ~ExcelConverter()
        {
            Dispose(false);
        }
    }
}
