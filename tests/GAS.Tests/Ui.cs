using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GAS.Tests
{
    /// <summary>
    /// One Windows Forms thread for the whole run. Tests hand it work and find the forms it opens,
    /// modal ones included, as a user would see them.
    /// </summary>
    static class Ui
    {
        static Control marshal;

        static Ui()
        {
            // Documents\GAS must exist before a device window opens, as the program asks.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/GAS");

            // The thread must not touch this class's statics while this constructor runs.
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = created;
            SerialEvents.Start();
        }

        public static T Run<T>(Func<T> work) { return (T)marshal.Invoke(work); }

        public static void Run(Action work) { marshal.Invoke(work); }

        /// <summary>Starts work that may block in a modal dialog, without waiting for it.</summary>
        public static void Post(Action work) { marshal.BeginInvoke(work); }

        public static T Until<T>(Func<T> probe, int seconds = 20) where T : class
        {
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
            {
                var found = Run(probe);
                if (found != null) return found;
            }
            throw new TimeoutException("not seen within " + seconds + " s");
        }

        public static Form WaitForm(Func<Form, bool> match, int seconds = 20)
        {
            return Until(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)), seconds);
        }

        public static T WaitForm<T>(int seconds = 20) where T : Form
        {
            return (T)WaitForm(f => f is T, seconds);
        }

        /// <summary>Waits for a message box with this caption, and answers it with its first button.</summary>
        public static void Answer(string caption, int seconds = 20)
        {
            var box = WaitForm(f => f.Text == caption, seconds);
            Post(() => Buttons(box).First().PerformClick());
        }

        public static bool IsOpen(Form form) { return Run(() => form.Visible); }

        public static Button[] Buttons(Control parent) { return All<Button>(parent); }

        /// <summary>Clicks without waiting, since a click may open a modal dialog.</summary>
        public static void Click(Form form, string text)
        {
            Post(() => Buttons(form).First(b => b.Text.Replace("&", "") == text).PerformClick());
        }

        /// <summary>Answers the save dialog with this title with a file name.</summary>
        public static void SaveAs(string title, string path)
        {
            var dialog = WaitForm(f => f.Text == title);
            Run(() => All<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
            Click(dialog, "Save");
        }

        public static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c))).ToArray();
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        /// <summary>Runs one of the form's own event handlers, as its control would.</summary>
        public static void Handler(object owner, string name, EventArgs args)
        {
            var handler = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            Post(() => handler.Invoke(owner, new object[] { owner, args }));
        }
    }
}
