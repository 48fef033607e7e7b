/*
 * Connects to a serial device, charts seven of the values it reports, prints them as a table and
 * appends its received lines to an automatic log and an optional record file. Connect_Btn_Click
 * calls Start_Stream, which closes any open port and lets PickDevice probe each COM port through
 * FindResponse and open the one the user picks; Start_Stream then starts the log. Each
 * DataReceived event runs IncomingDataThread. It cuts the byte stream into lines and keeps the
 * last 100 in a timestamped history, which FindResponse reads. It parses measurement lines into
 * shared fields and queues text box updates on the UI thread. A background loop calls AddNewPoint
 * on the UI thread once a second and forces a disconnect after about 30 seconds without receive
 * events. Threads coordinate through volatile flags polled in busy-wait loops; the connect and
 * disconnect paths wait for RxThreadRunning and TxThreadRunning to read false before touching the
 * port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GAS
{
    public class SBA5 : Form
    {
        /// <summary>
        /// The secondary window, created once in SBA5_Load and reused. Adv_Btn_Click shows it
        /// modally, IncomingDataThread appends each non-empty line to it while it is visible, and
        /// the watchdog loop closes it when the connection is judged lost.
        /// </summary>
        public SBA5_Advanced _advanced;

        /// <summary>
        /// Shared between the UI thread, receive threads and the chart thread. Each Flag pair below
        /// (OutputFlag, RecOutputFlag) acts as a spin lock around one file; FlagLock makes testing
        /// and taking one a single step.
        /// </summary>
        volatile bool LogFlag, RecordFlag, PrintFlag, OutputFlag, RecOutputFlag;
        readonly object FlagLock = new object();
        /// <summary>
        /// Set when a received line contains "Z," or "W,". While either is set, AddNewPoint plots
        /// zeros instead of the last measurement. Both are cleared by the next accepted measurement
        /// line or by a line containing "SBA5".
        /// </summary>
        volatile bool zFlag, wFlag;
        public String LocalLogDir;
        public String LocalRecDir;
        public String LogFilePath;
        public String RecordFilePath;
        public String LogFileName;
        public String RecordFileName;
        public String SelectedPort;
        /// <summary>
        /// Holds a partial line between DataReceived events until its '\r' arrives. It is emptied
        /// when a chunk ends exactly on '\r'.
        /// </summary>
        String BufferString;
        /// <summary>
        /// The line IncomingDataThread is handling, with '\0' and '\n' removed. Other threads can
        /// overwrite it, so the deferred status updates copy it into a local first.
        /// </summary>
        String NewestFullResponse;
        /// <summary>
        /// Marks that a receive or a single-character write is in progress. Start_Stream,
        /// PickDevice and ActionsOnDisconnect spin until both read false before closing or
        /// reopening the port.
        /// </summary>
        volatile bool RxThreadRunning, TxThreadRunning;
        /// <summary>
        /// True while SendString is writing characters; a second SendString spins until it clears.
        /// </summary>
        volatile bool SendStringFlag;
        /// <summary>
        /// Minimum gap in milliseconds between the last character written and the start of the next
        /// SendString.
        /// </summary>
        public int SendStringDelay = 500;
        /// <summary>
        /// Length of the response history. FindResponse also uses it as its start index when no
        /// line arrived after the command, which makes the join empty.
        /// </summary>
        static int buffer_length = 100;
        /// <summary>
        /// Parallel arrays forming the history. Index 0 holds the oldest line and the last index
        /// the newest; each new line shifts all others down by one.
        /// </summary>
        String[] ResponseHistory_Cmd = new String[buffer_length];
        DateTime[] ResponseHistory_Timestamp = new DateTime[buffer_length];
        /// <summary>
        /// Arrival time of the line being handled; it prefixes that line in the log and record
        /// files.
        /// </summary>
        DateTime TimeOfNewestResponse = DateTime.Now;
        /// <summary>
        /// Time the last character was written. ClearBuffers also sets it, so a send right after
        /// ClearBuffers waits the full SendStringDelay.
        /// </summary>
        DateTime TimeOfLastCommand = DateTime.Now;
        /// <summary>
        /// Folder the constructor checks for; the error log, the default automatic log and the save
        /// dialogs all point into it.
        /// </summary>
        public String ErrLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\";
        /// <summary>
        /// Connecting, probing, sending and disconnecting each append a line here with
        /// File.AppendAllText, which creates the file when absent but needs the folder to exist.
        /// </summary>
        public String ErrLogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\ErrLog_SBA-5.txt";
        /// <summary>
        /// Filled by PickDevice with one entry per port that answered the probe: the port name, " -
        /// SBA5", then the seven characters FindResponse read after "sn=".
        /// </summary>
        public List<String> AvailableDevices = new List<String>();
        /// <summary>
        /// Set by Start_Stream from the chosen entry and used in the title label and the log file
        /// name. A received line containing "SBA5" clears it while printing, logging or recording
        /// is on.
        /// </summary>
        public String SerialNumber = "";
        /// <summary>
        /// Written by FindResponse on each successful probe, so after the loop it holds the last
        /// port's serial number.
        /// </summary>
        String sn_response = "";
        /// <summary>
        /// Table rows allowed before trimming, and lines cut per trim. With 200 and 50, row 201
        /// queues refreshText and tbCnt drops to 151, so the table keeps roughly 150 to 200 rows.
        /// </summary>
        public int tbMaxLength = 200;
        public int tbLinestoDel = 50;
        /// <summary>
        /// Set by FormClosing and by PickDevice when nothing is chosen; ClearBuffers resets it to
        /// false, and ActionsOnDisconnect ends with ClearBuffers.
        /// </summary>
        public volatile bool BreakFlag;
        /// <summary>
        /// X value of the last plotted sample; each AddNewPoint call raises it by one, and nothing
        /// here resets it.
        /// </summary>
        int pointIndex;

        /// <summary>
        /// Nine quantities in the same order as the value columns of the log and record headers.
        /// Only the first seven are parsed from measurement lines and charted.
        /// </summary>
        public enum parameters
        {
            ZeroAD,
            CurrentAD,
            CO2,
            IRGATemp,
            Humidity,
            HumidSensTemp,
            Press,
            IRGADetectTemp,
            IRGASrcTemp,
        };

        public delegate void Action();
        /// <summary>
        /// Signature of addDataDel, which the chart loop hands to chart1.Invoke.
        /// </summary>
        public delegate void AddDataDelegate();

        /// <summary>
        /// InitializeComponent creates the controls and wires the Load, FormClosing and
        /// DataReceived handlers. It runs only when the GAS folder under Documents exists;
        /// otherwise the constructor returns after the warning.
        /// </summary>
        public SBA5()
        {
            if (!Directory.Exists(ErrLogPath))
            {
                MessageBox.Show("Please exit the GAS application, create a GAS directory under your Documents directory and restart the GAS application.", "No GAS directory exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InitializeComponent();
        }

        // Implementation of adding the data on a new thread in the background/keeping active
        String ZeroAD, CurrentAD, CO2, IRGATemp, Humidity, HumidSensTemp, AirPressure;
        public String min_ZeroAD, max_ZeroAD, min_CurrAD, max_CurrAD, min_CO2_SBA5, max_CO2_SBA5, min_IRGATemp, max_IRGATemp;
        public String min_Humidity, max_Humidity, min_HumidSensTemp, max_HumidSensTemp, min_Press_SBA5, max_Press_SBA5;
        public String min_IRGADetectTemp, max_IRGADetectTemp, min_IRGASrcTemp, max_IRGASrcTemp;
        /// <summary>
        /// Name of the one series currently shown, set by the legend click handler; updateLegend
        /// uses it to pick which limits to apply.
        /// </summary>
        String seriesDisplayed;
        /// <summary>
        /// True while IncomingDataThread classifies and prints a line, then set back to false
        /// before the advanced window and file writes.
        /// </summary>
        public volatile bool DataRxFlag = false;
        /// <summary>
        /// Runs AddDataThreadLoop; Connect_Btn_Click creates a new one on each successful connect.
        /// </summary>
        Thread addDataRunner;
        /// <summary>
        /// dataCnt rises once per DataReceived event. The chart loop compares it with dataCntOld
        /// every second and counts unchanged seconds in graphCnt.
        /// </summary>
        public int dataCnt = 0, dataCntOld = 0, graphCnt = 0;
        /// <summary>
        /// tbCnt counts table rows printed. tbSubCnt and tbIndex keep refreshText's scan position
        /// between calls.
        /// </summary>
        public int tbCnt = 0, tbSubCnt = 0, tbIndex = 0;
        /// <summary>
        /// Invoked once a second on the UI thread by the chart loop; Connect_Btn_Click adds AddData
        /// to it.
        /// </summary>
        public AddDataDelegate addDataDel;

        // Loads the form
        private void SBA5_Load(object sender, EventArgs e)
        {

            // Passes this form so the advanced window can reach back into it.
            _advanced = new SBA5_Advanced(this);

            // Every history timestamp starts at load time, which is earlier than any later command
            // time, so FindResponse never picks these empty slots.
            for (int i = 0; i < buffer_length; i++)
            {
                ResponseHistory_Cmd[i] = "";
                ResponseHistory_Timestamp[i] = DateTime.Now;
            }

            // Limits for the first seven quantities come from saved settings and stay strings
            // until an axis needs them.
            min_ZeroAD = Properties.Settings.Default.minZeroAD;
            max_ZeroAD = Properties.Settings.Default.maxZeroAD;
            min_CurrAD = Properties.Settings.Default.minCurrAD;
            max_CurrAD = Properties.Settings.Default.maxCurrAD;
            min_CO2_SBA5 = Properties.Settings.Default.minCO2_SBA5;
            max_CO2_SBA5 = Properties.Settings.Default.maxCO2_SBA5;
            min_IRGATemp = Properties.Settings.Default.minIRGATemp;
            max_IRGATemp = Properties.Settings.Default.maxIRGATemp;
            min_Humidity = Properties.Settings.Default.minHumidity;
            max_Humidity = Properties.Settings.Default.maxHumidity;
            min_HumidSensTemp = Properties.Settings.Default.minHumidSensTemp;
            max_HumidSensTemp = Properties.Settings.Default.maxHumidSensTemp;
            min_Press_SBA5 = Properties.Settings.Default.minPress_SBA5;
            max_Press_SBA5 = Properties.Settings.Default.maxPress_SBA5;

            // Each legend row is tagged with its series so chart1_MouseDown can map a clicked row
            // back to a series. Row order matches the series order 0 to 6 used by AddNewPoint.
            chart1.Legends["Legend1"].CustomItems[0].Tag = chart1.Series["Zero A/D"];
            chart1.Legends["Legend1"].CustomItems[1].Tag = chart1.Series["Current A/D"];
            chart1.Legends["Legend1"].CustomItems[2].Tag = chart1.Series["CO2"];
            chart1.Legends["Legend1"].CustomItems[3].Tag = chart1.Series["Avg IRGA"];
            chart1.Legends["Legend1"].CustomItems[4].Tag = chart1.Series["Humidity"];
            chart1.Legends["Legend1"].CustomItems[5].Tag = chart1.Series["Humidity Sensor"];
            chart1.Legends["Legend1"].CustomItems[6].Tag = chart1.Series["Air Pressure"];

            // CO2 starts highlighted and on the Y axis, matching the designer, where only the CO2
            // series is enabled.
            chart1.Legends["Legend1"].CustomItems[2].Cells[0].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[2].Cells[1].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[2].Cells[2].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[2].Cells[3].BackColor = System.Drawing.Color.Yellow;
            seriesDisplayed = "CO2";

            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2_SBA5);
            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2_SBA5);
            chart1.ChartAreas["Default"].AxisY.Title = "CO2 (ppm)";

            chart1.Legends["Legend1"].HeaderSeparator = LegendSeparatorStyle.Line;
            chart1.Legends["Legend1"].HeaderSeparatorColor = System.Drawing.Color.Gray;

            // Cells 2 and 3 are the Min Value and Max Value columns of each legend row.
            chart1.Legends["Legend1"].CustomItems[0].Cells[2].Text = min_ZeroAD;
            chart1.Legends["Legend1"].CustomItems[1].Cells[2].Text = min_CurrAD;
            chart1.Legends["Legend1"].CustomItems[2].Cells[2].Text = min_CO2_SBA5;
            chart1.Legends["Legend1"].CustomItems[3].Cells[2].Text = min_IRGATemp;
            chart1.Legends["Legend1"].CustomItems[4].Cells[2].Text = min_Humidity;
            chart1.Legends["Legend1"].CustomItems[5].Cells[2].Text = min_HumidSensTemp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[2].Text = min_Press_SBA5;

            chart1.Legends["Legend1"].CustomItems[0].Cells[3].Text = max_ZeroAD;
            chart1.Legends["Legend1"].CustomItems[1].Cells[3].Text = max_CurrAD;
            chart1.Legends["Legend1"].CustomItems[2].Cells[3].Text = max_CO2_SBA5;
            chart1.Legends["Legend1"].CustomItems[3].Cells[3].Text = max_IRGATemp;
            chart1.Legends["Legend1"].CustomItems[4].Cells[3].Text = max_Humidity;
            chart1.Legends["Legend1"].CustomItems[5].Cells[3].Text = max_HumidSensTemp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[3].Text = max_Press_SBA5;

            // Lets the user zoom the time axis, with the scroll bar drawn inside the plot area.
            chart1.ChartAreas["Default"].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas["Default"].AxisX.ScrollBar.IsPositionedInside = true;

            chart1.ResetAutoValues();
            // Marks the start of a session in the error log.
            File.AppendAllText(ErrLogFilePath, "*****SBA5_Load(): SBA-5 window opened." + "\r\n");

        }

        // Repeatedly calls the chart to add points, which updates the values in the graph
        // Informs the user if there has been no data coming in from the SBA-5 (over 30 seconds)
        private void AddDataThreadLoop()
        {
            // Any exception in the loop or in the UI calls ends this thread after a half-second
            // pause, without a report.
            try
            {
                // Add new data every second
                do
                {
                    // Invoke means that the function waits to finish before moving on, BeginInvoke means it continues code after submitting
                    chart1.Invoke(addDataDel);
                    // One tick per second; the Invoke above blocks until the UI thread has added
                    // the point.
                    Thread.Sleep(1000);
                    // graphCnt counts consecutive ticks with no DataReceived event; any event,
                    // even one carrying part of a line, resets it. Example: if events stop during
                    // tick 11, ticks 11 to 40 each raise graphCnt, and the loop ends when it
                    // reaches 30.
                    if (dataCntOld == dataCnt)
                    {
                        graphCnt++;
                    }
                    else
                    {
                        graphCnt = 0;
                    }
                    dataCntOld = dataCnt;
                } while (graphCnt != 30);

                // Once the connection is judged lost, the advanced window is closed and the
                // Record, Advanced and Connect buttons are greyed and disabled. Each step is
                // marshalled to the UI thread and waits there.
                if (_advanced.Enabled)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        _advanced.Close();
                    });
                }

                this.Invoke((MethodInvoker)delegate
                {
                    Record_Btn.FlatStyle = FlatStyle.Flat;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.FlatStyle = FlatStyle.Flat;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.FlatStyle = FlatStyle.Flat;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Record_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Record_Btn.Enabled = false;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.Enabled = false;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.Enabled = false;
                });

                // Counters are cleared so a later loop starts its count from zero.
                graphCnt = 0;
                dataCnt = 0;

                this.Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show("SBA-5 has been disconnected.\n\nPlease follow these steps:\n" +
                    "    1) Close the SBA-5 window or the entire GAS software window.\n" +
                    "    2) Confirm that there is a physical connection between the SBA-5\n         and the computer through USB.\n" +
                    "    3) Power cycle the SBA-5.\n" +
                    "    4) Open a new SBA-5 window from the Choose Device menu.\n" +
                    "    5) Select the Connect button to get SBA-5 devices available.", "SBA-5 has been disconnected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });

                // The port name is read on the UI thread like the other steps.
                this.Invoke((MethodInvoker)delegate
                {
                    File.AppendAllText(ErrLogFilePath, "AddDataThreadLoop(): " + serialPortSBA5.PortName + " SBA-5: No data seen for 30 seconds, force disconnect." + "\r\n");
                });

                // On the UI thread this waits for receive and send work to finish, closes the
                // port, ends logging and recording, and clears the buffers.
                this.Invoke((MethodInvoker)delegate
                {
                    ActionsOnDisconnect();
                });
            }
            catch
            {
                Thread.Sleep(500);
            }

        }

        /// <summary>
        /// Target added to addDataDel; chart1.Invoke runs it on the UI thread, where the chart may
        /// be changed.
        /// </summary>
        public void AddData()
        {
            AddNewPoint();
        }

        // Method called once every second that adds a point to the chart
        public void AddNewPoint()
        {
            // Point caps for series 0. Each call adds seven points per series, so 2100 points span
            // 300 X values, the width of the designer's 0 to 300 axis.
            int maxData = 2100;
            int tempPoints = 2099;

            // Resets the values so that a new value is printed
            if (zFlag || wFlag)
            {
                ZeroAD = "0";
                CurrentAD = "0";
                CO2 = "0";
                IRGATemp = "0";
                Humidity = "0";
                HumidSensTemp = "0";
                AirPressure = "0";
            }

            // The body runs once for each of the seven series and adds one point to every series
            // each time. So each call gives every series seven points at the same X value,
            // pointIndex + 1.
            foreach (var series in chart1.Series)
            {
                chart1.Series[0].Points.AddXY(pointIndex + 1, ZeroAD);
                chart1.Series[1].Points.AddXY(pointIndex + 1, CurrentAD);
                chart1.Series[2].Points.AddXY(pointIndex + 1, CO2);
                chart1.Series[3].Points.AddXY(pointIndex + 1, IRGATemp);
                chart1.Series[4].Points.AddXY(pointIndex + 1, Humidity);
                chart1.Series[5].Points.AddXY(pointIndex + 1, HumidSensTemp);
                chart1.Series[6].Points.AddXY(pointIndex + 1, AirPressure);
            }
            // The next call plots one X step to the right.
            pointIndex++;

            //Delete data so the graph doesn't become overwhelmed
            while (chart1.Series[0].Points.Count > maxData)
            {
                // Trace: after call 301 each series has 2107 points. Eight leading points are
                // removed from every series together, leaving 2099 and keeping all series the same
                // length.
                while (chart1.Series[0].Points.Count > tempPoints)
                {
                    chart1.Series[0].Points.RemoveAt(0);
                    chart1.Series[1].Points.RemoveAt(0);
                    chart1.Series[2].Points.RemoveAt(0);
                    chart1.Series[3].Points.RemoveAt(0);
                    chart1.Series[4].Points.RemoveAt(0);
                    chart1.Series[5].Points.RemoveAt(0);
                    chart1.Series[6].Points.RemoveAt(0);
                }

                // 2099 / 7 is 299 in integer division. With pointIndex 301, the axis becomes 2 to
                // 302, a 300-wide window that slides one step per call from then on.
                chart1.ChartAreas["Default"].AxisX.Minimum = pointIndex - tempPoints / 7;
                chart1.ChartAreas["Default"].AxisX.Maximum = chart1.ChartAreas["Default"].AxisX.Minimum + maxData / 7;
            }
            // Forces a repaint with the new points.
            chart1.Invalidate();
        }

        private void Start_Stream()
        {
            // Waits until no receive or write is running, so the port is not closed mid-read.
            do { } while (RxThreadRunning || TxThreadRunning);

            // Printing stays off during probing, so probe replies neither reach the table nor the
            // advanced window.
            PrintFlag = false;

            // Closes any port from a previous session and ends its log and record.
            ActionsOnDisconnect();

            this.Cursor = Cursors.WaitCursor;

            // Blocks the UI thread while ports are probed and the user picks one; the wait cursor
            // shows this.
            PickDevice();

            this.Cursor = Cursors.Default;

            // "null" is the text sentinel PickDevice sets before probing; any other value is a
            // port that was opened.
            if (SelectedPort != "null")
            {
                // Enables the buttons. The next step strips the port and " - SBA5" prefix from the
                // chosen entry: "COM4 - SBA5" followed by seven characters leaves those seven
                // characters as SerialNumber.
                ActionsOnConnect();

                // The serial number comes from the chosen port's entry: sn_response holds the one
                // probed last, which need not be the chosen port if several analyzers answered.
                SerialNumber = AvailableDevices.Find(d => d.StartsWith(SelectedPort + " - ")).Substring((SelectedPort + " - SBA5").Length);

                // The larger bold font replaces the prompt text with the device identity.
                label12.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
                label12.Text = "SBA-5 SN:" + SerialNumber + " " + SelectedPort;

                // A short pause before the log file is created; printing starts only once the log
                // exists.
                Thread.Sleep(100);
                BeginLogging();
                PrintFlag = true;
            }

            // If BreakFlag is still set here, the port is closed again and the buffers are left as
            // they are.
            if (BreakFlag == true)
            {
                ActionsOnDisconnect();
                return;
            }

            // Empties the history, restarts the send gap timer and clears BreakFlag.
            ClearBuffers();
        }

        private void PickDevice()
        {
            // Stays "null" unless a port is chosen, which Start_Stream and Connect_Btn_Click test
            // for.
            SelectedPort = "null";

            // Lists the port names the system reports.
            String[] portNames = SerialPort.GetPortNames(); // this is used instead of getting device names from the %&%&#@$% Windows Registry

            // With no ports at all, the method returns with SelectedPort still "null", so neither
            // connect step nor chart loop starts.
            if (portNames == null || portNames.Length == 0)
            {
                MessageBox.Show("No COM ports available. Please ensure device is connected and not in use by another process.", "No COM Ports Available", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each probe starts from an empty list, so ports from earlier attempts do not linger.
            AvailableDevices.Clear();
            Thread.Sleep(500);

            // Each port is opened in turn. The one open from the previous pass is closed first,
            // since the port object can only hold one name at a time.
            foreach (String term in portNames)
            {
                if (serialPortSBA5.IsOpen) // Close the Serial Port if it is already open
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortSBA5.PortName + " is open. Attempting to close." + "\r\n");
                    try
                    {
                        serialPortSBA5.Close();
                    }
                    catch (Exception)
                    {
                        File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " is unabled to be closed." + "\r\n");
                    };
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " has been closed successfully." + "\r\n");
                    Thread.Sleep(100);
                }

                // Only names containing "COM" are probed.
                if (term.Contains("COM"))
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): Found " + term + " available." + "\r\n");
                    // PortName can only be changed while the port is closed, which the step above
                    // ensures.
                    serialPortSBA5.PortName = term;

                    try
                    {
                        // A port in use by another process fails here; the failure is logged and
                        // the port is skipped below.
                        serialPortSBA5.Open();
                    }
                    catch (Exception)
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): " + term + " is unable to be opened." + "\r\n");
                    };

                    // The probe needs the port open because the DataReceived handler has to fill
                    // the history that FindResponse reads.
                    if (serialPortSBA5.IsOpen)
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): " + term + " has been opened." + "\r\n");

                        // Sends the query, waits a second and looks for "SBA5" with "sn=" in the
                        // replies; on success sn_response holds the seven characters after "sn=".
                        if (FindResponse("\r?\r", "SBA5"))
                        {
                            AvailableDevices.Add(term + " - SBA5" + sn_response);

                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + term + " is connected to an SBA-5." + "\r\n");
                        }
                        else
                        {
                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + term + " is not connected to an SBA-5." + "\r\n");
                        }                    
                    }
                }
            }

            // The dialog receives this form and lists AvailableDevices; a port is chosen only if
            // SelectedPort changes from "null" while it is open.
            if (AvailableDevices.Count > 0) // List using PickDeviceForm - if have > 0 
            {   
                using (Form form = new SBA5_PickDevice(this))
                    form.ShowDialog(this);

                // Connect stays disabled after a successful listing.
                Connect_Btn.Enabled = false;
                Connect_Btn.FlatStyle = FlatStyle.Flat;
                Connect_Btn.BackColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                // PickDevice runs on the UI thread here, so these Invoke calls run the colour
                // changes directly.
                this.Invoke((MethodInvoker)delegate
                {
                    Record_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                this.Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.BackColor = System.Drawing.Color.SteelBlue;
                });

                MessageBox.Show("No SBA-5s detected.\n\nPlease follow these steps:\n" +
                "    1) Close the SBA-5 window or the entire GAS software window.\n" +
                "    2) Confirm that there is a physical connection between the SBA-5\n         and the computer through USB.\n" +
                "    3) Power cycle the SBA-5.\n" +
                "    4) Open a new SBA-5 window from the Choose Device menu.\n" +
                "    5) Select the Connect button to get SBA-5 devices available.", "No SBA-5s Detected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                File.AppendAllText(ErrLogFilePath, "PickDevice(): No SBA-5s have been detected (AvailableDevices.Count == 0)." + "\r\n");
                // ActionsOnDisconnect ends with ClearBuffers, which sets BreakFlag back to false.
                BreakFlag = true;
                ActionsOnDisconnect();
                return;
            }

            // The dialog closed without a choice.
            if (SelectedPort == "null")
            {
                BreakFlag = true;
                File.AppendAllText(ErrLogFilePath, "PickDevice(): No SBA-5s have been detected (SelectedPort == null)." + "\r\n");
                ActionsOnDisconnect();
                return;
            }
            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortSBA5.PortName + " has been selected by the user from the list box." + "\r\n");

            // The last probed port may still be receiving; wait before closing it.
            do { } while (RxThreadRunning || TxThreadRunning);

            // After probing, the port object still holds the last probed port, which may differ
            // from the chosen one.
            if (serialPortSBA5.IsOpen) // Close the Serial Port if it is already open
            {
                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortSBA5.PortName + " is open. Attempting to close." + "\r\n");
                try
                {
                    serialPortSBA5.Close();
                }
                catch (Exception)
                {
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " is unabled to be closed." + "\r\n");
                };
                File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " has been closed successfully." + "\r\n");
                Thread.Sleep(100);
            }

            // Reopen on the chosen port only, so DataReceived now comes from that device alone.
            serialPortSBA5.PortName = SelectedPort;

            try
            {
                serialPortSBA5.Open();
            }
            catch (Exception)
            {
                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortSBA5.PortName + " is unable to be opened." + "\r\n");
            };

            // If reopening failed, no setup command is sent, but SelectedPort keeps its value and
            // Start_Stream still treats the port as chosen.
            if (serialPortSBA5.IsOpen)
            { 
                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortSBA5.PortName + " has been opened and ready to send setup commands to device." + "\r\n");
                Thread.Sleep(100);

                // Sends a setup command framed by carriage returns, one character at a time
                // through SendString.
                SendString("\r" + "F252" + "\r");
            }
        }

        /// <summary>
        /// Returns true only when the replies contain query and "sn="; sn_response is changed only
        /// then.
        /// </summary>
        private Boolean FindResponse(String send, String query)
        {
            Boolean flag = false;
            // Taken before SendString, which can itself wait up to 500 ms plus 50 ms per
            // character. Any line arriving during that send therefore also counts as a reply.
            DateTime CommandTime = DateTime.Now;
            SendString(send);
            // Replies are collected by the receive threads during this second; nothing here reads
            // the port directly.
            Thread.Sleep(1000);

            //Splice together recently sent messages
            String BigString = "";
            // With no reply after the command, query_index stays at the history length, so the
            // join loop below runs zero times and BigString stays empty.
            int query_index = buffer_length;
            // Walks from newest to index 1 and keeps the smallest index with a timestamp at or
            // after the command. Example: if only slots 97 to 99 are new, query_index ends at 97.
            // Slot 0 is never chosen.
            for (int i = ResponseHistory_Timestamp.Length - 1; i > 0; i--)
            {
                if (ResponseHistory_Timestamp[i] >= CommandTime)
                {
                    query_index = i;
                }
            }
            // Joins the new lines with no separator between them, in arrival order.
            for (int j = query_index; j < ResponseHistory_Cmd.Length; j++)
            {
                BigString += ResponseHistory_Cmd[j];
            }

            if (BigString.Contains(query))
            {
                int sn_index = BigString.IndexOf("sn=");
                if (sn_index != -1)
                {

                    // Takes exactly the seven characters after "sn=", so at least seven must
                    // follow it in the joined text.
                    sn_response = BigString.Substring(sn_index + 3, 7);
                    flag = true;

                }
            }
            return flag;
        }

        // Removes the first segment of the textbox when the preset length is met
        // This prevents data from bogging down the entire program
        private void refreshText()
        {
            // Runs on the UI thread. It scans from tbIndex for "\r\n" and counts line ends in
            // tbSubCnt, keeping both between calls, so a call that finds fewer than 50 continues
            // where it stopped next time.
            while ((tbIndex = textBox3.Text.IndexOf("\r\n", tbIndex)) != -1)
            {
                tbIndex += "\r\n".Length;
                tbSubCnt++;
                if (tbSubCnt == tbLinestoDel)
                {
                    // Cuts everything before the end of the fiftieth line; Substring keeps the
                    // rest from tbIndex on.
                    textBox3.Text = textBox3.Text.Substring(tbIndex);

                    // Scroll down to the new lines
                    textBox3.SelectionStart = textBox3.TextLength;
                    textBox3.ScrollToCaret();

                    // The text now starts fresh, so the scan position and count restart from zero.
                    tbIndex = 0;
                    tbSubCnt = 0;
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread. It starts a worker and spins until it ends, so
        /// RxThreadRunning covers the whole handling of this event.
        /// </summary>
        private void serialPortSBA5_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            RxThreadRunning = true;
            Thread IDThread = new Thread(new ThreadStart(delegate ()
            {
                IncomingDataThread();
            }));
            IDThread.Start();
            do { } while (IDThread.IsAlive);
            RxThreadRunning = false;
        }

        /// <summary>
        /// Empties the line history but keeps its timestamps; later lines shift in and are matched
        /// by time.
        /// </summary>
        private void ClearBuffers()
        {
            TimeOfLastCommand = DateTime.Now;
            for (int i = 0; i < buffer_length; i++)
            {
                ResponseHistory_Cmd[i] = "";
            }
            // Clears the break request, so a later connect is not blocked by an earlier one.
            BreakFlag = false;
        }

        /// <summary>
        /// Buttons are enabled only if the port actually opened; the buffers are cleared either
        /// way.
        /// </summary>
        private void ActionsOnConnect()
        {
            if (serialPortSBA5.IsOpen)
            {
                SaveLog_Btn.Enabled = true;
                SaveLog_Btn.FlatStyle = FlatStyle.Standard;
                SaveLog_Btn.BackColor = System.Drawing.Color.Linen;

                Record_Btn.Enabled = true;
                Record_Btn.FlatStyle = FlatStyle.Standard;
                Record_Btn.BackColor = System.Drawing.Color.Linen;

                Adv_Btn.Enabled = true;
                Adv_Btn.FlatStyle = FlatStyle.Standard;
                Adv_Btn.BackColor = System.Drawing.Color.Linen;

                Setting_Btn.Enabled = true;
                Setting_Btn.FlatStyle = FlatStyle.Standard;
                Setting_Btn.BackColor = System.Drawing.Color.Linen;
            }

            ClearBuffers();
            // A marker is written to each file that is active at connect time.
            if (LogFlag) { File.AppendAllText(LogFilePath, "---Successfully connected to SBA5\r\n"); }
            if (RecordFlag) { File.AppendAllText(RecordFilePath, "---Successfully connected to SBA5\r\n"); }
            File.AppendAllText(ErrLogFilePath, "---ActionsOnConnect():" + serialPortSBA5.PortName + " is successfully connected to SBA-5" + "\r\n");
        }

        /// <summary>
        /// Safe to call when the port is already closed; that case only writes a line to the error
        /// log.
        /// </summary>
        public void ActionsOnDisconnect()
        {
            // Waits for receive and write work so the port is not closed under it.
            do { } while (RxThreadRunning || TxThreadRunning);

            if (serialPortSBA5.IsOpen)
            {
                File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " is open. Attempting to close." + "\r\n");
                try
                {
                    serialPortSBA5.Close();
                }
                catch (Exception)
                {
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortSBA5.PortName + " is unabled to be closed." + "\r\n");
                };
                // Short pause after closing before markers are written.
                Thread.Sleep(100);

                // Markers go into the log and record files only when a port was actually closed.
                if (LogFlag) { File.AppendAllText(LogFilePath, "---Device Disconnected\r\n"); }
                if (RecordFlag) { File.AppendAllText(RecordFilePath, "---Device Disconnected\r\n"); }

                File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" + serialPortSBA5.PortName + " has been closed successfully." + "\r\n");
            }
            else
            {
                File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" + serialPortSBA5.PortName + " has already been closed." + "\r\n");
            }

            // Ending the record also shows the recording-stopped message box and appends the end
            // marker.
            if (LogFlag) { EndLogging(); }
            if (RecordFlag) { EndRecording(); }
            // ClearBuffers resets BreakFlag, so callers that set it before calling here find it
            // false afterwards.
            ClearBuffers();
        }

        private void IncomingDataThread()
        {
            // Any event counts as activity for the chart loop's 30-second watchdog.
            dataCnt++;
            // Appends whatever bytes are waiting, which may be part of a line or several lines.
            BufferString += serialPortSBA5.ReadExisting();

            List<String> FullResponseBuffer = new List<String>();

            // With no '\r' yet, the text stays in BufferString and no line is handled.
            if (!BufferString.Contains("\r")) // skip loop if partial line
                return;

            String[] responseString;
            // Trace: "a\rb\rc" gives "a", "b", "c", and "c" stays buffered. "a\rb\r" gives "a",
            // "b" and an empty last element, which is handled as an empty line.
            responseString = BufferString.Split('\r');
            for (int i = 0; i < responseString.Length; i++)
            {
                FullResponseBuffer.Add(responseString[i]);
            }

            // If buffer doesn't end in '\r', save last line in buffer for next ondatareceived.
            if (!BufferString.EndsWith("\r"))
            {
                // The last piece is the unfinished line; it is removed so it is not handled twice.
                BufferString = FullResponseBuffer[FullResponseBuffer.Count - 1];
                FullResponseBuffer.RemoveAt(FullResponseBuffer.Count - 1);
            }
            else
            {
                BufferString = "";
            }

            // Each complete line, empty ones included, enters the history; empty lines are kept
            // out of the files and the advanced window below.
            foreach (String fullRes in FullResponseBuffer)
            {
                NewestFullResponse = fullRes;
                TimeOfNewestResponse = DateTime.Now;

                // Stray nulls and line feeds are stripped, so "\r\n" endings leave clean text.
                NewestFullResponse = NewestFullResponse.Replace("\0", string.Empty);
                NewestFullResponse = NewestFullResponse.Replace("\n", string.Empty);

                DataRxFlag = true;
                // Shifts all 99 older entries down one slot so the newest line and its time always
                // sit in the last slot.
                for (int i = 0; i < ResponseHistory_Cmd.Length - 1; i++) // filling up stack
                {
                    ResponseHistory_Cmd[i] = ResponseHistory_Cmd[i + 1];
                    ResponseHistory_Timestamp[i] = ResponseHistory_Timestamp[i + 1];
                }
                ResponseHistory_Cmd[ResponseHistory_Cmd.Length - 1] = NewestFullResponse;
                ResponseHistory_Timestamp[ResponseHistory_Timestamp.Length - 1] = TimeOfNewestResponse;


                // If the log flag or recording flag is active or if the text box is being printed to then 
                // we want to update the values being carried by the threads
                if (LogFlag || RecordFlag || PrintFlag)
                {
                    // Order matters: a line containing "E," is handled only as a status message,
                    // even if it also contains "M ".
                    if (NewestFullResponse.Contains("E,"))
                    {
                        if (PrintFlag)
                        {
                            string status = NewestFullResponse;
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox1.Text = status + Environment.NewLine;
                            });
                        }
                    }
                    else if (NewestFullResponse.Contains("M "))
                    {
                        // Parsing starts at "M ", so any prefix before it is dropped. Example: "M
                        // 1 2 3 4 5 6 7" splits into "M" followed by seven values.
                        String meas_str = NewestFullResponse.Substring(NewestFullResponse.IndexOf("M "));
                        String[] meas_arr = meas_str.Split(' ');

                        // Two spaces in a row produce an empty element. Such a line is
                        // rejected, and the batch goes on with its next line.
                        if (Array.Exists(meas_arr, String.IsNullOrEmpty))
                        {
                            // The continue also skips the reset of DataRxFlag, the advanced window
                            // and the log and record writes for this line.
                            continue;
                        }

                        // Eight elements are needed: "M" plus seven values. Extra trailing fields
                        // are accepted and ignored. As above, the rest of the batch goes on.
                        if (meas_arr.Length < 8)
                        {
                            // A line that is too short is handled the same way and never reaches
                            // the files.
                            continue;
                        }

                        // These shared fields feed AddNewPoint, which plots the latest values at
                        // its next tick.
                        ZeroAD = meas_arr[1];
                        CurrentAD = meas_arr[2];
                        CO2 = meas_arr[3];                        
                        IRGATemp = meas_arr[4];                        
                        Humidity = meas_arr[5];
                        HumidSensTemp = meas_arr[6];
                        AirPressure = meas_arr[7];

                        // The seven table cells are queued with BeginInvoke in order, and the UI
                        // thread runs them in queue order. They read this line's own fields, as
                        // the shared ones may hold a later line's by then. Only the last one ends
                        // the table row with "\r\n", and refreshText counts lines by that
                        // terminator.
                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[1] + "\t");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[2] + "\t   ");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[3] + "\t  ");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[4] + "        ");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[5] + "\t  ");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[6] + "\t   ");
                            });
                        }

                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox3.AppendText(meas_arr[7] + "\r\n");
                            });
                        }

                        // An accepted measurement ends any zero or warm-up state, so plotting of
                        // real values resumes.
                        zFlag = false;
                        wFlag = false;

                        // tbCnt drops by 50 even when printing is off and no trim is queued.
                        tbCnt++;
                        if (tbCnt > tbMaxLength)
                        {
                            if (PrintFlag)
                            {
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    refreshText();
                                });
                            }

                            // Keeps tbCnt in step with the 50 lines refreshText removes.
                            tbCnt -= tbLinestoDel;
                        }

                        // The status line is cleared once measurements flow again.
                        if (PrintFlag)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox1.Text = "";
                            });
                        }
                    }
                    else if (NewestFullResponse.Contains("SBA5"))
                    {
                        // A line containing "SBA5" clears SerialNumber and ends the zero or
                        // warm-up state.
                        SerialNumber = "";
                        zFlag = false;
                        wFlag = false;
                    }
                    else if (NewestFullResponse.Contains("Z,") || NewestFullResponse.Contains("W,"))
                    {

                        // Each flag follows the latest status line: a "Z," line clears wFlag, and
                        // a "W," line clears zFlag.
                        if (NewestFullResponse.Contains("Z,"))
                        {
                            zFlag = true;
                        }
                        else
                        {
                            zFlag = false;
                        }

                        if (NewestFullResponse.Contains("W,"))
                        {
                            wFlag = true;
                        }
                        else
                        {
                            wFlag = false;
                        }

                        if (PrintFlag)
                        {
                            string status = NewestFullResponse;
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                textBox1.Text = status + Environment.NewLine;
                            });
                        }
                    }
                }
                // Reset after classification, before the line goes to the advanced window and
                // files.
                DataRxFlag = false;

                // Invoke here waits for the UI thread, so RxThreadRunning stays true until the
                // append is done.
                if (PrintFlag && _advanced.Visible && NewestFullResponse != "")
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        _advanced.Append(NewestFullResponse + Environment.NewLine);
                    });
                }


                // The lock keeps SaveLog_Btn_Click from copying or replacing the log in the middle
                // of this append.
                if (LogFlag)
                {
                    LogLock();
                    if (NewestFullResponse.Length != 0)
                        File.AppendAllText(LogFilePath, TimeOfNewestResponse + ",   " + NewestFullResponse + Environment.NewLine);
                    LogUnlock();
                }

                // The record file has its own flag pair, so log and record writes do not wait on
                // each other.
                if (RecordFlag)
                {
                    RecLock();
                    if (NewestFullResponse.Length != 0)
                        File.AppendAllText(RecordFilePath, TimeOfNewestResponse + ",   " + NewestFullResponse + Environment.NewLine);
                    RecUnlock();
                }
            }
        }


        /// <summary>
        /// Writes one character; TxThreadRunning lets other paths wait until the write returns.
        /// </summary>
        private void SendCommand(char[] Outgoing)
        {
            TxThreadRunning = true;
            serialPortSBA5.Write(Outgoing, 0, 1);
            // Records the time of each character, so the send gap is measured from the last one
            // written.
            TimeOfLastCommand = DateTime.Now;
            TxThreadRunning = false;
        }


        /// <summary>
        /// Blocks the calling thread for the gap plus 50 ms per character: "\r?\r" takes at least
        /// 150 ms after the gap.
        /// </summary>
        public void SendString(String output)
        {
            // Waits while another SendString is writing.
            do { } while (SendStringFlag);

            // Forces the next send command to wait 0.5s to make sure that buffers are empty
            TimeSpan diff = DateTime.Now - TimeOfLastCommand;
            // Example: the last character went out 200 ms ago, so the call sleeps 300 ms before
            // writing.
            if (diff.TotalMilliseconds < SendStringDelay)
                Thread.Sleep(SendStringDelay - (int)diff.TotalMilliseconds);

            File.AppendAllText(ErrLogFilePath, "SendString(): " + serialPortSBA5.PortName + " sending command " + output + "." + "\r\n");
            SendStringFlag = true;
            char[] outArray = new char[1];

            for (int i = 0; i < output.Length; i++)
            {
                // Each character is preceded by a 50 ms pause.
                Thread.Sleep(50);
                outArray[0] = output[i];
                do { } while (TxThreadRunning);
                SendCommand(outArray);
            }
            SendStringFlag = false;

        }

        /// <summary>
        /// The monitor makes the test and set of OutputFlag one step. A holder releases by clearing
        /// the flag outside the monitor, so waiters inside do not block it.
        /// </summary>
        private void LogLock()
        {
            lock (FlagLock)
            {
                do { } while (OutputFlag);
                OutputFlag = true;
            }
        }

        private void LogUnlock()
        {
            OutputFlag = false;
        }

        /// <summary>
        /// Sets LogFlag, picks the first free file name under Documents\GAS and writes a header
        /// that overwrites the file.
        /// </summary>
        private void BeginLogging()
        {
            LogFlag = true;
            String tempName = "Log-SBA5" + SerialNumber;
            String tempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\" + tempName + ".txt";
            int k = 0;
            int dashCnt = 0;
            // Trace with base name "Log-SBA5X": if taken, dashCnt is 1 and "-1" is added, giving
            // "Log-SBA5X-1". If that is taken too, dashCnt becomes 3, the "-1" is cut and "-2"
            // added, giving "Log-SBA5X-2".
            while (File.Exists(tempPath))
            {
                k++;
                foreach (char c in tempName)
                {
                    if (c == '-')
                        dashCnt++;
                }
                if (dashCnt > 1)
                {
                    tempName = tempName.Substring(0, tempName.LastIndexOf("-"));
                }
                tempName = tempName + "-" + k;
                tempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\" + tempName + ".txt";
            }

            LogFileName = tempName;
            LogFilePath = tempPath;
            File.WriteAllText(LogFilePath,
                "BEGIN LOG\r\n\r\nDATE/TIME, DATA FORMAT, ZERO A/D, CURRENT A/D, CO2, IRGA TEMP, H2O, H2O TEMP, AIR PRESSURE, DETECTOR TEMP, SOURCE TEMP\r\n");
        }

        /// <summary>
        /// Only clears the flag; the file stays on disk and receive threads stop appending to it.
        /// </summary>
        private void EndLogging()
        {
            LogFlag = false;
        }

        /// <summary>
        /// Same spin lock as LogLock, guarding the record file through RecOutputFlag.
        /// </summary>
        private void RecLock()
        {
            lock (FlagLock)
            {
                do { } while (RecOutputFlag);
                RecOutputFlag = true;
            }
        }

        private void RecUnlock()
        {
            RecOutputFlag = false;
        }

        /// <summary>
        /// The chosen file is overwritten with the header; later lines are appended by
        /// IncomingDataThread.
        /// </summary>
        private void BeginRecording()
        {
            RecordFlag = true;
            File.WriteAllText(RecordFilePath,
                "BEGIN RECORD\r\n\r\nDATE/TIME, DATA FORMAT, ZERO A/D, CURRENT A/D, CO2, IRGA TEMP, H2O, H2O TEMP, AIR PRESSURE, DETECTOR TEMP, SOURCE TEMP\r\n");
        }

        /// <summary>
        /// Also reached from ActionsOnDisconnect, so the same stopped-by-user message appears on
        /// any disconnect while recording. The end marker is written only after the box is closed.
        /// </summary>
        private void EndRecording()
        {
            RecordFlag = false;
            MessageBox.Show("Recording has been stopped by user. \nThe file is located at: " + RecordFilePath, "SBA-5 Recording Stopped", MessageBoxButtons.OK, MessageBoxIcon.Information);
            File.AppendAllText(RecordFilePath, "\r\nEND RECORD\r\n");
        }

        public void updateLegend()
        {
            chart1.Legends["Legend1"].CustomItems[0].Cells[2].Text = min_ZeroAD;
            chart1.Legends["Legend1"].CustomItems[1].Cells[2].Text = min_CurrAD;
            chart1.Legends["Legend1"].CustomItems[2].Cells[2].Text = min_CO2_SBA5;
            chart1.Legends["Legend1"].CustomItems[3].Cells[2].Text = min_IRGATemp;
            chart1.Legends["Legend1"].CustomItems[4].Cells[2].Text = min_Humidity;
            chart1.Legends["Legend1"].CustomItems[5].Cells[2].Text = min_HumidSensTemp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[2].Text = min_Press_SBA5;

            chart1.Legends["Legend1"].CustomItems[0].Cells[3].Text = max_ZeroAD;
            chart1.Legends["Legend1"].CustomItems[1].Cells[3].Text = max_CurrAD;
            chart1.Legends["Legend1"].CustomItems[2].Cells[3].Text = max_CO2_SBA5;
            chart1.Legends["Legend1"].CustomItems[3].Cells[3].Text = max_IRGATemp;
            chart1.Legends["Legend1"].CustomItems[4].Cells[3].Text = max_Humidity;
            chart1.Legends["Legend1"].CustomItems[5].Cells[3].Text = max_HumidSensTemp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[3].Text = max_Press_SBA5;

            if (seriesDisplayed == "Zero A/D")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_ZeroAD);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_ZeroAD);
            }
            else if (seriesDisplayed == "Current A/D")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CurrAD);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CurrAD);
            }
            else if (seriesDisplayed == "CO2")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2_SBA5);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2_SBA5);
            }
            else if (seriesDisplayed == "Avg IRGA")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_IRGATemp);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_IRGATemp);
            }
            else if (seriesDisplayed == "Humidity")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Humidity);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Humidity);
            }
            else if (seriesDisplayed == "Humidity Sensor")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_HumidSensTemp);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_HumidSensTemp);
            }
            else if (seriesDisplayed == "Air Pressure")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Press_SBA5);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Press_SBA5);
            }

            Properties.Settings.Default.minZeroAD = min_ZeroAD;
            Properties.Settings.Default.minCurrAD = min_CurrAD;
            Properties.Settings.Default.minCO2_SBA5 = min_CO2_SBA5;
            Properties.Settings.Default.minIRGATemp = min_IRGATemp;
            Properties.Settings.Default.minHumidity = min_Humidity;
            Properties.Settings.Default.minHumidSensTemp = min_HumidSensTemp;
            Properties.Settings.Default.minPress_SBA5 = min_Press_SBA5;

            Properties.Settings.Default.maxZeroAD = max_ZeroAD;
            Properties.Settings.Default.maxCurrAD = max_CurrAD;
            Properties.Settings.Default.maxCO2_SBA5 = max_CO2_SBA5;
            Properties.Settings.Default.maxIRGATemp = max_IRGATemp;
            Properties.Settings.Default.maxHumidity = max_Humidity;
            Properties.Settings.Default.maxHumidSensTemp = max_HumidSensTemp;
            Properties.Settings.Default.maxPress_SBA5 = max_Press_SBA5;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Closes the port and ends logging and recording before the window goes away.
        /// </summary>
        private void SBA5_FormClosing(object sender, FormClosingEventArgs e)
        {
            BreakFlag = true;
            File.AppendAllText(ErrLogFilePath, "SBA5_FormClosing(): Calling ActionsOnDisconnect()." + "\r\n");
            ActionsOnDisconnect();
            File.AppendAllText(ErrLogFilePath, "SBA5_FormClosing(): SBA-5 window closed." + "\r\n");
        }

        /// <summary>
        /// The button text doubles as the recording state: "Start Record" asks for a file, and
        /// "Stop Record" ends the session.
        /// </summary>
        private void Record_Btn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\";
            saveFileDialog1.Title = "Save Record File";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // Index 2 selects the "All files" filter first.
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (Record_Btn.Text == "Start Record")
            {
                // Cancelling the dialog leaves the button and state unchanged.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Record_Btn.Text = "Stop Record";
                    RecordFilePath = saveFileDialog1.FileName;
                    RecordFlag = true;
                    BeginRecording();
                }
            }
            else if (Record_Btn.Text == "Stop Record")
            {
                Record_Btn.Text = "Start Record";
                RecordFlag = false;
                EndRecording();
            }
        }

        /// <summary>
        /// Starts a connection unless BreakFlag is set, then starts the chart loop if a port was
        /// chosen.
        /// </summary>
        private void Connect_Btn_Click(object sender, EventArgs e)
        {
            if (!BreakFlag)
            {
                File.AppendAllText(ErrLogFilePath, "Connect_Btn_Click():" + serialPortSBA5.PortName + " Connect button selected by user - Start_Stream()." + "\r\n");
                Start_Stream();
            }

            // The watchdog and chart loop start only after a port was chosen; addDataDel gains
            // AddData for the loop to invoke.
            if (SelectedPort != "null")
            {
                addDataRunner = new Thread(AddDataThreadLoop);
                addDataDel += new AddDataDelegate(AddData);
                if (addDataRunner.IsAlive)
                {
                    addDataRunner.Resume();
                }
                else
                {
                    addDataRunner.Start();
                }
            }
        }

        /// <summary>
        /// Copies the current automatic log to the chosen file, deletes it, and starts a new one
        /// under the same naming rule. A chosen file that exists is overwritten, as the dialog asked.
        /// </summary>
        private void SaveLog_Btn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\";
            saveFileDialog1.Title = "Save Log File";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The log lock keeps receive threads from appending while the log is copied,
                // deleted and begun again.
                LogLock();
                try
                {
                    // Copying comes first so the saved file holds every line written so far.
                    // Deleting before BeginLogging lets the new log take the lowest free name
                    // again.
                    File.Copy(LogFilePath, saveFileDialog1.FileName, true);
                    EndLogging();
                    File.Delete(LogFilePath);
                    BeginLogging();
                }
                finally { LogUnlock(); }
            }
        }

        /// <summary>
        /// Hit tests the click; only clicks on a legend row whose Tag holds a series change the
        /// display.
        /// </summary>
        private void chart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HitTestResult result = chart1.HitTest(e.X, e.Y);
            if ((result != null) && (result.Object != null) && (result.Object is LegendItem))
            {
                LegendItem legendItem = (LegendItem)result.Object;
                Series series = (Series)legendItem.Tag;
                if (series != null)
                {
                    // Reset all of them to be transparent.
                    chart1.Legends["Legend1"].CustomItems[0].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[1].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[2].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[3].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[4].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[5].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    chart1.Legends["Legend1"].CustomItems[6].Cells[0].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[1].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[2].BackColor = System.Drawing.Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[3].BackColor = System.Drawing.Color.Transparent;

                    // All series are hidden so exactly one, the clicked one, is shown afterwards.
                    chart1.Series["Zero A/D"].Enabled = false;
                    chart1.Series["Current A/D"].Enabled = false;
                    chart1.Series["CO2"].Enabled = false;
                    chart1.Series["Avg IRGA"].Enabled = false;
                    chart1.Series["Humidity"].Enabled = false;
                    chart1.Series["Humidity Sensor"].Enabled = false;
                    chart1.Series["Air Pressure"].Enabled = false;

                    // Each branch records the series name for updateLegend, applies that
                    // quantity's limits and axis title, highlights its legend row and enables the
                    // series.
                    if (series.Name == "Zero A/D")
                    {
                        seriesDisplayed = "Zero A/D";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_ZeroAD);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_ZeroAD);
                        chart1.ChartAreas["Default"].AxisY.Title = "Zero A/D";

                        chart1.Legends["Legend1"].CustomItems[0].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[3].BackColor = System.Drawing.Color.Yellow;

                        series.Enabled = true;
                    }
                    else if (series.Name == "Current A/D")
                    {
                        seriesDisplayed = "Current A/D";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CurrAD);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CurrAD);
                        chart1.ChartAreas["Default"].AxisY.Title = "Current A/D";

                        chart1.Legends["Legend1"].CustomItems[1].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[3].BackColor = System.Drawing.Color.Yellow;

                        series.Enabled = true;
                    }
                    else if (series.Name == "CO2")
                    {
                        seriesDisplayed = "CO2";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2_SBA5);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2_SBA5);
                        chart1.ChartAreas["Default"].AxisY.Title = "CO2 (ppm)";

                        chart1.Legends["Legend1"].CustomItems[2].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "Avg IRGA")
                    {
                        seriesDisplayed = "Avg IRGA";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_IRGATemp);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_IRGATemp);
                        chart1.ChartAreas["Default"].AxisY.Title = "IRGA Temp (°C)";

                        chart1.Legends["Legend1"].CustomItems[3].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[3].BackColor = System.Drawing.Color.Yellow;

                        series.Enabled = true;
                    }
                    else if (series.Name == "Humidity")
                    {
                        seriesDisplayed = "Humidity";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Humidity);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Humidity);
                        chart1.ChartAreas["Default"].AxisY.Title = "H2O (mb)";

                        chart1.Legends["Legend1"].CustomItems[4].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "Humidity Sensor")
                    {
                        seriesDisplayed = "Humidity Sensor";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_HumidSensTemp);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_HumidSensTemp);
                        chart1.ChartAreas["Default"].AxisY.Title = "H2O Temp (°C)";

                        chart1.Legends["Legend1"].CustomItems[5].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[3].BackColor = System.Drawing.Color.Yellow;

                        series.Enabled = true;
                    }
                    else if (series.Name == "Air Pressure")
                    {
                        seriesDisplayed = "Air Pressure";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Press_SBA5);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Press_SBA5);
                        chart1.ChartAreas["Default"].AxisY.Title = "Air Pressure (mb)";

                        chart1.Legends["Legend1"].CustomItems[6].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[6].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[6].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[6].Cells[3].BackColor = System.Drawing.Color.Yellow;

                        series.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the same advanced window each time; it blocks this window until closed.
        /// </summary>
        private void Adv_Btn_Click(object sender, EventArgs e)
        {
            _advanced.ShowDialog();
        }

        private void Help_Btn_Click(object sender, EventArgs e)
        {
            using (Form form = new Help())
                form.ShowDialog(this);
        }

        /// <summary>
        /// The settings dialog gets this form and can change its public limit fields.
        /// </summary>
        private void Setting_Btn_Click(object sender, EventArgs e)
        {
            using (Form form = new SBA5_Settings(this))
                form.ShowDialog(this);
        }

        /// <summary>
        /// Holds the serial port component, which is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container, which includes the serial port, and then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the serial port at 19200 baud wired to DataReceived, and a chart
        /// whose seven series and seven legend rows share one order that AddNewPoint and SBA5_Load
        /// index by position. The X axis starts at 0 to 300, only CO2 is enabled, and the Save Log,
        /// Record, Advanced and Settings buttons start disabled until ActionsOnConnect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            LegendCellColumn legendCellColumn1 = new LegendCellColumn();
            LegendCellColumn legendCellColumn2 = new LegendCellColumn();
            LegendCellColumn legendCellColumn3 = new LegendCellColumn();
            LegendCellColumn legendCellColumn4 = new LegendCellColumn();
            LegendItem legendItem1 = new LegendItem();
            LegendCell legendCell1 = new LegendCell();
            LegendCell legendCell2 = new LegendCell();
            LegendCell legendCell3 = new LegendCell();
            LegendCell legendCell4 = new LegendCell();
            LegendItem legendItem2 = new LegendItem();
            LegendCell legendCell5 = new LegendCell();
            LegendCell legendCell6 = new LegendCell();
            LegendCell legendCell7 = new LegendCell();
            LegendCell legendCell8 = new LegendCell();
            LegendItem legendItem3 = new LegendItem();
            LegendCell legendCell9 = new LegendCell();
            LegendCell legendCell10 = new LegendCell();
            LegendCell legendCell11 = new LegendCell();
            LegendCell legendCell12 = new LegendCell();
            LegendItem legendItem4 = new LegendItem();
            LegendCell legendCell13 = new LegendCell();
            LegendCell legendCell14 = new LegendCell();
            LegendCell legendCell15 = new LegendCell();
            LegendCell legendCell16 = new LegendCell();
            LegendItem legendItem5 = new LegendItem();
            LegendCell legendCell17 = new LegendCell();
            LegendCell legendCell18 = new LegendCell();
            LegendCell legendCell19 = new LegendCell();
            LegendCell legendCell20 = new LegendCell();
            LegendItem legendItem6 = new LegendItem();
            LegendCell legendCell21 = new LegendCell();
            LegendCell legendCell22 = new LegendCell();
            LegendCell legendCell23 = new LegendCell();
            LegendCell legendCell24 = new LegendCell();
            LegendItem legendItem7 = new LegendItem();
            LegendCell legendCell25 = new LegendCell();
            LegendCell legendCell26 = new LegendCell();
            LegendCell legendCell27 = new LegendCell();
            LegendCell legendCell28 = new LegendCell();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Series series7 = new Series();
            this.serialPortSBA5 = new System.IO.Ports.SerialPort(this.components);
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Connect_Btn = new System.Windows.Forms.Button();
            this.Record_Btn = new System.Windows.Forms.Button();
            this.SaveLog_Btn = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label13 = new System.Windows.Forms.Label();
            this.Adv_Btn = new System.Windows.Forms.Button();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Setting_Btn = new System.Windows.Forms.Button();
            this.Help_Btn = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPortSBA5
            // 
            this.serialPortSBA5.BaudRate = 19200;
            this.serialPortSBA5.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortSBA5_DataReceived);
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox3.BackColor = System.Drawing.Color.Linen;
            this.textBox3.Location = new System.Drawing.Point(887, 77);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox3.Size = new System.Drawing.Size(359, 604);
            this.textBox3.TabIndex = 14;
            this.textBox3.TabStop = false;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.Color.Linen;
            this.chart1.BackImageTransparentColor = System.Drawing.Color.White;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            this.chart1.BorderlineColor = System.Drawing.Color.Black;
            this.chart1.BorderlineWidth = 3;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisX.Maximum = 300D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.Interval = 10D;
            chartArea1.AxisX.MinorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Time (5 minutes)";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 70F;
            chartArea1.Position.Width = 99F;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legendCellColumn1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            legendCellColumn1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn1.HeaderText = "Name                    ";
            legendCellColumn1.Name = "LegendCellColumn2";
            legendCellColumn1.Text = "#SER";
            legendCellColumn2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            legendCellColumn2.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn2.HeaderText = "Units                   ";
            legendCellColumn2.Name = "LegendCellColumn3";
            legendCellColumn3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            legendCellColumn3.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn3.HeaderText = "Min Value          ";
            legendCellColumn3.Name = "LegendCellColumn4";
            legendCellColumn4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            legendCellColumn4.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn4.HeaderText = "Max Value          ";
            legendCellColumn4.Name = "LegendCellColumn5";
            legend1.CellColumns.Add(legendCellColumn1);
            legend1.CellColumns.Add(legendCellColumn2);
            legend1.CellColumns.Add(legendCellColumn3);
            legend1.CellColumns.Add(legendCellColumn4);
            legendCell1.BackColor = System.Drawing.Color.Transparent;
            legendCell1.Name = "Cell2";
            legendCell1.Text = "Zero A/D";
            legendCell2.Name = "Cell3";
            legendCell2.Text = "-";
            legendCell3.Name = "Cell4";
            legendCell3.Text = "0";
            legendCell4.Name = "Cell5";
            legendCell4.Text = "80000";
            legendItem1.Cells.Add(legendCell1);
            legendItem1.Cells.Add(legendCell2);
            legendItem1.Cells.Add(legendCell3);
            legendItem1.Cells.Add(legendCell4);
            legendCell5.Name = "Cell2";
            legendCell5.Text = "Current A/D";
            legendCell6.Name = "Cell3";
            legendCell6.Text = "-";
            legendCell7.Name = "Cell4";
            legendCell7.Text = "0";
            legendCell8.Name = "Cell5";
            legendCell8.Text = "80000";
            legendItem2.Cells.Add(legendCell5);
            legendItem2.Cells.Add(legendCell6);
            legendItem2.Cells.Add(legendCell7);
            legendItem2.Cells.Add(legendCell8);
            legendCell9.Name = "Cell2";
            legendCell9.Text = "CO2";
            legendCell10.Name = "Cell3";
            legendCell10.Text = "ppm";
            legendCell11.Name = "Cell4";
            legendCell11.Text = "0";
            legendCell12.Name = "Cell5";
            legendCell12.Text = "2000";
            legendItem3.Cells.Add(legendCell9);
            legendItem3.Cells.Add(legendCell10);
            legendItem3.Cells.Add(legendCell11);
            legendItem3.Cells.Add(legendCell12);
            legendCell13.Name = "Cell2";
            legendCell13.Text = "IRGA Temp";
            legendCell14.Name = "Cell3";
            legendCell14.Text = "°C";
            legendCell15.Name = "Cell4";
            legendCell15.Text = "0";
            legendCell16.Name = "Cell5";
            legendCell16.Text = "80";
            legendItem4.Cells.Add(legendCell13);
            legendItem4.Cells.Add(legendCell14);
            legendItem4.Cells.Add(legendCell15);
            legendItem4.Cells.Add(legendCell16);
            legendCell17.Name = "Cell2";
            legendCell17.Text = "H2O";
            legendCell18.Name = "Cell3";
            legendCell18.Text = "mb";
            legendCell19.Name = "Cell4";
            legendCell19.Text = "0";
            legendCell20.Name = "Cell5";
            legendCell20.Text = "40";
            legendItem5.Cells.Add(legendCell17);
            legendItem5.Cells.Add(legendCell18);
            legendItem5.Cells.Add(legendCell19);
            legendItem5.Cells.Add(legendCell20);
            legendCell21.Name = "Cell2";
            legendCell21.Text = "H2O Temp";
            legendCell22.Name = "Cell3";
            legendCell22.Text = "°C";
            legendCell23.Name = "Cell4";
            legendCell23.Text = "0";
            legendCell24.Name = "Cell5";
            legendCell24.Text = "40";
            legendItem6.Cells.Add(legendCell21);
            legendItem6.Cells.Add(legendCell22);
            legendItem6.Cells.Add(legendCell23);
            legendItem6.Cells.Add(legendCell24);
            legendCell25.Name = "Cell2";
            legendCell25.Text = "Air Pressure";
            legendCell26.Name = "Cell3";
            legendCell26.Text = "mb";
            legendCell27.Name = "Cell4";
            legendCell27.Text = "400";
            legendCell28.Name = "Cell5";
            legendCell28.Text = "1200";
            legendItem7.Cells.Add(legendCell25);
            legendItem7.Cells.Add(legendCell26);
            legendItem7.Cells.Add(legendCell27);
            legendItem7.Cells.Add(legendCell28);
            legend1.CustomItems.Add(legendItem1);
            legend1.CustomItems.Add(legendItem2);
            legend1.CustomItems.Add(legendItem3);
            legend1.CustomItems.Add(legendItem4);
            legend1.CustomItems.Add(legendItem5);
            legend1.CustomItems.Add(legendItem6);
            legend1.CustomItems.Add(legendItem7);
            legend1.Docking = Docking.Bottom;
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            legend1.HeaderSeparator = LegendSeparatorStyle.Line;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.LegendStyle = LegendStyle.Column;
            legend1.Name = "Legend1";
            legend1.Title = "Parameters";
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(111, 78);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 3;
            series1.ChartArea = "Default";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.Enabled = false;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Zero A/D";
            series2.BorderWidth = 3;
            series2.ChartArea = "Default";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Blue;
            series2.Enabled = false;
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Current A/D";
            series3.BorderWidth = 3;
            series3.ChartArea = "Default";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Blue;
            series3.IsVisibleInLegend = false;
            series3.Legend = "Legend1";
            series3.Name = "CO2";
            series4.BorderWidth = 3;
            series4.ChartArea = "Default";
            series4.ChartType = SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Blue;
            series4.Enabled = false;
            series4.IsVisibleInLegend = false;
            series4.Legend = "Legend1";
            series4.Name = "Avg IRGA";
            series5.BorderWidth = 3;
            series5.ChartArea = "Default";
            series5.ChartType = SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Blue;
            series5.Enabled = false;
            series5.IsVisibleInLegend = false;
            series5.Legend = "Legend1";
            series5.Name = "Humidity";
            series6.BorderWidth = 3;
            series6.ChartArea = "Default";
            series6.ChartType = SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Blue;
            series6.Enabled = false;
            series6.IsVisibleInLegend = false;
            series6.Legend = "Legend1";
            series6.Name = "Humidity Sensor";
            series7.BorderWidth = 3;
            series7.ChartArea = "Default";
            series7.ChartType = SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Blue;
            series7.Enabled = false;
            series7.IsVisibleInLegend = false;
            series7.Legend = "Legend1";
            series7.Name = "Air Pressure";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Size = new System.Drawing.Size(753, 629);
            this.chart1.TabIndex = 15;
            this.chart1.Text = "chart1";
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            // 
            // Connect_Btn
            // 
            this.Connect_Btn.BackColor = System.Drawing.Color.Linen;
            this.Connect_Btn.Location = new System.Drawing.Point(16, 100);
            this.Connect_Btn.Name = "Connect_Btn";
            this.Connect_Btn.Size = new System.Drawing.Size(75, 50);
            this.Connect_Btn.TabIndex = 17;
            this.Connect_Btn.Text = "Connect";
            this.Connect_Btn.UseVisualStyleBackColor = false;
            this.Connect_Btn.Click += new System.EventHandler(this.Connect_Btn_Click);
            // 
            // Record_Btn
            // 
            this.Record_Btn.Enabled = false;
            this.Record_Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Record_Btn.Location = new System.Drawing.Point(16, 250);
            this.Record_Btn.Name = "Record_Btn";
            this.Record_Btn.Size = new System.Drawing.Size(75, 50);
            this.Record_Btn.TabIndex = 18;
            this.Record_Btn.Text = "Start Record";
            this.Record_Btn.UseVisualStyleBackColor = true;
            this.Record_Btn.Click += new System.EventHandler(this.Record_Btn_Click);
            // 
            // SaveLog_Btn
            // 
            this.SaveLog_Btn.BackColor = System.Drawing.Color.SteelBlue;
            this.SaveLog_Btn.Enabled = false;
            this.SaveLog_Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveLog_Btn.Location = new System.Drawing.Point(16, 175);
            this.SaveLog_Btn.Name = "SaveLog_Btn";
            this.SaveLog_Btn.Size = new System.Drawing.Size(75, 50);
            this.SaveLog_Btn.TabIndex = 19;
            this.SaveLog_Btn.Text = "Save Log";
            this.SaveLog_Btn.UseVisualStyleBackColor = false;
            this.SaveLog_Btn.Click += new System.EventHandler(this.SaveLog_Btn_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(107, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(540, 24);
            this.label12.TabIndex = 22;
            this.label12.Text = "Press Connect button to display available SBA-5 devices.";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save Log File";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(884, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 32);
            this.label13.TabIndex = 23;
            this.label13.Text = "Zero\r\nA/D";
            // 
            // Adv_Btn
            // 
            this.Adv_Btn.Enabled = false;
            this.Adv_Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Adv_Btn.Location = new System.Drawing.Point(16, 325);
            this.Adv_Btn.Name = "Adv_Btn";
            this.Adv_Btn.Size = new System.Drawing.Size(75, 50);
            this.Adv_Btn.TabIndex = 24;
            this.Adv_Btn.Text = "Advanced";
            this.Adv_Btn.UseVisualStyleBackColor = true;
            this.Adv_Btn.Click += new System.EventHandler(this.Adv_Btn_Click);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.RestoreDirectory = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(934, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 32);
            this.label1.TabIndex = 25;
            this.label1.Text = "Current\r\nA/D";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(987, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 32);
            this.label2.TabIndex = 26;
            this.label2.Text = "CO2\r\n(ppm)";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(1037, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 48);
            this.label3.TabIndex = 27;
            this.label3.Text = "IRGA\r\nTemp\r\n(°C)";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(1083, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 32);
            this.label4.TabIndex = 28;
            this.label4.Text = "H2O\r\n(mb)";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(1134, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 48);
            this.label5.TabIndex = 29;
            this.label5.Text = "H2O\r\nTemp\r\n(°C)";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(1187, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 48);
            this.label6.TabIndex = 30;
            this.label6.Text = "Air\r\nPressure\r\n(mb)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GAS.Properties.Resources.IxmeTia;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(102, 74);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // Setting_Btn
            // 
            this.Setting_Btn.Enabled = false;
            this.Setting_Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Setting_Btn.Location = new System.Drawing.Point(16, 400);
            this.Setting_Btn.Name = "Setting_Btn";
            this.Setting_Btn.Size = new System.Drawing.Size(75, 50);
            this.Setting_Btn.TabIndex = 32;
            this.Setting_Btn.Text = "Settings";
            this.Setting_Btn.UseVisualStyleBackColor = true;
            this.Setting_Btn.Click += new System.EventHandler(this.Setting_Btn_Click);
            // 
            // Help_Btn
            // 
            this.Help_Btn.BackColor = System.Drawing.Color.Linen;
            this.Help_Btn.Location = new System.Drawing.Point(16, 475);
            this.Help_Btn.Name = "Help_Btn";
            this.Help_Btn.Size = new System.Drawing.Size(75, 50);
            this.Help_Btn.TabIndex = 33;
            this.Help_Btn.Text = "GAS Help";
            this.Help_Btn.UseVisualStyleBackColor = false;
            this.Help_Btn.Click += new System.EventHandler(this.Help_Btn_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.Color.Linen;
            this.textBox1.Location = new System.Drawing.Point(887, 687);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(359, 20);
            this.textBox1.TabIndex = 39;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SBA5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1264, 730);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Help_Btn);
            this.Controls.Add(this.Setting_Btn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Adv_Btn);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.SaveLog_Btn);
            this.Controls.Add(this.Record_Btn);
            this.Controls.Add(this.Connect_Btn);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.textBox3);
            this.Name = "SBA5";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SBA-5";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SBA5_FormClosing);
            this.Load += new System.EventHandler(this.SBA5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One port object serves both probing and the chosen connection; PortName changes only
        /// while it is closed.
        /// </summary>
        private System.IO.Ports.SerialPort serialPortSBA5;
        /// <summary>
        /// The measurement table: one row per accepted measurement line, trimmed by refreshText.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// Seven series in a fixed order: Zero A/D, Current A/D, CO2, Avg IRGA, Humidity, Humidity
        /// Sensor, Air Pressure.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Button Connect_Btn;
        private System.Windows.Forms.Button Record_Btn;
        private System.Windows.Forms.Button SaveLog_Btn;
        /// <summary>
        /// Shows the prompt before connecting, and the serial number and port after.
        /// </summary>
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button Adv_Btn;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button Setting_Btn;
        private System.Windows.Forms.Button Help_Btn;
        /// <summary>
        /// Status line: shows the latest error or zero/warm-up line and is cleared by each accepted
        /// measurement.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
    }
}
