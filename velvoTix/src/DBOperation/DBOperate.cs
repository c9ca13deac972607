/*
 * Runs SQL text and reads Excel sheets into DataTables. Each database call opens its own
 * SqlConnection from GetConnectionString and disposes it before returning, so calls share neither
 * a connection nor a transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ExcelDataReader;

namespace velvoTix.DBOperation
{
    //数据库操作类
    public class DBOperate
    {
        //连接字符串, 与 FrmMainN.BuildConnectionString 相同
        public static string GetConnectionString()
        {
            // Pattern 0 picks the local SQLEXPRESS instance with Windows login; any other value
            // gives a SQL login with the configured server, user and password.
            if (ClsOverallVar.GetPattern() == 0)
                return "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
            return "database=" + ClsOverallVar.GetDBName() + ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
        }

        //执行查询, 返回数据表
        public static DataTable GetDataTableBySql(string sqlStr)
        {
            using (SqlConnection conn = new SqlConnection(GetConnectionString()))
            using (SqlDataAdapter da = new SqlDataAdapter(sqlStr, conn))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself.
                da.Fill(dt);
                return dt;
            }
        }

        //执行SQL语句
        public static void DoSqlString(string sqlStr)
        {
            using (SqlConnection conn = new SqlConnection(GetConnectionString()))
            using (SqlCommand cmd = new SqlCommand(sqlStr, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        //读取Excel工作表, 第一行为列名
        public static DataTable GetDataTableByExcel(string fileName, string sheetName)
        {
            // A trailing '$' is cut, so "Sheet1$" finds the sheet Sheet1.
            string sheet = sheetName.TrimEnd('$');
            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                do
                {
                    // continue in a do-while jumps to the condition, so a sheet with another name
                    // just moves on to the next result set.
                    if (reader.Name != sheet)
                        continue;
                    DataTable dt = new DataTable(sheet);
                    // An empty sheet gives a table with no columns.
                    if (!reader.Read())
                        return dt;
                    for (int i = 0; i < reader.FieldCount; i++)
                        dt.Columns.Add(Convert.ToString(reader.GetValue(i)) ?? ("F" + (i + 1)));
                    while (reader.Read())
                    {
                        DataRow row = dt.NewRow();
                        // Cells beyond the header's width are dropped, and nulls are stored as
                        // DBNull.
                        for (int i = 0; i < reader.FieldCount && i < dt.Columns.Count; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        dt.Rows.Add(row);
                    }
                    return dt;
                } while (reader.NextResult());
            }
            // Reached only when no sheet has the name.
            throw new ArgumentException("工作表不存在: " + sheetName);
        }
    }
}
