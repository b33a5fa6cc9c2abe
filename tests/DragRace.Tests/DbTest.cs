using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace DragRace.Tests
{
    /// <summary>
    /// Each test gets a new database; the main window creates the tables when it loads, as the
    /// program does. The working folder, where the program writes its XML files, stays from test
    /// to test: Mono's file dialog opens the folder that it used last and stops at one that is gone.
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        protected static readonly string dir = Path.Combine(Path.GetTempPath(), "DragRaceTests");
        private readonly string db = Path.Combine(dir, Guid.NewGuid().ToString("N"));
        private readonly string oldDirectory = Environment.CurrentDirectory;

        protected DbTest()
        {
            Directory.CreateDirectory(db);
            foreach (string written in Directory.GetFiles(dir, "*.xml"))
            {
                File.Delete(written);
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", db);
            Environment.CurrentDirectory = dir;
            ClassAccessDbQueries.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DragRace.sql")));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(db, true);
        }

        protected static void Sql(string sql, params object[] values)
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            for (int i = 0; i < values.Length; i++)
            {
                param.Add(new SQLiteParameter("@p" + i, values[i]));
            }
            ClassAccessDbQueries.ExecuteNonQuery(sql, param);
        }

        protected static DataTable Rows(string sql)
        {
            return ClassGetDataTable.dt(sql);
        }

        /// <summary>Division Pro; classes A and B; Ana (11) and Ben (22) in A, Cid (33) in B.</summary>
        protected static void SeedCompetitors()
        {
            Sql("INSERT INTO Division (Division, SortOrder) VALUES ('Pro', 1)");
            Sql("INSERT INTO Class (Class, ClassDescription, SortOrder) VALUES ('A', 'Class A', 1), ('B', 'Class B', 2)");
            Sql(@"INSERT INTO Competitors (Bibo, Name, Marke, Type, ID_Division, ID_Class) VALUES
                  (11, 'Ana', 'BMW', 'M3', 1, 1), (22, 'Ben', 'Audi', 'RS3', 1, 1), (33, 'Cid', 'VW', 'Golf', 1, 2)");
        }

        /// <summary>The state an import of Pro / all classes leaves: the pair and round 0.</summary>
        protected static void SeedImported()
        {
            SeedCompetitors();
            Sql("INSERT INTO DivisioniKlasa (Divisioni, Klasa) VALUES ('Pro', '%')");
            Sql(@"INSERT INTO ListaStartuese (Nr, Divisioni, Klasa, ID_Titulli, TT, Raundi) VALUES
                  (11, 'Pro', 'A', 1, '0.000', 0), (22, 'Pro', 'A', 1, '0.000', 0), (33, 'Pro', 'B', 1, '0.000', 0)");
        }

        protected static void WithMain(Action<FormMain> body, params Action<Form>[] answers)
        {
            Ui.Run(() =>
            {
                FormMain main = new FormMain();
                main.Show();
                body(main);
            }, answers);
        }
    }
}
