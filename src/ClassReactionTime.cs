/*
 * Turns text from a timing device into small arrays of chosen fields. Both parsers split the text
 * into lines, skip short ones, split each remaining line on spaces and tabs, and copy fields into
 * fixed slots chosen by the first field. A later matching line overwrites earlier values. A line
 * that throws while parsing shows a message box with its text, and parsing goes on with the next
 * line.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DragRace
{
    class ClassReactionTime
    {



        /// <summary>
        /// Returns three slots, which stay null when nothing is found. Only lines over 24
        /// characters whose first field contains "N" are used, and the fourth field picks the
        /// slots. If it contains '1', slots 0 and 1 get the second and fifth fields. If it contains
        /// '2', slot 2 gets the fifth field. A fourth field such as "12" fills all three.
        /// </summary>
        public static string[] ParsoResulatet(string teksti)
        {
            string shtegu;
            string[] resulatet = new string[3];

            String[] array = teksti.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string rreshti in array)
            {
                try
                {
                    string trimmedde = rreshti.Trim();

                    if (trimmedde.Length > 24)
                    {
                        int searchIndex = trimmedde.IndexOf('.');
                        if (searchIndex > 0)
                        {
                            // Cuts the line three characters after its first '.', dropping any
                            // text beyond. A '.' among the last three characters makes Substring
                            // throw, and the catch reports it.
                            trimmedde = trimmedde.Substring(0, searchIndex + 4);
                        }
                        char[] delimiterChars = { ' ', '\t' };
                        string[] fushat = trimmedde.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                        string[] slotet = new string[5];
                        // A four-field line is moved into five slots with slot 1 left null, so a
                        // match on '1' stores null in result 0. Fewer than four fields throws and
                        // is reported.
                        if (fushat.Length < 5)
                        {
                            slotet[0] = fushat[0];
                            slotet[1] = null;
                            slotet[2] = fushat[1];
                            slotet[3] = fushat[2];
                            slotet[4] = fushat[3];
                        }
                        else
                        {
                            slotet = fushat;
                        }
                        if (slotet[0].Contains("N"))
                        {
                            shtegu = slotet[3];
                            if (shtegu.Contains('1'))
                            {
                                resulatet[0] = slotet[1];
                                resulatet[1] = slotet[4];
                            }
                            if (shtegu.Contains('2'))
                            {
                                resulatet[2] = slotet[4];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problems with data parsing !!! Row No:" + rreshti + " " + ex.Message);
                }

            }
            return resulatet;
        }
        /// <summary>
        /// Returns ten slots, of which only 0 to 4 are ever set. Only lines over 19 characters
        /// whose third field is exactly "1" count. Their second field goes to slot 0, 1, 2, 3 or 4
        /// when the first field contains "ST", "RT", "1/8", "SP" or "TT". A first field containing
        /// two of these fills both slots.
        /// </summary>
        public static string[] ParsoResulatetTimy(string teksti)
        {

            string[] resulatet = new string[10];

            string[] array = teksti.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string rreshti in array)
            {
                try
                {
                    string trimmedde = rreshti.Trim();

                    if (trimmedde.Length > 19)
                    {
                        char[] delimiterChars = { ' ', '\t' };
                        string[] parsual = trimmedde.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);


                        // A line whose first field matches but that has fewer than three fields
                        // throws on parsual[2] and is reported.
                        if (parsual[0].Contains("ST"))
                        {
                            if (parsual[2].Equals("1"))
                                resulatet[0] = parsual[1];
                        }
                        if (parsual[0].Contains("RT"))
                        {
                            if (parsual[2].Equals("1"))
                                resulatet[1] = parsual[1];
                        }
                        if (parsual[0].Contains("1/8"))
                        {
                            if (parsual[2].Equals("1"))
                                resulatet[2] = parsual[1];
                        }
                        if (parsual[0].Contains("SP"))
                        {
                            if (parsual[2].Equals("1"))
                                resulatet[3] = parsual[1];
                        }
                        if (parsual[0].Contains("TT"))
                        {
                            if (parsual[2].Equals("1"))
                                resulatet[4] = parsual[1];
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problems with data parsing !!! Row No:" + rreshti + " " + ex.Message);
                }

            }
            return resulatet;
        }
    }
}
