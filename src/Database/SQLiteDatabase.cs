using System.Data;
using System.Data.SQLite;

namespace BelriRix.Database
{
    /// <summary>
    /// One SQLite database file; every call opens its own connection and closes it again.
    /// </summary>
    public class SQLiteDatabase
    {
        private readonly string dbConnection;

        public SQLiteDatabase(string file)
        {
            // Times are stored and read back as UTC.
            dbConnection = new SQLiteConnectionStringBuilder { DataSource = file, DateTimeKind = System.DateTimeKind.Utc }.ToString();
        }

        public DataTable GetDataTable(string sql, params SQLiteParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand command = Command(cnn, sql, parameters))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            return dt;
        }

        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand command = Command(cnn, sql, parameters))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The first column of the first row as text; an empty string when there is none.
        /// </summary>
        public string ExecuteScalar(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection cnn = new SQLiteConnection(dbConnection))
            {
                cnn.Open();
                using (SQLiteCommand command = Command(cnn, sql, parameters))
                {
                    object value = command.ExecuteScalar();
                    return value == null ? "" : value.ToString();
                }
            }
        }

        private static SQLiteCommand Command(SQLiteConnection cnn, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
