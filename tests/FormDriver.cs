using System;
using System.Reflection;
using System.Windows.Forms;
using DocConverter;

namespace DocConverter.Tests
{
    /// <summary>
    /// Opens the main window as Program does and reaches its private members, so tests run the
    /// jobs through FormMain's own handlers.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public FormDriver()
        {
            Form = new FormMain();
            Form.Show();
            Application.DoEvents();
        }

        public FormMain Form { get; }

        public T Get<T>(string name)
        {
            var field = typeof(FormMain).GetField(name, Flags);
            if (field != null) return (T)field.GetValue(Form);
            return (T)typeof(FormMain).GetProperty(name, Flags).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            var result = typeof(FormMain).GetMethod(method, Flags).Invoke(Form, args);
            Application.DoEvents();
            return result;
        }

        public string Log => Get<RichTextBox>("rtbLog").Text;

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
