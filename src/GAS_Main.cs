/*
 * The application's main window holds only a menu strip with one Choose Device menu. Each of its
 * three items builds a new device window on every click, so repeated clicks open several windows
 * of the same kind at once, all owned by this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// The main "GAS" window. Its Choose Device menu opens one window per analyzer.
    /// </summary>
    public class GAS_Main : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem chooseDeviceToolStripMenuItem;
        private ToolStripMenuItem sBA5ToolStripMenuItem;
        private ToolStripMenuItem wMA5ToolStripMenuItem;
        private ToolStripMenuItem tARGAS1ToolStripMenuItem;

        public GAS_Main()
        {
            InitializeComponent();
        }

        private void sBA5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing this as owner keeps the device window above the main window and closes it
            // along with the main window.
            new SBA5().Show(this);
        }

        private void wMA5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new WMA5().Show(this);
        }

        private void tARGAS1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TARGAS1().Show(this);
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
            menuStrip1 = new MenuStrip();
            chooseDeviceToolStripMenuItem = new ToolStripMenuItem();
            sBA5ToolStripMenuItem = new ToolStripMenuItem();
            wMA5ToolStripMenuItem = new ToolStripMenuItem();
            tARGAS1ToolStripMenuItem = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { chooseDeviceToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(584, 24);
            menuStrip1.TabIndex = 0;
            // 
            // chooseDeviceToolStripMenuItem
            // 
            chooseDeviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                sBA5ToolStripMenuItem, wMA5ToolStripMenuItem, tARGAS1ToolStripMenuItem });
            chooseDeviceToolStripMenuItem.Name = "chooseDeviceToolStripMenuItem";
            chooseDeviceToolStripMenuItem.Text = "Choose Device";
            // 
            // sBA5ToolStripMenuItem
            // 
            sBA5ToolStripMenuItem.Name = "sBA5ToolStripMenuItem";
            sBA5ToolStripMenuItem.Text = "SBA-5";
            sBA5ToolStripMenuItem.Click += new EventHandler(sBA5ToolStripMenuItem_Click);
            // 
            // wMA5ToolStripMenuItem
            // 
            wMA5ToolStripMenuItem.Name = "wMA5ToolStripMenuItem";
            wMA5ToolStripMenuItem.Text = "WMA-5";
            wMA5ToolStripMenuItem.Click += new EventHandler(wMA5ToolStripMenuItem_Click);
            // 
            // tARGAS1ToolStripMenuItem
            // 
            tARGAS1ToolStripMenuItem.Name = "tARGAS1ToolStripMenuItem";
            tARGAS1ToolStripMenuItem.Text = "TARGAS-1";
            tARGAS1ToolStripMenuItem.Click += new EventHandler(tARGAS1ToolStripMenuItem_Click);
            // 
            // GAS_Main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(584, 361);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "GAS_Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GAS";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
