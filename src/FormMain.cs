/*
 * The main window of a race-timing program kept in SQLite tables. On load it runs the schema
 * script, takes the newest Titulli row as the current race and fills the division/class list. The
 * selected pair and the round box drive every query, and changing either one reloads both the
 * start list and the round results through Rifresko. A heat is handled in steps the user takes in
 * order: paste each lane's timer printout, press Calculate to get the times, the winner and any
 * red lamps, then press Save to insert a Resultatet row and rewrite the results XML. Other buttons
 * open editor dialogs, pair the start list, export the round and run the start lamps on one shared
 * FormStartLights window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DragRace
{
    /// <summary>
    /// Main window: the current race, the screens, the division/class/round selection, its start
    /// list, the timing of one heat, the results, the pairings and the start lights.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// FormImportDivisionClass sets "Y" after a confirmed import; the selection is then
        /// reloaded at round 0 and the flag is set back to "N".
        /// </summary>
        public static string NdryshoRaundin = "N";

        #region Vars

        private GroupBox groupBoxGara;
        private Label labelGara;
        private Label labelTitulli;
        private TextBox textBoxTitulli;
        private DateTimePicker dateTimePickerData;
        private Button buttonGaraRe;
        private Button buttonCompetitors;
        private Button buttonDivision;
        private Button buttonClass;
        private Button buttonImport;
        private Button buttonLuckyWinner;
        private Button buttonStartLights;
        private Label labelDivisioniKlasa;
        private ComboBox comboBoxDivisioniKlasa;
        private Label labelRaundi;
        private TextBox textBoxRaundi;
        private DataGridView dataGridViewListaStartuese;
        private Button buttonShtoLista;
        private Button buttonNdryshoLista;
        private Button buttonQiftet;
        private GroupBox groupBoxStarti;
        private Label labelNr;
        private Label labelPrintimi;
        private Label labelRT;
        private Label labelET118;
        private Label labelET;
        private Label labelTT;
        private Label labelSpeed;
        private Label labelFitues;
        private TextBox textBoxNr1;
        private TextBox textBoxTimy1;
        private TextBox textBoxRT1;
        private TextBox textBoxET118;
        private TextBox textBoxET1;
        private TextBox textBoxTT1;
        private TextBox textBoxSpeed1;
        private TextBox textBoxFitues1;
        private TextBox textBoxNr2;
        private TextBox textBoxTimy2;
        private TextBox textBoxRT2;
        private TextBox textBoxET218;
        private TextBox textBoxET2;
        private TextBox textBoxTT2;
        private TextBox textBoxSpeed2;
        private TextBox textBoxFitues2;
        private Button buttonKalkulo;
        private Button buttonRuaj;
        private Button buttonStart;
        private DataGridView dataGridViewResultatet;
        private Button buttonBestResults;
        private Button buttonExport;
        private Timer timerDritat;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One instance for the life of the form. The Start Lights button, the start sequence and
        /// the red-lamp display all act on this same window.
        /// </summary>
        private readonly FormStartLights formStartLights = new FormStartLights();
        /// <summary>
        /// Index of the next lamp row the timer lights. Start sets it to 0, and each tick raises it
        /// until it reaches 4.
        /// </summary>
        private int hapiDritave;
        /// <summary>
        /// Stays empty until a race row exists; after that it is stored with every new start-list
        /// entry and every saved result.
        /// </summary>
        private string idTitulli = string.Empty;
        /// <summary>
        /// The race title, passed to the results XML on each save.
        /// </summary>
        private string titulli = string.Empty;

        #endregion Vars

        public FormMain()
        {
            InitializeComponent();
        }

        #region Race and selection

        /// <summary>
        /// File.ReadAllText throws if DragRace.sql is missing from the program folder, so neither
        /// list is filled in that case.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // A new database gets its tables here; the script only creates what is missing.
            ClassAccessDbQueries.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DragRace.sql")));
            FillGara();
            FillDivisioniKlasa();
        }

        /// <summary>
        /// The current race is the Titulli row with the highest ID.
        /// </summary>
        private void FillGara()
        {
            DataTable gara = ClassGetDataTable.dt("SELECT ID_Titulli, Titulli, DATA_GARES FROM Titulli ORDER BY ID_Titulli DESC LIMIT 1");
            if (gara.Rows.Count > 0)
            {
                idTitulli = gara.Rows[0]["ID_Titulli"].ToString();
                titulli = gara.Rows[0]["Titulli"].ToString();
                labelGara.Text = titulli + "   " + gara.Rows[0]["DATA_GARES"];
            }
            else
            {
                // With no race, idTitulli and titulli stay empty strings, and those empty values
                // go into any start-list entry or result saved.
                labelGara.Text = "No race yet";
            }
        }

        private void buttonGaraRe_Click(object sender, EventArgs e)
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            param.Add(new SQLiteParameter("@Titulli", textBoxTitulli.Text));
            // The date is stored as day.month.year text, not as a date value.
            param.Add(new SQLiteParameter("@Data", dateTimePickerData.Value.ToString("dd.MM.yyyy")));
            ClassAccessDbQueries.ExecuteNonQuery("INSERT INTO Titulli (Titulli, DATA_GARES) VALUES (@Titulli, @Data)", param);
            // Re-reading makes the row just inserted the current race, because it now has the
            // highest ID. An empty title box is inserted as it is.
            FillGara();
        }

        /// <summary>
        /// Each imported division/class pair once, the latest import first. Klasa "%" stands for
        /// all classes of the division.
        /// </summary>
        private void FillDivisioniKlasa()
        {
            comboBoxDivisioniKlasa.DisplayMember = "DivisioniKlasa";
            // GROUP BY collapses the pairs repeated by later imports, and ORDER BY
            // MAX(ID_DivisioniKlasa) puts the pair with the newest import row first.
            comboBoxDivisioniKlasa.DataSource = ClassGetDataTable.dt(@"SELECT Divisioni, Klasa, Divisioni || ' - ' || Klasa AS DivisioniKlasa
                                                                      FROM DivisioniKlasa GROUP BY Divisioni, Klasa ORDER BY MAX(ID_DivisioniKlasa) DESC");
            // Called directly so both grids match the new list, even when rebinding leaves the
            // selected index unchanged.
            Rifresko();
        }

        private string Divisioni()
        {
            DataRowView row = comboBoxDivisioniKlasa.SelectedItem as DataRowView;
            // Returns an empty string rather than null when nothing is selected, so the SQL
            // parameters and the name-building in Export always get a string.
            return row == null ? string.Empty : row["Divisioni"].ToString();
        }

        private string Klasa()
        {
            DataRowView row = comboBoxDivisioniKlasa.SelectedItem as DataRowView;
            return row == null ? string.Empty : row["Klasa"].ToString();
        }

        private void comboBoxDivisioniKlasa_SelectedIndexChanged(object sender, EventArgs e)
        {
            Rifresko();
        }

        private void textBoxRaundi_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the round box refreshes both grids, so a half-typed round is
            // queried too. The start-list query casts the text to a number.
            Rifresko();
        }

        private void Rifresko()
        {
            FillListaStartuese();
            FillResultatet();
        }

        #endregion Race and selection

        #region Screens

        private void buttonCompetitors_Click(object sender, EventArgs e)
        {
            new FormCompetitors().ShowDialog();
            // Only the start list is refilled, because it takes Name and Marke from Competitors.
            FillListaStartuese();
        }

        private void buttonDivision_Click(object sender, EventArgs e)
        {
            // The division/class list is left as it is; it is rebuilt only on Load and after a
            // confirmed import.
            new FormDivision().ShowDialog();
        }

        private void buttonClass_Click(object sender, EventArgs e)
        {
            new FormClass().ShowDialog();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            new FormImportDivisionClass().ShowDialog();
            if (NdryshoRaundin == "Y")
            {
                // The import writes its start list as round 0.
                textBoxRaundi.Text = "0";
                // Setting the round to "0" already fires one refresh through TextChanged; this
                // rebuild then refreshes again against the new list. The flag is reset only after
                // that.
                FillDivisioniKlasa();
                NdryshoRaundin = "N";
            }
        }

        private void buttonLuckyWinner_Click(object sender, EventArgs e)
        {
            // FormLuckyWinner takes its filter through static fields, so they must be set before
            // the form is created and shown.
            FormLuckyWinner.div = Divisioni();
            FormLuckyWinner.klasa = Klasa();
            FormLuckyWinner.raundi = textBoxRaundi.Text;
            new FormLuckyWinner().ShowDialog();
        }

        private void buttonStartLights_Click(object sender, EventArgs e)
        {
            // Shows the shared lamp window without starting the sequence.
            formStartLights.Show();
        }

        #endregion Screens

        #region Start list and pairings

        private void FillListaStartuese()
        {
            // The LEFT JOIN keeps entries whose Nr has no Competitors row, and their Name and
            // Marke are then null. Klasa uses LIKE, so "%" matches every class of the division.
            // The CAST lets the round text "01" find round 1. Ordering by ID keeps the insertion
            // order, which the pairing relies on.
            dataGridViewListaStartuese.DataSource = ClassGetDataTable.dt(@"SELECT ls.ID_ListaStartuse, ls.Nr, c.Name, c.Marke, ls.Divisioni, ls.Klasa, ls.TT, ls.Fitues, ls.Raundi
                                                                          FROM ListaStartuese ls LEFT JOIN Competitors c ON ls.Nr = c.Bibo
                                                                          WHERE ls.Divisioni=@divisioni AND ls.Klasa LIKE @klasa AND ls.Raundi=CAST(@raundi AS NUMERIC)
                                                                          ORDER BY ls.ID_ListaStartuse",
                new SQLiteParameter("@divisioni", Divisioni()), new SQLiteParameter("@klasa", Klasa()), new SQLiteParameter("@raundi", textBoxRaundi.Text));
            // The ID column stays in the table but is hidden, because Edit reads it from the
            // selected row.
            dataGridViewListaStartuese.Columns["ID_ListaStartuse"].Visible = false;
            dataGridViewListaStartuese.Columns["Nr"].HeaderText = "No";
            dataGridViewListaStartuese.Columns["Marke"].HeaderText = "Make";
        }

        private void buttonShtoLista_Click(object sender, EventArgs e)
        {
            FormListaStartuse lista = new FormListaStartuse();
            lista.insert = true;
            lista.Numri = string.Empty;
            lista.Divisioni = Divisioni();
            lista.klasa = Klasa();
            // A new entry starts with TT 0.000 and Fitues N. When the all-classes pair is
            // selected, Klasa is passed on as "%".
            lista.TT = "0.000";
            lista.fitues1 = "N";
            lista.Raundi = textBoxRaundi.Text;
            lista.idTitulli = idTitulli;
            lista.ShowDialog();
            FillListaStartuese();
        }

        private void buttonNdryshoLista_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected cell, SelectedCells[0] throws, and the catch turns this, or any
                // other failure in the block, into the select prompt. Double-clicking the grid
                // runs this handler too.
                DataGridViewRow row = dataGridViewListaStartuese.Rows[dataGridViewListaStartuese.SelectedCells[0].RowIndex];
                FormListaStartuse lista = new FormListaStartuse();
                lista.insert = false;
                lista.idListaStartuese = row.Cells["ID_ListaStartuse"].Value.ToString();
                lista.Numri = row.Cells["Nr"].Value.ToString();
                lista.Divisioni = row.Cells["Divisioni"].Value.ToString();
                lista.klasa = row.Cells["Klasa"].Value.ToString();
                lista.TT = row.Cells["TT"].Value.ToString();
                lista.fitues1 = row.Cells["Fitues"].Value.ToString();
                lista.Raundi = row.Cells["Raundi"].Value.ToString();
                lista.idTitulli = idTitulli;
                lista.ShowDialog();
                FillListaStartuese();
            }
            catch (Exception)
            {
                MessageBox.Show("Select Competitor!!", "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Pairs the start list two rows at a time (an odd last row races alone) and writes the
        /// pairings XML with the lucky winner of the selection.
        /// </summary>
        private void buttonQiftet_Click(object sender, EventArgs e)
        {
            // The grid is bound to the DataTable set by FillListaStartuese. Rows gives that
            // table's own order, the query's ID order, even after the grid is sorted by a column
            // header.
            DataTable lista = (DataTable)dataGridViewListaStartuese.DataSource;
            DataTable qiftet = new DataTable();
            foreach (string kolona in new[] { "Nr1", "Emri1", "Vetura1", "Koha1", "Nr2", "Emri2", "Vetura2", "Koha2", "LuckyWinners" })
            {
                qiftet.Columns.Add(kolona);
            }
            // One lucky-winner string for the whole selection, repeated in every pair row.
            string lackyWinner = ClassGetDataTable.getLackyWinner(Divisioni(), Klasa(), textBoxRaundi.Text);
            // With five entries the loop makes the rows (1,2), (3,4) and (5, none). For the last
            // row r2 is null, so the ?[] reads give null and the lane-2 columns stay empty.
            for (int i = 0; i < lista.Rows.Count; i += 2)
            {
                DataRow r1 = lista.Rows[i];
                DataRow r2 = i + 1 < lista.Rows.Count ? lista.Rows[i + 1] : null;
                qiftet.Rows.Add(r1["Nr"], r1["Name"], r1["Marke"], r1["TT"], r2?["Nr"], r2?["Name"], r2?["Marke"], r2?["TT"], lackyWinner);
            }
            try
            {
                ClassXml.xmlQiftet(qiftet);
                // The grid shows the pairs only when the XML write succeeded; otherwise it keeps
                // what it showed before.
                dataGridViewResultatet.DataSource = qiftet;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with writing the pairs! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Start list and pairings

        #region Heat

        /// <summary>
        /// Reads the lane's timer printout (channel 1: ST, RT, 1/8, SP, TT) and gives RT, ET 1/8,
        /// ET, TT and speed. An empty printout gives empty values.
        /// </summary>
        private static string[] KalkuloShtegun(string printimi)
        {
            if (printimi.Trim().Length == 0)
            {
                // Five empty strings, so Calculate clears every derived box of that lane.
                return new[] { "", "", "", "", "" };
            }
            // Parts by index: 0 start, 1 reaction, 2 the 1/8 mark, 3 speed, 4 finish. A missing
            // part becomes "" before any calculation.
            string[] koha = ClassReactionTime.ParsoResulatetTimy(printimi);
            string start = koha[0] ?? "";
            string reaksioni = koha[1] ?? "";
            // ET runs from the reaction mark to the finish, while TT, further down, runs from the
            // start to the finish. The RT from KalkuloKohenRL is the value buttonKalkulo tests for
            // "RL".
            string et = ClassKalkulimet.KalkuloKohen(reaksioni, koha[4] ?? "");
            return new[]
            {
                ClassKalkulimet.KalkuloKohenRL(start, reaksioni),
                ClassKalkulimet.KalkuloKohen(reaksioni, koha[2] ?? ""),
                et,
                ClassKalkulimet.KalkuloKohen(start, koha[4] ?? ""),
                string.IsNullOrEmpty(koha[3]) ? ClassKalkulimet.KalkuloShpejtesin(et) : koha[3]
            };
        }

        private void buttonKalkulo_Click(object sender, EventArgs e)
        {
            string[] shtegu1 = KalkuloShtegun(textBoxTimy1.Text);
            textBoxRT1.Text = shtegu1[0];
            textBoxET118.Text = shtegu1[1];
            textBoxET1.Text = shtegu1[2];
            textBoxTT1.Text = shtegu1[3];
            textBoxSpeed1.Text = shtegu1[4];
            string[] shtegu2 = KalkuloShtegun(textBoxTimy2.Text);
            textBoxRT2.Text = shtegu2[0];
            textBoxET218.Text = shtegu2[1];
            textBoxET2.Text = shtegu2[2];
            textBoxTT2.Text = shtegu2[3];
            textBoxSpeed2.Text = shtegu2[4];
            // KalkuloFituesin compares the two TT texts. An answer of "1" or "2" marks that lane
            // Y; any other answer marks both lanes N.
            string fitues = ClassKalkulimet.KalkuloFituesin(textBoxTT1.Text, textBoxTT2.Text);
            textBoxFitues1.Text = fitues == "1" ? "Y" : "N";
            textBoxFitues2.Text = fitues == "2" ? "Y" : "N";
            // Both lanes are updated on every Calculate, so red lamps left from an earlier heat
            // are hidden once that lane's RT is no longer "RL". The ambers and green are not shown
            // again here.
            DritatEKuqe(1, textBoxRT1.Text == "RL");
            DritatEKuqe(2, textBoxRT2.Text == "RL");
        }

        /// <summary>
        /// An empty lane is stored as -1, which the display XML and the best results skip.
        /// </summary>
        private static string NumriShtegut(TextBox numri)
        {
            // For example, " 12 " gives "12", and a blank box gives "-1".
            return numri.Text.Trim().Length > 0 ? numri.Text.Trim() : "-1";
        }

        private void buttonRuaj_Click(object sender, EventArgs e)
        {
            try
            {
                // Every value is the raw box text, so Save does not need Calculate first.
                // Divisioni, Klasa, Raundi and ID_Titulli come from the current selection and
                // race.
                List<SQLiteParameter> param = new List<SQLiteParameter>();
                param.Add(new SQLiteParameter("@NR1", NumriShtegut(textBoxNr1)));
                param.Add(new SQLiteParameter("@RT1", textBoxRT1.Text));
                param.Add(new SQLiteParameter("@ET118", textBoxET118.Text));
                param.Add(new SQLiteParameter("@ET1", textBoxET1.Text));
                param.Add(new SQLiteParameter("@TT1", textBoxTT1.Text));
                param.Add(new SQLiteParameter("@Speed1", textBoxSpeed1.Text));
                param.Add(new SQLiteParameter("@Fitues1", textBoxFitues1.Text));
                param.Add(new SQLiteParameter("@NR2", NumriShtegut(textBoxNr2)));
                param.Add(new SQLiteParameter("@RT2", textBoxRT2.Text));
                param.Add(new SQLiteParameter("@ET218", textBoxET218.Text));
                param.Add(new SQLiteParameter("@ET2", textBoxET2.Text));
                param.Add(new SQLiteParameter("@TT2", textBoxTT2.Text));
                param.Add(new SQLiteParameter("@Speed2", textBoxSpeed2.Text));
                param.Add(new SQLiteParameter("@Fitues2", textBoxFitues2.Text));
                param.Add(new SQLiteParameter("@Divisioni", Divisioni()));
                param.Add(new SQLiteParameter("@Klasa", Klasa()));
                param.Add(new SQLiteParameter("@Raundi", textBoxRaundi.Text));
                param.Add(new SQLiteParameter("@ID_Titulli", idTitulli));
                ClassAccessDbQueries.ExecuteNonQuery(@"INSERT INTO Resultatet (NR1, RT1, ET118, ET1, TT1, Speed1, Fitues1, NR2, RT2, ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi, ID_Titulli)
                                                       VALUES (@NR1, @RT1, @ET118, @ET1, @TT1, @Speed1, @Fitues1, @NR2, @RT2, @ET218, @ET2, @TT2, @Speed2, @Fitues2, @Divisioni, @Klasa, @Raundi, @ID_Titulli)", param);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with saving the result! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips both the grid refresh and the XML write after a failed
                // insert.
                return;
            }
            FillResultatet();
            // The XML is rewritten after the insert so it includes the new heat.
            // ResultatetDivisionInternet is called with no selection arguments.
            ClassXml.xml(ClassGetDataTable.ResultatetDivisionInternet(), titulli, Divisioni(), Klasa(), textBoxRaundi.Text);
        }

        #endregion Heat

        #region Results

        /// <summary>
        /// ResultatetRaundi's word for all classes is "All", where DivisioniKlasa holds "%".
        /// </summary>
        private void FillResultatet()
        {
            string klasa = Klasa() == "%" ? "All" : Klasa();
            dataGridViewResultatet.DataSource = ClassGetDataTable.ResultatetRaundi(textBoxRaundi.Text, Divisioni(), klasa);
        }

        private void buttonBestResults_Click(object sender, EventArgs e)
        {
            // The best results replace the round grid until the next Rifresko or Save.
            dataGridViewResultatet.DataSource = ClassGetDataTable.dtSortimiDateTime(ClassGetDataTable.FillBestResults());
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // A sheet name has at most 31 characters and none of : \ / ? * [ ].
            string emri = Regex.Replace(Divisioni() + " " + Klasa().Replace("%", "All") + " R" + textBoxRaundi.Text, @"[:\\/?*\[\]]", "");
            // For example, division "Street", class "%" and round "1" give "Street All R1". A long
            // name is cut at 31 characters, which can drop the round suffix.
            if (emri.Length > 31)
            {
                emri = emri.Substring(0, 31);
            }
            try
            {
                // ResultatetRaundiPrintimNew receives the raw Klasa, "%" included, unlike
                // FillResultatet, which maps it to "All".
                ClassGetDataTable.ExportToExcel(ClassGetDataTable.dtExportToExcel(ClassGetDataTable.ResultatetPerPrintimNew(
                    ClassGetDataTable.ResultatetRaundiPrintimNew(textBoxRaundi.Text, Divisioni(), Klasa()))), emri);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with the export! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Results

        #region Start lights

        /// <summary>
        /// Lights the ambers row by row, then green, in both lanes, one row each timer tick.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Hides every control on the lamp window, reds included, so each sequence starts dark.
            foreach (Control llamba in formStartLights.Controls)
            {
                llamba.Visible = false;
            }
            formStartLights.Show();
            // Resetting lets a second Start, during or after a run, begin again from the first
            // amber row.
            hapiDritave = 0;
            timerDritat.Start();
        }

        private void timerDritat_Tick(object sender, EventArgs e)
        {
            // With the 500 ms interval, the rows light about 0.5, 1.0, 1.5 and 2.0 seconds after
            // Start.
            PictureBox[][] rreshtat =
            {
                new[] { formStartLights.pictureBoxYellow11, formStartLights.pictureBoxYellow12 },
                new[] { formStartLights.pictureBoxYellow21, formStartLights.pictureBoxYellow22 },
                new[] { formStartLights.pictureBoxYellow31, formStartLights.pictureBoxYellow32 },
                new[] { formStartLights.pictureBoxGreen41, formStartLights.pictureBoxGreen42 }
            };
            foreach (PictureBox llamba in rreshtat[hapiDritave])
            {
                llamba.Visible = true;
            }
            hapiDritave++;
            // The timer stops when the index reaches 4, so rreshtat[4] is never read.
            if (hapiDritave == rreshtat.Length)
            {
                timerDritat.Stop();
            }
        }

        /// <summary>
        /// A lane that left before the start shows its four red lamps; its ambers and green are
        /// hidden, since they would cover them.
        /// </summary>
        private void DritatEKuqe(int shtegu, bool kuqe)
        {
            FormStartLights f = formStartLights;
            // Any lane number other than 1 is treated as lane 2.
            PictureBox[] kuqet = shtegu == 1
                ? new[] { f.pictureBoxRed11, f.pictureBoxRed21, f.pictureBoxRed31, f.pictureBoxRed41 }
                : new[] { f.pictureBoxRed12, f.pictureBoxRed22, f.pictureBoxRed32, f.pictureBoxRed42 };
            PictureBox[] tjerat = shtegu == 1
                ? new[] { f.pictureBoxYellow11, f.pictureBoxYellow21, f.pictureBoxYellow31, f.pictureBoxGreen41 }
                : new[] { f.pictureBoxYellow12, f.pictureBoxYellow22, f.pictureBoxYellow32, f.pictureBoxGreen42 };
            foreach (PictureBox llamba in kuqet)
            {
                llamba.Visible = kuqe;
            }
            // When kuqe is false, only the reds are hidden and the other lamps are left as they
            // are.
            if (kuqe)
            {
                foreach (PictureBox llamba in tjerat)
                {
                    llamba.Visible = false;
                }
            }
        }

        #endregion Start lights

        protected override void Dispose(bool disposing)
        {
            // components holds only timerDritat, so the timer is released with the form; the
            // shared lamp window is not part of it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every button the same font, colour and 140x35 size, and attaches the click
        /// handler.
        /// </summary>
        private static Button NewButton(string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.ForeColor = Color.FromArgb(0, 0, 192);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(140, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            return button;
        }

        private static Label NewLabel(string name, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label.ForeColor = Color.FromArgb(0, 0, 192);
            label.Location = new Point(x, y);
            label.Name = name;
            label.Text = text;
            return label;
        }

        private static TextBox NewTextBox(string name, int x, int y, int width)
        {
            TextBox textBox = new TextBox();
            // Text boxes use 11.25 pt type, larger than the 9.75 pt labels.
            textBox.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.Size = new Size(width, 27);
            return textBox;
        }

        /// <summary>
        /// The round text is set to "0" before TextChanged is attached, so no refresh runs during
        /// construction; the first refresh comes from Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxGara = new GroupBox();
            labelGara = NewLabel("labelGara", "", 6, 24);
            labelTitulli = NewLabel("labelTitulli", "New race:", 420, 24);
            textBoxTitulli = NewTextBox("textBoxTitulli", 500, 20, 300);
            dateTimePickerData = new DateTimePicker();
            buttonGaraRe = NewButton("buttonGaraRe", "&New race", 1000, 18, buttonGaraRe_Click);
            buttonCompetitors = NewButton("buttonCompetitors", "&Competitors", 12, 76, buttonCompetitors_Click);
            buttonDivision = NewButton("buttonDivision", "&Divisions", 158, 76, buttonDivision_Click);
            buttonClass = NewButton("buttonClass", "C&lasses", 304, 76, buttonClass_Click);
            buttonImport = NewButton("buttonImport", "&Import Division/Class", 450, 76, buttonImport_Click);
            buttonLuckyWinner = NewButton("buttonLuckyWinner", "L&ucky Winner", 596, 76, buttonLuckyWinner_Click);
            buttonStartLights = NewButton("buttonStartLights", "Start &Lights", 742, 76, buttonStartLights_Click);
            labelDivisioniKlasa = NewLabel("labelDivisioniKlasa", "Division - Class:", 12, 124);
            comboBoxDivisioniKlasa = new ComboBox();
            labelRaundi = NewLabel("labelRaundi", "Round:", 330, 124);
            textBoxRaundi = NewTextBox("textBoxRaundi", 390, 120, 60);
            dataGridViewListaStartuese = new DataGridView();
            buttonShtoLista = NewButton("buttonShtoLista", "&Add", 12, 510, buttonShtoLista_Click);
            buttonNdryshoLista = NewButton("buttonNdryshoLista", "&Edit", 158, 510, buttonNdryshoLista_Click);
            buttonQiftet = NewButton("buttonQiftet", "&Pairs", 304, 510, buttonQiftet_Click);
            groupBoxStarti = new GroupBox();
            labelNr = NewLabel("labelNr", "No", 6, 24);
            labelPrintimi = NewLabel("labelPrintimi", "Timer printout", 80, 24);
            labelRT = NewLabel("labelRT", "RT", 300, 24);
            labelET118 = NewLabel("labelET118", "ET 1/8", 380, 24);
            labelET = NewLabel("labelET", "ET", 460, 24);
            labelTT = NewLabel("labelTT", "TT", 540, 24);
            labelSpeed = NewLabel("labelSpeed", "Speed", 620, 24);
            labelFitues = NewLabel("labelFitues", "Winner", 700, 24);
            textBoxNr1 = NewTextBox("textBoxNr1", 6, 46, 70);
            textBoxTimy1 = NewTextBox("textBoxTimy1", 80, 46, 215);
            textBoxRT1 = NewTextBox("textBoxRT1", 300, 46, 75);
            textBoxET118 = NewTextBox("textBoxET118", 380, 46, 75);
            textBoxET1 = NewTextBox("textBoxET1", 460, 46, 75);
            textBoxTT1 = NewTextBox("textBoxTT1", 540, 46, 75);
            textBoxSpeed1 = NewTextBox("textBoxSpeed1", 620, 46, 75);
            textBoxFitues1 = NewTextBox("textBoxFitues1", 700, 46, 60);
            textBoxNr2 = NewTextBox("textBoxNr2", 6, 156, 70);
            textBoxTimy2 = NewTextBox("textBoxTimy2", 80, 156, 215);
            textBoxRT2 = NewTextBox("textBoxRT2", 300, 156, 75);
            textBoxET218 = NewTextBox("textBoxET218", 380, 156, 75);
            textBoxET2 = NewTextBox("textBoxET2", 460, 156, 75);
            textBoxTT2 = NewTextBox("textBoxTT2", 540, 156, 75);
            textBoxSpeed2 = NewTextBox("textBoxSpeed2", 620, 156, 75);
            textBoxFitues2 = NewTextBox("textBoxFitues2", 700, 156, 60);
            buttonKalkulo = NewButton("buttonKalkulo", "Calc&ulate", 300, 220, buttonKalkulo_Click);
            buttonRuaj = NewButton("buttonRuaj", "&Save", 446, 220, buttonRuaj_Click);
            buttonStart = NewButton("buttonStart", "S&tart", 620, 220, buttonStart_Click);
            dataGridViewResultatet = new DataGridView();
            buttonBestResults = NewButton("buttonBestResults", "&Best results", 1136, 560, buttonBestResults_Click);
            buttonExport = NewButton("buttonExport", "E&xport", 1136, 600, buttonExport_Click);
            timerDritat = new Timer(components);
            groupBoxGara.SuspendLayout();
            groupBoxStarti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewListaStartuese).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewResultatet).BeginInit();
            SuspendLayout();
            // 
            // groupBoxGara
            // 
            groupBoxGara.Controls.Add(labelGara);
            groupBoxGara.Controls.Add(labelTitulli);
            groupBoxGara.Controls.Add(textBoxTitulli);
            groupBoxGara.Controls.Add(dateTimePickerData);
            groupBoxGara.Controls.Add(buttonGaraRe);
            groupBoxGara.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            groupBoxGara.ForeColor = Color.FromArgb(0, 0, 192);
            groupBoxGara.Location = new Point(12, 6);
            groupBoxGara.Name = "groupBoxGara";
            groupBoxGara.Size = new Size(1264, 62);
            groupBoxGara.TabStop = false;
            groupBoxGara.Text = "Race";
            // 
            // dateTimePickerData
            // 
            dateTimePickerData.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dateTimePickerData.Format = DateTimePickerFormat.Short;
            dateTimePickerData.Location = new Point(806, 20);
            dateTimePickerData.Name = "dateTimePickerData";
            dateTimePickerData.Size = new Size(180, 27);
            // 
            // comboBoxDivisioniKlasa
            // 
            comboBoxDivisioniKlasa.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDivisioniKlasa.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            comboBoxDivisioniKlasa.Location = new Point(130, 120);
            comboBoxDivisioniKlasa.Name = "comboBoxDivisioniKlasa";
            comboBoxDivisioniKlasa.Size = new Size(190, 28);
            comboBoxDivisioniKlasa.SelectedIndexChanged += new EventHandler(comboBoxDivisioniKlasa_SelectedIndexChanged);
            // 
            // textBoxRaundi
            // 
            textBoxRaundi.Text = "0";
            textBoxRaundi.TextChanged += new EventHandler(textBoxRaundi_TextChanged);
            // 
            // dataGridViewListaStartuese
            // 
            dataGridViewListaStartuese.AllowUserToAddRows = false;
            dataGridViewListaStartuese.AllowUserToDeleteRows = false;
            dataGridViewListaStartuese.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewListaStartuese.Location = new Point(12, 156);
            dataGridViewListaStartuese.Name = "dataGridViewListaStartuese";
            dataGridViewListaStartuese.ReadOnly = true;
            dataGridViewListaStartuese.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewListaStartuese.Size = new Size(470, 348);
            dataGridViewListaStartuese.DoubleClick += new EventHandler(buttonNdryshoLista_Click);
            // 
            // groupBoxStarti
            // 
            groupBoxStarti.Controls.Add(labelNr);
            groupBoxStarti.Controls.Add(labelPrintimi);
            groupBoxStarti.Controls.Add(labelRT);
            groupBoxStarti.Controls.Add(labelET118);
            groupBoxStarti.Controls.Add(labelET);
            groupBoxStarti.Controls.Add(labelTT);
            groupBoxStarti.Controls.Add(labelSpeed);
            groupBoxStarti.Controls.Add(labelFitues);
            groupBoxStarti.Controls.Add(textBoxNr1);
            groupBoxStarti.Controls.Add(textBoxTimy1);
            groupBoxStarti.Controls.Add(textBoxRT1);
            groupBoxStarti.Controls.Add(textBoxET118);
            groupBoxStarti.Controls.Add(textBoxET1);
            groupBoxStarti.Controls.Add(textBoxTT1);
            groupBoxStarti.Controls.Add(textBoxSpeed1);
            groupBoxStarti.Controls.Add(textBoxFitues1);
            groupBoxStarti.Controls.Add(textBoxNr2);
            groupBoxStarti.Controls.Add(textBoxTimy2);
            groupBoxStarti.Controls.Add(textBoxRT2);
            groupBoxStarti.Controls.Add(textBoxET218);
            groupBoxStarti.Controls.Add(textBoxET2);
            groupBoxStarti.Controls.Add(textBoxTT2);
            groupBoxStarti.Controls.Add(textBoxSpeed2);
            groupBoxStarti.Controls.Add(textBoxFitues2);
            groupBoxStarti.Controls.Add(buttonKalkulo);
            groupBoxStarti.Controls.Add(buttonRuaj);
            groupBoxStarti.Controls.Add(buttonStart);
            groupBoxStarti.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            groupBoxStarti.ForeColor = Color.FromArgb(0, 0, 192);
            groupBoxStarti.Location = new Point(494, 120);
            groupBoxStarti.Name = "groupBoxStarti";
            groupBoxStarti.Size = new Size(782, 264);
            groupBoxStarti.TabStop = false;
            groupBoxStarti.Text = "Heat: lane 1 above, lane 2 below";
            textBoxTimy1.Multiline = true;
            textBoxTimy1.ScrollBars = ScrollBars.Vertical;
            textBoxTimy1.Size = new Size(215, 104);
            textBoxTimy2.Multiline = true;
            textBoxTimy2.ScrollBars = ScrollBars.Vertical;
            textBoxTimy2.Size = new Size(215, 104);
            // 
            // dataGridViewResultatet
            // 
            dataGridViewResultatet.AllowUserToAddRows = false;
            dataGridViewResultatet.AllowUserToDeleteRows = false;
            dataGridViewResultatet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewResultatet.Location = new Point(494, 390);
            dataGridViewResultatet.Name = "dataGridViewResultatet";
            dataGridViewResultatet.ReadOnly = true;
            dataGridViewResultatet.Size = new Size(636, 250);
            // 
            // timerDritat
            // 
            timerDritat.Interval = 500;
            timerDritat.Tick += new EventHandler(timerDritat_Tick);
            // 
            // FormMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            ClientSize = new Size(1288, 652);
            Controls.Add(groupBoxGara);
            Controls.Add(buttonCompetitors);
            Controls.Add(buttonDivision);
            Controls.Add(buttonClass);
            Controls.Add(buttonImport);
            Controls.Add(buttonLuckyWinner);
            Controls.Add(buttonStartLights);
            Controls.Add(labelDivisioniKlasa);
            Controls.Add(comboBoxDivisioniKlasa);
            Controls.Add(labelRaundi);
            Controls.Add(textBoxRaundi);
            Controls.Add(dataGridViewListaStartuese);
            Controls.Add(buttonShtoLista);
            Controls.Add(buttonNdryshoLista);
            Controls.Add(buttonQiftet);
            Controls.Add(groupBoxStarti);
            Controls.Add(dataGridViewResultatet);
            Controls.Add(buttonBestResults);
            Controls.Add(buttonExport);
            Name = "FormMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Drag Race";
            Load += new EventHandler(FormMain_Load);
            groupBoxGara.ResumeLayout(false);
            groupBoxGara.PerformLayout();
            groupBoxStarti.ResumeLayout(false);
            groupBoxStarti.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewListaStartuese).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewResultatet).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
