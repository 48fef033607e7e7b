/*
 * A fixed-size dialog holding read-only help text and an OK button that closes it. The text box
 * has TabStop off and the button has TabIndex 0, so OK gets focus first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Short help on using a device window, opened by its GAS Help button.
    /// </summary>
    public class Help : Form
    {
        private IContainer components;
        private TextBox textBoxHelp;
        private Button buttonOK;

        public Help()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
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
            textBoxHelp = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // textBoxHelp
            // 
            textBoxHelp.BackColor = System.Drawing.Color.Linen;
            textBoxHelp.Location = new System.Drawing.Point(12, 12);
            textBoxHelp.Multiline = true;
            textBoxHelp.Name = "textBoxHelp";
            textBoxHelp.ReadOnly = true;
            textBoxHelp.ScrollBars = ScrollBars.Vertical;
            textBoxHelp.Size = new System.Drawing.Size(460, 330);
            textBoxHelp.TabIndex = 1;
            textBoxHelp.TabStop = false;
            textBoxHelp.Text =
                "Open a device window from the Choose Device menu of the GAS window.\r\n\r\n" +
                "Connect: asks every COM port for an analyzer of that kind and lists the ones that " +
                "answer. Choose one and press OK. The window then shows its serial number and port, " +
                "and the other buttons are enabled.\r\n\r\n" +
                "Table and chart: each measurement from the analyzer is a row in the table on the " +
                "right, and the chart adds a point every second for the last five minutes. Status " +
                "and error messages show in the box under the table.\r\n\r\n" +
                "Legend: click a row of the legend under the chart to plot that parameter alone, " +
                "between its Min and Max values.\r\n\r\n" +
                "Settings: change the Min and Max value of each parameter. They are kept for the " +
                "next window.\r\n\r\n" +
                "Advanced: shows the raw lines from the analyzer while it is open.\r\n\r\n" +
                "Save Log: every line is logged automatically to Log-<serial number>.txt in the " +
                "Documents\\GAS folder. Save Log copies that log to a file you choose and starts a " +
                "new one.\r\n\r\n" +
                "Start Record: writes the lines to a file you choose until you press Stop Record.\r\n\r\n" +
                "Files: logs, records and the error log (ErrLog_<device>.txt) are kept in " +
                "Documents\\GAS. The folder must exist before a device window is opened.";
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(397, 348);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // Help
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 383);
            Controls.Add(buttonOK);
            Controls.Add(textBoxHelp);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Help";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "GAS Help";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
