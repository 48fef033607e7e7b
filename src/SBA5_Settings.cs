using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Edits the chart limits of the SBA-5 window: a min and a max for each legend row. OK writes
    /// them back to the window and calls updateLegend, which rescales the chart and saves them.
    /// </summary>
    public class SBA5_Settings : Form
    {
        protected SBA5 CallingForm;
        private IContainer components;
        private DataGridView dataGridLimits;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnMin;
        private DataGridViewTextBoxColumn ColumnMax;
        private Button buttonOK;
        private Button buttonCancel;

        public SBA5_Settings(SBA5 form)
        {
            CallingForm = form;
            InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // The rows follow the order of the legend rows.
            dataGridLimits.Rows.Add("Zero A/D", CallingForm.min_ZeroAD, CallingForm.max_ZeroAD);
            dataGridLimits.Rows.Add("Current A/D", CallingForm.min_CurrAD, CallingForm.max_CurrAD);
            dataGridLimits.Rows.Add("CO2", CallingForm.min_CO2_SBA5, CallingForm.max_CO2_SBA5);
            dataGridLimits.Rows.Add("IRGA Temp", CallingForm.min_IRGATemp, CallingForm.max_IRGATemp);
            dataGridLimits.Rows.Add("H2O", CallingForm.min_Humidity, CallingForm.max_Humidity);
            dataGridLimits.Rows.Add("H2O Temp", CallingForm.min_HumidSensTemp, CallingForm.max_HumidSensTemp);
            dataGridLimits.Rows.Add("Air Pressure", CallingForm.min_Press_SBA5, CallingForm.max_Press_SBA5);
        }

        private string Limit(int row, int column)
        {
            return Convert.ToString(dataGridLimits.Rows[row].Cells[column].Value);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            dataGridLimits.EndEdit();
            // updateLegend converts every limit with Convert.ToDouble, so each one must be a number.
            // Returning keeps the dialog open.
            double number;
            for (int row = 0; row < dataGridLimits.Rows.Count; row++)
            {
                if (!Double.TryParse(Limit(row, 1), out number) || !Double.TryParse(Limit(row, 2), out number))
                {
                    MessageBox.Show("Please enter a number for the minimum and the maximum of " +
                                    Limit(row, 0) + ".", "Invalid Value", MessageBoxButtons.OK);
                    return;
                }
            }

            CallingForm.min_ZeroAD = Limit(0, 1);
            CallingForm.max_ZeroAD = Limit(0, 2);
            CallingForm.min_CurrAD = Limit(1, 1);
            CallingForm.max_CurrAD = Limit(1, 2);
            CallingForm.min_CO2_SBA5 = Limit(2, 1);
            CallingForm.max_CO2_SBA5 = Limit(2, 2);
            CallingForm.min_IRGATemp = Limit(3, 1);
            CallingForm.max_IRGATemp = Limit(3, 2);
            CallingForm.min_Humidity = Limit(4, 1);
            CallingForm.max_Humidity = Limit(4, 2);
            CallingForm.min_HumidSensTemp = Limit(5, 1);
            CallingForm.max_HumidSensTemp = Limit(5, 2);
            CallingForm.min_Press_SBA5 = Limit(6, 1);
            CallingForm.max_Press_SBA5 = Limit(6, 2);
            CallingForm.updateLegend();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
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
            dataGridLimits = new DataGridView();
            ColumnName = new DataGridViewTextBoxColumn();
            ColumnMin = new DataGridViewTextBoxColumn();
            ColumnMax = new DataGridViewTextBoxColumn();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((ISupportInitialize)(dataGridLimits)).BeginInit();
            SuspendLayout();
            // 
            // dataGridLimits
            // 
            dataGridLimits.AllowUserToAddRows = false;
            dataGridLimits.AllowUserToDeleteRows = false;
            dataGridLimits.Columns.AddRange(new DataGridViewColumn[] { ColumnName, ColumnMin, ColumnMax });
            dataGridLimits.Location = new System.Drawing.Point(12, 12);
            dataGridLimits.Name = "dataGridLimits";
            dataGridLimits.RowHeadersVisible = false;
            dataGridLimits.Size = new System.Drawing.Size(304, 181);
            dataGridLimits.TabIndex = 0;
            // 
            // ColumnName
            // 
            ColumnName.HeaderText = "Name";
            ColumnName.Name = "ColumnName";
            ColumnName.ReadOnly = true;
            // 
            // ColumnMin
            // 
            ColumnMin.HeaderText = "Min Value";
            ColumnMin.Name = "ColumnMin";
            // 
            // ColumnMax
            // 
            ColumnMax.HeaderText = "Max Value";
            ColumnMax.Name = "ColumnMax";
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(160, 201);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(241, 201);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // SBA5_Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(328, 236);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(dataGridLimits);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SBA5_Settings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SBA-5 Settings";
            Load += new EventHandler(Settings_Load);
            ((ISupportInitialize)(dataGridLimits)).EndInit();
            ResumeLayout(false);
        }
    }
}
