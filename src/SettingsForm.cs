/*
 * Holds a three-column grid of name, min and max text for a device window's chart limits. A
 * subclass fills it with AddLimits in its constructor and reads it back by row index in
 * SaveLimits. OK commits the edit and checks every row, and only when all of them parse does it
 * call SaveLimits and close. Cancel closes without writing anything back, and the limits stay
 * strings throughout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GAS
{
    /// <summary>
    /// Edits a device window's chart limits: a min and a max for each legend row. OK checks that
    /// each is a number, then SaveLimits writes them back to the window.
    /// </summary>
    public abstract class SettingsForm : Form
    {
        private IContainer components;
        private DataGridView dataGridLimits;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnMin;
        private DataGridViewTextBoxColumn ColumnMax;
        private Button buttonOK;
        private Button buttonCancel;

        protected SettingsForm(String title)
        {
            InitializeComponent();
            Text = title;
        }

        /// <summary>
        /// Adds a row. The rows follow the order of the legend rows.
        /// </summary>
        protected void AddLimits(String name, String min, String max)
        {
            dataGridLimits.Rows.Add(name, min, max);
        }

        /// <summary>
        /// The row's min (column 1) or max (column 2).
        /// </summary>
        protected String Limit(int row, int column)
        {
            // A cell with no value gives an empty string here, which the check in OK then rejects.
            return Convert.ToString(dataGridLimits.Rows[row].Cells[column].Value);
        }

        /// <summary>
        /// Writes the limits back to the window and calls its updateLegend.
        /// </summary>
        protected abstract void SaveLimits();

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so text typed without leaving the cell is
            // checked and saved.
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
            SaveLimits();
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

        /// <summary>
        /// Turning off AllowUserToAddRows keeps the grid's blank new row out of Rows.Count, so OK
        /// checks, and Limit reads, only the rows AddLimits made.
        /// </summary>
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
            // SettingsForm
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
            Name = "SettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(dataGridLimits)).EndInit();
            ResumeLayout(false);
        }
    }
}
