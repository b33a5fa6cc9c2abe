/*
 * A dialog that writes one LuckyWinners row. On Load it either reads the row whose ID_LACKYWINNER
 * equals the static idLackyWinner into the five boxes (edit true), or copies Division, Klasa and
 * Round into the division, class and round boxes and leaves number and name blank. Save builds one
 * parameter list from the boxes and runs an UPDATE or an INSERT, chosen by the same edit flag. The
 * caller must set edit, and the id or the three defaults, before the form loads, because Load
 * reads them only once.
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
    /// Adds a lucky-draw entry (edit false, pre-filled with Division, Klasa and Round) or edits
    /// the one with ID idLackyWinner (edit true).
    /// </summary>
    public class FormLuckyWinnerAdd : Form
    {
        /// <summary>
        /// Set by the caller before the form is created, when editing.
        /// </summary>
        public static string idLackyWinner;
        /// <summary>
        /// Read in both Load and Save, so it picks both how the boxes are filled and which
        /// statement is run.
        /// </summary>
        public bool edit;
        /// <summary>
        /// Division, Klasa and Round are used only when edit is false, and are copied into the
        /// boxes as given.
        /// </summary>
        public string Division;
        public string Klasa;
        public string Round;

        private Label labelNumri;
        private TextBox textBoxNumri;
        private Label labelEmri;
        private TextBox textBoxEmri;
        private Label labelDivisioni;
        private TextBox textBoxDivisioni;
        private Label labelKlasa;
        private TextBox textBoxKlasa;
        private Label labelRaundi;
        private TextBox textBoxRaundi;
        private Button buttonRuaj;
        private Button buttonCancel;
        private IContainer components = null;

        public FormLuckyWinnerAdd()
        {
            InitializeComponent();
        }

        private void FormLuckyWinnerAdd_Load(object sender, EventArgs e)
        {
            if (edit)
            {
                using (SQLiteDataReader dr = ClassAccessDbQueries.ExecuteReader(
                    "SELECT Numri, Emri, Divisioni, Klasa, Raundi FROM LuckyWinners WHERE ID_LACKYWINNER=@ID_LACKYWINNER",
                    "@ID_LACKYWINNER", idLackyWinner))
                {
                    // When no row has that id, all five boxes stay empty.
                    if (dr.Read())
                    {
                        textBoxNumri.Text = dr["Numri"].ToString();
                        textBoxEmri.Text = dr["Emri"].ToString();
                        textBoxDivisioni.Text = dr["Divisioni"].ToString();
                        textBoxKlasa.Text = dr["Klasa"].ToString();
                        textBoxRaundi.Text = dr["Raundi"].ToString();
                    }
                }
            }
            else
            {
                textBoxDivisioni.Text = Division;
                textBoxKlasa.Text = Klasa;
                textBoxRaundi.Text = Round;
            }
        }

        private void buttonRuaj_Click(object sender, EventArgs e)
        {
            // Only the INSERT sets IS_DELETED, to 'N'; the UPDATE leaves that column as it is.
            // Every value is the raw box text, with no conversion.
            string sqlCmd = edit
                ? "UPDATE LuckyWinners SET Numri=@Numri, Emri=@Emri, Divisioni=@Divisioni, Klasa=@Klasa, Raundi=@Raundi WHERE ID_LACKYWINNER=@ID_LACKYWINNER"
                : "INSERT INTO LuckyWinners (Numri, Emri, Divisioni, Klasa, Raundi, IS_DELETED) VALUES (@Numri, @Emri, @Divisioni, @Klasa, @Raundi, 'N')";
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            param.Add(new SQLiteParameter("@Numri", textBoxNumri.Text));
            param.Add(new SQLiteParameter("@Emri", textBoxEmri.Text));
            param.Add(new SQLiteParameter("@Divisioni", textBoxDivisioni.Text));
            param.Add(new SQLiteParameter("@Klasa", textBoxKlasa.Text));
            param.Add(new SQLiteParameter("@Raundi", textBoxRaundi.Text));
            // Only the UPDATE names @ID_LACKYWINNER, so the id parameter is added only when
            // editing.
            if (edit)
            {
                param.Add(new SQLiteParameter("@ID_LACKYWINNER", idLackyWinner));
            }

            try
            {
                ClassAccessDbQueries.ExecuteNonQuery(sqlCmd, param);
                // Close is reached only when ExecuteNonQuery returns without throwing; on an
                // exception the message shows and the form stays open with the typed values.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problem with saving!!! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal does any
            // work here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is Save and CancelButton is Cancel, so Enter saves and Esc closes without
        /// writing.
        /// </summary>
        private void InitializeComponent()
        {
            labelNumri = new Label();
            textBoxNumri = new TextBox();
            labelEmri = new Label();
            textBoxEmri = new TextBox();
            labelDivisioni = new Label();
            textBoxDivisioni = new TextBox();
            labelKlasa = new Label();
            textBoxKlasa = new TextBox();
            labelRaundi = new Label();
            textBoxRaundi = new TextBox();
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
            // labelDivisioni
            // 
            labelDivisioni.AutoSize = true;
            labelDivisioni.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDivisioni.ForeColor = Color.FromArgb(0, 0, 192);
            labelDivisioni.Location = new Point(12, 86);
            labelDivisioni.Name = "labelDivisioni";
            labelDivisioni.Size = new Size(63, 17);
            labelDivisioni.Text = "Division:";
            // 
            // textBoxDivisioni
            // 
            textBoxDivisioni.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxDivisioni.Location = new Point(100, 83);
            textBoxDivisioni.Name = "textBoxDivisioni";
            textBoxDivisioni.Size = new Size(140, 25);
            textBoxDivisioni.TabIndex = 2;
            // 
            // labelKlasa
            // 
            labelKlasa.AutoSize = true;
            labelKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelKlasa.ForeColor = Color.FromArgb(0, 0, 192);
            labelKlasa.Location = new Point(12, 120);
            labelKlasa.Name = "labelKlasa";
            labelKlasa.Size = new Size(43, 17);
            labelKlasa.Text = "Class:";
            // 
            // textBoxKlasa
            // 
            textBoxKlasa.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxKlasa.Location = new Point(100, 117);
            textBoxKlasa.Name = "textBoxKlasa";
            textBoxKlasa.Size = new Size(140, 25);
            textBoxKlasa.TabIndex = 3;
            // 
            // labelRaundi
            // 
            labelRaundi.AutoSize = true;
            labelRaundi.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelRaundi.ForeColor = Color.FromArgb(0, 0, 192);
            labelRaundi.Location = new Point(12, 154);
            labelRaundi.Name = "labelRaundi";
            labelRaundi.Size = new Size(52, 17);
            labelRaundi.Text = "Round:";
            // 
            // textBoxRaundi
            // 
            textBoxRaundi.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxRaundi.Location = new Point(100, 151);
            textBoxRaundi.Name = "textBoxRaundi";
            textBoxRaundi.Size = new Size(88, 25);
            textBoxRaundi.TabIndex = 4;
            // 
            // buttonRuaj
            // 
            buttonRuaj.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonRuaj.ForeColor = Color.FromArgb(0, 0, 192);
            buttonRuaj.Location = new Point(226, 194);
            buttonRuaj.Name = "buttonRuaj";
            buttonRuaj.Size = new Size(140, 35);
            buttonRuaj.TabIndex = 5;
            buttonRuaj.Text = "&Save";
            buttonRuaj.UseVisualStyleBackColor = true;
            buttonRuaj.Click += new EventHandler(buttonRuaj_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonCancel.ForeColor = Color.FromArgb(0, 0, 192);
            buttonCancel.Location = new Point(80, 194);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(140, 35);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // FormLuckyWinnerAdd
            // 
            AcceptButton = buttonRuaj;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            CancelButton = buttonCancel;
            ClientSize = new Size(380, 242);
            Controls.Add(labelNumri);
            Controls.Add(textBoxNumri);
            Controls.Add(labelEmri);
            Controls.Add(textBoxEmri);
            Controls.Add(labelDivisioni);
            Controls.Add(textBoxDivisioni);
            Controls.Add(labelKlasa);
            Controls.Add(textBoxKlasa);
            Controls.Add(labelRaundi);
            Controls.Add(textBoxRaundi);
            Controls.Add(buttonRuaj);
            Controls.Add(buttonCancel);
            Name = "FormLuckyWinnerAdd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lucky Winner";
            Load += new EventHandler(FormLuckyWinnerAdd_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
