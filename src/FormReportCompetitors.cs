/*
 * Shows a start list from a table the caller supplies in a grid, and prints it as pages. Load
 * copies the static title, date and table into the labels and the grid, hides two columns and
 * renames two headings. The Print button resets the row cursor and starts the document. The
 * framework then calls PrintPage once per page: each call draws the header and then rows from
 * rreshtiPrintimit until the bottom margin is reached, and it sets HasMorePages to ask for another
 * call. PrintRow lays each row out by the fixed width shares, cutting any text that does not fit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DragRace
{
    /// <summary>
    /// Shows and prints the start list. All three static fields are set by the caller before the
    /// form is created.
    /// </summary>
    public class FormReportCompetitors : Form
    {
        /// <summary>
        /// Load and PrintPage read these static fields with no null check, so they are shared by
        /// every open instance. The grid code needs the columns ID_Competitor, ClassDescription,
        /// Bibo and Marke, and printing also reads Name, Type, Division and Class.
        /// </summary>
        public static DataTable dtListaGaruese;
        public static string titulli;
        public static string dataGares;

        // Printed columns, their headings and their share of the page width.
        private static readonly string[] kolonat = { "Bibo", "Name", "Marke", "Type", "Division", "Class" };
        /// <summary>
        /// kolonat, titujt and gjeresite are matched by index, and PrintRow reads gjeresite[i] for
        /// each value, so all three arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] titujt = { "Number", "Name", "Make", "Type", "Division", "Class" };
        /// <summary>
        /// The shares add up to exactly 1.0, so the last column ends at the right margin. For
        /// example, a 650-unit margin width gives the Number column 65 and the Name column 169.
        /// </summary>
        private static readonly float[] gjeresite = { 0.1f, 0.26f, 0.18f, 0.18f, 0.14f, 0.14f };

        // Index of the next row to print; PrintPage continues from here on the next page.
        private int rreshtiPrintimit;

        private Label labelTitulli;
        private Label labelDataGares;
        private Label labelNumriGarusve;
        private Label labelNumri;
        private DataGridView dataGridViewGaruesit;
        private Button buttonPrinto;
        private Button buttonDalja;
        private PrintDocument printDocument;
        private PrintDialog printDialog;
        private IContainer components = null;

        public FormReportCompetitors()
        {
            InitializeComponent();
        }

        private void FormReportCompetitors_Load(object sender, EventArgs e)
        {
            labelTitulli.Text = titulli;
            labelDataGares.Text = dataGares;
            labelNumri.Text = dtListaGaruese.Rows.Count.ToString();
            // The grid builds its columns from the table's columns, named after them, which is why
            // the lines below can look columns up by name. If a name is missing, the lookup
            // returns null and setting Visible or HeaderText throws.
            dataGridViewGaruesit.DataSource = dtListaGaruese;
            dataGridViewGaruesit.Columns["ID_Competitor"].Visible = false;
            dataGridViewGaruesit.Columns["ClassDescription"].Visible = false;
            dataGridViewGaruesit.Columns["Bibo"].HeaderText = "Number";
            dataGridViewGaruesit.Columns["Marke"].HeaderText = "Make";
        }

        private void buttonPrinto_Click(object sender, EventArgs e)
        {
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Printing starts from the first competitor every time, even if an earlier run
                // stopped before its last page.
                rreshtiPrintimit = 0;
                // The dialog shares this document, so the printer chosen there is used. Print
                // raises PrintPage once for each page.
                printDocument.Print();
            }
        }

        /// <summary>
        /// Every page starts with the title, date, count and column headings, then as many
        /// competitors as fit inside the margins.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's printing takes the page's hundredths of an inch as points, and keeps the
            // scale from page to page; scaled back once, the page fits the paper.
            if (Type.GetType("Mono.Runtime") != null)
            {
                e.Graphics.ResetTransform();
                // Scaling by 0.72 turns hundredths into points: a one-inch margin of 100 units is
                // drawn at 72 points, which is one inch.
                e.Graphics.ScaleTransform(0.72F, 0.72F);
            }
            // The fonts are created and disposed within each page's call.
            using (Font fontTitulli = new Font("Segoe UI", 14F, FontStyle.Bold))
            using (Font fontBold = new Font("Segoe UI", 9F, FontStyle.Bold))
            using (Font font = new Font("Segoe UI", 9F))
            {
                Rectangle m = e.MarginBounds;
                // Every line, bold or not, advances by the regular font's height h; only the title
                // uses its own height.
                float h = font.GetHeight(e.Graphics);
                float y = m.Top;

                e.Graphics.DrawString(titulli, fontTitulli, Brushes.Black, m.Left, y);
                y += fontTitulli.GetHeight(e.Graphics);
                e.Graphics.DrawString(dataGares, fontBold, Brushes.Black, m.Left, y);
                y += h;
                e.Graphics.DrawString("Number of Comp.: " + dtListaGaruese.Rows.Count, fontBold, Brushes.Black, m.Left, y);
                y += 2 * h;
                PrintRow(e.Graphics, titujt, fontBold, m, y);
                y += h;

                while (rreshtiPrintimit < dtListaGaruese.Rows.Count)
                {
                    // The fit is checked before a row is drawn, so no row crosses the bottom
                    // margin. The cursor stays on the first unprinted row, so the next call starts
                    // there under a fresh header. If 40 rows fit, 95 competitors print as 40, 40
                    // and 15 rows.
                    if (y + h > m.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    DataRow row = dtListaGaruese.Rows[rreshtiPrintimit];
                    // Each row's values come in kolonat order, which lines up with the headings in
                    // titujt. A DBNull value becomes an empty string.
                    PrintRow(e.Graphics, Array.ConvertAll(kolonat, k => row[k].ToString()), font, m, y);
                    rreshtiPrintimit++;
                    y += h;
                }
                e.HasMorePages = false;
                // Resetting here lets a later print start at the top again.
                rreshtiPrintimit = 0;
            }
        }

        /// <summary>
        /// Draws each value at its point in its column, cut to the column's width (Mono's printing
        /// draws nothing for a string given a layout rectangle, and no clipped string).
        /// </summary>
        private static void PrintRow(Graphics g, string[] values, Font font, Rectangle m, float y)
        {
            // x always advances by the full column width, even for a shortened value, so the
            // columns stay aligned from row to row.
            float x = m.Left;
            for (int i = 0; i < values.Length; i++)
            {
                float w = m.Width * gjeresite[i];
                string text = values[i];
                // One character is dropped from the end per measurement until the text fits. For
                // example, a value 80 units wide in a 60-unit column shrinks until it measures 60
                // or less. An empty string ends the loop, so a column too narrow for one character
                // prints nothing.
                while (text.Length > 0 && g.MeasureString(text, font).Width > w)
                {
                    text = text.Substring(0, text.Length - 1);
                }
                g.DrawString(text, font, Brushes.Black, x, y);
                x += w;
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
        /// This is where the Load, Click and PrintPage handlers are attached. It also sets the
        /// dialog's Document, which the print button relies on.
        /// </summary>
        private void InitializeComponent()
        {
            labelTitulli = new Label();
            labelDataGares = new Label();
            labelNumriGarusve = new Label();
            labelNumri = new Label();
            dataGridViewGaruesit = new DataGridView();
            buttonPrinto = new Button();
            buttonDalja = new Button();
            printDocument = new PrintDocument();
            printDialog = new PrintDialog();
            ((ISupportInitialize)dataGridViewGaruesit).BeginInit();
            SuspendLayout();
            // 
            // labelTitulli
            // 
            labelTitulli.AutoSize = true;
            labelTitulli.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTitulli.ForeColor = Color.FromArgb(0, 0, 192);
            labelTitulli.Location = new Point(12, 9);
            labelTitulli.Name = "labelTitulli";
            labelTitulli.Size = new Size(60, 25);
            labelTitulli.Text = "Title";
            // 
            // labelDataGares
            // 
            labelDataGares.AutoSize = true;
            labelDataGares.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDataGares.ForeColor = Color.FromArgb(0, 0, 192);
            labelDataGares.Location = new Point(14, 40);
            labelDataGares.Name = "labelDataGares";
            labelDataGares.Size = new Size(38, 17);
            labelDataGares.Text = "Date";
            // 
            // labelNumriGarusve
            // 
            labelNumriGarusve.AutoSize = true;
            labelNumriGarusve.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNumriGarusve.ForeColor = Color.FromArgb(0, 0, 192);
            labelNumriGarusve.Location = new Point(14, 64);
            labelNumriGarusve.Name = "labelNumriGarusve";
            labelNumriGarusve.Size = new Size(123, 17);
            labelNumriGarusve.Text = "Number of Comp.:";
            // 
            // labelNumri
            // 
            labelNumri.AutoSize = true;
            labelNumri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNumri.ForeColor = Color.FromArgb(0, 0, 192);
            labelNumri.Location = new Point(140, 64);
            labelNumri.Name = "labelNumri";
            labelNumri.Size = new Size(23, 17);
            labelNumri.Text = "Nr";
            // 
            // dataGridViewGaruesit
            // 
            dataGridViewGaruesit.AllowUserToAddRows = false;
            dataGridViewGaruesit.AllowUserToDeleteRows = false;
            dataGridViewGaruesit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewGaruesit.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewGaruesit.Location = new Point(12, 90);
            dataGridViewGaruesit.Name = "dataGridViewGaruesit";
            dataGridViewGaruesit.ReadOnly = true;
            dataGridViewGaruesit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewGaruesit.Size = new Size(976, 496);
            dataGridViewGaruesit.TabIndex = 2;
            // 
            // buttonPrinto
            // 
            buttonPrinto.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonPrinto.ForeColor = Color.FromArgb(0, 0, 192);
            buttonPrinto.Location = new Point(702, 595);
            buttonPrinto.Name = "buttonPrinto";
            buttonPrinto.Size = new Size(140, 35);
            buttonPrinto.TabIndex = 0;
            buttonPrinto.Text = "&Print";
            buttonPrinto.UseVisualStyleBackColor = true;
            buttonPrinto.Click += new EventHandler(buttonPrinto_Click);
            // 
            // buttonDalja
            // 
            buttonDalja.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDalja.ForeColor = Color.FromArgb(0, 0, 192);
            buttonDalja.Location = new Point(848, 595);
            buttonDalja.Name = "buttonDalja";
            buttonDalja.Size = new Size(140, 35);
            buttonDalja.TabIndex = 1;
            buttonDalja.Text = "&Exit";
            buttonDalja.UseVisualStyleBackColor = true;
            buttonDalja.Click += new EventHandler(buttonDalja_Click);
            // 
            // printDocument
            // 
            printDocument.DocumentName = "Start List";
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            // 
            // printDialog
            // 
            printDialog.Document = printDocument;
            printDialog.UseEXDialog = true;
            // 
            // FormReportCompetitors
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            ClientSize = new Size(1000, 640);
            Controls.Add(labelTitulli);
            Controls.Add(labelDataGares);
            Controls.Add(labelNumriGarusve);
            Controls.Add(labelNumri);
            Controls.Add(dataGridViewGaruesit);
            Controls.Add(buttonPrinto);
            Controls.Add(buttonDalja);
            Name = "FormReportCompetitors";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Start List";
            Load += new EventHandler(FormReportCompetitors_Load);
            ((ISupportInitialize)dataGridViewGaruesit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
