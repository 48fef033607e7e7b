using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace GAS.Tests
{
    /// <summary>
    /// The device windows as the Choose Device menu opens them, before any analyzer is connected:
    /// legend, series switching, the Settings dialog and the picker.
    /// </summary>
    public abstract class DeviceWindowTests<TWindow, TPicker, TSettings> : MainWindow
        where TWindow : Form where TPicker : Form where TSettings : Form
    {
        protected abstract int MenuIndex { get; }
        /// <summary>The series shown at start, its legend row and its settings' suffix.</summary>
        protected abstract string DefaultSeries { get; }
        protected abstract int DefaultRow { get; }
        protected abstract string DefaultSetting { get; }
        /// <summary>The last legend row: its series, settings' suffix and axis title.</summary>
        protected abstract string LastSeries { get; }
        protected abstract string LastSetting { get; }
        protected abstract string LastTitle { get; }

        protected DeviceWindowTests()
        {
            Properties.Settings.Default.Reset();
        }

        public override void Dispose()
        {
            base.Dispose();
            Properties.Settings.Default.Reset();
        }

        static string Setting(string name) { return (string)Properties.Settings.Default[name]; }

        protected TWindow OpenFromMenu() { return (TWindow)Open(MenuIndex, typeof(TWindow)); }

        static LegendItem Row(Chart chart, int row) { return chart.Legends["Legend1"].CustomItems[row]; }

        static string[] Shown(Chart chart) { return chart.Series.Where(s => s.Enabled).Select(s => s.Name).ToArray(); }

        static bool Highlighted(LegendItem item) { return item.Cells.All(c => c.BackColor == Color.Yellow); }

        [Fact]
        public void OpensWithTheSavedLimitsAndTheDefaultSeries()
        {
            Properties.Settings.Default["max" + DefaultSetting] = "1500";
            var chart = ChartOf(OpenFromMenu());
            Ui.Run(() =>
            {
                Assert.Equal(new[] { DefaultSeries }, Shown(chart));
                Assert.True(Highlighted(Row(chart, DefaultRow)));
                Assert.Equal("1500", Row(chart, DefaultRow).Cells[3].Text);
                Assert.Equal(1500, chart.ChartAreas["Default"].AxisY.Maximum);
                Assert.Equal(Setting("min" + LastSetting), Row(chart, chart.Legends["Legend1"].CustomItems.Count - 1).Cells[2].Text);
            });
        }

        [Fact]
        public void ALegendClickShowsThatSeriesAlone()
        {
            var chart = ChartOf(OpenFromMenu());
            Ui.Run(() =>
            {
                var items = chart.Legends["Legend1"].CustomItems;
                var point = Enumerable.Range(0, chart.Height).Select(y => new Point(chart.Width / 2, y))
                    .First(p => chart.HitTest(p.X, p.Y).Object == items[items.Count - 1]);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });

                var axis = chart.ChartAreas["Default"].AxisY;
                Assert.Equal(new[] { LastSeries }, Shown(chart));
                Assert.Equal(new[] { Convert.ToDouble(Setting("min" + LastSetting)), Convert.ToDouble(Setting("max" + LastSetting)) },
                             new[] { axis.Minimum, axis.Maximum });
                Assert.Equal(LastTitle, axis.Title);
                Assert.True(Highlighted(items[items.Count - 1]));
                Assert.False(Highlighted(items[DefaultRow]));
            });
        }

        [Fact]
        public void SettingsMoveTheLegendAndAxisAndAreKeptForTheNextWindow()
        {
            var window = OpenFromMenu();
            Ui.Handler(window, "Setting_Btn_Click", EventArgs.Empty);
            var settings = Ui.WaitForm<TSettings>();
            var grid = Ui.Field<DataGridView>(settings, "dataGridLimits");
            Ui.Run(() => grid.Rows[DefaultRow].Cells[2].Value = "abc");
            Ui.Click(settings, "OK");
            Ui.Answer("Invalid Value");
            Assert.True(Ui.IsOpen(settings));

            Ui.Run(() => { grid.Rows[DefaultRow].Cells[1].Value = "5"; grid.Rows[DefaultRow].Cells[2].Value = "55.5"; });
            Ui.Click(settings, "OK");
            var chart = ChartOf(window);
            Ui.Run(() =>
            {
                Assert.False(settings.Visible);
                Assert.Equal(new[] { "5", "55.5" }, Row(chart, DefaultRow).Cells.Skip(2).Select(c => c.Text));
                Assert.Equal(55.5, chart.ChartAreas["Default"].AxisY.Maximum);
            });
            Properties.Settings.Default.Reload();
            var next = ChartOf(OpenFromMenu());
            Ui.Run(() => Assert.Equal(new[] { 5, 55.5 }, new[] { next.ChartAreas["Default"].AxisY.Minimum, next.ChartAreas["Default"].AxisY.Maximum }));
        }

        [Fact]
        public void HelpButtonOpensTheHelp()
        {
            var window = OpenFromMenu();
            Ui.Click(window, "GAS Help");
            var help = Ui.WaitForm<Help>();
            var text = Ui.Run(() => Ui.Field<TextBox>(help, "textBoxHelp").Text);
            foreach (var topic in new[] { "Connect", "Legend", "Settings", "Advanced", "Save Log", "Record", "Documents\\GAS" })
                Assert.Contains(topic, text);
            Ui.Click(help, "OK");
            Assert.False(Ui.IsOpen(help));
        }

        [Fact]
        public void PickerHandsBackThePortOfTheChosenEntry()
        {
            var window = OpenFromMenu();
            Ui.Run(() => Ui.Field<List<string>>(window, "AvailableDevices").AddRange(new[] { "COM7 - X1", "/dev/ttyUSB-COM8 - X2" }));
            Func<string> selected = () => Ui.Run(() => Ui.Field<string>(window, "SelectedPort"));
            Func<TPicker> open = () =>
            {
                Ui.Post(() => ((Form)Activator.CreateInstance(typeof(TPicker), window)).ShowDialog(window));
                return Ui.WaitForm<TPicker>();
            };

            var picker = open();
            Ui.Run(() => Ui.Field<ListBox>(picker, "listBoxDevices").SelectedIndex = -1);
            Ui.Click(picker, "OK");
            Ui.Answer("No Port Selected");
            Assert.True(Ui.IsOpen(picker));
            Ui.Run(() => Ui.Field<ListBox>(picker, "listBoxDevices").SelectedIndex = 1);
            Ui.Click(picker, "OK");
            Assert.Equal("/dev/ttyUSB-COM8", selected());
            Assert.False(Ui.IsOpen(picker));

            Ui.Click(open(), "Cancel");
            Assert.Equal("null", selected());
        }
    }

    public class SBA5WindowTests : DeviceWindowTests<SBA5, SBA5_PickDevice, SBA5_Settings>
    {
        protected override int MenuIndex { get { return 0; } }
        protected override string DefaultSeries { get { return "CO2"; } }
        protected override int DefaultRow { get { return 2; } }
        protected override string DefaultSetting { get { return "CO2_SBA5"; } }
        protected override string LastSeries { get { return "Air Pressure"; } }
        protected override string LastSetting { get { return "Press_SBA5"; } }
        protected override string LastTitle { get { return "Air Pressure (mb)"; } }

        [Fact]
        public void SavedSBA5LimitsLeaveTheOtherWindowsTheirDefaults()
        {
            // From no saved file: Reset() does not clear the empty limits that a faulty save left.
            var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (var saved in Directory.GetDirectories(local).SelectMany(company => Directory.GetDirectories(company, "GAS.Tests_*")))
                Directory.Delete(saved, true);
            Properties.Settings.Default.Reload();

            var window = OpenFromMenu();
            Ui.Handler(window, "Setting_Btn_Click", EventArgs.Empty);
            var settings = Ui.WaitForm<SBA5_Settings>();
            Ui.Run(() => Ui.Field<DataGridView>(settings, "dataGridLimits").Rows[DefaultRow].Cells[2].Value = "600");
            Ui.Click(settings, "OK");
            Properties.Settings.Default.Reload();

            var wma5 = ChartOf(Open(1, typeof(WMA5)));
            var targas1 = ChartOf(Open(2, typeof(TARGAS1)));
            foreach (var chart in new[] { wma5, targas1 })
                Ui.Run(() => Assert.Equal(new[] { "0", "1000" }, chart.Legends["Legend1"].CustomItems[0].Cells.Skip(2).Select(c => c.Text)));
        }
    }

    public class WMA5WindowTests : DeviceWindowTests<WMA5, WMA5_PickDevice, WMA5_Settings>
    {
        protected override int MenuIndex { get { return 1; } }
        protected override string DefaultSeries { get { return "CO2"; } }
        protected override int DefaultRow { get { return 0; } }
        protected override string DefaultSetting { get { return "CO2_WMA5"; } }
        protected override string LastSeries { get { return "Air Pressure"; } }
        protected override string LastSetting { get { return "Press_WMA5"; } }
        protected override string LastTitle { get { return "Air Pressure (mb)"; } }
    }

    public class TARGAS1WindowTests : DeviceWindowTests<TARGAS1, TARGAS1_PickDevice, TARGAS1_Settings>
    {
        protected override int MenuIndex { get { return 2; } }
        protected override string DefaultSeries { get { return "CO2r"; } }
        protected override int DefaultRow { get { return 0; } }
        protected override string DefaultSetting { get { return "CO2r_TARGAS1"; } }
        protected override string LastSeries { get { return "Tleaf"; } }
        protected override string LastSetting { get { return "Tleaf_TARGAS1"; } }
        protected override string LastTitle { get { return "Tleaf (°C)"; } }
    }
}
