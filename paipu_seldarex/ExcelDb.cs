/*
 * Wraps one OleDbConnection to an Excel workbook for queries, commands and exporting a DataTable.
 * The constructor tries the Jet 4.0 provider first and then ACE 12.0. The connection stays open
 * until Close is called. DtToXls builds a CREATE TABLE from the DataTable's columns and runs it.
 * It then uses a data adapter and a command builder to insert every row of the caller's table.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace paipu_seldarex
{
    class ExcelDb
    {
        OleDbConnection conn;
        OleDbDataAdapter adapter;
           public  ExcelDb(string path)
           {
               string constr;
               try
               {
                   // Any exception from the Jet attempt, such as a missing provider or an
                   // unsupported file, falls through to the ACE provider.
                   constr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=Excel 8.0;";
                   conn = new OleDbConnection(constr);
                   conn.Open();
               }
               catch (Exception)
               {
                   try
                   {
                       // HDR=Yes makes the first sheet row the column names.
                       constr = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties='Excel 12.0;HDR=Yes;IMEX=0;'";
                       conn = new OleDbConnection(constr);
                       conn.Open();
                   }
                   catch (Exception)
                   {

                       // If ACE also fails, its exception propagates and no ExcelDb is created.
                       throw;
                   }
               }

           }
        public void Close()
        {
            conn.Close();
        }
        public DataTable GetTableNames
        {
            get
            {
                // For Excel sources, each worksheet and named range appears as a row of this
                // schema table.
                return conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            }
        }
        public DataTable SelectToDataTable(string SQL)
        {
            // The adapter field is replaced on every call.
            adapter = new OleDbDataAdapter();
            OleDbCommand comm = new OleDbCommand(SQL, conn);
            adapter.SelectCommand = comm;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        public bool ExecuteSQLNonquery(string SQL)
        {
            OleDbCommand comm = new OleDbCommand(SQL, conn);
            try
            {
                // Success returns true. Any failure is thrown again as a new Exception whose
                // message prefixes the provider's message.
                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("执行SQL命令操作excel时候：" + ex.Message);
            }
          
        }
        /// <summary>
        /// 把datatable里的数据写到excel里，第一行是字段名，比如查询语句是select 序号，名称 from 表   那写入excel的数据第一行就是序号、名称
        /// </summary>
        /// <param name="dt"></param>
         public void DtToXls( DataTable dt)
        {
            // The DataTable's TableName becomes the table name created in the workbook.
            string table = dt.TableName;
            string sql = "Create TABLE [" + table + "](";
            string Feildnames=string.Empty;
            string Feildnamess=string.Empty;

            DataTable dts = new DataTable();
            // Type mapping: String goes to memo, DateTime to datetime, and decimal, double or
            // float to double. Every other type, such as bool or long, goes to int. For example,
            // columns 序号 (int) and 名称 (string) in table T give "Create TABLE [T]([序号] int
            // null,[名称] memo null)".
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType.ToString() == "System.String")
                {
                    // Caption is used as the column name. DataColumn.Caption returns ColumnName
                    // when no caption is set.
                    sql = sql + "[" + dt.Columns[i].Caption + "] memo null";
                }
                else if (dt.Columns[i].DataType == typeof(DateTime))
                {
                    sql = sql + "[" + dt.Columns[i].Caption + "] datetime null";
                }
                else if (dt.Columns[i].DataType == typeof(decimal) || dt.Columns[i].DataType == typeof(double) || dt.Columns[i].DataType == typeof(float))
                {
                    sql = sql + "[" + dt.Columns[i].Caption + "] double null";
                }
                else
                {
                    sql = sql + "[" + dt.Columns[i].Caption + "] int null";
                }
                 
                   Feildnames=Feildnames+"["+dt.Columns[i].Caption+"]";
                   Feildnamess = Feildnamess + "@" + dt.Columns[i].Caption;


                // Separators are added only between columns, so none follows the last one.
                if (i < dt.Columns.Count - 1)
                {
                    Feildnamess += ",";
                    Feildnames += ",";
                    sql += ",";
                }
                System.Console.WriteLine("字段名{0} 类型为{1}", dt.Columns[i].Caption, dt.Columns[i].DataType);
            }
            sql = sql + ")";
     
                if (ExecuteSQLNonquery(sql))
                {

                    System.Console.WriteLine("建表成功");
                }
                else
                {
                    System.Console.WriteLine("建表失败");
                }
                System.Console.WriteLine("共有记录：" + dt.Rows.Count.ToString());
 
            // Selecting from the newly created, empty table gives the command builder a SELECT
            // from which it can derive an INSERT.
            OleDbDataAdapter da = new OleDbDataAdapter("select * from [" + table + "]", conn);
            da.AcceptChangesDuringFill = false;
            da.Fill(dts); //这个dts,是虚表，dts的架构其实就是你excel的表不包括数据，只表头，结构
            // The bracket quotes let column names containing spaces or CJK characters appear in
            // the generated SQL.
            OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            // From here on the caller's own table is used, so its rows' RowState values are
            // changed in place.
            dts = dt;
            // Only Unchanged rows are switched; rows that are already Added are inserted as they
            // are.
            foreach (DataRow dr in dts.Rows)
            {
                //查询填来的行是Unchanged，Update只写入Added的行
                if (dr.RowState == DataRowState.Unchanged) dr.SetAdded();
            }
            // Each Added row is sent as one INSERT. Successful rows are accepted afterwards, which
            // leaves the caller's rows Unchanged.
            da.Update(dts); //到这里，就把excel构建完成了
        }
    }
}
