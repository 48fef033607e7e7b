using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Edits the chart limits of the TARGAS-1 window: a min and a max for each legend row. OK writes
    /// them back to the window and calls updateLegend, which rescales the chart and saves them.
    /// </summary>
    public class TARGAS1_Settings : Form
    {
        protected TARGAS1 CallingForm;
        private IContainer components;
        private DataGridView dataGridLimits;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnMin;
        private DataGridViewTextBoxColumn ColumnMax;
        private Button buttonOK;
        private Button buttonCancel;

        public TARGAS1_Settings(TARGAS1 form)
        {
            CallingForm = form;
            InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // The rows follow the order of the legend rows.
            dataGridLimits.Rows.Add("CO2r", CallingForm.min_CO2r, CallingForm.max_CO2r);
            dataGridLimits.Rows.Add("CO2d", CallingForm.min_CO2d, CallingForm.max_CO2d);
            dataGridLimits.Rows.Add("H2Or", CallingForm.min_H2Or, CallingForm.max_H2Or);
            dataGridLimits.Rows.Add("H2Od", CallingForm.min_H2Od, CallingForm.max_H2Od);
            dataGridLimits.Rows.Add("PARi", CallingForm.min_PARi, CallingForm.max_PARi);
            dataGridLimits.Rows.Add("Flow", CallingForm.min_Flow, CallingForm.max_Flow);
            dataGridLimits.Rows.Add("Ci", CallingForm.min_Ci, CallingForm.max_Ci);
            dataGridLimits.Rows.Add("A", CallingForm.min_A, CallingForm.max_A);
            dataGridLimits.Rows.Add("Tcuv", CallingForm.min_Tcuv, CallingForm.max_Tcuv);
            dataGridLimits.Rows.Add("gs", CallingForm.min_gS, CallingForm.max_gS);
            dataGridLimits.Rows.Add("E", CallingForm.min_E, CallingForm.max_E);
            dataGridLimits.Rows.Add("Tleaf", CallingForm.min_Tleaf, CallingForm.max_Tleaf);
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

            CallingForm.min_CO2r = Limit(0, 1);
            CallingForm.max_CO2r = Limit(0, 2);
            CallingForm.min_CO2d = Limit(1, 1);
            CallingForm.max_CO2d = Limit(1, 2);
            CallingForm.min_H2Or = Limit(2, 1);
            CallingForm.max_H2Or = Limit(2, 2);
            CallingForm.min_H2Od = Limit(3, 1);
            CallingForm.max_H2Od = Limit(3, 2);
            CallingForm.min_PARi = Limit(4, 1);
            CallingForm.max_PARi = Limit(4, 2);
            CallingForm.min_Flow = Limit(5, 1);
            CallingForm.max_Flow = Limit(5, 2);
            CallingForm.min_Ci = Limit(6, 1);
            CallingForm.max_Ci = Limit(6, 2);
            CallingForm.min_A = Limit(7, 1);
            CallingForm.max_A = Limit(7, 2);
            CallingForm.min_Tcuv = Limit(8, 1);
            CallingForm.max_Tcuv = Limit(8, 2);
            CallingForm.min_gS = Limit(9, 1);
            CallingForm.max_gS = Limit(9, 2);
            CallingForm.min_E = Limit(10, 1);
            CallingForm.max_E = Limit(10, 2);
            CallingForm.min_Tleaf = Limit(11, 1);
            CallingForm.max_Tleaf = Limit(11, 2);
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
            dataGridLimits.Size = new System.Drawing.Size(304, 291);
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
            buttonOK.Location = new System.Drawing.Point(160, 311);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(241, 311);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // TARGAS1_Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(328, 346);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(dataGridLimits);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TARGAS1_Settings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "TARGAS-1 Settings";
            Load += new EventHandler(Settings_Load);
            ((ISupportInitialize)(dataGridLimits)).EndInit();
            ResumeLayout(false);
        }
    }
}
