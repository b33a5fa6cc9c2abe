/*
 * Shows the Class table in a read-only grid and lets the user insert a class from three text boxes
 * or delete the selected row after confirming. After every successful insert or delete,
 * FillGridView re-queries the whole table and rebinds the grid, so the grid shows the database as
 * it is after the change. Each database call sits in a try block whose catch shows the exception
 * text and leaves the form open. The hidden ID_Class column holds the key that the delete sends
 * back to the database.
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
    /// Lists the classes and lets the user add a new one or delete the selected one.
    /// </summary>
    public class FormClass : Form
    {
        /// <summary>
        /// Read-only, with no user add or delete, MultiSelect off and full-row selection, so
        /// SelectedCells[0].RowIndex identifies the single selected row.
        /// </summary>
        private DataGridView dataGridViewKlasa;
        private Label labelKlasa;
        private TextBox textBoxKlasa;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private Label labelSortOrder;
        private TextBox textBoxSortOrder;
        private Button buttonShto;
        private Button buttonFshij;
        private Button buttonDalja;
        private IContainer components = null;

        public FormClass()
        {
            // The grid is not filled here; InitializeComponent wires Load to FormClass_Load, which
            // fills it when the form is first shown.
            InitializeComponent();
        }

        private void FormClass_Load(object sender, EventArgs e)
        {
            FillGridView();
        }

        private void FillGridView()
        {
            // Rows are ordered by SortOrder, and rows with equal SortOrder are ordered by
            // ID_Class.
            dataGridViewKlasa.DataSource = ClassGetDataTable.dt("SELECT ID_Class, Class, ClassDescription, SortOrder FROM Class ORDER BY SortOrder, ID_Class");
            // This must run after DataSource is set, because the ID_Class column exists only once
            // binding has created it from the SELECT.
            dataGridViewKlasa.Columns["ID_Class"].Visible = false;
        }

        private void buttonShto_Click(object sender, EventArgs e)
        {
            try
            {
                // User text goes in as parameters rather than being joined into the SQL text.
                // SortOrder is passed as the string typed in the box.
                List<SQLiteParameter> param = new List<SQLiteParameter>();
                param.Add(new SQLiteParameter("@Class", textBoxKlasa.Text));
                param.Add(new SQLiteParameter("@ClassDescription", textBoxDescription.Text));
                param.Add(new SQLiteParameter("@SortOrder", textBoxSortOrder.Text));
                ClassAccessDbQueries.ExecuteNonQuery("INSERT INTO Class (Class, ClassDescription, SortOrder) VALUES (@Class, @ClassDescription, @SortOrder)", param);
                // Reached only when the insert did not throw. The text boxes keep their contents.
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
                int row = dataGridViewKlasa.SelectedCells[0].RowIndex;
                // Reads the key from the hidden column, which is still present in each row.
                string id = dataGridViewKlasa.Rows[row].Cells["ID_Class"].Value.ToString();
                string name = dataGridViewKlasa.Rows[row].Cells["Class"].Value.ToString();
                // Any answer other than OK leaves the table unchanged.
                DialogResult dialogResult = MessageBox.Show("Confirm deletion of: " + name + "?", "Drag", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    List<SQLiteParameter> param = new List<SQLiteParameter>();
                    param.Add(new SQLiteParameter("@ID_Class", id));
                    ClassAccessDbQueries.ExecuteNonQuery("DELETE FROM Class WHERE ID_Class=@ID_Class", param);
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
            dataGridViewKlasa = new DataGridView();
            labelKlasa = new Label();
            textBoxKlasa = new TextBox();
            labelDescription = new Label();
            textBoxDescription = new TextBox();
            labelSortOrder = new Label();
            textBoxSortOrder = new TextBox();
            buttonShto = new Button();
            buttonFshij = new Button();
            buttonDalja = new Button();
            ((ISupportInitialize)dataGridViewKlasa).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewKlasa
            // 
            dataGridViewKlasa.AllowUserToAddRows = false;
            dataGridViewKlasa.AllowUserToDeleteRows = false;
            dataGridViewKlasa.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewKlasa.Location = new Point(12, 12);
            dataGridViewKlasa.MultiSelect = false;
            dataGridViewKlasa.Name = "dataGridViewKlasa";
            dataGridViewKlasa.ReadOnly = true;
            dataGridViewKlasa.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewKlasa.Size = new Size(440, 376);
            dataGridViewKlasa.TabIndex = 6;
            // 
            // labelKlasa
            // 
            labelKlasa.AutoSize = true;
            labelKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelKlasa.ForeColor = Color.FromArgb(0, 0, 192);
            labelKlasa.Location = new Point(464, 12);
            labelKlasa.Name = "labelKlasa";
            labelKlasa.Size = new Size(43, 17);
            labelKlasa.Text = "Class:";
            // 
            // textBoxKlasa
            // 
            textBoxKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxKlasa.Location = new Point(464, 32);
            textBoxKlasa.Name = "textBoxKlasa";
            textBoxKlasa.Size = new Size(140, 25);
            textBoxKlasa.TabIndex = 0;
            // 
            // labelDescription
            // 
            labelDescription.AutoSize = true;
            labelDescription.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDescription.ForeColor = Color.FromArgb(0, 0, 192);
            labelDescription.Location = new Point(464, 64);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(83, 17);
            labelDescription.Text = "Description:";
            // 
            // textBoxDescription
            // 
            textBoxDescription.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxDescription.Location = new Point(464, 84);
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.Size = new Size(140, 25);
            textBoxDescription.TabIndex = 1;
            // 
            // labelSortOrder
            // 
            labelSortOrder.AutoSize = true;
            labelSortOrder.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSortOrder.ForeColor = Color.FromArgb(0, 0, 192);
            labelSortOrder.Location = new Point(464, 116);
            labelSortOrder.Name = "labelSortOrder";
            labelSortOrder.Size = new Size(77, 17);
            labelSortOrder.Text = "Sort order:";
            // 
            // textBoxSortOrder
            // 
            textBoxSortOrder.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxSortOrder.Location = new Point(464, 136);
            textBoxSortOrder.Name = "textBoxSortOrder";
            textBoxSortOrder.Size = new Size(140, 25);
            textBoxSortOrder.TabIndex = 2;
            // 
            // buttonShto
            // 
            buttonShto.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonShto.ForeColor = Color.FromArgb(0, 0, 192);
            buttonShto.Location = new Point(464, 172);
            buttonShto.Name = "buttonShto";
            buttonShto.Size = new Size(140, 35);
            buttonShto.TabIndex = 3;
            buttonShto.Text = "&Add";
            buttonShto.UseVisualStyleBackColor = true;
            buttonShto.Click += new EventHandler(buttonShto_Click);
            // 
            // buttonFshij
            // 
            buttonFshij.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonFshij.ForeColor = Color.FromArgb(0, 0, 192);
            buttonFshij.Location = new Point(464, 213);
            buttonFshij.Name = "buttonFshij";
            buttonFshij.Size = new Size(140, 35);
            buttonFshij.TabIndex = 4;
            buttonFshij.Text = "&Delete";
            buttonFshij.UseVisualStyleBackColor = true;
            buttonFshij.Click += new EventHandler(buttonFshij_Click);
            // 
            // buttonDalja
            // 
            buttonDalja.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDalja.ForeColor = Color.FromArgb(0, 0, 192);
            buttonDalja.Location = new Point(464, 353);
            buttonDalja.Name = "buttonDalja";
            buttonDalja.Size = new Size(140, 35);
            buttonDalja.TabIndex = 5;
            buttonDalja.Text = "&Exit";
            buttonDalja.UseVisualStyleBackColor = true;
            buttonDalja.Click += new EventHandler(buttonDalja_Click);
            // 
            // FormClass
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            ClientSize = new Size(616, 400);
            Controls.Add(dataGridViewKlasa);
            Controls.Add(labelKlasa);
            Controls.Add(textBoxKlasa);
            Controls.Add(labelDescription);
            Controls.Add(textBoxDescription);
            Controls.Add(labelSortOrder);
            Controls.Add(textBoxSortOrder);
            Controls.Add(buttonShto);
            Controls.Add(buttonFshij);
            Controls.Add(buttonDalja);
            Name = "FormClass";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Class";
            Load += new EventHandler(FormClass_Load);
            ((ISupportInitialize)dataGridViewKlasa).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
