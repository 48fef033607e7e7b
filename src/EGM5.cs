using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// The part of the EGM-5 window that EGM5_PickDevice uses: the probed ports it lists and the
    /// port it hands back. The EGM-5 window itself is not in this code.
    /// </summary>
    public class EGM5 : Form
    {
        public List<String> AvailableDevices = new List<String>();
        public String SelectedPort;
    }
}
