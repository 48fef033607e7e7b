// Stands in for the Windows SerialPort event thread: Mono's SerialPort never raises DataReceived
// (its OnDataReceived has no caller). SerialEvents.Start() polls the SerialPort fields of the
// open forms and raises DataReceived while bytes wait, one call at a time per port.
// The launcher: mono SerialEvents.exe <path to GAS.exe> starts it and runs that program.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public static class SerialEvents
{
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
    // Mono's SerialPort has two OnDataReceived overloads, so pick by parameter type.
    static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod(
        "OnDataReceived", Hidden, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
    static readonly ConstructorInfo argsConstructor = typeof(SerialDataReceivedEventArgs).GetConstructor(
        Hidden, null, new[] { typeof(SerialData) }, null);
    static readonly object gate = new object();
    static readonly HashSet<SerialPort> inFlight = new HashSet<SerialPort>();
    static Thread worker;

    public static void Start()
    {
        lock (gate)
        {
            if (worker != null)
                return;
            worker = new Thread(Poll) { IsBackground = true, Name = "SerialEvents" };
            worker.Start();
        }
    }

    static void Poll()
    {
        while (true)
        {
            Thread.Sleep(20);
            foreach (SerialPort port in OpenFormPorts())
            {
                try
                {
                    if (!port.IsOpen || port.BytesToRead == 0)
                        continue;
                }
                catch (Exception)
                {
                    continue;
                }
                lock (gate)
                {
                    if (!inFlight.Add(port))
                        continue;
                }
                new Thread(() => Raise(port)) { IsBackground = true }.Start();
            }
        }
    }

    static void Raise(SerialPort port)
    {
        try
        {
            object args = argsConstructor.Invoke(new object[] { SerialData.Chars });
            onDataReceived.Invoke(port, new[] { args });
        }
        catch (Exception)
        {
        }
        finally
        {
            lock (gate)
                inFlight.Remove(port);
        }
    }

    static List<SerialPort> OpenFormPorts()
    {
        var ports = new List<SerialPort>();
        var forms = new List<Form>();
        try
        {
            foreach (Form form in Application.OpenForms)
                forms.Add(form);
        }
        catch (Exception)
        {
            return ports; // the collection changed under us; try again next time
        }
        foreach (Form form in forms)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (typeof(SerialPort).IsAssignableFrom(field.FieldType) && field.GetValue(form) is SerialPort port)
                    ports.Add(port);
            }
        }
        return ports;
    }
}

static class Launcher
{
    // GAS runs in an application domain of its own, based in its folder and with its GAS.exe.config
    // (it needs that file's binding redirects), and the events worker is started in that domain.
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mono SerialEvents.exe <path to GAS.exe>");
            return 2;
        }
        string program = System.IO.Path.GetFullPath(args[0]);
        var setup = new AppDomainSetup
        {
            ApplicationBase = System.IO.Path.GetDirectoryName(program),
            ConfigurationFile = program + ".config",
        };
        AppDomain domain = AppDomain.CreateDomain("GAS", null, setup);
        ((Starter)domain.CreateInstanceFromAndUnwrap(typeof(Starter).Assembly.Location, typeof(Starter).FullName)).Start();
        int exitCode = domain.ExecuteAssembly(program);
        // Mono leaves a window's chart thread waiting in Invoke once the window thread ends (Windows fails it), so end here.
        Environment.Exit(exitCode);
        return exitCode;
    }
}

public class Starter : MarshalByRefObject
{
    public void Start()
    {
        SerialEvents.Start();
    }
}
