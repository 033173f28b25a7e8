// Stand-in for System.Data.OleDb and the Jet engine off Windows, where Mono's OleDb throws
// NotImplementedException. It holds only what src/ calls and hands the work to SQLite through
// Mono.Data.Sqlite: bAdr2011.mdb is here an SQLite file made from Baza/bAdr2011.sql.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer, Char }

    public class OleDbConnection
    {
        public string ConnectionString;
        internal SqliteConnection Sqlite;

        /// <summary>
        /// Opens the file that Data Source= names. A missing file is an error, as with Jet.
        /// </summary>
        public void Open()
        {
            Match m = Regex.Match(ConnectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase);
            Sqlite = new SqliteConnection("Data Source=" + m.Groups[1].Value + ";FailIfMissing=True");
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction tran)
        {
            Sqlite = tran;
        }

        public void Commit() { Sqlite.Commit(); }

        public void Rollback() { Sqlite.Rollback(); }
    }

    public class OleDbParameter
    {
        public object Value;
    }

    public class OleDbParameterCollection
    {
        internal List<KeyValuePair<string, OleDbParameter>> Items = new List<KeyValuePair<string, OleDbParameter>>();

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = Add(name, OleDbType.Char, 0, null);
            p.Value = value;
            return p;
        }

        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn)
        {
            OleDbParameter p = new OleDbParameter();
            Items.Add(new KeyValuePair<string, OleDbParameter>(name, p));
            return p;
        }

        public OleDbParameter this[string name]
        {
            get { return Items.Find(i => i.Key == name).Value; }
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection;
        public OleDbTransaction Transaction;
        public string CommandText;
        public CommandType CommandType = CommandType.Text;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        internal OleDbCommand(string sql, OleDbConnection connection)
        {
            CommandText = sql;
            Connection = connection;
        }

        /// <summary>
        /// Builds the SQLite command. As in OLE DB, parameters bind by position: each ? or @name
        /// of the text, outside quotes, takes the next parameter in Add order. Jet's
        /// "DELETE * FROM" becomes "DELETE FROM".
        /// </summary>
        internal SqliteCommand fSqlite()
        {
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            if (Transaction != null) cmd.Transaction = Transaction.Sqlite;
            string sql = Regex.Replace(CommandText, @"DELETE\s+\*\s+FROM", "DELETE FROM", RegexOptions.IgnoreCase);
            StringBuilder sb = new StringBuilder();
            int k = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int end = sql.IndexOf(c, i + 1);
                    if (end < 0) end = sql.Length - 1;
                    sb.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '?' || c == '@')
                {
                    if (c == '@')
                        while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_')) i++;
                    string name = "@p" + k;
                    cmd.Parameters.Add(new SqliteParameter(name, Parameters.Items[k].Value.Value));
                    sb.Append(name);
                    k++;
                }
                else sb.Append(c);
            }
            cmd.CommandText = sb.ToString();
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = fSqlite()) return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// SQLite gives an aggregate such as max(ID) as a 64-bit integer; Jet's Integer is 32-bit.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = fSqlite())
            {
                object o = cmd.ExecuteScalar();
                if (o is long) return (int)(long)o;
                return o;
            }
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand select;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            select = new OleDbCommand(sql, connection);
        }

        /// <summary>
        /// Columns declared INT in Baza/bAdr2011.sql come back as Int32, TEXT as String.
        /// </summary>
        public int Fill(DataTable table)
        {
            using (SqliteCommand cmd = select.fSqlite())
            using (SqliteDataAdapter a = new SqliteDataAdapter(cmd))
                return a.Fill(table);
        }
    }
}
