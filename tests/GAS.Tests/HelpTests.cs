using Xunit;

namespace GAS.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpExplainsTheDeviceWindow()
        {
            Ui.Post(() => new Help().ShowDialog());
            var help = Ui.WaitForm<Help>();
            var text = Ui.Run(() => Ui.Field<System.Windows.Forms.TextBox>(help, "textBoxHelp").Text);
            foreach (var topic in new[] { "Connect", "Legend", "Settings", "Advanced", "Save Log", "Record", "Documents\\GAS" })
                Assert.Contains(topic, text);
            Ui.Click(help, "OK");
            Assert.False(Ui.IsOpen(help));
        }
    }
}
