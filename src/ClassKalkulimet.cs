using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DragRace
{
    /// <summary>
    /// Time, speed and winner calculations on the text stamps from the timing equipment.
    /// </summary>
    class ClassKalkulimet
    { 
       
        /// <summary>
        /// Returns finish minus start. Stamps are padded to HH:mm:ss.fff: 9 characters gets "00:"
        /// and 11 characters gets "0". The 9-character check runs first, so its 12-character result
        /// is not padded again. For example 12:00:05.100 to 12:00:12.345 gives "07.245". A minute
        /// or more gives mm:ss.fff with the hours dropped. A finish that is not after the start,
        /// or a start that cannot be read, gives "00.000".
        /// </summary>
        public static string KalkuloKohen(string KohaNeStart, string KohaNeCake)
        {
            if (KohaNeStart.Length == 9)
            {
                KohaNeStart = "00:" + KohaNeStart;
            }
            if (KohaNeCake.Length == 9)
            {
                KohaNeCake = "00:" + KohaNeCake;
            }
            if (KohaNeStart.Length == 11)
            {
                KohaNeStart = "0" + KohaNeStart;
            }
            if (KohaNeCake.Length == 11)
            {
                KohaNeCake = "0" + KohaNeCake;
            }
            DateTime dt2;
            DateTime dt1;
            TimeSpan diff;
            string format = "HH:mm:ss.fff";
            if (DateTime.TryParseExact(KohaNeCake, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt2))
            {
            }

            if (DateTime.TryParseExact(KohaNeStart, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt1))
            {
            }
            else
            {
                dt1 = DateTime.MaxValue;
            }

            int result = DateTime.Compare(dt2, dt1);
            if (result > 0)
            {
                diff = dt2.Subtract(dt1);
              if(diff.Minutes <1)
            {
                return diff.ToString("ss'.'fff");
            }
            else
            {
                return diff.ToString("mm':'ss'.'fff");
            }

            }
            else
            {
                return "00.000";
            }
        }
        /// <summary>
        /// Same padding as KalkuloKohen, but the result is always ss.fff, for example 0.412 s gives
        /// "00.412". A finish that is not after the start, or a start that cannot be read, gives
        /// "RL".
        /// </summary>
        public static string KalkuloKohenRL(string KohaNeStart, string KohaNeCake)
        {
            if (KohaNeStart.Length == 9)
            {
                KohaNeStart = "00:" + KohaNeStart;
            }
            if (KohaNeCake.Length == 9)
            {
                KohaNeCake = "00:" + KohaNeCake;
            }
            if (KohaNeStart.Length == 11)
            {
                KohaNeStart = "0" + KohaNeStart;
            }
            if (KohaNeCake.Length == 11)
            {
                KohaNeCake = "0" + KohaNeCake;
            }
            DateTime dt2;
            DateTime dt1;
            TimeSpan diff;
            string format = "HH:mm:ss.fff";
            if (DateTime.TryParseExact(KohaNeCake, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt2))
            {
            }

            if (DateTime.TryParseExact(KohaNeStart, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt1))
            {
            }
            else
            {
                dt1 = DateTime.MaxValue;
            }

            int result = DateTime.Compare(dt2, dt1);
            if (result > 0)
            {
                diff = dt2.Subtract(dt1);
                return diff.ToString("ss'.'fff");
            }
            else
            {
                return "RL";
            }
        }

        /// <summary>
        /// Distanca is in metres and must be an integer up to 32767; it is read before the try, so
        /// a bad setting throws to the caller. Times containing 'R', empty times and times that do
        /// not read as a time above zero give an empty string. Example: 402 m in 10.000 s gives
        /// 0.402 / (10 × 0.00027778) ≈ 144.7, shown as "145".
        /// </summary>
        public static string KalkuloShpejtesin(string Koha)
        {

            int dist = Convert.ToInt16(ConfigurationManager.AppSettings["Distanca"].ToString());
            String Speed=string.Empty;
            try
            {
             if (!Koha.Contains('R') && !string.IsNullOrEmpty(Koha))
             {
                // Needs two-digit seconds and three decimals, for example "09.876".
                string format = "ss.fff";
                if (DateTime.TryParseExact(Koha, format, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime kohaNeDateTime))
                {
                }

                double seksE = Math.Round(kohaNeDateTime.TimeOfDay.TotalSeconds, 5);
                double KMto = Math.Round(dist * 0.001 / (seksE * 0.00027778), 5);
                if (seksE > 0)
                {
                    Speed = Math.Round(KMto,0).ToString();
                }
             }
            }
           
            catch (Exception)
            {

                MessageBox.Show("Problems with calculating Speed","Drag", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

            }

            return Speed;


        }

        /// <summary>
        /// Returns "1" or "2" for the lane with the lower time; a lane whose time fails to parse
        /// loses to a lane with a time. It returns empty when both texts are equal or both fail
        /// to parse.
        /// </summary>
        public static string KalkuloFituesin(string TT1, string TT2)
        {
            DateTime dt1;
            DateTime dt2;
            string Fitues;
            string format = "m:s.fff";

            // Times of up to 6 characters, such as "7.412", get "0:" so they fit m:s.fff. Longer
            // ones are taken as already holding minutes.
            var tt1b = "0:" + TT1;
            var tt2b = "0:" + TT2;
            if (TT1.Length > 6)
            {
                tt1b = TT1;
            }
            if (TT2.Length > 6)
            {
                tt2b = TT2;
            }
            if (DateTime.TryParseExact(tt1b, format, null, System.Globalization.DateTimeStyles.None, out dt1))
            {
            }
            else
                tt1b = null;
            if (DateTime.TryParseExact(tt2b, format, null, System.Globalization.DateTimeStyles.None, out dt2))
            {
            }
            else
                tt2b = null;
            if (tt1b == tt2b)
            {
                Fitues = string.Empty;
            }
            else
            {
                if (tt1b == null || (tt2b != null && dt1 > dt2))
                {
                    Fitues = "2";
                }

                else
                    Fitues = "1";
            }

            return Fitues;
        }


    }
}
