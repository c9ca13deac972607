/*
 * Starts the application by filling ClsOverallVar from DataOperate.ini next to the executable,
 * then opening FrmMainN. Login returns an empty string on success; otherwise it returns a message,
 * which Main shows before exiting. Login stores the server settings before it runs the operator
 * query, and only then stores the operator, office and date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点: 读取 DataOperate.ini, 载入操作员和网点, 打开主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string error = Login(Application.StartupPath + "\\DataOperate.ini");
            if (error != "")
            {
                MessageBox.Show(error, "系统提示");
                return;
            }
            Application.Run(new FrmMainN());
        }

        /// <summary>
        /// 按设置文件填写 ClsOverallVar, 成功返回 "", 否则返回原因
        /// </summary>
        public static string Login(string iniFile)
        {
            if (!System.IO.File.Exists(iniFile))
                return "未找到设置文件 " + iniFile;
            ClsOperateIni ini = new ClsOperateIni(iniFile);
            int pattern;
            // A missing or non-numeric Pattern stops login here, before any server setting is
            // stored.
            if (!int.TryParse(ini.IniReadValue("DATA", "Pattern"), out pattern))
                return "设置文件中的连接方式 [DATA] Pattern 不正确";
            ClsOverallVar.SetPattern(pattern);
            ClsOverallVar.SetServerName(ini.IniReadValue("DATA", "IP"));
            ClsOverallVar.SetServerId(ini.IniReadValue("DATA", "ID"));
            ClsOverallVar.SetServerPwd(ini.IniReadValue("DATA", "PWD"));
            ClsOverallVar.SetDBName(ini.IniReadValue("DATA", "NAME"));
            // The Com and jsfs values are optional: a failed parse leaves 0.
            int.TryParse(ini.IniReadValue("Com", "mmqcom"), out ClsOverallVar.mmqcom);
            int.TryParse(ini.IniReadValue("Com", "ctkcom"), out ClsOverallVar.ctkcom);
            int jsfs;
            int.TryParse(ini.IniReadValue("Sys", "jsfs"), out jsfs);
            ClsOverallVar.setjsfs(jsfs);
            DataTable user;
            try
            {
                // Single quotes in the UserLogo value are doubled so the value stays inside the
                // SQL string literal.
                user = DBOperate.GetDataTableBySql("select u.userlogo,u.name,u.userlevel,o.officelogo,o.officeName,o.officecharacter from tbuser u,office o where u.officelogo=o.officelogo and u.userlogo='" + ini.IniReadValue("Sys", "UserLogo").Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                // Any exception from the query, such as an unreachable server, becomes the
                // returned message instead of propagating.
                return "无法连接数据库: " + ex.Message;
            }
            if (user.Rows.Count == 0)
                return "设置文件中的操作员 [Sys] UserLogo 不存在";
            // Only the first matching row is used.
            DataRow r = user.Rows[0];
            ClsOverallVar.UserRID = r["userlogo"].ToString();
            ClsOverallVar.SetUserName(r["name"].ToString());
            ClsOverallVar.SetUserID(r["userlogo"].ToString());
            ClsOverallVar.SetUserOfficelogo(r["officelogo"].ToString());
            ClsOverallVar.SetUserOfficeName(r["officeName"].ToString());
            ClsOverallVar.SetUserOfficeCharacter(r["officecharacter"].ToString());
            // The date read here is stored back through SetdateNow. It is also split into year,
            // month and day strings without padding, so month 3 becomes "3".
            DateTime now = ClsOverallVar.GetDateNow();
            ClsOverallVar.SetdateNow(now);
            ClsOverallVar.SetYear(now.Year.ToString());
            ClsOverallVar.SetMonth(now.Month.ToString());
            ClsOverallVar.SetDay(now.Day.ToString());
            return "";
        }
    }
}
