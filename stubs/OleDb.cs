// Stand-in for System.Data.OleDb (SQL Server through OLE DB, which Mono does not implement).
// It keeps the database named in the connection string (Database=NAME) as the SQLite file
// NAME.db beside the program, made from notes.sql there when it does not yet exist, and
// contacts no server. Parameters bind in order to the "?" marks, as OLE DB binds them.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(dir, Regex.Match(connectionString, @"Database=([^;]+)").Groups[1].Value.Trim() + ".db");
            bool isNew = !File.Exists(file);
            Sqlite = new SqliteConnection("Data Source=" + file);
            if (isNew)
            {
                Open();
                new OleDbCommand(File.ReadAllText(Path.Combine(dir, "notes.sql")), this).ExecuteNonQuery();
                Close();
            }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string name, object value)
        {
            Values.Add(value);
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        private SqliteCommand Prepare()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.Sqlite);
            foreach (object value in Parameters.Values)
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare())
                return cmd.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Prepare().ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows => reader.HasRows;
        public object this[string name] => reader[name];
        public bool Read() => reader.Read();
        public void Close() => reader.Close();
    }
}
