/*
 * Runs the XML writers and the database queries against the DbTest base's database and output
 * folder dir, then reads the results back. The cases cover the display file for a round's heats,
 * the pairs file for an empty table, the lucky-winner caption and the way each query picks all
 * classes.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DragRace.Tests
{
    public class DataRulesTests : DbTest
    {
        /// <summary>
        /// The first heat is written as G1, with doubled suffixes and an F1 flag. An empty lane,
        /// marked -1, becomes a single space. The winner's colour is Green and the loser's is Red.
        /// Later heats go to G, carry Kl and have no F1.
        /// </summary>
        [Fact]
        public void DisplayXmlWritesTheFirstHeatAsG1WithFlagsBlanksEmptyLanesAndColoursWinners()
        {
            DataTable heats = new DataTable();
            foreach (string column in "NR1 Name1 Marke1 RT1 ET118 ET1 TT1 Speed1 Fitues1 NR2 Name2 Marke2 RT2 ET218 ET2 TT2 Speed2 Fitues2".Split(' '))
            {
                heats.Columns.Add(column);
            }
            heats.Rows.Add("11", "Ana", "BMW", "00.412", "04.688", "07.638", "08.050", "189", "Y", "-1", "", "", "", "", "", "", "", "");
            heats.Rows.Add("33", "Cid", "VW", "00.500", "05.000", "08.000", "08.500", "180", "N", "22", "Ben", "Audi", "00.400", "04.900", "07.900", "08.300", "183", "Y");
            ClassXml.xml(heats, "Cup", "Pro", "A", "1");
            // Single() requires exactly one matching file. PreserveWhitespace keeps the one-space
            // NR22 value, which plain parsing would drop.
            XElement drag = XDocument.Parse(File.ReadAllText(Directory.GetFiles(dir, "*DragRace.xml").Single()), LoadOptions.PreserveWhitespace).Root;
            Assert.Equal(new[] { "Cup", "Pro", "A", "1" }, new[] { "Titulli", "Div", "Kl1", "Raundi" }.Select(e => (string)drag.Element(e)));
            XElement first = drag.Element("G1");
            Assert.Equal(new[] { "11", " ", "Green", "Red", "Y" }, new[] { "NR11", "NR22", "Col11", "Col22", "F1" }.Select(e => (string)first.Element(e)));
            Assert.Null(first.Element("Kl"));
            XElement second = drag.Element("G");
            Assert.Equal(new[] { "33", "22", "Red", "Green", "A" }, new[] { "NR1", "NR2", "Col1", "Col2", "Kl" }.Select(e => (string)second.Element(e)));
            Assert.Null(second.Element("F1"));
        }

        [Fact]
        public void PairsXmlOfAnEmptyTableLeavesTheOldFile()
        {
            // The file is seeded first, so the check proves that an empty table writes nothing at
            // all.
            File.WriteAllText(Path.Combine(dir, "Qiftet.xml"), "old");
            ClassXml.xmlQiftet(new DataTable());
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Qiftet.xml")));
        }

        [Fact]
        public void LuckyWinnerTextTakesQuotedNamesAndSkipsDeletedRows()
        {
            // The doubled quotes are SQL escapes, so the stored name is O'Neil and the division is
            // Pro's. The Y row is deleted and must not be picked.
            Sql("INSERT INTO LuckyWinners (Numri, Emri, Divisioni, Klasa, Raundi, IS_DELETED) VALUES (11, 'O''Neil', 'Pro''s', 'A', 1, 'N'), (22, 'Old', 'Pro''s', 'A', 1, 'Y')");
            // The caption's spelling is the exact expected text.
            Assert.Equal("(Lacky Winner: O'Neil)", ClassGetDataTable.getLackyWinner("Pro's", "A", "1"));
            Assert.Equal("", ClassGetDataTable.getLackyWinner("Pro's", "B", "1"));
        }

        [Fact]
        public void ResultQueriesTakeAllClassesByTheirOwnWord()
        {
            SeedCompetitors();
            // Round 1 has an Allround and a B heat; the round 2 row must never show up.
            Sql(@"INSERT INTO Resultatet (NR1, NR2, Divisioni, Klasa, Raundi) VALUES
                  (11, -1, 'Pro', 'Allround', 1), (33, -1, 'Pro', 'B', 1), (22, -1, 'Pro', 'Allround', 2)");
            // "All" takes every class of round 1, while "Allround" is a class name of its own and
            // takes only car 11. The print query uses "%" for all classes.
            Assert.Equal(2, ClassGetDataTable.ResultatetRaundi("1", "Pro", "All").Rows.Count);
            // The integer column comes back as a long.
            Assert.Equal(11L, ClassGetDataTable.ResultatetRaundi("1", "Pro", "Allround").Rows.Cast<DataRow>().Single()["NR1"]);
            Assert.Equal(2, ClassGetDataTable.ResultatetRaundiPrintimNew("1", "Pro", "%").Rows.Count);
            Assert.Equal("Ana", ClassGetDataTable.ResultatetRaundiPrintimNew("1", "Pro", "Allround").Rows.Cast<DataRow>().Single()["Emri1"]);
        }
    }
}
