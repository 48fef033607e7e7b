using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Shows the raw lines that the WMA-5 window receives while this window is open.
    /// </summary>
    public class WMA5_Advanced : Form
    {
        private IContainer components;
        private TextBox textBoxRaw;

        public WMA5_Advanced(WMA5 form)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the text at the end and scrolls to it.
        /// </summary>
        public void Append(string text)
        {
            textBoxRaw.AppendText(text);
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
            textBoxRaw = new TextBox();
            SuspendLayout();
            // 
            // textBoxRaw
            // 
            textBoxRaw.BackColor = System.Drawing.Color.Linen;
            textBoxRaw.Dock = DockStyle.Fill;
            textBoxRaw.Multiline = true;
            textBoxRaw.Name = "textBoxRaw";
            textBoxRaw.ReadOnly = true;
            textBoxRaw.ScrollBars = ScrollBars.Vertical;
            textBoxRaw.TabIndex = 0;
            // 
            // WMA5_Advanced
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 411);
            Controls.Add(textBoxRaw);
            Name = "WMA5_Advanced";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WMA-5 Advanced";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
