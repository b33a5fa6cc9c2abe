/*
 * Shows the Division table in a read-only grid and lets the user insert a division from two text
 * boxes or delete the selected row after confirming. After every successful insert or delete,
 * FillGridView re-queries the table and rebinds the grid, so the grid shows the database as it is
 * after the change. Each database call sits in a try block whose catch shows the exception text
 * and leaves the form open. The hidden ID_Division column holds the key that the delete uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace DragRace
{
    /// <summary>
    /// Lists the divisions and lets the user add a new one or delete the selected one.
    /// </summary>
    public class FormDivision : Form
    {
        /// <summary>
        /// Read-only, with single full-row selection, so SelectedCells[0].RowIndex is the one
        /// selected row.
        /// </summary>
        private DataGridView dataGridViewDivision;
        private Label labelDivision;
        private TextBox textBoxDivisioni;
        private Label labelSortOrder;
        private TextBox textBoxSortOrder;
        private Button buttonShto;
        private Button buttonFshij;
        private Button buttonDalja;
        private IContainer components = null;

        public FormDivision()
        {
            // The grid is filled by FormDivision_Load, which InitializeComponent attaches to Load,
            // not by this constructor.
            InitializeComponent();
        }

        private void FormDivision_Load(object sender, EventArgs e)
        {
            FillGridView();
        }

        private void FillGridView()
        {
            // Ordered by SortOrder, and rows with equal SortOrder are ordered by ID_Division.
            dataGridViewDivision.DataSource = ClassGetDataTable.dt("SELECT ID_Division, Division, SortOrder FROM Division ORDER BY SortOrder, ID_Division");
            // This must follow the DataSource assignment, since the column only exists after
            // binding.
            dataGridViewDivision.Columns["ID_Division"].Visible = false;
        }

        private void buttonShto_Click(object sender, EventArgs e)
        {
            try
            {
                List<SQLiteParameter> param = new List<SQLiteParameter>();
                // Both values are sent as parameters; SortOrder goes in as the typed string.
                param.Add(new SQLiteParameter("@Division", textBoxDivisioni.Text));
                param.Add(new SQLiteParameter("@SortOrder", textBoxSortOrder.Text));
                ClassAccessDbQueries.ExecuteNonQuery("INSERT INTO Division (Division, SortOrder) VALUES (@Division, @SortOrder)", param);
                // Reached only when the insert did not throw. The text boxes are left filled.
                FillGridView();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with saving!!! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonFshij_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected SelectedCells is empty, so indexing throws and the catch
                // shows the message.
                int row = dataGridViewDivision.SelectedCells[0].RowIndex;
                // The key comes from the hidden column, which is still present in the row.
                string id = dataGridViewDivision.Rows[row].Cells["ID_Division"].Value.ToString();
                string name = dataGridViewDivision.Rows[row].Cells["Division"].Value.ToString();
                // Only OK goes on to the delete; Cancel leaves the table as it was.
                DialogResult dialogResult = MessageBox.Show("Confirm deletion of: " + name + "?", "Drag", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    List<SQLiteParameter> param = new List<SQLiteParameter>();
                    param.Add(new SQLiteParameter("@ID_Division", id));
                    ClassAccessDbQueries.ExecuteNonQuery("DELETE FROM Division WHERE ID_Division=@ID_Division", param);
                    FillGridView();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with Deletion!!! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonDalja_Click(object sender, EventArgs e)
        {
            // The Exit button only closes the form. Every change has already been written by the
            // Add and Delete handlers.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and attaches the Add, Delete, Exit and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridViewDivision = new DataGridView();
            labelDivision = new Label();
            textBoxDivisioni = new TextBox();
            labelSortOrder = new Label();
            textBoxSortOrder = new TextBox();
            buttonShto = new Button();
            buttonFshij = new Button();
            buttonDalja = new Button();
            ((ISupportInitialize)dataGridViewDivision).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewDivision
            // 
            dataGridViewDivision.AllowUserToAddRows = false;
            dataGridViewDivision.AllowUserToDeleteRows = false;
            dataGridViewDivision.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewDivision.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewDivision.Location = new Point(12, 12);
            dataGridViewDivision.MultiSelect = false;
            dataGridViewDivision.Name = "dataGridViewDivision";
            dataGridViewDivision.ReadOnly = true;
            dataGridViewDivision.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewDivision.Size = new Size(380, 376);
            dataGridViewDivision.TabIndex = 5;
            // 
            // labelDivision
            // 
            labelDivision.AutoSize = true;
            labelDivision.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDivision.ForeColor = Color.FromArgb(0, 0, 192);
            labelDivision.Location = new Point(404, 12);
            labelDivision.Name = "labelDivision";
            labelDivision.Size = new Size(63, 17);
            labelDivision.Text = "Division:";
            // 
            // textBoxDivisioni
            // 
            textBoxDivisioni.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxDivisioni.Location = new Point(404, 32);
            textBoxDivisioni.Name = "textBoxDivisioni";
            textBoxDivisioni.Size = new Size(140, 25);
            textBoxDivisioni.TabIndex = 0;
            // 
            // labelSortOrder
            // 
            labelSortOrder.AutoSize = true;
            labelSortOrder.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSortOrder.ForeColor = Color.FromArgb(0, 0, 192);
            labelSortOrder.Location = new Point(404, 64);
            labelSortOrder.Name = "labelSortOrder";
            labelSortOrder.Size = new Size(77, 17);
            labelSortOrder.Text = "Sort order:";
            // 
            // textBoxSortOrder
            // 
            textBoxSortOrder.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxSortOrder.Location = new Point(404, 84);
            textBoxSortOrder.Name = "textBoxSortOrder";
            textBoxSortOrder.Size = new Size(140, 25);
            textBoxSortOrder.TabIndex = 1;
            // 
            // buttonShto
            // 
            buttonShto.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonShto.ForeColor = Color.FromArgb(0, 0, 192);
            buttonShto.Location = new Point(404, 120);
            buttonShto.Name = "buttonShto";
            buttonShto.Size = new Size(140, 35);
            buttonShto.TabIndex = 2;
            buttonShto.Text = "&Add";
            buttonShto.UseVisualStyleBackColor = true;
            buttonShto.Click += new EventHandler(buttonShto_Click);
            // 
            // buttonFshij
            // 
            buttonFshij.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonFshij.ForeColor = Color.FromArgb(0, 0, 192);
            buttonFshij.Location = new Point(404, 161);
            buttonFshij.Name = "buttonFshij";
            buttonFshij.Size = new Size(140, 35);
            buttonFshij.TabIndex = 3;
            buttonFshij.Text = "&Delete";
            buttonFshij.UseVisualStyleBackColor = true;
            buttonFshij.Click += new EventHandler(buttonFshij_Click);
            // 
            // buttonDalja
            // 
            buttonDalja.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDalja.ForeColor = Color.FromArgb(0, 0, 192);
            buttonDalja.Location = new Point(404, 353);
            buttonDalja.Name = "buttonDalja";
            buttonDalja.Size = new Size(140, 35);
            buttonDalja.TabIndex = 4;
            buttonDalja.Text = "&Exit";
            buttonDalja.UseVisualStyleBackColor = true;
            buttonDalja.Click += new EventHandler(buttonDalja_Click);
            // 
            // FormDivision
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            ClientSize = new Size(556, 400);
            Controls.Add(dataGridViewDivision);
            Controls.Add(labelDivision);
            Controls.Add(textBoxDivisioni);
            Controls.Add(labelSortOrder);
            Controls.Add(textBoxSortOrder);
            Controls.Add(buttonShto);
            Controls.Add(buttonFshij);
            Controls.Add(buttonDalja);
            Name = "FormDivision";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Division";
            Load += new EventHandler(FormDivision_Load);
            ((ISupportInitialize)dataGridViewDivision).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
