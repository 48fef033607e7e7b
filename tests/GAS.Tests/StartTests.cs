/*
 * Checks that a newly shown main window is titled GAS and that its first menu lists the three
 * devices in order, closing the window even when the check fails.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GAS.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOffersEachDeviceUnderChooseDevice()
        {
            var main = Ui.Run(() => { var f = new GAS_Main(); f.Show(); return f; });
            try
            {
                var items = Ui.Run(() =>
                {
                    var choose = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                    // Main title first, then the menu caption, then each drop-down item's text, so
                    // one comparison covers order and count.
                    return new[] { main.Text, choose.Text }.Concat(choose.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)).ToArray();
                });
                Assert.Equal(new[] { "GAS", "Choose Device", "SBA-5", "WMA-5", "TARGAS-1" }, items);
            }
            finally { Ui.Run(() => main.Close()); }
        }
    }
}
