/*
 * Finds a WMA-5 analyzer among the serial ports, streams its text replies, plots them on a chart,
 * shows them as rows in a text box, and appends them to log and record files. Connect_Btn_Click
 * runs Start_Stream, which calls PickDevice: it probes each COM port with FindResponse, lets the
 * user choose, reopens the chosen port and sends setup commands. Each DataReceived event runs
 * IncomingDataThread, which splits the text on carriage returns, pushes each line into a 100-slot
 * history, parses M2, E, Z and W lines into shared fields, and writes files. A graph thread calls
 * AddNewPoint once a second on the UI thread and forces a disconnect after 30 idle ticks. Volatile
 * flags mark running send and receive work, and ActionsOnDisconnect spins on them before closing
 * the port.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace GAS
{
    /// <summary>
    /// One window per analyzer connection; it owns the serial port, chart and text boxes, and
    /// passes itself to WMA5_Advanced, WMA5_PickDevice and WMA5_Settings.
    /// </summary>
    public class WMA5 : Form
    {
        /// <summary>
        /// Values are used as indexes into chart1.Series, so their order must match the Series.Add
        /// order in InitializeComponent: CO2, H2O, O2, Flow Rate, Aux Voltage, H2O Sensor, Air
        /// Pressure. Temp maps to the "H2O Sensor" series.
        /// </summary>
        public enum parameters { CO2, H2O, O2, Flow, Aux, Temp, Press }

        /// <summary>
        /// Created in WMA5_Load. IncomingDataThread appends raw lines to it while it is visible,
        /// and AddDataThreadLoop closes it on a timeout.
        /// </summary>
        public WMA5_Advanced _advanced;

        /// <summary>
        /// The constructor checks that this directory exists before it builds any controls; the log
        /// files and save dialogs all point into it.
        /// </summary>
        public string ErrLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\";
        /// <summary>
        /// Receives every diagnostic line from this form through File.AppendAllText, which creates
        /// the file on first write.
        /// </summary>
        public string ErrLogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\ErrLog_WMA-5.txt";

        /// <summary>
        /// LogFlag and RecordFlag gate file writes, and PrintFlag gates UI updates. OutputFlag and
        /// RecOutputFlag act as hand-made locks for the two files. zFlag and wFlag are set when a
        /// Z, or W, line arrives, and they make AddNewPoint plot zeros until an M2 or WMA5 line
        /// clears them.
        /// </summary>
        private volatile bool LogFlag, RecordFlag, PrintFlag, OutputFlag, RecOutputFlag, zFlag, wFlag;
        // Makes testing and taking OutputFlag or RecOutputFlag a single step.
        private readonly object FlagLock = new object();
        /// <summary>
        /// LogFilePath and LogFileName are set by BeginLogging; RecordFilePath is set from the
        /// Record button's save dialog.
        /// </summary>
        public string LocalLogDir, LocalRecDir, LogFilePath, RecordFilePath, LogFileName, RecordFileName;

        /// <summary>
        /// Each entry reads "&lt;port&gt; - &lt;serial&gt;", built by PickDevice; Start_Stream
        /// finds the chosen entry by that port prefix.
        /// </summary>
        public List<string> AvailableDevices = new List<string>();
        public string SerialNumber = "";
        /// <summary>
        /// The literal text "null" means no port chosen. PickDevice resets it before the chooser
        /// dialog, and any other value is treated as a port name.
        /// </summary>
        public string SelectedPort;

        /// <summary>
        /// RxThreadRunning spans one whole DataReceived handling, TxThreadRunning one single-byte
        /// write, and SendStringFlag one whole SendString call. Several methods spin on these
        /// before they touch the port.
        /// </summary>
        private volatile bool RxThreadRunning, TxThreadRunning, SendStringFlag;
        /// <summary>
        /// RxString carries an unterminated tail of text from one read to the next.
        /// </summary>
        private string RxString, NewestFullResponse;
        private DateTime TimeOfNewestResponse = DateTime.Now;
        /// <summary>
        /// SendString measures from this time and waits until SendStringDelay milliseconds have
        /// passed; SendCommand updates it after every byte.
        /// </summary>
        private DateTime TimeOfLastCommand = DateTime.Now;
        /// <summary>
        /// Example: if the last byte went out 200 ms ago, SendString sleeps 500 - 200 = 300 ms
        /// before sending.
        /// </summary>
        public int SendStringDelay = 500;
        /// <summary>
        /// After more than tbMaxLength table rows, refreshText drops tbLinestoDel lines from the
        /// top of textBox3.
        /// </summary>
        public int tbMaxLength = 200;
        public int tbLinestoDel = 50;
        /// <summary>
        /// All three arrays share this length; the newest entry is always at the last index.
        /// </summary>
        private static int buffer_length = 100;
        /// <summary>
        /// History of complete reply lines, shifted left by one for each new line; FindResponse
        /// reads it to see what arrived after a command.
        /// </summary>
        private string[] ResponseHistory_Cmd = new string[buffer_length];
        /// <summary>
        /// Arrival time of each entry in ResponseHistory_Cmd at the same index.
        /// </summary>
        private DateTime[] ResponseHistory_Timestamp = new DateTime[buffer_length];

        public delegate void Action();
        
        /// <summary>
        /// Fields of the latest M2 line, kept as raw strings. The receive thread writes them and
        /// AddNewPoint reads them on the UI thread.
        /// </summary>
        private string CO2, H2O, O2, FlowRate, Aux, H2OSensor, AirPressure, Error;

        public string min_CO2, max_CO2, min_H2O, max_H2O, min_O2, max_O2, min_Flow, max_Flow;
        public string min_Aux, max_Aux, min_Temp, max_Temp, min_Press, max_Press;

        /// <summary>
        /// Key of the series now shown: "CO2", "H2O", "O2", "Flow", "Aux", "Temp" or "Press".
        /// updateLegend uses it to choose which range to apply.
        /// </summary>
        private string seriesDisplayed;

        /// <summary>
        /// True only while IncomingDataThread handles one line.
        /// </summary>
        public volatile bool DataRxFlag;
        /// <summary>
        /// dataCnt rises once per receive event; the graph thread compares it with dataCntOld each
        /// tick and counts idle ticks in graphCnt. tbCnt counts table rows, and tbSubCnt with
        /// tbIndex hold refreshText's scan position.
        /// </summary>
        public int dataCnt, dataCntOld, graphCnt, tbCnt, tbSubCnt, tbIndex;

        private Thread addDataRunner;
        public delegate void AddDataDelegate();
        /// <summary>
        /// Every connect adds another AddData subscription; AddDataThreadLoop invokes the whole
        /// list on the chart's thread.
        /// </summary>
        public AddDataDelegate addDataDel;
        /// <summary>
        /// Set true on several disconnect paths. ClearBuffers sets it false, and both
        /// ActionsOnDisconnect and Start_Stream end with ClearBuffers.
        /// </summary>
        public volatile bool BreakFlag;

        /// <summary>
        /// X value of the newest plotted point; it grows by one for each AddNewPoint call.
        /// </summary>
        private int pointIndex;

        /// <summary>
        /// Nine characters starting at "WMA5", taken from the reply to the latest successful probe.
        /// </summary>
        string sn_response = "";

        /// <summary>
        /// If the GAS folder is missing, no controls are created and only the message is shown.
        /// </summary>
        public WMA5()
        {
            if (Directory.Exists(ErrLogPath))
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("Please exit the GAS application, create a GAS directory under " +
                    "your Documents directory and restart the GAS application.",
                    "No GAS directory exists", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //Window Closing Actions
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Window Opening Actions
        private void WMA5_Load(object sender, EventArgs e)
        {
            // Created first because IncomingDataThread reads _advanced.Visible for every line it
            // receives.
            _advanced = new WMA5_Advanced(this);

            // Filling the history keeps FindResponse from concatenating null entries. The
            // load-time stamps are older than any later command, so these slots never count as
            // replies.
            for (int i = 0; i < buffer_length; i++)
            {
                ResponseHistory_Cmd[i] = "";
                ResponseHistory_Timestamp[i] = DateTime.Now;
            }

            //Legend
            min_CO2 = GAS.Properties.Settings.Default.minCO2_WMA5;
            max_CO2 = GAS.Properties.Settings.Default.maxCO2_WMA5;
            min_H2O = GAS.Properties.Settings.Default.minH2O_WMA5;
            max_H2O = GAS.Properties.Settings.Default.maxH2O_WMA5;
            min_O2 = GAS.Properties.Settings.Default.minO2_WMA5;
            max_O2 = GAS.Properties.Settings.Default.maxO2_WMA5;
            min_Flow = GAS.Properties.Settings.Default.minFlow_WMA5;
            max_Flow = GAS.Properties.Settings.Default.maxFlow_WMA5;
            min_Aux = GAS.Properties.Settings.Default.minAux_WMA5;
            max_Aux = GAS.Properties.Settings.Default.maxAux_WMA5;
            min_Temp = GAS.Properties.Settings.Default.minTemp_WMA5;
            max_Temp = GAS.Properties.Settings.Default.maxTemp_WMA5;
            min_Press = GAS.Properties.Settings.Default.minPress_WMA5;
            max_Press = GAS.Properties.Settings.Default.maxPress_WMA5;
            // chart1_MouseDown reads each legend row's Tag to learn which series was clicked. Rows
            // are in the same order as the parameters enum.
            chart1.Legends["Legend1"].CustomItems[0].Tag = chart1.Series["CO2"];
            chart1.Legends["Legend1"].CustomItems[1].Tag = chart1.Series["H2O"];
            chart1.Legends["Legend1"].CustomItems[2].Tag = chart1.Series["O2"];
            chart1.Legends["Legend1"].CustomItems[3].Tag = chart1.Series["Flow Rate"];
            chart1.Legends["Legend1"].CustomItems[4].Tag = chart1.Series["Aux Voltage"];
            chart1.Legends["Legend1"].CustomItems[5].Tag = chart1.Series["H2O Sensor"];
            chart1.Legends["Legend1"].CustomItems[6].Tag = chart1.Series["Air Pressure"];
            // The CO2 row is highlighted because CO2 is the only series the designer leaves
            // enabled.
            chart1.Legends["Legend1"].CustomItems[0].Cells[0].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[0].Cells[1].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[0].Cells[2].BackColor = System.Drawing.Color.Yellow;
            chart1.Legends["Legend1"].CustomItems[0].Cells[3].BackColor = System.Drawing.Color.Yellow;
            seriesDisplayed = "CO2";
            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2);
            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2);
            chart1.ChartAreas["Default"].AxisY.Title = "CO2 (ppm)";
            chart1.Legends["Legend1"].HeaderSeparator = LegendSeparatorStyle.Line;
            chart1.Legends["Legend1"].HeaderSeparatorColor = Color.Gray;
            // Column 2 of each legend row shows the minimum and column 3 the maximum.
            chart1.Legends["Legend1"].CustomItems[0].Cells[2].Text = min_CO2;
            chart1.Legends["Legend1"].CustomItems[1].Cells[2].Text = min_H2O;
            chart1.Legends["Legend1"].CustomItems[2].Cells[2].Text = min_O2;
            chart1.Legends["Legend1"].CustomItems[3].Cells[2].Text = min_Flow;
            chart1.Legends["Legend1"].CustomItems[4].Cells[2].Text = min_Aux;
            chart1.Legends["Legend1"].CustomItems[5].Cells[2].Text = min_Temp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[2].Text = min_Press;
            chart1.Legends["Legend1"].CustomItems[0].Cells[3].Text = max_CO2;
            chart1.Legends["Legend1"].CustomItems[1].Cells[3].Text = max_H2O;
            chart1.Legends["Legend1"].CustomItems[2].Cells[3].Text = max_O2;
            chart1.Legends["Legend1"].CustomItems[3].Cells[3].Text = max_Flow;
            chart1.Legends["Legend1"].CustomItems[4].Cells[3].Text = max_Aux;
            chart1.Legends["Legend1"].CustomItems[5].Cells[3].Text = max_Temp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[3].Text = max_Press;

            // Lets the user zoom the time axis with a scroll bar drawn inside the plot area.
            chart1.ChartAreas["Default"].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas["Default"].AxisX.ScrollBar.IsPositionedInside = true;
            chart1.ResetAutoValues();

            File.AppendAllText(ErrLogFilePath, "*****WMA5_Load(): WMA-5 window opened.\r\n");
        }

        //GUI AddNewPoint Thread
        private void AddDataThreadLoop()
        {
            // Runs on its own thread. Each tick draws one point through chart1.Invoke and then
            // sleeps 1 s. graphCnt counts consecutive ticks in which dataCnt did not change.
            // Example: if data stops after tick 10, graphCnt reaches 30 at tick 40 and the loop
            // exits.
            try
            {
                do
                {
                    // Invoke blocks until the UI thread has run every AddData subscribed to
                    // addDataDel.
                    chart1.Invoke(addDataDel);
                    Thread.Sleep(1000);

                    // Any receive event between two ticks changes dataCnt and restarts the idle
                    // count.
                    if (dataCntOld == dataCnt)
                    {
                        graphCnt++;
                    }
                    else
                    {
                        graphCnt = 0;
                    }
                    dataCntOld = dataCnt;
                }
                while (graphCnt != 30);

                // After 30 idle ticks the window is put into a disconnected state: the advanced
                // view closes, three buttons are flattened, recolored and disabled, the user is
                // told, and the port is closed. Each step runs on the UI thread through Invoke.
                if (_advanced.Enabled)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        _advanced.Close();
                    });
                }
                Invoke((MethodInvoker)delegate
                {
                    Record_Btn.FlatStyle = FlatStyle.Flat;
                });
                Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.FlatStyle = FlatStyle.Flat;
                });
                Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.FlatStyle = FlatStyle.Flat;
                });
                Invoke((MethodInvoker)delegate
                {
                    Record_Btn.BackColor = Color.SteelBlue;
                });
                Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.BackColor = Color.SteelBlue;
                });
                Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.BackColor = Color.SteelBlue;
                });
                Invoke((MethodInvoker)delegate
                {
                    Record_Btn.Enabled = false;
                });
                Invoke((MethodInvoker)delegate
                {
                    Adv_Btn.Enabled = false;
                });
                Invoke((MethodInvoker)delegate
                {
                    Connect_Btn.Enabled = false;
                });

                // Both counters are reset so that a later thread starts a fresh idle count.
                graphCnt = 0;
                dataCnt = 0;
                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show("WMA-5 has been disconnected.\n\nPlease follow these steps:\n" +
                    "    1) Close the WMA-5 window or the entire GAS software window.\n" +
                    "    2) Confirm that there is a physical connection between the WMA-5\n" +
                    "         and the computer through USB.\n" +
                    "    3) Open a new WMA-5 window from the Choose Device menu.\n" +
                    "    4) Select the Connect button to get WMA-5 devices available.",
                    "WMA-5 has been disconnected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                });

                Invoke((MethodInvoker)delegate
                {
                    File.AppendAllText(ErrLogFilePath, "AddDataThreadLoop(): " + serialPortWMA5.PortName + " WMA-5: No data seen for 30 seconds, force disconnect.\r\n");
                });

                Invoke((MethodInvoker)delegate
                {
                    // Runs on the UI thread because it may show a message box from EndRecording.
                    ActionsOnDisconnect();
                });
            }
            catch
            {
                // Any exception ends this thread after a half-second pause, for example an Invoke
                // that fails once the window is gone.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Wrapper whose signature matches AddDataDelegate.
        /// </summary>
        public void AddData()
        {
            AddNewPoint();
        }

        //Adds New Point to each Parameter's Graph Data
        public void AddNewPoint()
        {
            // At most 2100 points are kept per series; graphWidth is the count left after a trim.
            int numToShow = 2100;
            int graphWidth = numToShow - 1;

            // While the analyzer reports Z or W status, every reading is plotted as zero instead
            // of the last M2 value.
            if (zFlag || wFlag)
            {
                CO2 = "0";
                H2O = "0";
                O2 = "0";
                FlowRate = "0";
                Aux = "0";
                H2OSensor = "0";
                AirPressure = "0";
                Error = "0";
            }

            foreach (Series series in chart1.Series)
            {
                chart1.Series[(int)parameters.CO2].Points.AddXY(pointIndex + 1, CO2);
                chart1.Series[(int)parameters.H2O].Points.AddXY(pointIndex + 1, H2O);
                chart1.Series[(int)parameters.O2].Points.AddXY(pointIndex + 1, O2);
                chart1.Series[(int)parameters.Flow].Points.AddXY(pointIndex + 1, FlowRate);
                chart1.Series[(int)parameters.Aux].Points.AddXY(pointIndex + 1, Aux);
                chart1.Series[(int)parameters.Temp].Points.AddXY(pointIndex + 1, H2OSensor);
                chart1.Series[(int)parameters.Press].Points.AddXY(pointIndex + 1, AirPressure);
            }
            // The X value advances by one per call, so one point per series per tick shares the
            // same X.
            pointIndex++;

            // Once the first series holds more than 2100 points, the oldest are removed until 2099
            // remain, and the X axis is set to a 300-unit window. Example: pointIndex 2500 gives
            // Minimum 2500 - 2099/7 = 2500 - 299 = 2201 (integer division) and Maximum 2201 +
            // 2100/7 = 2501.
            while (chart1.Series[0].Points.Count > numToShow)
            {
                while (chart1.Series[0].Points.Count > graphWidth)
                {
                    chart1.Series[(int)parameters.CO2].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.H2O].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.O2].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Flow].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Aux].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Temp].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Press].Points.RemoveAt(0);
                }

                chart1.ChartAreas["Default"].AxisX.Minimum = pointIndex - (graphWidth) / 7;
                chart1.ChartAreas["Default"].AxisX.Maximum = chart1.ChartAreas["Default"].AxisX.Minimum
                    + numToShow / 7;
            }

            // Forces a repaint with the new points and axis window.
            chart1.Invalidate();
        }

        /// <summary>
        /// Full connect sequence: wait for send and receive work to finish, close any open port,
        /// let the user pick an analyzer, and on success enable the controls, show the serial
        /// number, start a log file and turn on printing.
        /// </summary>
        private void Start_Stream()
        {
            // Wait for send and incoming data threads to finish (if last device not disconnected).
            do { }
            while (RxThreadRunning || TxThreadRunning);
            // Printing stays off during probing so that probe replies are not parsed into the
            // table.
            PrintFlag = false;

            ActionsOnDisconnect();
            // PickDevice blocks the UI thread while it probes each port, at least a second per
            // port, so the wait cursor is shown.
            Cursor = Cursors.WaitCursor;
            PickDevice();
            Cursor = Cursors.Default;

            // Only a real port choice leads to connect actions; "null" means the dialog was not
            // used or nothing was found.
            if (SelectedPort != "null")
            {
                ActionsOnConnect();
                // From the chosen port's entry: sn_response holds the analyzer probed last.
                SerialNumber = AvailableDevices.Find(d => d.StartsWith(SelectedPort + " - ")).Substring((SelectedPort + " - ").Length);
                label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 20, FontStyle.Bold);
                // Relies on the serial number holding at least 9 characters. It shows the five
                // characters after the leading "WMA5" prefix.
                label12.Text = "WMA-5 SN:" + SerialNumber.Substring(4, 5) + " " + SelectedPort;

                // BeginLogging names the log file after SerialNumber, so it must run after
                // SerialNumber is set.
                Thread.Sleep(100);
                BeginLogging();
                PrintFlag = true;
            }

            // PickDevice sets BreakFlag before it disconnects on a failed search.
            if (BreakFlag)
            {
                ActionsOnDisconnect();
                return;
            }

            // Empties the reply history so that probe replies are not mixed with streamed data,
            // and clears BreakFlag.
            ClearBuffers();
        }

        /// <summary>
        /// Scans every port whose name contains "COM". Each one is opened and sent a version query,
        /// and ports that answer with "WMA5" are listed. The user then chooses through
        /// WMA5_PickDevice, the last probed port is closed, the chosen one is reopened, and echo
        /// and auto-text setup commands are sent.
        /// </summary>
        private void PickDevice()
        {
            //Set Up Serial Port for User Selection
            SelectedPort = "null";
            string[] allportnames = SerialPort.GetPortNames();
            // With no ports at all, SelectedPort stays "null" and Start_Stream skips connect
            // actions.
            if (allportnames == null || allportnames.Length == 0)
            {
                MessageBox.Show("No COM ports available. Please ensure device is connected and " +
                    "not in use by another process.", "No COM Ports Available", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Cleared so that the list reflects only this scan.
                AvailableDevices.Clear();
                // Short pause before probing begins.
                Thread.Sleep(500);

                //Display Available Ports
                foreach (string port in allportnames)
                {
                    // The previous port must be closed before PortName is changed, because
                    // SerialPort refuses a new PortName while it is open.
                    if (serialPortWMA5.IsOpen)
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortWMA5.PortName +
                            " is open. Attempting to close.\r\n");
                        try
                        {
                            serialPortWMA5.Close();
                        }
                        catch (Exception)
                        {
                            File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                                serialPortWMA5.PortName + " is unabled to be closed.\r\n");
                        }
                        File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                            serialPortWMA5.PortName + " has been closed successfully.\r\n");
                        Thread.Sleep(100);
                    }

                    //Add Available COM Port
                    if (port.Contains("COM"))
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): Found " + port + 
                            " available.\r\n");
                        // The shared serialPortWMA5 object is reused for every probe; only one
                        // port is open at a time.
                        serialPortWMA5.PortName = port;
                        try
                        {
                            serialPortWMA5.Open();
                        }
                        catch (Exception)
                        {
                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " is unable" +
                                " to be opened.\r\n");
                        }
                        // A port that failed to open, for example because another process holds
                        // it, is skipped without a probe.
                        if (serialPortWMA5.IsOpen)
                        {
                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " has been " +
                                "opened.\r\n");

                            //Handshake with Device at Port to Determine Type
                            if (FindResponse("\rV\r", "WMA5", 1000))
                            {
                                // Entry text "<port> - <nine-character serial>" is what
                                // Start_Stream later splits on " - ".
                                AvailableDevices.Add(port + " - " + sn_response);
                                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port +
                                    " is connected to an WMA-5.\r\n");
                            }
                            else
                            {
                                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port +
                                    " is not connected to an WMA-5.\r\n");
                            }

                        }
                    }
                    else
                    {
                        continue;
                    }
                }

                // The chooser dialog appears only when at least one analyzer answered.
                if (AvailableDevices.Count > 0)
                {
                    //Prompt User to View Available Devices
                    using (Form chooseDeviceForm = new WMA5_PickDevice(this))
                    {
                        // SelectedPort is read after this modal dialog closes; PickDevice left it
                        // as "null", so only a value set while the dialog is open counts as a
                        // choice.
                        chooseDeviceForm.ShowDialog(this);

                        // Reset Connect Button
                        Connect_Btn.Enabled = false;
                        Connect_Btn.FlatStyle = FlatStyle.Flat;
                        Connect_Btn.BackColor = Color.SteelBlue;
                    }
                }
                else
                {
                    Invoke((MethodInvoker)delegate
                    {
                        Record_Btn.BackColor = Color.SteelBlue;
                    });
                    Invoke((MethodInvoker)delegate
                    {
                        Adv_Btn.BackColor = Color.SteelBlue;
                    });
                    Invoke((MethodInvoker)delegate
                    {
                        Connect_Btn.BackColor = Color.SteelBlue;
                    });
                    MessageBox.Show("No WMA-5s detected.\n\nPlease follow these steps:\n" +
                    "    1) Close the WMA-5 window or the entire GAS software window.\n" +
                    "    2) Confirm that there is a physical connection between the WMA-5\n" +
                    "         and the computer through USB.\n" +
                    "    3) Open a new WMA-5 window from the Choose Device menu.\n" +
                    "    4) Select the Connect button to get WMA-5 devices available.",
                    "No WMA-5s Detected", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): No WMA-5s have been detected" +
                        " (AvailableDevices.Count == 0).\r\n");

                    // Marks the failed search before the port is closed and the history cleared.
                    BreakFlag = true;
                    ActionsOnDisconnect();
                    return;
                }

                if (SelectedPort == "null")
                {
                    BreakFlag = true;
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): No WMA-5s have been detected" +
                        " (SelectedPort == null).\r\n");
                    ActionsOnDisconnect();
                    return;
                }

                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortWMA5.PortName +
                    " has been selected by the user from the list box.\r\n");

                // Wait for receiving and sending threads to finish.
                do { }
                while (RxThreadRunning || TxThreadRunning);
                // The last probed port may still be open, and it must be closed before PortName is
                // set to the chosen port.
                if (serialPortWMA5.IsOpen)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortWMA5.PortName +
                        " is open. Attempting to close.\r\n");
                    try
                    {
                        serialPortWMA5.Close();
                    }
                    catch (Exception)
                    {
                        File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                                serialPortWMA5.PortName + " is unabled to be closed.\r\n");
                    }
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                                serialPortWMA5.PortName + " has been closed successfully.\r\n");
                    Thread.Sleep(100);
                }

                // Reopens on the user's choice.
                serialPortWMA5.PortName = SelectedPort;
                //Open User-Selected WMA-5 Port
                try
                {
                    serialPortWMA5.Open();
                }
                catch (Exception)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortWMA5.PortName +
                    " is unable to be opened.\r\n");
                }
                // Setup commands are sent only if the chosen port actually opened.
                if (serialPortWMA5.IsOpen)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortWMA5.PortName +
                    " has been opened and ready to send setup commands to device.\r\n");

                    //Initial Device Parameter Setup
                    SendString("\rS,11,0\r");     //Disable Echo Mode
                    // Each 600 ms pause is longer than SendStringDelay, so the next SendString
                    // does not add its own wait.
                    Thread.Sleep(600);
                    SendString("\rS,10,2\r");     //Set to Auto-Text Mode
                    Thread.Sleep(600);
                    SendString("\rS,11,1\r");     //Enable Echo Mode
                    Thread.Sleep(600);
                }
            }
        }

        /// <summary>
        /// Sends a command, sleeps for the given time, then joins every history line stamped at or
        /// after the send time and looks for the query text. For "WMA5" it also keeps nine
        /// characters from the match in sn_response. Example: joined text "xWMA5abcde..." gives a
        /// match at index 1, success, and sn_response "WMA5abcde".
        /// </summary>
        private bool FindResponse(string send, string query, int sleep)
        {
            bool Success = false;
            // Taken before SendString, which may itself wait and send slowly, so replies that
            // arrive during the send still count.
            DateTime TimeofCmd = DateTime.Now;
            SendString(send);
            Thread.Sleep(sleep);
            string responseString = "";
            int index = buffer_length;

            // Walks the history from newest to oldest and keeps overwriting index, so it ends on
            // the oldest slot stamped at or after the command. Slot 0 is never tested because the
            // loop stops at i > 0. If no slot is new enough, index stays at buffer_length, the
            // next loop adds nothing and the search fails.
            for (int i = ResponseHistory_Timestamp.Length - 1; i > 0; i--)
            {
                if (ResponseHistory_Timestamp[i] >= TimeofCmd)
                {
                    index = i;
                }
            }
            // Lines are joined without separators, so a query split across two lines could still
            // match.
            for (int j = index; j < ResponseHistory_Cmd.Length; j++)
            {
                responseString += ResponseHistory_Cmd[j];
            }

            if (responseString.Contains(query))
            {
                int tempEntry = responseString.IndexOf(query);
                // A match at position 0 of the joined text is not counted as success.
                if (tempEntry != 0)
                {
                    if (query == "WMA5")
                    {
                        // Needs at least nine characters from the match onward, or Substring
                        // throws ArgumentOutOfRangeException.
                        sn_response = responseString.Substring(tempEntry, 9);
                    }
                    Success = true;
                }
            }
            return Success;
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It walks textBox3 one line break at a time
        /// from tbIndex, and on the tbLinestoDel-th break cuts everything up to and including it.
        /// Then it scrolls to the end and resets both counters. Example: with tbLinestoDel 50, the
        /// first 50 rows are removed.
        /// </summary>
        private void refreshText()
        {
            while ((tbIndex = textBox3.Text.IndexOf("\r\n", tbIndex)) != -1)
            {
                tbIndex += "\r\n".Length;
                tbSubCnt++;
                if(tbSubCnt == tbLinestoDel)
                {
                    textBox3.Text = textBox3.Text.Substring(tbIndex);
                    textBox3.SelectionStart = textBox3.TextLength;
                    textBox3.ScrollToCaret();
                    tbIndex = 0;
                    tbSubCnt = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread. The handler starts a worker and
        /// spins until it ends, so RxThreadRunning covers all processing of this event and
        /// ActionsOnDisconnect can wait on it.
        /// </summary>
        private void serialPortWMA5_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            RxThreadRunning = true;
            Thread newThread = new Thread(() => IncomingDataThread());
            newThread.Start();
            do { } while (newThread.IsAlive);
            RxThreadRunning = false;
        }

        /// <summary>
        /// Resetting TimeOfLastCommand makes the next SendString wait the full SendStringDelay.
        /// Timestamps are left as they are; only the texts are emptied.
        /// </summary>
        private void ClearBuffers()
        {
            TimeOfLastCommand = DateTime.Now;

            // Clear Command History
            for (int i = 0; i < buffer_length; i++)
            {
                ResponseHistory_Cmd[i] = "";
            }
            BreakFlag = false;
        }

        /// <summary>
        /// The four buttons are enabled only if the port is open. The connect note goes to
        /// whichever of the log and record files is active, and always to the error log.
        /// </summary>
        private void ActionsOnConnect()
        {
            // Re-enable Buttons
            if (serialPortWMA5.IsOpen)
            {
                SaveLog_Btn.Enabled = true;
                SaveLog_Btn.FlatStyle = FlatStyle.Standard;
                SaveLog_Btn.BackColor = Color.Linen;
                Record_Btn.Enabled = true;
                Record_Btn.FlatStyle = FlatStyle.Standard;
                Record_Btn.BackColor = Color.Linen;
                Adv_Btn.Enabled = true;
                Adv_Btn.FlatStyle = FlatStyle.Standard;
                Adv_Btn.BackColor = Color.Linen;
                Setting_Btn.Enabled = true;
                Setting_Btn.FlatStyle = FlatStyle.Standard;
                Setting_Btn.BackColor = Color.Linen;
            }
            ClearBuffers();
            if (LogFlag == true)
            {
                File.AppendAllText(LogFilePath, "---Successfully connected to WMA-5\r\n");
            }
            if (RecordFlag == true)
            {
                File.AppendAllText(RecordFilePath, "---Successfully connected to WMA-5\r\n");
            }
            File.AppendAllText(ErrLogFilePath, "---ActionsOnConnect():" +
                                    serialPortWMA5.PortName + " is successfully connected to WMA-5\r\n");
        }

        //Disconnect Actions
        public void ActionsOnDisconnect()
        {
            // Wait for IncomingDataThread to finish.
            do { }
            while (RxThreadRunning || TxThreadRunning);

            // Closes the port, marks the disconnect in any active log or record file, ends logging
            // and recording, and clears the history.
            if (serialPortWMA5.IsOpen)
            {
                File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                            serialPortWMA5.PortName + " is open. Attempting to close.\r\n");
                try
                {
                    serialPortWMA5.Close();
                }
                catch (Exception)
                {
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " +
                                serialPortWMA5.PortName + " is unabled to be closed.\r\n");
                }
                Thread.Sleep(100);

                // The disconnect marker is written before EndLogging and EndRecording clear the
                // flags, so it still lands in the files.
                if (LogFlag == true)
                {
                    File.AppendAllText(LogFilePath, "---Device Disconnected\r\n");
                }
                if (RecordFlag == true)
                {
                    File.AppendAllText(RecordFilePath, "---Device Disconnected\r\n");
                }
                File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" +
                                        serialPortWMA5.PortName + " has been closed successfully.\r\n");
            }
            else
            {
                File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" +
                                        serialPortWMA5.PortName + " has already been closed.\r\n");
            }
            if (LogFlag == true)
            {
                EndLogging();
            }
            // EndRecording shows a message box, so a disconnect during a recording always tells
            // the user where the file is.
            if (RecordFlag == true)
            {
                EndRecording();
            }

            ClearBuffers();
        }

        /// <summary>
        /// Appends new port text to RxString and splits it on '\r'. A trailing piece with no '\r'
        /// is kept for the next read. Example: "M2,a,...\rE,1" yields one full line and leaves
        /// "E,1" in RxString. When the text ends with '\r', the split leaves an empty last token;
        /// it enters the history but is skipped for the files and the raw view.
        /// </summary>
        private void IncomingDataThread()
        {
            // Counted before the line check, so even a partial read counts as activity for the
            // graph thread's idle check.
            dataCnt++;
            RxString += serialPortWMA5.ReadExisting();
            List<string> FullStrings = new List<string>();
            // With no carriage return yet, the text waits in RxString for the next event.
            if (!RxString.Contains("\r"))
            {
                return;
            }
            else
            {
                string[] StringToken = RxString.Split('\r');

                for (int i = 0; i < StringToken.Length; i++)
                {
                    FullStrings.Add(StringToken[i]);
                }
                if (!RxString.EndsWith("\r"))
                {
                    RxString = FullStrings[FullStrings.Count - 1];
                    FullStrings.RemoveAt(FullStrings.Count - 1);
                }
                else
                {
                    RxString = "";
                }
            }
            foreach (string tempString in FullStrings)
            {
                NewestFullResponse = tempString;
                // Every line from one read gets its own arrival time.
                TimeOfNewestResponse = DateTime.Now;
                string strMsg;
                DataRxFlag = true;

                // Shifts the whole history left by one, dropping the oldest slot, then puts this
                // line at the last index.
                for (int i = 0; i < ResponseHistory_Cmd.Length - 1; i++)
                {
                    ResponseHistory_Cmd[i] = ResponseHistory_Cmd[i + 1];
                    ResponseHistory_Timestamp[i] = ResponseHistory_Timestamp[i + 1];
                }
                ResponseHistory_Cmd[ResponseHistory_Cmd.Length - 1] = NewestFullResponse;
                ResponseHistory_Timestamp[ResponseHistory_Timestamp.Length - 1] = TimeOfNewestResponse;

                // Lines are parsed only when some output is on. Probe replies during PickDevice
                // still reach the history, because PrintFlag is off then.
                if (LogFlag || RecordFlag || PrintFlag)
                {
                    //Check Errors
                    if (NewestFullResponse.Contains("E,"))
                    {
                        // The text after the first comma must be a bare integer for Int32.Parse.
                        string stringError = NewestFullResponse.Substring(NewestFullResponse.IndexOf(",") + 1);
                        int ErrorUpdate = Int32.Parse(stringError);
                        switch (ErrorUpdate)
                        {
                            case 10: strMsg = "Low Zero"; break;
                            case 11: strMsg = "Low Alarm"; break;
                            case 12: strMsg = "High Alarm"; break;
                            case 13: strMsg = "Under Temp"; break;
                            case 14: strMsg = "Over Temp"; break;
                            case 15: strMsg = "Low Flow"; break;
                            case 16: strMsg = "IRGA Write"; break;
                            case 17: strMsg = "IRGA CRC"; break;
                            case 18: strMsg = "IRGA Range"; break;
                            case 19: strMsg = "CO2 limit"; break;
                            case 20: strMsg = "Time limit"; break;
                            case 21: strMsg = "Non Linear"; break;
                            case 22: strMsg = "End Process"; break;
                            case 23: strMsg = "Absorber used"; break;
                            case 24: strMsg = "Zero 2 min"; break;
                            case 25: strMsg = "Zero 1 min"; break;
                            case 26: strMsg = "IRGA DigiPot"; break;
                            case 27: strMsg = "Record Saved"; break;
                            case 30: strMsg = "Unknown CMD"; break;
                            case 31: strMsg = "Invalid Format"; break;
                            case 32: strMsg = "Invalid Param"; break;
                            case 33: strMsg = "Low Limit"; break;
                            case 34: strMsg = "High Limit"; break;
                            case 37: strMsg = "No PLC3"; break;
                            case 38: strMsg = "No PLC"; break;
                            case 50: strMsg = "No Memory"; break;
                            case 51: strMsg = "Memory CF"; break;
                            case 52: strMsg = "Bad Record"; break;
                            case 53: strMsg = "Memory Full"; break;
                            case 54: strMsg = "Memory FI"; break;
                            case 55: strMsg = "Memory RO"; break;
                            case 56: strMsg = "File Open"; break;
                            case 57: strMsg = "Memory NE"; break;
                            case 58: strMsg = "Memory FN"; break;
                            case 60: strMsg = "Memory NU"; break;
                            case 61: strMsg = "Mem Detected"; break;
                            case 62: strMsg = "Mem Removed"; break;
                            case 63: strMsg = "Vdrive Buffer"; break;
                            default: strMsg = ""; break;
                        }
                        // Codes without a case give an empty message, which clears the status box
                        // to a blank line.
                        if (PrintFlag)
                        {
                            // BeginInvoke queues the update without waiting; strMsg is captured by
                            // the delegate.
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox1.Text = strMsg + Environment.NewLine;
                            }));
                        }
                    }
                    else if (NewestFullResponse.Contains("M2"))
                    {
                        string[] data = NewestFullResponse.Split(',');
                        // An M2 line needs nine comma-separated fields: the tag, seven readings
                        // and an error code. A shorter line is skipped, and the lines after it
                        // from the same read are still processed.
                        if (data.Length < 9)
                        {
                            continue;
                        }

                        // Field order is CO2, H2O, O2, flow, aux voltage, H2O temperature, air
                        // pressure, error. AddNewPoint plots these in the same order. The table
                        // cells below read this line's own fields: the UI thread runs them later,
                        // when the shared ones may hold a later line's.
                        CO2 = data[1];
                        H2O = data[2];
                        O2 = data[3];
                        FlowRate = data[4];
                        Aux = data[5];
                        H2OSensor = data[6];
                        AirPressure = data[7];
                        Error = data[8];

                        // Each field is queued by its own BeginInvoke. The UI thread runs them in
                        // order, so a row ends with "\r\n" after seven tab-separated values.
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[1] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[2] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[3] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[4] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[5] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[6] + "\t");
                            }));
                        }
                        if (PrintFlag)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox3.AppendText(data[7] + "\r\n");
                            }));
                        }
                        // A data line ends any Z or W zero-plotting in AddNewPoint.
                        zFlag = false;
                        wFlag = false;

                        // With tbMaxLength 200 and tbLinestoDel 50, row 201 queues a trim and
                        // drops tbCnt to 151, so later trims happen every 50 rows.
                        tbCnt++;

                        //Maintain Proper Length for Output Window
                        if (tbCnt > tbMaxLength)
                        {
                            if (PrintFlag)
                            {
                                this.BeginInvoke(new MethodInvoker(delegate
                                {
                                    refreshText();
                                }));
                            }
                            tbCnt -= tbLinestoDel;
                        }

                        // The error field must parse as an integer; a zero clears the status box.
                        if (Int32.Parse(Error) == 0)
                        {
                            if (PrintFlag)
                            {
                                this.BeginInvoke(new MethodInvoker(delegate
                                {
                                    textBox1.Text = "";     //Clear Error Window if Error == 0
                                }));
                            }
                        }
                    }
                    else if (NewestFullResponse.Contains("WMA5"))
                    {
                        // A WMA5 identification line clears the stored serial number here.
                        // Start_Stream sets it again from the chosen entry.
                        SerialNumber = "";
                        zFlag = false;
                        wFlag = false;
                    }
                    else if (NewestFullResponse.Contains("Z,") || NewestFullResponse.Contains("W,"))
                    {
                        // Each flag is set from its own test, so a line that holds both texts sets
                        // both.
                        zFlag = NewestFullResponse.Contains("Z,");
                        wFlag = NewestFullResponse.Contains("W,");
                        if (PrintFlag)
                        {
                            // Copied to a local so that the queued update shows this line even
                            // after NewestFullResponse has moved on.
                            string status = NewestFullResponse;
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                textBox1.Text = status + Environment.NewLine;
                            }));
                        }
                    }
                }
                // Cleared after parsing and before file output.
                DataRxFlag = false;

                // Raw String Output
                if (PrintFlag && _advanced.Visible && NewestFullResponse != "")
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        _advanced.Append(NewestFullResponse + Environment.NewLine);
                    }));
                }

                // Write response to LogFile
                if (LogFlag)
                {
                    // LogLock spins until no other writer holds the log; SaveLog_Btn_Click holds
                    // it while it swaps files.
                    LogLock();
                    if (NewestFullResponse.Length != 0)
                    {
                        // Each row is the arrival time in DateTime's default text form, then ",
                        // ", then the raw line.
                        File.AppendAllText(LogFilePath, TimeOfNewestResponse + ",   " +
                        NewestFullResponse + Environment.NewLine);
                    }
                    LogUnlock();
                }

                // Write response to RecordFile
                if (RecordFlag)
                {
                    RecLock();
                    if (NewestFullResponse.Length != 0)
                    {
                        File.AppendAllText(RecordFilePath, TimeOfNewestResponse + ",   " +
                        NewestFullResponse + Environment.NewLine);
                    }
                    RecUnlock();
                }
            }
        }

        /// <summary>
        /// Writes only the first char of the array and stamps TimeOfLastCommand. TxThreadRunning
        /// marks the write so that other code can wait on it.
        /// </summary>
        private void SendCommand(char[] Outgoing)
        {
            TxThreadRunning = true;
            serialPortWMA5.Write(Outgoing, 0, 1);
            TimeOfLastCommand = DateTime.Now;
            TxThreadRunning = false;
        }

        /// <summary>
        /// Waits for any other SendString to finish and for SendStringDelay to pass since the last
        /// byte, logs the command, then sends one char at a time with at least 50 ms before each.
        /// Example: "\rS,11,0\r" has 8 chars, so at least 400 ms of sleeps.
        /// </summary>
        public void SendString(string output)
        {
            do { } while (SendStringFlag);
            TimeSpan SendStringTimer = DateTime.Now - TimeOfLastCommand;
            if (SendStringTimer.TotalMilliseconds < SendStringDelay)
            {
                Thread.Sleep((int)(SendStringDelay - SendStringTimer.TotalMilliseconds));
            }

            File.AppendAllText(ErrLogFilePath, "SendString(): " + serialPortWMA5.PortName +
                " sending command " + output + ".\r\n");

            SendStringFlag = true;
            char[] toSend = new char[1];
            for (int i = 0; i < output.Length; i++)
            {
                Thread.Sleep(50);
                toSend[0] = output[i];
                do { } while (TxThreadRunning);
                SendCommand(toSend);
            }
            SendStringFlag = false;
        }

        //Proper Log File Locking by Using Flag
        private void LogLock()
        {
            lock (FlagLock)
            {
                do { }
                while (OutputFlag);
                OutputFlag = true;
            }
        }

        /// <summary>
        /// A plain volatile write releases the flag; no lock is taken.
        /// </summary>
        private void LogUnlock()
        {
            OutputFlag = false;
        }

        //Begin Logging Actions
        private void BeginLogging()
        {
            //Naming and Location
            LogFlag = true;
            // Log files are named "Log-<serial>.txt" in the GAS folder. On a name clash a number
            // is appended, and on later clashes the previous number is replaced. dashCount is not
            // reset between passes. Example with serial S: "Log-S" has 1 dash and becomes
            // "Log-S-1"; next pass counts 1+2=3 > 1, strips "-1" and gives "Log-S-2".
            string tempFileName = "Log-" + SerialNumber;
            string tempFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\" + tempFileName + ".txt";
            int addNumberTo = 0;
            int dashCount = 0;
            while (File.Exists(tempFilePath))
            {
                addNumberTo++;
                foreach (char c in tempFileName)
                {
                    if (c == '-') { dashCount++; }
                }
                if (dashCount > 1)
                {
                    tempFileName = tempFileName.Substring(0, tempFileName.LastIndexOf("-"));
                }
                tempFileName = tempFileName + "-" + addNumberTo.ToString();
                tempFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\GAS\\" + tempFileName + ".txt";
            }
            LogFileName = tempFileName;
            LogFilePath = tempFilePath;

            //Append Log File with Header
            File.WriteAllText(LogFilePath, "BEGIN LOG" + "\r\n" + "\r\n" + "DATE/TIME, DATA FORMAT, CO2, H2O, O2," +
                " FLOW RATE, AUX VOLTAGE, H2O TEMP, AIR PRESSURE, SYSTEM ERROR" + "\r\n");
        }

        /// <summary>
        /// Only stops appending; the file stays on disk at LogFilePath.
        /// </summary>
        private void EndLogging()
        {
            //Stop Logging
            LogFlag = false;
        }

        //Proper Log File Locking by Using Flag
        private void RecLock()
        {
            // Same one-step test and set as LogLock, for the record file.
            lock (FlagLock)
            {
                do { }
                while (RecOutputFlag);
                RecOutputFlag = true;
            }
        }

        private void RecUnlock()
        {
            RecOutputFlag = false;
        }
        /// <summary>
        /// RecordFilePath must already be set; Record_Btn_Click sets it from the dialog first.
        /// </summary>
        private void BeginRecording()
        {
            RecordFlag = true;

            //Append Log File with Header
            File.WriteAllText(RecordFilePath, "BEGIN RECORD" + "\r\n" + "\r\n" + "DATE/TIME, DATA FORMAT, CO2, H2O, O2," +
                " FLOW RATE, AUX VOLTAGE, H2O TEMP, AIR PRESSURE, SYSTEM ERROR" + "\r\n");
        }

        private void EndRecording()
        {
            // The flag is cleared first, so later receive passes skip the record file before "END
            // RECORD" is appended.
            RecordFlag = false;
            MessageBox.Show("Recording has been stopped by user. \nThe file is located at: " +
            RecordFilePath, "WMA-5 Recording Stopped", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            File.AppendAllText(RecordFilePath, "\r\n" + "END RECORD" + "\r\n");
        }

        public void updateLegend()
        {
            chart1.Legends["Legend1"].CustomItems[0].Cells[2].Text = min_CO2;
            chart1.Legends["Legend1"].CustomItems[1].Cells[2].Text = min_H2O;
            chart1.Legends["Legend1"].CustomItems[2].Cells[2].Text = min_O2;
            chart1.Legends["Legend1"].CustomItems[3].Cells[2].Text = min_Flow;
            chart1.Legends["Legend1"].CustomItems[4].Cells[2].Text = min_Aux;
            chart1.Legends["Legend1"].CustomItems[5].Cells[2].Text = min_Temp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[2].Text = min_Press;
            chart1.Legends["Legend1"].CustomItems[0].Cells[3].Text = max_CO2;
            chart1.Legends["Legend1"].CustomItems[1].Cells[3].Text = max_H2O;
            chart1.Legends["Legend1"].CustomItems[2].Cells[3].Text = max_O2;
            chart1.Legends["Legend1"].CustomItems[3].Cells[3].Text = max_Flow;
            chart1.Legends["Legend1"].CustomItems[4].Cells[3].Text = max_Aux;
            chart1.Legends["Legend1"].CustomItems[5].Cells[3].Text = max_Temp;
            chart1.Legends["Legend1"].CustomItems[6].Cells[3].Text = max_Press;

            // seriesDisplayed uses the short keys set in chart1_MouseDown, not the chart's series
            // names.
            if (seriesDisplayed == "CO2")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2);
            }
            else if (seriesDisplayed == "H2O")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2O);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2O);
            }
            else if (seriesDisplayed == "O2")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_O2);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_O2);
            }
            else if (seriesDisplayed == "Flow")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Flow);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Flow);
            }
            else if (seriesDisplayed == "Aux")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Aux);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Aux);
            }
            else if (seriesDisplayed == "Temp")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Temp);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Temp);
            }
            else if (seriesDisplayed == "Press")
            {
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Press);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Press);
            }

            GAS.Properties.Settings.Default.minCO2_WMA5 = min_CO2;
            GAS.Properties.Settings.Default.minH2O_WMA5 = min_H2O;
            GAS.Properties.Settings.Default.minO2_WMA5 = min_O2;
            GAS.Properties.Settings.Default.minFlow_WMA5 = min_Flow;
            GAS.Properties.Settings.Default.minAux_WMA5 = min_Aux;
            GAS.Properties.Settings.Default.minTemp_WMA5 = min_Temp;
            GAS.Properties.Settings.Default.minPress_WMA5 = min_Press;
            GAS.Properties.Settings.Default.maxCO2_WMA5 = max_CO2;
            GAS.Properties.Settings.Default.maxH2O_WMA5 = max_H2O;
            GAS.Properties.Settings.Default.maxO2_WMA5 = max_O2;
            GAS.Properties.Settings.Default.maxFlow_WMA5 = max_Flow;
            GAS.Properties.Settings.Default.maxAux_WMA5 = max_Aux;
            GAS.Properties.Settings.Default.maxTemp_WMA5 = max_Temp;
            GAS.Properties.Settings.Default.maxPress_WMA5 = max_Press;
            GAS.Properties.Settings.Default.Save();
        }


        private void WMA5_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before the disconnect, which waits for send and receive work and closes the port
            // and any files.
            BreakFlag = true;
            File.AppendAllText(ErrLogFilePath, "WMA5_FormClosing(): Calling ActionsOnDisconnect().\r\n");

            ActionsOnDisconnect();

            File.AppendAllText(ErrLogFilePath, "WMA5_FormClosing(): WMA-5 window closed.\r\n");
        }


        #region "Buttons"
        //Record Button
        private void Record_Btn_Click(object sender, EventArgs e)
        {
            // The same dialog setup serves start and stop, though only start shows it.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.
                SpecialFolder.Personal) + "\\GAS\\";
            saveFileDialog.Title = "Save Record File";
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            // The button text holds the recording state: "Start Record" opens a file, and "Stop
            // Record" ends it.
            if (Record_Btn.Text == "Start Record")
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Record_Btn.Text = "Stop Record";
                    RecordFilePath = saveFileDialog.FileName;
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

        //Connect Button - Default and Advanced ON
        private void Connect_Btn_Click(object sender, EventArgs e)
        {
            // Start_Stream runs only when BreakFlag is false.
            if (!BreakFlag)
            {
                File.AppendAllText(ErrLogFilePath, "Connect_Btn_Click():" + serialPortWMA5.PortName +
                " Connect button selected by user - Start_Stream().\r\n");
                Start_Stream();
            }
            // A graph thread starts only after a port was chosen; "null" means the connect did not
            // succeed.
            if (SelectedPort != "null")
            {
                // A new graph thread is created on each connect. It adds another AddData
                // subscription to addDataDel.
                //Begin Initial Graph Behavior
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

        //Automatic Log Button - 
        private void SaveLog_Btn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.
                SpecialFolder.Personal) + "\\GAS\\";
            saveFileDialog.Title = "Save Log File";
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A target that exists is overwritten, as the dialog asked. The live log is then
                // ended, deleted and started again, so a fresh log file begins after each save.
                // The log lock keeps receive threads from appending meanwhile.
                LogLock();
                try
                {
                    // With overwrite set to true, File.Copy replaces an existing target file.
                    File.Copy(LogFilePath, saveFileDialog.FileName, true);
                    EndLogging();
                    File.Delete(LogFilePath);
                    BeginLogging();
                }
                finally { LogUnlock(); }
            }
        }

        //Chart Legend - Interactive Legend
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest finds the legend row under the mouse; its Tag was set to a Series in
            // WMA5_Load. All rows are un-highlighted and all series disabled, then the clicked
            // series alone is enabled, highlighted, titled and given its stored Y range.
            HitTestResult r = chart1.HitTest(e.X, e.Y);

            if ((r != null) && (r.Object != null) && (r.Object is LegendItem))
            {
                LegendItem item = (LegendItem)r.Object;
                Series series = (Series)item.Tag;

                if (series != null)
                {
                    chart1.Legends["Legend1"].CustomItems[0].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[0].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[1].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[2].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[3].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[4].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[5].Cells[3].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[0].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[1].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[2].BackColor = Color.Transparent;
                    chart1.Legends["Legend1"].CustomItems[6].Cells[3].BackColor = Color.Transparent;
                    chart1.Series["CO2"].Enabled = false;
                    chart1.Series["H2O"].Enabled = false;
                    chart1.Series["O2"].Enabled = false;
                    chart1.Series["Flow Rate"].Enabled = false;
                    chart1.Series["Aux Voltage"].Enabled = false;
                    chart1.Series["H2O Sensor"].Enabled = false;
                    chart1.Series["Air Pressure"].Enabled = false;
                    // Series names here are the designer names, such as "Flow Rate" and "H2O
                    // Sensor"; each is mapped to the short key that updateLegend tests.
                    if (series.Name == "CO2")
                    {
                        seriesDisplayed = "CO2";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2);
                        chart1.ChartAreas["Default"].AxisY.Title = "CO2 (ppm)";
                        chart1.Legends["Legend1"].CustomItems[0].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[0].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "H2O")
                    {
                        seriesDisplayed = "H2O";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2O);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2O);
                        chart1.ChartAreas["Default"].AxisY.Title = "H2O (mb)";
                        chart1.Legends["Legend1"].CustomItems[1].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[1].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "O2")
                    {
                        seriesDisplayed = "O2";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_O2);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_O2);
                        chart1.ChartAreas["Default"].AxisY.Title = "O2 (%)";
                        chart1.Legends["Legend1"].CustomItems[2].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[2].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "Flow Rate")
                    {
                        seriesDisplayed = "Flow";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Flow);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Flow);
                        chart1.ChartAreas["Default"].AxisY.Title = "Flow Rate (cc/min)";
                        chart1.Legends["Legend1"].CustomItems[3].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[3].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "Aux Voltage")
                    {
                        seriesDisplayed = "Aux";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Aux);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Aux);
                        chart1.ChartAreas["Default"].AxisY.Title = "Aux (volts)";
                        chart1.Legends["Legend1"].CustomItems[4].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[4].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "H2O Sensor")
                    {
                        seriesDisplayed = "Temp";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Temp);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Temp);
                        chart1.ChartAreas["Default"].AxisY.Title = "H2O Temp (°C)";
                        chart1.Legends["Legend1"].CustomItems[5].Cells[0].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[1].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[2].BackColor = System.Drawing.Color.Yellow;
                        chart1.Legends["Legend1"].CustomItems[5].Cells[3].BackColor = System.Drawing.Color.Yellow;
                        series.Enabled = true;
                    }
                    else if (series.Name == "Air Pressure")
                    {
                        seriesDisplayed = "Press";
                        chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Press);
                        chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Press);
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

        //Advanced Button
        private void Adv_Btn_Click(object sender, EventArgs e)
        {
            // The same instance from WMA5_Load is reused. Closing a form shown with ShowDialog
            // hides it instead of disposing it, so it can be shown again.
            _advanced.ShowDialog();
        }

        //Help Button
        private void Help_Btn_Click(object sender, EventArgs e)
        {
            // The help window is disposed as soon as its dialog closes.
            using (Form helpForm = new Help())
            {
                helpForm.ShowDialog(this);
            }
        }

        //Settings Button
        private void Setting_Btn_Click(object sender, EventArgs e)
        {
            // The settings window receives this form and is disposed when its dialog closes.
            using (Form WMA5SettingsForm = new WMA5_Settings(this))
            {
                WMA5SettingsForm.ShowDialog(this);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the serial port so that Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SerialPort serialPortWMA5;
        private TextBox textBox3;
        private Chart chart1;
        private Button Connect_Btn;
        private Button Record_Btn;
        private Button SaveLog_Btn;
        private Label label12;
        private SaveFileDialog saveFileDialog1;
        private Label label13;
        private Button Adv_Btn;
        private SaveFileDialog saveFileDialog2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private PictureBox pictureBox1;
        private Button Setting_Btn;
        private Button Help_Btn;
        private TextBox textBox1;

        /// <summary>
        /// Builds all controls. The serial port runs at 19200 baud with DataReceived wired to this
        /// form. Seven line series are added in enum order, with only CO2 enabled, and the X axis
        /// starts at 0..300 to match AddNewPoint's window. The legend is built from seven custom
        /// rows of four cells each: name, units, minimum and maximum.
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
            this.serialPortWMA5 = new SerialPort(this.components);
            this.textBox3 = new TextBox();
            this.chart1 = new Chart();
            this.Connect_Btn = new Button();
            this.Record_Btn = new Button();
            this.SaveLog_Btn = new Button();
            this.label12 = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.label13 = new Label();
            this.Adv_Btn = new Button();
            this.saveFileDialog2 = new SaveFileDialog();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.Setting_Btn = new Button();
            this.Help_Btn = new Button();
            this.pictureBox1 = new PictureBox();
            this.textBox1 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPortWMA5
            // 
            this.serialPortWMA5.BaudRate = 19200;
            this.serialPortWMA5.DataReceived += new SerialDataReceivedEventHandler(this.serialPortWMA5_DataReceived);
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.textBox3.BackColor = Color.Linen;
            this.textBox3.Location = new Point(887, 77);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.ScrollBars = ScrollBars.Vertical;
            this.textBox3.Size = new Size(359, 604);
            this.textBox3.TabIndex = 14;
            this.textBox3.TabStop = false;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.chart1.BackColor = Color.Linen;
            this.chart1.BackImageTransparentColor = Color.White;
            this.chart1.BackSecondaryColor = Color.White;
            this.chart1.BorderlineColor = Color.Black;
            this.chart1.BorderlineWidth = 3;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisX.Maximum = 300D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.Interval = 10D;
            chartArea1.AxisX.MinorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
            chartArea1.AxisX.ScrollBar.BackColor = Color.LightGray;
            chartArea1.AxisX.ScrollBar.ButtonColor = Color.Gray;
            chartArea1.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Time (5 minutes)";
            chartArea1.AxisX.TitleFont = new Font("Microsoft Sans Serif", 12F);
            chartArea1.AxisY.TitleFont = new Font("Microsoft Sans Serif", 12F);
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 70F;
            chartArea1.Position.Width = 99F;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = StringAlignment.Center;
            legend1.BackColor = Color.Transparent;
            legendCellColumn1.Alignment = ContentAlignment.MiddleLeft;
            legendCellColumn1.HeaderFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn1.HeaderText = "Name                    ";
            legendCellColumn1.Name = "LegendCellColumn2";
            legendCellColumn1.Text = "#SER";
            legendCellColumn2.Alignment = ContentAlignment.MiddleLeft;
            legendCellColumn2.HeaderFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn2.HeaderText = "Units                   ";
            legendCellColumn2.Name = "LegendCellColumn3";
            legendCellColumn3.Alignment = ContentAlignment.MiddleLeft;
            legendCellColumn3.HeaderFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn3.HeaderText = "Min Value          ";
            legendCellColumn3.Name = "LegendCellColumn4";
            legendCellColumn4.Alignment = ContentAlignment.MiddleLeft;
            legendCellColumn4.HeaderFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            legendCellColumn4.HeaderText = "Max Value          ";
            legendCellColumn4.Name = "LegendCellColumn5";
            legend1.CellColumns.Add(legendCellColumn1);
            legend1.CellColumns.Add(legendCellColumn2);
            legend1.CellColumns.Add(legendCellColumn3);
            legend1.CellColumns.Add(legendCellColumn4);
            legendCell1.BackColor = Color.Transparent;
            legendCell1.Name = "Cell2";
            legendCell1.Text = "CO2";
            legendCell2.Name = "Cell3";
            legendCell2.Text = "ppm";
            legendCell3.Name = "Cell4";
            legendCell3.Text = "0";
            legendCell4.Name = "Cell5";
            legendCell4.Text = "1000";
            legendItem1.Cells.Add(legendCell1);
            legendItem1.Cells.Add(legendCell2);
            legendItem1.Cells.Add(legendCell3);
            legendItem1.Cells.Add(legendCell4);
            legendCell5.Name = "Cell2";
            legendCell5.Text = "H2O";
            legendCell6.Name = "Cell3";
            legendCell6.Text = "mb";
            legendCell7.Name = "Cell4";
            legendCell7.Text = "0";
            legendCell8.Name = "Cell5";
            legendCell8.Text = "10";
            legendItem2.Cells.Add(legendCell5);
            legendItem2.Cells.Add(legendCell6);
            legendItem2.Cells.Add(legendCell7);
            legendItem2.Cells.Add(legendCell8);
            legendCell9.Name = "Cell2";
            legendCell9.Text = "O2";
            legendCell10.Name = "Cell3";
            legendCell10.Text = "%";
            legendCell11.Name = "Cell4";
            legendCell11.Text = "0";
            legendCell12.Name = "Cell5";
            legendCell12.Text = "100";
            legendItem3.Cells.Add(legendCell9);
            legendItem3.Cells.Add(legendCell10);
            legendItem3.Cells.Add(legendCell11);
            legendItem3.Cells.Add(legendCell12);
            legendCell13.Name = "Cell2";
            legendCell13.Text = "Flow Rate";
            legendCell14.Name = "Cell3";
            legendCell14.Text = "cc/min";
            legendCell15.Name = "Cell4";
            legendCell15.Text = "0";
            legendCell16.Name = "Cell5";
            legendCell16.Text = "300";
            legendItem4.Cells.Add(legendCell13);
            legendItem4.Cells.Add(legendCell14);
            legendItem4.Cells.Add(legendCell15);
            legendItem4.Cells.Add(legendCell16);
            legendCell17.Name = "Cell2";
            legendCell17.Text = "AUX Voltage";
            legendCell18.Name = "Cell3";
            legendCell18.Text = "volts";
            legendCell19.Name = "Cell4";
            legendCell19.Text = "0";
            legendCell20.Name = "Cell5";
            legendCell20.Text = "5";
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
            legend1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            legend1.HeaderSeparator = LegendSeparatorStyle.Line;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.LegendStyle = LegendStyle.Column;
            legend1.Name = "Legend1";
            legend1.Title = "Parameters";
            legend1.TitleFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(111, 78);
            this.chart1.Name = "chart1";
            series1.BorderWidth = 3;
            series1.ChartArea = "Default";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.Blue;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "CO2";
            series2.BorderWidth = 3;
            series2.ChartArea = "Default";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = Color.Blue;
            series2.Enabled = false;
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "H2O";
            series3.BorderWidth = 3;
            series3.ChartArea = "Default";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = Color.Blue;
            series3.Enabled = false;
            series3.IsVisibleInLegend = false;
            series3.Legend = "Legend1";
            series3.Name = "O2";
            series4.BorderWidth = 3;
            series4.ChartArea = "Default";
            series4.ChartType = SeriesChartType.Line;
            series4.Color = Color.Blue;
            series4.Enabled = false;
            series4.IsVisibleInLegend = false;
            series4.Legend = "Legend1";
            series4.Name = "Flow Rate";
            series5.BorderWidth = 3;
            series5.ChartArea = "Default";
            series5.ChartType = SeriesChartType.Line;
            series5.Color = Color.Blue;
            series5.Enabled = false;
            series5.IsVisibleInLegend = false;
            series5.Legend = "Legend1";
            series5.Name = "Aux Voltage";
            series6.BorderWidth = 3;
            series6.ChartArea = "Default";
            series6.ChartType = SeriesChartType.Line;
            series6.Color = Color.Blue;
            series6.Enabled = false;
            series6.IsVisibleInLegend = false;
            series6.Legend = "Legend1";
            series6.Name = "H2O Sensor";
            series7.BorderWidth = 3;
            series7.ChartArea = "Default";
            series7.ChartType = SeriesChartType.Line;
            series7.Color = Color.Blue;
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
            this.chart1.Size = new Size(753, 629);
            this.chart1.TabIndex = 15;
            this.chart1.Text = "chart1";
            this.chart1.MouseDown += new MouseEventHandler(this.chart1_MouseDown);
            // 
            // Connect_Btn
            // 
            this.Connect_Btn.BackColor = Color.Linen;
            this.Connect_Btn.Location = new Point(16, 100);
            this.Connect_Btn.Name = "Connect_Btn";
            this.Connect_Btn.Size = new Size(75, 50);
            this.Connect_Btn.TabIndex = 17;
            this.Connect_Btn.Text = "Connect";
            this.Connect_Btn.UseVisualStyleBackColor = false;
            this.Connect_Btn.Click += new EventHandler(this.Connect_Btn_Click);
            // 
            // Record_Btn
            // 
            this.Record_Btn.Enabled = false;
            this.Record_Btn.FlatStyle = FlatStyle.Flat;
            this.Record_Btn.Location = new Point(16, 250);
            this.Record_Btn.Name = "Record_Btn";
            this.Record_Btn.Size = new Size(75, 50);
            this.Record_Btn.TabIndex = 18;
            this.Record_Btn.Text = "Start Record";
            this.Record_Btn.UseVisualStyleBackColor = true;
            this.Record_Btn.Click += new EventHandler(this.Record_Btn_Click);
            // 
            // SaveLog_Btn
            // 
            this.SaveLog_Btn.BackColor = Color.SteelBlue;
            this.SaveLog_Btn.Enabled = false;
            this.SaveLog_Btn.FlatStyle = FlatStyle.Flat;
            this.SaveLog_Btn.Location = new Point(16, 175);
            this.SaveLog_Btn.Name = "SaveLog_Btn";
            this.SaveLog_Btn.Size = new Size(75, 50);
            this.SaveLog_Btn.TabIndex = 19;
            this.SaveLog_Btn.Text = "Save Log";
            this.SaveLog_Btn.UseVisualStyleBackColor = false;
            this.SaveLog_Btn.Click += new EventHandler(this.SaveLog_Btn_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.White;
            this.label12.Location = new Point(107, 39);
            this.label12.Name = "label12";
            this.label12.Size = new Size(550, 24);
            this.label12.TabIndex = 22;
            this.label12.Text = "Press Connect button to display available WMA-5 devices.";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save Log File";
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.White;
            this.label13.Location = new Point(884, 42);
            this.label13.Name = "label13";
            this.label13.Size = new Size(43, 32);
            this.label13.TabIndex = 23;
            this.label13.Text = "CO2\r\n(ppm)";
            // 
            // Adv_Btn
            // 
            this.Adv_Btn.Enabled = false;
            this.Adv_Btn.FlatStyle = FlatStyle.Flat;
            this.Adv_Btn.Location = new Point(16, 325);
            this.Adv_Btn.Name = "Adv_Btn";
            this.Adv_Btn.Size = new Size(75, 50);
            this.Adv_Btn.TabIndex = 24;
            this.Adv_Btn.Text = "Advanced";
            this.Adv_Btn.UseVisualStyleBackColor = true;
            this.Adv_Btn.Click += new EventHandler(this.Adv_Btn_Click);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.RestoreDirectory = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(939, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 32);
            this.label1.TabIndex = 25;
            this.label1.Text = "H2O\r\n(mb)";
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(992, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(28, 32);
            this.label2.TabIndex = 26;
            this.label2.Text = "O2\r\n(%)";
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(1026, 26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 48);
            this.label3.TabIndex = 27;
            this.label3.Text = "Flow\r\nRate\r\n(cc/min)";
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(1078, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(55, 48);
            this.label4.TabIndex = 28;
            this.label4.Text = "AUX\r\nVoltage\r\n(volts)";
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(1134, 26);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 48);
            this.label5.TabIndex = 29;
            this.label5.Text = "H2O\r\nTemp\r\n(°C)";
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(1184, 26);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 48);
            this.label6.TabIndex = 30;
            this.label6.Text = "Air\r\nPressure\r\n(mb)";
            // 
            // Setting_Btn
            // 
            this.Setting_Btn.Enabled = false;
            this.Setting_Btn.FlatStyle = FlatStyle.Flat;
            this.Setting_Btn.Location = new Point(16, 400);
            this.Setting_Btn.Name = "Setting_Btn";
            this.Setting_Btn.Size = new Size(75, 50);
            this.Setting_Btn.TabIndex = 32;
            this.Setting_Btn.Text = "Settings";
            this.Setting_Btn.UseVisualStyleBackColor = true;
            this.Setting_Btn.Click += new EventHandler(this.Setting_Btn_Click);
            // 
            // Help_Btn
            // 
            this.Help_Btn.BackColor = Color.Linen;
            this.Help_Btn.Location = new Point(16, 475);
            this.Help_Btn.Name = "Help_Btn";
            this.Help_Btn.Size = new Size(75, 50);
            this.Help_Btn.TabIndex = 33;
            this.Help_Btn.Text = "GAS Help";
            this.Help_Btn.UseVisualStyleBackColor = false;
            this.Help_Btn.Click += new EventHandler(this.Help_Btn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GAS.Properties.Resources.PPIcon;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(102, 74);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.textBox1.BackColor = Color.Linen;
            this.textBox1.Location = new Point(887, 687);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(359, 20);
            this.textBox1.TabIndex = 39;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // WMA5
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(1264, 730);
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
            this.Name = "WMA5";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WMA-5";
            this.FormClosing += new FormClosingEventHandler(this.WMA5_FormClosing);
            this.Load += new EventHandler(this.WMA5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
