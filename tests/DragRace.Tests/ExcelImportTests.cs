/*
 * Tests for loading competitors from Excel workbooks into the competitors screen. Each test builds
 * a small workbook with ClosedXML in the per-test folder `dir` from `DbTest`. The first test
 * drives the import button through the file dialog and then checks the database. The second calls
 * `ReadExcel` directly, using both the ".xls" and ".xlsx" paths, and also gives it a file that is
 * not a workbook. In both tests the first row holds headings, which the import must skip but
 * `ReadExcel` keeps as data.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace DragRace.Tests
{
    public class ExcelImportTests : DbTest
    {
        [Fact]
        public void ImportFromExcelAddsTheRowsUnderTheHeaderToDivisionAndClassOne()
        {
            SeedCompetitors();
            // The extension is upper case, so the import has to accept ".XLSX" whatever its case.
            string file = Path.Combine(dir, Guid.NewGuid() + ".XLSX");
            using (XLWorkbook workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Sheet1");
                sheet.Cell(1, 1).InsertData(new[]
                {
                    new object[] { "Number", "Name", "Make", "Type" },
                    new object[] { 44, "Dan", "Opel", "Astra" },
                    new object[] { 55, "Eva", "Fiat", "Punto" },
                    new object[] { 66, "Fil", "Seat", "Leon" }
                });
                workbook.SaveAs(file);
            }
            // The first delegate opens the competitors window, the second works inside it, and the
            // file-chooser answer handles the open dialog raised by buttonImport.
            Ui.Run(() => new FormCompetitors().ShowDialog(),
                competitors =>
                {
                    Ui.Press(competitors, "buttonImport");
                    // The 3 seeded competitors plus the 3 workbook rows under the heading make 6
                    // grid rows.
                    Assert.Equal(6, Ui.Get<DataGridView>(competitors, "dataGridViewGaruesit").Rows.Count);
                    competitors.Close();
                },
                Ui.ChooseFile(file, "Open"));
            // The seeded competitors all have Bibo of 40 or less, so `Bibo > 40` picks out exactly
            // the imported rows, ordered 44, 55, 66.
            DataTable imported = Rows("SELECT Bibo, Name, Marke, Type, ID_Division, ID_Class FROM Competitors WHERE Bibo > 40 ORDER BY Bibo");
            // Integer columns come back from the database as long, so the row is compared with 44L
            // and with division and class ids of 1L.
            Assert.Equal(new object[] { 44L, "Dan", "Opel", "Astra", 1L, 1L }, imported.Rows[0].ItemArray);
            Assert.Equal(new object[] { 55L, 66L }, imported.Rows.Cast<DataRow>().Skip(1).Select(r => r["Bibo"]));
            // The total must be 6: the heading row was not inserted and no seeded row was
            // replaced.
            Assert.Equal(6, Rows("SELECT * FROM Competitors").Rows.Count);
        }

        [Fact]
        public void ReadExcelTakesTheHeadingsAsDataOnBothConnectionsAndReportsAFileItCannotRead()
        {
            string file = Path.Combine(dir, Guid.NewGuid() + ".xlsx");
            using (XLWorkbook workbook = new XLWorkbook())
            {
                workbook.AddWorksheet("Sheet1").Cell(1, 1).InsertData(new[] { new object[] { "Number", "Name" }, new object[] { 44, "Dan" } });
                workbook.SaveAs(file);
            }
            string broken = Path.Combine(dir, "broken.xlsx");
            File.WriteAllText(broken, "not a workbook");
            Ui.Run(() =>
            {
                using (FormCompetitors competitors = new FormCompetitors())
                {
                    // With ".xls", cell [0][0] is the heading "Number", so that reader also treats
                    // the first row as data.
                    Assert.Equal("Number", competitors.ReadExcel(file, ".xls").Rows[0][0]);
                    // The heading row plus one data row make 2 rows.
                    Assert.Equal(2, competitors.ReadExcel(file, ".xlsx").Rows.Count);
                    // An unreadable file gives an empty table; the error box it shows is dismissed
                    // by `Ui.Answer("OK")`.
                    Assert.Equal(0, competitors.ReadExcel(broken, ".xlsx").Rows.Count);
                }
            },
            Ui.Answer("OK"));
        }
    }
}
