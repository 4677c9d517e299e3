/*
 * Checks a JSON update manifest at the UpdateUrl setting and compares its version with this
 * assembly's version, read as x.y.z. When the manifest's version is newer, it asks the user in a
 * themed dialog whether to install now, later, or turn the automatic check off.
 * CheckAndPromptAsync runs the whole flow: fetch the manifest, parse it with TryReadManifest and
 * GetText, compare versions, prompt, then call DownloadAndLaunchAsync. DownloadAndLaunchAsync
 * saves the installer to the temp folder, compares its SHA-256 with the manifest's value and
 * starts it. Every message box comes from Show, and both downloads share the one static
 * HttpClient.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocConverter.UI;

namespace DocConverter.UpdateServices
{
    /// <summary>
    /// Reads the update manifest at the UpdateUrl setting, a JSON object such as
    /// {"version":"1.1.0","url":"DocConverterSetup.exe","sha256":"..."} (url may be relative to the
    /// manifest), and offers to download, verify and start a newer installer.
    /// </summary>
    public static class UpdateService
    {
        private static readonly HttpClient _http = new HttpClient();

        /// <summary>
        /// A manual check reports every outcome; the quiet check at start only speaks up for a newer version.
        /// </summary>
        public static async Task CheckAndPromptAsync(IWin32Window owner, bool manual)
        {
            // An empty or whitespace-only URL means updates are not configured; a quiet check just
            // stops here.
            string manifestUrl = GlobalConfig.Settings.UpdateUrl;
            if (string.IsNullOrWhiteSpace(manifestUrl))
            {
                if (manual)
                    Show(owner, "txtUpdateUrlNotConfigured", null, false);
                return;
            }

            string json;
            try
            {
                // Any failure here is caught, including network errors, HTTP error codes and a URL
                // that is relative or malformed. GetBaseException reports the innermost cause,
                // such as a socket error wrapped in HttpRequestException.
                json = await _http.GetStringAsync(manifestUrl);
            }
            catch (Exception ex)
            {
                if (manual)
                    Show(owner, "txtUpdateCheckFailed", ex.GetBaseException().Message, true);
                return;
            }

            // The manifest's own address is the base for a relative installer url, so
            // "DocConverterSetup.exe" resolves to a file in the same folder as the manifest. An
            // absolute url is used as it stands.
            if (!TryReadManifest(json, new Uri(manifestUrl), out Version available, out Uri installerUri, out string sha256))
            {
                if (manual)
                    Show(owner, "txtUpdateManifestInvalid", null, true);
                return;
            }

            // The program's version (Application.ProductVersion would name the host process's), as x.y.z.
            Version current = new Version(typeof(UpdateService).Assembly.GetName().Version.ToString(3));
            // Version compares component by component, and a missing component counts below 0. A
            // manifest "1.1" against a current 1.1.0 counts as not newer; "1.2" or "1.1.1" counts
            // as newer.
            if (available <= current)
            {
                if (manual)
                    Show(owner, "txtAlreadyUpToDate", null, false);
                return;
            }

            DialogResult choice;
            // A form shown with ShowDialog is not disposed when it closes, hence the using.
            using (var prompt = new UpdatePromptForm(current, available))
                choice = prompt.ShowDialog(owner);

            if (choice == DialogResult.Yes)
            {
                await DownloadAndLaunchAsync(owner, installerUri, sha256);
            }
            else if (choice == DialogResult.Ignore)
            {
                // Saved at once so that the choice persists in the settings.
                GlobalConfig.Settings.AutoCheckUpdates = false;
                GlobalConfig.Save();
            }
            else if (manual)
            {
                // Reached by Later (DialogResult.No, also the Esc key) and by closing the window
                // (DialogResult.Cancel).
                Show(owner, "txtUpdateCancelled", null, false);
            }
        }

        /// <summary>
        /// Reads the version, the installer's address and its SHA-256; false when one is missing or malformed.
        /// </summary>
        private static bool TryReadManifest(string json, Uri manifestUri, out Version version, out Uri installerUri, out string sha256)
        {
            // Every out parameter must be assigned before any return; the caller reads them only
            // when the method returns true.
            version = null;
            installerUri = null;
            sha256 = null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    JsonElement root = doc.RootElement;
                    // TryGetProperty throws InvalidOperationException on a non-object element, so
                    // a top-level array or string is rejected here first.
                    if (root.ValueKind != JsonValueKind.Object)
                        return false;
                    string url = GetText(root, "url");
                    sha256 = GetText(root, "sha256");
                    // The checks short-circuit, so sha256 may already hold a value when the result
                    // is false. Version.TryParse needs two to four numeric parts, so "1" fails and
                    // "1.0" passes.
                    return Version.TryParse(GetText(root, "version"), out version)
                        && !string.IsNullOrEmpty(url) && Uri.TryCreate(manifestUri, url, out installerUri)
                        && !string.IsNullOrEmpty(sha256);
                }
            }
            catch (JsonException)
            {
                return false;
            }
        }

        private static string GetText(JsonElement root, string name)
        {
            // A property that is present but not a JSON string counts as missing. For example,
            // "version": 1.1 written as a number yields null, and the manifest is rejected.
            return root.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
        }

        /// <summary>
        /// Downloads the installer to the temp folder, deletes it when its SHA-256 differs from the
        /// manifest's, and starts it otherwise.
        /// </summary>
        private static async Task DownloadAndLaunchAsync(IWin32Window owner, Uri installerUri, string sha256)
        {
            // The name comes from the last path segment of the URI, without any query. A file of
            // the same name left by an earlier download is overwritten.
            string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(installerUri.LocalPath));
            try
            {
                // The whole installer is held in memory before it is written. Write errors are
                // reported the same way as download errors.
                File.WriteAllBytes(path, await _http.GetByteArrayAsync(installerUri));
            }
            catch (Exception ex)
            {
                Show(owner, "txtDownloadInstallFailed", ex.GetBaseException().Message, true);
                return;
            }

            string actual;
            // BitConverter gives "AB-CD-..." and removing the dashes leaves 64 uppercase hex
            // digits. The comparison ignores case and trims the manifest value, so a lowercase
            // hash with stray spaces still matches.
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = File.OpenRead(path))
                actual = BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
            if (!actual.Equals(sha256.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(path);
                Show(owner, "txtIntegrityCheckFailed", null, true);
                return;
            }

            try
            {
                // UseShellExecute must be true for the shell to start the installer and show an
                // elevation prompt where one is needed. If the user declines that prompt, the
                // resulting Win32Exception is reported below.
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Show(owner, "txtCannotLaunchInstaller", ex.GetBaseException().Message, true);
            }
        }

        private static void Show(IWin32Window owner, string key, string reason, bool error)
        {
            // With a reason the text reads as the localized message, then ": ", then the reason;
            // with null only the message is shown.
            string text = LanguageManager.GetString(key) + (reason == null ? "" : ": " + reason);
            MessageBox.Show(owner, text, LanguageManager.GetString(error ? "txtError" : "txtInformation"),
                MessageBoxButtons.OK, error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows both versions and returns Yes (install now), No (later) or Ignore (turn the automatic check off).
        /// </summary>
        private sealed class UpdatePromptForm : Form
        {
            public UpdatePromptForm(Version current, Version available)
            {
                ITheme theme = ThemeManager.Current;
                Text = LanguageManager.GetString("txtUpdate");
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                BackColor = theme.FormBackground;
                ForeColor = theme.FormForeground;

                var message = new Label
                {
                    AutoSize = true,
                    Location = new Point(16, 16),
                    Text = LanguageManager.GetString("txtNewVersionAvailable") + Environment.NewLine + Environment.NewLine
                        + LanguageManager.GetString("txtCurrentVersion") + ": " + current + Environment.NewLine
                        + LanguageManager.GetString("txtNewVersion") + ": " + available + Environment.NewLine + Environment.NewLine
                        + LanguageManager.GetString("txtInstallUpdateNow")
                };
                Controls.Add(message);

                // Plain manual layout: the buttons in a row under the text.
                int x = 16;
                // A 16-pixel top margin, then the label's measured height, then a 16-pixel gap
                // above the button row.
                int y = 16 + message.PreferredSize.Height + 16;
                // The order here fixes the Controls indexes: the label is 0, then Install now 1,
                // Later 2 and Disable 3, which is what AcceptButton and CancelButton rely on.
                foreach (var (key, result) in new[] { ("txtInstallNow", DialogResult.Yes), ("txtLater", DialogResult.No), ("txtDisableAutoCheck", DialogResult.Ignore) })
                {
                    var button = new Button
                    {
                        Text = LanguageManager.GetString(key),
                        DialogResult = result,
                        FlatStyle = FlatStyle.Flat,
                        BackColor = theme.ButtonPrimaryBackground,
                        ForeColor = theme.ButtonPrimaryForeground
                    };
                    Controls.Add(button);
                    // Font is an ambient property, so adding the button first lets it take the
                    // form's font before its text is measured. The width is the text width plus 24
                    // pixels of padding.
                    button.Bounds = new Rectangle(x, y, TextRenderer.MeasureText(button.Text, button.Font).Width + 24, 30);
                    // The next button starts 8 pixels to the right; after the last button, x sits
                    // 8 pixels past its right edge.
                    x = button.Right + 8;
                }
                // The width fits the wider of the button row plus an 8-pixel margin and the label
                // plus 16 pixels on each side. For example, a 300-pixel label with a narrower row
                // gives a width of 332. The height leaves 16 pixels below the buttons.
                ClientSize = new Size(Math.Max(x + 8, message.PreferredSize.Width + 32), y + 30 + 16);
                // Enter chooses Install now and Esc chooses Later.
                AcceptButton = (Button)Controls[1];
                CancelButton = (Button)Controls[2];
            }
        }
    }
}
