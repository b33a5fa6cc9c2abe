/*
 * Inserts a Competitors row or updates the row keyed by the static idCompetitor, and the instance
 * field insert chooses which. On Load both combo boxes are bound to the Division and Class tables:
 * each shows names and carries IDs. Only after that does edit mode read the competitor's row and
 * copy its values into the controls, selecting combo items by ID. Save builds one parameter list
 * for either statement, adds the key only for the update, and closes the form only if the
 * statement runs without an exception. The caller must set insert, and idCompetitor for an edit,
 * before Load runs.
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
    /// Adds a competitor (insert true) or edits the one with ID idCompetitor (insert false).
    /// </summary>
    public class FormCompetitorsAdd : Form
    {
        /// <summary>
        /// Set by the caller before the form is created, when editing.
        /// </summary>
        public static string idCompetitor;
        /// <summary>
        /// Defaults to false, so a caller that never sets it gets edit mode and a lookup by
        /// idCompetitor.
        /// </summary>
        public bool insert;

        private Label labelNumri;
        private TextBox textBoxNumri;
        private Label labelEmri;
        private TextBox textBoxEmri;
        private Label labelMarke;
        private TextBox textBoxMarke;
        private Label labelType;
        private TextBox textBoxType;
        private Label labelDivisioni;
        private ComboBox comboBoxDivisioni;
        private Label labelKlasa;
        private ComboBox comboBoxKlasa;
        private Button buttonRuaj;
        private Button buttonCancel;
        private IContainer components = null;

        public FormCompetitorsAdd()
        {
            InitializeComponent();
        }

        private void FormCompetitorsAdd_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource, so the list shows names and
            // SelectedValue yields IDs from the moment it is bound.
            comboBoxDivisioni.DisplayMember = "Division";
            comboBoxDivisioni.ValueMember = "ID_Division";
            comboBoxDivisioni.DataSource = ClassGetDataTable.dt("SELECT ID_Division, Division FROM Division ORDER BY SortOrder, ID_Division");
            comboBoxKlasa.DisplayMember = "Class";
            comboBoxKlasa.ValueMember = "ID_Class";
            comboBoxKlasa.DataSource = ClassGetDataTable.dt("SELECT ID_Class, Class FROM Class ORDER BY SortOrder, ID_Class");

            // The combo lists must already be bound here, so that assigning SelectedValue below
            // can match an ID against ValueMember.
            if (!insert)
            {
                // The using block disposes the reader once the single row has been copied.
                using (SQLiteDataReader dr = ClassAccessDbQueries.ExecuteReader(
                    "SELECT Bibo, Name, Marke, Type, ID_Division, ID_Class FROM Competitors WHERE ID_Competitor=@ID_Competitor",
                    "@ID_Competitor", idCompetitor))
                {
                    // If no row matches idCompetitor, Read returns false and the controls keep
                    // their blank or first-item state.
                    if (dr.Read())
                    {
                        textBoxNumri.Text = dr["Bibo"].ToString();
                        textBoxEmri.Text = dr["Name"].ToString();
                        textBoxMarke.Text = dr["Marke"].ToString();
                        textBoxType.Text = dr["Type"].ToString();
                        comboBoxDivisioni.SelectedValue = dr["ID_Division"];
                        comboBoxKlasa.SelectedValue = dr["ID_Class"];
                    }
                }
            }
        }

        private void buttonRuaj_Click(object sender, EventArgs e)
        {
            // Both statements use the same six field parameters; only the UPDATE also needs
            // @ID_Competitor.
            string sqlCmd = insert
                ? "INSERT INTO Competitors (Bibo, Name, Marke, Type, ID_Division, ID_Class) VALUES (@Bibo, @Name, @Marke, @Type, @ID_Division, @ID_Class)"
                : "UPDATE Competitors SET Bibo=@Bibo, Name=@Name, Marke=@Marke, Type=@Type, ID_Division=@ID_Division, ID_Class=@ID_Class WHERE ID_Competitor=@ID_Competitor";
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            param.Add(new SQLiteParameter("@Bibo", textBoxNumri.Text));
            param.Add(new SQLiteParameter("@Name", textBoxEmri.Text));
            param.Add(new SQLiteParameter("@Marke", textBoxMarke.Text));
            param.Add(new SQLiteParameter("@Type", textBoxType.Text));
            // SelectedValue holds the ID from ValueMember, not the displayed name. It is null when
            // the list is empty.
            param.Add(new SQLiteParameter("@ID_Division", comboBoxDivisioni.SelectedValue));
            param.Add(new SQLiteParameter("@ID_Class", comboBoxKlasa.SelectedValue));
            if (!insert)
            {
                // Added only for the UPDATE, because the INSERT text has no @ID_Competitor
                // placeholder.
                param.Add(new SQLiteParameter("@ID_Competitor", idCompetitor));
            }

            try
            {
                ClassAccessDbQueries.ExecuteNonQuery(sqlCmd, param);
                // Reached only after the statement succeeds, so a failed save keeps the user's
                // input on screen.
                Close();
            }
            catch (Exception ex)
            {
                // Bibo is UNIQUE, so a number already in use fails here and the form stays open.
                MessageBox.Show("Number or Competitor exist in the database! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CancelButton is set to buttonCancel, so pressing Esc also ends up here.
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
        /// Sets AcceptButton to buttonRuaj, so pressing Enter saves. Also wires the Save, Cancel
        /// and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            labelNumri = new Label();
            textBoxNumri = new TextBox();
            labelEmri = new Label();
            textBoxEmri = new TextBox();
            labelMarke = new Label();
            textBoxMarke = new TextBox();
            labelType = new Label();
            textBoxType = new TextBox();
            labelDivisioni = new Label();
            comboBoxDivisioni = new ComboBox();
            labelKlasa = new Label();
            comboBoxKlasa = new ComboBox();
            buttonRuaj = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelNumri
            // 
            labelNumri.AutoSize = true;
            labelNumri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNumri.ForeColor = Color.FromArgb(0, 0, 192);
            labelNumri.Location = new Point(12, 18);
            labelNumri.Name = "labelNumri";
            labelNumri.Size = new Size(63, 17);
            labelNumri.Text = "Number:";
            // 
            // textBoxNumri
            // 
            textBoxNumri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxNumri.Location = new Point(100, 15);
            textBoxNumri.Name = "textBoxNumri";
            textBoxNumri.Size = new Size(88, 25);
            textBoxNumri.TabIndex = 0;
            // 
            // labelEmri
            // 
            labelEmri.AutoSize = true;
            labelEmri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelEmri.ForeColor = Color.FromArgb(0, 0, 192);
            labelEmri.Location = new Point(12, 52);
            labelEmri.Name = "labelEmri";
            labelEmri.Size = new Size(49, 17);
            labelEmri.Text = "Name:";
            // 
            // textBoxEmri
            // 
            textBoxEmri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxEmri.Location = new Point(100, 49);
            textBoxEmri.Name = "textBoxEmri";
            textBoxEmri.Size = new Size(266, 25);
            textBoxEmri.TabIndex = 1;
            // 
            // labelMarke
            // 
            labelMarke.AutoSize = true;
            labelMarke.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelMarke.ForeColor = Color.FromArgb(0, 0, 192);
            labelMarke.Location = new Point(12, 86);
            labelMarke.Name = "labelMarke";
            labelMarke.Size = new Size(44, 17);
            labelMarke.Text = "Make:";
            // 
            // textBoxMarke
            // 
            textBoxMarke.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxMarke.Location = new Point(100, 83);
            textBoxMarke.Name = "textBoxMarke";
            textBoxMarke.Size = new Size(266, 25);
            textBoxMarke.TabIndex = 2;
            // 
            // labelType
            // 
            labelType.AutoSize = true;
            labelType.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelType.ForeColor = Color.FromArgb(0, 0, 192);
            labelType.Location = new Point(12, 120);
            labelType.Name = "labelType";
            labelType.Size = new Size(41, 17);
            labelType.Text = "Type:";
            // 
            // textBoxType
            // 
            textBoxType.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxType.Location = new Point(100, 117);
            textBoxType.Name = "textBoxType";
            textBoxType.Size = new Size(266, 25);
            textBoxType.TabIndex = 3;
            // 
            // labelDivisioni
            // 
            labelDivisioni.AutoSize = true;
            labelDivisioni.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDivisioni.ForeColor = Color.FromArgb(0, 0, 192);
            labelDivisioni.Location = new Point(12, 154);
            labelDivisioni.Name = "labelDivisioni";
            labelDivisioni.Size = new Size(63, 17);
            labelDivisioni.Text = "Division:";
            // 
            // comboBoxDivisioni
            // 
            comboBoxDivisioni.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDivisioni.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            comboBoxDivisioni.FormattingEnabled = true;
            comboBoxDivisioni.Location = new Point(100, 151);
            comboBoxDivisioni.Name = "comboBoxDivisioni";
            comboBoxDivisioni.Size = new Size(266, 25);
            comboBoxDivisioni.TabIndex = 4;
            // 
            // labelKlasa
            // 
            labelKlasa.AutoSize = true;
            labelKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelKlasa.ForeColor = Color.FromArgb(0, 0, 192);
            labelKlasa.Location = new Point(12, 188);
            labelKlasa.Name = "labelKlasa";
            labelKlasa.Size = new Size(43, 17);
            labelKlasa.Text = "Class:";
            // 
            // comboBoxKlasa
            // 
            comboBoxKlasa.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            comboBoxKlasa.FormattingEnabled = true;
            comboBoxKlasa.Location = new Point(100, 185);
            comboBoxKlasa.Name = "comboBoxKlasa";
            comboBoxKlasa.Size = new Size(266, 25);
            comboBoxKlasa.TabIndex = 5;
            // 
            // buttonRuaj
            // 
            buttonRuaj.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonRuaj.ForeColor = Color.FromArgb(0, 0, 192);
            buttonRuaj.Location = new Point(226, 228);
            buttonRuaj.Name = "buttonRuaj";
            buttonRuaj.Size = new Size(140, 35);
            buttonRuaj.TabIndex = 6;
            buttonRuaj.Text = "&Save";
            buttonRuaj.UseVisualStyleBackColor = true;
            buttonRuaj.Click += new EventHandler(buttonRuaj_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonCancel.ForeColor = Color.FromArgb(0, 0, 192);
            buttonCancel.Location = new Point(80, 228);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(140, 35);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // FormCompetitorsAdd
            // 
            AcceptButton = buttonRuaj;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            CancelButton = buttonCancel;
            ClientSize = new Size(380, 276);
            Controls.Add(labelNumri);
            Controls.Add(textBoxNumri);
            Controls.Add(labelEmri);
            Controls.Add(textBoxEmri);
            Controls.Add(labelMarke);
            Controls.Add(textBoxMarke);
            Controls.Add(labelType);
            Controls.Add(textBoxType);
            Controls.Add(labelDivisioni);
            Controls.Add(comboBoxDivisioni);
            Controls.Add(labelKlasa);
            Controls.Add(comboBoxKlasa);
            Controls.Add(buttonRuaj);
            Controls.Add(buttonCancel);
            Name = "FormCompetitorsAdd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Competitor";
            Load += new EventHandler(FormCompetitorsAdd_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
