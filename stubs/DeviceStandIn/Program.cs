// Stands in for one gas analyzer (SBA-5, WMA-5 or TARGAS-1) on a serial line. It speaks the
// lines the device windows in src/ parse, over the far end of a socat pty pair (see ../device.sh).
// Usage: mono DeviceStandIn.exe SBA5|WMA5|TARGAS1 <far-end pty> [serial]
// Each command line received is printed as "< command"; each line typed on standard input is
// sent as a device line; end of standard input ends the program.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

static class Program
{
    static string kind, serial;
    static Stream output;
    static readonly object writeLock = new object();
    static volatile bool echo = true;      // WMA5/TARGAS1: echo each received character
    static volatile bool streaming;        // sending measurement lines once a second
    static readonly DateTime start = DateTime.Now;
    static readonly Random random = new Random();

    static int Main(string[] args)
    {
        if (args.Length < 2 || (args[0] != "SBA5" && args[0] != "WMA5" && args[0] != "TARGAS1"))
        {
            Console.Error.WriteLine("usage: mono DeviceStandIn.exe SBA5|WMA5|TARGAS1 <far-end pty> [serial]");
            return 2;
        }
        kind = args[0];
        serial = args.Length > 2 ? args[2] : kind == "SBA5" ? "0012345" : kind == "WMA5" ? "00417" : "0042";
        streaming = kind == "SBA5";

        Stream input = new FileStream(args[1], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        output = new FileStream(args[1], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        new Thread(() => ReadCommands(input)) { IsBackground = true }.Start();
        new Thread(SendMeasurements) { IsBackground = true }.Start();

        string line;
        while ((line = Console.ReadLine()) != null)
            Send(line + "\r");
        return 0;
    }

    static void Send(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        lock (writeLock)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }

    static void ReadCommands(Stream input)
    {
        var line = new StringBuilder();
        var buffer = new byte[256];
        int n;
        while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
        {
            for (int i = 0; i < n; i++)
            {
                char c = (char)buffer[i];
                if (kind != "SBA5" && echo)
                    Send(c.ToString());
                if (c != '\r' && c != '\n')
                    line.Append(c);
                else if (line.Length > 0)
                {
                    Command(line.ToString());
                    line.Clear();
                }
            }
        }
    }

    static void Command(string command)
    {
        Console.WriteLine("< " + command);
        if (kind == "SBA5")
        {
            if (command == "?")
                Send("SBA5 sn=" + serial + "\r");
            // F252 (and anything else) needs no answer.
        }
        else if (command == "V")
            Send((kind == "WMA5" ? "WMA5" : "TAR1") + serial + "\r");
        else if (command == "S,11,0")
            echo = false;
        else if (command == "S,11,1")
            echo = true;
        else if (command == (kind == "WMA5" ? "S,10,2" : "S,10,1"))
            streaming = true;
    }

    // A slow sine drift (period 5 minutes) of the given amplitude plus noise of the given size.
    static double Drift(double mean, double amplitude, double noise)
    {
        double s = (DateTime.Now - start).TotalSeconds;
        lock (random)
            return mean + amplitude * Math.Sin(2 * Math.PI * s / 300) + noise * (random.NextDouble() - 0.5);
    }

    static string Line(string format, params object[] values)
    {
        return string.Format(CultureInfo.InvariantCulture, format, values) + "\r";
    }

    /// <summary>
    /// Each value sent is computed by Drift from the time since start plus random noise, not
    /// measured as a real analyzer's would be. In the TARGAS-1 line the second and fourth values
    /// are derived from others rather than drawn on their own: with co2r 410 and a 12.5, the second
    /// is 410 - 8 - 12.5/4 = 398.875, sent as "398.9".
    /// </summary>
    static void SendMeasurements()
    {
        int count = 0;
        while (true)
        {
            Thread.Sleep(1000);
            if (!streaming)
                continue;
            count++;
            if (kind == "SBA5" && (DateTime.Now - start).TotalSeconds < 3)
                Send(Line("W,{0:0.0},{1:0.0}", Drift(38, 1, 0.2), Drift(24, 1, 0.2)));
            else if (kind == "SBA5")
                Send(Line("M {0:0} {1:0} {2:0.0} {3:0.0} {4:0.00} {5:0.0} {6:0} {7:0.0} {8:0.0}",
                    Drift(51234, 200, 20), Drift(49876, 300, 20), Drift(412, 15, 1), Drift(40.2, 0.3, 0.1),
                    Drift(12.3, 1.5, 0.05), Drift(24.8, 0.5, 0.1), Drift(1013, 2, 0.5), Drift(40, 0.1, 0.1),
                    Drift(45.1, 0.2, 0.1)));
            else if (kind == "WMA5")
                Send(Line("M2,{0:0.0},{1:0.00},{2:0.00},{3:0},{4:0.00},{5:0.0},{6:0},0",
                    Drift(410, 15, 1), Drift(5.1, 0.8, 0.05), Drift(20.9, 0.05, 0.02), Drift(200, 5, 2),
                    Drift(2.5, 0.3, 0.02), Drift(25.1, 0.8, 0.1), Drift(1013, 2, 0.5)));
            else
            {
                double co2r = Drift(410, 15, 1), h2or = Drift(12, 1, 0.1), a = Drift(12.5, 3, 0.2);
                Send(Line("MH,{0},{1},{2},{3:0.0},{4:0.0},{5:0.00},{6:0.00},{7:0.0},{8:0},{9:0.0},0.00,0.00,0,7," +
                          "{10:0.0},{11:0},0,{12:0.0},{13:0.0},{14:0.00},{15:0.00},{16:0.00},{17:0.0},{18:0},0.0",
                    count, DateTime.Now.ToString("HHmm"), DateTime.Now.ToString("ss"),
                    co2r, co2r - 8 - a / 4, h2or, h2or + 2.4, Drift(10, 0.8, 0.1), Drift(300, 5, 2), Drift(101.3, 0.2, 0.05),
                    Drift(55, 5, 0.5), Drift(1200, 300, 10), Drift(25, 1, 0.1), Drift(26, 1.2, 0.1),
                    Drift(2.4, 0.5, 0.05), Drift(1.3, 0.2, 0.02), Drift(3.1, 0.6, 0.05), a, Drift(280, 20, 2)));
            }
        }
    }
}
