/*
 * Tests for running a race from the main window: computing a heat from two timer printouts, the
 * start-light sequence, editing the start list, ranking best results, exporting a round to Excel
 * and writing the pairs file. Each test seeds the database through `DbTest`, drives `FormMain`
 * with `WithMain`, and then checks the grids, the `FormStartLights` lamps, the database rows, or
 * the XML and XLSX files written into `dir`. The two printout constants give one clean lane and
 * one red-light lane, so a single heat covers both outcomes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;
using Xunit;

namespace DragRace.Tests
{
    public class RaceTests : DbTest
    {
        /// <summary>
        /// A timer printout for lane 1. ST is the start at 12:00:00.000 and RT the reaction at
        /// .412, so RT is 00.412. The 1/8 mark at 05.100 gives an eighth-mile ET of 5.100 − 0.412 =
        /// 04.688, and TT at 08.050 gives an ET of 8.050 − 0.412 = 07.638.
        /// </summary>
        const string Lane1 = "ST      12:00:00.000   1\nRT      12:00:00.412   1\n1/8     12:00:05.100   1\nTT      12:00:08.050   1\n";
        /// <summary>
        /// RT falls 0.050 s before ST, which makes this a red light. The ETs then add those 0.050
        /// s: 5.300 + 0.050 = 05.350 and 8.400 + 0.050 = 08.450.
        /// </summary>
        const string Lane2RedLight = "ST      12:00:00.000   1\nRT      11:59:59.950   1\n1/8     12:00:05.300   1\nTT      12:00:08.400   1\n";

        /// <summary>
        /// Reads a text box on the main window, found by its control name.
        /// </summary>
        static string Box(FormMain main, string name)
        {
            return Ui.Get<TextBox>(main, name).Text;
        }

        [Fact]
        public void HeatIsCalculatedFromTwoPrintoutsSavedListedAndWrittenForTheDisplay()
        {
            SeedImported();
            Sql("INSERT INTO Titulli (Titulli, DATA_GARES) VALUES ('Spring Cup', '01.05.2026')");
            FormStartLights lights = null;
            WithMain(main =>
            {
                lights = Ui.Get<FormStartLights>(main, "formStartLights");
                // The start-lights window must be showing before the heat is computed, because the
                // red lamps checked later live on it.
                Ui.Press(main, "buttonStartLights");
                Ui.Get<TextBox>(main, "textBoxNr1").Text = "11";
                Ui.Get<TextBox>(main, "textBoxNr2").Text = "22";
                Ui.Get<TextBox>(main, "textBoxTimy1").Text = Lane1;
                Ui.Get<TextBox>(main, "textBoxTimy2").Text = Lane2RedLight;
                Ui.Press(main, "buttonKalkulo");
                // Lane 1 results in the order RT, 1/8 ET, ET, TT, speed, winner flag; the figures
                // match the worked numbers on `Lane1`, and lane 1 wins with "Y".
                Assert.Equal(new[] { "00.412", "04.688", "07.638", "08.050", "189", "Y" },
                    new[] { "textBoxRT1", "textBoxET118", "textBoxET1", "textBoxTT1", "textBoxSpeed1", "textBoxFitues1" }.Select(b => Box(main, b)));
                // Lane 2 shows "RL" in place of a reaction time and loses with "N", even though
                // its raw TT of 08.400 is the only slower time.
                Assert.Equal(new[] { "RL", "05.350", "08.450", "08.400", "171", "N" },
                    new[] { "textBoxRT2", "textBoxET218", "textBoxET2", "textBoxTT2", "textBoxSpeed2", "textBoxFitues2" }.Select(b => Box(main, b)));
                // The red light lights Red12 and Red42, and Red11 stays dark.
                Assert.True(lights.pictureBoxRed12.Visible && lights.pictureBoxRed42.Visible);
                Assert.False(lights.pictureBoxRed11.Visible);
                Ui.Press(main, "buttonRuaj");
                DataGridView results = Ui.Get<DataGridView>(main, "dataGridViewResultatet");
                // After buttonRuaj the results grid holds exactly one heat, the one with lane 1
                // number 11.
                Assert.Equal(11L, results.Rows.Cast<DataGridViewRow>().Single().Cells["NR1"].Value);
            });
            DataRow saved = Rows("SELECT * FROM Resultatet").Rows.Cast<DataRow>().Single();
            // The saved row also records the current division "Pro", class "%" and round 0, plus
            // ID_Titulli 1, the only title row inserted.
            Assert.Equal(new object[] { 22L, "RL", "N", "Pro", "%", 0L, 1L },
                new[] { "NR2", "RT2", "Fitues2", "Divisioni", "Klasa", "Raundi", "ID_Titulli" }.Select(c => saved[c]));
            // The display file is found by the pattern "*DragRace.xml" and there must be exactly
            // one such file; its G1 element carries both lanes, with lamp colours Green and Red.
            XElement display = XDocument.Parse(File.ReadAllText(Directory.GetFiles(dir, "*DragRace.xml").Single())).Root;
            Assert.Equal("Spring Cup", (string)display.Element("Titulli"));
            XElement g1 = display.Element("G1");
            Assert.Equal(new[] { "11", "Ana", "00.412", "Green", "Y", "22", "RL", "Red" },
                new[] { "NR11", "Emri11", "RT11", "Col11", "F1", "NR22", "RT22", "Col22" }.Select(e => (string)g1.Element(e)));
        }

        [Fact]
        public void StartLightsLightTheAmbersRowByRowThenGreen()
        {
            WithMain(main =>
            {
                FormStartLights lights = Ui.Get<FormStartLights>(main, "formStartLights");
                // Red11 is set on by hand so the test can prove that buttonStart clears the red
                // lamps.
                lights.pictureBoxRed11.Visible = true;
                Ui.Press(main, "buttonStart");
                Assert.False(lights.pictureBoxRed11.Visible);
                // The sequence runs on a timer, so the message loop is pumped until the first
                // amber lights; at that point the second row and the green are still dark.
                Pump(() => lights.pictureBoxYellow11.Visible);
                Assert.False(lights.pictureBoxYellow21.Visible || lights.pictureBoxGreen41.Visible);
                Pump(() => lights.pictureBoxGreen41.Visible);
                // Once lane 1 is green, the ambers and the green of the second lane are lit as
                // well.
                Assert.True(lights.pictureBoxYellow12.Visible && lights.pictureBoxYellow32.Visible && lights.pictureBoxGreen42.Visible);
            });
        }

        /// <summary>
        /// Runs the WinForms message loop in 10 ms steps until the condition holds or 10 seconds
        /// pass. It then asserts the condition, so a sequence that never finishes fails the test
        /// instead of hanging it.
        /// </summary>
        static void Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until());
        }

        [Fact]
        public void StartListRowsAreAddedAndEditedForTheSelectionAndNotClosedWithoutANumber()
        {
            SeedImported();
            WithMain(main =>
            {
                Ui.Press(main, "buttonShtoLista");
                DataGridView lista = Ui.Get<DataGridView>(main, "dataGridViewListaStartuese");
                // The new entry 44 is the fourth row (index 3), after the seeded start list.
                Assert.Equal(44L, lista.Rows[3].Cells["Nr"].Value);
                // The current cell picks the row that buttonNdryshoLista opens for editing.
                lista.CurrentCell = lista.Rows[3].Cells["Nr"];
                Ui.Press(main, "buttonNdryshoLista");
                // The edit dialog's TT value is written back into that same grid row.
                Assert.Equal("07.500", lista.Rows[3].Cells["TT"].Value);
            },
            add =>
            {
                // A new start-list entry opens with TT "0.000".
                Assert.Equal("0.000", Ui.Get<TextBox>(add, "textBoxTT").Text);
                Ui.Press(add, "buttonRuaj");
                // Saving without a number leaves the add dialog open, and the test then fills in
                // 44 and saves again.
                Assert.True(add.Visible);
                Ui.Get<TextBox>(add, "textBoxNr").Text = "44";
                Ui.Press(add, "buttonRuaj");
            },
            edit =>
            {
                Assert.Equal("44", Ui.Get<TextBox>(edit, "textBoxNr").Text);
                Ui.Get<TextBox>(edit, "textBoxTT").Text = "07.500";
                Ui.Press(edit, "buttonRuaj");
            });
        }

        [Fact]
        public void BestResultsListEveryLaneByTimeWithUnparseableTimesLast()
        {
            SeedCompetitors();
            Sql(@"INSERT INTO Resultatet (NR1, TT1, NR2, TT2, Divisioni, Klasa, Raundi) VALUES
                  (11, '08.050', 22, '07.900', 'Pro', 'A', 1), (33, 'DNF', -1, '', 'Pro', 'B', 1)");
            WithMain(main =>
            {
                Ui.Press(main, "buttonBestResults");
                DataGridView grid = Ui.Get<DataGridView>(main, "dataGridViewResultatet");
                // Every lane of every heat is ranked by TT: 22 at 07.900 comes before 11 at
                // 08.050, and 33 with the unparseable "DNF" comes last. The lane numbered −1 with
                // an empty time does not appear.
                Assert.Equal(new object[] { 22L, 11L, 33L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nr"].Value));
            });
        }

        [Fact]
        public void ExportSavesTheRoundsResultsAsAWorkbook()
        {
            SeedImported();
            Sql("INSERT INTO Resultatet (NR1, TT1, Fitues1, NR2, TT2, Fitues2, Divisioni, Klasa, Raundi) VALUES (11, '08.050', 'Y', 22, '08.400', 'N', 'Pro', 'A', 0)");
            string file = Path.Combine(dir, Guid.NewGuid() + ".xlsx");
            WithMain(main => Ui.Press(main, "buttonExport"),
                Ui.ChooseFile(file, "Save"),
                // Opening the saved file needs a desktop program, which a bare machine lacks.
                Ui.Optional(Ui.Answer("OK")));
            using (XLWorkbook workbook = new XLWorkbook(file))
            {
                // The worksheet name is built from the division, "All" and the round, here "Pro
                // All R0".
                IXLWorksheet sheet = workbook.Worksheet("Pro All R0");
                // Row 1 holds the column headings and row 2 the one saved heat.
                Assert.Equal(new[] { "No 1", "Name 1", "Make 1" }, new[] { 1, 2, 3 }.Select(c => sheet.Cell(1, c).GetString()));
                Assert.Equal(new[] { "11", "Ana", "BMW" }, new[] { 1, 2, 3 }.Select(c => sheet.Cell(2, c).GetString()));
                // Column 10 holds the lane 2 competitor's name, looked up from number 22.
                Assert.Equal("Ben", sheet.Cell(2, 10).GetString());
            }
        }

        [Fact]
        public void PairsOfTheStartListAreWrittenWithTheLuckyWinner()
        {
            SeedImported();
            Sql("INSERT INTO LuckyWinners (Numri, Emri, Divisioni, Klasa, Raundi, IS_DELETED) VALUES (11, 'Ana', 'Pro', '%', 0, 'N')");
            WithMain(main => Ui.Press(main, "buttonQiftet"));
            XElement pairs = XDocument.Load(Path.Combine(dir, "Qiftet.xml")).Root;
            // The text is compared exactly as written, including its spelling.
            Assert.Equal("(Lacky Winner: Ana)", (string)pairs.Element("Lucky").Element("LuckyWinner"));
            // The start list is paired in order as 11–22 and 33 with nobody, so an odd count
            // leaves the last partner empty.
            Assert.Equal(new[] { "11", "22", "33", "" },
                pairs.Elements("G").SelectMany(g => new[] { (string)g.Element("Numri1"), (string)g.Element("Numri2") }));
            Assert.Equal("Ben", (string)pairs.Elements("G").First().Element("Emri2"));
        }
    }
}
