/*
 * Lets the user pick a division and a class (or all classes of that division), shows the matching
 * competitors in a grid and, once the user confirms, rebuilds that part of the start list. On load
 * both combo boxes are filled from the database and the grid is filled; each committed combo
 * change queries the competitors again. Import first reads the competitors, then deletes the
 * matching ListaStartuese rows, inserts one row per competitor under the highest ID_TITULLI, and
 * records the pair in DivisioniKlasa. The "%" value of the added All row marks every class at each
 * of these steps.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace DragRace
{
    public class FormImportDivisionClass : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridViewDivisioniKlasa;
        private System.Windows.Forms.Label labelKlasa;
        private System.Windows.Forms.ComboBox comboBoxKlasat;
        private System.Windows.Forms.Label labelDivisioni;
        private System.Windows.Forms.ComboBox comboBoxDivisioni;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnulo;
        private System.ComponentModel.IContainer components = null;
        
        public FormImportDivisionClass()
        {
            InitializeComponent();
        }
        private void FormImportDivisionClass_Load(object sender, System.EventArgs e)
        {
            // Each call runs the query again, and the member names come from the tables of the
            // second and third calls, which have the same columns. The first two columns both hold
            // Division, so the text shown and the value are the same division name.
            comboBoxDivisioni.DataSource = fillComboBoxDivisioni();
            comboBoxDivisioni.DisplayMember = fillComboBoxDivisioni().Columns[1].ToString();
            comboBoxDivisioni.ValueMember = fillComboBoxDivisioni().Columns[0].ToString();

            comboBoxKlasat.DataSource = fillcomboBoxKlasat();
            comboBoxKlasat.DisplayMember = fillcomboBoxKlasat().Columns[1].ToString();
            comboBoxKlasat.ValueMember = fillcomboBoxKlasat().Columns[0].ToString();
            // This call is needed here because the combos raise only SelectionChangeCommitted,
            // which data binding does not raise, so otherwise the grid would stay empty until the
            // user picked something.
            UpdejtoDataGridViewDivisiniKlasa();
        }

        public static System.Data.DataTable fillComboBoxDivisioni()
        //Mbush komboBoxDivision
        {
            // Division is selected twice so that column 0 (the value) and column 1 (the display
            // text) hold the same name.
            string SqlQuery = "Select Division, Division, SortOrder FROM DIVISION ORDER BY SortOrder";

            DataTable dt = ClassGetDataTable.dt(SqlQuery);
            DataView dv = dt.DefaultView;
            // A bound DataTable is shown through its DefaultView, so this sort is what the combo
            // box uses.
            dv.Sort = "SortOrder asc";

            return dt;

           
        }
        public static System.Data.DataTable fillcomboBoxKlasat()
        //Mbush komboBoxClass
        {
            string SqlQuery = "SELECT Class, Class, SortOrder FROM Class Order by SortOrder";

            DataTable dt = ClassGetDataTable.dt(SqlQuery);
            // Adds the All choice with value "%" in column 0, text "All" in column 1 and SortOrder
            // 0, so it sorts ahead of any class with a higher SortOrder. The grid query and the
            // delete both read "%" as every class.
            dt.Rows.Add("%", "All","0");
            DataView dv = dt.DefaultView;
            dv.Sort = "SortOrder asc";

            return dt;
        }

        

        private void buttonOK_Click(object sender, System.EventArgs e)
        //Butoni OK i cili nisë me importu klasat e caktuara
        {
            string DVDiv;            //Ndryshorja DVDiv  - ruan emrin e Divisionit
            string DVKlasa;          //Ndryshorja DVKlasa  - ruan emrin e Klases
            string DVClassB;
            
            System.Data.DataRowView dr1 =
            (System.Data.DataRowView)comboBoxDivisioni.SelectedItem;

            // Index 1 is the display column; for a division it equals the value. If either combo
            // has no rows, SelectedItem is null and the indexer throws.
            DVDiv = dr1[1].ToString();

            System.Data.DataRowView dr2 =
            (System.Data.DataRowView)comboBoxKlasat.SelectedItem;

            DVKlasa = dr2[1].ToString();
            

           // The All row shows "All" in column 1, so it is mapped back to "%" here, and DVClassB
           // keeps the readable word for the prompt. Example: class "Pro" gives DVKlasa "Pro" and
           // DVClassB "Pro"; All gives "%" and "All".
           if (DVKlasa == "All")
           {
                DVKlasa = "%";
                DVClassB = "All";
           }
           else
           {
                DVClassB = DVKlasa;

           }

            //Mesazhi OK/Cancel
            DialogResult result = MessageBox.Show("You want to import: " + DVDiv + " and " + DVClassB + " ?",   //Mesazhi
                                                "Drag",                                                                 //Titulli i dritares
                                                 MessageBoxButtons.OKCancel,                                            //Butonat Ok / Cancel
                                                MessageBoxIcon.Question);


            if (result == DialogResult.OK)
            {
                // Read before any change is made; every row inserted in this import gets this
                // highest ID_TITULLI.
                string DVIdTitulli = ClassAccessDbQueries.ExecuteScalar("SELECT MAX(ID_TITULLI) FROM Titulli").ToString();
                //DataTable import - prej bazes se te dhenave
                DataTable dt = ImportoKlasat(DVDiv, DVKlasa);
                // The competitors are already read before this delete. Each step catches its own
                // errors, so if the delete fails a message is shown and the inserts still run.
                DeleteDivisioniKlasa(DVDiv, DVKlasa);
                ImportoListenStartuese(dt,DVIdTitulli);
                ImportoDivisioniKlasa(DVDiv, DVKlasa);
                // Set only when the user confirmed; Cancel leaves it unchanged. Close runs in both
                // cases.
                FormMain.NdryshoRaundin = "Y";
            }

            Close();
        }

        /// <summary>
        /// Records the imported pair; when All is selected Klasa is "%". Single quotes are doubled
        /// so the names stay inside the SQL string literals. Errors are shown in a message box and
        /// not rethrown.
        /// </summary>
        private void ImportoDivisioniKlasa(string divisioni,string Klasa)
        {
                try
                {
                    string query = string.Format(@"Insert into DivisioniKlasa (Divisioni, Klasa)
                                                                               Values('{0}','{1}')", divisioni.Replace("'", "''"), Klasa.Replace("'", "''"));
                    ClassAccessDbQueries.ExecuteNonQuery(query);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problems with inserting e Division or Class :" + ex.Message, "Drag", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }


        }
       
        /// <summary>
        /// Uses column 0 (the value) of each combo, while buttonOK_Click uses column 1, so for the
        /// All row this already gives "%". Rebinding creates the grid columns again, so
        /// DataGridResultatet must run after every bind.
        /// </summary>
        private void UpdejtoDataGridViewDivisiniKlasa()
        {

            string DVDiv;            //Ndryshorja DVDiv  - ruan emrin e Divisionit
            string DVClass;          //Ndryshorja DVClass  - ruan emrin e Klases

            //Merr Divisionin
            System.Data.DataRowView dr1 =
            (System.Data.DataRowView)comboBoxDivisioni.SelectedItem;

            DVDiv = dr1[0].ToString();


            //Merr Klasen
            System.Data.DataRowView dr2 =
            (System.Data.DataRowView)comboBoxKlasat.SelectedItem;

            DVClass = dr2[0].ToString();

            dataGridViewDivisioniKlasa.DataSource = ImportoKlasat(DVDiv, DVClass);//Ndërronë datagridumbjen sipas selekcionit te comboBoxDivisionit dhe comboBoxClass.

            DataGridResultatet();

        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs only when the user commits a choice, not
        /// when the DataSource is set in code.
        /// </summary>
        private void comboBoxDivisioni_SelectedIndexChanged(object sender, System.EventArgs e)
        //Funksioni per te updejtuar DataGridViewDivisioniKlase kur ndryshohet comboBoxDivisioni
        {
            UpdejtoDataGridViewDivisiniKlasa();

        }
        private static System.Data.DataTable ImportoKlasat(string div, string klasa)
        {
            {
                // Opens its own SQLite connection from the "ConnectionString" configuration entry.
                // The adapter's Fill opens and closes it, and the using block disposes it even
                // when the query throws.
                using (SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection())
                {
                    //Konektimi me databazë dhe marrë të dhënat
                    conn.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;


                    // Both filters match the whole name, as the delete does, and "%" matches every
                    // class. Every row gets RunTime '0.000', which becomes the TT of the new
                    // start-list entries.
                    string query = @"Select 
                                                                            Bibo,
                                                                            c.Name,
                                                                            c.Marke,
                                                                            c.type,
                                                                            d.Division,
                                                                            Class,
                                                                            '0.000' as RunTime
                                                                            From ((Competitors c
                                                                            Inner Join Division d on c.ID_Division=d.ID_Division)
                                                                            Inner Join  Class k on k.ID_Class=c.ID_Class)
                                                                            Where 
                                                                                d.Division = @div
                                                                                 AND 
                                                                                (Class = @klasa OR @klasa = '%')
                                                                                ";

                    SQLiteCommand com = new SQLiteCommand(query, conn);
                    // The values are passed as parameters, so they need no quote doubling here,
                    // unlike the insert and delete strings.
                    com.Parameters.AddWithValue("@div", div);
                    com.Parameters.AddWithValue("@klasa", klasa);


                    SQLiteDataAdapter da = new SQLiteDataAdapter(com);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
            }

        }

        /// <summary>
        /// Inserts one ListaStartuese row per competitor, with Nr from Bibo, TT from RunTime and
        /// Raundi '0'. The try wraps the whole loop, so an error stops at the failing row and the
        /// rows already inserted stay. An empty table inserts nothing.
        /// </summary>
        private void ImportoListenStartuese(DataTable dt,string idtitulli)
        {
            try
            {
                

                foreach (DataRow row in dt.Rows)
                {
                    string queryLS = string.Format(@"Insert into ListaStartuese (Nr, Divisioni, Klasa, ID_Titulli, TT, Raundi)
                                                                               Values('{0}','{1}','{2}','{3}','{4}','0')",
                                    Convert.ToString(row["Bibo"]).Replace("'", "''"), Convert.ToString(row["Division"]).Replace("'", "''"), Convert.ToString(row["Class"]).Replace("'", "''"), idtitulli.Replace("'", "''"), Convert.ToString(row["RunTime"]).Replace("'", "''"));

                    ClassAccessDbQueries.ExecuteNonQuery(queryLS);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with inserting Start List:" + ex.Message, "Drag", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
        }

        //Tabela grid
        private void DataGridResultatet()
        {
            // Columns are looked up by name, so each name used here must be a column returned by
            // ImportoKlasat; a missing name gives null and the access then throws.
            dataGridViewDivisioniKlasa.Columns["Bibo"].HeaderText = "No";
            dataGridViewDivisioniKlasa.Columns["Type"].HeaderText = "Type";
            dataGridViewDivisioniKlasa.Columns["RunTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewDivisioniKlasa.Columns["Bibo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewDivisioniKlasa.Columns["Class"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewDivisioniKlasa.Columns["Division"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewDivisioniKlasa.Columns["RunTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewDivisioniKlasa.Columns["Bibo"].Width = 70;
            dataGridViewDivisioniKlasa.Columns["Name"].Width = 170;
            dataGridViewDivisioniKlasa.Columns["RunTime"].Width = 70;
            dataGridViewDivisioniKlasa.Columns["Class"].Width = 120;
            dataGridViewDivisioniKlasa.Columns["Division"].Width = 120;
            dataGridViewDivisioniKlasa.Columns["Marke"].HeaderText = "Make";
            dataGridViewDivisioniKlasa.Columns["Marke"].Width = 120;
            dataGridViewDivisioniKlasa.Columns["Type"].Width = 100;
        }
        
        /// <summary>
        /// A Klasa containing "%" (the All choice) removes every start-list row of the division;
        /// any other Klasa removes only the rows of that division and class. Example: ("D1", "%")
        /// clears the whole of D1, while ("D1", "Pro") clears only class Pro in D1.
        /// </summary>
        private void DeleteDivisioniKlasa(string divisioni, string Klasa)
        {
            try
            {
                string query;

                if (Klasa.Contains("%"))
                {
                    query = string.Format(@"Delete from ListaStartuese Where Divisioni='{0}'", divisioni.Replace("'", "''"));
                    ClassAccessDbQueries.ExecuteNonQuery(query);
                }
                else
                {
                    query = string.Format(@"Delete from ListaStartuese Where Divisioni='{0}' AND Klasa='{1}'", divisioni.Replace("'", "''"), Klasa.Replace("'", "''"));
                    
                    ClassAccessDbQueries.ExecuteNonQuery(query);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problems with deletion of Division or Class :" + ex.Message, "Drag", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Clears the whole ListaStartuese table, whatever the division or class, and shows any
        /// error in a message box.
        /// </summary>
        private void DeleteListenStartuese()
        {

            try
            {
                string query = @"Delete from ListaStartuese";

                ClassAccessDbQueries.ExecuteNonQuery(query);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Probleme me fshirjen e shenimeve nga lista startuese!  " + ex.Message, "Drag", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Runs only on a committed user choice, like the division handler; for the All row the
        /// grid receives "%".
        /// </summary>
        private void comboBoxKlasat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdejtoDataGridViewDivisiniKlasa();
        }
        /// <summary>
        /// Disposes the designer container, if there is one, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only and users can't add or delete rows in it. Enter
        /// runs Import through AcceptButton. Esc or Cancel closes the form, because buttonAnulo is
        /// the CancelButton and also has DialogResult.Cancel. Both combos are wired to
        /// SelectionChangeCommitted, and Load is wired to FormImportDivisionClass_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportDivisionClass));
            this.dataGridViewDivisioniKlasa = new System.Windows.Forms.DataGridView();
            this.labelKlasa = new System.Windows.Forms.Label();
            this.comboBoxKlasat = new System.Windows.Forms.ComboBox();
            this.labelDivisioni = new System.Windows.Forms.Label();
            this.comboBoxDivisioni = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnulo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDivisioniKlasa)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDivisioniKlasa
            // 
            this.dataGridViewDivisioniKlasa.AllowUserToAddRows = false;
            this.dataGridViewDivisioniKlasa.AllowUserToDeleteRows = false;
            this.dataGridViewDivisioniKlasa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDivisioniKlasa.Location = new System.Drawing.Point(16, 66);
            this.dataGridViewDivisioniKlasa.Name = "dataGridViewDivisioniKlasa";
            this.dataGridViewDivisioniKlasa.ReadOnly = true;
            this.dataGridViewDivisioniKlasa.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewDivisioniKlasa.Size = new System.Drawing.Size(867, 410);
            this.dataGridViewDivisioniKlasa.TabIndex = 121;
            // 
            // labelKlasa
            // 
            this.labelKlasa.AutoSize = true;
            this.labelKlasa.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelKlasa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelKlasa.Location = new System.Drawing.Point(243, 9);
            this.labelKlasa.Name = "labelKlasa";
            this.labelKlasa.Size = new System.Drawing.Size(90, 19);
            this.labelKlasa.TabIndex = 118;
            this.labelKlasa.Text = "Select Class:";
            // 
            // comboBoxKlasat
            // 
            this.comboBoxKlasat.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKlasat.FormattingEnabled = true;
            this.comboBoxKlasat.Location = new System.Drawing.Point(247, 32);
            this.comboBoxKlasat.Name = "comboBoxKlasat";
            this.comboBoxKlasat.Size = new System.Drawing.Size(236, 28);
            this.comboBoxKlasat.TabIndex = 1;
            this.comboBoxKlasat.SelectionChangeCommitted += new System.EventHandler(this.comboBoxKlasat_SelectedIndexChanged);
            // 
            // labelDivisioni
            // 
            this.labelDivisioni.AutoSize = true;
            this.labelDivisioni.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelDivisioni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelDivisioni.Location = new System.Drawing.Point(12, 9);
            this.labelDivisioni.Name = "labelDivisioni";
            this.labelDivisioni.Size = new System.Drawing.Size(110, 19);
            this.labelDivisioni.TabIndex = 120;
            this.labelDivisioni.Text = "Select Division:";
            // 
            // comboBoxDivisioni
            // 
            this.comboBoxDivisioni.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDivisioni.FormattingEnabled = true;
            this.comboBoxDivisioni.Location = new System.Drawing.Point(16, 32);
            this.comboBoxDivisioni.Name = "comboBoxDivisioni";
            this.comboBoxDivisioni.Size = new System.Drawing.Size(225, 28);
            this.comboBoxDivisioni.TabIndex = 0;
            this.comboBoxDivisioni.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDivisioni_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColor = System.Drawing.Color.Blue;
            this.buttonOK.Location = new System.Drawing.Point(743, 482);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(140, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Import";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnulo
            // 
            this.buttonAnulo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnulo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAnulo.ForeColor = System.Drawing.Color.Blue;
            this.buttonAnulo.Location = new System.Drawing.Point(597, 482);
            this.buttonAnulo.Name = "buttonAnulo";
            this.buttonAnulo.Size = new System.Drawing.Size(140, 35);
            this.buttonAnulo.TabIndex = 3;
            this.buttonAnulo.Text = "&Cancel";
            this.buttonAnulo.UseVisualStyleBackColor = true;
            // 
            // FormImportDivisionClass
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            this.CancelButton = this.buttonAnulo;
            this.ClientSize = new System.Drawing.Size(895, 523);
            this.Controls.Add(this.dataGridViewDivisioniKlasa);
            this.Controls.Add(this.labelKlasa);
            this.Controls.Add(this.comboBoxKlasat);
            this.Controls.Add(this.labelDivisioni);
            this.Controls.Add(this.comboBoxDivisioni);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAnulo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImportDivisionClass";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Division/Class";
            this.Load += new System.EventHandler(this.FormImportDivisionClass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDivisioniKlasa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
