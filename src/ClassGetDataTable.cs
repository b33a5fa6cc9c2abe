/*
 * Reads drag-race results from the SQLite database named by the "ConnectionString" setting and
 * shapes them into DataTables for display, printing and Excel export. Most queries go through the
 * two dt helpers. Each call opens its own connection, and on any failure the helper shows a
 * message box and returns whatever the table holds, often nothing. Several methods then change a
 * table in place: ResultatetPerPrintim or ResultatetPerPrintimNew add names and a LackyWinner
 * text, dtExportToExcel drops, moves and renames columns, and ExportToExcel writes the result to a
 * file the user picks. These later steps expect the column layout of the query that built the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DataTable = System.Data.DataTable;

namespace DragRace
{
    /// <summary>
    /// Holds no state; every member is static and each database call opens and disposes its own
    /// connection.
    /// </summary>
    class ClassGetDataTable
    {


        /// <summary>
        /// Runs a query with no parameters and returns its rows. Errors do not reach the caller:
        /// the catch shows the message and the table is still returned, empty or partly filled. An
        /// empty result can therefore mean either no rows or a failed query.
        /// </summary>
        public static DataTable dt(string cmd)
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                // This runs before the try, so a missing "ConnectionString" entry makes the
                // indexer return null and this line throw to the caller instead of showing a
                // message box.
                conn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

                SQLiteCommand comm = new SQLiteCommand(cmd, conn);
                DataTable dtbl = new DataTable();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
                try
                {
                    conn.Open();
                    adapter.Fill(dtbl);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Reached after both success and failure; the using block disposes the connection
                // once the return value is taken.
                return dtbl;
            }
        }

        /// <summary>
        /// Same as the one-argument overload, but the values are bound as named SQLite parameters
        /// instead of being written into the SQL text, so quotes in a value need no escaping.
        /// </summary>
        public static DataTable dt(string cmd, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

                SQLiteCommand comm = new SQLiteCommand(cmd, conn);
                // Each parameter name must match a placeholder in cmd, for example "@divisioni".
                comm.Parameters.AddRange(parameters);
                DataTable dtbl = new DataTable();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
                try
                {
                    conn.Open();
                    adapter.Fill(dtbl);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return dtbl;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }



        /// <summary>
        /// Returns one row per competitor run by stacking the two halves of every Resultatet row.
        /// The first half reads the columns ending in 1 with Shtegu 1, and the second reads those
        /// ending in 2 with Shtegu 2. Unlike the dt helpers it has no catch, so database errors
        /// reach the caller.
        /// </summary>
        public static DataTable FillBestResults()
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {

                conn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; 
                // A half is left out when its number is -1 or lower. The inner joins also drop
                // runs whose number has no Competitors row, or whose competitor has no Division
                // row. Every '*' is removed from TT, so "9.876*" comes back as "9.876". Divisioni
                // here is the competitor's division name from Division, not the Resultatet column.
                SQLiteCommand comm = new SQLiteCommand($@"
                                                                    SELECT * FROM 
                                                                   (Select Nr1 as Nr, Name, Marke, Type, d.Division as Divisioni,RT1 as RT,ET1 as ET, Replace(TT1,'*','') as TT,  1 as Shtegu, Raundi, Klasa, Speed1 as Speed
                                                                    FROM ((Resultatet r 
                                                                    Inner Join Competitors g on r.Nr1=g.bibo)
                                                                    Inner Join Division d on g.ID_Division=d.ID_Division)   
                                                                    Where Nr1>-1
                                                                    UNION ALL 
                                                                    Select Nr2 as Nr, Name, Marke, Type, d.Division as Divisioni,RT2 as RT,ET2 as ET,  Replace(TT2,'*','') as TT, 2 as Shtegu, Raundi, Klasa, Speed2 as Speed
                                                                    FROM ((Resultatet r 
                                                                    Inner Join  Competitors g on r.Nr2=g.bibo)
                                                                    Inner Join Division d on g.ID_Division=d.ID_Division)  
                                                                    Where Nr2>-1
                                                                    )  AS Resultatet", conn);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(comm);
                DataTable dtbl = new DataTable();
                adapter.Fill(dtbl);
                return dtbl;
            }
        }


        /// <summary>
        /// Returns every result, highest ID first, with the name and Marke of both competitors. The
        /// left joins keep a result whose number matches no competitor, and its name and Marke
        /// columns are then null.
        /// </summary>
        public static DataTable ResultatetDivisionInternet()
        {

            string cmd = $@"SELECT ID_Resultatet, NR1, g1.name As Name1, g1.Marke as Marke1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.name As Name2, g2.Marke  as Marke2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1= g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo)                            
                                          Order by ID_Resultatet desc";
            return dt(cmd);
        }

        /// <summary>
        /// Adds to a result table in place and returns the same object. For each row it looks up
        /// the competitors for NR1 and NR2 and copies name, Marke and division name into six new
        /// columns, then adds a LackyWinner text. The table must not already have any of these
        /// seven columns, since Columns.Add throws on a duplicate name.
        /// </summary>
        public static DataTable ResultatetPerPrintim(DataTable dt)
        {

            dt.Columns.Add("Emri1", typeof(string));
            dt.Columns.Add("Vetura1", typeof(string));
            dt.Columns.Add("Divisioni1", typeof(string));
            dt.Columns.Add("Emri2", typeof(string));
            dt.Columns.Add("Vetura2", typeof(string));
            dt.Columns.Add("Divisioni2", typeof(string));

            // Each non-empty number costs one connection and one query, so a table of n rows can
            // run up to 2n lookups.
            foreach (DataRow dr in dt.Rows)
            {
                // A null NR1 reads as an empty string through DBNull's ToString, so that row's
                // three new columns stay DBNull.
                if (dr["NR1"].ToString().Length > 0)
                {
                    String cmd = @"SELECT  Bibo, Name,
                                                                  Marke,
                                                                  Division
                                                                  FROM (Competitors g
                                                                  Inner Join  Division d on g.ID_Division=d.ID_Division)       
                                                                  WHERE ([Bibo]=CAST(@bibo AS NUMERIC))";
                    try
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                        {
                            SQLiteCommand cmdd = new SQLiteCommand(cmd, conn);
                            // The number is bound as text and cast to NUMERIC in the SQL, so "7"
                            // matches Bibo 7.
                            cmdd.Parameters.AddWithValue("@bibo", dr["NR1"].ToString());
                            conn.Open();
                            SQLiteDataReader reader = cmdd.ExecuteReader();
                            // If several rows match, each read overwrites the one before and the
                            // last wins. If none match, including a competitor without a Division
                            // row, the columns stay DBNull.
                            while (reader.Read())
                            {
                                dr["Emri1"] = reader.GetValue(1).ToString();
                                dr["Vetura1"] = reader.GetValue(2).ToString();
                                dr["Divisioni1"] = reader.GetValue(3).ToString();
                            }
                            reader.Close();

                        }
                    }
                    catch (Exception ex)
                    {
                        // The full exception text, stack trace included, goes into the message;
                        // the loop then goes on to NR2 and the next rows.
                        MessageBox.Show("Problems with name of competitor 1 !! " + ex, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dr["NR2"].ToString().Length > 0 )
                {
                    String cmd1 = @"SELECT  Bibo, Name,
                                                                  Marke,
                                                                  Division
                                                                  FROM (Competitors g
                                                                  Inner Join  Division d on g.ID_Division=d.ID_Division)       
                                                                  WHERE ([Bibo]=CAST(@bibo AS NUMERIC))";
                    try
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                        {
                            SQLiteCommand cmdd = new SQLiteCommand(cmd1, conn);
                            cmdd.Parameters.AddWithValue("@bibo", dr["NR2"].ToString());
                            conn.Open();
                            SQLiteDataReader reader = cmdd.ExecuteReader();
                            while (reader.Read())
                            {
                                dr["Emri2"] = reader.GetValue(1).ToString();
                                dr["Vetura2"] = reader.GetValue(2).ToString();
                                dr["Divisioni2"] = reader.GetValue(3).ToString();
                            }
                            reader.Close();

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Problems with name of competitor 2 !! " + ex, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }




            }
            dt.Columns.Add("LackyWinner", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                // Reads by position, so columns 13, 14 and 15 must hold division, class and round.
                // In the column list of the three-argument ResultatetRaundi these are Divisioni,
                // Klasa and Raundi. Lists that add ET118 and ET218 move those names to 15 to 17.
                dr["LackyWinner"] = getLackyWinner(dr[13].ToString(), dr[14].ToString(), dr[15].ToString());
            }


            return dt;
        }

        /// <summary>
        /// Adds only the LackyWinner column and reads division, class and round by name, so it
        /// works with any column order that has Divisioni, Klasa and Raundi. The table must not
        /// already have LackyWinner.
        /// </summary>
        public static DataTable ResultatetPerPrintimNew(DataTable dt)
        {

           dt.Columns.Add("LackyWinner", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                dr["LackyWinner"] = getLackyWinner(dr["Divisioni"].ToString(), dr["Klasa"].ToString(), dr["Raundi"].ToString());
            }
            return dt;
        }

    /// <summary>
    /// Returns "(Lacky Winner: X)" for the LuckyWinners entry that matches division, class and
    /// round and has IS_DELETED 'N'. On any exception it returns an empty string. Both
    /// ResultatetPerPrintim methods store this result in each row.
    /// </summary>
    public static  string getLackyWinner(string divisioni, string klasa, string raundi)
        {
            string str;
            try
            {
                // Each value passes through EscapeSql and sits inside quotes; sorting by
                // ID_LACKYWINNER descending puts the highest ID first.
                string cmd = string.Format(@"SELECT Emri FROM LuckyWinners                                                          
                                                                  WHERE (Divisioni='{0}' AND Klasa='{1}' AND Raundi='{2}' AND IS_DELETED='N') ORDER BY ID_LACKYWINNER desc", EscapeSql(divisioni), EscapeSql(klasa), EscapeSql(raundi));
                // If the scalar result is null, ToString throws a NullReferenceException, and the
                // catch turns that into an empty string.
                str =   "(Lacky Winner: "+ClassAccessDbQueries.ExecuteScalar(cmd).ToString()+")";
                return str;
            }
            catch (Exception)
            {
                str = string.Empty;
            }
            return str;
        }
        /// <summary>
        /// Adds a KohaNeDateTime column to the input table, fills it from TT, and returns a new
        /// table sorted ascending by that column. The caller's table keeps its row order but gains
        /// the column, so a second call on the same table throws on the duplicate name.
        /// </summary>
        public static DataTable dtSortimiDateTime(DataTable dt)
        {
            dt.Columns.Add("KohaNeDateTime", typeof(DateTime));
            string format = "s.fff";
            DateTime result;
            foreach (DataRow dr in dt.Rows)
            {
                // Format "s.fff" takes 0 to 59 seconds with exactly three decimals. With no date
                // part the value falls on today, so "9.876" becomes today at 00:00:09.876.
                if (DateTime.TryParseExact(dr["TT"].ToString(), format, null, System.Globalization.DateTimeStyles.None, out result))
                {
                }
                else
                {
                    // Times that cannot be read, such as "DNF", an empty value or 60 seconds and
                    // over, get a date a year ahead, so they sort after every time that was read.
                    result = DateTime.Today.AddYears(1);
                }
                dr["KohaNeDateTime"] = result;
            }

            DataView dataView = dt.DefaultView;
            dataView.Sort = "KohaNeDateTime";
            // ToTable copies the rows into a new DataTable in the view's sorted order.
            dt = dataView.ToTable();


            return dt;
        }

        /// <summary>
        /// The class "All" removes the class filter. The round is bound as text and cast
        /// to a number. Newest rows come first.
        /// </summary>
        public static DataTable ResultatetRaundi(string roundi, string divisioni, string klasa)
        {

            if (klasa == "All")
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET1, TT1, Speed1, Fitues1, NR2,RT2, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni));

            }
            else
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET1, TT1, Speed1, Fitues1, NR2,RT2, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni and Klasa=@klasa Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));

            }
        }

        /// <summary>
        /// The class "All" removes the class filter. This list includes ET118/ET218.
        /// </summary>
        public static DataTable ResultatetDivisioni(string divisioni, string klasa)
        {

            if (klasa == "All")
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Divisioni=@divisioni Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@divisioni", divisioni));
            }
            else
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Divisioni=@divisioni and Klasa=@klasa Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));

            }
        }

        /// <summary>
        /// Lists every result of one division, highest ID first, with names and makes joined in as
        /// Emri1, Vetura1, Emri2 and Vetura2. The left joins keep results whose number matches no
        /// competitor, with null names.
        /// </summary>
        public static DataTable ResultatetDivisioni(string divisioni)
        {

            string cmd = @" SELECT ID_Resultatet, NR1, g1.Name As Emri1, g1.Marke as Vetura1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.Name As Emri2, g2.Marke  as Vetura2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1=g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo) 
                            Where Divisioni=@divisioni Order by ID_Resultatet desc";
            return dt(cmd, new SQLiteParameter("@divisioni", divisioni));
        }
        /// <summary>
        /// Round and division results for printing, including ET118 and ET218. Any klasa containing
        /// '%', such as "%", drops the class filter; it is not used as a LIKE pattern. A null klasa
        /// throws on Contains. The output has no name columns.
        /// </summary>
        public static DataTable ResultatetRaundiPrintim(string roundi, string divisioni, string klasa)
        {

            if (klasa.Contains("%"))
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni));

            }
            else
            {
                string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni and Klasa=@klasa Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));

            }
        }
        /// <summary>
        /// Same filter rules as ResultatetRaundiPrintim, but names and makes come from the joins as
        /// Emri1, Vetura1, Emri2 and Vetura2. ResultatetPerPrintimNew and dtExportToExcel read
        /// these columns by name.
        /// </summary>
        public static DataTable ResultatetRaundiPrintimNew(string roundi, string divisioni, string klasa)
        {
            if (klasa.Contains("%"))
            {
                string cmd = @"SELECT ID_Resultatet, NR1, g1.Name As Emri1, g1.Marke as Vetura1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.Name As Emri2, g2.Marke  as Vetura2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1=g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo) 
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni));
            }
            else
            {
                string cmd = @" SELECT ID_Resultatet, NR1, g1.Name As Emri1, g1.Marke as Vetura1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.Name As Emri2, g2.Marke as Vetura2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1= g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo)
                            Where Raundi=CAST(@roundi AS NUMERIC) and Divisioni=@divisioni and Klasa=@klasa Order by ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));

            }
        }

        /// <summary>
        /// Filters by round and class across all divisions. In this column list ET1 comes before
        /// ET118, unlike the division queries, which matters to code that reads columns by
        /// position.
        /// </summary>
        public static DataTable ResultatetRaundi(string roundi, string klasa)
        {

            string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET1,ET118, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi From Resultatet
                            Where Raundi=CAST(@roundi AS NUMERIC) and Klasa=@klasa Order by ID_Resultatet desc";
            return dt(cmd, new SQLiteParameter("@roundi", roundi), new SQLiteParameter("@klasa", klasa));
        }

        /// <summary>
        /// Selects by ID_Titulli instead of round and returns ID_Titulli as the last column; all
        /// three filters apply and are bound as text.
        /// </summary>
        public static DataTable ResultatetRaundiArkiva(string idtitulli, string divisioni, string klasa)
        {

            string cmd = @" SELECT ID_Resultatet,NR1, RT1,ET1,ET118, TT1, Speed1, Fitues1, NR2,RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi,ID_Titulli From Resultatet
                            Where ID_Titulli=@idtitulli and Divisioni=@divisioni and Klasa=@klasa Order by ID_Resultatet desc";
            return dt(cmd, new SQLiteParameter("@idtitulli", idtitulli), new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));
        }
        /// <summary>
        /// Returns one division's results with names joined in, ordered by round descending and
        /// then by ID descending within each round. As in the print queries, a klasa containing '%'
        /// drops the class filter.
        /// </summary>
        public static DataTable ResultatetKlasa(string divisioni,string klasa)
        {
            if (klasa.Contains("%"))
            {
                string cmd = @" SELECT ID_Resultatet, NR1, g1.Name As Emri1, g1.Marke as Vetura1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.Name As Emri2, g2.Marke as Vetura2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1= g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo)
                                          Where Divisioni=@divisioni Order by Raundi desc, ID_Resultatet desc";
                return dt(cmd, new SQLiteParameter("@divisioni", divisioni));
            }
            else
            { 
            string cmd = @" SELECT ID_Resultatet, NR1, g1.Name As Emri1, g1.Marke as Vetura1, RT1,ET118,ET1, TT1, Speed1, Fitues1, NR2,g2.Name As Emri2, g2.Marke as Vetura2, RT2,ET218, ET2, TT2, Speed2, Fitues2, Divisioni, Klasa, Raundi
                                          From((Resultatet r
                                          left join  Competitors g1 on r.NR1= g1.Bibo)
                                          left join  Competitors g2 on r.NR2=g2.Bibo)
                            Where Divisioni=@divisioni and Klasa=@klasa Order by Raundi desc, ID_Resultatet desc";
            return dt(cmd, new SQLiteParameter("@divisioni", divisioni), new SQLiteParameter("@klasa", klasa));
            }


        }

        /// <summary>
        /// Adds TT and a numeric Klasa column to the input table. For each row it copies the lower
        /// of TT1 and TT2 into TT and that time's whole seconds into Klasa. For example, TT1
        /// "9.876" and TT2 "10.120" give TT "9.876" and Klasa 9. It returns the same table.
        /// </summary>
        public static DataTable dtKohaMeMireNeDyStarte(DataTable dtTrening)
        {
            dtTrening.Columns.Add("TT", typeof(string));
            dtTrening.Columns.Add("Klasa", typeof(Int16));
            DateTime dt1;
            DateTime dt2;
            string format = "s.fff";
            foreach (DataRow dr in dtTrening.Rows)
            {
                if (DateTime.TryParseExact(dr["TT1"].ToString(), format, null, System.Globalization.DateTimeStyles.None, out dt1))
                {
                }
                else
                {
                    // A time that cannot be read moves a year ahead, so any readable time in the
                    // other column wins the comparison.
                    dt1 = DateTime.Today.AddYears(1);
                }
                if (DateTime.TryParseExact(dr["TT2"].ToString(), format, null, System.Globalization.DateTimeStyles.None, out dt2))
                {
                }
                else
                {
                    dt2 = DateTime.Today.AddYears(1);
                }
                // Equal times keep TT1. So does a row where neither time can be read, and then
                // Klasa is 0, the seconds of a midnight date.
                if (dt1 > dt2)
                {
                    dr["TT"] = dr["TT2"].ToString();
                    dr["Klasa"] = dt2.Second;
                }
                else
                {
                    dr["TT"] = dr["TT1"].ToString();
                    dr["Klasa"] = dt1.Second;
                }
                // Only an empty chosen text becomes "DNF"; unreadable text such as "RL" is kept as
                // it is.
                if (dr["TT"].ToString() == "")
                {
                    dr["TT"] = "DNF";

                }

            }
                return dtTrening;
        }


        /// <summary>
        /// Shapes a result table for export in place and returns the same object. It needs
        /// LackyWinner, ID_Resultatet, Fitues1, Fitues2, NR1, NR2, Emri1, Vetura1, Emri2, Vetura2,
        /// Divisioni, Klasa and Raundi, and a missing one throws. Output of
        /// ResultatetRaundiPrintimNew passed through ResultatetPerPrintimNew has them all.
        /// </summary>
        public static DataTable dtExportToExcel(DataTable dt)
        {
            dt.Columns.Remove("LackyWinner");
            dt.Columns.Remove("ID_Resultatet");
            dt.Columns.Remove("Fitues1");
            dt.Columns.Remove("Fitues2");
            // Ordinals count after the four removals. With the five columns RT1, ET118, ET1, TT1
            // and Speed1 after NR1, the order becomes NR1, name and make at 1 and 2, those five at
            // 3 to 7, then NR2 at 8 with its name and make at 9 and 10.
            dt.Columns["Emri1"].SetOrdinal(1);
            dt.Columns["Vetura1"].SetOrdinal(2);

            dt.Columns["NR2"].SetOrdinal(8);

            dt.Columns["Emri2"].SetOrdinal(9);
            dt.Columns["Vetura2"].SetOrdinal(10);

            // Renaming comes last because the lines above look columns up by their database names.
            dt.Columns["NR1"].ColumnName = "No 1";
            dt.Columns["NR2"].ColumnName = "No 2";
            dt.Columns["Emri1"].ColumnName = "Name 1";
            dt.Columns["Emri2"].ColumnName = "Name 2";
            dt.Columns["Vetura1"].ColumnName = "Make 1";
            dt.Columns["Vetura2"].ColumnName = "Make 2";
            dt.Columns["Divisioni"].ColumnName = "Division";
            dt.Columns["Klasa"].ColumnName = "Class";
            dt.Columns["Raundi"].ColumnName = "Round";


    

        return dt;
        }


        /// <summary>
        /// Puts the table on one worksheet called name, then asks for a file with a save dialog
        /// that defaults to name. On OK it saves the file and opens it with its associated program.
        /// On Cancel nothing is saved, and the workbook is disposed either way.
        /// </summary>
        public static void ExportToExcel(DataTable dt, string name)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                ///Add DataTable in worksheet  
                wb.Worksheets.Add(dt, name);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                saveFileDialog.FileName = name;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    wb.SaveAs(saveFileDialog.FileName);
                    System.Diagnostics.Process.Start(saveFileDialog.FileName);
                }
            }
        }
    }
}
