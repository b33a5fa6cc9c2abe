/*
 * Writes drag-race data to XML files with an XmlTextWriter. xml() takes a results table and writes
 * a fixed path: header elements for title, division, class and round go under the root "Drag",
 * then one element per row. The first row goes through createNodeFirstNode and later rows through
 * createNode, and each row's colours come from app settings according to its winner flags.
 * xmlQiftet writes a separate file, at a configured path, holding a lucky-winner block and one "G"
 * per pairing. The helpers share the caller's writer, so they must run only while the root element
 * is open.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DragRace
{
    class ClassXml
    {
        /// <summary>
        /// Each row holds two lanes of one pairing, with columns suffixed 1 and 2. Any exception,
        /// including one from a helper or a missing column, ends up in the catch below, which shows
        /// a message box instead of throwing. With an empty table the file still gets the root and
        /// the four header elements.
        /// </summary>
        public static void xml(DataTable resultatetRace, String titulli, String divisioni, String klasa,String raundi)
        {
            try
            {
                using System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter("C:\\\\DragRace\\\\DragRace.xml", System.Text.Encoding.UTF8);
                // Passing true writes standalone="yes" in the XML declaration; Formatting and
                // Indentation are set before the first element, so every element is indented by
                // two spaces.
                writer.WriteStartDocument(true);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                // The root stays open until the loop below has written every row.
                writer.WriteStartElement("Drag");
                writer.WriteStartElement("Titulli");
                writer.WriteString(titulli);
                writer.WriteEndElement();

                writer.WriteStartElement("Div");
                writer.WriteString(divisioni);
                writer.WriteEndElement();

                writer.WriteStartElement("Kl1");
                writer.WriteString(klasa);
                writer.WriteEndElement();

                writer.WriteStartElement("Raundi");
                writer.WriteString(raundi);

                writer.WriteEndElement();

                // Counts processed rows so only the first row, index 0, takes the first-node
                // layout.
                var myIndex = 0;

                foreach (DataRow rw in resultatetRace.Rows)
                {
                    var color1 = String.Empty;
                    // Only an exact, case-sensitive "Y" picks the winner colour; "N", an empty
                    // string or a DBNull value, whose ToString is empty, all get the loser colour.
                    // If the app-settings key is missing, the indexer returns null, ToString
                    // throws, and the outer catch reports it.
                    if (rw["Fitues1"].ToString() == "Y")
                    {
                        color1 = System.Configuration.ConfigurationManager.AppSettings["NgjyraFitues"].ToString();
                    }
                    else
                    {
                        color1 = System.Configuration.ConfigurationManager.AppSettings["NgjyraHumbes"].ToString();
                    }

                    var color2 = String.Empty;
                    if (rw["Fitues2"].ToString() == "Y")
                    {
                        color2 = System.Configuration.ConfigurationManager.AppSettings["NgjyraFitues"].ToString();
                    }
                    else
                    {
                        color2 = System.Configuration.ConfigurationManager.AppSettings["NgjyraHumbes"].ToString();
                    }

                    String numri1;
                    // The test is a substring match on the text form, so "-1" becomes a single
                    // space, which blanks the number in the output; any other value is written as
                    // it stands.
                    if (rw["NR1"].ToString().Contains("-1"))
                    {
                        numri1 = " ";
                    }
                    else
                    {
                        numri1 = rw["NR1"].ToString();
                    }

                    String numri2;
                    if (rw["NR2"].ToString().Contains("-1"))
                    {
                        numri2 = " ";
                    }
                    else
                    {
                        numri2 = rw["NR2"].ToString();
                    }

                    // The first row goes to a differently named element with winner flags and no
                    // class, and every later row goes to "G" with the class repeated.
                    if (myIndex == 0)
                    {
                        createNodeFirstNode(numri1, rw["Name1"].ToString(), rw["Marke1"].ToString(), rw["RT1"].ToString(),
                        rw["ET118"].ToString(), rw["ET1"].ToString(), rw["TT1"].ToString(), rw["Speed1"].ToString(), rw["Fitues1"].ToString(), color1,
                        numri2, rw["Name2"].ToString(), rw["Marke2"].ToString(),
                        rw["RT2"].ToString(), rw["ET218"].ToString(), rw["ET2"].ToString(), rw["TT2"].ToString(), rw["Speed2"].ToString(), rw["Fitues2"].ToString(), color2, writer);
                    }
                    else
                    {
                        createNode(numri1, rw["Name1"].ToString(), rw["Marke1"].ToString(), rw["RT1"].ToString(),
                        rw["ET118"].ToString(), rw["ET1"].ToString(), rw["TT1"].ToString(), rw["Speed1"].ToString(), rw["Fitues1"].ToString(), color1,
                        numri2, rw["Name2"].ToString(), rw["Marke2"].ToString(),
                        rw["RT2"].ToString(), rw["ET218"].ToString(), rw["ET2"].ToString(), rw["TT2"].ToString(), rw["Speed2"].ToString(), rw["Fitues2"].ToString(), color2, klasa, writer);
                    }

                    myIndex++;
                }


                // Closes "Drag"; WriteEndDocument then closes any elements a failed helper left
                // open.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
            catch (Exception ex)
            {
                // Errors are reported only to the user, so the file can be left partly written and
                // callers get no signal of failure.
                MessageBox.Show(ex.Message, "DragRace", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one "G" element with nineteen children: the nine lane-1 values, the nine lane-2
        /// values and the class. The winner flags are accepted but not written, so winner status
        /// shows in this element only through the Col1 and Col2 colour values. Children go in fixed
        /// order, lane 1 first.
        /// </summary>
        private static void createNode(String NR1, String Emri1, String Vetura1, String RT1,
                                    String ET118, String ET1, String TT1, String Speed1, String Fitues1, String ngjyra1, String NR2, String Emri2, String Vetura2,
                                    String RT2, String ET218, String ET2, String TT2, String Speed2, String Fitues2, String ngjyra2, String klasa, System.Xml.XmlTextWriter writer)
        {
            // An exception here is shown in a message box and not rethrown, so xml's loop goes on
            // to the next row.
            try
            {
                writer.WriteStartElement("G");
                writer.WriteStartElement("NR1");
                writer.WriteString(NR1);
                writer.WriteEndElement();

                writer.WriteStartElement("Emri1");
                writer.WriteString(Emri1);
                writer.WriteEndElement();

                writer.WriteStartElement("Vet1");
                writer.WriteString(Vetura1);
                writer.WriteEndElement();

                writer.WriteStartElement("RT1");
                writer.WriteString(RT1);
                writer.WriteEndElement();

                writer.WriteStartElement("ET118");
                writer.WriteString(ET118);
                writer.WriteEndElement();

                writer.WriteStartElement("ET1");
                writer.WriteString(ET1);
                writer.WriteEndElement();

                writer.WriteStartElement("TT1");
                writer.WriteString(TT1);
                writer.WriteEndElement();

                writer.WriteStartElement("Speed1");
                writer.WriteString(Speed1);
                writer.WriteEndElement();

                writer.WriteStartElement("Col1");
                writer.WriteString(ngjyra1);
                writer.WriteEndElement();

                writer.WriteStartElement("NR2");
                writer.WriteString(NR2);
                writer.WriteEndElement();

                writer.WriteStartElement("Emri2");
                writer.WriteString(Emri2);
                writer.WriteEndElement();

                writer.WriteStartElement("Vet2");
                writer.WriteString(Vetura2);
                writer.WriteEndElement();

                writer.WriteStartElement("RT2");
                writer.WriteString(RT2);
                writer.WriteEndElement();

                writer.WriteStartElement("ET218");
                writer.WriteString(ET218);
                writer.WriteEndElement();

                writer.WriteStartElement("ET2");
                writer.WriteString(ET2);
                writer.WriteEndElement();

                writer.WriteStartElement("TT2");
                writer.WriteString(TT2);
                writer.WriteEndElement();

                writer.WriteStartElement("Speed2");
                writer.WriteString(Speed2);
                writer.WriteEndElement();

                writer.WriteStartElement("Col2");
                writer.WriteString(ngjyra2);
                writer.WriteEndElement();

                writer.WriteStartElement("Kl");
                writer.WriteString(klasa);
                writer.WriteEndElement();

                // Closes "G"; each start above is paired with an end so the writer's nesting is
                // back at the root for the next row.
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"DragRace",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the first pairing as "G1". Its child names are the lane-1 names with "1" added
        /// and the lane-2 names with "2" added (for example NR1 becomes NR11, ET218 becomes
        /// ET2182), so a reader can tell the first pairing apart from the "G" rows. Unlike
        /// createNode, it writes the raw winner flags as F1 and F2 and leaves out the class.
        /// </summary>
        private static void createNodeFirstNode(String NR1, String Emri1, String Vetura1, String RT1,
                                    String ET118, String ET1, String TT1, String Speed1, String Fitues1, String ngjyra1, String NR2, String Emri2, String Vetura2,
                                    String RT2, String ET218, String ET2, String TT2, String Speed2, String Fitues2, String ngjyra2,  System.Xml.XmlTextWriter writer)
        {
            try
            {
                writer.WriteStartElement("G1");
                writer.WriteStartElement("NR11");
                writer.WriteString(NR1);
                writer.WriteEndElement();

                writer.WriteStartElement("Emri11");
                writer.WriteString(Emri1);
                writer.WriteEndElement();

                writer.WriteStartElement("Vet11");
                writer.WriteString(Vetura1);
                writer.WriteEndElement();

                writer.WriteStartElement("RT11");
                writer.WriteString(RT1);
                writer.WriteEndElement();

                writer.WriteStartElement("ET1181");
                writer.WriteString(ET118);
                writer.WriteEndElement();

                writer.WriteStartElement("ET11");
                writer.WriteString(ET1);
                writer.WriteEndElement();

                writer.WriteStartElement("TT11");
                writer.WriteString(TT1);
                writer.WriteEndElement();

                writer.WriteStartElement("Speed11");
                writer.WriteString(Speed1);
                writer.WriteEndElement();

                writer.WriteStartElement("Col11");
                writer.WriteString(ngjyra1);
                writer.WriteEndElement();

                writer.WriteStartElement("F1");
                writer.WriteString(Fitues1);
                writer.WriteEndElement();

                writer.WriteStartElement("NR22");
                writer.WriteString(NR2);
                writer.WriteEndElement();

                writer.WriteStartElement("Emri22");
                writer.WriteString(Emri2);
                writer.WriteEndElement();

                writer.WriteStartElement("Vet22");
                writer.WriteString(Vetura2);
                writer.WriteEndElement();

                writer.WriteStartElement("RT22");
                writer.WriteString(RT2);
                writer.WriteEndElement();

                writer.WriteStartElement("ET2182");
                writer.WriteString(ET218);
                writer.WriteEndElement();

                writer.WriteStartElement("ET22");
                writer.WriteString(ET2);
                writer.WriteEndElement();

                writer.WriteStartElement("TT22");
                writer.WriteString(TT2);
                writer.WriteEndElement();

                writer.WriteStartElement("Speed22");
                writer.WriteString(Speed2);
                writer.WriteEndElement();

                writer.WriteStartElement("Col22");
                writer.WriteString(ngjyra2);
                writer.WriteEndElement();

                writer.WriteStartElement("F2");
                writer.WriteString(Fitues2);
                writer.WriteEndElement();


                // Closes "G1", leaving the writer at root level for the rows that follow.
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"DragRace",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the pairings file whose path comes from the "XmlLocalFileQiftet" app setting.
        /// This method has no catch, so a missing setting, a missing column or an I/O error reaches
        /// the caller.
        /// </summary>
        public static void xmlQiftet(DataTable Qiftet)
        {
            // An empty table creates no file and leaves any existing file untouched. The guard
            // also keeps Rows[0] below from throwing.
            if (Qiftet.Rows.Count > 0)
            {
                using System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(System.Configuration.ConfigurationManager.AppSettings["XmlLocalFileQiftet"].ToString(), System.Text.Encoding.UTF8);
                writer.WriteStartDocument(true);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                writer.WriteStartElement("DRAG");

                // The lucky-winner text is read only from the first row and written once, before
                // all pairings; the LuckyWinners values of later rows are ignored.
                createNodeLuckyWinner(Qiftet.Rows[0]["LuckyWinners"].ToString(), writer);

                // Each row becomes one "G" element in table order, after the Lucky block.
                foreach (DataRow rw in Qiftet.Rows)
                {
                    createNodeQiftet(rw["Nr1"].ToString(), rw["Emri1"].ToString(), rw["Vetura1"].ToString(),
                        rw["Koha1"].ToString(), rw["Nr2"].ToString(), rw["Emri2"].ToString(), rw["Vetura2"].ToString(), rw["Koha2"].ToString(), writer);
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Close flushes the document to disk; the using declaration disposes the writer
                // again when the block ends.
                writer.Close();
            }
        }

        /// <summary>
        /// Writes a "Lucky" element that wraps one "LuckyWinner" child holding the given text,
        /// closing both so the writer is back at root level.
        /// </summary>
        private static void createNodeLuckyWinner(String LuckyWinners, System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("Lucky");
            writer.WriteStartElement("LuckyWinner");
            writer.WriteString(LuckyWinners);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one pairing as "G" with eight children, number, name, car and time for lane 1 and
        /// then for lane 2. Here "G" has a different set of children from the "G" that createNode
        /// writes, but the two go to separate files.
        /// </summary>
        private static void createNodeQiftet(String Numri1, String Emri1, String Vetura1,
                                    String Koha1, String Numri2, String Emri2, String Vetura2, String Koha2, System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("G");
            writer.WriteStartElement("Numri1");
            writer.WriteString(Numri1);
            writer.WriteEndElement();

            writer.WriteStartElement("Emri1");
            writer.WriteString(Emri1);
            writer.WriteEndElement();

            writer.WriteStartElement("Vetura1");
            writer.WriteString(Vetura1);
            writer.WriteEndElement();

            writer.WriteStartElement("Koha1");
            writer.WriteString(Koha1);
            writer.WriteEndElement();

            writer.WriteStartElement("Numri2");
            writer.WriteString(Numri2);
            writer.WriteEndElement();

            writer.WriteStartElement("Emri2");
            writer.WriteString(Emri2);
            writer.WriteEndElement();

            writer.WriteStartElement("Vetura2");
            writer.WriteString(Vetura2);
            writer.WriteEndElement();

            writer.WriteStartElement("Koha2");
            writer.WriteString(Koha2);
            writer.WriteEndElement();

            // Closes "G" so the next pairing starts as a sibling under "DRAG".
            writer.WriteEndElement();
        }
    }
}
