using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GAS.Tests
{
    public class EGM5PickDeviceTests
    {
        static EGM5 OpenPicker(params string[] entries)
        {
            var egm5 = new EGM5 { AvailableDevices = new List<string>(entries) };
            Ui.Post(() => new EGM5_PickDevice(egm5).ShowDialog());
            Ui.WaitForm<EGM5_PickDevice>();
            return egm5;
        }

        static void Choose(int index)
        {
            var picker = Ui.WaitForm<EGM5_PickDevice>();
            Ui.Run(() => Ui.Field<ListBox>(picker, "listBoxDevices").SelectedIndex = index);
            Ui.Click(picker, "OK");
        }

        [Fact]
        public void ChoosingAComEntrySetsItsPort()
        {
            // The port runs from "COM" to the next space or the end of the entry.
            var entries = new Dictionary<string, string> { { "COM3 (EGM-5)", "COM3" }, { "COM4", "COM4" }, { "USB: COM12 (EGM-5)", "COM12" } };
            foreach (var entry in entries)
            {
                var egm5 = OpenPicker(entry.Key);
                Choose(0);
                Assert.Equal(entry.Value, Ui.Run(() => egm5.SelectedPort));
            }
        }

        [Fact]
        public void CancelStoresNull()
        {
            var egm5 = OpenPicker("COM3 (EGM-5)");
            Ui.Click(Ui.WaitForm<EGM5_PickDevice>(), "Cancel");
            Assert.Equal("null", Ui.Run(() => egm5.SelectedPort));
        }

        [Fact]
        public void OkWithNothingChosenOrNoComPortKeepsThePickerOpen()
        {
            var egm5 = OpenPicker("No EGM-5 found");
            var picker = Ui.WaitForm<EGM5_PickDevice>();
            Choose(-1);
            Ui.Answer("No Port Selected");
            Choose(0);
            Ui.Answer("Invalid Port");
            Assert.True(Ui.IsOpen(picker));
            Assert.Null(egm5.SelectedPort);
            Ui.Click(picker, "Cancel");
        }
    }
}
