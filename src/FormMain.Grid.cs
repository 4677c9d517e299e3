/*
 * Manages the two file grids, one for general input files and one for PDFs, and the preview pane
 * beside them. When a grid is empty it paints a placeholder, and it reads tab- or comma-separated
 * text into file paths. Each placeholder paint records the icon and "add files" rectangles in
 * shared fields. The mouse-move and click handlers hit-test against those rectangles, so they
 * always reflect the most recent paint. The hover flags are shared by both grids, and the shared
 * handlers pick column names by comparing the sender with dgvPdfFiles. Cell clicks load a preview,
 * and double-clicks and menu actions open files with the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocConverter.Formats;
using DocConverter.Helpers;
using DocConverter.Services;
using DocConverter.UI;


namespace DocConverter
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Reads the file as UTF-8 and flattens every non-blank line into tab-separated cells. Each
        /// cell is trimmed, empty cells are dropped, and all remaining cells are returned in
        /// reading order, so row boundaries are lost. For example, the lines "a\t b \t\tc" and "d"
        /// give ["a", "b", "c", "d"]. An empty file gives an empty array.
        /// </summary>
        private string[] ReadTsvFile(string filePath)
        {
            List<string> lines = new List<string>();
            using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        string[] parts = line.Split('\t');
                        foreach (string part in parts)
                        {
                            string cleanPart = part.Trim();
                            if (!string.IsNullOrEmpty(cleanPart))
                            {
                                lines.Add(cleanPart);
                            }
                        }
                    }
                }
            }
            return lines.ToArray();
        }
        /// <summary>
        /// Splits one line in a single pass, using a flag that records whether the scan is inside
        /// quotes. Outside quotes, any character in separators ends the current field, and a quote
        /// switches to quoted mode wherever it appears in the field. Inside quotes, separators are
        /// kept as text and a doubled quote yields one quote. With separators {','}, the input
        /// a,"b,""c""",d gives a, b,"c" and d. A quote that is never closed simply runs to the end
        /// of the line.
        /// </summary>
        private List<string> ParseCsvLine(string line, char[] separators)
        {
            List<string> result = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (inQuotes)
                {
                    if (c == '"')
                    {
                        // Looks one character ahead to tell an escaped quote from a closing quote.
                        // The i++ then skips the second quote so it is not read again as a closing
                        // quote.
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            current.Append('"');
                            i++;
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        current.Append(c);
                    }
                }
                else if (c == '"')
                {
                    inQuotes = true;
                }
                else if (Array.IndexOf(separators, c) >= 0)
                {
                    result.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }

            // The last field is added after the loop, so the result always has at least one entry.
            // An empty line gives one empty field, and a trailing separator gives a trailing empty
            // field.
            result.Add(current.ToString());
            return result;
        }

        /// <summary>
        /// Turns one pasted or listed line into a path by trimming it and removing one pair of
        /// surrounding double quotes. It returns null for null or blank input, and also when only a
        /// quote pair remains. Whitespace inside the quotes is kept, so " C:\a " with its quotes
        /// still carries the inner spaces.
        /// </summary>
        private string ExtractFilePath(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
                return null;

            string cleaned = line.Trim();

            // The length check of at least 2 stops a lone quote character from counting as both
            // the opening and the closing quote.
            if (cleaned.Length >= 2 && cleaned[0] == '"' && cleaned[cleaned.Length - 1] == '"')
            {
                cleaned = cleaned.Substring(1, cleaned.Length - 2);
            }

            return string.IsNullOrWhiteSpace(cleaned) ? null : cleaned;
        }
        /// <summary>
        /// Draws the clickable placeholder badge in layers. When hovered, it first draws a
        /// translucent halo 5 px larger on each side, then the theme's circle, then a 3 px gold
        /// ring over the halo when hovered, and finally the resource image scaled to size by size.
        /// A null resource or any exception falls back to the vector icon, and an exception is also
        /// written to the log.
        /// </summary>
        private void DrawIconFromResources(Graphics g, int x, int y, int size, bool isHover)
        {
            var t = ThemeManager.Current;
            try
            {
                // Each read of the resource gives a new bitmap, released after the drawing.
                using Image badgeIcon = Properties.Resources.ImgAddFolder48;

                if (badgeIcon != null)
                {
                    if (isHover)
                    {
                        using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(40, 0, 0, 0)))
                        {
                            g.FillEllipse(shadowBrush, x - 5, y - 5, size + 10, size + 10);
                        }
                    }

                    using (SolidBrush bgBrush = new SolidBrush(t.PlaceholderIconCircleBg))
                    {
                        g.FillEllipse(bgBrush, x, y, size, size);
                    }

                    if (isHover)
                    {
                        using (Pen glowPen = new Pen(t.AccentGold, 3f))
                        {
                            g.DrawEllipse(glowPen, x - 5, y - 5, size + 10, size + 10);
                        }
                    }

                    Rectangle destRect = new Rectangle(x, y, size, size);
                    g.DrawImage(badgeIcon, destRect);
                }
                else
                {
                    DrawDefaultFolderIcon(g, x, y, size, isHover);
                }
            }
            catch (Exception ex)
            {
                DrawDefaultFolderIcon(g, x, y, size, isHover);
                UpdateLog(LanguageManager.GetString("txtErrorLoadingIcon") + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Vector fallback icon: a circle with an inset ring, a folder made of a tab and a body,
        /// and a white plus sign. Hovering swaps the theme colour for a fixed blue and adds a
        /// shadow. With size 64, the folder starts at (x+16, y+21) and is 32 by 21. The tab is 16
        /// by 6, and the body sits 4 px lower so the two overlap. The plus is centred at (x+32,
        /// y+35) with 8 px arms whatever the size.
        /// </summary>
        private void DrawDefaultFolderIcon(Graphics g, int x, int y, int size, bool isHover)
        {
            var t = ThemeManager.Current;
            Color iconColor = isHover ? Color.FromArgb(0, 100, 185) : t.PlaceholderIconColor;

            if (isHover)
            {
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
                {
                    g.FillEllipse(shadowBrush, x - 5, y - 5, size + 10, size + 10);
                }
            }

            using (SolidBrush bgBrush = new SolidBrush(t.PlaceholderIconCircleBg))
            {
                g.FillEllipse(bgBrush, x, y, size, size);
            }

            using (Pen borderPen = new Pen(iconColor, 2f))
            {
                g.DrawEllipse(borderPen, x + 2, y + 2, size - 4, size - 4);
            }

            int folderX = x + size / 4;
            int folderY = y + size / 3;
            int folderWidth = size / 2;
            int folderHeight = size / 3;

            using (SolidBrush folderBrush = new SolidBrush(iconColor))
            {
                // The tab height of 6 and the 4 px offset of the body are fixed pixel values. They
                // do not scale with size, unlike the rest of the folder.
                Rectangle tabRect = new Rectangle(folderX, folderY, folderWidth / 2, 6);
                g.FillRectangle(folderBrush, tabRect);

                Rectangle bodyRect = new Rectangle(folderX, folderY + 4, folderWidth, folderHeight);
                g.FillRectangle(folderBrush, bodyRect);
            }

            using (Pen plusPen = new Pen(Color.White, 3f))
            {
                int plusX = x + size / 2;
                int plusY = y + size / 2 + 3;
                int plusSize = 8;

                g.DrawLine(plusPen, plusX - plusSize, plusY, plusX + plusSize, plusY);
                g.DrawLine(plusPen, plusX, plusY - plusSize, plusX, plusY + plusSize);
            }
        }

        /// <summary>
        /// Square variant of the resource icon. When hovered it draws a shadow square 3 px outside
        /// the image and a 2 px theme-coloured border 2 px outside it. A null image or any
        /// exception falls back to DrawFolderIcon in the theme colour, without logging.
        /// </summary>
        private void DrawFolderIconFromResources(Graphics g, int x, int y, int size, bool isHover)
        {
            var t = ThemeManager.Current;
            try
            {
                Image folderIcon = Properties.Resources.ImgAddFolder48;

                if (folderIcon != null)
                {
                    if (isHover)
                    {
                        using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
                        {
                            g.FillRectangle(shadowBrush, x - 3, y - 3, size + 6, size + 6);
                        }
                    }

                    Rectangle destRect = new Rectangle(x, y, size, size);
                    g.DrawImage(folderIcon, destRect);

                    if (isHover)
                    {
                        using (Pen borderPen = new Pen(t.PlaceholderIconColor, 2f))
                        {
                            g.DrawRectangle(borderPen, x - 2, y - 2, size + 4, size + 4);
                        }
                    }
                }
                else
                {
                    DrawFolderIcon(g, x, y, size, t.PlaceholderIconColor, isHover);
                }
            }
            catch
            {
                DrawFolderIcon(g, x, y, size, t.PlaceholderIconColor, isHover);
            }
        }

        /// <summary>
        /// Same geometry as DrawDefaultFolderIcon, except that the caller supplies the colour of
        /// the ring and the folder. Hovering only adds the shadow and does not change the colour.
        /// </summary>
        private void DrawFolderIcon(Graphics g, int x, int y, int size, Color color, bool isHover)
        {
            var t = ThemeManager.Current;
            if (isHover)
            {
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
                {
                    g.FillEllipse(shadowBrush, x - 5, y - 5, size + 10, size + 10);
                }
            }

            using (SolidBrush bgBrush = new SolidBrush(t.PlaceholderIconCircleBg))
            {
                g.FillEllipse(bgBrush, x, y, size, size);
            }

            using (Pen borderPen = new Pen(color, 2f))
            {
                g.DrawEllipse(borderPen, x + 2, y + 2, size - 4, size - 4);
            }

            int folderX = x + size / 4;
            int folderY = y + size / 3;
            int folderWidth = size / 2;
            int folderHeight = size / 3;

            using (SolidBrush folderBrush = new SolidBrush(color))
            {
                Rectangle tabRect = new Rectangle(folderX, folderY, folderWidth / 2, 6);
                g.FillRectangle(folderBrush, tabRect);

                Rectangle bodyRect = new Rectangle(folderX, folderY + 4, folderWidth, folderHeight);
                g.FillRectangle(folderBrush, bodyRect);
            }

            using (Pen plusPen = new Pen(Color.White, 3f))
            {
                int plusX = x + size / 2;
                int plusY = y + size / 2 + 3;
                int plusSize = 8;

                g.DrawLine(plusPen, plusX - plusSize, plusY, plusX + plusSize, plusY);
                g.DrawLine(plusPen, plusX, plusY - plusSize, plusX, plusY + plusSize);
            }
        }

        /// <summary>
        /// The resolution/DPI label only appears when the combo text is exactly "JPG", compared
        /// case-sensitively. The values are read from GlobalConfig.Settings each time the selection
        /// changes.
        /// </summary>
        private void cmbOutputFileType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbOutputFileType.Text == "JPG")
            {
                lblResDPI.Visible = true;
                lblResDPI.Text = LanguageManager.GetString("txtResolutionAndDPI") + ": " + GlobalConfig.Settings.ImgResolution.ToString() + " - " + GlobalConfig.Settings.ImgDPI.ToString();
            }
            else
            {
                lblResDPI.Visible = false;
            }
        }

        private void dgvFiles_Paint(object sender, PaintEventArgs e)
        {
            PaintPlaceholder(dgvFiles, e);
        }
        private void dgvPdfFiles_Paint(object sender, PaintEventArgs e)
        {
            PaintPlaceholder(dgvPdfFiles, e);
        }
        /// <summary>
        /// Draws the empty-grid guide as a vertical stack anchored 120 px above the grid's vertical
        /// centre. The stack holds the icon, then the main text 20 px below it, the hint 10 px
        /// lower, the format badges 25 px lower, the "or" separator 45 px below the badges and the
        /// add-files link 35 px below that. Each element is centred horizontally by measuring its
        /// text with the same Graphics it is drawn with.
        /// </summary>
        private void PaintPlaceholder(DataGridView grid, PaintEventArgs e)
        {
            // Counts the grid as empty when it has no rows, or only the new-row line that
            // AllowUserToAddRows shows. The mouse handlers repeat this exact test so their
            // hit-testing stays in step with what is painted.
            if (grid.Rows.Count == 0 || (grid.Rows.Count == 1 && grid.AllowUserToAddRows))
            {
                var t = ThemeManager.Current;
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // The PDF grid shows different main text and different badges, so the mode is
                // taken from which grid is being painted.
                bool isPdfMode = grid == dgvPdfFiles;

                int iconSize = 64;
                // Worked example for an 800 by 600 grid: centerX is (800-64)/2 = 368 and centerY
                // is 300-120 = 180. When hovered, the icon grows 4 px per side, giving the
                // rectangle (364, 176, 72, 72).
                int centerX = (grid.Width - iconSize) / 2;
                int centerY = (grid.Height / 2) - 120;

                int hoverOffset = isHoveringIcon ? 4 : 0;
                Rectangle iconRect = new Rectangle(centerX - hoverOffset, centerY - hoverOffset, iconSize + (hoverOffset * 2), iconSize + (hoverOffset * 2));
                // The enlarged rectangle is also stored for hit-testing. While hovered, the
                // pointer must therefore leave the larger area before the hover state ends.
                placeholderIconRect = iconRect;
                DrawIconFromResources(g, iconRect.X, iconRect.Y, iconRect.Width, isHoveringIcon);

                string mainText = isPdfMode ? LanguageManager.GetString("txtDragDropPdfHere") : LanguageManager.GetString("txtDragDropFilesHere");
                using (Font mainFont = new Font("Segoe UI", 14, FontStyle.Regular))
                {
                    Color textColor = t.PlaceholderTextColor;
                    SizeF mainTextSize = g.MeasureString(mainText, mainFont);
                    float mainX = (grid.Width - mainTextSize.Width) / 2;
                    // The text is placed relative to iconRect.Bottom, so hovering the icon also
                    // moves the whole stack below it down by 4 px.
                    float mainY = iconRect.Bottom + 20;
                    using (SolidBrush textBrush = new SolidBrush(textColor))
                    {
                        g.DrawString(mainText, mainFont, textBrush, mainX, mainY);
                    }
                    using (Font clickFont = new Font("Segoe UI", 10, FontStyle.Italic))
                    {
                        string hintToClick = LanguageManager.GetString("txtClickToAddFolder");
                        Color hintColor = isHoveringIcon ? t.PlaceholderButtonHover : t.PlaceholderSecondaryColor;

                        SizeF hintSize = g.MeasureString(hintToClick, clickFont);
                        float hintX = (grid.Width - hintSize.Width) / 2;
                        float hintY = mainY + mainTextSize.Height + 10;

                        using (SolidBrush hintBrush = new SolidBrush(hintColor))
                        {
                            g.DrawString(hintToClick, clickFont, hintBrush, hintX, hintY);
                        }

                        float badgesY = hintY + hintSize.Height + 25;
                        DrawSupportedFormatBadges(g, grid.Width, badgesY, isPdfMode);

                        using (Font separatorFont = new Font("Segoe UI", 9, FontStyle.Regular))
                        {
                            string orText = LanguageManager.GetString("txtOr");
                            SizeF orSize = g.MeasureString(orText, separatorFont);
                            float orX = (grid.Width - orSize.Width) / 2;
                            float orY = badgesY + 45;

                            using (Pen linePen = new Pen(t.PlaceholderSeparatorColor, 1f))
                            {
                                // Draws two 50 px rules, 10 px away from each side of the "or"
                                // text, about 10 px below its top.
                                g.DrawLine(linePen, orX - 60, orY + 10, orX - 10, orY + 10);
                                g.DrawLine(linePen, orX + orSize.Width + 10, orY + 10, orX + orSize.Width + 60, orY + 10);
                            }

                            using (SolidBrush orBrush = new SolidBrush(t.PlaceholderSecondaryColor))
                            {
                                g.DrawString(orText, separatorFont, orBrush, orX, orY);
                            }

                            using (Font linkFont = new Font("Segoe UI", 10, FontStyle.Bold))
                            {
                                string addFilesText = LanguageManager.GetString("txtAddFiles");
                                Color linkColor = isHoveringAddFiles ? t.PlaceholderButtonHover : t.PlaceholderButtonColor;

                                SizeF linkTextSize = g.MeasureString(addFilesText, linkFont);
                                float linkX = (grid.Width - linkTextSize.Width) / 2;
                                float linkY = orY + 35;

                                // The hit area pads the measured link text by 10 px horizontally
                                // and 5 px vertically. The same rectangle is drawn as the rounded
                                // hover highlight, so what lights up is exactly what is clickable.
                                placeholderAddFilesRect = new Rectangle((int)linkX - 10, (int)linkY - 5, (int)linkTextSize.Width + 20, (int)linkTextSize.Height + 10);

                                if (isHoveringAddFiles)
                                {
                                    using (SolidBrush highlightBrush = new SolidBrush(t.PlaceholderHoverBg))
                                    {
                                        g.FillRoundedRectangle(highlightBrush, placeholderAddFilesRect, 5);
                                    }
                                    using (Pen highlightPen = new Pen(linkColor, 1f))
                                    {
                                        g.DrawRoundedRectangle(highlightPen, placeholderAddFilesRect, 5);
                                    }
                                }

                                using (SolidBrush linkBrush = new SolidBrush(linkColor))
                                {
                                    g.DrawString(addFilesText, linkFont, linkBrush, linkX, linkY);
                                }

                                if (isHoveringAddFiles)
                                {
                                    using (Pen underlinePen = new Pen(linkColor, 2f))
                                    {
                                        g.DrawLine(underlinePen, linkX, linkY + linkTextSize.Height + 2, linkX + linkTextSize.Width, linkY + linkTextSize.Height + 2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lays out the format badges in two passes. The first measures each label and adds up the
        /// row width, counting an 8 px gap between each pair of badges. The second draws each
        /// rounded badge from left to right, starting at the centred position. Each badge is the
        /// truncated text width plus 6 px of padding on each side. An explanatory line is then
        /// drawn 6 px below the row.
        /// </summary>
        private void DrawSupportedFormatBadges(Graphics g, int gridWidth, float startY, bool isPdfMode)
        {
            var t = ThemeManager.Current;
            // Destination formats when input is PDF; input formats otherwise.
            string[] formats = isPdfMode
                ? new[] { "DOCX", "PPTX", "JPG", "PNG", "TXT" }
                : new[] { "PDF", "DOCX", "XLSX", "PPTX", "RTF", "JPG", "PNG", "TXT" };

            Color badgeBg = t.PlaceholderBadgeBackground;
            Color badgeFg = t.PlaceholderBadgeForeground;
            using (Font badgeFont = new Font("Segoe UI", 8, FontStyle.Bold))
            {
                int badgeHeight = 20;
                int badgePadding = 6;
                int badgeSpacing = 8;

                List<int> badgeWidths = new List<int>();
                int totalWidth = 0;

                foreach (string format in formats)
                {
                    SizeF textSize = g.MeasureString(format, badgeFont);
                    int badgeWidth = (int)textSize.Width + (badgePadding * 2);
                    badgeWidths.Add(badgeWidth);
                    totalWidth += badgeWidth;
                }
                totalWidth += (badgeSpacing * (formats.Length - 1));

                // Both operands are integers, so the division truncates before the result becomes
                // a float. For example, five 40 px badges give a total of 200 + 4*8 = 232, and
                // (800 - 232) / 2 = 284. If the row is wider than the grid, startX goes negative
                // and the row is cut off on both sides.
                float startX = (gridWidth - totalWidth) / 2;

                for (int i = 0; i < formats.Length; i++)
                {
                    string format = formats[i];
                    int badgeWidth = badgeWidths[i];

                    Rectangle badgeRect = new Rectangle((int)startX, (int)startY, badgeWidth, badgeHeight);
                    using (SolidBrush bgBrush = new SolidBrush(badgeBg))
                    {
                        g.FillRoundedRectangle(bgBrush, badgeRect, 3);
                    }
                    SizeF textSize = g.MeasureString(format, badgeFont);
                    // The text is centred inside each badge from a fresh measurement of its label.
                    // The stored width includes padding and is truncated, so it cannot be used
                    // directly for centring.
                    float textX = startX + (badgeWidth - textSize.Width) / 2;
                    float textY = startY + (badgeHeight - textSize.Height) / 2;
                    using (SolidBrush textBrush = new SolidBrush(badgeFg))
                    {
                        g.DrawString(format, badgeFont, textBrush, textX, textY);
                    }
                    startX += badgeWidth + badgeSpacing;
                }

                string explainText = isPdfMode
                    ? LanguageManager.GetString("txtSupportedPdfOutputFormats")
                    : LanguageManager.GetString("txtSupportedInputFormats");
                using (Font explainFont = new Font("Segoe UI", 8, FontStyle.Italic))
                {
                    SizeF explainSize = g.MeasureString(explainText, explainFont);
                    float explainX = (gridWidth - explainSize.Width) / 2;
                    float explainY = startY + badgeHeight + 6;
                    using (SolidBrush explainBrush = new SolidBrush(t.PlaceholderExplainColor))
                    {
                        g.DrawString(explainText, explainFont, explainBrush, explainX, explainY);
                    }
                }
            }
        }

        private void dgvFiles_MouseMove(object sender, MouseEventArgs e)
        {
            HandlePlaceholderMouseMove(dgvFiles, e);
        }
        private void dgvPdfFiles_MouseMove(object sender, MouseEventArgs e)
        {
            HandlePlaceholderMouseMove(dgvPdfFiles, e);
        }
        /// <summary>
        /// Updates the hover flags and the cursor only when the pointer crosses into or out of a
        /// recorded rectangle. The grid is invalidated only on such a change, not on every mouse
        /// move. Nothing happens once the grid has rows, so the rectangles from an earlier
        /// placeholder paint are ignored.
        /// </summary>
        private void HandlePlaceholderMouseMove(DataGridView grid, MouseEventArgs e)
        {
            if (!(grid.Rows.Count == 0 || (grid.Rows.Count == 1 && grid.AllowUserToAddRows)))
                return;

            bool needPaint = false;
            if (placeholderIconRect.Contains(e.Location))
            {
                if (!isHoveringIcon)
                {
                    isHoveringIcon = true;
                    needPaint = true;
                    grid.Cursor = Cursors.Hand;
                }
            }
            else if (isHoveringIcon)
            {
                isHoveringIcon = false;
                needPaint = true;
                grid.Cursor = Cursors.Default;
            }

            if (placeholderAddFilesRect.Contains(e.Location))
            {
                if (!isHoveringAddFiles)
                {
                    isHoveringAddFiles = true;
                    needPaint = true;
                    grid.Cursor = Cursors.Hand;
                }
            }
            else if (isHoveringAddFiles)
            {
                isHoveringAddFiles = false;
                needPaint = true;
                grid.Cursor = Cursors.Default;
            }

            if (needPaint)
            {
                grid.Invalidate();
            }
        }

        /// <summary>
        /// Tests the icon before the link and returns after a hit, so one click triggers at most
        /// one action. The icon leads to the add-folder handler and the link to the add-files
        /// handler, both called with a null sender.
        /// </summary>
        private void HandlePlaceholderClick(object sender, MouseEventArgs e)
        {
            if (!(sender is DataGridView grid))
                return;

            if (!(grid.Rows.Count == 0 || (grid.Rows.Count == 1 && grid.AllowUserToAddRows)))
                return;

            if (placeholderIconRect.Contains(e.Location))
            {
                btnAddFolder_Click(null, EventArgs.Empty);
                return;
            }

            if (placeholderAddFilesRect.Contains(e.Location))
            {
                btnAddFiles_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears both hover flags, restores the cursor and repaints, but only if something was
        /// hovered. This stops a highlight from staying on after the pointer leaves the grid
        /// between mouse moves.
        /// </summary>
        private void HandlePlaceholderMouseLeave(object sender, EventArgs e)
        {
            if (!(sender is DataGridView grid))
                return;

            if (isHoveringIcon || isHoveringAddFiles)
            {
                isHoveringIcon = false;
                isHoveringAddFiles = false;
                grid.Cursor = Cursors.Default;
                grid.Invalidate();
            }
        }

        private void dgvFiles_MouseClick(object sender, MouseEventArgs e)
        {
            HandlePlaceholderClick(sender, e);
        }

        private void dgvFiles_MouseLeave(object sender, EventArgs e)
        {
            HandlePlaceholderMouseLeave(sender, e);
        }

        private void dgvPdfFiles_MouseClick(object sender, MouseEventArgs e)
        {
            HandlePlaceholderClick(sender, e);
        }

        private void dgvPdfFiles_MouseLeave(object sender, EventArgs e)
        {
            HandlePlaceholderMouseLeave(sender, e);
        }

        /// <summary>
        /// RowIndex -1 is the header row and is ignored. Clicks on either grid's status column are
        /// also ignored, so they do not change the preview. Otherwise, when the preview checkbox is
        /// on, it starts loading the row's file without waiting for it to finish.
        /// </summary>
        private void dgvFiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (!(sender is DataGridView grid)) return;

            string pathColName = (grid == dgvPdfFiles) ? PdfColFullPathName : ColFullPathName;

            if (e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex].Name == "colStatus" ||
                e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex].Name == "colPdfStatus")
                return;

            string filePath = grid.Rows[e.RowIndex].Cells[pathColName]?.Value as string;
            if (!string.IsNullOrEmpty(filePath) && checkBoxPreview.Checked)
            {
                LoadPreviewAsync(filePath);
            }
        }

        /// <summary>
        /// Double-clicking a data row opens its file in the program the system associates with it.
        /// Header double-clicks, where RowIndex is -1, are ignored.
        /// </summary>
        private void dgvFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (!(sender is DataGridView grid)) return;

            string pathColName = (grid == dgvPdfFiles) ? PdfColFullPathName : ColFullPathName;

            string filePath = grid.Rows[e.RowIndex].Cells[pathColName]?.Value as string;
            if (!string.IsNullOrEmpty(filePath)) OpenFileWithDefaultApplication(filePath);
        }

        /// <summary>
        /// The size column holds raw byte counts as long values and only its displayed text is
        /// changed. For example, 1023 shows as "1023 B", 1536 as "1.5 KB" and 5,242,880 as "5.0
        /// MB". The F1 format uses the current culture's decimal separator. Values that are not
        /// long are left as they are.
        /// </summary>
        private void dgvFiles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!(sender is DataGridView grid)) return;

            if (e.RowIndex < 0) return;

            string sizeColName = (grid == dgvPdfFiles) ? "colPdfSize" : "colSize";

            if (grid.Columns[e.ColumnIndex].Name == sizeColName)
            {
                if (e.Value is long bytes)
                {
                    if (bytes < 1024) e.Value = $"{bytes} B";
                    else if (bytes < 1024 * 1024) e.Value = $"{bytes / 1024.0:F1} KB";
                    else e.Value = $"{bytes / (1024.0 * 1024):F1} MB";
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Sorts the size column by its raw long values, so 900 B comes before 1.2 KB, which a text
        /// sort would not do. Values that are not long count as 0. For other columns Handled stays
        /// false, so the grid uses its default comparison.
        /// </summary>
        private void DgvFiles_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (!(sender is DataGridView grid)) return;

            string sizeColName = (grid == dgvPdfFiles) ? "colPdfSize" : "colSize";

            if (e.Column.Name == sizeColName)
            {
                long a = e.CellValue1 is long l1 ? l1 : 0;
                long b = e.CellValue2 is long l2 ? l2 : 0;
                e.SortResult = a.CompareTo(b);
                e.Handled = true;
            }
        }

        private void statusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the history window as a modal dialog. Its log messages are forwarded with an
        /// "[Options]" prefix, and the using block disposes the form when the dialog closes.
        /// </summary>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            using (var form = new FormHistory())
            {
                form.LogMessage += (msg) => UpdateLog("[Options] " + msg, false);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// When the preview is turned off, any shown preview is cleared. When it is on, this
        /// handler does nothing, and previews are loaded from cell clicks instead.
        /// </summary>
        private void dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            if (!checkBoxPreview.Checked)
            {
                ClearPreview();
                return;
            }
        }

        /// <summary>
        /// The image is detached from the PictureBox before it is disposed, so the control never
        /// paints a disposed bitmap. When the active grid has no rows, the checkbox is unchecked.
        /// That raises CheckedChanged, which calls this method again, but the checkbox is already
        /// unchecked, so it does not recurse any further.
        /// </summary>
        private void ClearPreview()
        {
            var oldImg = previewDoc.Image;
            previewDoc.Image = null;
            oldImg?.Dispose();
            previewDoc.Tag = null;

            previewTXT.Clear();
            previewTXT.Tag = null;

            if (this.ActiveGrid.RowCount == 0)
            {
                checkBoxPreview.Checked = false;
            }
        }
        /// <summary>
        /// Uses the first selected row and returns null when nothing is selected. If the named path
        /// cell does not hold a string, it falls back to the cell at index 3.
        /// </summary>
        private string GetSelectedPathFromGrid()
        {
            var grid = ActiveGrid;
            string colName = ActiveColFullPath;

            if (grid.SelectedRows.Count == 0) return null;
            var row = grid.SelectedRows[0];

            string path = row.Cells[colName]?.Value as string;
            if (path == null) path = row.Cells[3]?.Value as string;
            return path;
        }

        /// <summary>
        /// Returns at once for empty paths and missing files, so the preview service is only called
        /// for files that exist at that moment.
        /// </summary>
        private async Task LoadPreviewAsync(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return;

            try
            {
                // Preview failure must not break selection handling, so swallow render errors.
                await _preview.ShowAsync(filePath, _previewTarget);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the preview panel and loads the current selection when the preview is
        /// turned on. It then resizes the columns of both grids. For example, a client width of
        /// 1000 leaves 690, which gives 414 to the full path and 276 to the file name. The fixed
        /// columns take 30+80+80+50 = 240 px and the row header 24 px.
        /// </summary>
        private void checkBoxPreview_CheckedChanged(object sender, EventArgs e)
        {
            panelMiddleRight.Visible = checkBoxPreview.Checked;

            if (checkBoxPreview.Checked)
            {
                var path = GetSelectedPathFromGrid();
                if (!string.IsNullOrEmpty(path))
                {
                    LoadPreviewAsync(path);
                }
            }
            else
            {
                ClearPreview();
            }

            int fullPathW = this.dgvFiles.ClientSize.Width - 310;
            dgvFiles.RowHeadersWidth = 24;

            colIcon.Width = 30;
            colSize.Width = 80;
            colStatus.Width = 80;
            colExt.Width = 50;

            colFullPath.Width = fullPathW * 60 / 100;
            colFileName.Width = fullPathW * 40 / 100;


            int pdffullPathW = this.dgvFiles.ClientSize.Width - 310;
            dgvPdfFiles.RowHeadersWidth = 24;

            colPdfIcon.Width = 30;
            colPdfSize.Width = 80;
            colPdfStatus.Width = 80;
            colPdfExt.Width = 50;

            colPdfFullPath.Width = pdffullPathW * 60 / 100;
            colPdfFileName.Width = pdffullPathW * 40 / 100;
        }

        /// <summary>
        /// Double-clicking the image preview opens the selected file in its associated program.
        /// </summary>
        private void previewDoc_DoubleClick(object sender, EventArgs e)
        {
            string path = GetSelectedPathFromGrid();
            if (!string.IsNullOrEmpty(path)) OpenFileWithDefaultApplication(path);
        }

        /// <summary>
        /// Does the same for the text preview, using the same selection lookup.
        /// </summary>
        private void rtbPreview_DoubleClick(object sender, EventArgs e)
        {
            string path = GetSelectedPathFromGrid();
            if (!string.IsNullOrEmpty(path))
                OpenFileWithDefaultApplication(path);
        }

        /// <summary>
        /// Skips paths that have no extension, and then paths that do not exist, and logs each
        /// case. UseShellExecute is set to true so the system's file association picks the program,
        /// since a document is not an executable. Launch failures, such as a missing association,
        /// are logged and not thrown.
        /// </summary>
        private void OpenFileWithDefaultApplication(string filePath)
        {
            try
            {
                string extension = Path.GetExtension(filePath).ToLower();
                if (string.IsNullOrEmpty(extension))
                {
                    UpdateLog($"?? {LanguageManager.GetString("txtFileHasNoExtension")}: {filePath}", true);
                    return;
                }
                if (!File.Exists(filePath))
                {
                    UpdateLog($"?? {LanguageManager.GetString("txtFileNotFound")}: {filePath}", true);
                    return;
                }
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                UpdateLog($"? {LanguageManager.GetString("txtErrorOpeningFile")}: {ex.Message}", true);
            }
        }

        /// <summary>
        /// Each grid gets its own menu instance. The menu handlers act on ActiveGrid, not on the
        /// grid the menu was opened from.
        /// </summary>
        private void AddGridContextMenu()
        {
            dgvFiles.ContextMenuStrip = CreateGridContextMenu();

            dgvPdfFiles.ContextMenuStrip = CreateGridContextMenu();
        }

        /// <summary>
        /// The collection initializer calls Items.Add(text, image, onClick) for each entry. The
        /// bare string of ten em dashes becomes a plain menu item that serves as a visual divider.
        /// Open and Delete check for a selection first and show a message when there is none. The
        /// other entries call the toolbar handlers with null arguments.
        /// </summary>
        private ContextMenuStrip CreateGridContextMenu()
        {
            return new ContextMenuStrip()
            {
                Items =
                {
                    { LanguageManager.GetString("txtOpen"), null, (s,e) =>
                    {
                        if (ActiveGrid.SelectedRows.Count > 0)
                        {
                            OpenFileSelected();
                        }
                        else
                        {
                            MessageBox.Show(LanguageManager.GetString("txtSelectFilesToDeleteFirst"));
                        }
                    } },
                    { LanguageManager.GetString("txtAddFiles"), null, (s,e) => { btnAddFiles_Click(null,null); } },
                    { LanguageManager.GetString("BtnAddFolder"), null, (s,e) => { btnAddFolder_Click(null,null); } },
                    new string('—', 10),
                    { LanguageManager.GetString("txtDeleteSelection"), null, (s,e) =>
                    {
                        if (ActiveGrid.SelectedRows.Count > 0)
                        {
                            btnDelete_Click(null,null);
                        }
                        else
                        {
                            MessageBox.Show(LanguageManager.GetString("txtSelectFilesToDeleteFirst"));
                        }
                    }},
                    { LanguageManager.GetString("txtClearList"), null, (s,e) => { btnClearGrid_Click(null,null); } }
                }
            };
        }

        /// <summary>
        /// Takes the row of the current cell rather than the selected rows, so it uses the row that
        /// has the focus cell. The cell value goes through ToString, so values that are not strings
        /// still give a path. Missing files are logged here with their own message before
        /// OpenFileWithDefaultApplication is called.
        /// </summary>
        private void OpenFileSelected()
        {
            try
            {
                var grid = this.ActiveGrid;
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex < 0) return;
                var row = grid.Rows[grid.CurrentCell.RowIndex];
                string colName = this.ActiveColFullPath;
                string filePath = row.Cells[colName]?.Value?.ToString();

                if (string.IsNullOrWhiteSpace(filePath))
                    return;

                if (!File.Exists(filePath))
                {
                    UpdateLog("? " + LanguageManager.GetString("txtFileNotFoundToOpen"), true);
                    return;
                }
                OpenFileWithDefaultApplication(filePath);
            }
            catch (Exception ex)
            {
                UpdateLog("? " + LanguageManager.GetString("txtErrorOpeningFile") + $": {ex.Message}", true);
            }
        }

    }
}
