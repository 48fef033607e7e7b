/*
 * Drives one TARGAS-1 analyzer window over a serial port. Connect probes each port whose name
 * contains COM, lists the ports whose reply holds TAR1, reopens the one the user picks and sends
 * it setup strings. From then on a thread started per DataReceived event cuts the incoming text
 * into carriage-return-terminated replies. It keeps the last hundred in a shifting history that
 * FindResponse searches, and parses measurement lines into shared string fields, table rows in
 * textBox3 and status text in textBox1. A second thread plots those fields on the UI thread once a
 * second through AddNewPoint, and forces a disconnect after thirty ticks with no new event. Every
 * reply is also appended to a running log and, while recording, to a chosen record file, each
 * guarded by a spin flag. ActionsOnDisconnect waits for receive and send work to stop, closes the
 * port and ends both files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;

using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;

namespace GAS
{
    public partial class TARGAS1 : Form
    {
        /// <summary>
        /// Documents\GAS folder. The constructor builds the form only when this folder exists.
        /// File.AppendAllText creates a missing file but not a missing folder, so every trace
        /// written to ErrLogFilePath below depends on it.
        /// </summary>
        public string ErrLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\";
        /// <summary>
        /// Plain-text trace file that almost every step appends one line to. Nothing in this class
        /// truncates or rotates it.
        /// </summary>
        public string ErrLogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\ErrLog_TARGAS-1.txt";

        /// <summary>
        /// The designer controls are created only when the GAS folder exists. Otherwise
        /// InitializeComponent is skipped, so the form has none of its controls, and the message
        /// tells the user to create the folder and restart.
        /// </summary>
        public TARGAS1()
        {
            if (Directory.Exists(ErrLogPath))
            {
                //If the GAS directory exists, launch the application
                InitializeComponent();
            }
            else
            {
                //If the GAS directory does not exist, do not launch the application
                MessageBox.Show("Please exit the GAS application, create a GAS directory under your Documents directory and restart the GAS application.", 
                    "No GAS directory exists", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Created in Load with this form as its argument and reused for the window's lifetime, so
        /// it is null until Load runs. The receive thread appends each reply to it while it is
        /// visible, and the chart thread closes it on a forced disconnect.
        /// </summary>
        public TARGAS1_Advanced _advanced;

        #region THREAD STATUS FLAGS

            /// <summary>
            /// True while the running log takes appends. BeginLogging sets it and EndLogging clears
            /// it. The receive thread reads it before every reply, so it is volatile.
            /// </summary>
            volatile bool LogFlag;
            /// <summary>
            /// True while a record file takes appends. Record_Btn_Click and BeginRecording set it,
            /// and EndRecording clears it.
            /// </summary>
            volatile bool RecordFlag;
            /// <summary>
            /// Gates everything the receive thread sends to the screen: table rows, status text and
            /// the advanced view. Start_Stream clears it before probing ports and sets it again
            /// after logging has begun.
            /// </summary>
            volatile bool PrintFlag;
            /// <summary>
            /// Held from LogLock to LogUnlock. It brackets each log append and SaveLog's copy,
            /// delete and recreate, so the running log is never written while it is being replaced.
            /// </summary>
            volatile bool OutputFlag;
            /// <summary>
            /// The same guard as OutputFlag, for appends to the record file.
            /// </summary>
            volatile bool RecOutputFlag;
            // Makes testing and taking OutputFlag or RecOutputFlag a single step.
            readonly object FlagLock = new object();
            /// <summary>
            /// Set by an MH line with probe code 71 and cleared by the next MH line or a parsed
            /// TAR1 reply. While it or wFlag is set, AddNewPoint overwrites every value with "0"
            /// before plotting.
            /// </summary>
            volatile bool zFlag;
            /// <summary>
            /// Counterpart of zFlag for probe code 70. That line's fields 15 and 16 are kept in
            /// CO2IRGATemp and H2OIRGATemp.
            /// </summary>
            volatile bool wFlag;
            /// <summary>
            /// Set when a line with an unlisted nonzero probe code writes its tail to the status
            /// box. The next line that reaches the error check clears the box once, even if its
            /// error field is nonzero, and resets this flag.
            /// </summary>
            volatile bool MiscMsgFlag;

        #endregion

        #region PUBLIC VARS

            /// <summary>
            /// One entry per port whose reply held TAR1, written as the port name, " - ", then the
            /// eight characters captured from the reply, for example "COM3 - " plus sn_response. It
            /// is cleared at the start of each probe pass. Start_Stream finds the chosen port's
            /// entry by that prefix to get the serial number back.
            /// </summary>
            public List<string> AvailableDevices = new List<string>();
            public string LocalLogDir;    // For storing the local log directory
            public string LocalRecDir;  // For storing the local record directory
            /// <summary>
            /// Path of the running log, Documents\GAS\Log-&lt;serial&gt;.txt or that name with -1,
            /// -2 and so on. BeginLogging chooses it, and SaveLog_Btn_Click deletes it and has
            /// BeginLogging choose again.
            /// </summary>
            public string LogFilePath;
            public string RecordFilePath; //stores the record path each time a record is made.
            public string LogFileName;    // For storing the name of the log file
            public string RecordFileName; //stores the name of the record file. (Separate from log)
            /// <summary>
            /// Holds the text "null", not a null reference, whenever no device is chosen.
            /// PickDevice resets it to that before probing, and Start_Stream and Connect_Btn_Click
            /// compare it against the literal. Before the first probe it is a real null, which does
            /// not equal "null".
            /// </summary>
            public string SelectedPort;
            /// <summary>
            /// Eight characters beginning with TAR1, taken from the chosen port's AvailableDevices
            /// entry. BeginLogging names the log after it and the title label shows its last four.
            /// A TAR1 reply parsed while any output flag is on empties it.
            /// </summary>
            public string SerialNumber = "";

            /// <summary>
            /// Minimum gap, in milliseconds, between the last character sent and the first
            /// character of the next SendString.
            /// </summary>
            public int SendStringDelay = 500;
            /// <summary>
            /// Table rows allowed before refreshText is queued to cut tbLinestoDel of the oldest.
            /// With 200 and 50, the box holds between about 150 and 200 rows.
            /// </summary>
            public int tbMaxLength = 200;
            public int tbLinestoDel = 50;
            //gui values
            public string min_CO2r;
            public string max_CO2r;
            public string min_CO2d;
            public string max_CO2d;
            public string min_H2Or;
            public string max_H2Or;
            public string min_H2Od;
            public string max_H2Od;
            public string min_PARi;
            public string max_PARi;
            public string min_Flow;
            public string max_Flow;
            public string min_Ci;
            public string max_Ci;
            public string min_A;
            public string max_A;
            public string min_Tcuv;
            public string max_Tcuv;
            public string min_gS;
            public string max_gS;
            public string min_E;
            public string max_E;
            public string min_Tleaf;
            public string max_Tleaf;

        #endregion

        #region ENUM, STRUCT, and DELEGATES

            /// <summary>
            /// Index of each quantity in chart1.Series and in Legend1's custom items. The designer
            /// adds both collections in exactly this order. Reordering either one breaks the Tag
            /// wiring in Load and every indexed Points and Cells access below.
            /// </summary>
            public enum parameters
            {
                CO2r = 0,
                CO2d,
                H2Or,
                H2Od,
                PARi,
                Flow,
                Ci,
                A,
                Tcuv,
                gs,
                E,
                Tleaf,
            };

            public delegate void Action();
            /// <summary>
            /// Signature of addDataDel, the multicast delegate that the chart thread runs on the UI
            /// thread once a second.
            /// </summary>
            public delegate void AddDataDelegate();

        #endregion

        #region PRIVATE VARS AND CONSTANTS

            /// <summary>
            /// Unfinished tail of serial input. Text after the last carriage return waits here
            /// until a later read completes the reply.
            /// </summary>
            private string RxString;
            /// <summary>
            /// The reply being handled. The Invoke that feeds the advanced view also reads it.
            /// </summary>
            private string NewestFullResponse;
            /// <summary>
            /// Depth of the reply history: 100 replies with their arrival times, oldest at index 0
            /// and newest at index 99.
            /// </summary>
            static int buffer_length = 100;
            private string[] ResponseHistory_Cmd = new string[buffer_length];
            private DateTime[] ResponseHistory_Timestamp = new DateTime[buffer_length];
            /// <summary>
            /// Arrival time of the reply being handled. It is stored in the history and put at the
            /// front of each log and record line.
            /// </summary>
            private DateTime TimeOfNewestResponse = DateTime.Now;
            /// <summary>
            /// When the last character went out, or when ClearBuffers last ran. SendString waits
            /// until SendStringDelay has passed since this moment.
            /// </summary>
            private DateTime TimeOfLastCommand = DateTime.Now;
            /// <summary>
            /// Eight characters from TAR1 onward, overwritten by FindResponse on each match and
            /// copied into AvailableDevices right after. It keeps the most recent match, not
            /// necessarily the chosen port's.
            /// </summary>
            private string sn_response = "";
            
            /// <summary>
            /// True while a DataReceived handler waits for its parsing thread. Code that closes the
            /// port spins until both this flag and TxThreadRunning are false.
            /// </summary>
            private volatile bool RxThreadRunning;
            /// <summary>
            /// True only during each single-character write in SendCommand.
            /// </summary>
            private volatile bool TxThreadRunning;
            /// <summary>
            /// True while SendString is sending, so a second caller spins until the first string
            /// has fully gone out.
            /// </summary>
            private volatile bool SendStringFlag;

            //data values
            private string CO2r;
            /// <summary>
            /// Latest parsed values, kept exactly as the device sent them, except CO2d and H2Od,
            /// which are computed. The receive thread writes them and AddNewPoint reads them on the
            /// UI thread. Each keeps its last value until a later line sets it, or until zFlag or
            /// wFlag zeroes it.
            /// </summary>
            private string CO2A;
            private string CO2d;
            private string H2Or;
            private string H2OA;
            private string H2Od;
            private string PARi;
            private string Flow;
            private string Ci;
            private string A;
            private string Tcuv;
            private string gs;
            private string E;
            private string Tleaf;
            private string Probe;
            private string Error;

            //response value
            private string CO2IRGATemp;
            /// <summary>
            /// Fields 15 and 16 of a probe-70 line. Here they are only stored, and zeroed in
            /// AddNewPoint.
            /// </summary>
            private string H2OIRGATemp;
            /// <summary>
            /// Field 15 of a probe-71 line.
            /// </summary>
            private string ZeroText;
            /// <summary>
            /// Text after the fourteenth comma of a line whose probe code is not 7, 14, 70, 71 or
            /// 0. It is shown in textBox1.
            /// </summary>
            private string MiscText;

            //vars for gui
            private string seriesDisplayed;

            //vars for threading
            public volatile bool DataRxFlag = false;
            /// <summary>
            /// Counts DataReceived events, not lines, and is raised by every parsing thread. Each
            /// second the chart thread compares it with dataCntOld to detect silence.
            /// </summary>
            public int dataCnt = 0;
            public int dataCntOld = 0;
            /// <summary>
            /// Consecutive one-second ticks with no new event. Reaching 30 ends the chart loop and
            /// forces a disconnect.
            /// </summary>
            public int graphCnt = 0;
            /// <summary>
            /// Rows queued to the table since the last cut, kept by the receive thread.
            /// </summary>
            public int tbCnt = 0;
            /// <summary>
            /// Scan state for refreshText: the number of line breaks counted so far, and the
            /// position of the next search in textBox3.
            /// </summary>
            public int tbSubCnt = 0;
            public int tbIndex = 0;
            /// <summary>
            /// The chart thread. A new one is created on each Connect click that leaves a port
            /// selected.
            /// </summary>
            private Thread addDataRunner;
            /// <summary>
            /// Run on the UI thread once per tick. Connect_Btn_Click adds AddData with +=, so each
            /// qualifying click adds one more subscriber.
            /// </summary>
            public AddDataDelegate addDataDel;
            /// <summary>
            /// Connect_Btn_Click runs Start_Stream only while this is false. FormClosing and
            /// PickDevice's failure paths set it. ClearBuffers resets it, and ActionsOnDisconnect
            /// ends with ClearBuffers, so it is false again once that call returns.
            /// </summary>
            public volatile bool BreakFlag = false;


        #endregion PRIVATE VARS AND CONSTANTS

        #region TARGAS1 Load and Close Actions
            /// <summary>
            /// Runs once the designer controls exist. It builds the advanced window, seeds the
            /// reply history, loads saved axis limits, and ties each legend row to its series so
            /// clicks can find it. It then starts with CO2r highlighted and its range on the Y
            /// axis, which needs min_CO2r and max_CO2r to parse as numbers.
            /// </summary>
            private void TARGAS1_Load(object sender, System.EventArgs e)
            {
                _advanced = new TARGAS1_Advanced(this);

                //clear response cmd history and timestamps
                for (int i = 0; i < buffer_length; i++)
                {
                    ResponseHistory_Cmd[i] = "";
                    // Stamps start at load time. A request made later therefore sees none of these
                    // empty entries as newer, and FindResponse skips them.
                    ResponseHistory_Timestamp[i] = DateTime.Now;
                }

                // Get saved graph settings from Settings class
                min_CO2r = Properties.Settings.Default.minCO2r_TARGAS1;
                max_CO2r = Properties.Settings.Default.maxCO2r_TARGAS1;
                min_CO2d = Properties.Settings.Default.minCO2d_TARGAS1;
                max_CO2d = Properties.Settings.Default.maxCO2d_TARGAS1;
                min_H2Or = Properties.Settings.Default.minH2Or_TARGAS1;
                max_H2Or = Properties.Settings.Default.maxH2Or_TARGAS1;
                min_H2Od = Properties.Settings.Default.minH2Od_TARGAS1;
                max_H2Od = Properties.Settings.Default.maxH2Od_TARGAS1;
                min_PARi = Properties.Settings.Default.minPARi_TARGAS1;
                max_PARi = Properties.Settings.Default.maxPARi_TARGAS1;
                min_Flow = Properties.Settings.Default.minFlow_TARGAS1;
                max_Flow = Properties.Settings.Default.maxFlow_TARGAS1;
                min_Ci = Properties.Settings.Default.minCi_TARGAS1;
                max_Ci = Properties.Settings.Default.maxCi_TARGAS1;
                min_A = Properties.Settings.Default.minA_TARGAS1;
                max_A = Properties.Settings.Default.maxA_TARGAS1;
                min_Tcuv = Properties.Settings.Default.minTcuv_TARGAS1;
                max_Tcuv = Properties.Settings.Default.maxTcuv_TARGAS1;
                min_gS = Properties.Settings.Default.mingS_TARGAS1;
                max_gS = Properties.Settings.Default.maxgS_TARGAS1;
                min_E = Properties.Settings.Default.minE_TARGAS1;
                max_E = Properties.Settings.Default.maxE_TARGAS1;
                min_Tleaf = Properties.Settings.Default.minTleaf_TARGAS1;
                max_Tleaf = Properties.Settings.Default.maxTleaf_TARGAS1;

                //Set up the on screen touch buttons
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Tag = chart1.Series["CO2r"];
                // chart1_MouseDown reads each Tag back as a Series. A legend row without one does
                // not react to clicks.
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Tag = chart1.Series["CO2d"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Tag = chart1.Series["H2Or"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Tag = chart1.Series["H2Od"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Tag = chart1.Series["PARi"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Tag = chart1.Series["Flow"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Tag = chart1.Series["Ci"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Tag = chart1.Series["A"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Tag = chart1.Series["Tcuv"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Tag = chart1.Series["gs"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Tag = chart1.Series["E"];
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Tag = chart1.Series["Tleaf"];

                // Yellow marks the row whose series is shown. CO2r is the only series the designer
                // leaves enabled, so it starts highlighted.
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[0].BackColor = Color.Yellow;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[1].BackColor = Color.Yellow;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[2].BackColor = Color.Yellow;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[3].BackColor = Color.Yellow;

                // Must name the enabled series, because updateLegend picks the Y range by
                // comparing against this string.
                seriesDisplayed = "CO2r";
                chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2r);
                chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2r);
                chart1.ChartAreas["Default"].AxisY.Title = "CO2Ref (ppm)";
            
                chart1.Legends["Legend1"].HeaderSeparator = LegendSeparatorStyle.Line;
                chart1.Legends["Legend1"].HeaderSeparatorColor = Color.Gray;

                // Legend cells 2 and 3 take the saved minimum and maximum, replacing the
                // designer's default texts.
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[2].Text = min_CO2r;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[2].Text = min_CO2d;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[2].Text = min_H2Or;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[2].Text = min_H2Od;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[2].Text = min_PARi;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[2].Text = min_Flow;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[2].Text = min_Ci;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[2].Text = min_A;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[2].Text = min_Tcuv;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[2].Text = min_gS;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[2].Text = min_E;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[2].Text = min_Tleaf;

                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[3].Text = max_CO2r;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[3].Text = max_CO2d;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[3].Text = max_H2Or;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[3].Text = max_H2Od;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[3].Text = max_PARi;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[3].Text = max_Flow;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[3].Text = max_Ci;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[3].Text = max_A;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[3].Text = max_Tcuv;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[3].Text = max_gS;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[3].Text = max_E;
                chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[3].Text = max_Tleaf;

                // Lets the user zoom the X axis, with its scroll bar drawn inside the plot area.
                chart1.ChartAreas["Default"].AxisX.ScaleView.Zoomable = true;
                chart1.ChartAreas["Default"].AxisX.ScrollBar.IsPositionedInside = true;
                chart1.ResetAutoValues();

                File.AppendAllText(ErrLogFilePath, "*****TARGAS1_Load(): TARGAS-1 window opened.\r\n");
            }

            /// <summary>
            /// BreakFlag is set first, then the full disconnect runs. That spins until receive and
            /// send work stop, closes the port, and ends the log and any recording. A recording
            /// still running therefore shows its stopped message while the window closes.
            /// </summary>
            private void TARGAS1_FormClosing(object sender, FormClosingEventArgs e)
            {
                //Close down the com port if it's still open when the form is closed.
                BreakFlag = true;

                File.AppendAllText(ErrLogFilePath, "TARGAS1_FormClosing(): Calling ActionsOnDisconnect().\r\n");
                ActionsOnDisconnect();
                File.AppendAllText(ErrLogFilePath, "TARGAS1_FormClosing(): TARGAS-1 window closed.\r\n");
            }
        #endregion TARGAS1 Load and Close Actions



        #region PLOT    
            //Plot
            private void AddDataThreadLoop()
            {
                // Runs on addDataRunner. Once a second it plots the current values on the UI
                // thread, so each tick is one X step whatever the data rate. graphCnt counts ticks
                // in a row where dataCnt did not move. At 30, about thirty seconds without a
                // DataReceived event, the loop ends and the window is put in its disconnected
                // state. Any exception, such as an Invoke on a form already closed, ends the
                // thread after a half-second sleep.
                try
                {
                    do
                    {
                        // Invoke blocks until AddNewPoint has finished on the UI thread, so two
                        // chart updates never overlap.
                        chart1.Invoke(addDataDel);
                        Thread.Sleep(1000);
                        // Example: events stop once dataCnt reaches 57. Each later tick sees 57
                        // again, graphCnt climbs 1, 2, 3, and the loop leaves when it hits 30. A
                        // single event in between sets it back to 0.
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

                    // This is not the UI thread, so every control change goes through Invoke.
                    // Record, Advanced and Connect end up grey and disabled. Nothing in this class
                    // enables Connect again, so reconnecting needs a new window, as the message
                    // says.
                    if (_advanced.Enabled) { this.Invoke(new System.Windows.Forms.MethodInvoker(() => _advanced.Close())); }
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Record_Btn.FlatStyle = FlatStyle.Flat));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Adv_Btn.FlatStyle = FlatStyle.Flat));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Connect_Btn.FlatStyle = FlatStyle.Flat));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Record_Btn.BackColor = Color.SteelBlue));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Adv_Btn.BackColor = Color.SteelBlue));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Connect_Btn.BackColor = Color.SteelBlue));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Record_Btn.Enabled = false));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Adv_Btn.Enabled = false));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Connect_Btn.Enabled = false));
                    graphCnt = 0;
                    dataCnt = 0;
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => System.Windows.Forms.MessageBox.Show("TARGAS-1 has been disconnected.\n\nPlease follow these steps:" +
                        "\n    1) Close the TARGAS-1 window or the entire GAS software window." +
                        "\n    2) Confirm that there is a physical connection between the TARGAS-1" +
                    "\n         and the computer through USB." +
                        "\n    3) Open a new TARGAS-1 window from the Choose Device menu." +
                        "\n    4) Select the Connect button to get TARGAS-1 devices available.", 
                        "TARGAS-1 has been disconnected", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning)));


                    // The port name is read inside the Invoke, before ActionsOnDisconnect closes
                    // the port on the next line.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => File.AppendAllText(ErrLogFilePath, "AddDataThreadLoop(): " + serialPortTARGAS1.PortName + " TARGAS-1: No data seen for 30 seconds, force disconnect.\r\n")));

                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => ActionsOnDisconnect()));
                }
                catch
                {
                    Thread.Sleep(500);
                }
            }

            /// <summary>
            /// AddDataDelegate target that only forwards to AddNewPoint.
            /// </summary>
            public void AddData()
        {
            AddNewPoint();
        }

        /// <summary>
        /// X value of the last plotted column. It counts up by one per AddNewPoint call from 0 and
        /// is not reset anywhere in this class.
        /// </summary>
        int pointIndex = 0;

        /// <summary>
        /// Appends the current field values as one column at X = pointIndex + 1 on every series,
        /// trims all series to a fixed window and slides the X axis along. It touches the chart, so
        /// it must run on the UI thread, which addDataDel ensures.
        /// </summary>
        public void AddNewPoint()
        {
            //measurement system quantities
            const int numSecs = 3600;
            // Each call adds twelve points to every series (see the loop below), so 3600 points
            // are 300 calls: the five minutes that the X axis shows. maxPoints is one less, so
            // each trim leaves room for the next append.
            const int maxPoints = numSecs - 1;

            // Lines with probe codes 70 and 71 set these flags. While either is set, every field
            // is overwritten with "0" and plotted as zero. The leaf fields stay "0" afterwards
            // until a probe 7 or 14 line refills them, because other codes do not write them.
            if (zFlag || wFlag)
            {
                CO2r = "0";
                CO2A = "0";
                CO2d = "0";
                H2Or = "0";
                H2OA = "0";
                H2Od = "0";
                PARi = "0";
                Flow = "0";
                Ci = "0";
                A = "0";
                Tcuv = "0";
                gs = "0";
                E = "0";
                Tleaf = "0";
                Probe = "0";
                Error = "0";
                ZeroText = "0";
                MiscText = "0";
                CO2IRGATemp = "0";
                H2OIRGATemp = "0";
            }

            // All points one call adds share the same X, pointIndex + 1.
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chart1.Series)
            {
                // The Y values are strings, which the chart converts. A null one, such as PARi
                // from other probe codes, makes an empty point.
                chart1.Series[(int)parameters.CO2r].Points.AddXY((pointIndex + 1), CO2r);
                chart1.Series[(int)parameters.CO2d].Points.AddXY((pointIndex + 1), CO2d);
                chart1.Series[(int)parameters.H2Or].Points.AddXY((pointIndex + 1), H2Or);
                chart1.Series[(int)parameters.H2Od].Points.AddXY((pointIndex + 1), H2Od);
                chart1.Series[(int)parameters.PARi].Points.AddXY((pointIndex + 1), PARi);
                chart1.Series[(int)parameters.Flow].Points.AddXY((pointIndex + 1), Flow);
                chart1.Series[(int)parameters.Ci].Points.AddXY((pointIndex + 1), Ci);
                chart1.Series[(int)parameters.A].Points.AddXY((pointIndex + 1), A);
                chart1.Series[(int)parameters.Tcuv].Points.AddXY((pointIndex + 1), Tcuv);
                chart1.Series[(int)parameters.gs].Points.AddXY((pointIndex + 1), gs);
                chart1.Series[(int)parameters.E].Points.AddXY((pointIndex + 1), E);
                chart1.Series[(int)parameters.Tleaf].Points.AddXY((pointIndex + 1), Tleaf);
            }

            // Advanced after plotting, so the axis window below already counts this call.
            pointIndex++;

            // Once the series is full, discard data points from the head (which is the left)
            // of the series and move the view so that the latest points stay visible.
            while (chart1.Series[(int)parameters.CO2r].Points.Count > numSecs)
            {
                // Removes points from the head until 3599 remain, so all twelve series stay the
                // same length. Example: the 301st call brings CO2r to 3612 points, so thirteen are
                // removed from each series. Every later call adds twelve and then removes twelve.
                while (chart1.Series[(int)parameters.CO2r].Points.Count > maxPoints)
                {
                    chart1.Series[(int)parameters.CO2r].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.CO2d].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.H2Or].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.H2Od].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.PARi].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Flow].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Ci].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.A].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Tcuv].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.gs].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.E].Points.RemoveAt(0);
                    chart1.Series[(int)parameters.Tleaf].Points.RemoveAt(0);
                }

                // Adjust the view to show only 5 minutes:
                chart1.ChartAreas["Default"].AxisX.Minimum = pointIndex - (maxPoints / 12);
                // Integer division gives maxPoints / 12 = 299 and numSecs / 12 = 300. Example:
                // after the 301st call pointIndex is 301, so the axis runs from 2 to 302. Each
                // later call moves both ends up by one, keeping 300 ticks in view.
                chart1.ChartAreas["Default"].AxisX.Maximum = chart1.ChartAreas["Default"].AxisX.Minimum + (numSecs / 12);
            }

            chart1.Invalidate();
        }
        #endregion PLOT

        #region SERIAL PORT
            //Serial Port
            private void Start_Stream()
            {
                //Actions on connect
                do {} while (RxThreadRunning || TxThreadRunning); //wait for threads to stop
                // Start_Stream runs on the UI thread from Connect_Btn_Click and first spins until
                // no receive or send work is in progress. With PrintFlag false, and logging and
                // recording ended by ActionsOnDisconnect, replies during probing are only stored
                // in the history, never parsed or shown.
                PrintFlag = false; //stop data print to gui
                ActionsOnDisconnect();
                Cursor = Cursors.WaitCursor; //busy cursor
                PickDevice();
                Cursor = Cursors.Default; //arrow cursor
                // PickDevice leaves SelectedPort as "null" on each of its failure paths, so this
                // branch runs only after the user chose a port. ActionsOnConnect still checks
                // whether that port actually opened.
                if (SelectedPort != "null") //An COM port was selected by the user and connect was successful
                {
                    ActionsOnConnect();

                    // From the chosen port's entry: sn_response holds the analyzer probed last.
                    SerialNumber = AvailableDevices.Find(d => d.StartsWith(SelectedPort + " - ")).Substring((SelectedPort + " - ").Length);
                    // SerialNumber is eight characters starting with TAR1, so Substring(4, 4)
                    // shows the four characters after that prefix.
                    label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
                    label12.Text = "TARGAS-1 SN:" + SerialNumber.Substring(4,4) + " " + SelectedPort;

                    Thread.Sleep(100);
                    // Logging must start after SerialNumber is set, because the file is named
                    // after it. BeginLogging's LogFlag alone makes the receive thread parse and
                    // log replies; PrintFlag then adds the screen output.
                    BeginLogging();

                    PrintFlag = true; //begin data print to gui
                }

                // Every path through PickDevice and ActionsOnConnect ends in ClearBuffers, which
                // clears BreakFlag. This test therefore sees only a change made after that point.
                if (BreakFlag == true) //An COM port was not successfully connected to. Close for other devices.
                {
                    ActionsOnDisconnect();
                    return;
                }
                // Clears the probe replies out of the reply history and restarts the send-delay
                // clock.
                ClearBuffers();
            }

            /// <summary>
            /// Closes and reopens the port for each name containing COM and sends "\rV\r" through
            /// FindResponse, keeping the ports whose replies within a second hold TAR1. It then
            /// shows TARGAS1_PickDevice with this form. If a port is chosen, that port is reopened
            /// and three setup strings are sent with 600 ms pauses. The failure paths (no ports, no
            /// device, nothing chosen) leave SelectedPort as "null" and run ActionsOnDisconnect.
            /// </summary>
            private void PickDevice()
            {
                SelectedPort = "null";
                string[] ports = SerialPort.GetPortNames(); //store port names

                if ((ports == null) || ports.Length == 0) //No COM port devices available
                {
                    MessageBox.Show("No COM ports available. Please ensure device is connected and not in use by another process.", 
                        "No COM Ports Available", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
                    return;
                }

                AvailableDevices.Clear();

                Thread.Sleep(500);

                //open every COM port to find TARGAS-1s
                foreach (string port in ports)
                {
                    // The port left open by the previous pass is closed before PortName changes,
                    // because SerialPort rejects a new PortName while the port is open.
                    if (serialPortTARGAS1.IsOpen)
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortTARGAS1.PortName + " is open. Attempting to close.\r\n");
                        try
                            {
                                serialPortTARGAS1.Close(); //attempt to close port
                            }
                            catch (Exception)
                            {
                                File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " is unabled to be closed.\r\n");
                            }
                            File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " has been closed successfully.\r\n");
                            Thread.Sleep(100);
                    }

                    if (port.Contains("COM"))
                    {
                        File.AppendAllText(ErrLogFilePath, "PickDevice(): Found " + port + " available.\r\n");
                        serialPortTARGAS1.PortName = port; //switch selected port and try to connect

                        try
                        {
                            // A failed open, for example a busy or vanished port, is only logged.
                            // IsOpen then stays false and this port is skipped.
                            serialPortTARGAS1.Open();
                        }
                        catch (Exception)
                        {
                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " is unable to be opened.\r\n");
                        }

                        if (serialPortTARGAS1.IsOpen)
                        {
                            File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " has been opened.\r\n");

                            // FindResponse sends the query and sleeps one second while the receive
                            // thread collects replies. A match adds this port with the characters
                            // captured in sn_response.
                            if (FindResponse("\rV\r", "TAR1", 1000))
                            {
                                AvailableDevices.Add(port + " - " + sn_response);
                                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " is connected to an TARGAS-1.\r\n");
                            }
                            else
                            {
                                File.AppendAllText(ErrLogFilePath, "PickDevice(): " + port + " is not connected to an TARGAS-1.\r\n");
                            }
                        }
                    }
                }

                // ShowDialog blocks until the pick window closes. The window receives this form,
                // and SelectedPort is public.
                if (AvailableDevices.Count > 0)
                {
                    using (Form form = new TARGAS1_PickDevice(this))
                    {
                        form.ShowDialog(this);
                    }
                    // Connect is disabled after the dialog whatever was chosen, and nothing in
                    // this class enables it again.
                    Connect_Btn.Enabled = false;
                    Connect_Btn.FlatStyle = FlatStyle.Flat;
                    Connect_Btn.BackColor = Color.SteelBlue;
                    //once device is picked, SelectedPort is set
                }
                else //AvailableDevices.Count == 0
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Record_Btn.BackColor = Color.SteelBlue));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Adv_Btn.BackColor = Color.SteelBlue));
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() => Connect_Btn.BackColor = Color.SteelBlue));
                    MessageBox.Show("No TARGAS-1s detected.\n\nPlease follow these steps:" +
                        "\n    1) Close the TARGAS-1 window or the entire GAS software window." +
                        "\n    2) Confirm that there is a physical connection between the TARGAS-1" +
                        "\n         and the computer through USB." +
                        "\n    3) Open a new TARGAS-1 window from the Choose Device menu." +
                        "\n    4) Select the Connect button to get TARGAS-1 devices available.",
                        "No TARGAS-1s Detected",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): No TARGAS-1s have been detected (AvailableDevices.Count == 0).\r\n");
                    BreakFlag = true;
                    // Also closes the port probed last, which the loop above leaves open.
                    ActionsOnDisconnect();
                    return;
                }

                // A pick window closed without a choice leaves the "null" set at the top of this
                // method.
                if (SelectedPort == "null")
                {
                    BreakFlag = true;
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): No TARGAS-1s have been detected (SelectedPort == null).\r\n");
                    ActionsOnDisconnect();
                    return;
                }
                else
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortTARGAS1.PortName + " has been selected by the user from the list box.\r\n");
                }
                // Spins until no read or write is in progress, so the probe port is closed between
                // operations.
                do {} while (RxThreadRunning || TxThreadRunning);

                if (serialPortTARGAS1.IsOpen)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortTARGAS1.PortName + " is open. Attempting to close.\r\n");
                    try
                    {
                        serialPortTARGAS1.Close(); //attempt to close port
                    }
                    catch (Exception)
                    {
                        File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " is unabled to be closed.\r\n");
                    }
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " has been closed successfully.\r\n");
                    Thread.Sleep(100);
                }
                
                // The chosen port is reopened by name, whichever port the probe loop left open.
                serialPortTARGAS1.PortName = SelectedPort; //set serial port based on user selection

                try
                {
                    serialPortTARGAS1.Open(); //open connection with the selected device
                }
                catch (Exception)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortTARGAS1.PortName + " is unable to be opened.\r\n");
                }

                if (serialPortTARGAS1.IsOpen)
                {
                    File.AppendAllText(ErrLogFilePath, "PickDevice(): " + serialPortTARGAS1.PortName + " has been opened and ready to send setup commands to device.\r\n");
						// Each setup string has 8 characters, so SendString spends about 400 ms on
						// per-character pauses. With the 600 ms sleeps, the three take roughly
						// three seconds on the UI thread.
						SendString("\rS,11,0\r");
						Thread.Sleep(600);
						SendString("\rS,10,1\r");
						Thread.Sleep(600);
						SendString("\rS,11,1\r");
						Thread.Sleep(600);
                }
            }

            /// <summary>
            /// Sends a command and sleeps for the given time. It then joins every history entry
            /// stamped at or after the moment the send began and reports whether the query text
            /// appears past the first character of that join. It does not wait for a particular
            /// reply: whatever the receive thread stored during the sleep counts. For query TAR1,
            /// the eight characters from the match go to sn_response.
            /// </summary>
            private bool FindResponse(string send, string query, int sleep)
            {
                bool foundMatch = false;

                // Stamped before SendString, so a reply that arrives while SendString is still
                // pacing characters also counts.
                DateTime TimeOfReq = DateTime.Now; //used to reject responses from any previous requests
                SendString(send);
                Thread.Sleep(sleep);
                string response = "";

                // seek starts past the end, so with nothing new the join below is empty. The scan
                // keeps the lowest index stamped at or after the request, and it stops at 1, so
                // entry 0 is never included. Example: replies land at indexes 98 and 99, so seek
                // becomes 98 and the join is Cmd[98] + Cmd[99].
                int seek = buffer_length;
                for (int i = ResponseHistory_Timestamp.Length - 1; i > 0; i--)
                {
                    if(ResponseHistory_Timestamp[i] >= TimeOfReq)
                    {
                        seek = i;
                    }
                }

                // Entries are joined with no separator, since the receive thread has already split
                // off the carriage returns.
                for (int i = seek; i < ResponseHistory_Cmd.Length; i++)
                {
                    response = response + ResponseHistory_Cmd[i];
                }

                if (response.Contains(query))
                {
                    int index = response.IndexOf(query);
                    // A match at position 0 of the join is not counted. For TAR1, at least eight
                    // characters must follow from the match onward.
                    if (index != 0)
                    {
                        if (query == "TAR1"){ sn_response = response.Substring(index, 8); }
                        foundMatch = true;
                    }
                }
                return foundMatch;
            }

            /// <summary>
            /// Runs on the UI thread, queued by the receive thread once tbCnt passes tbMaxLength.
            /// It counts line breaks in textBox3. At the tbLinestoDel-th break it drops all text up
            /// to and including that break, scrolls to the end and resets its counters. Example: a
            /// box holding 201 rows loses its first 50 and keeps 151.
            /// </summary>
            private void refreshText()
            {
                while ((tbIndex = textBox3.Text.IndexOf("\r\n", tbIndex)) != -1)
                {
                    // Steps past the break, so the next search starts after it and the cut below
                    // removes it too.
                    tbIndex += "\r\n".Length;

                    tbSubCnt++;

                    if (tbSubCnt == tbLinestoDel)
                    {
                        // Reassigning Text replaces the whole content. The caret then moves to the
                        // end so the newest rows stay in view.
                        textBox3.Text = textBox3.Text.Substring(tbIndex);
                        textBox3.SelectionStart = textBox3.TextLength;
                        textBox3.ScrollToCaret();
                        tbIndex = 0;
                        tbSubCnt = 0;
                        break;
                    }
                }
            }

            /// <summary>
            /// SerialPort raises this event on a worker thread. The handler starts
            /// IncomingDataThread and spins until it ends, keeping RxThreadRunning true the whole
            /// time. ActionsOnDisconnect and PickDevice wait on that flag before closing the port.
            /// </summary>
            private void serialPortTARGAS1_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                RxThreadRunning = true;
                Thread IncomingThread = new Thread(() => IncomingDataThread());
                IncomingThread.Start();
                do { } while (IncomingThread.IsAlive);
                RxThreadRunning = false;
                return;
            }

            /// <summary>
            /// Empties the reply texts but keeps their timestamps, and restarts the send-gap clock,
            /// so the next SendString waits the full SendStringDelay. It also clears BreakFlag.
            /// Connect, disconnect and Start_Stream all call it, so each of them leaves BreakFlag
            /// false.
            /// </summary>
            private void ClearBuffers()
            {
                TimeOfLastCommand = DateTime.Now;
                for (int i = 0; i < buffer_length; i++)
                {
                    ResponseHistory_Cmd[i] = "";
                }

                BreakFlag = false;

                return;
            }

            /// <summary>
            /// Enables Save Log, Record, Advanced and Settings only if the chosen port really
            /// opened. The connection notes reach the log and record files only if those are
            /// already active. On the Start_Stream path they are not, because logging begins
            /// afterwards.
            /// </summary>
            private void ActionsOnConnect()
            {
                if(serialPortTARGAS1.IsOpen)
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
                if (LogFlag)
                {
                    File.AppendAllText(LogFilePath, "---Successfully connected to TARGAS-1\r\n");
                }
                if (RecordFlag)
                {
                    File.AppendAllText(RecordFilePath, "---Successfully connected to TARGAS-1\r\n");
                }

                File.AppendAllText(ErrLogFilePath, "---ActionsOnConnect():" + serialPortTARGAS1.PortName + " is successfully connected to TARGAS-1\r\n");
                return;
            }

            /// <summary>
            /// Spins until receive and send work is idle, and closes the port if it is open. It
            /// then notes the disconnect in any active file and ends logging and recording. With a
            /// recording on, EndRecording shows a message box, so this call waits until the user
            /// dismisses it. Called with the port already closed, it only logs that and ends any
            /// active files.
            /// </summary>
            public void ActionsOnDisconnect()
            {
                // Waiting for both flags means no parse or write is using the port when it closes.
                do {} while (RxThreadRunning || TxThreadRunning); //wait for receive and tx threads to end
                if (serialPortTARGAS1.IsOpen)
                {
                    File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " is open. Attempting to close.\r\n");
                    try
                    {
                        serialPortTARGAS1.Close(); //attempt to close port
                    }
                    catch (Exception)
                    {
                        File.AppendAllText(ErrLogFilePath, "ActionsOnDisconnect(): " + serialPortTARGAS1.PortName + " is unabled to be closed.\r\n");
                    }
                    Thread.Sleep(100);
                    

                    if (LogFlag)
                    {
                        File.AppendAllText(LogFilePath, "---Device Disconnected\r\n");
                    }

                    if (RecordFlag)
                    {
                        File.AppendAllText(RecordFilePath, "---Device Disconnected\r\n");
                    }

                    File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" + serialPortTARGAS1.PortName + " has been closed successfully.\r\n");
                }
                else
                {
                    File.AppendAllText(ErrLogFilePath, "---ActionsOnDisconnect():" + serialPortTARGAS1.PortName + " has already been closed.\r\n");
                }

                // These run whether or not the port was open, so a closed port still ends logging
                // and recording.
                if (LogFlag)
                {
                    EndLogging();
                }

                if(RecordFlag)
                {
                    EndRecording();
                }

                ClearBuffers();
                return;
            }

            /// <summary>
            /// Runs once per DataReceived event. It appends the text read to RxString and cuts out
            /// every complete reply. Each reply is shifted into the history and parsed if logging,
            /// recording or printing is on, then appended to the advanced view, the log and the
            /// record file. Parse results go into the shared fields. Screen changes are queued with
            /// BeginInvoke, except the advanced view, which uses a blocking Invoke.
            /// </summary>
            private void IncomingDataThread()
            {
                // Counted per event, even for a read that completes no reply, so a fragment still
                // counts as activity for the silence check.
                dataCnt++;
                // ReadExisting returns whatever is buffered: part of a reply, several replies, or
                // both.
                RxString += serialPortTARGAS1.ReadExisting();

                List<string> Responses = new List<string>();

                if (!RxString.Contains("\r"))
                {//no full response received yet, return
                    return;
                }
                else //there is a \r in the RxString, split and add full responses to Args && strip full responses from RxString
                {
                    // Example: "A\rB\rC" splits into A, B and C. C has no terminator, so it goes
                    // back into RxString and only A and B are handled. "A\rB\r" gives A, B and an
                    // empty last part, and RxString is cleared. That empty part still enters the
                    // history, but the advanced view, log and record skip it.
                    string[] SplitCmds = RxString.Split('\r');
                    for(int i = 0; i< SplitCmds.Length; i++)
                    {
                        Responses.Add(SplitCmds[i]);
                    }
                    if(RxString.EndsWith("\r"))
                    {
                        RxString = "";
                    }
                    else
                    {
                        RxString = Responses[Responses.Count - 1];
                        Responses.RemoveAt(Responses.Count - 1);
                    }
                }
                
            foreach (var item in Responses)
                {
                    NewestFullResponse = item;
                    TimeOfNewestResponse = DateTime.Now; //get change for old action procedure

                    DataRxFlag = true;

                    // Shifts the history down by one per reply. Index 0 falls off and the newest
                    // goes to the last index, keeping entries in arrival order for FindResponse.
                    for (int i = 0; i < ResponseHistory_Cmd.Length - 1; i++)
                    {
                        ResponseHistory_Cmd[i] = ResponseHistory_Cmd[i + 1];
                        ResponseHistory_Timestamp[i] = ResponseHistory_Timestamp[i + 1];
                        //Trim off the very last command and shift the buffer down
                    }
                    ResponseHistory_Cmd[ResponseHistory_Cmd.Length - 1] = NewestFullResponse;
                    ResponseHistory_Timestamp[ResponseHistory_Timestamp.Length - 1] = TimeOfNewestResponse;

                    // With logging, recording and printing all off, as during probing, replies are
                    // only stored in the history, not parsed.
                    if (LogFlag || RecordFlag || PrintFlag)
                    {
                        // Field positions below are comma-split indexes of the measurement line,
                        // up to 24.
                        if (NewestFullResponse.Contains("MH,"))
                        {
                            string[] dataArr;
                            dataArr = NewestFullResponse.Split(',');

                            if (dataArr.Length < 25)
                            {
                                // A line too short for those fields is skipped, and any further
                                // replies from the same read are still handled.
                                continue;
                            }

                            CO2r = dataArr[4];
                            CO2A = dataArr[5];
                            CO2d = Convert.ToString(Math.Round((Convert.ToDouble(CO2A) - Convert.ToDouble(CO2r))));

                            H2Or = dataArr[6];
                            H2OA = dataArr[7];
                            // Kept to one decimal: H2Or 12.34 and H2OA 13.50 differ by 1.16, shown
                            // as 1.2.
                            H2Od = Convert.ToString(Math.Round((Convert.ToDouble(H2OA) - Convert.ToDouble(H2Or)), 1));
                            // The table and status cells below read this line's own values: the UI
                            // thread runs them later, when the shared fields may hold a later line's.
                            string rowCO2d = CO2d, rowH2Od = H2Od;

                            // Fields 8, 10 to 12, 17 and 21 are not read anywhere in this parser.
                            Flow = dataArr[9];

                            Error = dataArr[13];
                            // The probe field decides how the rest of the line is read. 7 or 14
                            // gives the full row, 70 and 71 give the W and Z status, and any other
                            // code gives a short row. Comparing as double also accepts text such
                            // as "7.0".
                            Probe = dataArr[14];

                            // Both flags drop on every MH line, so a W or Z state lasts only until
                            // the next measurement line.
                            zFlag = false;
                            wFlag = false;
                            if (Convert.ToDouble(Probe) == 7 || Convert.ToDouble(Probe) == 14)
                            {
                                // Only codes 7 and 14 refresh these fields. Other codes leave them
                                // as last set, except PARi, which they set to null.
                                PARi = dataArr[16];
                                Tcuv = dataArr[18];
                                Tleaf = dataArr[19];
                                E = dataArr[20];
                                gs = dataArr[22];
                                A = dataArr[23];
                                Ci = dataArr[24];


                                // Each cell is queued separately with BeginInvoke, and queued
                                // calls reach the UI thread in order. The row is built left to
                                // right in the order of the column labels above textBox3: CO2r,
                                // CO2d, H2Or, H2Od, PARi, Flow, Ci, A, Tcuv, gs, E, Tleaf.
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[4] + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(rowCO2d + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[6] + "\t     ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(rowH2Od + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[16] + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[9] + "       ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[24] + "     ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[23] + "\t")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[18] + "    ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[22] + "       ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[20] + "       ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[19])));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText("\r\n")));
                                }
                                // tbCnt counts rows queued. Past 200, a cut is queued and tbCnt
                                // drops by 50 at once, so 201 becomes 151, even though the cut
                                // itself runs later on the UI thread.
                                tbCnt++;
                                if (tbCnt > tbMaxLength)
                                {
                                    if (PrintFlag)
                                    {
                                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => refreshText()));
                                    }
                                    tbCnt = tbCnt - tbLinestoDel;
                                }

                                // A zero error code, which must parse as a plain integer, clears
                                // the status box. A nonzero code leaves the last message, such as
                                // an E-line label, in place, unless MiscMsgFlag asks for one
                                // clear.
                                if (Int32.Parse(Error) == 0 || MiscMsgFlag)
                                {
                                    if (PrintFlag)
                                    {
                                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = ""));
                                    }
                                    MiscMsgFlag = false;
                                }
                            }
                            else if (Convert.ToDouble(Probe) == 70)
                            {
                                // Probe 70: AddNewPoint plots zeros while wFlag is set, and the
                                // status box shows "W, " followed by fields 15 and 16.
                                wFlag = true;
                                CO2IRGATemp = dataArr[15];
                                H2OIRGATemp = dataArr[16];
                                
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = "W, " + dataArr[15] + ", " + dataArr[16] + System.Environment.NewLine));
                                }

                            }
                            else if (Convert.ToDouble(Probe) == 71)
                            {
                                // Probe 71: zeros are plotted the same way, and the status box
                                // shows "Z, " followed by field 15.
                                zFlag = true;
                                ZeroText = dataArr[15];

                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = "Z, " + dataArr[15] + System.Environment.NewLine));
                                }
                            }
                            //extra PLC probes
                            else
                            {
                                // Other probe codes carry no PARi: the chart leaves it empty,
                                // and its table column is blanked to keep its width. The leaf
                                // columns are not printed for these codes.
                                PARi = null;
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[4] + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(rowCO2d + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[6] + "\t     ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(rowH2Od + "\t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText("    \t   ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText(dataArr[9] + "       ")));
                                }
                                if (PrintFlag)
                                {
                                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox3.AppendText("\r\n")));
                                }
                                tbCnt++;
                                if (tbCnt > tbMaxLength)
                                {
                                    if (PrintFlag)
                                    {
                                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => refreshText()));
                                    }
                                    tbCnt = tbCnt - tbLinestoDel;
                                }

                                if (Int32.Parse(Error) == 0 || MiscMsgFlag)
                                {
                                    if (PrintFlag)
                                    {
                                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = ""));
                                    }
                                    MiscMsgFlag = false;
                                }

                                // extra PLC probes
                                if (Convert.ToDouble(Probe) != 0)
                                {
                                    
                                    // Code 0 adds no status text. For other codes, the text after
                                    // the fourteenth comma, which starts with the probe field
                                    // itself, becomes MiscText. SubCnt counts characters up to and
                                    // including each comma, so Substring(SubCnt) starts just after
                                    // it. Example: a line with fields f0 to f16 yields
                                    // "f14,f15,f16".
                                    int CommaCnt = 0;
                                    int SubCnt = 0;
                                    for (int i = 0; i < NewestFullResponse.Length; i++)
                                    {
                                        SubCnt++;
                                        if (NewestFullResponse[i] == ',')
                                        {
                                            CommaCnt++;
                                            if (CommaCnt == 14)
                                            {
                                                MiscText = NewestFullResponse.Substring(SubCnt);
                                            }

                                        }
                                    }
                                    if (PrintFlag)
                                    {
                                        this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = MiscText + System.Environment.NewLine));
                                    }
                                    MiscMsgFlag = true;
                                }
                            }
                            
                        }
                        else if (NewestFullResponse.Contains("E,"))
                        {
                            // Reached only by lines without "MH,". The text after the first comma
                            // must be a plain integer. Listed codes map to a short label, and any
                            // other code maps to an empty string, which clears the status box.
                            string eMsg = NewestFullResponse.Substring(NewestFullResponse.IndexOf(",")+1);                
                            int num = Int32.Parse(eMsg);
                            string strMsg;
                            switch(num)
                            {
                                case 10:
                                    strMsg =  "Low Zero";
                                    break;
                                case 11:
                                    strMsg =  "Low Alarm";
                                    break;
                                case 12:
                                    strMsg =  "High Alarm";
                                    break;
                                case 13:
                                    strMsg =  "Under Temp";
                                    break;
                                case 14:
                                    strMsg =  "Over Temp";
                                    break;
                                case 15:
                                    strMsg =  "Low Flow";
                                    break;
                                case 16:
                                    strMsg =  "IRGA Write";
                                    break;
                                case 17:
                                    strMsg =  "IRGA CRC";
                                    break;
                                case 18:
                                    strMsg =  "IRGA Range";
                                    break;
                                case 19:
                                    strMsg =  "CO2 limit";
                                    break;
                                case 20:
                                    strMsg =  "Time limit";
                                    break;
                                case 21:
                                    strMsg =  "Non Linear";
                                    break;
                                case 22:
                                    strMsg =  "End Process";
                                    break;
                                case 23:
                                    strMsg =  "Absorber used";
                                    break;
                                case 24:
                                    strMsg =  "Zero 2 min";
                                    break;
                                case 25:
                                    strMsg =  "Zero 1 min";
                                    break;
                                case 26:
                                    strMsg =  "IRGA DigiPot";
                                    break;
                                case 27:
                                    strMsg =  "Record Saved";
                                    break;
                                case 30:
                                    strMsg =  "Unknown CMD";
                                    break;
                                case 31:
                                    strMsg =  "Invalid Format";
                                    break;
                                case 32:
                                    strMsg =  "Invalid Param";
                                    break;
                                case 33:
                                    strMsg =  "Low Limit";
                                    break;
                                case 34:
                                    strMsg =  "High Limit";
                                    break;
                                case 37:
                                    strMsg =  "No PLC3";
                                    break;
                                case 38:
                                    strMsg =  "No PLC5";
                                    break;
                                case 39:
                                    strMsg =  "No PAR2";
                                    break;
                                case 40:
                                    strMsg =  "No STP-2";
                                    break;
                                case 41:
                                    strMsg =  "No SRC";
                                    break;
                                case 42:
                                    strMsg =  "No CPY";
                                    break;
                                case 50:
                                    strMsg =  "No Memory";
                                    break;
                                case 51:
                                    strMsg =  "Memory CF";
                                    break;
                                case 52:
                                    strMsg =  "Bad Record";
                                    break;
                                case 53:
                                    strMsg =  "Memory Full";
                                    break;
                                case 54:
                                    strMsg =  "Memory FI";
                                    break;
                                case 55:
                                    strMsg =  "Memory RO";
                                    break;
                                case 56:
                                    strMsg =  "File Open";
                                    break;
                                case 57:
                                    strMsg =  "Memory NE";
                                    break;
                                case 58:
                                    strMsg =  "Memory FN";
                                    break;
                                case 60:
                                    strMsg =  "Memory NU";
                                    break;
                                case 61:
                                    strMsg =  "Mem Detected";
                                    break;
                                case 62:
                                    strMsg =  "Mem Removed";
                                    break;
                                case 63:
                                    strMsg =  "Vdrive Buffer";
                                    break;
                                default:
                                    strMsg = "";
                                    break;
                            }
                            if (PrintFlag)
                            {
                                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => textBox1.Text = strMsg + System.Environment.NewLine));
                            }
                        }
                        else if(NewestFullResponse.Contains("TAR1"))
                        {
                            // A TAR1 reply while an output flag is on empties SerialNumber and
                            // ends the W and Z zeroing.
                            SerialNumber = "";
                            zFlag = false;
                            wFlag = false;
                        }
                    }
                    DataRxFlag = false;

                    if (PrintFlag) //Print All the data from TARGAS-1
                    {
                        // Invoke blocks this thread until the advanced window has appended the
                        // reply. The empty piece left by a trailing carriage return is skipped.
                        if (_advanced.Visible && NewestFullResponse != "")
                        {
                            this.Invoke(new System.Windows.Forms.MethodInvoker(() => _advanced.Append(NewestFullResponse + System.Environment.NewLine)));
                        }
                    }

                    if (LogFlag)
                    {
                        // The lock keeps SaveLog_Btn_Click from copying or deleting the file in
                        // the middle of this append. Each line is the local arrival time, a comma
                        // and three spaces, then the raw reply.
                        LogLock();
                        if (NewestFullResponse.Length != 0)
                        {
                            File.AppendAllText(LogFilePath, TimeOfNewestResponse + ",   " + NewestFullResponse + Environment.NewLine);
                        }
                        LogUnlock();
                    }

                    if (RecordFlag)
                    {
                        // Same bracket around the record file, using RecOutputFlag.
                        RecLock();
                        if (NewestFullResponse.Length != 0)
                        {
                            File.AppendAllText(RecordFilePath, TimeOfNewestResponse + ",   " + NewestFullResponse + Environment.NewLine);
                        }
                        RecUnlock();
                    }
                }
                
            }
            
            /// <summary>
            /// Writes only the first character of Outgoing and stamps TimeOfLastCommand, which
            /// SendString measures its delay from. TxThreadRunning marks the write for code that
            /// waits before closing the port.
            /// </summary>
            private void SendCommand(char[] Outgoing)
            {
                TxThreadRunning = true;
                serialPortTARGAS1.Write(Outgoing, 0, 1);
                TimeOfLastCommand = DateTime.Now;
                TxThreadRunning = false;
            }

            /// <summary>
            /// Sends a string one character at a time, with 50 ms before each. It first waits until
            /// SendStringDelay has passed since the last character went out. Example: if that was
            /// 200 ms ago, it sleeps 300 ms, and a negative gap from a clock change skips the wait.
            /// "\rV\r" then needs at least another 150 ms. The caller is blocked throughout, which
            /// in the calls shown here is the UI thread.
            /// </summary>
            public void SendString(string output)
            {
                do { } while (SendStringFlag); //if another SendString command is still in progress, wait

                TimeSpan temp = DateTime.Now - TimeOfLastCommand;

                if (temp.TotalMilliseconds >= 0 && temp.TotalMilliseconds < SendStringDelay)
                {
                    Thread.Sleep(SendStringDelay - (int)temp.TotalMilliseconds); //ensure the send delay elapses since our last transmission for STP
                }

                File.AppendAllText(ErrLogFilePath, "SendString(): " + serialPortTARGAS1.PortName + " sending command " + output + ".\r\n");

                SendStringFlag = true;

                char[] Outgoing = new char[1];
                for (int i = 0; i < output.Length; i++) //needed it for STP block mode
                {
                    Thread.Sleep(50);
                    Outgoing[0] = output[i];
	                do{}while (TxThreadRunning);
                    SendCommand(Outgoing);
                }
                SendStringFlag = false;
            }
        #endregion

        #region LOG
            
            //Log
            private void LogLock()
            {
                // Test-and-set on OutputFlag under FlagLock. The first caller sets the flag and
                // returns. A second caller spins inside the lock, holding FlagLock, until
                // LogUnlock clears the flag, and a RecLock caller waits on FlagLock meanwhile.
                lock (FlagLock)
                {
                    do {} while(OutputFlag);
                    OutputFlag = true;
                }
                //Loop waiting until the file is released
                return;
            }
            
            private void LogUnlock()
            {
                // Clears the flag without taking FlagLock. The volatile write is what a spinning
                // LogLock waits to see.
                OutputFlag = false;
            }
            
            /// <summary>
            /// Turns LogFlag on and creates a log in Documents\GAS named after SerialNumber, adding
            /// -1, -2 and so on until the name is free. The file begins with a BEGIN LOG line and a
            /// header of column names.
            /// </summary>
            private void BeginLogging()
            {
                LogFlag = true;

                string LogFileNameTemp;
                LogFileNameTemp = "Log-" + SerialNumber;
                string LogFilePathTemp;
                LogFilePathTemp = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\" + LogFileNameTemp + ".txt";
                int LogCnt = 0;
                int DashCnt = 0;
                // Example with a serial free of dashes: Log-SN exists, so the first pass counts
                // one dash and tries Log-SN-1. If that exists too, DashCnt, which keeps adding
                // across passes, is now over 1, so -1 is cut off and Log-SN-2 is tried.
                while (File.Exists(LogFilePathTemp))
                {
                    LogCnt++;
                    foreach (var c in LogFileNameTemp)
                    {
                        if (c == '-')
                        {
                            DashCnt++;
                        }
                    }
                    if (DashCnt > 1)
                    {
                        LogFileNameTemp = LogFileNameTemp.Substring(0, LogFileNameTemp.LastIndexOf("-"));
                    }
                    LogFileNameTemp = LogFileNameTemp + "-" + LogCnt.ToString();

                    LogFilePathTemp = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\" + LogFileNameTemp + ".txt";
                }
                LogFileName = LogFileNameTemp;
                LogFilePath = LogFilePathTemp;
                // WriteAllText creates the file. The loop above has already made sure the name was
                // free.
                File.WriteAllText(LogFilePath, "BEGIN LOG" + "\r\n\r\n" + "Date/Time, Data Format, Event Date, Event Time, Plot No, Record No, CO2r, CO2a, H2Or, H2Oa, Pressure, Flow Supply, Flow Sample, %Zero, %Battery, Error, Extension Code, PARe, PARi, Tamb, Tcuv, Tleaf, E, VPD, gs, A, Ci, Area" + "\r\n");
            }
            
            /// <summary>
            /// Only stops appends. The file stays in place and no end marker is written.
            /// </summary>
            private void EndLogging()
            {
               LogFlag = false;
            }
            
        #endregion LOG

        #region RECORD
            //Record
            private void RecLock()
            {
                // Counterpart of LogLock for RecOutputFlag, sharing the same FlagLock.
                lock (FlagLock)
                {
                    do {} while(RecOutputFlag);
                    RecOutputFlag = true;
                }
                return;
            }
            
            private void RecUnlock()
            {
                RecOutputFlag = false;
            }
            
            /// <summary>
            /// RecordFilePath comes from the save dialog, and WriteAllText replaces any file
            /// already there, which the dialog's default overwrite prompt has confirmed. The header
            /// matches the log's.
            /// </summary>
            private void BeginRecording()
            {
                RecordFlag = true;
                File.WriteAllText(RecordFilePath, "BEGIN LOG" + "\r\n" + "\r\n" + "Date/Time, Data Format, Event Date, Event Time, Plot No, Record No, CO2r, CO2a, H2Or, H2Oa, Pressure, Flow Supply, Flow Sample, %Zero, %Battery, Error, Extension Code, PARe, PARi, Tamb, Tcuv, Tleaf, E, VPD, gs, A, Ci, Area" + "\r\n");
            }
            
            /// <summary>
            /// RecordFlag drops first, so the receive thread stops appending. The END RECORD line
            /// is written only after the user closes the message. This runs on the Stop button and
            /// on every disconnect while a recording is on.
            /// </summary>
            private void EndRecording()
            {
                RecordFlag=false;
                MessageBox.Show("Recording has been stopped by user. \nThe file is located at: " + RecordFilePath, 
                    "TARGAS-1 Recording Stopped", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                File.AppendAllText(RecordFilePath, "\r\nEND RECORD\r\n");
           }
        #endregion RECORD

        #region GUI
            //GUI
        public void updateLegend()
        {
            // updateLegend copies the min and max fields into legend cells 2 and 3 and applies the
            // pair of the series named by seriesDisplayed to the Y axis. It then stores all 24
            // values in user settings, which Load reads. Only the displayed pair is converted
            // here, so it must parse as numbers.
            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[2].Text = min_CO2r;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[2].Text = min_CO2d;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[2].Text = min_H2Or;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[2].Text = min_H2Od;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[2].Text = min_PARi;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[2].Text = min_Flow;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[2].Text = min_Ci;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[2].Text = min_A;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[2].Text = min_Tcuv;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[2].Text = min_gS;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[2].Text = min_E;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[2].Text = min_Tleaf;

            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[3].Text = max_CO2r;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[3].Text = max_CO2d;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[3].Text = max_H2Or;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[3].Text = max_H2Od;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[3].Text = max_PARi;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[3].Text = max_Flow;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[3].Text = max_Ci;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[3].Text = max_A;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[3].Text = max_Tcuv;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[3].Text = max_gS;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[3].Text = max_E;
            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[3].Text = max_Tleaf;

            // seriesDisplayed is only ever set to one of these twelve names, in Load and
            // chart1_MouseDown. The other pairs reach the axis when their legend row is clicked.
            if (seriesDisplayed == "CO2r")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2r);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2r);
            }
            else if (seriesDisplayed == "CO2d")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2d);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2d);
            }
            else if (seriesDisplayed == "H2Or")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2Or);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2Or);
            }
            else if (seriesDisplayed == "H2Od")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2Od);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2Od);
            }
            else if (seriesDisplayed == "PARi")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_PARi);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_PARi);
            }
            else if (seriesDisplayed == "Flow")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Flow);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Flow);
            }
            else if (seriesDisplayed == "Ci")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Ci);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Ci);
            }
            else if (seriesDisplayed == "A")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_A);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_A);
            }
            else if (seriesDisplayed == "Tcuv")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Tcuv);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Tcuv);
            }
            else if (seriesDisplayed == "gs")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_gS);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_gS);
            }
            else if (seriesDisplayed == "E")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_E);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_E);
            }
            else if (seriesDisplayed == "Tleaf")
            {
                 chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Tleaf);
                 chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Tleaf);
            }
            //This will save the settings to keep the chart scaling from TARGAS1 the next time TARGAS1 is open
            Properties.Settings.Default.minCO2r_TARGAS1 = min_CO2r;
            Properties.Settings.Default.minCO2d_TARGAS1 = min_CO2d;
            Properties.Settings.Default.minH2Or_TARGAS1 = min_H2Or;
            Properties.Settings.Default.minH2Od_TARGAS1 = min_H2Od;
            Properties.Settings.Default.minCi_TARGAS1 = min_Ci;
            Properties.Settings.Default.minPARi_TARGAS1 = min_PARi;
            Properties.Settings.Default.minFlow_TARGAS1 = min_Flow;
            Properties.Settings.Default.minA_TARGAS1 = min_A;
            Properties.Settings.Default.minTcuv_TARGAS1 = min_Tcuv;
            Properties.Settings.Default.mingS_TARGAS1 = min_gS;
            Properties.Settings.Default.minE_TARGAS1 = min_E;
            Properties.Settings.Default.minTleaf_TARGAS1 = min_Tleaf;

            Properties.Settings.Default.maxCO2r_TARGAS1 = max_CO2r;
            Properties.Settings.Default.maxCO2d_TARGAS1 = max_CO2d;
            Properties.Settings.Default.maxH2Or_TARGAS1 = max_H2Or;
            Properties.Settings.Default.maxH2Od_TARGAS1 = max_H2Od;
            Properties.Settings.Default.maxCi_TARGAS1 = max_Ci;
            Properties.Settings.Default.maxPARi_TARGAS1 = max_PARi;
            Properties.Settings.Default.maxFlow_TARGAS1 = max_Flow;
            Properties.Settings.Default.maxA_TARGAS1 = max_A;
            Properties.Settings.Default.maxTcuv_TARGAS1 = max_Tcuv;
            Properties.Settings.Default.maxgS_TARGAS1 = max_gS;
            Properties.Settings.Default.maxE_TARGAS1 = max_E;
            Properties.Settings.Default.maxTleaf_TARGAS1 = max_Tleaf;
            Properties.Settings.Default.Save();
            }

            /// <summary>
            /// The button's text is the recording state. "Start Record" opens a save dialog and, on
            /// OK, starts writing to the chosen file. "Stop Record" ends the recording. Cancelling
            /// the dialog changes nothing.
            /// </summary>
            private void Record_Btn_Click(object sender, EventArgs e)
            {
                // A new dialog is built on each click, and this local name hides the designer
                // field of the same name. FilterIndex is one-based, so 2 preselects All files.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\";
                saveFileDialog1.Title = "Save Record File";
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                if (Record_Btn.Text == "Start Record")
                {
                    if(saveFileDialog1.ShowDialog() == DialogResult.OK)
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
            /// Runs Start_Stream unless BreakFlag is set, then starts a fresh chart thread if a
            /// port was chosen. Because addDataDel is added to with +=, each such click also adds
            /// one more AddData call per tick.
            /// </summary>
            private void Connect_Btn_Click(object sender, EventArgs e)
            {
                if (!BreakFlag)
                    {
                        File.AppendAllText(ErrLogFilePath, "Connect_Btn_Click():" + serialPortTARGAS1.PortName + " Connect button selected by user - Start_Stream().\r\n");
                        Start_Stream();
                    }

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
            /// Copies the running log to the chosen file, deletes the running file, and starts a
            /// fresh log. A target that exists is overwritten, as the dialog asked. The log lock
            /// keeps receive threads from appending meanwhile.
            /// </summary>
            private void SaveLog_Btn_Click(object sender, EventArgs e)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\GAS\";
                saveFileDialog1.Title = "Save Log File";
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // While the lock is held, the receive thread spins in LogLock on its next
                    // reply, so parsing stalls until BeginLogging has made the new file. With the
                    // running file deleted, BeginLogging's search can return the same name again.
                    LogLock();
                    try
                    {
                        File.Copy(LogFilePath, saveFileDialog1.FileName, true);
                        EndLogging();
                        File.Delete(LogFilePath);
                        BeginLogging();
                    }
                    finally { LogUnlock(); }
                }
            }

            /// <summary>
            /// Handles clicks on the legend. A hit on a custom row whose Tag is a Series clears
            /// every highlight and disables every series. It then shows only the clicked one, with
            /// its own Y range and title, and highlights its row. Clicks that hit no tagged row
            /// change nothing.
            /// </summary>
            private void chart1_MouseDown(object sender, MouseEventArgs e)
            {
                //This function is to handle clicking on plot parameter buttons
                HitTestResult result = this.chart1.HitTest(e.X, e.Y);

                if (result != null && result.Object != null && result.Object is LegendItem)
                {
                    LegendItem item = (LegendItem)result.Object;
                    // Tag was set in Load. A row without one yields null and is ignored below.
                    Series series = (Series)item.Tag;

                    if (series != null)
                    {
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[3].BackColor = Color.Transparent;

                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[0].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[1].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[2].BackColor = Color.Transparent;
                        chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[3].BackColor = Color.Transparent;


                        // Exactly one series is enabled at a time, because the Y axis carries one
                        // range, the enabled series'.
                        chart1.Series[(int)parameters.CO2r].Enabled = false;
                        chart1.Series[(int)parameters.CO2d].Enabled = false;
                        chart1.Series[(int)parameters.H2Or].Enabled = false;
                        chart1.Series[(int)parameters.H2Od].Enabled = false;
                        chart1.Series[(int)parameters.Ci].Enabled = false;
                        chart1.Series[(int)parameters.PARi].Enabled = false;
                        chart1.Series[(int)parameters.Flow].Enabled = false;
                        chart1.Series[(int)parameters.A].Enabled = false;
                        chart1.Series[(int)parameters.Tcuv].Enabled = false;
                        chart1.Series[(int)parameters.gs].Enabled = false;
                        chart1.Series[(int)parameters.E].Enabled = false;
                        chart1.Series[(int)parameters.Tleaf].Enabled = false;


                        // Each branch sets seriesDisplayed, so a later updateLegend applies the
                        // matching pair. The chosen pair must parse as numbers.
                        if (series.Name == "CO2r")
                        {
                            seriesDisplayed = "CO2r";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2r);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2r);
                            chart1.ChartAreas["Default"].AxisY.Title = "CO2r (ppm)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2r].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "CO2d")
                        {
                            seriesDisplayed = "CO2d";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_CO2d);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_CO2d);
                            chart1.ChartAreas["Default"].AxisY.Title = "CO2d (ppm)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.CO2d].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "H2Or")
                        {
                            seriesDisplayed = "H2Or";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2Or);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2Or);
                            chart1.ChartAreas["Default"].AxisY.Title = "H2Or (mBar)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Or].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "H2Od")
                        {
                            seriesDisplayed = "H2Od";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_H2Od);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_H2Od);
                            chart1.ChartAreas["Default"].AxisY.Title = "H2Od (mBar)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.H2Od].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "Ci")
                        {
                            seriesDisplayed = "Ci";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Ci);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Ci);
                            chart1.ChartAreas["Default"].AxisY.Title = "Ci (ppm)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Ci].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "PARi")
                        {
                            seriesDisplayed = "PARi";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_PARi);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_PARi);
                            chart1.ChartAreas["Default"].AxisY.Title = "PARi (PAR)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.PARi].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "Flow")
                        {
                            seriesDisplayed = "Flow";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Flow);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Flow);
                            chart1.ChartAreas["Default"].AxisY.Title = "Flow (cc/min)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Flow].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "A")
                        {
                            seriesDisplayed = "A";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_A);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_A);
                            chart1.ChartAreas["Default"].AxisY.Title = "A (umol m-2 s-1)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.A].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "Tcuv")
                        {
                            seriesDisplayed = "Tcuv";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Tcuv);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Tcuv);
                            chart1.ChartAreas["Default"].AxisY.Title = "Tcuv (°C)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tcuv].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "gs")
                        {
                            seriesDisplayed = "gs";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_gS);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_gS);
                            chart1.ChartAreas["Default"].AxisY.Title = "gs (mmol m-2 s-1)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.gs].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "E")
                        {
                            seriesDisplayed = "E";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_E);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_E);
                            chart1.ChartAreas["Default"].AxisY.Title = "E (mmol m-2 s-1)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.E].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                        else if (series.Name == "Tleaf")
                        {
                            seriesDisplayed = "Tleaf";
                            chart1.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(min_Tleaf);
                            chart1.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(max_Tleaf);
                            chart1.ChartAreas["Default"].AxisY.Title = "Tleaf (°C)";

                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[0].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[1].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[2].BackColor = Color.Yellow;
                            chart1.Legends["Legend1"].CustomItems[(int)parameters.Tleaf].Cells[3].BackColor = Color.Yellow;

                            series.Enabled = true;
                        }
                    }
                }
            }
        #endregion GUI

        #region btn_clicks
         //************Start of button click functions***********
            private void Adv_Btn_Click(object sender, EventArgs e)
            {
                // Shows the advanced window modally. It is the single instance made in Load, and
                // the receive thread feeds it through Invoke while it is visible.
                _advanced.ShowDialog();
            }

            /// <summary>
            /// A new help window per click, disposed by the using block once it closes.
            /// </summary>
            private void Help_Btn_Click(object sender, EventArgs e)
            {
                using (Form form = new Help())
                {
                    form.ShowDialog(this);
                }
            }

            /// <summary>
            /// Receives this form, runs modally, and is disposed when it closes.
            /// </summary>
            private void Setting_Btn_Click(object sender, EventArgs e)
            {
                using (Form form = new TARGAS1_Settings(this))
                {
                    form.ShowDialog(this);
                }
            }
        //************End of button click functions***********
        #endregion
    }
}
