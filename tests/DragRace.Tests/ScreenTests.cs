/*
 * Tests for the data-entry screens: divisions, classes, competitors, lucky winners, the start-list
 * report and importing a class into the start list. Each test seeds through `DbTest` and opens
 * windows from the main form or directly with `Ui.Run`. It passes one handler for each dialog in
 * the order the dialogs appear; message boxes are answered through `Ui.Answer`, which can also
 * capture the message text. The test then checks the grids, the static fields of the report form
 * or the database tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DragRace.Tests
{
    public class ScreenTests : DbTest
    {
        [Fact]
        public void DivisionClassAndCompetitorAreAddedThenFoundAndEdited()
        {
            DataGridView grid = null;
            // The three buttons open their windows one after another. Division and class are
            // created first, so the competitor added later can show "Pro" and "A".
            WithMain(main =>
            {
                Ui.Press(main, "buttonDivision");
                Ui.Press(main, "buttonClass");
                Ui.Press(main, "buttonCompetitors");
            },
            division =>
            {
                Ui.Get<TextBox>(division, "textBoxDivisioni").Text = "Pro";
                Ui.Get<TextBox>(division, "textBoxSortOrder").Text = "1";
                Ui.Press(division, "buttonShto");
                Ui.Press(division, "buttonDalja");
            },
            klasa =>
            {
                Ui.Get<TextBox>(klasa, "textBoxKlasa").Text = "A";
                Ui.Get<TextBox>(klasa, "textBoxDescription").Text = "Class A";
                Ui.Get<TextBox>(klasa, "textBoxSortOrder").Text = "1";
                Ui.Press(klasa, "buttonShto");
                Ui.Press(klasa, "buttonDalja");
            },
            competitors =>
            {
                Ui.Press(competitors, "buttonShto");
                // Searching for "11" cuts the grid down to the single competitor with that number.
                Ui.Get<TextBox>(competitors, "textBoxSearch").Text = "11";
                grid = Ui.Get<DataGridView>(competitors, "dataGridViewGaruesit");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Ana", grid.Rows[0].Cells["Name"].Value);
                Assert.Equal("Pro", grid.Rows[0].Cells["Division"].Value);
                Assert.Equal("A", grid.Rows[0].Cells["Class"].Value);
                // The row must be selected so that buttonEdit opens that competitor in the edit
                // dialog.
                grid.Rows[0].Selected = true;
                Ui.Press(competitors, "buttonEdit");
                // The grid shows the edited name straight after the edit dialog closes.
                Assert.Equal("Ana Hoxha", grid.Rows[0].Cells["Name"].Value);
                competitors.Close();
            },
            add =>
            {
                Ui.Get<TextBox>(add, "textBoxNumri").Text = "11";
                Ui.Get<TextBox>(add, "textBoxEmri").Text = "Ana";
                Ui.Get<TextBox>(add, "textBoxMarke").Text = "BMW";
                Ui.Get<TextBox>(add, "textBoxType").Text = "M3";
                Ui.Press(add, "buttonRuaj");
            },
            edit =>
            {
                // The edit dialog opens already filled with the saved values.
                Assert.Equal("BMW", Ui.Get<TextBox>(edit, "textBoxMarke").Text);
                Ui.Get<TextBox>(edit, "textBoxEmri").Text = "Ana Hoxha";
                Ui.Press(edit, "buttonRuaj");
            });
            // Editing updated the existing competitor; it did not add a second one.
            Assert.Equal(1, Rows("SELECT * FROM Competitors").Rows.Count);
        }

        [Fact]
        public void DuplicateNumberIsRefusedAndTheDialogStaysOpen()
        {
            SeedCompetitors();
            string error = null;
            bool stillOpen = false;
            Ui.Run(() =>
            {
                FormCompetitorsAdd add = new FormCompetitorsAdd();
                // The `insert` flag makes the dialog add a new competitor rather than edit one.
                add.insert = true;
                add.ShowDialog();
            },
            add =>
            {
                // The number 22 is already taken by a seeded competitor.
                Ui.Get<TextBox>(add, "textBoxNumri").Text = "22";
                Ui.Get<TextBox>(add, "textBoxEmri").Text = "Dan";
                Ui.Press(add, "buttonRuaj");
                // Visibility is read before Close, to show that the refusal kept the dialog open.
                stillOpen = add.Visible;
                add.Close();
            },
            Ui.Answer("OK", text => error = text));
            // The message only has to start with this text, since it may carry more after it.
            Assert.StartsWith("Number or Competitor exist in the database!", error);
            Assert.True(stillOpen);
            // The seeded 3 competitors are unchanged.
            Assert.Equal(3, Rows("SELECT * FROM Competitors").Rows.Count);
        }

        [Fact]
        public void StartListReportGetsTheFilteredListWithTheRaceTitleAndDate()
        {
            SeedCompetitors();
            WithMain(main =>
            {
                Ui.Get<TextBox>(main, "textBoxTitulli").Text = "Spring Cup";
                // buttonGaraRe stores the title and the date, and the report receives that date as
                // day.month.year with two-digit parts.
                Ui.Get<DateTimePicker>(main, "dateTimePickerData").Value = new DateTime(2026, 5, 1);
                Ui.Press(main, "buttonGaraRe");
                Ui.Press(main, "buttonCompetitors");
            },
            competitors =>
            {
                // The search filter decides which rows the printed list contains.
                Ui.Get<TextBox>(competitors, "textBoxSearch").Text = "Ben";
                Ui.Press(competitors, "buttonPrintoListen");
                competitors.Close();
            },
            report =>
            {
                // The report form gets its data through static fields, so they can be checked
                // without reading the rendered report.
                Assert.Equal("Spring Cup", FormReportCompetitors.titulli);
                Assert.Equal("01.05.2026", FormReportCompetitors.dataGares);
                Assert.Equal(new[] { "Ben" }, FormReportCompetitors.dtListaGaruese.Rows.Cast<DataRow>().Select(r => r["Name"]));
                // labelNumri shows the count of listed competitors, here 1.
                Assert.Equal("1", Ui.Get<Label>(report, "labelNumri").Text);
                report.Close();
            });
        }

        [Fact]
        public void LuckyWinnerAddedForTheSelectionIsListedAndSoftDeleteHidesIt()
        {
            SeedImported();
            DataGridView grid = null;
            WithMain(main => Ui.Press(main, "buttonLuckyWinner"),
            lucky =>
            {
                grid = Ui.Get<DataGridView>(lucky, "dataGridViewLackyWinner");
                Ui.Press(lucky, "buttonShto");
                // After the add dialog closes, the grid lists exactly the new winner, Ana.
                Assert.Equal("Ana", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Emri"].Value);
                grid.Rows[0].Selected = true;
                Ui.Press(lucky, "buttonFshij");
                // Deleting hides the row from the grid.
                Assert.Equal(0, grid.Rows.Count);
                lucky.Close();
            },
            add =>
            {
                // The add dialog is filled in from the main window's current division, class "%"
                // and round 0.
                Assert.Equal("Pro", Ui.Get<TextBox>(add, "textBoxDivisioni").Text);
                Assert.Equal("%", Ui.Get<TextBox>(add, "textBoxKlasa").Text);
                Assert.Equal("0", Ui.Get<TextBox>(add, "textBoxRaundi").Text);
                Ui.Get<TextBox>(add, "textBoxNumri").Text = "11";
                Ui.Get<TextBox>(add, "textBoxEmri").Text = "Ana";
                Ui.Press(add, "buttonRuaj");
            },
            Ui.Answer("OK"));
            // The row is still stored, with IS_DELETED set to "Y", so the delete only marks it.
            Assert.Equal("Y", Rows("SELECT IS_DELETED FROM LuckyWinners").Rows[0][0]);
        }

        [Fact]
        public void ImportWritesTheStartListOfTheClassByItsWholeNameAtRoundZeroAndTheMainWindowSelectsIt()
        {
            SeedCompetitors();
            // "Allround Pro" also contains "Allround", so the import has to match the class by its
            // whole name.
            Sql("INSERT INTO Class (Class, ClassDescription, SortOrder) VALUES ('Allround', '', 3), ('Allround Pro', '', 4)");
            // Competitor 44 is in class 3 ("Allround") and 55 in class 4 ("Allround Pro").
            Sql("INSERT INTO Competitors (Bibo, Name, Marke, Type, ID_Division, ID_Class) VALUES (44, 'Dan', 'Opel', 'Astra', 1, 3), (55, 'Eva', 'Fiat', 'Punto', 1, 4)");
            string question = null;
            DataGridView startList = null;
            WithMain(main =>
            {
                // Round 3 is entered first, so the test can show that the import resets it to 0.
                Ui.Get<TextBox>(main, "textBoxRaundi").Text = "3";
                Ui.Press(main, "buttonImport");
                Assert.Equal("0", Ui.Get<TextBox>(main, "textBoxRaundi").Text);
                // The main window selects the imported pair, shown as "Pro - Allround".
                Assert.Equal("Pro - Allround", main.Controls["comboBoxDivisioniKlasa"].Text);
                startList = Ui.Get<DataGridView>(main, "dataGridViewListaStartuese");
                Assert.Equal(new object[] { 44L }, startList.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nr"].Value));
            },
            import =>
            {
                ComboBox klasat = Ui.Get<ComboBox>(import, "comboBoxKlasat");
                // The class is chosen by the text in column 1 of the combo's rows.
                klasat.SelectedIndex = klasat.Items.Cast<DataRowView>().ToList().FindIndex(r => r[1].ToString() == "Allround");
                Ui.Press(import, "buttonOK");
            },
            Ui.Answer("OK", text => question = text));
            // The confirmation question names the division and the class.
            Assert.Equal("You want to import: Pro and Allround ?", question);
            // After the import, `FormMain.NdryshoRaundin` is left at "N".
            Assert.Equal("N", FormMain.NdryshoRaundin);
            DataTable lista = Rows("SELECT Nr, Klasa, Raundi, TT FROM ListaStartuese ORDER BY Nr");
            Assert.Equal(new object[] { 44L }, lista.Rows.Cast<DataRow>().Select(r => r["Nr"]));
            // Every imported start-list row is in round 0.
            Assert.All(lista.Rows.Cast<DataRow>(), r => Assert.Equal(0L, r["Raundi"]));
            DataTable pair = Rows("SELECT Divisioni, Klasa FROM DivisioniKlasa");
            Assert.Equal(new object[] { "Pro", "Allround" }, pair.Rows[0].ItemArray);
        }
    }
}
