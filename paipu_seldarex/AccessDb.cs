/*
 * Wraps one open OleDb connection to an Access file: the constructor opens it, the query methods
 * run SQL on it, and Close ends it. DtToAcc creates a table from a DataTable's columns and then
 * inserts its rows through a command builder. InsertOle writes one binary value as a new row.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace paipu_seldarex
{
    class AccessDb
    {
        OleDbConnection conn;
        /// <summary>
        /// Tries the Jet 4.0 provider first and falls back to ACE 12.0 on any failure; if ACE also
        /// fails, that exception reaches the caller.
        /// </summary>
        public AccessDb(string path)
        {
            // 连接串由OleDbConnectionStringBuilder生成：没有OleDb时它先失败，不会留下未构造完的连接对象
            try
            {
                conn = new OleDbConnection(new OleDbConnectionStringBuilder { Provider = "Microsoft.Jet.OLEDB.4.0", DataSource = path }.ConnectionString);
                conn.Open();
            }
            catch (Exception)
            {
                conn = new OleDbConnection(new OleDbConnectionStringBuilder { Provider = "Microsoft.ACE.OLEDB.12.0", DataSource = path }.ConnectionString);
                conn.Open();
            }
        }
        public void Close()
        {
            conn.Close();
        }
        public DataTable SelectToDataTable(string SQL)
        {
            // The connection is already open, so Fill uses it and leaves it open.
            OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(SQL, conn));
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Never returns false: a failure throws a new Exception whose message is the prefix
        /// followed by the original message.
        /// </summary>
        public bool ExecuteSQLNonquery(string SQL)
        {
            OleDbCommand comm = new OleDbCommand(SQL, conn);
            try
            {
                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("执行SQL命令操作access时候：" + ex.Message);
            }
        }
        /// <summary>
        /// 以dt.TableName建表并写入dt的数据
        /// </summary>
        public void DtToAcc(DataTable dt)
        {
            string sql = "Create TABLE [" + dt.TableName + "](";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                Type t = dt.Columns[i].DataType;
                // Column names come from Caption; string maps to memo, DateTime to datetime, and
                // decimal, double and float to double, while any other type becomes int, and every
                // column allows null.
                sql += "[" + dt.Columns[i].Caption + "] " + (t == typeof(string) ? "memo" : t == typeof(DateTime) ? "datetime"
                    : t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? "double" : "int") + " null";
                if (i < dt.Columns.Count - 1) sql += ",";
            }
            ExecuteSQLNonquery(sql + ")");
            // select * lets the command builder derive its insert command from the new table's
            // schema.
            OleDbDataAdapter da = new OleDbDataAdapter("select * from [" + dt.TableName + "]", conn);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
            // Brackets make the builder quote table and column names, so names with spaces or
            // reserved words still work.
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            foreach (DataRow dr in dt.Rows)
            {
                // Update inserts only rows in the Added state, so rows already accepted, for
                // example after Fill or AcceptChanges, would otherwise be skipped.
                if (dr.RowState == DataRowState.Unchanged) dr.SetAdded();
            }
            da.Update(dt);
        }
        /// <summary>
        /// 把字节作为一行OLE对象写入表
        /// </summary>
        public void InsertOle(string table, string field, byte[] bts)
        {
            OleDbCommand comm = new OleDbCommand("insert into [" + table + "]([" + field + "]) values (?)", conn);
            // OleDb binds parameters by position to the ? marker, so the parameter name is
            // informational only.
            comm.Parameters.Add("@" + field, OleDbType.LongVarBinary).Value = bts;
            comm.ExecuteNonQuery();
        }
    }
}
