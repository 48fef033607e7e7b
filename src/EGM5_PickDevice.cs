/*
 * Lets the user pick a serial port from the devices listed by the calling EGM5 form and hands the
 * choice back through that form's SelectedPort property. On load, the list box is bound to the
 * caller's AvailableDevices. OK validates the selection and closes the form only when the item
 * contains "COM". Cancel stores "null" and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    public class EGM5_PickDevice : Form
    {
        /// <summary>
        /// Read once on load for AvailableDevices and written with SelectedPort on OK or Cancel.
        /// </summary>
        protected EGM5 CallingForm;
        private IContainer components;
        private ListBox listBoxDevices;
        private Button buttonOK;
        private Button buttonCancel;

        public EGM5_PickDevice(EGM5 form)
        {
            CallingForm = form;
            InitializeComponent();
        }

        private void PickDevice_Load(object sender, EventArgs e)
        {
            // Each item is shown through its ToString, which is also the text the OK handler
            // parses.
            listBoxDevices.DataSource = CallingForm.AvailableDevices;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // -1 means no selection; the message box offers only OK, so the form stays open for
            // another choice.
            if (listBoxDevices.SelectedIndex == -1)
            {
                var r = MessageBox.Show("Please choose a COM port.",
                                        "No Port Selected", MessageBoxButtons.OK);
                if (r == DialogResult.OK)
                { return; }
            }
            else
            {
                // Items without "COM" are rejected the same way, leaving the form open.
                if (!listBoxDevices.SelectedItem.ToString().Contains("COM"))
                {
                    var s = MessageBox.Show(
                        "Either an invalid COM port was selected, or " +
                        "no COM port was available.\r\n\r\n" +
                        "Press 'OK' to continue.",
                        "Invalid Port", MessageBoxButtons.OK);
                    if (s == DialogResult.OK)
                    { return; }
                }
                else
                {
                    var port = listBoxDevices.SelectedItem.ToString();
                    // The port name runs from "COM" to the next space or the end: "COM3 (EGM-5)"
                    // and "COM3" both give "COM3".
                    CallingForm.SelectedPort = port.Substring(
                        port.IndexOf("COM")).Split(' ')[0];
                    Close();
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes the text "null", not a null reference, so the caller has to compare
            // against that string.
            CallingForm.SelectedPort = "null";
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// With ControlBox false the title bar has no close button, so the OK and Cancel handlers
        /// close the form.
        /// </summary>
        private void InitializeComponent()
        {
            listBoxDevices = new ListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // listBoxDevices
            // 
            listBoxDevices.FormattingEnabled = true;
            listBoxDevices.Location = new System.Drawing.Point(12, 10);
            listBoxDevices.Name = "listBoxDevices";
            listBoxDevices.Size = new System.Drawing.Size(160, 134);
            listBoxDevices.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(12, 150);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(97, 150);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // EGM5_PickDevice
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(184, 182);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(listBoxDevices);
            Name = "EGM5_PickDevice";
            StartPosition = FormStartPosition.Manual;
            Text = "Available EGM-5s";
            Load += new EventHandler(PickDevice_Load);
            ResumeLayout(false);
        }
    }
}
