/*
 * Static helpers for permissions, business dates, parent account names, document numbers, queued
 * text messages, combo boxes and Temp.Ini values. The database helpers build SQL text with single
 * quotes doubled inside each literal and run it through DBOperate; the date helpers only do
 * calendar arithmetic.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //公共数据处理类, 在线升级程序同样使用
    public class ClsDataContact
    {
        //当前用户是否拥有权限码
        public static bool getQX(string code)
        {
            return DBOperate.GetDataTableBySql("select qxcode from userqx where userlogo='" + ClsOverallVar.UserRID.Replace("'", "''")
                + "' and qxcode='" + code.Replace("'", "''") + "'").Rows.Count > 0;
        }

        //前一天
        public static DateTime GetDayDel(DateTime d)
        {
            return d.Date.AddDays(-1);
        }

        //两个日期间隔的天数
        public static int dateDiff(DateTime dStart, DateTime dEnd)
        {
            // Time of day is dropped, so 23:59 to 00:01 the next day counts as 1, and an earlier
            // end gives a negative count.
            return (dEnd.Date - dStart.Date).Days;
        }

        //业务期间内的日期
        public static DateTime getOKDate(string sYear, string sMonth, string sDay)
        {
            return new DateTime(int.Parse(sYear), int.Parse(sMonth), int.Parse(sDay));
        }

        //当月最后一天
        public static DateTime LastDayOfMonth(DateTime d)
        {
            // First of the month plus one month minus one day, so February gives 28 or 29; the
            // time is dropped.
            return new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1);
        }

        //日期加若干月
        public static DateTime ShowDate(string sYear, string sMonth, string sDay, int months)
        {
            // AddMonths keeps the day where it exists and otherwise takes the month's last day, so
            // the 31st plus one month lands on the 30th of a 30-day month.
            return getOKDate(sYear, sMonth, sDay).AddMonths(months);
        }

        //上级科目名称, 逐级以"-"连接, 放在科目名称之前
        public static string getHACName(string hac)
        {
            string s = "";
            // Walks up at most 10 levels and stops at an empty or "0" HAC or at an unknown AClogo.
            // Each parent goes in front, so "2", whose row is 股金 with HAC 0, gives "股金-".
            for (int i = 0; i < 10 && hac != "" && hac != "0"; i++)
            {
                DataTable dt = DBOperate.GetDataTableBySql("select ACName,HAC from ACCT where AClogo='" + hac.Replace("'", "''") + "'");
                if (dt.Rows.Count == 0)
                    break;
                s = dt.Rows[0]["ACName"] + "-" + s;
                hac = dt.Rows[0]["HAC"].ToString();
            }
            return s;
        }

        //下拉框所选项目的编码 ("编码|名称")
        public static string getCombobox(ComboBox cb)
        {
            // The text before the first '|', or the whole text when there is none.
            return cb.Text.Split('|')[0];
        }

        //下拉列表宽度适应最长的项目
        public static void AutoSizeComboBoxItem(ToolStripComboBox cb)
        {
            int width = cb.DropDownWidth;
            foreach (object o in cb.Items)
                width = Math.Max(width, TextRenderer.MeasureText(o.ToString(), cb.Font).Width + SystemInformation.VerticalScrollBarWidth);
            cb.DropDownWidth = width;
        }

        //新单据号: 前缀 + 日期 + 四位流水号, 由 maxnum 保留
        public static string getId(string prefix)
        {
            string head = prefix + ClsOverallVar.GetDateNow().ToString("yyyyMMdd");
            // The head must be followed by exactly four characters; the highest match plus one is
            // used, else 1, so head0041 gives head0042.
            DataTable dt = DBOperate.GetDataTableBySql("select max(ordermax) from maxnum where ordermax like '" + head.Replace("'", "''") + "____'");
            int n = 1;
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                n = int.Parse(dt.Rows[0][0].ToString().Substring(head.Length)) + 1;
            return head + n.ToString("0000");
        }

        //储户手机短信排队
        public static void InsMoblie(string creditoperationID, string kind)
        {
            // Inserts one row per matching creditVouch and dealinguser pair, with kind followed by
            // the credit ID as the text; no match inserts nothing.
            DBOperate.DoSqlString("insert into mobilemsg(mobile,msg,sendtime,state) select d.phone,'" + kind.Replace("'", "''") + "'+c.creditoperationID,getdate(),0 from creditVouch c,dealinguser d where c.dealinglogo=d.dealuserlogo and c.creditoperationID='" + creditoperationID.Replace("'", "''") + "'");
        }

        //Temp.Ini 中 [DATA] 的值以 Base64(UTF-8) 保存
        public static string decode(string s)
        {
            // FromBase64String throws FormatException on text that is not Base64.
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }
    }
}
