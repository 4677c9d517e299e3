using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
            string name = "DocConverterSetup-" + Guid.NewGuid().ToString("N") + ".sh";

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
        /// Serves the manifest (and a file) on a free local port, runs a manual check from a shown owner
        /// form, answers the update prompt with <paramref name="answer"/> and every message box with OK,
        /// and returns the texts of the dialogs in the order they appeared.
        /// </summary>
        private static List<string> RunManualCheck(string manifest, DialogResult answer, string fileName = null, byte[] file = null)
        {
            var files = new Dictionary<string, byte[]> { ["/manifest.json"] = Encoding.UTF8.GetBytes(manifest) };
            if (fileName != null)
                files["/" + fileName] = file;
            string root = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            Task.Run(() => Serve(listener, files));

            string savedUrl = GlobalConfig.Settings.UpdateUrl;
            var dialogs = new List<string>();
            Exception failure = null;
            try
            {
                GlobalConfig.Settings.UpdateUrl = root + "manifest.json";
                using (var owner = new Form())
                using (var timer = new Timer { Interval = 100 })
                {
                    // Modal dialogs run their own message loop on this thread, so the timer still ticks.
                    var answered = new HashSet<Form>();
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (form != owner && form.Visible && !form.InvokeRequired && answered.Add(form))
                            {
                                dialogs.Add(Describe(form));
                                form.DialogResult = Controls(form).OfType<Button>().Any(b => b.DialogResult == answer) ? answer : DialogResult.OK;
                            }
                        }
                    };
                    owner.Shown += async (s, e) =>
                    {
                        timer.Start();
                        try
                        {
                            await UpdateService.CheckAndPromptAsync(owner, true);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        owner.Close();
                    };
                    Application.Run(owner);
                }
            }
            finally
            {
                GlobalConfig.Settings.UpdateUrl = savedUrl;
                listener.Close();
            }
            if (failure != null)
                throw failure;
            return dialogs;
        }

        /// <summary>
        /// A form's caption and texts; Mono's message box paints its text, kept in the field msgbox_text.
        /// </summary>
        private static string Describe(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return string.Join(" | ", new[] { form.Text, field?.GetValue(form) as string }.Concat(Controls(form).Select(c => c.Text)));
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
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
