/*
 * Edits one start-list entry (number, division, class, TT, round and winner flag) in a dialog that
 * the caller sets up through the public fields before showing it. On load, the class and division
 * combo boxes are bound to tables read from the database and the text boxes are filled from the
 * fields. Saving builds an INSERT or UPDATE statement from the controls, with text values
 * quote-escaped, runs it, and closes the form on success.
 */
namespace DragRace
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FormListaStartuse : Form
    {
        /// <summary>
        /// True makes Save insert a new row and leaves both combos on their first row at load;
        /// false selects the stored class and division and makes Save update the row keyed by
        /// idListaStartuese.
        /// </summary>
        public bool insert;

        public string idListaStartuese;

        public string Numri;

        public string Divisioni;

        public string TT;

        public string idTitulli;

        public string Raundi;

        /// <summary>
        /// Any value containing "Y", such as "Y" or "YES", checks the winner box; anything else
        /// unchecks it. It must not be null, because Load calls Contains on it.
        /// </summary>
        public string fitues1;

        public string klasa;

        public FormListaStartuse()
        {
            this.InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormListaStartuse_Load(object sender, EventArgs e)
        {
            this.comboBoxKlasat.DataSource = fillcomboBoxKlasat();
            // Each call runs the query again, and only the name of column 1 (Class) is used, so
            // both display and value are the class name, which is what the SelectedValue
            // assignment in edit mode matches.
            this.comboBoxKlasat.DisplayMember = FormListaStartuse.fillcomboBoxKlasat().Columns[1].ToString();
            this.comboBoxKlasat.ValueMember = FormListaStartuse.fillcomboBoxKlasat().Columns[1].ToString();
            this.comboBoxDivisioni.DataSource = fillComboBoxDivisioni();
            this.comboBoxDivisioni.DisplayMember = FormListaStartuse.fillComboBoxDivisioni().Columns[1].ToString();
            this.comboBoxDivisioni.ValueMember = FormListaStartuse.fillComboBoxDivisioni().Columns[1].ToString();
            this.textBoxNr.Text = this.Numri;
            this.textBoxTT.Text = this.TT;
            this.textBoxRaundi.Text = this.Raundi;
            if (this.fitues1.Contains("Y"))
            {
                this.checkBoxFitues.Checked = true;
            }
            else
            {
                this.checkBoxFitues.Checked = false;
            }
            if (!this.insert)
            {
                // Works only because ValueMember is the name column, so klasa and Divisioni must
                // hold names, not IDs.
                this.comboBoxKlasat.SelectedValue = this.klasa;
                this.comboBoxDivisioni.SelectedValue = this.Divisioni;
            }
        }

        public static DataTable fillComboBoxDivisioni()
        {
            string sqlCmd = "Select ID_Division, Division FROM DIVISION";
            DataTable dataTable = ClassGetDataTable.dt(sqlCmd);
            DataView defaultView = dataTable.DefaultView;
            // The sort applies to DefaultView, which is what a combo bound to the DataTable lists,
            // so entries appear in ID order while the table's own row order is unchanged.
            defaultView.Sort = "ID_Division asc";
            return dataTable;
        }

        public static DataTable fillcomboBoxKlasat()
        {
            string sqlCmd = "Select ID_Class, Class FROM Class";
            DataTable dataTable = ClassGetDataTable.dt(sqlCmd);
            DataView defaultView = dataTable.DefaultView;
            defaultView.Sort = "ID_Class asc";
            return dataTable;
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside the '...' literals of the built SQL; for
            // example O'Neil becomes O''Neil. Null passes through, and string.Format renders it as
            // empty.
            return value == null ? null : value.Replace("'", "''");
        }

        private void buttonRuaj_Click(object sender, EventArgs e)
        {
            // With an empty number, nothing is saved and no message is shown.
            if (this.textBoxNr.Text.Length > 0)
            {
                if (this.insert)
                {
                    // These casts run outside the try, so an exception here, such as from a combo
                    // with no selected item, is not caught by this handler.
                    DataRow rowKlasa = ((DataRowView)this.comboBoxKlasat.SelectedItem).Row;
                    DataRow rowDivisioni = ((DataRowView)this.comboBoxDivisioni.SelectedItem).Row;
                    try
                    {
                        string fitues = "N";
                        if (this.checkBoxFitues.Checked)
                        {
                            fitues = "Y";
                        }
                        // Division and class are stored by name, taken from column 1 of the
                        // selected rows. The winner flag is always "Y" or "N", so it needs no
                        // escaping.
                        string query = string.Format("INSERT INTO ListaStartuese (Nr,Divisioni,Klasa,ID_Titulli,TT,Fitues,Raundi) VALUES ('{0}','{1}','{2}','{3}','{4}','{5}','{6}');", new object[] { EscapeSql(this.textBoxNr.Text), EscapeSql(rowDivisioni.ItemArray[1].ToString()), EscapeSql(rowKlasa.ItemArray[1].ToString()), EscapeSql(this.idTitulli), EscapeSql(this.textBoxTT.Text), fitues, EscapeSql(this.textBoxRaundi.Text) });
                        ClassAccessDbQueries.ExecuteNonQuery(query);
                        this.Close();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Problems with saving Start List!", "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    DataRow rowKlasa = ((DataRowView)this.comboBoxKlasat.SelectedItem).Row;
                    DataRow rowDivisioni = ((DataRowView)this.comboBoxDivisioni.SelectedItem).Row;
                    try
                    {
                        string fitues = "N";
                        if (this.checkBoxFitues.Checked)
                        {
                            fitues = "Y";
                        }
                        // Parsing to a long and formatting with the invariant culture means only
                        // an integer reaches the unquoted WHERE value; a non-numeric id throws
                        // inside the try and shows the error box.
                        string idListe = long.Parse(this.idListaStartuese, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                        string query = string.Format("UPDATE ListaStartuese SET\r\n                                                                Nr='{0}',\r\n                                                                Divisioni='{1}',\r\n                                                                Klasa='{2}',\r\n                                                                ID_Titulli='{3}',\r\n                                                                TT='{4}',\r\n                                                                Fitues='{5}',\r\n                                                                Raundi ='{6}'   \r\n                                                                WHERE ID_ListaStartuse={7}", new object[] { EscapeSql(this.textBoxNr.Text), EscapeSql(rowDivisioni.ItemArray[1].ToString()), EscapeSql(rowKlasa.ItemArray[1].ToString()), EscapeSql(this.idTitulli), EscapeSql(this.textBoxTT.Text), fitues, EscapeSql(this.textBoxRaundi.Text), idListe });
                        ClassAccessDbQueries.ExecuteNonQuery(query);
                        this.Close();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Problems with saving the Start list!" + exception.Message, "Dreg", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // The form closes only after a save; with an empty number or a failed save it stays
            // open, so the entry can be corrected.
        }
    }
}
