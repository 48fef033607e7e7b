/*
 * A dialog with no control box that lists the entries it is given and reports the answer through a
 * callback rather than DialogResult. OK accepts only an entry containing "COM" and passes on its
 * leading port name, while Cancel passes the string "null". Both paths then close the dialog, and
 * these two buttons are its only on-screen way out. StartPosition is Manual, so placing the dialog
 * is up to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// The picker that a device window shows after probing: it lists the window's AvailableDevices
    /// and hands back the chosen port, or "null" on Cancel. Made like EGM5_PickDevice.
    /// </summary>
    public class PickDeviceForm : Form
    {
        private readonly List<String> Devices;
        /// <summary>
        /// Called once before each close by OK or Cancel; the caller's delegate decides where the
        /// port is stored.
        /// </summary>
        private readonly Action<String> SetSelectedPort;
        private IContainer components;
        private ListBox listBoxDevices;
        private Button buttonOK;
        private Button buttonCancel;

        public PickDeviceForm(List<String> devices, Action<String> setSelectedPort, String title)
        {
            Devices = devices;
            SetSelectedPort = setSelectedPort;
            InitializeComponent();
            Text = title;
        }

        private void PickDevice_Load(object sender, EventArgs e)
        {
            // The list box shows each entry's ToString(). A List<T> raises no change events, so
            // entries added after binding do not appear.
            listBoxDevices.DataSource = Devices;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Only a good choice closes the dialog.
            if (listBoxDevices.SelectedIndex == -1)
            {
                MessageBox.Show("Please choose a COM port.", "No Port Selected", MessageBoxButtons.OK);
            }
            else if (!listBoxDevices.SelectedItem.ToString().Contains("COM"))
            {
                // Reached when the selected entry lacks the case-sensitive text "COM", so "com3"
                // lands here too; the dialog stays open.
                MessageBox.Show("Either an invalid COM port was selected, or " +
                                "no COM port was available.\r\n\r\n" +
                                "Press 'OK' to continue.",
                                "Invalid Port", MessageBoxButtons.OK);
            }
            else
            {
                // Entries read "port - serial", so the port is the text before the first space:
                // "COM3" on Windows.
                var port = listBoxDevices.SelectedItem.ToString();
                // For "COM12 - " followed by a serial, IndexOf gives 5 and Substring(0, 5) yields
                // "COM12". An entry with no space gives -1, and Substring then throws
                // ArgumentOutOfRangeException.
                SetSelectedPort(port.Substring(0, port.IndexOf(" ")));
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The string "null" is stored, not a null reference, to mark that no port was chosen.
            SetSelectedPort("null");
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
            // PickDeviceForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(184, 182);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(listBoxDevices);
            Name = "PickDeviceForm";
            StartPosition = FormStartPosition.Manual;
            Load += new EventHandler(PickDevice_Load);
            ResumeLayout(false);
        }
    }
}
