/*
 * Shows race competitors from a SQLite database in a grid, filtered by a search text, a division
 * and a class, and lets the user add, edit, delete, import, export and print them. The search box
 * and both combos all funnel into FillGridViewCompetitors, which turns the selected names into
 * LIKE patterns ("All" becomes "%"), runs FillCompetitors' join query, binds the result and shows
 * its row count. The combos are bound to tables from fillComboBoxDivisioni and fillComboBoxClass,
 * each with an extra "All" row of ID 0. Export and print rebuild the same filters from the combos
 * and hand the rows to a ClosedXML workbook or to static fields of FormReportCompetitors. Edit
 * passes the chosen ID through a static field of FormCompetitorsAdd that must be set before that
 * dialog is created. Import reads Sheet1 of an Excel file over OLE DB and inserts its rows one at
 * a time.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Data.Common;

namespace DragRace
{
    /// <summary>
    /// Controls and event wiring are built in InitializeComponent, which the constructor runs; the
    /// combos and grid are filled later by the Load handler.
    /// </summary>
    public class FormCompetitors : Form
    {
        #region Vars

        private GroupBox groupBoxCompetitors;
        private Button buttonExport;
        private Label labelDivision;
        private ComboBox comboBoxDivisioni;
        private Label labelNumri;
        private Button buttonPrintoListen;
        private Label labelNumriGarusve;
        private DataGridView dataGridViewGaruesit;
        private Button buttonEdit;
        private Button buttonDelete;
        private TextBox textBoxSearch;
        private Button buttonShto;
        private Label labelSearch;
        private Button buttonExit;
        private Label labelClass;
        private ComboBox comboBoxClass;
        private Button buttonAddClass;
        private Button buttonAddDivision;
        private Button buttonDeleteAll;
        private Button buttonImport;
        private IContainer components = null;

        #endregion Vars

        public FormCompetitors()
        {
            InitializeComponent();
        }
        #region Events

        /// <summary>
        /// Setting DataSource on a combo can raise its SelectedIndexChanged, so the grid may fill
        /// while the combos are still being bound.
        /// </summary>
        private void FormCompetitors_Load(object sender, EventArgs e)
        {
            comboBoxDivisioni.DataSource = fillComboBoxDivisioni();
            // Each extra call runs the query again only to get column names: Division is shown and
            // ID_Division becomes the value.
            comboBoxDivisioni.DisplayMember = fillComboBoxDivisioni().Columns[1].ToString();
            comboBoxDivisioni.ValueMember = fillComboBoxDivisioni().Columns[0].ToString();
            comboBoxClass.DataSource = fillComboBoxClass();
            comboBoxClass.DisplayMember = fillComboBoxClass().Columns[1].ToString();
            comboBoxClass.ValueMember = fillComboBoxClass().Columns[0].ToString();
        }

        /// <summary>
        /// Adds an "All" row with ID 0 to the DIVISION rows and sorts the table's DefaultView by
        /// ID, which is what a bound combo shows. With IDs 1, 2 and 3, "All" comes first and is the
        /// initial selection, so the grid starts unfiltered.
        /// </summary>
        public static DataTable fillComboBoxDivisioni()
        {
            string sqlCmd = @"Select ID_Division, Division FROM DIVISION";
            DataTable dt = ClassGetDataTable.dt(sqlCmd);
            dt.Rows.Add("0", "All");
            DataView dv = dt.DefaultView;
            dv.Sort = "ID_Division asc";
            return dt;
        }

        /// <summary>
        /// Same as fillComboBoxDivisioni but for Class: an "All" row with ID 0 is added and the
        /// view is sorted by ID_Class.
        /// </summary>
        public static DataTable fillComboBoxClass()
        {
            string sqlCmd = @"Select ID_Class, Class FROM Class";
            DataTable dt = ClassGetDataTable.dt(sqlCmd);
            dt.Rows.Add("0", "All");
            DataView dv = dt.DefaultView;
            dv.Sort = "ID_Class asc";
            return dt;
        }

        /// <summary>
        /// Must run after the grid is bound, since the columns are looked up by the names
        /// FillCompetitors selects; an unknown name throws. ID_Competitor is hidden but stays in
        /// the rows, where edit and delete read it.
        /// </summary>
        private void GridViewGaruesitUpdateColumns()
        {
            dataGridViewGaruesit.Columns["ID_Competitor"].Visible = false;
            dataGridViewGaruesit.Columns["ClassDescription"].Visible = false;
            dataGridViewGaruesit.Columns["Bibo"].HeaderText = "Number";
            dataGridViewGaruesit.Columns["Bibo"].Width = 70;
            dataGridViewGaruesit.Columns["Bibo"].ReadOnly = true;
            dataGridViewGaruesit.Columns["Bibo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewGaruesit.Columns["Name"].Width = 210;
            dataGridViewGaruesit.Columns["Division"].Width = 145;
            dataGridViewGaruesit.Columns["Marke"].HeaderText = "Make";
            dataGridViewGaruesit.Columns["Marke"].Width = 175;
            dataGridViewGaruesit.Columns["Type"].Width = 170;
            dataGridViewGaruesit.Columns["Class"].Width = 145;
        }

        /// <summary>
        /// Bibo and Name are joined before the LIKE, so the search matches across both. Bibo 12 and
        /// Name "Ann" give "12Ann", which "2A" matches. An empty search gives '%%' and keeps every
        /// row whose Bibo and Name are not NULL; a NULL in either makes the joined value NULL and
        /// drops the row. div and klasa are LIKE patterns: "%" matches any division or class, and a
        /// plain name matches only that name. The adapter opens and closes the connection itself,
        /// and the using block disposes it.
        /// </summary>
        private static DataTable FillCompetitors(string kerko, string div, string Klasa)
        {
            using (var con = new SQLiteConnection())
            {
                con.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
                SQLiteCommand cmd = new SQLiteCommand(@"SELECT 
                                                                    ID_Competitor,
                                                                    Bibo, 
                                                                    Name,
                                                                    Marke,
                                                                    Type,
                                                                    Division,
                                                                    Class,
                                                                    ClassDescription
                                                                    FROM ((Competitors c
                                                                    Inner Join  Division d on c.ID_Division=d.ID_Division) 
                                                                    Inner Join  Class cl on c.ID_Class=cl.ID_Class)
                                                                    WHERE ([Bibo] || [Name] Like '%' || @kerko || '%') AND (([Division]) Like @div) AND (([Class]) Like @klasa)
                                                                    ORDER BY Division asc, Class asc, Bibo asc", con);
                cmd.Parameters.AddWithValue("@kerko", kerko);
                cmd.Parameters.AddWithValue("@div", div);
                cmd.Parameters.AddWithValue("@klasa", Klasa);
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private void comboBoxDivisioni_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGridViewCompetitors();
        }

        /// <summary>
        /// Filters use the display name in column 1 of the selected row, not the ID. If nothing is
        /// selected or the item is not a DataRowView, the cast or index throws and the catch falls
        /// back to "%", so the filter is dropped instead of failing.
        /// </summary>
        private void FillGridViewCompetitors()
        {
            string div;
            string Klasa;

            try
            {
                DataRowView rowDivision = (DataRowView)comboBoxDivisioni.SelectedItem;
                div = rowDivision[1].ToString();
                if (div == "All")
                {
                    div = "%";
                }
            }
            catch
            {
                div = "%";
            }

            try
            {
                DataRowView rowKlasa = (DataRowView)comboBoxClass.SelectedItem;
                Klasa = rowKlasa[1].ToString();
                if (Klasa == "All")
                {
                    Klasa = "%";
                }
            }
            catch
            {
                Klasa = "%";
            }

            // The count on the next line comes from a second run of the same query with the same
            // arguments. Columns are adjusted only after binding, because the grid creates them
            // from the bound table.
            dataGridViewGaruesit.DataSource = FillCompetitors(textBoxSearch.Text, div, Klasa);
            labelNumri.Text = FillCompetitors(textBoxSearch.Text, div, Klasa).Rows.Count.ToString();
            GridViewGaruesitUpdateColumns();
        }

        private void comboBoxClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGridViewCompetitors();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            FillGridViewCompetitors();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens FormDivision modally, then rebinds the combo so added or changed divisions appear.
        /// The button is created hidden in InitializeComponent.
        /// </summary>
        private void buttonAddDivision_Click(object sender, EventArgs e)
        {
            FormDivision divisioni = new FormDivision();
            divisioni.ShowDialog();
            comboBoxDivisioni.DataSource = fillComboBoxDivisioni();
            comboBoxDivisioni.DisplayMember = fillComboBoxDivisioni().Columns[1].ToString();
            comboBoxDivisioni.ValueMember = fillComboBoxDivisioni().Columns[0].ToString();
        }

        /// <summary>
        /// Opens FormClass modally, then rebinds the class combo to pick up its changes. This
        /// button is also created hidden.
        /// </summary>
        private void buttonAddClass_Click(object sender, EventArgs e)
        {
            FormClass klasa = new FormClass();
            klasa.ShowDialog();
            comboBoxClass.DataSource = fillComboBoxClass();
            comboBoxClass.DisplayMember = fillComboBoxClass().Columns[1].ToString();
            comboBoxClass.ValueMember = fillComboBoxClass().Columns[0].ToString();
        }

        /// <summary>
        /// Unlike FillGridViewCompetitors there is no fallback here: both combos need a selected
        /// row, or the cast throws. An empty search becomes "%", which FillCompetitors wraps to
        /// '%%%' and which matches as the empty string would.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                string kerko;
                if (textBoxSearch.Text == string.Empty)
                {
                    kerko = "%";
                }
                else
                {
                    kerko = textBoxSearch.Text;
                }

                string Klasa;
                DataRow row = ((DataRowView)comboBoxClass.SelectedItem).Row;
                Klasa = row["Class"].ToString();
                if (Klasa == "All")
                {
                    Klasa = "%";
                }

                string div;
                DataRow rowDivision = ((DataRowView)comboBoxDivisioni.SelectedItem).Row;
                div = rowDivision["Division"].ToString();
                if (div == "All")
                {
                    div = "%";
                }

                // The filtered table becomes a sheet named "Start List". The file is written and
                // opened only if the user confirms the save dialog, and the workbook is disposed
                // either way.
                wb.Worksheets.Add(FillCompetitors(kerko, div, Klasa), "Start List");
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                save.FileName = "Start List";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    wb.SaveAs(save.FileName);
                    Process.Start(save.FileName);
                }
            }
        }

        /// <summary>
        /// insert = true makes the dialog add a new competitor. The grid is refreshed after the
        /// dialog closes, whatever the outcome.
        /// </summary>
        private void buttonShto_Click(object sender, EventArgs e)
        {
            FormCompetitorsAdd equipi = new FormCompetitorsAdd();
            equipi.insert = true;
            equipi.ShowDialog();
            FillGridViewCompetitors();
        }

        /// <summary>
        /// The row comes from the first selected cell, and the ID goes to the static
        /// FormCompetitorsAdd.idCompetitor before the dialog is built, with insert = false for an
        /// update. Any exception, including none from an empty selection, shows the "Select
        /// Competitor!!" message.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int row = dataGridViewGaruesit.SelectedCells[0].RowIndex;
                string id = dataGridViewGaruesit.Rows[row].Cells["ID_Competitor"].Value.ToString();
                FormCompetitorsAdd.idCompetitor = id;
                FormCompetitorsAdd equipi = new FormCompetitorsAdd();
                equipi.insert = false;
                equipi.ShowDialog();
                FillGridViewCompetitors();
            }
            catch (Exception)
            {
                MessageBox.Show("Select Competitor!!", "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Cells[0] is ID_Competitor, the first column the query selects. The name is fetched only
        /// for the confirmation text. The delete itself uses a parameter, and the grid refreshes
        /// only after a confirmed delete.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int row = dataGridViewGaruesit.SelectedCells[0].RowIndex;
                string id = dataGridViewGaruesit.Rows[row].Cells[0].Value.ToString();
                string name = ClassAccessDbQueries.ExecuteScalar(string.Format(@"Select Name FROM Competitors WHERE ID_Competitor ={0}", id)).ToString();

                DialogResult dialogResult = MessageBox.Show("Confirm deletion of: " + name + "?", "Darg", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    List<SQLiteParameter> param = new List<SQLiteParameter>();
                    param.Add(new SQLiteParameter("@ID_Competitor", id));
                    ClassAccessDbQueries.ExecuteNonQuery("DELETE FROM Competitors Where ID_Competitor=@ID_Competitor", param);
                    FillGridViewCompetitors();
                }
            }
            catch (Exception s)
            {
                MessageBox.Show("Problems with Deletion!!! " + s.Message, "Drag", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// A double click on the grid runs the same path as the Edit button, including its message
        /// when no row is selected.
        /// </summary>
        private void dataGridViewGaruesit_DoubleClick(object sender, EventArgs e)
        {
            buttonEdit.PerformClick();
        }

        /// <summary>
        /// Builds the same filters as export, with the same need for a selected row in each combo,
        /// and passes the rows to FormReportCompetitors through static fields set before the report
        /// form is created.
        /// </summary>
        private void buttonPrintoListen_Click(object sender, EventArgs e)
        {
            string kerko;
            if (textBoxSearch.Text == string.Empty)
            {
                kerko = "%";
            }
            else
            {
                kerko = textBoxSearch.Text;
            }

            string Klasa;
            DataRow row = ((DataRowView)comboBoxClass.SelectedItem).Row;
            Klasa = row["Class"].ToString();
            if (Klasa == "All")
            {
                Klasa = "%";
            }

            string div;
            DataRow rowDivision = ((DataRowView)comboBoxDivisioni.SelectedItem).Row;
            div = rowDivision["Division"].ToString();
            if (div == "All")
            {
                div = "%";
            }

            DataTable listaGarusve = FillCompetitors(kerko, div, Klasa);

            FormReportCompetitors.dtListaGaruese = listaGarusve;

            // Title and race date are taken from the Titulli row with the largest ID_TITULLI. A
            // null result becomes an empty string, so the report still opens when that table is
            // empty.
            string sqlCmd = @"Select Titulli from Titulli where 
                                         id_titulli=(SELECT MAX(ID_TITULLI)
                                         FROM Titulli);";

            object titulli = ClassAccessDbQueries.ExecuteScalar(sqlCmd);
            if (titulli == null)
            { titulli = string.Empty; }
            FormReportCompetitors.titulli = titulli.ToString();
            string sqlCmd2 = @"Select DATA_GARES from Titulli where 
                                     id_titulli=(SELECT MAX(ID_TITULLI)
                                     FROM Titulli);";

            object dataGares = ClassAccessDbQueries.ExecuteScalar(sqlCmd2);
            if (dataGares == null)
            {
                dataGares = string.Empty;
            }

            FormReportCompetitors.dataGares = dataGares.ToString();
            FormReportCompetitors rtForm = new FormReportCompetitors();
            rtForm.ShowDialog();
        }

        /// <summary>
        /// Removes every competitor in the table, whatever the current search or combo filters
        /// show, and refreshes the grid after a confirmed delete.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to Delete All Competitors ?!", "Darg Race", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    ClassAccessDbQueries.ExecuteNonQuery("DELETE FROM Competitors");
                    FillGridViewCompetitors();
                }
            }
            catch (Exception s)
            {
                MessageBox.Show("Problems with Deletion!!! " + s.Message, "Drag Race", MessageBoxButtons.OK);
            }
        }

        #endregion Events

        /// <summary>
        /// Only .xls and .xlsx go on to ReadExcel and InsertToDatabase, and the grid is refreshed
        /// after the insert. Errors thrown on that path are shown in a plain message box.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            string fileExt = string.Empty;
            OpenFileDialog file = new OpenFileDialog();
            if (file.ShowDialog() == DialogResult.OK)
            {
                filePath = file.FileName;
                // Lower case, so a file ending in ".XLSX" is taken as well.
                fileExt = Path.GetExtension(filePath).ToLowerInvariant();
                if (fileExt.CompareTo(".xls") == 0 || fileExt.CompareTo(".xlsx") == 0)
                {
                    try
                    {
                        DataTable dtExcel = ReadExcel(filePath, fileExt);
                        InsertToDatabase(dtExcel);
                        FillGridViewCompetitors();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("Please choose .xls or .xlsx file only.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Reads only the sheet named Sheet1. .xls uses the Jet provider and anything else the ACE
        /// provider. A read failure is shown and leaves the table empty, so the import then inserts
        /// nothing.
        /// </summary>
        public DataTable ReadExcel(string fileName, string fileExt)
        {
            string conn = string.Empty;
            DataTable dtexcel = new DataTable();
            // .xls files use the Jet provider with Excel 8.0; any other extension, here only
            // .xlsx, uses ACE with Excel 12.0. With HDR=NO the columns come back as F1, F2 and so
            // on, and the first sheet row is data. IMEX=1 on the Jet string makes mixed-type
            // columns read as text.
            if (fileExt.CompareTo(".xls") == 0)
                conn = @"provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=NO;IMEX=1';";
            else
                conn = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties='Excel 12.0;HDR=NO';";
            using (OleDbConnection con = new OleDbConnection(conn))
            {
                try
                {
                    OleDbDataAdapter oleAdpt = new OleDbDataAdapter("select * from [Sheet1$]", con); //here we read data from sheet1  
                    oleAdpt.Fill(dtexcel); //fill excel data into dataTable  
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problems with reading the Excel file! " + ex.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // On a read failure the message has already been shown, and the empty table goes back
            // to the caller.
            return dtexcel;
        }

        /// <summary>
        /// Columns 0 to 3 are number, name, make and type, and every imported row gets division and
        /// class ID 1. The first row is skipped as the header: both connections use HDR=NO, so the
        /// headings arrive as data. A failing row shows a message and the loop goes on with the
        /// next one.
        /// </summary>
        private void InsertToDatabase(DataTable dt)
        {
            // i is 0 only for the first row, which skips the header. A sheet with a header and two
            // competitors inserts the second and third rows. A row with fewer than four columns
            // throws on ItemArray and only that row is reported.
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    if (i > 0)
                    {
                        string sqlCmd = "Insert INTO Competitors (Bibo, Name, Marke, Type, ID_Division, ID_Class) VALUES (@Number, @NameSurname, @Marke, @Type, 1, 1);";
                        List<SQLiteParameter> param = new List<SQLiteParameter>();
                        param.Add(new SQLiteParameter("@Number", dr.ItemArray[0]));
                        param.Add(new SQLiteParameter("@NameSurname", dr.ItemArray[1]));
                        param.Add(new SQLiteParameter("@Marke", dr.ItemArray[2]));
                        param.Add(new SQLiteParameter("@Type", dr.ItemArray[3]));
                        ClassAccessDbQueries.ExecuteNonQuery(sqlCmd, param);
                    }
                    i++;
                }
                catch (Exception s)
                {
                    // Every failure is reported as a duplicate number or competitor, with the
                    // underlying exception message appended.
                    MessageBox.Show("Number or Competitor exist in the database! " +  s.Message, "Drag", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Disposes components only when called from Dispose rather than a finalizer, then lets the
        /// Form base release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box and its controls, styles the grid for full-row selection with no
        /// user-added or deleted rows, wires each handler, and hooks Load so the combos fill when
        /// the form first shows.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCompetitors));
            groupBoxCompetitors = new GroupBox();
            buttonDeleteAll = new Button();
            buttonAddClass = new Button();
            buttonAddDivision = new Button();
            labelClass = new Label();
            comboBoxClass = new ComboBox();
            buttonExit = new Button();
            labelSearch = new Label();
            buttonExport = new Button();
            labelDivision = new Label();
            comboBoxDivisioni = new ComboBox();
            labelNumri = new Label();
            buttonPrintoListen = new Button();
            labelNumriGarusve = new Label();
            dataGridViewGaruesit = new DataGridView();
            buttonEdit = new Button();
            buttonDelete = new Button();
            textBoxSearch = new TextBox();
            buttonShto = new Button();
            buttonImport = new Button();
            groupBoxCompetitors.SuspendLayout();
            ((ISupportInitialize)dataGridViewGaruesit).BeginInit();
            SuspendLayout();
            // 
            // groupBoxCompetitors
            // 
            groupBoxCompetitors.BackColor = Color.FromArgb(232, 239, 247);
            groupBoxCompetitors.Controls.Add(buttonImport);
            groupBoxCompetitors.Controls.Add(buttonDeleteAll);
            groupBoxCompetitors.Controls.Add(buttonAddClass);
            groupBoxCompetitors.Controls.Add(buttonAddDivision);
            groupBoxCompetitors.Controls.Add(labelClass);
            groupBoxCompetitors.Controls.Add(comboBoxClass);
            groupBoxCompetitors.Controls.Add(buttonExit);
            groupBoxCompetitors.Controls.Add(labelSearch);
            groupBoxCompetitors.Controls.Add(buttonExport);
            groupBoxCompetitors.Controls.Add(labelDivision);
            groupBoxCompetitors.Controls.Add(comboBoxDivisioni);
            groupBoxCompetitors.Controls.Add(labelNumri);
            groupBoxCompetitors.Controls.Add(buttonPrintoListen);
            groupBoxCompetitors.Controls.Add(labelNumriGarusve);
            groupBoxCompetitors.Controls.Add(dataGridViewGaruesit);
            groupBoxCompetitors.Controls.Add(buttonEdit);
            groupBoxCompetitors.Controls.Add(buttonDelete);
            groupBoxCompetitors.Controls.Add(textBoxSearch);
            groupBoxCompetitors.Controls.Add(buttonShto);
            groupBoxCompetitors.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            groupBoxCompetitors.ForeColor = Color.FromArgb(0, 0, 192);
            groupBoxCompetitors.Location = new Point(12, 12);
            groupBoxCompetitors.Name = "groupBoxCompetitors";
            groupBoxCompetitors.Size = new Size(1169, 639);
            groupBoxCompetitors.TabIndex = 2;
            groupBoxCompetitors.TabStop = false;
            groupBoxCompetitors.Text = "Competitors";
            // 
            // buttonDeleteAll
            // 
            buttonDeleteAll.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDeleteAll.ForeColor = Color.Black;
            buttonDeleteAll.Location = new Point(1017, 194);
            buttonDeleteAll.Name = "buttonDeleteAll";
            buttonDeleteAll.Size = new Size(140, 63);
            buttonDeleteAll.TabIndex = 54;
            buttonDeleteAll.Text = " &Delete all Competitors!!!";
            buttonDeleteAll.UseVisualStyleBackColor = true;
            buttonDeleteAll.Click += new EventHandler(buttonDeleteAll_Click);
            // 
            // buttonAddClass
            // 
            buttonAddClass.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonAddClass.ForeColor = Color.FromArgb(0, 0, 192);
            buttonAddClass.Location = new Point(904, 0);
            buttonAddClass.Name = "buttonAddClass";
            buttonAddClass.Size = new Size(59, 34);
            buttonAddClass.TabIndex = 53;
            buttonAddClass.Text = "+";
            buttonAddClass.UseVisualStyleBackColor = true;
            buttonAddClass.Visible = false;
            buttonAddClass.Click += new EventHandler(buttonAddClass_Click);
            // 
            // buttonAddDivision
            // 
            buttonAddDivision.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonAddDivision.ForeColor = Color.FromArgb(0, 0, 192);
            buttonAddDivision.Location = new Point(839, 0);
            buttonAddDivision.Name = "buttonAddDivision";
            buttonAddDivision.Size = new Size(59, 34);
            buttonAddDivision.TabIndex = 52;
            buttonAddDivision.Text = "+";
            buttonAddDivision.UseVisualStyleBackColor = true;
            buttonAddDivision.Visible = false;
            buttonAddDivision.Click += new EventHandler(buttonAddDivision_Click);
            // 
            // labelClass
            // 
            labelClass.AutoSize = true;
            labelClass.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelClass.ForeColor = Color.FromArgb(0, 0, 192);
            labelClass.Location = new Point(584, 25);
            labelClass.Name = "labelClass";
            labelClass.Size = new Size(43, 17);
            labelClass.TabIndex = 51;
            labelClass.Text = "Class:";
            // 
            // comboBoxClass
            // 
            comboBoxClass.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxClass.FormattingEnabled = true;
            comboBoxClass.Location = new Point(584, 45);
            comboBoxClass.Name = "comboBoxClass";
            comboBoxClass.Size = new Size(196, 28);
            comboBoxClass.TabIndex = 50;
            comboBoxClass.SelectedIndexChanged += new EventHandler(comboBoxClass_SelectedIndexChanged);
            // 
            // buttonExit
            // 
            buttonExit.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonExit.ForeColor = Color.FromArgb(0, 0, 192);
            buttonExit.Location = new Point(1020, 599);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(140, 35);
            buttonExit.TabIndex = 49;
            buttonExit.Text = " &Exit";
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.Click += new EventHandler(buttonExit_Click);
            // 
            // labelSearch
            // 
            labelSearch.AutoSize = true;
            labelSearch.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSearch.ForeColor = Color.FromArgb(0, 0, 192);
            labelSearch.Location = new Point(6, 26);
            labelSearch.Name = "labelSearch";
            labelSearch.Size = new Size(183, 17);
            labelSearch.TabIndex = 48;
            labelSearch.Text = "Search by Name or Number:";
            // 
            // buttonExport
            // 
            buttonExport.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonExport.ForeColor = Color.FromArgb(0, 0, 192);
            buttonExport.Location = new Point(1020, 523);
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new Size(140, 35);
            buttonExport.TabIndex = 47;
            buttonExport.Text = " &Export";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // 
            // labelDivision
            // 
            labelDivision.AutoSize = true;
            labelDivision.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDivision.ForeColor = Color.FromArgb(0, 0, 192);
            labelDivision.Location = new Point(382, 25);
            labelDivision.Name = "labelDivision";
            labelDivision.Size = new Size(63, 17);
            labelDivision.TabIndex = 46;
            labelDivision.Text = "Division:";
            // 
            // comboBoxDivisioni
            // 
            comboBoxDivisioni.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxDivisioni.FormattingEnabled = true;
            comboBoxDivisioni.Location = new Point(386, 45);
            comboBoxDivisioni.Name = "comboBoxDivisioni";
            comboBoxDivisioni.Size = new Size(192, 28);
            comboBoxDivisioni.TabIndex = 1;
            comboBoxDivisioni.SelectedIndexChanged += new EventHandler(comboBoxDivisioni_SelectedIndexChanged);
            // 
            // labelNumri
            // 
            labelNumri.AutoSize = true;
            labelNumri.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNumri.ForeColor = Color.FromArgb(0, 0, 192);
            labelNumri.Location = new Point(929, 53);
            labelNumri.Name = "labelNumri";
            labelNumri.Size = new Size(23, 17);
            labelNumri.TabIndex = 44;
            labelNumri.Text = "Nr";
            // 
            // buttonPrintoListen
            // 
            buttonPrintoListen.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonPrintoListen.ForeColor = Color.FromArgb(0, 0, 192);
            buttonPrintoListen.Location = new Point(1020, 561);
            buttonPrintoListen.Name = "buttonPrintoListen";
            buttonPrintoListen.Size = new Size(140, 35);
            buttonPrintoListen.TabIndex = 4;
            buttonPrintoListen.Text = "&Print start list";
            buttonPrintoListen.UseVisualStyleBackColor = true;
            buttonPrintoListen.Click += new EventHandler(buttonPrintoListen_Click);
            // 
            // labelNumriGarusve
            // 
            labelNumriGarusve.AutoSize = true;
            labelNumriGarusve.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNumriGarusve.ForeColor = Color.FromArgb(0, 0, 192);
            labelNumriGarusve.Location = new Point(809, 53);
            labelNumriGarusve.Name = "labelNumriGarusve";
            labelNumriGarusve.Size = new Size(123, 17);
            labelNumriGarusve.TabIndex = 43;
            labelNumriGarusve.Text = "Number of Comp.:";
            // 
            // dataGridViewGaruesit
            // 
            dataGridViewGaruesit.AllowUserToAddRows = false;
            dataGridViewGaruesit.AllowUserToDeleteRows = false;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = Color.Black;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewGaruesit.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            dataGridViewGaruesit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            defaultStyle.ForeColor = Color.FromArgb(0, 0, 192);
            defaultStyle.SelectionBackColor = Color.White;
            defaultStyle.SelectionForeColor = Color.Black;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewGaruesit.DefaultCellStyle = defaultStyle;
            dataGridViewGaruesit.Location = new Point(6, 79);
            dataGridViewGaruesit.Name = "dataGridViewGaruesit";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Control;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewGaruesit.RowHeadersDefaultCellStyle = rowHeadersStyle;
            rowsStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rowsStyle.SelectionBackColor = Color.White;
            rowsStyle.SelectionForeColor = Color.Black;
            dataGridViewGaruesit.RowsDefaultCellStyle = rowsStyle;
            dataGridViewGaruesit.RowTemplate.DefaultCellStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewGaruesit.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            dataGridViewGaruesit.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.LightYellow;
            dataGridViewGaruesit.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Blue;
            dataGridViewGaruesit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewGaruesit.Size = new Size(1005, 555);
            dataGridViewGaruesit.TabIndex = 1;
            dataGridViewGaruesit.DoubleClick += new EventHandler(dataGridViewGaruesit_DoubleClick);
            // 
            // buttonEdit
            // 
            buttonEdit.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonEdit.ForeColor = Color.FromArgb(0, 0, 192);
            buttonEdit.Location = new Point(1017, 116);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(140, 35);
            buttonEdit.TabIndex = 3;
            buttonEdit.Text = "&Edit";
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += new EventHandler(buttonEdit_Click);
            // 
            // buttonDelete
            // 
            buttonDelete.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDelete.ForeColor = Color.FromArgb(0, 0, 192);
            buttonDelete.Location = new Point(1017, 153);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(140, 35);
            buttonDelete.TabIndex = 4;
            buttonDelete.Text = "&Delete";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // 
            // textBoxSearch
            // 
            textBoxSearch.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxSearch.Location = new Point(6, 46);
            textBoxSearch.Name = "textBoxSearch";
            textBoxSearch.Size = new Size(371, 27);
            textBoxSearch.TabIndex = 0;
            textBoxSearch.TextChanged += new EventHandler(textBoxSearch_TextChanged);
            // 
            // buttonShto
            // 
            buttonShto.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonShto.ForeColor = Color.FromArgb(0, 0, 192);
            buttonShto.Location = new Point(1017, 79);
            buttonShto.Name = "buttonShto";
            buttonShto.Size = new Size(140, 35);
            buttonShto.TabIndex = 2;
            buttonShto.Text = "&Add Competitor";
            buttonShto.UseVisualStyleBackColor = true;
            buttonShto.Click += new EventHandler(buttonShto_Click);
            // 
            // buttonImport
            // 
            buttonImport.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonImport.ForeColor = Color.FromArgb(0, 0, 192);
            buttonImport.Location = new Point(1020, 484);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new Size(140, 35);
            buttonImport.TabIndex = 55;
            buttonImport.Text = "&Import from Excel";
            buttonImport.UseVisualStyleBackColor = true;
            buttonImport.Click += new EventHandler(buttonImport_Click);
            // 
            // FormCompetitors
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(232, 239, 247);
            ClientSize = new Size(1184, 652);
            Controls.Add(groupBoxCompetitors);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormCompetitors";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Competitors";
            Load += new EventHandler(FormCompetitors_Load);
            groupBoxCompetitors.ResumeLayout(false);
            groupBoxCompetitors.PerformLayout();
            ((ISupportInitialize)dataGridViewGaruesit).EndInit();
            ResumeLayout(false);
        }
    }
}
