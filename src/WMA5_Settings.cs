using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Edits the chart limits of the WMA-5 window: a min and a max for each legend row. OK writes
    /// them back to the window and calls updateLegend, which rescales the chart and saves them.
    /// </summary>
    public class WMA5_Settings : Form
    {
        protected WMA5 CallingForm;
        private IContainer components;
        private DataGridView dataGridLimits;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnMin;
        private DataGridViewTextBoxColumn ColumnMax;
        private Button buttonOK;
        private Button buttonCancel;

        public WMA5_Settings(WMA5 form)
        {
            CallingForm = form;
            InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // The rows follow the order of the legend rows.
            dataGridLimits.Rows.Add("CO2", CallingForm.min_CO2, CallingForm.max_CO2);
            dataGridLimits.Rows.Add("H2O", CallingForm.min_H2O, CallingForm.max_H2O);
            dataGridLimits.Rows.Add("O2", CallingForm.min_O2, CallingForm.max_O2);
            dataGridLimits.Rows.Add("Flow Rate", CallingForm.min_Flow, CallingForm.max_Flow);
            dataGridLimits.Rows.Add("AUX Voltage", CallingForm.min_Aux, CallingForm.max_Aux);
            dataGridLimits.Rows.Add("H2O Temp", CallingForm.min_Temp, CallingForm.max_Temp);
            dataGridLimits.Rows.Add("Air Pressure", CallingForm.min_Press, CallingForm.max_Press);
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

            CallingForm.min_CO2 = Limit(0, 1);
            CallingForm.max_CO2 = Limit(0, 2);
            CallingForm.min_H2O = Limit(1, 1);
            CallingForm.max_H2O = Limit(1, 2);
            CallingForm.min_O2 = Limit(2, 1);
            CallingForm.max_O2 = Limit(2, 2);
            CallingForm.min_Flow = Limit(3, 1);
            CallingForm.max_Flow = Limit(3, 2);
            CallingForm.min_Aux = Limit(4, 1);
            CallingForm.max_Aux = Limit(4, 2);
            CallingForm.min_Temp = Limit(5, 1);
            CallingForm.max_Temp = Limit(5, 2);
            CallingForm.min_Press = Limit(6, 1);
            CallingForm.max_Press = Limit(6, 2);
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
            // WMA5_Settings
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
            Name = "WMA5_Settings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WMA-5 Settings";
            Load += new EventHandler(Settings_Load);
            ((ISupportInitialize)(dataGridLimits)).EndInit();
            ResumeLayout(false);
        }
    }
}
