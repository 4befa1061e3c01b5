/*
 * Static helpers that export a DataTable to an Access or Excel file. Each opens the target, writes
 * the table, and closes the connection in finally, even when writing throws.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;

namespace paipu_seldarex
{
    class DatatableToAccOrExc
    {
        public static void ToAcc(string path, DataTable dt)
        {
            // When path does not exist, a template mdb from the application's sys\datamuban folder
            // is copied there first. An existing file is written into as it is.
            string acc = AppDomain.CurrentDomain.BaseDirectory + "sys\\datamuban\\acc.mdb";
            if (!File.Exists(path))
            {
                File.Copy(acc, path);
            }
            AccessDb ac = new AccessDb(path);
            try
            {
                ac.DtToAcc(dt);
            }
            finally
            {
                ac.Close();
            }
        }
        /// <summary>
        /// 把datatable里的数据写到excel里，第一行是字段名，比如查询语句是select 序号，名称 from 表   那写入excel的数据第一行就是序号、名称
        /// </summary>
        /// <param name="path"></param>
        /// <param name="dt"></param>
        public static void ToXls(string path, DataTable dt)
        {
            // The constructor opens the connection. If that throws, no try block has been entered
            // yet, so there is nothing to close.
            ExcelDb exc = new ExcelDb(path);
            try
            {
                exc.DtToXls(dt);
            }
            finally
            {
                exc.Close();
            }
        }
    }
}
