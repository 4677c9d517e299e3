/*
 * Builds a PDF conversion report from the given file list and summary figures and writes it to
 * outputPath. Each file's status comes from the conversion history looked up by full path, not
 * from the stats object, so the counts at the top and the per-file statuses can disagree. Layout
 * is a single running y coordinate that moves down the page and starts a fresh page when near the
 * bottom. Every failure, including the save, is caught and reported through updateLog rather than
 * thrown.
 */
using DocConverter.Models;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.IO;

namespace DocConverter.Services
{
    /// <summary>
    /// Provides functionality for generating conversion reports
    /// </summary>
    public static class ReportGenerator
    {
        /// <summary>
        /// Generates a PDF report with conversion statistics and results
        /// </summary>
        public static void GenerateConversionReport(
            List<FileInfo> files, 
            string outputPath, 
            ConversionStats stats, 
            Action<string, bool>? updateLog)
        {
            try
            {
                // Get conversion history to know which files were successful
                var historyRecords = ConversionHistory.GetHistory();
                // Keys compare without regard to case, so paths that differ only in letter case
                // share one entry.
                var historyMap = new Dictionary<string, ConversionHistory.ConversionRecord>(StringComparer.OrdinalIgnoreCase);
                
                foreach (var record in historyRecords)
                {
                    // Records with an empty source path are skipped, and when a path repeats only
                    // the first record from GetHistory is kept, because later ones fail the
                    // ContainsKey test.
                    if (!string.IsNullOrEmpty(record.SourceFile) && !historyMap.ContainsKey(record.SourceFile))
                    {
                        historyMap[record.SourceFile] = record;
                    }
                }

                // Create an instance of PdfDocument
                using (PdfDocument document = new PdfDocument())
                {
                    // Add a page
                    PdfPage page = document.Pages.Add();
                    PdfGraphics graphics = page.Graphics;

                    // Create fonts
                    PdfFont titleFont = new PdfStandardFont(PdfFontFamily.Helvetica, 16, PdfFontStyle.Bold);
                    PdfFont headerFont = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
                    PdfFont normalFont = new PdfStandardFont(PdfFontFamily.Helvetica, 10);
                    PdfFont smallFont = new PdfStandardFont(PdfFontFamily.Helvetica, 8);

                    // Define layout
                    float y = 50;
                    float leftMargin = 50;
                    float rightMargin = 50;
                    // The status column is placed from the right edge: the header sits at
                    // pageWidth - 150 and each status at pageWidth - 130, so the entries start 20
                    // points right of the header.
                    float pageWidth = page.GetClientSize().Width;

                    // Draw title
                    graphics.DrawString(LanguageManager.GetString("txtPDFConversionReport"), titleFont, 
                        PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 30;

                    // Draw statistics
                    graphics.DrawString($"{LanguageManager.GetString("txtFilesProcessed")}: {stats.Processed}/{stats.TotalFiles}", 
                        headerFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 20;

                    graphics.DrawString($"{LanguageManager.GetString("txtSuccessfulConversions")}: {stats.SuccessCount}", 
                        normalFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 15;

                    graphics.DrawString($"{LanguageManager.GetString("txtFailures")}: {stats.ErrorCount}", 
                        normalFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 15;

                    // The colons are escaped because a TimeSpan custom format does not accept a
                    // bare colon as a literal.
                    graphics.DrawString($"{LanguageManager.GetString("txtTotalTime")}: {stats.TotalTime:hh\\:mm\\:ss}", 
                        normalFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 15;

                    graphics.DrawString($"{LanguageManager.GetString("txtAverageSpeed")}: {stats.FilesPerMinute:F2} {LanguageManager.GetString("txtFilesPerMinute")}", 
                        normalFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    y += 30;

                    // Draw file list header
                    graphics.DrawString(LanguageManager.GetString("txtFile").ToUpper(), 
                        headerFont, PdfBrushes.Black, new System.Drawing.PointF(leftMargin, y));
                    graphics.DrawString(LanguageManager.GetString("txtStatus").ToUpper(), 
                        headerFont, PdfBrushes.Black, new System.Drawing.PointF(pageWidth - rightMargin - 100, y));
                    y += 20;

                    // Draw line below header
                    graphics.DrawLine(new PdfPen(PdfBrushes.Gray, 1), 
                        new System.Drawing.PointF(leftMargin, y), 
                        new System.Drawing.PointF(pageWidth - rightMargin, y));
                    y += 10;

                    // Draw file status for each file
                    foreach (var file in files)
                    {
                        // Once y passes 50 points above the client bottom, a new page is added and
                        // drawing restarts at y = 50; the column header and rule are not repeated
                        // there.
                        if (y > page.GetClientSize().Height - 50)
                        {
                            page = document.Pages.Add();
                            graphics = page.Graphics;
                            y = 50;
                        }

                        // Names over 50 characters become their first 47 characters plus "...", so
                        // a shortened name is exactly 50 characters long.
                        var fileName = file.Name.Length > 50 ? file.Name.Substring(0, 47) + "..." : file.Name;
                        graphics.DrawString(fileName, normalFont, PdfBrushes.Black, 
                            new System.Drawing.PointF(leftMargin, y));

                        // A file with no history record counts as unsuccessful just like one whose
                        // record has Success false, so both show the failure text in red.
                        bool isSuccessful = historyMap.TryGetValue(file.FullName, out var record) && record.Success;
                        
                        var statusText = isSuccessful ? LanguageManager.GetString("txtConverted") : LanguageManager.GetString("txtFailures");

                        var statusColor = isSuccessful ? PdfBrushes.DarkGreen : PdfBrushes.Red;

                        graphics.DrawString(statusText, smallFont, statusColor, 
                            new System.Drawing.PointF(pageWidth - rightMargin - 80, y));

                        y += 15;
                    }

                    // Draw footer
                    y = page.GetClientSize().Height - 30;
                    // The timestamp uses local time with a fixed day/month/year pattern, not the
                    // current culture's format.
                    var date = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    graphics.DrawString(LanguageManager.GetString("txtGeneratedBy1") + " " + date + " " + LanguageManager.GetString("txtGeneratedBy2"), 
                        smallFont, PdfBrushes.Gray, new System.Drawing.PointF(leftMargin, y));

                    // Save the document
                    using (FileStream outputStream = new FileStream(outputPath, FileMode.Create))
                    {
                        // FileMode.Create replaces any file already at outputPath.
                        document.Save(outputStream);
                    }

                    if (updateLog != null)
                        updateLog($"✓ {LanguageManager.GetString("txtReportGenerated")} {outputPath}", false);
                }
            }
            catch (Exception ex)
            {
                // With updateLog null, an error leaves no trace, since nothing is rethrown; with
                // it set, the message goes out with the error flag true.
                if (updateLog != null)
                    updateLog($"✗ {LanguageManager.GetString("txtReportGenerationError")} {ex.Message}", true);
            }
        }
    }
}
