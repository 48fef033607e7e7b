namespace GAS
{
    /// <summary>
    /// Lists the TARGAS-1s that the window's probe found and hands the chosen port back to it.
    /// </summary>
    public class TARGAS1_PickDevice : PickDeviceForm
    {
        public TARGAS1_PickDevice(TARGAS1 form)
            : base(form.AvailableDevices, port => form.SelectedPort = port, "Available TARGAS-1s")
        {
        }
    }
}
