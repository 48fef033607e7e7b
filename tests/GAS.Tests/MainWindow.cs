using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GAS.Tests
{
    /// <summary>The main window, as Program.Main shows it; the device windows open from its menu.</summary>
    public abstract class MainWindow : IDisposable
    {
        readonly GAS_Main main = Ui.Run(() => { var f = new GAS_Main(); f.Show(); return f; });
        readonly Form[] before = Ui.Run(() => Application.OpenForms.Cast<Form>().ToArray());

        /// <summary>
        /// Closes every window the test opened, the latest first, and the main window. A window
        /// that is still recording shows a message as it closes, which is answered.
        /// </summary>
        public virtual void Dispose()
        {
            Func<Form[]> left = () => Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Reverse().ToArray();
            Ui.Post(() => { foreach (var form in left()) form.Close(); main.Close(); });
            Ui.Until(() =>
            {
                var open = left();
                foreach (var box in open.Where(f => f.GetType().Name == "MessageBoxForm")) Ui.Buttons(box).First().PerformClick();
                return open.Length == 0 ? "" : null;
            });
        }

        protected Form Open(int menuIndex, Type window)
        {
            var before = Ui.Run(() => Application.OpenForms.Cast<Form>().ToList());
            Ui.Run(() => ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[menuIndex].PerformClick());
            return Ui.WaitForm(f => f.GetType() == window && !before.Contains(f));
        }

        protected static Chart ChartOf(Form window) { return Ui.Field<Chart>(window, "chart1"); }
    }
}
