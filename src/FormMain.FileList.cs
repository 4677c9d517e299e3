/*
 * Manages the list of files shown in the main form's active grid: adding them by drag and drop,
 * file dialog, folder scan or a saved list, removing them, showing each one's conversion status
 * and exporting their paths, next to the handlers for the window and queue buttons. Every way of
 * adding filters by the extension set of the current mode, appends to ActiveFiles and
 * ActiveFileIndex, then calls UpdateFilesGrid, which rebuilds all rows from the list and resets
 * each status to waiting. Removal goes through RemoveByPaths, which updates the index, the preview
 * cache and the list before that same rebuild. SetFileStatus and UpdateFileStatus find rows by
 * full path, and the export writers emit the full-path column that LoadFilesFromList later reads
 * back through AddFilesToGrid.
 */
using DocConverter.Helpers;
using DocConverter.Models;
using DocConverter.Services;
using DocConverter.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DocConverter
{
    /// <summary>
    /// Main form of Word → PDF Converter.
    /// Uses QueueManager for queue-based conversion.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Updates files DataGrid - preserving sorting and latest UI texts
        /// </summary>
        private void UpdateFilesGrid()
        {
            // The active grid is rebuilt from scratch out of the active file list, so every row,
            // including one whose status SetFileStatus had changed, comes back with the waiting
            // text and no per-row colours.
            UpdateUI(() =>
            {
                var grid = ActiveGrid;
                var files = ActiveFiles;

                // The sort column and direction are saved before the rows are cleared, so the sort
                // can be applied again after the rows are re-added in list order.
                string? sortedColName = grid.SortedColumn?.Name;
                SortOrder currentSortOrder = grid.SortOrder;

                grid.SuspendLayout();
                grid.Rows.Clear();

                // Performance: using HashSet for duplicates (case-insensitive)
                var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (var fileInfo in files)
                {
                    // Defense against potential null entries in list
                    if (fileInfo == null)
                        continue;

                    string fileName = fileInfo.FullName;
                    // A file that appears twice in the list gets a single row, because the second
                    // Add on seen returns false; for example a path and the same path in other
                    // letter case make one row.
                    if (!seen.Add(fileName))
                        continue;

                    // The last column takes the value from GetExtensionNoDot, while the size
                    // column gets the raw byte count from FileInfo.Length rather than a formatted
                    // text, so sorting on that column compares numbers.
                    string ext = SyncfusionInitializer.GetExtensionNoDot(fileName);

                    // The column order here is icon, name, size, full path, status, extension.
                    // UpdateFileStatus uses indexes 3 and 4, and GetSelectedPathsFromGrid falls
                    // back to index 3, so all of them rely on this order.
                    grid.Rows.Add(
                        GetFileIcon(fileName),
                        fileInfo.Name,
                        fileInfo.Length,
                        fileName,
                        LanguageManager.GetString("txtWaiting"),
                        ext
                    );
                }

                // Sorting is restored only when a column was sorted before and still exists by
                // that name; with SortOrder.None the rows keep list order.
                if (sortedColName != null && currentSortOrder != SortOrder.None)
                {
                    if (grid.Columns.Contains(sortedColName))
                    {
                        var col = grid.Columns[sortedColName];
                        // Maps the grid's SortOrder to the ListSortDirection that
                        // DataGridView.Sort takes; only Ascending and Descending reach this point
                        // because None was excluded above.
                        var direction = currentSortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                        grid.Sort(col, direction);
                    }
                }

                grid.ResumeLayout();
                grid.Invalidate();
            });
        }

        /// <summary>
        /// Icône associée au type de fichier dans la colonne Type
        /// </summary>
        private Image GetFileIcon(string filePath)
        {
            // The extension is lowercased before comparing, so .DOCX and .docx get the same image;
            // a path with no extension gives an empty string and falls through to IconDefaultFile.
            try
            {
                string ext = Path.GetExtension(filePath).ToLower();
                var resources = Properties.Resources.ResourceManager;

                if (ext == ".doc" || ext == ".docx" || ext == ".docm" || ext == ".dot" || ext == ".dotx" || ext == ".dotm")
                    return (Bitmap)resources.GetObject("IconWordIcon")!;
                if (ext == ".rtf")
                    return (Bitmap)resources.GetObject("RTFIcon24")!;
                if (ext == ".xls" || ext == ".xlsx")
                    return (Bitmap)resources.GetObject("IconExcelIcon")!;
                if (ext == ".ppt" || ext == ".pptx")
                    return (Bitmap)resources.GetObject("IconPowerPointIcon")!;
                if (ext == ".pdf")
                    return (Bitmap)resources.GetObject("IconPDFIcon")!;
                if (ext == ".txt" || ext == ".csv" || ext == ".tsv")
                    return (Bitmap)resources.GetObject("IconTXTIcon")!;
                if (ext == ".jpg" || ext == ".jpeg")
                    return (Bitmap)resources.GetObject("IconJpeg32")!;
                if (ext == ".png")
                    return (Bitmap)resources.GetObject("IconPNG32")!;
                return (Bitmap)resources.GetObject("IconDefaultFile")!;
            }
            catch
            {
                // Reached only when the resource lookup throws; the file's associated shell icon
                // is converted with ToBitmap into a separate image, so disposing the Icon at the
                // end of the using leaves the returned bitmap usable.
                using var icon = System.Drawing.Icon.ExtractAssociatedIcon(filePath);
                return icon!.ToBitmap();
            }
        }

        /// <summary>
        /// Formate la taille
        /// </summary>
        private string FormatFileSize(long bytes)
        {
            // Formatting is handed to SyncfusionInitializer.FormatFileSize with the byte count
            // unchanged.
            return SyncfusionInitializer.FormatFileSize(bytes);
        }

        /// <summary>
        /// Met à jour le statut d'un fichier
        /// </summary>
        private void UpdateFileStatus(string filePath, string status)
        {
            // Unlike SetFileStatus, this writes plain text into fixed cell positions and leaves
            // row colours and fonts untouched; the text is stored exactly as given, without going
            // through LanguageManager.
            UpdateUI(() =>
            {
                foreach (DataGridViewRow row in ActiveGrid.Rows)
                {
                    // Compares column 3, the full path, by exact string. The status goes into
                    // column 4, and only the first matching row is updated.
                    if (row.Cells[3].Value?.ToString() == filePath)
                    {
                        row.Cells[4].Value = status;
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Update grid row status (icons + colours + auto-scroll + fonts).
        /// </summary>
        private void SetFileStatus(string filePath, ConversionStatus status, string message = "")
        {
            // The grid, path column and status column are picked from the current mode before the
            // thread check, so a call queued with BeginInvoke reads them again when it runs on the
            // UI thread.
            var grid = ActiveGrid;
            string colFullPath = ActiveColFullPath;
            string colStatusName = _isPdfExtractMode ? "colPdfStatus" : "colStatus";

            // Off the UI thread the call is posted to the grid's thread with the same three
            // arguments and returns at once without waiting; if the form is disposed or has no
            // handle yet, the update is dropped, because BeginInvoke would throw in that state.
            if (grid.InvokeRequired)
            {
                if (this.IsDisposed || !this.IsHandleCreated)
                    return;
                grid.BeginInvoke(new Action<string, ConversionStatus, string>(SetFileStatus), filePath, status, message);
                return;
            }

            var theme = ThemeManager.Current;
            // Only the first row whose full-path cell equals filePath exactly is changed; the
            // break at the end stops the scan, and a path with no row leaves the grid as it was.
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Rows are matched on the full path, so two files with the same name in different
                // folders each get their own status.
                if (row.Cells[colFullPath].Value?.ToString() == filePath)
                {
                    string statusText;
                    Color statusColor;

                    switch (status)
                    {
                        case ConversionStatus.Pending:
                            statusText = LanguageManager.GetString("txtWaiting");
                            statusColor = Color.Gray;
                            row.DefaultCellStyle.BackColor = theme.RowDefaultBackground;
                            row.DefaultCellStyle.ForeColor = theme.RowDefaultForeground;
                            break;
                        case ConversionStatus.InProgress:
                            statusText = LanguageManager.GetString("txtInProgress");
                            statusColor = Color.FromArgb(0, 180, 220);
                            row.DefaultCellStyle.BackColor = theme.RowProgressBackground;
                            row.DefaultCellStyle.ForeColor = theme.RowProgressForeground;
                            // Auto-scroll vers la ligne en cours
                            if (row.Index >= 0 && row.Index < grid.RowCount)
                            {
                                // Scrolls so the running row sits third from the top when
                                // possible: row 10 makes row 8 the first one shown, while rows 0
                                // and 1 both give 0 through Math.Max.
                                grid.FirstDisplayedScrollingRowIndex = Math.Max(0, row.Index - 2);
                            }
                            break;
                        case ConversionStatus.Success:
                            statusText = LanguageManager.GetString("txtSuccess");
                            statusColor = Color.FromArgb(0, 160, 0);
                            row.DefaultCellStyle.BackColor = theme.RowSuccessBackground;
                            row.DefaultCellStyle.ForeColor = theme.RowSuccessForeground;
                            break;
                        case ConversionStatus.Error:
                            statusText = LanguageManager.GetString("txtError");
                            statusColor = Color.Red;
                            row.DefaultCellStyle.BackColor = theme.RowErrorBackground;
                            row.DefaultCellStyle.ForeColor = theme.RowErrorForeground;
                            // The error message becomes a tooltip on the status cell only when one
                            // was passed; the other statuses do not touch the tooltip.
                            if (!string.IsNullOrEmpty(message))
                            {
                                row.Cells[colStatusName].ToolTipText = message;
                            }
                            break;
                        case ConversionStatus.Cancelled:
                            statusText = LanguageManager.GetString("txtCancelled");
                            statusColor = Color.Orange;
                            row.DefaultCellStyle.BackColor = theme.RowCancelledBackground;
                            row.DefaultCellStyle.ForeColor = theme.RowCancelledForeground;
                            break;
                        // A status without its own case shows its enum name in gray and keeps
                        // whatever row colours the row already had.
                        default:
                            statusText = status.ToString();
                            statusColor = Color.Gray;
                            break;
                    }

                    // Update cells with status text
                    row.Cells[colStatusName].Value = statusText;

                    // Style for status column
                    row.Cells[colStatusName].Style.ForeColor = statusColor;
                    // The colour and StatusFont set on the status cell's own Style override the
                    // row's DefaultCellStyle for that cell only, so the status text keeps its
                    // colour against the themed row.
                    row.Cells[colStatusName].Style.Font = StatusFont;

                    break;
                }
            }
        }

        /// <summary>
        /// Configure Drag & Drop
        /// </summary>
        private void SetupDragDrop()
        {
            // Enable drag & drop on form and controls
            this.AllowDrop = true;
            // The form, the panel and both grids accept drops, so a drop works over whichever of
            // these controls the pointer is on, in either mode.
            panelGrid.AllowDrop = true;
            dgvFiles.AllowDrop = true;
            dgvPdfFiles.AllowDrop = true;

            // All controls share the same two handlers; each call of this method subscribes them
            // again, so it should run once, otherwise each drop would be handled once per call.
            this.DragEnter += FilesDragEnter;
            this.DragDrop += FilesDragDrop;

            panelGrid.DragEnter += FilesDragEnter;
            panelGrid.DragDrop += FilesDragDrop;

            dgvFiles.DragEnter += FilesDragEnter;
            dgvFiles.DragDrop += FilesDragDrop;

            dgvPdfFiles.DragEnter += FilesDragEnter;
            dgvPdfFiles.DragDrop += FilesDragDrop;
        }

        /// <summary>
        /// Manage Drag & Drop - Called on DragEnter
        /// </summary>
        private void FilesDragEnter(object? sender, DragEventArgs e)
        {
            // Copy is offered only when the data holds a file list; with None, WinForms does not
            // raise DragDrop, so FilesDragDrop only sees file drops on the controls wired above.
            e.Effect = e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop)
                ? DragDropEffects.Copy
                : DragDropEffects.None;
        }

        /// <summary>
        /// Manage Drag & Drop - Called on DragDrop
        /// </summary>
        private void FilesDragDrop(object? sender, DragEventArgs e)
        {
            // Anything other than a non-empty string array is ignored; the array may hold folders
            // as well as files, and ProcessDroppedFiles leaves the folders out through its
            // File.Exists test.
            if (e.Data?.GetData(DataFormats.FileDrop) is string[] filePaths && filePaths.Length > 0)
            {
                ProcessDroppedFiles(filePaths);
            }
        }

        /// <summary>
        /// Retourne les extensions valides selon le mode actif
        /// </summary>
        private HashSet<string> GetValidExtensionsForMode()
        {
            // A new set with a case-insensitive comparer is built on each call, so .PDF matches
            // .pdf; entries carry the dot because callers test the result of Path.GetExtension.
            if (_isPdfExtractMode)
            {
                return new HashSet<string>(StringComparer.OrdinalIgnoreCase) { ".pdf" };
            }

            // Conversion mode accepts office, text and image types and .pdf too, while the extract
            // mode above accepts .pdf alone.
            return new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm",
                ".rtf", ".xls", ".xlsx", ".ppt", ".pptx",
                ".txt", ".pdf", ".jpg", ".jpeg", ".png"
            };
        }

        /// <summary>
        /// Processes files dropped via Drag & Drop
        /// </summary>
        private void ProcessDroppedFiles(string[] filePaths)
        {
            // The extension set, grid and list are all taken once for the mode active at the drop,
            // so the files land in that mode's list and grid.
            var validExtensions = GetValidExtensionsForMode();
            var grid = ActiveGrid;
            var files = ActiveFiles;

            UpdateLog(LanguageManager.GetString("txtProcessingOfSubmitted"));

            // Keeps paths that exist as files and whose extension is in the mode's set, so folders
            // and unsupported types are left out without a message; the ?. guards against a null
            // array.
            var newFiles = filePaths
                ?.Where(path => File.Exists(path)
                             && validExtensions.Contains(Path.GetExtension(path)))
                .Select(path => new FileInfo(path))
                .ToList();

            // When nothing passes the filter only a warning line is logged, and in extract mode it
            // is prefixed with the PDF filter text.
            if (newFiles == null || newFiles.Count == 0)
            {
                if (_isPdfExtractMode)
                {
                    UpdateLog($"⚠️ {LanguageManager.GetString("txtPDFFilesFilter")} — {LanguageManager.GetString("txtNoValidWordRTFFilesFound")}", true);
                }
                else
                {
                    UpdateLog(LanguageManager.GetString("txtNoValidWordRTFFilesFound"), true);
                }
                return;
            }

            // Each new file is checked against the whole list by full path ignoring case; two
            // equal paths inside the same drop both pass here, and UpdateFilesGrid's seen set then
            // shows them as one row.
            var filesToAdd = newFiles.Where(file =>
                !files.Any(f => f.FullName.Equals(file.FullName, StringComparison.OrdinalIgnoreCase))).ToList();

            if (filesToAdd.Count == 0)
            {
                UpdateLog(LanguageManager.GetString("txtAllFilesAreAlreadyInTheList"), true);
                return;
            }

            // AllowUserToAddRows is switched on around the rebuild and off again after it, with a
            // Refresh at each step, so the grid ends without the new-row placeholder.
            grid.AllowUserToAddRows = true;
            grid.Refresh();

            // Both the list and the index are extended, so AddFile and RemoveByPaths, which work
            // on ActiveFileIndex, also see these files; the rebuild below reads only the list.
            files.AddRange(filesToAdd);
            ActiveFileIndex.UnionWith(filesToAdd.Select(f => f.FullName));

            UpdateFilesGrid();

            grid.AllowUserToAddRows = false;
            grid.Refresh();

            UpdateFilesCounter();

            // One log line is written per added file and then a total; for example, dropping 3
            // files of which 1 is already listed logs 2 added lines and a total of 2.
            foreach (var fileInfo in filesToAdd)
                UpdateLog($"➕ {LanguageManager.GetString("txtAdded")} {fileInfo.Name}");


            UpdateLog($"✅ {filesToAdd.Count} {LanguageManager.GetString("txtFilesSuccessfullyAdded")}");
        }

        /// <summary>
        /// Add file - Mode-aware + O(1) duplicate check
        /// </summary>
        private bool AddFile(string rawPath)
        {
            // Returns true only when the path was new to the index; it checks neither existence
            // nor extension, so callers filter first, as LoadFilesFromFolder does.
            if (string.IsNullOrWhiteSpace(rawPath))
                return false;

            // Normaliser le chemin pour l'unicité
            string fullPath;
            try
            {
                // GetFullPath resolves a relative path against the current directory and
                // normalizes separators, so one file reached two ways gets one key; a path it
                // rejects makes the method return false.
                fullPath = Path.GetFullPath(rawPath).Trim();
            }
            catch
            {
                return false;
            }

            // Check duplicate (case-insensitive)
            if (!ActiveFileIndex.Add(fullPath))
                return false;

            // The index entry is added before the list entry, and a duplicate never reaches this
            // line; the grid is not rebuilt here, so callers run UpdateFilesGrid afterwards.
            ActiveFiles.Add(new FileInfo(fullPath));
            return true;
        }

        /// <summary>
        /// Button: Add files
        /// </summary>
        private void btnAddFiles_Click(object? sender, EventArgs e)
        {
            // The dialog filter follows the mode and CheckFileExists rejects names that do not
            // exist, while AddFilesToGrid still filters the chosen files by extension and by
            // presence in the list.
            using var openFileDialog = new OpenFileDialog();

            openFileDialog.Title = LanguageManager.GetString("txtSelectWordRTFFiles");
            openFileDialog.Filter = _isPdfExtractMode
                ? LanguageManager.GetString("txtPDFFilesFilter")
                : LanguageManager.GetString("txtWordFilesFilter");

            openFileDialog.Multiselect = true;
            openFileDialog.CheckFileExists = true;

            string defaultFolder = GlobalConfig.Settings.DefaultSourceFolder;
            // The configured source folder is the start folder when it exists, otherwise the
            // user's documents folder.
            if (Directory.Exists(defaultFolder))
            {
                openFileDialog.InitialDirectory = defaultFolder;
            }
            else
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                AddFilesToGrid(openFileDialog.FileNames);
            }
        }

        /// <summary>
        /// Adds multiple files to the grid via dialog
        /// </summary>
        private void AddFilesToGrid(string[] filePaths)
        {
            // Shared by the file dialog and LoadFilesFromList: it keeps files that exist, have a
            // valid extension for the mode and are not yet listed, then appends them to list and
            // index and rebuilds the grid.
            var validExtensions = GetValidExtensionsForMode();
            var files = ActiveFiles;
            var grid = ActiveGrid;

            var validFiles = filePaths
                .Where(path => File.Exists(path) && validExtensions.Contains(Path.GetExtension(path)))
                .Select(path => new FileInfo(path))
                .Where(file => !files.Any(f => f.FullName.Equals(file.FullName, StringComparison.OrdinalIgnoreCase)))
                .ToList();

            // With nothing new, a message box is shown and the list is left unchanged, so
            // LoadFilesFromList then counts zero added.
            if (validFiles.Count == 0)
            {
                MessageBox.Show(LanguageManager.GetString("txtNoNewValidFiles"));
                return;
            }

            grid.AllowUserToAddRows = true;
            grid.Refresh();

            files.AddRange(validFiles);
            ActiveFileIndex.UnionWith(validFiles.Select(f => f.FullName));
            UpdateFilesGrid();

            grid.AllowUserToAddRows = false;
            grid.Refresh();

            UpdateFilesCounter();
            UpdateLog($"{validFiles.Count} {LanguageManager.GetString("txtFilesAddedFromMultipleSelection")}");
        }

        /// <summary>
        /// Load files from a folder
        /// </summary>
        private void btnAddFolder_Click(object? sender, EventArgs e)
        {

            // The shared folderBrowserDialog starts at the configured source folder or at
            // documents; btnBrowseOutput_Click reuses the same dialog without setting a start
            // path, so it opens at the last choice made in either handler.
            string defaultFolder = GlobalConfig.Settings.DefaultSourceFolder;
            if (Directory.Exists(defaultFolder))
            {
                folderBrowserDialog.SelectedPath = defaultFolder;
            }
            else
            {
                folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;

            string folderPath = folderBrowserDialog.SelectedPath;
            // LoadFilesFromFolder rebuilds the grid itself on success; the rebuild and counter
            // update here also run after it stopped on an error, so files added before that error
            // are still shown and counted.
            LoadFilesFromFolder(folderPath);

            UpdateFilesGrid();
            UpdateFilesCounter();
        }

        /// <summary>
        /// Loads files from a folder into the grid
        /// </summary>
        private void LoadFilesFromFolder(string folderPath)
        {
            try
            {
                // A blank or missing folder shows a message and adds nothing.
                if (string.IsNullOrWhiteSpace(folderPath) || !Directory.Exists(folderPath))
                {
                    MessageBox.Show(LanguageManager.GetString("txtFolderNotFound"));
                    return;
                }

                // GlobalConfig.Settings.SubFolder decides whether nested folders are searched as
                // well.
                bool includeSubfolders = GlobalConfig.Settings.SubFolder;
                var searchOption = includeSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

                var validExtensions = GetValidExtensionsForMode();

                int count = 0;

                // EnumerateFiles yields files one by one and "*.*" matches every file, leaving the
                // choice to the extension test below; an exception during enumeration, such as a
                // denied subfolder, ends the loop in the catch, and files added before it stay in
                // the list.
                foreach (var file in Directory.EnumerateFiles(folderPath, "*.*", searchOption))
                {
                    string ext = Path.GetExtension(file);

                    // AddFile runs only after the extension passes, and count rises only for files
                    // that were new: 10 matching files with 4 already listed give a count of 6.
                    if (validExtensions.Contains(ext) && AddFile(file))
                    {
                        count++;
                    }
                }

                UpdateFilesGrid();
                UpdateLog($"{LanguageManager.GetString("txtLoadingFile")} : {count} " +
                          $"{LanguageManager.GetString("txtLoadingFromFolder")} '{folderPath}' " +
                          $"({LanguageManager.GetString("txtSubfolders")} : {(includeSubfolders ? LanguageManager.GetString("txtYes") : LanguageManager.GetString("txtNo"))}).");
            }
            catch (Exception ex)
            {
                // Any failure while scanning or adding is reported in a message box with the
                // exception text; nothing is rethrown.
                MessageBox.Show($"{LanguageManager.GetString("txtFileLoadingError")} : {ex.Message}");
            }
        }

        /// <summary>
        /// Delete the selected row
        /// </summary>
        private void btnDelete_Click(object? sender, EventArgs e)
        {
            // Remove ONLY selected rows (mode-agnostic)
            if (RemoveByPaths(GetSelectedPathsFromGrid()) == 0 && ActiveGrid.SelectedRows.Count == 0)
                MessageBox.Show(LanguageManager.GetString("txtSelectAtLeastOneFileToDelete"));

            // The preview is cleared whether or not rows were removed; the warning above appears
            // only when nothing was removed and no row is selected.
            ClearPreview();
        }

        /// <summary>
        /// Bouton: Vider la grille
        /// </summary>
        private void btnClearGrid_Click(object? sender, EventArgs e)
        {
            // Clearing goes through RemoveByPaths with every listed path, so the index and preview
            // cache are emptied along with the list and the grid, counter and log are refreshed
            // there.
            var allPaths = ActiveFiles.Select(f => f.FullName).ToList();
            RemoveByPaths(allPaths);

            UpdateLog(LanguageManager.GetString("txtListCleared"));
            ClearPreview();
        }

        /// <summary>
        /// Core param-based remover (mode-dependent lists)
        /// </summary>
        private int RemoveByPaths(IEnumerable<string> paths, bool refreshUi = true)
        {
            // Paths are normalized with GetFullPath as in AddFile, so a relative or differently
            // cased path still finds its entry; blank paths and paths GetFullPath rejects are
            // skipped.
            if (paths == null) return 0;

            var toRemove = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var raw in paths)
            {
                if (string.IsNullOrWhiteSpace(raw)) continue;

                try 
                {
                    var norm = Path.GetFullPath(raw.Trim());
                    toRemove.Add(norm);
                }
                catch { }
            }

            if (toRemove.Count == 0) return 0;

            // PERF: O(1) removal from index + preview cache
            var index = ActiveFileIndex;
            // Every requested path is dropped from the index and the preview cache even when it
            // has no entry in the list.
            foreach (var path in toRemove)
            {
                _preview?.Invalidate(path);
                index.Remove(path);
            }

            // Remove files from active list using reverse loop — O(N)
            var files = ActiveFiles;
            int removed = 0;
            // Walking from the end keeps the indexes not yet visited valid after RemoveAt: with
            // [a, b, c] and a and c to remove, i=2 removes c, i=1 keeps b, i=0 removes a, and 2 is
            // returned.
            for (int i = files.Count - 1; i >= 0; i--)
            {
                var file = files[i];
                // Each list entry matching a path goes, so a path listed twice is removed twice
                // and counts twice in the result.
                if (file != null && toRemove.Contains(file.FullName))
                {
                    files.RemoveAt(i);
                    removed++;
                }
            }

            // With refreshUi false only the collections change, and the grid, counter and log stay
            // as they were for the caller to refresh.
            if (refreshUi)
            {
                UpdateFilesGrid();

                try 
                { 
                    // ClearSelection is wrapped so an exception from it does not stop the counter
                    // and log update that follow.
                    ActiveGrid.ClearSelection(); 
                }
                catch (Exception) { }

                UpdateFilesCounter();
                UpdateLog($"🗑️ {removed} {LanguageManager.GetString("txtFilesDeletedFromList")}");
            }

            return removed;
        }

        /// <summary>
        /// Gets full paths from selected rows in the grid
        /// </summary>
        private IEnumerable<string> GetSelectedPathsFromGrid()
        {
            // The yield makes this lazy: rows are read when RemoveByPaths enumerates the result,
            // and it reads them all into its own set before it rebuilds the grid.
            var grid = ActiveGrid;
            string colPath = ActiveColFullPath;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                // The new-row placeholder has no file behind it and is skipped.
                if (row.IsNewRow) continue;
                string? path = null;

                // The mode's full-path column is read by name, and only when that name is missing
                // does it fall back to cell index 3, matching the order UpdateFilesGrid adds cells
                // in; a value that is not a string gives null and is skipped.
                if (grid.Columns.Contains(colPath))
                    path = row.Cells[colPath]?.Value as string;
                else
                    path = row.Cells[3]?.Value as string;

                if (!string.IsNullOrWhiteSpace(path))
                    yield return path;
            }
        }

        /// <summary>
        /// Browse for output folder
        /// </summary>
        private void btnBrowseOutput_Click(object? sender, EventArgs e)
        {
            // Only an OK result replaces the output folder text.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Pause/Resume queue conversion
        /// </summary>
        private void btnPauseResume_Click(object? sender, EventArgs e)
        {
            TogglePauseResume();
        }

        /// <summary>
        /// The queue's own IsPaused flag decides the direction, and the conversion and PDF buttons
        /// get the same text so both modes agree; the text names the next action, pause while
        /// running and resume while paused.
        /// </summary>
        private void TogglePauseResume()
        {
            if (_queueManager.IsPaused)
            {
                _queueManager.Resume();
                UpdateUI(() =>
                {
                    string pauseText = LanguageManager.GetString("BtnPause");
                    btnPauseResume.Text = pauseText;
                    btnPdfPauseResume.Text = pauseText;
                });
            }
            else
            {
                _queueManager.Pause();
                UpdateUI(() =>
                {
                    string resumeText = LanguageManager.GetString("BtnResume");
                    btnPauseResume.Text = resumeText;
                    btnPdfPauseResume.Text = resumeText;
                });
            }
        }

        /// <summary>
        /// Cancel queue conversion
        /// </summary>
        private void btnCancelQueue_Click(object? sender, EventArgs e)
        {
            CancelConversion();
        }

        /// <summary>
        /// Opens the settings window
        /// </summary>
        private void btnSettings_Click(object? sender, EventArgs e)
        {
            // The log hook is attached before ShowDialog, so messages raised while the dialog is
            // open reach the main log with an [Options] prefix; settings are applied only when the
            // dialog closes with OK.
            using var formOptions = new FormOptions();
            // Connect log messages from options to main log
            formOptions.LogMessage += (msg) => UpdateLog($"[Options] {msg}");
            if (formOptions.ShowDialog() == DialogResult.OK)
            {
                ApplySettings();
            }
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimize_Click(object? sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMaximized_Click(object? sender, EventArgs e)
        {
            // The button text is set to match the window state just entered, so it changes on
            // every click.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                btnMaximized.Text = "1";
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                btnMaximized.Text = "2";
            }
        }

        private void panelTitre_MouseDown(object? sender, MouseEventArgs e)
        {
            // Only the left button starts a window drag, by passing the form's handle to
            // NativeMethods.DragForm.
            if (e.Button == MouseButtons.Left)
            {
                NativeMethods.DragForm(this.Handle);
            }
        }

        /// <summary>
        /// Export the file list to a text file.
        /// </summary>
        private void btnExport_Click(object? sender, EventArgs e)
        {
            // The grid counts as empty when it has no rows or when its first row is the new-row
            // placeholder, which can then only be the sole row.
            var grid = ActiveGrid;

            // Check data exists
            if (grid.Rows.Count == 0 || grid.Rows[0].IsNewRow)
            {
                MessageBox.Show(
                    LanguageManager.GetString("txtNoDataToExport") + ".",
                    LanguageManager.GetString("txtInformation"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                return;
            }

            // Get text before locking
            string sSaveAsFilter = LanguageManager.GetString("txtTXTFiles") + "|*.txt|" + LanguageManager.GetString("txtCSVFiles") + " CSV|*.csv|" + LanguageManager.GetString("txtTSVFiles") + " TSV|*.tsv";
            // The filter offers txt, csv and tsv in that order; the extension of the chosen file
            // name, not the filter index, later picks the writer in ExportGridToFile.
            string sSaveAsTitle = LanguageManager.GetString("txtExportFileList");

            // Create and show the SaveFileDialog
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = sSaveAsFilter;
                saveFileDialog.Title = sSaveAsTitle;
                // The suggested name has no extension, and the dialog appends the one of the
                // chosen filter.
                saveFileDialog.FileName = "files_liste_export";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Any exception from writing, such as a locked or read-only target, is shown
                    // in an error box instead of leaving the handler.
                    try
                    {
                        // Export based on selected extension
                        ExportGridToFile(saveFileDialog.FileName);

                        MessageBox.Show(
                            LanguageManager.GetString("txtExportSuccessfulTo") + " : " + saveFileDialog.FileName,
                            LanguageManager.GetString("txtSuccess"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                        );
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            LanguageManager.GetString("txtErrorDuringExport") + " : " + ex.Message,
                            LanguageManager.GetString("txtError"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Exports grid content to the selected format.
        /// </summary>
        private void ExportGridToFile(string filePath)
        {
            // The extension is lowercased, so .CSV also picks CSV; any other extension, or none,
            // writes the plain one-path-per-line format.
            string ext = Path.GetExtension(filePath).ToLower();

            switch (ext)
            {
                case ".csv":
                    ExportToCSV(filePath);
                    break;
                case ".tsv":
                    ExportToTSV(filePath);
                    break;
                default:
                    ExportToTXT(filePath);
                    break;
            }
        }

        /// <summary>
        /// Exports to CSV (semicolon-separated).
        /// </summary>
        private void ExportToCSV(string filePath)
        {
            var grid = ActiveGrid;
            // The writer replaces an existing file, and Encoding.UTF8 puts a byte order mark at
            // its start.
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                // Data rows
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        for (int i = 0; i < grid.Columns.Count; i++)
                        {
                            // Only the full-path column of either mode is written, in quotes so a
                            // comma or ";" in a path stays part of it. Each value is followed by ";"
                            // and no line break, so all paths end up on one line, and ReadCsvFile
                            // splits them apart again on the same separator.
                            if (grid.Columns[i].Name == ColFullPathName || grid.Columns[i].Name == PdfColFullPathName)
                            {
                                string cellValue = row.Cells[i].Value?.ToString() ?? "";
                                // Double quotes inside a value are doubled, the usual CSV escape:
                                // ab"c is written as "ab""c".
                                writer.Write("\"" + cellValue.Replace("\"", "\"\"") + "\"");
                                writer.Write(";");
                            }
                        }
                    }
                }

                // The same log text is used for all three export formats.
                UpdateLog($"{LanguageManager.GetString("txtTextFileExportedWithAlignment")} : {filePath}");
            }
        }

        /// <summary>
        /// Exports to TSV (tab-separated).
        /// </summary>
        private void ExportToTSV(string filePath)
        {
            var grid = ActiveGrid;
            // Writes the full-path column of either mode without quoting, each value followed by a
            // tab and no line break, so the whole list forms one tab-separated line.
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                // Data rows
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        for (int i = 0; i < grid.Columns.Count; i++)
                        {
                            if (grid.Columns[i].Name == ColFullPathName || grid.Columns[i].Name == PdfColFullPathName)
                            {
                                string cellValue = row.Cells[i].Value?.ToString() ?? "";
                                writer.Write(cellValue);
                                writer.Write("\t");
                            }
                        }
                    }
                }

                UpdateLog($"{LanguageManager.GetString("txtTextFileExportedWithAlignment")} : {filePath}");
            }
        }

        /// <summary>
        /// Exports to TXT (full paths only, simple format).
        /// </summary>
        private void ExportToTXT(string filePath)
        {
            var grid = ActiveGrid;
            // Each path gets its own line through WriteLine, the format LoadFilesFromList reads
            // with File.ReadAllLines for .txt and any other extension.
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                // Only the full path column
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        for (int i = 0; i < grid.Columns.Count; i++)
                        {
                            if (grid.Columns[i].Name == ColFullPathName || grid.Columns[i].Name == PdfColFullPathName)
                            {
                                string cellValue = row.Cells[i].Value?.ToString() ?? "";
                                writer.WriteLine(cellValue);
                            }
                        }
                    }
                }

                UpdateLog($"{LanguageManager.GetString("txtTextFileExportedWithAlignment")} : {filePath}");
            }
        }

        /// <summary>
        /// Load a file list and add the files to the grid
        /// </summary>
        private void btnLoadList_Click(object? sender, EventArgs e)
        {
            // Any exception from LoadFilesFromList, which wraps its own errors with the list-read
            // message, is shown in an error box.
            using var openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = LanguageManager.GetString("txtTXTFiles") + "|*.txt|" + LanguageManager.GetString("txtCSVFiles") + " CSV|*.csv|" + LanguageManager.GetString("txtTSVFiles") + " TSV|*.tsv";
            openFileDialog.Title = LanguageManager.GetString("txtLoadFileList");

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    LoadFilesFromList(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        LanguageManager.GetString("txtFileLoadingError") + " : " + ex.Message,
                        LanguageManager.GetString("txtError"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
            }
        }

        /// <summary>
        /// Loads files from a list into the grid
        /// </summary>
        private void LoadFilesFromList(string listFilePath)
        {
            // filesAdded first counts paths that exist and is later replaced by the real growth of
            // the list; filesNotFound counts entries whose path is missing.
            int filesAdded = 0;
            int filesNotFound = 0;
            var filesToAdd = new List<string>();

            try
            {
                // The list file's extension picks the reader: .csv and .tsv go to ReadCsvFile and
                // ReadTsvFile, anything else is read one line per entry.
                string ext = Path.GetExtension(listFilePath).ToLower();
                string[] allLines;

                // Format-specific parsing
                switch (ext)
                {
                    case ".csv":
                        allLines = ReadCsvFile(listFilePath);
                        break;
                    case ".tsv":
                        allLines = ReadTsvFile(listFilePath);
                        break;
                    default:
                        allLines = File.ReadAllLines(listFilePath);
                        break;
                }

                for (int i = 0; i < allLines.Length; i++)
                {
                    string line = allLines[i];

                    // Each entry passes through ExtractFilePath, and its result rather than the
                    // raw line is tested and stored.
                    string filePath = ExtractFilePath(line);

                    // Ignore empty lines or column headers
                    if (string.IsNullOrEmpty(filePath) ||
                        filePath.Equals("Path", StringComparison.OrdinalIgnoreCase) ||
                        filePath.Equals("FullPath", StringComparison.OrdinalIgnoreCase) ||
                        filePath.Equals("Fichier", StringComparison.OrdinalIgnoreCase))
                        continue;

                    // Check if the file exists
                    if (File.Exists(filePath))
                    {
                        // Paths that exist are only collected here; their extension and presence
                        // in the list are checked later by AddFilesToGrid.
                        filesToAdd.Add(filePath);
                        filesAdded++;
                    }
                    else
                    {
                        // A missing file is logged as a warning line and counted, and the loop
                        // goes on with the remaining entries.
                        UpdateLog($"❌ {LanguageManager.GetString("txtFileNotFound")} : {filePath}", true);
                        filesNotFound++;
                    }
                }

                // Add files to the grid; files of another type or already listed are refused
                // there, so only the files that joined the list count as added.
                if (filesToAdd.Count > 0)
                {
                    int countBefore = ActiveFiles.Count;
                    AddFilesToGrid(filesToAdd.ToArray());
                    // Example: 5 entries, 4 existing with 1 of them already listed, and 1 missing:
                    // filesToAdd holds 4, AddFilesToGrid adds 3, so filesAdded becomes 3 and
                    // filesNotFound stays 1.
                    filesAdded = ActiveFiles.Count - countBefore;
                }

                // Display results summary
                UpdateLog($"✅ {LanguageManager.GetString("txtLoadingList")} : {filesAdded} {LanguageManager.GetString("txtFilesAddedNotFound1")}, {filesNotFound} {LanguageManager.GetString("txtFilesAddedNotFound2")}.");

                // A warning box appears whenever an entry was missing; if all existed but none
                // joined the list, an information box is shown instead, after any message
                // AddFilesToGrid showed itself.
                if (filesNotFound > 0)
                {
                    MessageBox.Show(
                        $"{filesAdded} {LanguageManager.GetString("txtFilesAddedNotFound1")}, {filesNotFound} {LanguageManager.GetString("txtFilesAddedNotFound2")}.",
                        LanguageManager.GetString("txtResult"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                }
                else if (filesAdded == 0)
                {
                    MessageBox.Show(
                        LanguageManager.GetString("txtNoValidFilesInList"),
                        LanguageManager.GetString("txtInformation"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                }
            }
            catch (Exception ex)
            {
                // Every failure inside, including those from the readers and from AddFilesToGrid,
                // is rethrown as a new Exception whose message joins the list-read text and the
                // original message.
                throw new Exception($"{LanguageManager.GetString("txtListFileReadError")} : {ex.Message}");
            }
        }

        /// <summary>
        /// Reads a CSV file and returns lines (handles semicolon and comma).
        /// </summary>
        private string[] ReadCsvFile(string filePath)
        {
            // Each non-blank line is cut at every ; and , through ParseCsvLine, and every trimmed,
            // non-empty piece becomes one entry, so the single line ExportToCSV writes turns back
            // into one entry per path.
            var lines = new List<string>();

            // The file is read as UTF-8; StreamReader detects a byte order mark at the start, such
            // as the one ExportToCSV writes, and leaves it out of the text.
            using (var reader = new StreamReader(filePath, Encoding.UTF8))
            {
                string? line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        // Handle both ; and , as separators
                        var parts = ParseCsvLine(line, new[] { ';', ',' });

                        foreach (var part in parts)
                        {
                            var cleanPart = part.Trim();
                            // Empty pieces, such as one after a trailing separator if ParseCsvLine
                            // returns it, are dropped here.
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
    }
}
