/*
 * Loads six reference tables from a Jet (Access) database file into one DataSet. Each table gets
 * an OleDbDataAdapter and a BindingSource so forms can bind to it. The constructor only stores the
 * folder, so fOpenBaz must run first: it creates the connection and the DataSet, opens the
 * connection and calls the six fInit methods, each of which creates its adapter, fills its table
 * and wraps it in a BindingSource. The connection stays open and is shared by every fill and
 * delete. The fReOpen methods refill a table in place, and the fDel methods delete by the current
 * row's ID, refill, then step the cursor back one row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AdrTestFree
{
    public class ClDataM
    {

        /// <summary>
        /// Built by fGetConStr from CurDir; fOpenBaz and fReOpenBaz rebuild it before assigning it
        /// to the connection.
        /// </summary>
        public string sConStr;// строка подключения
        /// <summary>
        /// Single connection opened by fOpenBaz and left open; every adapter and delete command
        /// runs on it, and the transactional deletes need it open to call BeginTransaction.
        /// </summary>
        public OleDbConnection oleDbConnect;
        /// <summary>
        /// Tables are named SpGr, SpGrUs, SpZnOp, SpSpecPol, SpPoyasn and SpLQ, and the fReOpen
        /// methods look them up by these names.
        /// </summary>
        public DataSet ds;//Для таблиц основной БД
        public OleDbDataAdapter adapterSpGr;//Для справочника опасных грузов (таблица ДОПОГ)
        /// <summary>
        /// Bound to the SpGr table; its Position marks the row that fDelCurGr deletes.
        /// </summary>
        public BindingSource bsSpGr;

        public OleDbDataAdapter adapterSpGrUs;//Для списка проверяемых грузов
        public BindingSource bsSpGrUs;
        public OleDbDataAdapter adapterSpZnOp;//Для справочника знаков опасности
        public BindingSource bsSpZnOp;
        public OleDbDataAdapter adapterSpSpecPol;//Для справочника специальных положений
        public BindingSource bsSpSpecPol;
        public OleDbDataAdapter adapterSpPoyasn;//Для справочника пояснений
        public BindingSource bsSpPoyasn;

        public OleDbDataAdapter adapterSpLQ;//Для справочника ограниченных и освобожденных количеств
        public BindingSource bsSpLQ;

        /// <summary>
        /// Folder of the database file; it is joined directly to the file name, so it must end with
        /// a path separator.
        /// </summary>
        public string CurDir;

        /// <summary>
        /// Only stores the folder; nothing is opened until fOpenBaz is called.
        /// </summary>
        public ClDataM(string sCurDir)
        {
            CurDir = sCurDir;
        }
        public void fGetConStr(string sCurDir)
        {
            // Example: sCurDir "C:\Data\" gives Data Source=C:\Data\bAdr2011.mdb; without the
            // trailing backslash the folder and file name run together.
            this.sConStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sCurDir + "bAdr2011.mdb";
        }
        public void fOpenBaz()
        {
            // A new connection and DataSet are created on every call, replacing the objects held
            // in the fields.
            this.oleDbConnect = new OleDbConnection();
            this.ds = new DataSet();
            try
            {
                this.fGetConStr(CurDir);
                this.oleDbConnect.ConnectionString = sConStr;

                this.oleDbConnect.Open();
                // Tables are added in a fixed order. Each init catches its own error and returns
                // null, and adding null throws, which ends the sequence in the general catch
                // below. The DataSet then holds only the tables added so far.
                this.ds.Tables.Add(fInitSpGr());
                this.ds.Tables.Add(fInitSpGrUs());
                this.ds.Tables.Add(fInitSpZnOp());
                this.ds.Tables.Add(fInitSpSpecPol());
                this.ds.Tables.Add(fInitSpPoyasn());
                this.ds.Tables.Add(fInitSpLQ());
            }
            catch (System.InvalidOperationException eioex)
            {
                // InvalidOperationException is caught before the general handler so it gets its
                // own message; any other failure, such as an OleDbException for a missing file,
                // goes to the next catch.
                MessageBox.Show("Соединение уже открыто" + eioex.Message,
                   "Ошибка",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    "Ошибка соединения с базой",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }//конец fOpenBaz
        public void fReOpenBaz(string sCurDir)
        {
            // Relies on fOpenBaz having run, since it reuses the existing connection and DataSet;
            // exceptions from Close and Open are not caught here and reach the caller.
            this.CurDir = sCurDir;
            this.fGetConStr(CurDir);
            // The connection is closed first because OleDbConnection only allows ConnectionString
            // to be changed while closed.
            this.oleDbConnect.Close();
            this.oleDbConnect.ConnectionString = sConStr;
            this.oleDbConnect.Open();
            // Each table is built only if it is missing, which happens when the first open failed
            // before that table was added. The existing tables and adapters are reused and
            // refilled below.
            if (!ds.Tables.Contains("SpGr")) this.ds.Tables.Add(fInitSpGr());
            if (!ds.Tables.Contains("SpGrUs")) this.ds.Tables.Add(fInitSpGrUs());
            if (!ds.Tables.Contains("SpZnOp")) this.ds.Tables.Add(fInitSpZnOp());
            if (!ds.Tables.Contains("SpSpecPol")) this.ds.Tables.Add(fInitSpSpecPol());
            if (!ds.Tables.Contains("SpPoyasn")) this.ds.Tables.Add(fInitSpPoyasn());
            if (!ds.Tables.Contains("SpLQ")) this.ds.Tables.Add(fInitSpLQ());
            // Refilling every table loads the rows of the newly opened file into the existing
            // DataTable objects, so BindingSources already bound to them keep working; -1 skips
            // the search by ID.
            this.fReOpenSpGr(-1);
            this.fReOpenSpGrUs(-1);
            this.fReOpenSpZnOp(-1);
            this.fReOpenSpSpecPol(-1);
            this.fReOpenSpPoyasn(-1);
            this.fReOpenSpLQ(-1);
        }
        /// <summary>
        /// Creates the SpGr adapter and BindingSource and returns the filled table. On failure it
        /// shows the error and returns null; if Fill is what threw, the adapter field is already
        /// replaced but bsSpGr is not.
        /// </summary>
        private DataTable fInitSpGr()
        {
            try
            {
                DataTable dataTable = new DataTable("SpGr");
                string SQL = "SELECT * FROM SpGr";
                this.adapterSpGr = new OleDbDataAdapter(SQL, this.oleDbConnect);
                // Invariant culture keeps the table's string comparisons, sorting and filtering
                // independent of the user's regional settings.
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                // Fill on a connection that is already open leaves it open.
                this.adapterSpGr.Fill(dataTable);
                this.bsSpGr = new BindingSource();
                this.bsSpGr.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }
        /// <summary>
        /// Deletes the row under bsSpGr in a transaction, refills SpGr and moves the cursor back
        /// one row.
        /// </summary>
        public void fDelCurGr()
        {
            int Id;
            string strSQL = "";

            int curPos;
            // The position is saved before the delete so the cursor can be placed relative to it
            // after the refill.
            curPos = bsSpGr.Position;

            OleDbCommand cmdTemp = new OleDbCommand();
            // BeginTransaction is outside the try, so a closed connection makes it throw to the
            // caller.
            OleDbTransaction oletran = this.oleDbConnect.BeginTransaction();

            cmdTemp.Connection = this.oleDbConnect;
            // OleDb requires a command on a connection with a pending transaction to be enlisted
            // in that transaction, otherwise ExecuteNonQuery throws.
            cmdTemp.Transaction = oletran;

            try
            {
                // The cast needs ID to be a 32-bit integer column. With no current row, Current is
                // null and the cast throws; the catch reports this and rolls back.
                Id = (int)((DataRowView)this.bsSpGr.Current).Row["ID"];

                strSQL = "DELETE * FROM SpGr WHERE ID=?";
                // OleDb binds ? placeholders by position, so @ID is only a label; parameters must
                // be added in the order of the placeholders.
                cmdTemp.Parameters.AddWithValue("@ID", Id);

                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                oletran.Commit();
                // The refill comes after Commit so that the bound table no longer shows the
                // deleted row.
                this.fReOpenSpGr(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
                try
                {
                    // Rollback can itself throw, so its failure gets its own message instead of
                    // escaping the method.
                    oletran.Rollback();
                }
                catch (Exception excRoll)
                {
                    MessageBox.Show(excRoll.Message,
                        "Ошибка отката удаления",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            // Runs whether or not the delete succeeded. Example: deleting at position 3 moves the
            // cursor to 2, while position 0 stays at 0.
            if (curPos > 0) curPos--;
            bsSpGr.Position = curPos;
        }

        /// <summary>
        /// Refills SpGr. An Id of -1 only refills; any other value moves the cursor to the row
        /// whose ID column equals it.
        /// </summary>
        public void fReOpenSpGr(int Id)
        {
            try
            {
                // The table is cleared first because Fill appends to a table without a primary
                // key, which would duplicate every row.
                this.ds.Tables["SpGr"].Clear();
                this.adapterSpGr.Fill(ds.Tables["SpGr"]);
                if (Id != -1)
                {
                    // Find returns -1 when no row has that ID.
                    this.bsSpGr.Position = this.bsSpGr.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as fInitSpGr for SpGrUs; fDelCurGrUs, fDelOllGrUs and fReOpenSpGrUs use the
        /// adapter and BindingSource it creates.
        /// </summary>
        private DataTable fInitSpGrUs()
        {
            try
            {
                DataTable dataTable = new DataTable("SpGrUs");
                string SQL = "SELECT * FROM SpGrUs";
                this.adapterSpGrUs = new OleDbDataAdapter(SQL, this.oleDbConnect);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                this.adapterSpGrUs.Fill(dataTable);
                this.bsSpGrUs = new BindingSource();
                this.bsSpGrUs.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }
        /// <summary>
        /// Same transactional delete and cursor step as fDelCurGr, applied to SpGrUs and bsSpGrUs.
        /// </summary>
        public void fDelCurGrUs()
        {
            int Id;
            string strSQL = "";

            int curPos;
            curPos = bsSpGrUs.Position;

            OleDbCommand cmdTemp = new OleDbCommand();
            OleDbTransaction oletran = this.oleDbConnect.BeginTransaction();

            cmdTemp.Connection = this.oleDbConnect;
            cmdTemp.Transaction = oletran;

            try
            {
                Id = (int)((DataRowView)this.bsSpGrUs.Current).Row["ID"];

                strSQL = "DELETE * FROM SpGrUs WHERE ID=?";
                cmdTemp.Parameters.AddWithValue("@ID", Id);

                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                oletran.Commit();
                this.fReOpenSpGrUs(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
                try
                {
                    oletran.Rollback();
                }
                catch (Exception excRoll)
                {
                    MessageBox.Show(excRoll.Message,
                        "Ошибка отката удаления",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            if (curPos > 0) curPos--;
            bsSpGrUs.Position = curPos;
        }
        /// <summary>
        /// Empties SpGrUs in one transaction and then refills the table, which is now empty. Unlike
        /// the single-row deletes, it does not set the cursor position afterwards.
        /// </summary>
        public void fDelOllGrUs()
        {
            string strSQL = "";

            OleDbCommand cmdTemp = new OleDbCommand();
            OleDbTransaction oletran = this.oleDbConnect.BeginTransaction();

            cmdTemp.Connection = this.oleDbConnect;
            cmdTemp.Transaction = oletran;

            try
            {
                // With no WHERE clause every row is removed, so no parameter is added.
                strSQL = "DELETE * FROM SpGrUs";
                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                oletran.Commit();
                this.fReOpenSpGrUs(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
                try
                {
                    oletran.Rollback();
                }
                catch (Exception excRoll)
                {
                    MessageBox.Show(excRoll.Message,
                        "Ошибка отката удаления",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same refill-and-find logic as fReOpenSpGr, for SpGrUs and bsSpGrUs.
        /// </summary>
        public void fReOpenSpGrUs(int Id)
        {
            try
            {
                this.ds.Tables["SpGrUs"].Clear();
                this.adapterSpGrUs.Fill(ds.Tables["SpGrUs"]);
                if (Id != -1)
                {
                    this.bsSpGrUs.Position = this.bsSpGrUs.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the SpZnOp table. This class has no delete method for it, so here it is only
        /// filled and refilled.
        /// </summary>
        private DataTable fInitSpZnOp()
        {
            try
            {
                DataTable dataTable = new DataTable("SpZnOp");
                string SQL = "SELECT * FROM SpZnOp";
                this.adapterSpZnOp = new OleDbDataAdapter(SQL, this.oleDbConnect);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                this.adapterSpZnOp.Fill(dataTable);
                this.bsSpZnOp = new BindingSource();
                this.bsSpZnOp.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Same refill-and-find logic as fReOpenSpGr, for SpZnOp and bsSpZnOp.
        /// </summary>
        public void fReOpenSpZnOp(int Id)
        {
            try
            {
                this.ds.Tables["SpZnOp"].Clear();
                this.adapterSpZnOp.Fill(ds.Tables["SpZnOp"]);
                if (Id != -1)
                {
                    this.bsSpZnOp.Position = this.bsSpZnOp.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as fInitSpGr, for SpSpecPol and bsSpSpecPol.
        /// </summary>
        private DataTable fInitSpSpecPol()
        {
            try
            {
                DataTable dataTable = new DataTable("SpSpecPol");
                string SQL = "SELECT * FROM SpSpecPol";
                this.adapterSpSpecPol = new OleDbDataAdapter(SQL, this.oleDbConnect);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                this.adapterSpSpecPol.Fill(dataTable);
                this.bsSpSpecPol = new BindingSource();
                this.bsSpSpecPol.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Same refill-and-find logic as fReOpenSpGr, for SpSpecPol.
        /// </summary>
        public void fReOpenSpSpecPol(int Id)
        {
            try
            {
                this.ds.Tables["SpSpecPol"].Clear();
                this.adapterSpSpecPol.Fill(ds.Tables["SpSpecPol"]);
                if (Id != -1)
                {
                    this.bsSpSpecPol.Position = this.bsSpSpecPol.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes the current SpSpecPol row without a transaction, so the DELETE takes effect as
        /// soon as ExecuteNonQuery returns and there is no rollback step. Cursor handling matches
        /// fDelCurGr.
        /// </summary>
        public void fDelCurSpecPol()
        {
            int Id;
            string strSQL = "";

            int curPos;
            curPos = bsSpSpecPol.Position;

            OleDbCommand cmdTemp = new OleDbCommand();

            cmdTemp.Connection = this.oleDbConnect;

            try
            {
                // As in fDelCurGr, an empty list or a non-integer ID makes this throw, and the
                // catch reports it.
                Id = (int)((DataRowView)this.bsSpSpecPol.Current).Row["ID"];

                strSQL = "DELETE * FROM SpSpecPol WHERE ID=?";
                cmdTemp.Parameters.AddWithValue("@ID", Id);

                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                this.fReOpenSpSpecPol(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            if (curPos > 0) curPos--;
            bsSpSpecPol.Position = curPos;
        }

        /// <summary>
        /// Same pattern as fInitSpGr, for SpPoyasn and bsSpPoyasn.
        /// </summary>
        private DataTable fInitSpPoyasn()
        {
            try
            {
                DataTable dataTable = new DataTable("SpPoyasn");
                string SQL = "SELECT * FROM SpPoyasn";
                this.adapterSpPoyasn = new OleDbDataAdapter(SQL, this.oleDbConnect);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                this.adapterSpPoyasn.Fill(dataTable);
                this.bsSpPoyasn = new BindingSource();
                this.bsSpPoyasn.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Same refill-and-find logic as fReOpenSpGr, for SpPoyasn.
        /// </summary>
        public void fReOpenSpPoyasn(int Id)
        {
            try
            {
                this.ds.Tables["SpPoyasn"].Clear();
                this.adapterSpPoyasn.Fill(ds.Tables["SpPoyasn"]);
                if (Id != -1)
                {
                    this.bsSpPoyasn.Position = this.bsSpPoyasn.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Non-transactional delete of the current SpPoyasn row, with the same steps as
        /// fDelCurSpecPol.
        /// </summary>
        public void fDelCurPoyazn()
        {
            int Id;
            string strSQL = "";

            int curPos;
            curPos = bsSpPoyasn.Position;

            OleDbCommand cmdTemp = new OleDbCommand();

            cmdTemp.Connection = this.oleDbConnect;

            try
            {
                Id = (int)((DataRowView)this.bsSpPoyasn.Current).Row["ID"];

                strSQL = "DELETE * FROM SpPoyasn WHERE ID=?";
                cmdTemp.Parameters.AddWithValue("@ID", Id);

                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                this.fReOpenSpPoyasn(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            if (curPos > 0) curPos--;
            bsSpPoyasn.Position = curPos;
        }

        /// <summary>
        /// Same pattern as fInitSpGr, for SpLQ and bsSpLQ.
        /// </summary>
        private DataTable fInitSpLQ()
        {
            try
            {
                DataTable dataTable = new DataTable("SpLQ");
                string SQL = "SELECT * FROM SpLQ";
                this.adapterSpLQ = new OleDbDataAdapter(SQL, this.oleDbConnect);
                dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                this.adapterSpLQ.Fill(dataTable);
                this.bsSpLQ = new BindingSource();
                this.bsSpLQ.DataSource = dataTable;
                return dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка соединения с базой",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            return null;
        }
        /// <summary>
        /// Same refill-and-find logic as fReOpenSpGr, for SpLQ.
        /// </summary>
        public void fReOpenSpLQ(int Id)
        {
            try
            {
                this.ds.Tables["SpLQ"].Clear();
                this.adapterSpLQ.Fill(ds.Tables["SpLQ"]);
                if (Id != -1)
                {
                    this.bsSpLQ.Position = this.bsSpLQ.Find("ID", Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                   "Ошибка открытья базы",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Non-transactional delete of the current SpLQ row, with the same steps as fDelCurSpecPol.
        /// </summary>
        public void fDelCurLQ()
        {
            int Id;
            string strSQL = "";

            int curPos;
            curPos = bsSpLQ.Position;

            OleDbCommand cmdTemp = new OleDbCommand();

            cmdTemp.Connection = this.oleDbConnect;

            try
            {
                Id = (int)((DataRowView)this.bsSpLQ.Current).Row["ID"];

                strSQL = "DELETE * FROM SpLQ WHERE ID=?";
                cmdTemp.Parameters.AddWithValue("@ID", Id);

                cmdTemp.CommandText = strSQL;
                cmdTemp.ExecuteNonQuery();
                this.fReOpenSpLQ(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                 "Ошибка удаления",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
            // Example: with three rows and the cursor on the last one (position 2), the cursor
            // moves to 1, which after the refill is again the last row.
            if (curPos > 0) curPos--;
            bsSpLQ.Position = curPos;
        }
    }
}
