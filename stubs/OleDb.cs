// Stand-in for System.Data.OleDb, whose Jet/ACE Excel providers are Windows components (Mono
// throws NotImplementedException). Compiled only off Windows (see DragRace.csproj). It holds only
// what FormCompetitors.ReadExcel calls and reads the workbook named by Data Source with ClosedXML:
// the sheet named in [Sheet$]; HDR=NO gives columns F1..Fn with every row as data, otherwise the
// first row names the columns. Numbers come as double, text as string, empty cells as DBNull.
using System.Data.Common;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal string ConnectionString { get; }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection selectConnection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnection = selectConnection;
        }

        public int Fill(DataTable dataTable)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = selectConnection.ConnectionString;
            bool header = !(builder.TryGetValue("Extended Properties", out object properties)
                && Regex.IsMatch(properties.ToString(), @"HDR\s*=\s*NO", RegexOptions.IgnoreCase));
            string sheet = Regex.Match(selectCommandText, @"\[(.+)\$\]").Groups[1].Value;
            using (XLWorkbook workbook = new XLWorkbook(builder["Data Source"].ToString()))
            {
                IXLRange range = workbook.Worksheet(sheet).RangeUsed();
                if (range == null)
                {
                    return 0;
                }
                for (int c = 1; c <= range.ColumnCount(); c++)
                {
                    string name = header ? range.Cell(1, c).GetString() : string.Empty;
                    dataTable.Columns.Add(name.Length > 0 ? name : "F" + c, typeof(object));
                }
                int rows = 0;
                for (int r = header ? 2 : 1; r <= range.RowCount(); r++)
                {
                    object[] values = new object[range.ColumnCount()];
                    for (int c = 1; c <= values.Length; c++)
                    {
                        IXLCell cell = range.Cell(r, c);
                        values[c - 1] = cell.IsEmpty() ? DBNull.Value
                            : cell.DataType == XLDataType.Number ? (object)cell.GetDouble() : cell.GetString();
                    }
                    dataTable.Rows.Add(values);
                    rows++;
                }
                return rows;
            }
        }
    }
}
