/*
 * A resizable window whose docked, read-only multiline box only grows through Append, under the
 * title the caller passes in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Shows the raw lines that a device window receives while this window is open.
    /// </summary>
    public class AdvancedForm : Form
    {
        private IContainer components;
        private TextBox textBoxRaw;

        public AdvancedForm(String title)
        {
            InitializeComponent();
            Text = title;
        }

        /// <summary>
        /// Adds the text at the end and scrolls to it.
        /// </summary>
        public void Append(string text)
        {
            // No line break is added here, so callers must include their own.
            textBoxRaw.AppendText(text);
        }

        /// <summary>
        /// components is never assigned in InitializeComponent and stays null, so base.Dispose
        /// alone releases the text box.
        /// </summary>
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
            // AdvancedForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 411);
            Controls.Add(textBoxRaw);
            Name = "AdvancedForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
