using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace 在线升级
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            try
            {
                readDBInfo();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
                return;
            }
            timer1.Enabled = true;
        }
        public static string strServerName;
        public static string strServerPwd;
        public static string strServerId;
        public static string strDBName;
        public static string strVersion;
        public static string strProcedures;
        public static string strprogramName;
        public static int    intPattern;
        /// <summary>
        /// 读取INI ini文件
        /// </summary>
        public static void readDBInfo()
        {

            //服务器地址，数据库名
            string filepath = Application.StartupPath + "\\DataOperate.ini";
            if (System.IO.File.Exists(filepath))
            {
                ClsOperateIni iniOper;
                iniOper = new ClsOperateIni(filepath);
                strVersion = iniOper.IniReadValue("Type", "Version");
                strProcedures = iniOper.IniReadValue("Type", "Procedures");
                strprogramName = iniOper.IniReadValue("Sys", "Name");
            }
            string filepath1 = Environment.SystemDirectory + "\\Temp.Ini";
            if (System.IO.File.Exists(filepath1))
            {
                ClsOperateIni iniOper;
                iniOper = new ClsOperateIni(filepath1);
                strServerName = ClsDataContact.decode(iniOper.IniReadValue("DATA", "IP"));
                strServerId = ClsDataContact.decode(iniOper.IniReadValue("DATA", "ID"));
                strServerPwd = ClsDataContact.decode(iniOper.IniReadValue("DATA", "PWD"));
                strDBName = ClsDataContact.decode(iniOper.IniReadValue("DATA", "NAME"));
                intPattern = int.Parse(ClsDataContact.decode(iniOper.IniReadValue("DATA", "Pattern")));
            }
        }


        public static System.Data.DataTable GetDataTableBySql(string sqlStr)
        {
            string str;
            if (intPattern == 0)
                str = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog=" + strDBName;
            else
                str = "database=" + strDBName + ";Server=" + strServerName + ";uid=" + strServerId + "; pwd=" + strServerPwd + ";Connect Timeout=300000";
            System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(str);
            Conn.Open();
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(sqlStr, Conn);
            da.SelectCommand.CommandTimeout = 5000000;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                da.Fill(ds);
            }
            finally
            {
                Conn.Close();
            }
            return ds.Tables[0];
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Enabled = false;
                //关闭应用程序进程
                Process[] AP;
                AP = Process.GetProcesses();
                for (int i = 0; i < AP.Length; i++)
                {
                    try
                    {
                        if (AP[i].ProcessName == strprogramName)
                        {
                            AP[i].Kill();
                            AP[i].WaitForExit();
                        }
                    }
                    catch (InvalidOperationException) { }
                }

                //连接数据链接
                DataTable dt = GetDataTableBySql("select * from ProceduresInfo where " +
                                                 "Procedures='" + (strProcedures ?? "").Replace("'", "''") + "'");
                string strproceduresName = dt.Rows[0]["Procedures"].ToString();
                string strVersion = dt.Rows[0]["Version"].ToString();
                string strFileName = dt.Rows[0]["FileName"].ToString();
                string strFilePath = GetPathInStartupFolder(strFileName);

                //拷贝升级程序
                lblLoginInfo.Text = "升级程序文件下载中...";
                lblLoginInfo.Refresh();
                if (LoadDataFromDatabase(strFilePath, strproceduresName))
                {
                    UnZipFloClass UnZipFloObj = new UnZipFloClass();
                    UnZipFloObj.unZipFile(strFilePath, Application.StartupPath);
                    System.IO.File.Delete(strFilePath);
                    //修改DataOperate.ini中的版本号
                    ClsOperateIni iniOper;
                    iniOper = new ClsOperateIni(Application.StartupPath + "\\DataOperate.ini");
                    iniOper.IniWriteValue("Type", "Version", strVersion);
                    MessageBox.Show("升级成功,软件版本号:" + strVersion);
                    Process.Start(Path.Combine(Application.StartupPath, strprogramName));
                    this.Close();
                }
                else
                {
                    MessageBox.Show("下载失败");
                    Process.Start(Path.Combine(Application.StartupPath, strprogramName));
                    this.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
                lblLoginInfo.Refresh();
                Process.Start(Path.Combine(Application.StartupPath, strprogramName));
               this.Close();
            }
           
        }

        private static string GetPathInStartupFolder(string fileName)
        {
            string basePath = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(basePath + fileName);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || fullPath.Length == basePath.Length)
            {
                throw new InvalidDataException("无效的升级文件名:" + fileName);
            }
            return fullPath;
        }

        public static bool LoadDataFromDatabase(string FilePath, string s_FileID)
        {


            try
            {
                if (!System.IO.File.Exists(FilePath))
                {
                    System.IO.File.Delete(FilePath);
                }
                string connStr;
                if (intPattern == 0)
                    connStr = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog=" + strDBName;
                else
                    connStr = "database=" + strDBName + ";Server=" + strServerName + ";uid=" + strServerId + "; pwd=" + strServerPwd + ";Connect Timeout=300000";
                System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(connStr);
                Conn.Open();
                System.Data.SqlClient.SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandTimeout = 50000000;
                Cmd.CommandText = "Select OnLineFile From ProceduresInfo Where Procedures=@Procedures";
                Cmd.Parameters.AddWithValue("@Procedures", s_FileID ?? "");
                Cmd.CommandType = System.Data.CommandType.Text;
                System.Data.SqlClient.SqlDataReader DR = Cmd.ExecuteReader();
                DR.Read();

                if (!DR.HasRows)
                {
                    DR.Close();
                    Conn.Close();
                    return false;
                }
                byte[] FileData = new byte[System.Convert.ToInt32(DR.GetBytes(0, 0, null, 0, Int32.MaxValue))];

                DR.GetBytes(0, 0, FileData, 0, FileData.Length);
                DR.Close();
                Conn.Close();
                System.IO.FileStream Fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Create);

                Fs.Write(FileData, 0, FileData.Length);

                Fs.Close();

                return true;
            }
            catch 
            {
                return  false;
            }

        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Process.Start(Path.Combine(Application.StartupPath, strprogramName));
                this.Close();
            }
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string filepath1 = Environment.SystemDirectory + "\\Temp.Ini";
            if (System.IO.File.Exists(filepath1))
            {
                 System.IO.File.Delete(filepath1);
            }
        }
    }
}
