/*
 * Shows lucky-winner records from the SQLite database named by the "ConnectionString" entry,
 * filtered by division prefix, class and round. The three static filter strings belong to the
 * class, so their values outlive one window. Load pushes them into the text boxes, and every edit
 * of a box writes back to its string and re-queries. Add and Edit open FormLuckyWinnerAdd modally
 * and refresh after it closes. Delete only flags a row, while Show Deleted swaps in an unfiltered
 * query until a filter box changes again.
 */
namespace DragRace
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using System.Data.SQLite;
  using System.Configuration;
  using System.Drawing;

  public class FormLuckyWinner : Form
  {
    /// <summary>
    /// Filter values shared by all instances and kept after the form closes; a null value reaches
    /// the query as an empty string.
    /// </summary>
    public static string klasa;
    public static string div;
    public static string raundi;
    private Button buttonShowDeleted;
    private Label labelRaundi;
    private TextBox textBoxRaundi;
    private Label labelNumri;
    private Label labelNumriGarusve;
    private Label labelKlasa;
    private Label labelDivisioni;
    private TextBox textBoxKlasa;
    private TextBox textBoxDivisioni;
    private Button buttonDalja;
    private DataGridView dataGridViewLackyWinner;
    private Button buttonNdrysho;
    private Button buttonFshij;
    private Button buttonShto;
    private System.ComponentModel.IContainer components = null;

    public FormLuckyWinner()
    {
      InitializeComponent();
    }

    private void buttonDalja_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Opens a fresh connection on each call and returns the active rows with the newest ID first;
    /// the adapter opens the connection for Fill, and the using block disposes it.
    /// </summary>
    private static DataTable FillLackyWinner()
    {
      using (SQLiteConnection sqlConnection = new SQLiteConnection())
      {
        sqlConnection.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        SQLiteCommand cmd =
            new SQLiteCommand(@"SELECT 
                                                                  ID_LACKYWINNER,
                                                                  Numri, 
                                                                  Emri,
                                                                  Divisioni,
                                                                  Klasa,
                                                                  Raundi,
                                                                  IS_DELETED
                                                                  FROM LuckyWinners lw
                                                                  WHERE (Divisioni Like @div || '%' AND Klasa=@klasa AND Raundi=@raundi AND IS_DELETED='N')  
                                                                  ORDER BY ID_LACKYWINNER  desc", sqlConnection);
        // The division is matched as a prefix through LIKE with an appended '%', so "AW" finds
        // "AWD" and an empty value finds every division; class and round must match exactly, so an
        // empty value there finds only rows with an empty value.
        cmd.Parameters.AddWithValue("@div", div ?? "");
        cmd.Parameters.AddWithValue("@klasa", klasa ?? "");
        cmd.Parameters.AddWithValue("@raundi", raundi ?? "");
        SQLiteDataAdapter adapt = new SQLiteDataAdapter(cmd);
        DataTable dt = new DataTable();
        adapt.Fill(dt);
        return dt;
      }
    }

    /// <summary>
    /// Takes no filters and keeps rows whose IS_DELETED flag is 'Y'.
    /// </summary>
    private static DataTable FillLackyWinnerAll()
    {
      using (SQLiteConnection sqlConnection = new SQLiteConnection())
      {
        sqlConnection.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        SQLiteCommand cmd =
            new SQLiteCommand(@"SELECT 
                                                                  ID_LACKYWINNER,
                                                                  Numri, 
                                                                  Emri,
                                                                  Divisioni,
                                                                  Klasa,
                                                                  Raundi,
                                                                  IS_DELETED
                                                                  FROM LuckyWinners lw
                                                                  ORDER BY ID_LACKYWINNER  desc", sqlConnection);
        SQLiteDataAdapter adapt = new SQLiteDataAdapter(cmd);
        DataTable dt = new DataTable();
        adapt.Fill(dt);
        return dt;
      }
    }

    /// <summary>
    /// Each assignment below fires its box's TextChanged handler when the text differs, which
    /// copies the text back into the static field and re-queries. The designer defaults are
    /// therefore replaced by the stored values, and a null value clears the box.
    /// </summary>
    private void FormLackyWinner_Load(object sender, EventArgs e)
    {
      this.textBoxRaundi.Text = raundi;
      this.textBoxDivisioni.Text = div;
      this.textBoxKlasa.Text = klasa;
      this.dataGridViewLackyWinner.DataSource = FillLackyWinner();
      // Runs the query a second time only to count its rows.
      this.labelNumri.Text = FillLackyWinner().Rows.Count.ToString();
      GridViewLackyWinner();
    }

    /// <summary>
    /// Shared refresh after filter edits, Add, Edit and Delete; it always returns to the filtered,
    /// non-deleted view.
    /// </summary>
    private void UpdateLackyWinner()
    {
      this.dataGridViewLackyWinner.DataSource = FillLackyWinner();
      this.labelNumri.Text = FillLackyWinner().Rows.Count.ToString();
      GridViewLackyWinner();
    }

    /// <summary>
    /// Looks columns up by the names the SELECT statements return, so it must run after a table is
    /// bound; renaming a selected column breaks these lookups.
    /// </summary>
    private void GridViewLackyWinner()
    {
      this.dataGridViewLackyWinner.Columns["ID_LACKYWINNER"].Visible = false;
      this.dataGridViewLackyWinner.Columns["Numri"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewLackyWinner.Columns["Divisioni"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewLackyWinner.Columns["Klasa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewLackyWinner.Columns["Raundi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.dataGridViewLackyWinner.Columns["IS_DELETED"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // Hidden in the normal view; buttonShowDeleted_Click shows it again after calling this
      // method.
      this.dataGridViewLackyWinner.Columns["IS_DELETED"].Visible = false;
      this.dataGridViewLackyWinner.Columns["Emri"].HeaderText = "Name";
      this.dataGridViewLackyWinner.Columns["Numri"].HeaderText = "No";
      this.dataGridViewLackyWinner.Columns["Divisioni"].HeaderText = "Division";
      this.dataGridViewLackyWinner.Columns["Klasa"].HeaderText = "Class";
      this.dataGridViewLackyWinner.Columns["Raundi"].HeaderText = "Round";
      this.dataGridViewLackyWinner.Columns["Numri"].Width = 50;
      this.dataGridViewLackyWinner.Columns["Emri"].Width = 350;
      this.dataGridViewLackyWinner.Columns["Divisioni"].Width = 90;
      this.dataGridViewLackyWinner.Columns["Klasa"].Width = 90;
      this.dataGridViewLackyWinner.Columns["Raundi"].Width = 70;
      this.dataGridViewLackyWinner.Columns["IS_DELETED"].Width = 90;
    }

    private void textBoxDivisioni_TextChanged(object sender, EventArgs e)
    {
      div = textBoxDivisioni.Text;
      UpdateLackyWinner();
    }

    private void textBoxRaundi_TextChanged(object sender, EventArgs e)
    {
      raundi = textBoxRaundi.Text;
      UpdateLackyWinner();
    }

    private void textBoxKlasa_TextChanged(object sender, EventArgs e)
    {
      klasa = textBoxKlasa.Text;
      UpdateLackyWinner();
    }

    /// <summary>
    /// The row comes from the first selected cell, and Cells[0] is the hidden ID column because it
    /// is selected first. With nothing selected, indexing SelectedCells throws, and the catch below
    /// reports it.
    /// </summary>
    private void buttonFshij_Click(object sender, EventArgs e)
    {
      try
      {
        int row = this.dataGridViewLackyWinner.SelectedCells[0].RowIndex;
        string id = this.dataGridViewLackyWinner.Rows[row].Cells[0].Value.ToString();
        // Builds a name-and-number text only for the confirmation prompt.
        object dataCompetitorScalar = ClassAccessDbQueries.ExecuteScalar(
                        "SELECT [Emri]||' me numer: '||[Numri]  FROM LuckyWinners WHERE ID_LACKYWINNER=" + id);
        // A missing row gives null here, so the prompt shows an empty name instead of throwing.
        if (dataCompetitorScalar == null) dataCompetitorScalar = "";
        DialogResult d = MessageBox.Show("You want to delete competitor: " + dataCompetitorScalar.ToString() + "?", "DragRace",
                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
        if (d == DialogResult.OK)
        {
          // Soft delete: the row stays in the table and Show Deleted can still list it.
          ClassAccessDbQueries.ExecuteNonQuery("Update LuckyWinners SET IS_DELETED='Y' Where ID_LACKYWINNER=" + id);
          UpdateLackyWinner();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Problem with deletion!!! " + ex.Message, "DragRace",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Passes the current filter text as defaults for a new record and refreshes however the dialog
    /// was closed.
    /// </summary>
    private void buttonShto_Click(object sender, EventArgs e)
    {
      FormLuckyWinnerAdd f = new FormLuckyWinnerAdd();
      f.edit = false;
      f.Division=this.textBoxDivisioni.Text;
      f.Klasa = this.textBoxKlasa.Text;
      f.Round = this.textBoxRaundi.Text;
      f.ShowDialog();
      UpdateLackyWinner();
    }

    private void buttonNdrysho_Click(object sender, EventArgs e)
    {
      try
      {
        int row = this.dataGridViewLackyWinner.SelectedCells[0].RowIndex;
        string lackyWinnerId = this.dataGridViewLackyWinner.Rows[row].Cells["ID_LACKYWINNER"].Value.ToString();
        // The record ID goes through a static field set before the dialog is created, not through
        // the instance.
        FormLuckyWinnerAdd.idLackyWinner = lackyWinnerId;
        FormLuckyWinnerAdd f = new FormLuckyWinnerAdd();
        f.edit = true;      
        f.ShowDialog();
        UpdateLackyWinner();
      }
      catch (Exception ex)
      {
        MessageBox.Show("Select Competitor!! " + ex.Message, "DragRace",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// This ignores all three filters, and the count includes deleted rows, whose flag column is
    /// shown. Editing any filter box switches back to the filtered view.
    /// </summary>
    private void buttonShowDeleted_Click(object sender, EventArgs e)
    {
      this.dataGridViewLackyWinner.DataSource = FillLackyWinnerAll();
      // Queries the whole table again only to count it, and the count includes flagged rows.
      this.labelNumri.Text = FillLackyWinnerAll().Rows.Count.ToString();
      GridViewLackyWinner();
      this.dataGridViewLackyWinner.Columns["IS_DELETED"].Visible = true;
    }

    /// <summary>
    /// Reuses the Edit button path, including its error message. It acts on the current selection,
    /// not on the cell coordinates in e.
    /// </summary>
    private void dataGridViewLackyWinner_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      buttonNdrysho.PerformClick();
    }

    /// <summary>
    /// Disposes designer components, then lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Each TextChanged handler is attached after its default Text is set, so
    /// building the form runs no query. AcceptButton makes Enter in the multiline filter boxes open
    /// Add, and CancelButton makes Escape close the window.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLuckyWinner));
        this.buttonShowDeleted = new System.Windows.Forms.Button();
        this.labelRaundi = new System.Windows.Forms.Label();
        this.textBoxRaundi = new System.Windows.Forms.TextBox();
        this.labelNumri = new System.Windows.Forms.Label();
        this.labelNumriGarusve = new System.Windows.Forms.Label();
        this.labelKlasa = new System.Windows.Forms.Label();
        this.labelDivisioni = new System.Windows.Forms.Label();
        this.textBoxKlasa = new System.Windows.Forms.TextBox();
        this.textBoxDivisioni = new System.Windows.Forms.TextBox();
        this.buttonDalja = new System.Windows.Forms.Button();
        this.dataGridViewLackyWinner = new System.Windows.Forms.DataGridView();
        this.buttonNdrysho = new System.Windows.Forms.Button();
        this.buttonFshij = new System.Windows.Forms.Button();
        this.buttonShto = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLackyWinner)).BeginInit();
        this.SuspendLayout();
        // 
        // buttonShowDeleted
        // 
        this.buttonShowDeleted.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.buttonShowDeleted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.buttonShowDeleted.Location = new System.Drawing.Point(837, 182);
        this.buttonShowDeleted.Name = "buttonShowDeleted";
        this.buttonShowDeleted.Size = new System.Drawing.Size(140, 35);
        this.buttonShowDeleted.TabIndex = 3;
        this.buttonShowDeleted.Text = "Show Deleted";
        this.buttonShowDeleted.UseVisualStyleBackColor = true;
        this.buttonShowDeleted.Click += new System.EventHandler(this.buttonShowDeleted_Click);
        // 
        // labelRaundi
        // 
        this.labelRaundi.AutoSize = true;
        this.labelRaundi.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelRaundi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.labelRaundi.Location = new System.Drawing.Point(480, 3);
        this.labelRaundi.Name = "labelRaundi";
        this.labelRaundi.Size = new System.Drawing.Size(59, 19);
        this.labelRaundi.TabIndex = 118;
        this.labelRaundi.Text = "Raundi:";
        // 
        // textBoxRaundi
        // 
        this.textBoxRaundi.BackColor = System.Drawing.Color.White;
        this.textBoxRaundi.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBoxRaundi.ForeColor = System.Drawing.Color.Black;
        this.textBoxRaundi.Location = new System.Drawing.Point(484, 25);
        this.textBoxRaundi.Multiline = true;
        this.textBoxRaundi.Name = "textBoxRaundi";
        this.textBoxRaundi.Size = new System.Drawing.Size(102, 35);
        this.textBoxRaundi.TabIndex = 7;
        this.textBoxRaundi.Text = "1";
        this.textBoxRaundi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.textBoxRaundi.TextChanged += new System.EventHandler(this.textBoxRaundi_TextChanged);
        // 
        // labelNumri
        // 
        this.labelNumri.AutoSize = true;
        this.labelNumri.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNumri.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.labelNumri.Location = new System.Drawing.Point(792, 45);
        this.labelNumri.Name = "labelNumri";
        this.labelNumri.Size = new System.Drawing.Size(21, 15);
        this.labelNumri.TabIndex = 116;
        this.labelNumri.Text = "Nr";
        // 
        // labelNumriGarusve
        // 
        this.labelNumriGarusve.AutoSize = true;
        this.labelNumriGarusve.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelNumriGarusve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.labelNumriGarusve.Location = new System.Drawing.Point(643, 45);
        this.labelNumriGarusve.Name = "labelNumriGarusve";
        this.labelNumriGarusve.Size = new System.Drawing.Size(143, 15);
        this.labelNumriGarusve.TabIndex = 115;
        this.labelNumriGarusve.Text = "Number of Competitors:";
        // 
        // labelKlasa
        // 
        this.labelKlasa.AutoSize = true;
        this.labelKlasa.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelKlasa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.labelKlasa.Location = new System.Drawing.Point(244, 3);
        this.labelKlasa.Name = "labelKlasa";
        this.labelKlasa.Size = new System.Drawing.Size(46, 19);
        this.labelKlasa.TabIndex = 114;
        this.labelKlasa.Text = "Class:";
        // 
        // labelDivisioni
        // 
        this.labelDivisioni.AutoSize = true;
        this.labelDivisioni.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        this.labelDivisioni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.labelDivisioni.Location = new System.Drawing.Point(8, 5);
        this.labelDivisioni.Name = "labelDivisioni";
        this.labelDivisioni.Size = new System.Drawing.Size(66, 19);
        this.labelDivisioni.TabIndex = 113;
        this.labelDivisioni.Text = "Division:";
        // 
        // textBoxKlasa
        // 
        this.textBoxKlasa.BackColor = System.Drawing.Color.FromArgb(204, 255, 230);
        this.textBoxKlasa.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBoxKlasa.ForeColor = System.Drawing.Color.Black;
        this.textBoxKlasa.Location = new System.Drawing.Point(248, 25);
        this.textBoxKlasa.Multiline = true;
        this.textBoxKlasa.Name = "textBoxKlasa";
        this.textBoxKlasa.Size = new System.Drawing.Size(230, 35);
        this.textBoxKlasa.TabIndex = 6;
        this.textBoxKlasa.Text = "15";
        this.textBoxKlasa.TextChanged += new System.EventHandler(this.textBoxKlasa_TextChanged);
        // 
        // textBoxDivisioni
        // 
        this.textBoxDivisioni.BackColor = System.Drawing.Color.FromArgb(204, 255, 230);
        this.textBoxDivisioni.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBoxDivisioni.ForeColor = System.Drawing.Color.Black;
        this.textBoxDivisioni.Location = new System.Drawing.Point(12, 25);
        this.textBoxDivisioni.Multiline = true;
        this.textBoxDivisioni.Name = "textBoxDivisioni";
        this.textBoxDivisioni.Size = new System.Drawing.Size(230, 35);
        this.textBoxDivisioni.TabIndex = 5;
        this.textBoxDivisioni.Text = "AWD";
        this.textBoxDivisioni.TextChanged += new System.EventHandler(this.textBoxDivisioni_TextChanged);
        // 
        // buttonDalja
        // 
        this.buttonDalja.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonDalja.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonDalja.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.buttonDalja.Location = new System.Drawing.Point(836, 541);
        this.buttonDalja.Name = "buttonDalja";
        this.buttonDalja.Size = new System.Drawing.Size(140, 35);
        this.buttonDalja.TabIndex = 4;
        this.buttonDalja.Text = "&Exit";
        this.buttonDalja.UseVisualStyleBackColor = true;
        this.buttonDalja.Click += new System.EventHandler(this.buttonDalja_Click);
        // 
        // dataGridViewLackyWinner
        // 
        this.dataGridViewLackyWinner.AllowUserToAddRows = false;
        this.dataGridViewLackyWinner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewLackyWinner.Location = new System.Drawing.Point(12, 68);
        this.dataGridViewLackyWinner.Name = "dataGridViewLackyWinner";
        this.dataGridViewLackyWinner.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dataGridViewLackyWinner.RowTemplate.ReadOnly = true;
        this.dataGridViewLackyWinner.Size = new System.Drawing.Size(819, 508);
        this.dataGridViewLackyWinner.TabIndex = 8;
        this.dataGridViewLackyWinner.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLackyWinner_CellDoubleClick);
        // 
        // buttonNdrysho
        // 
        this.buttonNdrysho.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonNdrysho.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.buttonNdrysho.Location = new System.Drawing.Point(837, 106);
        this.buttonNdrysho.Name = "buttonNdrysho";
        this.buttonNdrysho.Size = new System.Drawing.Size(140, 35);
        this.buttonNdrysho.TabIndex = 1;
        this.buttonNdrysho.Text = "&Edit";
        this.buttonNdrysho.UseVisualStyleBackColor = true;
        this.buttonNdrysho.Click += new System.EventHandler(this.buttonNdrysho_Click);
        // 
        // buttonFshij
        // 
        this.buttonFshij.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonFshij.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.buttonFshij.Location = new System.Drawing.Point(837, 144);
        this.buttonFshij.Name = "buttonFshij";
        this.buttonFshij.Size = new System.Drawing.Size(140, 35);
        this.buttonFshij.TabIndex = 2;
        this.buttonFshij.Text = "&Delete";
        this.buttonFshij.UseVisualStyleBackColor = true;
        this.buttonFshij.Click += new System.EventHandler(this.buttonFshij_Click);
        // 
        // buttonShto
        // 
        this.buttonShto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonShto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.buttonShto.Location = new System.Drawing.Point(837, 68);
        this.buttonShto.Name = "buttonShto";
        this.buttonShto.Size = new System.Drawing.Size(140, 35);
        this.buttonShto.TabIndex = 0;
        this.buttonShto.Text = "&Add";
        this.buttonShto.UseVisualStyleBackColor = true;
        this.buttonShto.Click += new System.EventHandler(this.buttonShto_Click);
        // 
        // FormLuckyWinner
        // 
        this.AcceptButton = this.buttonShto;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
        this.CancelButton = this.buttonDalja;
        this.ClientSize = new System.Drawing.Size(988, 585);
        this.Controls.Add(this.buttonShowDeleted);
        this.Controls.Add(this.labelRaundi);
        this.Controls.Add(this.textBoxRaundi);
        this.Controls.Add(this.labelNumri);
        this.Controls.Add(this.labelNumriGarusve);
        this.Controls.Add(this.labelKlasa);
        this.Controls.Add(this.labelDivisioni);
        this.Controls.Add(this.textBoxKlasa);
        this.Controls.Add(this.textBoxDivisioni);
        this.Controls.Add(this.buttonDalja);
        this.Controls.Add(this.dataGridViewLackyWinner);
        this.Controls.Add(this.buttonNdrysho);
        this.Controls.Add(this.buttonFshij);
        this.Controls.Add(this.buttonShto);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FormLuckyWinner";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Lucky Winner";
        this.Load += new System.EventHandler(this.FormLackyWinner_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLackyWinner)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
  }
}
