/*
 * Static helpers that run SQLite commands against the connection string named ConnectionString in
 * the application config. Each public overload builds an SQLiteCommand from text plus optional
 * parameters and passes it to a private worker that opens a fresh connection per call. The scalar
 * and non-query workers dispose the connection before returning, while the reader worker hands
 * ownership to the returned reader, so callers must close it. cmdSelect only builds a
 * parameterized command and leaves connecting to the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

namespace DragRace
{
    class ClassAccessDbQueries
    {

        /// <summary>
        /// One generator is shared by every RandomString call instead of a new one per call.
        /// </summary>
        private static Random random = new Random();

        #region sqlite
        public static object ExecuteScalar(string commandText)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            return ExecuteScalar(command);
        }

        public static object ExecuteScalar(string commandText, string parameterName, String parameterValue)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            // AddWithValue infers the parameter type from the string value; parameterName must
            // match a placeholder in commandText.
            command.Parameters.AddWithValue(parameterName, parameterValue);
            return ExecuteScalar(command);
        }

        public static object ExecuteScalar(string commandText, List<SQLiteParameter> commandParameters)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            // The blank line does not end the loop; its body is the single Add call below.
            foreach (SQLiteParameter parameter in commandParameters)

                command.Parameters.Add(parameter);

            return ExecuteScalar(command);
        }

        private static object ExecuteScalar(SQLiteCommand cmd)
        {
            object result;
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
                conn.Open();
                cmd.Connection = conn;

                // Yields the first column of the first row, or null when there are no rows; the
                // connection closes on leaving the using block, so only the plain value survives.
                result = cmd.ExecuteScalar();
            }
            return result;
        }

        public static SQLiteDataReader ExecuteReader(string commandText)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            return ExecuteReader(command);
        }

        public static SQLiteDataReader ExecuteReader(string commandText, string parameterName, String parameterValue)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            command.Parameters.AddWithValue(parameterName, parameterValue);
            return ExecuteReader(command);
        }

        /// <summary>
        /// The command has no connection yet; the caller must assign one before executing it.
        /// </summary>
        public static SQLiteCommand cmdSelect(string commandText, string parameterName, object parameterValue)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            command.Parameters.AddWithValue(parameterName, parameterValue);
            return command;
        }

        public static SQLiteCommand cmdSelect(string commandText, List<SQLiteParameter> commandParameters)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            foreach (SQLiteParameter parameter in commandParameters)

                command.Parameters.Add(parameter);

            return command;
        }

        private static SQLiteDataReader ExecuteReader(SQLiteCommand cmd)
        {
            SQLiteDataReader reader;
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            conn.Open();
            cmd.Connection = conn;

            try
            {
                // CloseConnection ties the connection to the reader, so disposing the reader
                // closes it; after return nothing else holds the connection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // No reader owns the connection yet, so it is closed here.
                conn.Dispose();
                throw;
            }
            return reader;
        }

        public static void ExecuteNonQuery(string commandText)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            ExecuteNonQuery(command);
        }

        public static void ExecuteNonQuery(string commandText, string parameterName, String parameterValue)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            command.Parameters.AddWithValue(parameterName, parameterValue);
            ExecuteNonQuery(command);
        }

        public static void ExecuteNonQuery(string commandText, List<SQLiteParameter> commandParameters)
        {
            SQLiteCommand command = new SQLiteCommand(commandText);
            foreach (SQLiteParameter parameter in commandParameters)

                command.Parameters.Add(parameter);

            ExecuteNonQuery(command);
        }

        private static void ExecuteNonQuery(SQLiteCommand cmd)
        {
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                conn.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
                conn.Open();
                cmd.Connection = conn;

                // The affected-row count is discarded.
                cmd.ExecuteNonQuery();
            }
        }

        public static string RandomString(int length)
        {
            // Each character is picked independently from 36 symbols, so length 3 could give
            // "Q7A"; length 0 gives an empty string and a negative length throws
            // ArgumentOutOfRangeException.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }
        #endregion
    }
}
