/*
 * Runs the manual update check against a local HttpListener that serves a manifest and, where
 * needed, a download, while FormDriver answers every dialog with one chosen button and records
 * their texts. RunManualCheck points the update URL at the listener, waits for the check with the
 * window's messages pumped, then restores the URL and closes the listener, which ends the serving
 * loop. Tests assert on the number and content of the dialogs and on the saved auto-check setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocConverter.UpdateServices;
using Xunit;

namespace DocConverter.Tests
{
    /// <summary>
    /// The update check as "Check now" runs it, against manifests served from the test on 127.0.0.1.
    /// </summary>
    public class UpdateServiceTests
    {
        [Theory]
        [InlineData("{\"version\":\"1.0.0\",\"url\":\"Setup.sh\",\"sha256\":\"00\"}", "txtAlreadyUpToDate")]
        [InlineData("{\"version\":\"9.0.0\",\"url\":\"Setup.sh\"}", "txtUpdateManifestInvalid")]
        public void ManualCheckReportsTheManifest(string manifest, string expectedKey)
        {
            List<string> dialogs = RunManualCheck(manifest, DialogResult.OK);

            Assert.Single(dialogs);
            Assert.Contains(LanguageManager.GetString(expectedKey), dialogs[0]);
        }

        [Fact]
        public void InstallNowWithWrongChecksumDeletesTheDownload()
        {
            // A unique name keeps a leftover file in the temp folder from affecting the final
            // check.
            string name = "DocConverterSetup-" + Guid.NewGuid().ToString("N") + ".sh";

            // Sixty-four zeros are not the SHA-256 of the served bytes, so answering Yes to
            // install leads to the integrity failure dialog.
            List<string> dialogs = RunManualCheck(Manifest(name, new string('0', 64)), DialogResult.Yes, name, Encoding.ASCII.GetBytes("echo setup\n"));

            Assert.Equal(2, dialogs.Count);
            Assert.Contains("1.0.0", dialogs[0]);
            Assert.Contains("9.0.0", dialogs[0]);
            Assert.Contains(LanguageManager.GetString("txtIntegrityCheckFailed"), dialogs[1]);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), name)));
        }

        [Fact]
        public void DisableAutoCheckClearsAndSavesTheSetting()
        {
            bool saved = GlobalConfig.Settings.AutoCheckUpdates;
            GlobalConfig.Settings.AutoCheckUpdates = true;
            GlobalConfig.Save();
            try
            {
                // Ignore is the answer expected to switch off automatic checks; Load re-reads the
                // settings file to show the change was saved.
                List<string> dialogs = RunManualCheck(Manifest("Setup.sh", "00"), DialogResult.Ignore);

                Assert.Single(dialogs);
                Assert.False(GlobalConfig.Settings.AutoCheckUpdates);
                Assert.False(GlobalConfig.Load().AutoCheckUpdates);
            }
            finally
            {
                GlobalConfig.Settings.AutoCheckUpdates = saved;
            }
        }

        private static string Manifest(string url, string sha256)
        {
            return "{\"version\":\"9.0.0\",\"url\":\"" + url + "\",\"sha256\":\"" + sha256 + "\"}";
        }

        /// <summary>
        /// Serves the manifest (and a file) on a free local port, runs a manual check from the main
        /// window, answers every dialog with <paramref name="answer"/> and returns their texts in order.
        /// </summary>
        private static List<string> RunManualCheck(string manifest, DialogResult answer, string fileName = null, byte[] file = null)
        {
            var files = new Dictionary<string, byte[]> { ["/manifest.json"] = Encoding.UTF8.GetBytes(manifest) };
            if (fileName != null)
                files["/" + fileName] = file;
            // FreePort binds port 0 so the system picks an unused port, which the listener then
            // takes.
            string root = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            // Serving runs on a pool thread because the UI thread stays busy pumping messages in
            // Wait.
            Task.Run(() => Serve(listener, files));

            string savedUrl = GlobalConfig.Settings.UpdateUrl;
            try
            {
                using (var d = new FormDriver { Answer = answer })
                {
                    GlobalConfig.Settings.UpdateUrl = root + "manifest.json";
                    // Wait pumps messages so the check's continuations, posted to this thread, and
                    // its dialogs can run.
                    d.Wait(UpdateService.CheckAndPromptAsync(d.Form, true));
                    return d.Dialogs;
                }
            }
            finally
            {
                GlobalConfig.Settings.UpdateUrl = savedUrl;
                listener.Close();
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static async Task Serve(HttpListener listener, Dictionary<string, byte[]> files)
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    // Requests are matched on the URL path only; unknown paths get a 404, and
                    // closing the response sends it.
                    if (files.TryGetValue(context.Request.Url.AbsolutePath, out byte[] body))
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // The listener was closed.
            }
        }
    }
}
