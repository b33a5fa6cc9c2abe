/*
 * Checks the race calculation and parsing helpers against fixed inputs, with no database involved.
 * The cases cover elapsed and reaction time strings, speed, choosing the winning lane, reading
 * timer lines into result slots, picking the better of two starts and sorting by time.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DragRace.Tests
{
    public class CalculationTests
    {
        /// <summary>
        /// Cases: 12.345 − 5.100 gives 07.245. A gap of 1:05.5 across hours keeps its minutes as
        /// 01:05.500. A finish before the start, or an empty start, gives 00.000 and not an error.
        /// </summary>
        [Theory]
        [InlineData("00:05.100", "00:12.345", "07.245")]
        [InlineData("1:00:00.000", "1:01:05.500", "01:05.500")]
        [InlineData("12:00:09.000", "12:00:08.000", "00.000")]
        [InlineData("", "12:00:08.000", "00.000")]
        public void KalkuloKohenPadsStampsAndGivesMinutesOrZeroWhenNotAfterOrNoStart(string start, string finish, string expected)
        {
            Assert.Equal(expected, ClassKalkulimet.KalkuloKohen(start, finish));
        }

        /// <summary>
        /// Unlike the elapsed time, a reaction of 1:05.5 is shown as 05.500, with the minutes
        /// dropped. A reaction before the start, or a missing start, is a red light, RL.
        /// </summary>
        [Theory]
        [InlineData("12:00:00.000", "12:00:00.412", "00.412")]
        [InlineData("12:00:00.000", "12:01:05.500", "05.500")]
        [InlineData("12:00:00.000", "11:59:59.950", "RL")]
        [InlineData("", "12:00:00.412", "RL")]
        public void KalkuloKohenRLGivesSecondsOrRedLightWhenNotAfterOrNoStart(string start, string reaction, string expected)
        {
            Assert.Equal(expected, ClassKalkulimet.KalkuloKohenRL(start, reaction));
        }

        [Fact]
        public void KalkuloShpejtesinGivesKilometresPerHourOverTheDistanceAndNothingForRedLightOrNoTimeAboveZero()
        {
            // A ten-second time gives a whole number. RL, an empty time and a zero time give an
            // empty string, not zero.
            Assert.Equal("145", ClassKalkulimet.KalkuloShpejtesin("10.000"));
            Assert.Equal("", ClassKalkulimet.KalkuloShpejtesin("RL"));
            Assert.Equal("", ClassKalkulimet.KalkuloShpejtesin(""));
            Assert.Equal("", ClassKalkulimet.KalkuloShpejtesin("00.000"));
        }

        /// <summary>
        /// The minutes form 1:02.000 counts as slower than 59.000. An equal time or two unreadable
        /// times give no winner. A readable time beats an empty one or DNF.
        /// </summary>
        [Theory]
        [InlineData("7.412", "7.398", "2")]
        [InlineData("7.398", "7.412", "1")]
        [InlineData("1:02.000", "59.000", "2")]
        [InlineData("7.400", "7.400", "")]
        [InlineData("DNF", "RL", "")]
        [InlineData("8.050", "", "1")]
        [InlineData("DNF", "8.050", "2")]
        public void KalkuloFituesinGivesTheLowerReadableTimesLaneAndNoneOnATie(string tt1, string tt2, string expected)
        {
            Assert.Equal(expected, ClassKalkulimet.KalkuloFituesin(tt1, tt2));
        }

        /// <summary>
        /// Only channel-1 lines fill slots, so the RT slot holds .412 and not channel 2's .300. The
        /// 1/8 line is too short, so its slot stays null. A trailing \r is not kept in the TT
        /// value.
        /// </summary>
        [Fact]
        public void ParsoResulatetTimyTakesChannelOneAndSkipsShortLines()
        {
            string[] slots = ClassReactionTime.ParsoResulatetTimy(
                "ST      12:00:00.000   1\nRT      12:00:00.300   2\nRT      12:00:00.412   1\n1/8 12:00:05.1 1\nSP      189.5          1\nTT      12:00:08.050   1\r\nTT      12:00:09.000   2\n");
            Assert.Equal(new[] { "12:00:00.000", "12:00:00.412", null, "189.5", "12:00:08.050" }, slots.Take(5));
        }

        /// <summary>
        /// The four-field line fills both lanes with its time cut to milliseconds. The later lane-1
        /// line then overwrites lane one and supplies the name. The line starting with X changes
        /// nothing, so Bob is ignored.
        /// </summary>
        [Fact]
        public void ParsoResulatetReadsNameAndLaneFieldsAndAFourFieldLineForBothLanes()
        {
            string[] slots = ClassReactionTime.ParsoResulatet(
                "N001    xx   12   12:00:05.123456\nN002   Ana   x   1   12:00:06.500\nX003   Bob   x   2   12:00:07.000\n");
            Assert.Equal(new[] { "Ana", "12:00:06.500", "12:00:05.123" }, slots);
        }

        /// <summary>
        /// Rows: 7.398 beats 7.412. On a tie the first start is kept. Two empty starts give DNF. RL
        /// beside an empty start stays RL. Klasa is checked as a short.
        /// </summary>
        [Fact]
        public void BetterOfTwoStartsTakesTheLowerTimeTheFirstOnATieAndDnfWhenEmpty()
        {
            DataTable starts = new DataTable();
            starts.Columns.Add("TT1");
            starts.Columns.Add("TT2");
            starts.Rows.Add("7.412", "7.398");
            starts.Rows.Add("7.400", "7.400");
            starts.Rows.Add("", "");
            starts.Rows.Add("RL", "");
            DataTable best = ClassGetDataTable.dtKohaMeMireNeDyStarte(starts);
            Assert.Equal(new[] { "7.398", "7.400", "DNF", "RL" }, best.Rows.Cast<DataRow>().Select(r => r["TT"]));
            Assert.Equal((short)7, best.Rows[0]["Klasa"]);
        }

        [Fact]
        public void SortingByTimePutsUnparseableTimesLast()
        {
            DataTable times = new DataTable();
            times.Columns.Add("TT");
            foreach (string tt in new[] { "DNF", "8.100", "1:02.000", "7.900" })
            {
                times.Rows.Add(tt);
            }
            string[] sorted = ClassGetDataTable.dtSortimiDateTime(times).Rows.Cast<DataRow>().Select(r => (string)r["TT"]).ToArray();
            Assert.Equal(new[] { "7.900", "8.100" }, sorted.Take(2));
            // Unparseable times, including the minutes form, come last in no fixed order, so they
            // are sorted before comparing.
            Assert.Equal(new[] { "1:02.000", "DNF" }, sorted.Skip(2).OrderBy(t => t));
        }
    }
}
