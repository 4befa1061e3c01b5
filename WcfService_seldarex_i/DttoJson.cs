/*
 * Converts ADO.NET data to and from JSON with JavaScriptSerializer. A table becomes a JSON array
 * with one object per row, keyed by column name. DataSetToJson wraps each table's array in an
 * object keyed by table name, and Dr2Json reuses the table path for a single row. ToDataTable
 * reverses the table form and returns whatever it has built if an error stops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WcfService_seldarex_i
{
    public class DttoJson
    {
        public static string Dtb2Json(DataTable dtb)
        {
            System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            // The limit is raised so that large tables do not exceed the serializer's default
            // maximum length and throw.
            jss.MaxJsonLength = Int32.MaxValue;
            ArrayList dic = new ArrayList();
            foreach (DataRow drow in dtb.Rows)
            {
                Dictionary<string, object> drowDic = new Dictionary<string, object>();
                foreach (DataColumn dcol in dtb.Columns)
                {
                    drowDic.Add(dcol.ColumnName, drow[dcol.ColumnName]);
                }
                dic.Add(drowDic);
            }
            return jss.Serialize(dic);
        }

        public static string DataSetToJson(DataSet dataSet)
        {
            string json = "{";
            foreach (DataTable dt in dataSet.Tables)
            {
                json += "\"" + dt.TableName + "\":" + Dtb2Json(dt) + ",";
            }
            // Drops the comma after the last table, so an empty DataSet yields "{}".
            json = json.TrimEnd(',');
            return json + "}";
        }

        public static DataTable ToDataTable(string json)
        {
            DataTable dataTable = new DataTable();
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
                jss.MaxJsonLength = Int32.MaxValue;
                //转换json格式 
                ArrayList arrayList = jss.Deserialize<ArrayList>(json);
                //判断数据是否有 
                if (arrayList.Count > 0)
                {
                    // Each array element must deserialize as a dictionary; any other element
                    // throws, and the rows loaded so far are returned.
                    foreach (Dictionary<string, Object> dictionary in arrayList)
                    {
                        // An empty object stops the load and returns the rows read before it.
                        if (dictionary.Keys.Count<string>() == 0)
                        {
                            return dataTable;
                        }
                        //添加表头 
                        if (dataTable.Columns.Count == 0)
                        {
                            foreach (string key in dictionary.Keys)
                            {
                                // Column types come from the first object alone, with null mapped
                                // to string. A first row {"a":1,"b":null} makes an Int32 column a
                                // and a string column b. A later row with a key outside these
                                // columns throws and ends the load.
                                dataTable.Columns.Add(key, dictionary[key] == null ? typeof(string) : dictionary[key].GetType());

                            }
                        }

                        //创建新行 
                        var dataRow = dataTable.NewRow();

                        foreach (string key in dictionary.Keys)
                        {
                            dataRow[key] = dictionary[key];
                        }
                        dataTable.Rows.Add(dataRow); //加入行 
                    }

                }
            }
            catch (Exception)
            {

            }
            return dataTable;
        }

        public static string Dr2Json(DataRow dr)
        {
            // Clone copies only the schema, so the result is a one-element array such as
            // [{"id":5}].
            DataTable dt = dr.Table.Clone();
            dt.ImportRow(dr);
            return Dtb2Json(dt);
        }
    }
}
