using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DocConverter.Tests
{
    /// <summary>
    /// Opens the main window as Program does, reaches its private members so tests run the jobs
    /// through FormMain's own handlers, and answers the modal dialogs those handlers open.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Timer _dialogCloser = new Timer { Interval = 50 };

        public FormDriver()
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dc-test-" + Guid.NewGuid().ToString("N"))).FullName;
            // Continuations of the window's async handlers come back to this thread, as in the program.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new FormMain();
            _dialogCloser.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal).ToList())
                {
                    // A message box keeps its text in a field; another dialog is described by its controls.
                    var message = dialog.GetType().GetField("msgbox_text", Flags)?.GetValue(dialog) as string;
                    Dialogs.Add(message ?? string.Join(" | ", new[] { dialog.Text }.Concat(Texts(dialog))));
                    dialog.DialogResult = Answer;
                }
            };
            _dialogCloser.Start();
            Form.Show();
            Application.DoEvents();
        }

        public FormMain Form { get; }

        /// <summary>A temporary folder for the test's files, deleted at the end.</summary>
        public string Folder { get; }

        /// <summary>Texts (or titles) of the dialogs shown, in order.</summary>
        public List<string> Dialogs { get; } = new List<string>();

        /// <summary>The button every dialog is answered with.</summary>
        public DialogResult Answer { get; set; } = DialogResult.Cancel;

        public string Log => Get<RichTextBox>("rtbLog").Text;

        public T Get<T>(string name) => Field<T>(Form, name);

        public object Call(string method, params object[] args) => Invoke(Form, method, args);

        /// <summary>Reads a field or property of any window, private ones included.</summary>
        public static T Field<T>(object target, string name)
        {
            var field = target.GetType().GetField(name, Flags);
            if (field != null) return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, Flags).GetValue(target);
        }

        /// <summary>Calls a method of any window, private ones included, then lets it repaint.</summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            var result = target.GetType().GetMethod(method, Flags).Invoke(target, args);
            Application.DoEvents();
            return result;
        }

        /// <summary>Pumps the window's messages until the condition holds (two minutes at most).</summary>
        public void WaitFor(Func<bool> condition)
        {
            var limit = DateTime.Now.AddMinutes(2);
            while (!condition() && DateTime.Now < limit)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.True(condition());
        }

        /// <summary>Pumps the window's messages until the task has finished.</summary>
        public void Wait(System.Threading.Tasks.Task task)
        {
            WaitFor(() => task.IsCompleted);
            task.GetAwaiter().GetResult();
        }

        private static IEnumerable<string> Texts(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
        }

        /// <summary>Writes a file of the given size into the test folder.</summary>
        public string MakeFile(string name, int size = 10)
        {
            string path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, Enumerable.Repeat((byte)'a', size).ToArray());
            return path;
        }

        /// <summary>The full paths shown in the active grid, in row order.</summary>
        public List<string> GridPaths()
        {
            var grid = Get<DataGridView>("ActiveGrid");
            string column = Get<string>("ActiveColFullPath");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[column].Value).ToList();
        }

        public void Dispose()
        {
            _dialogCloser.Dispose();
            Form.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
