namespace GAS
{
    /// <summary>
    /// Lists the SBA-5s that the window's probe found and hands the chosen port back to it.
    /// </summary>
    public class SBA5_PickDevice : PickDeviceForm
    {
        public SBA5_PickDevice(SBA5 form)
            : base(form.AvailableDevices, port => form.SelectedPort = port, "Available SBA-5s")
        {
        }
    }
}
