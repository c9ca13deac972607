/*
 * Provides the main MDI form's menu actions: opening the sales order window, opening the ware-sale
 * dialog for a depositor, and posting monthly interest for the savings accounts of the user's
 * office. The interest handler asks the database for one account that is due, meaning its last
 * interest row (mtype 5), or its start date if it has none, is at least a month old. It then posts
 * one interest row per whole elapsed month and queries again. Each posting and its print record
 * share one transaction, and the first failure ends the whole run.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using velvoTix;
using velvoTix.DBOperation;
namespace velvoTix
{
    public partial class FrmMainN : Form
    {
        /// <summary>
        /// 订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem20_Click_1(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            // Only one FrmL_SaleYWGL child is kept. If one is already open it is focused, and the
            // return stops a second copy from being created.
            foreach (Form form in this.MdiChildren)
            {
                if (form is FrmL_SaleYWGL)
                {
                    form.Focus();
                    return;
                }
            }
            FrmL_SaleYWGL frm = new FrmL_SaleYWGL();
            // MdiParent is set before Show so the window opens inside this form instead of as a
            // separate top-level window.
            frm.MdiParent = this;
            frm.Show();
        }

        private void toolStripMenuItem28_Click(object sender, EventArgs e)
        {
            // A false result from getInfo ends the handler before s_dealinglogo is checked.
            if (!getInfo())
                return;

            // A value of "0" means no depositor is loaded, so the sale dialog is refused with a
            // message.
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");
            }
            else
            {
                FrmL_WareSale2 frm = new FrmL_WareSale2("");
                // Shown modally, so the main form waits until the dialog closes.
                frm.ShowDialog();
            }
        }

        private void 计算活期ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            DataTable dt = null;

            // jxrid is the account's last interest run id (1 if none) and zhjxr is its last
            // interest date (startdate if none). "now" is the server clock. Only accounts whose
            // zhjxr plus one month has passed are returned, and TOP 1 without ORDER BY picks any
            // one of them.
            dt = DBOperate.GetDataTableBySql("select top 1 isnull((select top 1 acrunid from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),1) jxrid,isnull((select top 1 runningtime from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),startdate) zhjxr,getdate() now,* from ricevouch r where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and dateadd(mm,1, isnull((select top 1 runningtime from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),startdate))<=getdate()");
            // Each pass posts every due month for one account. The re-query then skips that
            // account because its last posting is less than a month old, so the loop stops once no
            // account in the office is due.
            while (dt.Rows.Count > 0)
            {
                // Loads the rows from the last interest row onward in run order, so the final row
                // holds the newest balance and running total.
                DataTable masterdetail = DBOperate.GetDataTableBySql("select * from ricemasterdetail where bankaccount='" + dt.Rows[0]["bankaccount"].ToString() +
                    "' and acrunid>='" + dt.Rows[0]["jxrid"].ToString() + "' order by acrunid");
                // The newest row seeds the run id to continue from, the balance numhj (which
                // interest postings never change) and the cumulative amount1hj that each month
                // adds to.
                int acrunid = Convert.ToInt32(masterdetail.Rows[masterdetail.Rows.Count-1]["acrunid"]);
                double hj_num = Convert.ToDouble(masterdetail.Rows[masterdetail.Rows.Count - 1]["numhj"]);
                double hjprice_amount1 = Convert.ToDouble(masterdetail.Rows[masterdetail.Rows.Count - 1]["amount1hj"]);

                DateTime zhjxr = Convert.ToDateTime(dt.Rows[0]["zhjxr"]);
                DateTime now = Convert.ToDateTime(dt.Rows[0]["now"]);

                // There is one posting per whole month. If the start is three and a half months
                // back, three rows are posted and the half month waits for a later run.
                while (zhjxr.AddMonths(1) <= now)
                {
                    // lx is the month's rate per unit of balance. utype 0 spreads the yearly bl1
                    // over twelve months, so 0.024 gives 0.002. utype 1 uses bl2 times price. Any
                    // other utype leaves 0, and a zero-interest row is still posted.
                    double lx = 0;
                    if (dt.Rows[0]["utype"].ToString() == "0")
                    {
                        lx = Convert.ToDouble(dt.Rows[0]["bl1"]) / 12;
                    }
                    else if (dt.Rows[0]["utype"].ToString() == "1")
                    {
                        lx = Convert.ToDouble(dt.Rows[0]["bl2"])* Convert.ToDouble(dt.Rows[0]["price"]);
                    }
                    acrunid++;
                    string sql = "";
                    string amount1 = "";

                    // If no movement row after the last interest row falls inside this month, the
                    // balance held all month and the interest is just lx times it.
                    if (masterdetail.Select("acrunid>1 and acrunid>'" + dt.Rows[0]["jxrid"].ToString()+ "' and runningtime >= '" + zhjxr.ToShortDateString()+ "' and  runningtime <'" + zhjxr.AddMonths(1).ToShortDateString() + "'").Length ==0)
                    {
                        // With lx 0.002 and a balance of 1000, the month earns 2, which is added
                        // to the running total.
                        hjprice_amount1 += lx * hj_num;
                        amount1 = (lx * hj_num).ToString();
                        sql = @"insert into ricemasterdetail 
                            ([dealinglogo],[bankaccount],[vouchid],[acrunid],[runningtime],[officelogo],[userlogo],[payid],[printid],[isin]
                            ,[mtype],[num1],[numhj],[amount1],[amount1hj],[amount2],[amount2hj],[state],[endstate],[realtime])
                            values ( @dealinglogo,@bankaccount,'',@acrunid,@runningtime,@officelogo,@userlogo,'0','0','0','5','0',@numhj,@amount1,@amount1hj,'0','0','0','0',getdate())";
                    }
                    else 
                    {
                        // cday is the length of this month in days, so the month's interest is
                        // split into equal daily shares.
                        int cday = (zhjxr.AddMonths(1) - zhjxr).Days;
                        double daylx = 0;
                        for (int i = 0; i <( zhjxr.AddMonths(1) - zhjxr).Days; i++)
                        {
                            double cdaylx = 0;
                            // The row with the highest run id dated on or before the day gives
                            // that day's balance, and days with no such row use hj_num. For a
                            // 30-day month at lx 0.002, with 1000 for 10 days and 1300 for 20, the
                            // sum is 0.667 + 1.733 = 2.4.
                            DataRow[] r = masterdetail.Select("runningtime<='" + zhjxr.AddDays(i).ToString() + "'", "acrunid desc");
                            if (r.Length != 0)
                            {
                                cdaylx = Convert.ToDouble(r[0]["numhj"]) * lx / cday;
                            }
                            else { cdaylx = lx * hj_num / cday; }
                            daylx = daylx + cdaylx;
                        }
                        hjprice_amount1 += daylx;
                        amount1 = daylx.ToString();
                        sql = @"insert into ricemasterdetail 
                            ([dealinglogo],[bankaccount],[vouchid],[acrunid],[runningtime],[officelogo],[userlogo],[payid],[printid],[isin]
                            ,[mtype],[num1],[numhj],[amount1],[amount1hj],[amount2],[amount2hj],[state],[endstate],[realtime])
                            values ( @dealinglogo,@bankaccount,'',@acrunid,@runningtime,@officelogo,@userlogo,'0','0','0','5','0',@numhj,@amount1,@amount1hj,'0','0','0','0',getdate())";
                    }

                    string strConn = "";
                    // Pattern 0 connects to a local SQL Express with Windows authentication. Any
                    // other pattern uses the server name, user and password from the global
                    // settings.
                    if (ClsOverallVar.GetPattern() == 0)
                    {
                        strConn = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";

                    }
                    else
                    {
                        strConn = "database=" + ClsOverallVar.GetDBName() +
                            ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
                    }

                    System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConn);
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();//创建SqlCommand
                    cmd.Connection = conn;
                    //创建事务
                    System.Data.SqlClient.SqlTransaction tran = conn.BeginTransaction();
                    cmd.Transaction = tran; 
                    try
                    {
                        cmd.CommandType = CommandType.Text;
                        //插入利润
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@dealinglogo", dt.Rows[0]["dealinglogo"].ToString());
                        cmd.Parameters.AddWithValue("@bankaccount", dt.Rows[0]["bankaccount"].ToString());
                        // acrunid was incremented above, so successive months get consecutive ids
                        // after the account's newest row.
                        cmd.Parameters.AddWithValue("@acrunid", acrunid.ToString());
                        // The row is dated at the end of the month it covers, and the next query
                        // reads this date as the account's new last interest date.
                        cmd.Parameters.AddWithValue("@runningtime", zhjxr.AddMonths(1).ToShortDateString());
                        cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                        cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.GetUserID());
                        cmd.Parameters.AddWithValue("@numhj", hj_num.ToString());
                        cmd.Parameters.AddWithValue("@amount1", amount1);
                        cmd.Parameters.AddWithValue("@amount1hj", hjprice_amount1.ToString());
                        cmd.ExecuteNonQuery();
                        // Clearing stops the insert's parameters from carrying over to the command
                        // that AddTSsw2 receives.
                        cmd.Parameters.Clear();
                        #region 打印机打印
                        {
                            // Uses the last four characters of the bank account as the receipt
                            // number. A shorter account number makes Substring throw, and that
                            // rolls back the month and ends the run.
                            string printid = dt.Rows[0]["bankaccount"].ToString().Substring(dt.Rows[0]["bankaccount"].ToString().Length - 4);
                            printid = "储" + printid;
                            // The label is the grade name followed by the price to two decimals
                            // per kilogram.
                            string ggxh = dt.Rows[0]["ggxhname"].ToString() + Convert.ToDouble(dt.Rows[0]["price"]).ToString("f2") + "/公斤";
                            velvoTix.FrmYKTPrint.AddTSsw2(cmd, dt.Rows[0]["dealinglogo"].ToString(), "1011", "", "0", dt.Rows[0]["bankaccount"].ToString(),
                                zhjxr.AddMonths(1).ToString("yyyyMMdd"), printid, dt.Rows[0]["warename"].ToString(), ggxh,
                                 "(利)" + Convert.ToDouble(amount1).ToString("f2"), Convert.ToDouble(amount1).ToString("f2"), hjprice_amount1.ToString("f2"), ClsOverallVar.GetUserOfficelogo(), ClsOverallVar.GetUserOfficelogo(), "0");
                        }
                        #endregion
                        // The commit happens only after both the insert and the print record have
                        // succeeded.
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback(); //回滚
                        System.Windows.Forms.MessageBox.Show("存在错误:\n" + ex.ToString());
                        // A month that cannot be posted ends the run, so no later month is
                        // stored on its totals and the same account is not picked again and again.
                        return;
                    }
                    finally
                    {
                        // The connection is closed on every path, including the early return from
                        // the catch block.
                        conn.Close();
                    }
                    // Moves to the next month, so the loop condition counts the remaining whole
                    // months.
                    zhjxr = zhjxr.AddMonths(1);
                }
                // Repeats the opening query so that the loop sees the rows just posted and moves
                // on to the next due account.
                dt = DBOperate.GetDataTableBySql("select top 1 isnull((select top 1 acrunid from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),1) jxrid,isnull((select top 1 runningtime from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),startdate) zhjxr,getdate() now,* from ricevouch r where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and dateadd(mm,1, isnull((select top 1 runningtime from  dbo.ricemasterdetail r1 where r1.bankaccount=r.bankaccount and mtype=5 order by acrunid desc),startdate))<=getdate()");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container only during explicit disposal, then
            // leaves the rest to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
