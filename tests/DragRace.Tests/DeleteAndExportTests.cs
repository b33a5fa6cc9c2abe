/*
 * Drives the real forms through the main window: it presses buttons by control name, answers
 * confirmations in turn, then checks the database or the saved file. Each WithMain call takes an
 * action on the main form, followed by handlers for the windows that open, in the order they
 * appear.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace DragRace.Tests
{
    public class DeleteAndExportTests : DbTest
    {
        [Fact]
        public void CompetitorIsDeletedAfterTheConfirmationThenAllAreDeleted()
        {
            SeedCompetitors();
            string question = null;
            WithMain(main => Ui.Press(main, "buttonCompetitors"),
            competitors =>
            {
                DataGridView grid = Ui.Get<DataGridView>(competitors, "dataGridViewGaruesit");
                // The seeded order is Ana, Ben, Cid, so row 1 is Ben.
                grid.CurrentCell = grid.Rows[1].Cells["Name"];
                Ui.Press(competitors, "buttonDelete");
                Assert.Equal(new object[] { "Ana", "Cid" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                Ui.Press(competitors, "buttonDeleteAll");
                Assert.Equal(0, grid.Rows.Count);
                competitors.Close();
            },
            Ui.Answer("OK", text => question = text),
            Ui.Answer("OK"));
            Assert.Equal("Confirm deletion of: Ben?", question);
            // Delete All must also empty the table, not just the grid.
            Assert.Equal(0, Rows("SELECT * FROM Competitors").Rows.Count);
        }

        [Fact]
        public void DivisionAndClassAreDeletedAfterTheConfirmation()
        {
            SeedCompetitors();
            // Each button opens a form, and each deletion there asks for a confirmation that gets
            // its own answer.
            WithMain(main =>
            {
                Ui.Press(main, "buttonDivision");
                Ui.Press(main, "buttonClass");
            },
            division =>
            {
                // Division deletion follows the selected row, while Class deletion below follows
                // the current cell. Deleting row 0 leaves Division empty.
                Ui.Get<DataGridView>(division, "dataGridViewDivision").Rows[0].Selected = true;
                Ui.Press(division, "buttonFshij");
                division.Close();
            },
            Ui.Answer("OK"),
            klasa =>
            {
                DataGridView grid = Ui.Get<DataGridView>(klasa, "dataGridViewKlasa");
                // Deleting row 1 leaves only class A.
                grid.CurrentCell = grid.Rows[1].Cells["Class"];
                Ui.Press(klasa, "buttonFshij");
                klasa.Close();
            },
            Ui.Answer("OK"));
            Assert.Equal(0, Rows("SELECT * FROM Division").Rows.Count);
            Assert.Equal(new object[] { "A" }, Rows("SELECT Class FROM Class").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void CompetitorsExportSavesTheFilteredListAsAWorkbook()
        {
            SeedCompetitors();
            string file = Path.Combine(dir, Guid.NewGuid() + ".xlsx");
            WithMain(main => Ui.Press(main, "buttonCompetitors"),
            competitors =>
            {
                // Filtering to Ben first proves that the export saves only the rows shown.
                Ui.Get<TextBox>(competitors, "textBoxSearch").Text = "Ben";
                try
                {
                    Ui.Press(competitors, "buttonExport");
                }
                catch (Win32Exception)
                {
                    // Opening the saved file needs a desktop program, which a bare machine lacks.
                }
                competitors.Close();
            },
            Ui.ChooseFile(file, "Save"));
            // The sheet should hold a heading row, one row for Ben with number 22 and name in
            // columns 2 and 3, and an empty third row.
            using (XLWorkbook workbook = new XLWorkbook(file))
            {
                IXLWorksheet sheet = workbook.Worksheet("Start List");
                Assert.Equal("Name", sheet.Cell(1, 3).GetString());
                Assert.Equal(new[] { "22", "Ben" }, new[] { 2, 3 }.Select(c => sheet.Cell(2, c).GetString()));
                Assert.True(sheet.Cell(3, 1).IsEmpty());
            }
        }
    }
}
