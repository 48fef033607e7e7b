using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GAS.Tests
{
    /// <summary>
    /// A stand-in analyzer started with stubs/device.sh on /dev/ttyUSB-COM&lt;port&gt;. It prints each
    /// command it receives; lines written to it are sent to the program as device lines.
    /// </summary>
    sealed class Device : IDisposable
    {
        readonly Process process;
        readonly List<string> received = new List<string>();
        public readonly string Port, Serial;

        public Device(string kind, int number, string serial)
        {
            Port = "/dev/ttyUSB-COM" + number;
            Serial = serial;
            var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/device.sh"));
            process = Process.Start(new ProcessStartInfo("bash", script + " " + kind + " " + number + " " + serial)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (received) received.Add(e.Data); };
            process.BeginOutputReadLine();
            for (int i = 0; i < 600 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        /// <summary>The commands the program has sent, in order.</summary>
        public string[] Received { get { lock (received) return received.ConvertAll(l => l.Substring(2)).ToArray(); } }

        public void Send(string line) { process.StandardInput.WriteLine(line); process.StandardInput.Flush(); }

        /// <summary>Ends the device as if it were unplugged: its port goes away.</summary>
        public void Dispose()
        {
            if (process.HasExited) return;
            process.StandardInput.Close();
            process.WaitForExit(10000);
        }
    }
}
