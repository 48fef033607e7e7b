namespace GAS
{
    /// <summary>
    /// Lists the WMA-5s that the window's probe found and hands the chosen port back to it.
    /// </summary>
    public class WMA5_PickDevice : PickDeviceForm
    {
        public WMA5_PickDevice(WMA5 form)
            : base(form.AvailableDevices, port => form.SelectedPort = port, "Available WMA-5s")
        {
        }
    }
}
