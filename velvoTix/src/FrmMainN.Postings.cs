/*
 * Part of the main MDI form: it posts periodic ledger rows inside SQL transactions, and it handles
 * card reading, wage import from Excel and the menu commands that open other forms. When the form
 * is first shown, jsbhl posts every pending insurance subsidy date up to today. For each date it
 * appends a running-balance row to masterdetail and a passbook line, and sums the amounts per day.
 * It then writes one accounting voucher per day, with two detail lines. The loan interest handler
 * follows the same per-account walk but works out interest from principal, rate and days, and
 * writes no voucher. The wage import checks every row first, then deposits each new account/date
 * pair and records it in gzdr so that a later import skips it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix {
    public partial class FrmMainN : Form {

        /// <summary>
        /// 计算保险补贴
        /// </summary>
        private void jsbhl() {
           
            // Default accounts for this posting, matched by form names that start with FrmYLCK.
            // The voucher step below runs only when exactly three such rows exist, and it reads
            // the FrmYLCKz, FrmYLCKj and FrmYLCKd rows by name.
            DataTable dtacctdefault = DBOperate.GetDataTableBySql("select * from acctdefault   where frmname like 'FrmYLCK%'");
            string cParent = "";
            string cChild = "";
            // Selects each state-0 subsidy date of the office's type-1000 insurance vouchers in
            // state 6 or 9, dated no later than the end of today. The left join finds a
            // masterdetail row already posted for that account, time and voucher with endstate -4.
            // When there is none, balance comes back as the sentinel -123456. je is pr × 100. Rows
            // are ordered by customer, then by posting time, and unposted rows (null realtime)
            // sort as if 20 years ahead, so they follow the posted ones.
            string strsql = "select c.vouchdate, c.dealinglogo cdealinglogo,c.creditoperationid ccreditVouchID,c.pr*100 je,y.bankaccount cbankaccount,isnull(m1.balance,-123456) balance,y.runningtime rrunningtime,m1.* from creditvouch c inner join yljbtdate y on c.creditoperationid=y.creditoperationid and y.state=0\r\n                    left join  masterdetail m1 on y.bankaccount=m1.bankaccount and y.runningtime=m1.runningtime and m1.endstate=-4 and m1.vouchcharacter=1\r\n					and m1.creditvouchid=y.creditoperationid\r\n                    where c.state in (6,9) and c.vouchtypeid='1000' and c.iruser='保险互助金' and c.officelogo='"+ ClsOverallVar.GetUserOfficelogo() + "' and y.runningtime<='" + ClsOverallVar.GetDateNow().ToString("yyyy-MM-dd") + " 23:59:59'order by c.dealinglogo ,isnull( m1.realtime,'" + ClsOverallVar.GetDateNow().AddYears(20).ToString("yyyy-MM-dd") + "') ,y.runningtime ";
            DataTable dt = DBOperate.GetDataTableBySql(strsql);
            string conn = "";
            // Pattern 0 uses the local SQLEXPRESS instance with Windows authentication. Any other
            // pattern uses a SQL login built from ClsOverallVar, which gives the same result as
            // BuildConnectionString.
            if (ClsOverallVar.GetPattern() == 0) {
                conn = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
            }
            else {
                conn = "database=" + ClsOverallVar.GetDBName() + ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
            }
            // Every write below goes through this one command on one transaction, so the
            // masterdetail rows, passbook lines and vouchers commit together or not at all. The
            // two reads above ran through DBOperate, outside this transaction.
            SqlConnection myConnection = new SqlConnection(conn);
            myConnection.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = myConnection;
            SqlTransaction sqlTransaction = myConnection.BeginTransaction();
            myCommand.Transaction = sqlTransaction;
            try {
                // Running total of the amounts posted in this run, keyed by the running date as
                // "yyyy-MM-dd". Each key becomes one voucher below.
                var dicaczhye = new Dictionary<string, double>();
                string ccreditVouchID = "";
                string cdealinglogo = "";
                string cbankaccount = "";
                double balance = 0;
                double je = 0;
                int acrunid = 1;
                foreach (DataRow drdt in dt.Rows) {

                    // A change of bank account starts a new group. The running state is reset, and
                    // this first row's voucher ID becomes the parent ID for every row written in
                    // the group.
                    if (cbankaccount != drdt["cbankaccount"].ToString()) {
                        ccreditVouchID = drdt["ccreditVouchID"].ToString();
                        cbankaccount = drdt["cbankaccount"].ToString();
                        cdealinglogo = drdt["cdealinglogo"].ToString();
                        acrunid = 0;
                        balance = 0;
                    }

                    // The row is already posted (real balance, not the sentinel), so its balance
                    // and acrunid are taken over and nothing is written for it.
                    if (Convert.ToDouble(drdt["balance"]) != -123456) {
                        balance = Convert.ToDouble(drdt["balance"]);
                        acrunid = Convert.ToInt32(drdt["acrunid"]);
                    }
                    else {
                       
                        je = Convert.ToDouble(drdt["je"]);
                        balance += je;
                        acrunid = acrunid + 1;
                       
                  
                        // Defaults for an account that has no earlier -4 row: sequence 1 and a
                        // balance equal to this amount. Otherwise the newest row by runid supplies
                        // both. For example, latest acrunid 4, balance 300 and je 50 give acrunid
                        // 5 and balance 350. The lookup runs on the transaction, so rows inserted
                        // earlier in this loop count.
                        int acrunidd = 1;
                        double balanced = je;
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = "select top 1 * from masterdetail where bankaccount=@bankaccount and dealinguserlogo=@dealinguserlogo and endstate=-4 order by runid desc";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@bankaccount", cbankaccount);
                        myCommand.Parameters.AddWithValue("@dealinguserlogo", cdealinglogo);
                        // The reader has to be closed (below) before the same connection can run
                        // the insert.
                        SqlDataReader thisResultSet = myCommand.ExecuteReader();
                        while (thisResultSet.Read()) {

                            acrunidd = Convert.ToInt32(thisResultSet["acrunid"].ToString());
                            balanced = Convert.ToDouble(thisResultSet["balance"].ToString());
                            acrunidd++;
                            balanced += je;

                        }
                        thisResultSet.Close();
                        myCommand.CommandType = CommandType.Text;
                        // Writes the subsidy row with endstate -4 and vouchcharacter 1. These are
                        // the values the join above and the lookup filter on, so a later run
                        // treats this date as posted.
                        myCommand.CommandText = "Insert into masterdetail values (@dealinguserlogo,@bankaccount,'" + acrunidd + "',@creditvouchid,'1','0','0','0',@runningtime,@parentid,'" + ClsOverallVar.GetUserOfficelogo() + "','0','" + ClsOverallVar.GetUserID() + "','0','0','1','" + je + "' ,'" + balanced + "','0','-4',getdate())";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@dealinguserlogo", cdealinglogo);
                        myCommand.Parameters.AddWithValue("@bankaccount", cbankaccount);
                        myCommand.Parameters.AddWithValue("@creditvouchid", drdt["ccreditVouchID"].ToString());
                        myCommand.Parameters.AddWithValue("@runningtime", drdt["rrunningtime"].ToString());
                        myCommand.Parameters.AddWithValue("@parentid", ccreditVouchID);
                        myCommand.ExecuteNonQuery();
                        myCommand.Parameters.Clear();
                        // Adds the passbook/print line, with the amount as "+" and the new balance
                        // as "￥", both to two decimals. The call receives the same command, which
                        // carries the open transaction.
                        FrmYKTPrint.AddTSsw(myCommand, cdealinglogo, "保险补贴", ccreditVouchID, "1", Convert.ToDateTime(drdt["rrunningtime"]).ToString("yyyyMMdd"), "保险补|" + ClsOverallVar.UserRID, "", "+" + je.ToString("f2"), "￥" + balanced.ToString("f2"), "增股", "0");
                        // Adds this amount to the day's total, creating the key on its first
                        // amount. For example, 50 and 30 on one date give one voucher of 80.
                        if (dicaczhye.ContainsKey(Convert.ToDateTime(drdt["rrunningtime"]).ToString("yyyy-MM-dd"))) {
                            dicaczhye[Convert.ToDateTime(drdt["rrunningtime"]).ToString("yyyy-MM-dd")] = dicaczhye[Convert.ToDateTime(drdt["rrunningtime"]).ToString("yyyy-MM-dd")] + je;
                        }
                        else {
                            dicaczhye.Add(Convert.ToDateTime(drdt["rrunningtime"]).ToString("yyyy-MM-dd"),je);
                        }
                    }

                }

                // Takes the date from the server clock. The reference built from it (office plus
                // "-" plus that date) is used to check whether any acvouch row already has it.
                myCommand.Parameters.Clear();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = "select getdate()";
                DateTime getdate = Convert.ToDateTime(myCommand.ExecuteScalar());
                string reference = ClsOverallVar.GetUserOfficelogo() + "-" + getdate.ToString("yyyy-MM-dd");
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = "select count(*) from acvouch where reference='" + reference + "'";
                int countacvouch = Convert.ToInt32(myCommand.ExecuteScalar());
                // Vouchers are written only when all three default accounts are configured, at
                // least one amount was posted in this run, and no acvouch row has today's
                // reference.
                if (dtacctdefault.Rows.Count == 3 && dicaczhye.Count != 0 && countacvouch == 0) {
                    foreach (string key in dicaczhye.Keys) {
                        cChild = dtacctdefault.Select("frmname='FrmYLCKz'")[0]["aclogo"].ToString();
                        // Next voucher number for this group in the current year and month. It is
                        // the highest numeric value of the first five characters of VouchNum plus
                        // one, and isnull makes it 1 when the month has none.
                        string strQLobj = "select isnull(max(CAST(substring(VouchNum,0,6) as int)),0) as VouchNum from ACvouch where ACGroupID ='" + cChild + "' and  AcMonth='" + ClsOverallVar.GetMonth() + "'  and acyear='" + ClsOverallVar.GetYear() + "'";
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = strQLobj;
                        object vouchCount = myCommand.ExecuteScalar();
                        if (vouchCount != null) {
                            int vouchnum = int.Parse(vouchCount.ToString()) + 1;
                            cParent = vouchnum.ToString();
                        }
                        else {
                            cParent = "1";
                        }
                        // Voucher header: the dictionary key (the day) and the day's total in two
                        // amount columns, credited to the current user and office.
                        strQLobj = "insert into ACvouch Values('" + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + key + "','" + cChild + "','" + cParent + "','0','2','" + dicaczhye[key] + "','" + dicaczhye[key] + "','','" + ClsOverallVar.GetUserOfficelogo() + "','" + ClsOverallVar.GetUserOfficelogo() + "','','" + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + DateTime.Now + "','算保险金利息','','','1')";
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = strQLobj;
                        myCommand.ExecuteNonQuery();
                        // The identity of the header just inserted on this connection. The detail
                        // lines below depend on that.
                        strQLobj = "select @@IDENTITY as Vouchlogo";
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = strQLobj;
                        string vouchlogo = myCommand.ExecuteScalar().ToString();
                        string aclogo = "";
                        aclogo = dtacctdefault.Select("frmname='FrmYLCKj'")[0]["aclogo"].ToString();
                        // First detail line: the day's total in one amount column for the FrmYLCKj
                        // account, tied to the header by the identity read above.
                        strQLobj = "insert into ACvouchD Values('" + vouchlogo + "','" + aclogo + "','','','" + dicaczhye[key] + "','0','0','0','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = strQLobj;
                        myCommand.ExecuteNonQuery();
                        aclogo = dtacctdefault.Select("frmname='FrmYLCKd'")[0]["aclogo"].ToString();
                        // Second detail line: the same total in a later amount column for the
                        // FrmYLCKd account.
                        strQLobj = "insert into ACvouchD Values('" + vouchlogo + "','" + aclogo + "','','','0','0','0','" + dicaczhye[key] + "','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = strQLobj;
                        myCommand.ExecuteNonQuery();
                    }
                }

                // Commit happens only after every row, passbook line and voucher has succeeded.
                sqlTransaction.Commit();

            } catch (Exception ex) {
                // Any exception undoes everything written in this run and shows the error. The
                // method then returns normally, so the form still opens.
                sqlTransaction.Rollback();
                MessageBox.Show("存在错误:\n" + ex.ToString());
            } finally {
                // The connection is closed on both success and failure.
                myConnection.Close();
            }

        }


        #region 财务结算表
        /// <summary>
        /// Hides panel_JM and panel_Top, then focuses an FrmYLYE child that is already open instead
        /// of opening a second one. It creates a new one only when none exists.
        /// </summary>
        private void toolStripMenuItem16_Click_1(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmYLYE) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmYLYE frmOne = new FrmYLYE();

            frmOne.MdiParent = this;
            frmOne.Show();
        }
        #endregion

        #region 读卡
        //读卡器: 端口, 模式, 磁道数据, 卡号, 读取次数, 超时(毫秒); 返回 0 为成功
        [System.Runtime.InteropServices.DllImport("cardreader.dll")]
        private static extern int readcard(int port, int mode, StringBuilder data1, StringBuilder data2, int times, int timeout);

        /// <summary>
        /// Opens port mmqcom, writes a three-character command to it and closes it, then asks the
        /// reader on port ctkcom for up to 2 reads with a 5000 ms timeout. A non-zero result shows
        /// the error code and stops. On success data2 goes into dealuserID, and button1_Click_1
        /// runs the lookup as if the button had been clicked.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            SerialPort com = new SerialPort("com"+ClsOverallVar.mmqcom);
            com.Open();
            char[] chr ={ (char)27, '%', 'B' };
            com.Write(chr, 0, 3);
            com.Close();
            StringBuilder data1 = new StringBuilder(256);
            StringBuilder data2 = new StringBuilder(256);
            int icdev = readcard(ClsOverallVar.ctkcom, 1, data1, data2, 2, 5000);
            if (icdev != 0) { MessageBox.Show("读卡失败，请重新读卡！错误代码"+icdev); return; }
            this.dealuserID.Text = data2.ToString();
            button1_Click_1(null,null);
        }

       
        /// <summary>
        /// Does nothing until a customer is loaded (s_dealinglogo not empty). It then builds
        /// FrmYKTPrint for that customer and calls its print handler directly, without showing the
        /// form.
        /// </summary>
        private void 打印折子ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (s_dealinglogo != "") {
                velvoTix.FrmYKTPrint frmyktprint = new FrmYKTPrint(s_dealinglogo);
                frmyktprint.button1_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Shown fires when the form is first displayed, so subsidy posting runs on the UI thread
        /// at every start-up before the user can work.
        /// </summary>
        private void FrmMainN_Shown(object sender, EventArgs e) {
            jsbhl();
        }

        /// <summary>
        /// Wage import in two passes: every row is validated before any deposit is made, so one bad
        /// account stops the import with nothing deposited.
        /// </summary>
        private void 工资导入ToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.Cancel)
                return;
            else
            {
                DataTable dt = new DataTable();
                try
                {
                    // Only the sheet named Sheet1 is read. Any failure to read it is reported as a
                    // wrong file format.
                    dt = DBOperate.GetDataTableByExcel(openFileDialog1.FileName, "Sheet1$");
                }
                catch { MessageBox.Show("导入文件的格式不正确");return; }
                // The columns are found by header name, so all three headers must match exactly.
                // Their order does not matter to the code.
                if (!dt.Columns.Contains("账号") || !dt.Columns.Contains("入股金额") || !dt.Columns.Contains("入股时间"))
                {
                    MessageBox.Show("excel的格式不正确，格式为三列。第一列“账号”，第二列“入股金额”，第三列“入股时间”");return;
                }
                else
                {
                    int i = 0;
                    // Rows with a blank account are skipped. Each other account must have a
                    // state-9 voucher of type 1011. The first one missing is reported with its
                    // 1-based row number (header not counted), and the import stops.
                    for (int c = 0; c < dt.Rows.Count; c++)
                    {
                       DataRow dl=dt.Rows[c];
                       if (dl["账号"].ToString().Trim() != "")
                        {
                            DataTable dt1 = GetDataTableByParams("select * from dealinguser d,creditvouch c where d.dealuserlogo=c.dealinglogo and c.vouchtypeid='1011' and c.state=9 and dealuserid=@dealuserid",
                                new SqlParameter("@dealuserid", dl["账号"].ToString()));
                            if (dt1.Rows.Count == 0)
                            { MessageBox.Show("第" + (c + 1) + "行账号" + dl["账号"].ToString() + "活期账户不存在，请预先开户"); return; }
                        }
                    }
                    // Second pass: the deposits. Each row is handled through separate calls with
                    // their own connections, so rows finished before a failure stay recorded.
                    foreach (DataRow dr1 in dt.Rows)
                    {
                        if (dr1["账号"].ToString().Trim() != "")
                        {
                            // a1 holds the account when gzdr already has this account and entry
                            // date, and is otherwise null, which reads as "". When no customer
                            // matches the account, the row is skipped without a message.
                            DataTable dtgz = GetDataTableByParams("select (select bankaccount from gzdr where bankaccount=@bankaccount and ndatetime=@ndatetime) a1 ,* from dealinguser d,creditvouch c where d.dealuserlogo=c.dealinglogo and dealuserid=@dealuserid",
                                new SqlParameter("@bankaccount", dr1["账号"].ToString()),
                                new SqlParameter("@ndatetime", dr1["入股时间"].ToString()),
                                new SqlParameter("@dealuserid", dr1["账号"].ToString()));
                            if (dtgz.Rows.Count != 0)
                            {
                                if (dtgz.Rows[0]["a1"].ToString() == "")
                                {
                                    // Deposits the amount through FrmHQCK.CunRu, then stores the
                                    // account, amount and date in gzdr. Importing the same file
                                    // again therefore finds a1 set and skips these rows.
                                    FrmHQCK frmLYz = new FrmHQCK("", 0);
                                    frmLYz.CunRu(dr1["账号"].ToString(), dr1["入股金额"].ToString());
                                    string strs = "insert into gzdr values (@bankaccount,@amount,@ndatetime)";
                                    ExecuteByParams(strs,
                                        new SqlParameter("@bankaccount", dr1["账号"].ToString()),
                                        new SqlParameter("@amount", dr1["入股金额"].ToString()),
                                        new SqlParameter("@ndatetime", dr1["入股时间"].ToString()));
                                    // Counts only the rows actually deposited. Skipped duplicates
                                    // and unmatched accounts are not counted in the total shown.
                                    i++;
                                }
                            }

                        }
                    }
                    MessageBox.Show("导入数据" + i + "行");return;
                }
            }
        }

        /// <summary>
        /// Pattern 0 means the local SQLEXPRESS instance with Windows authentication. Any other
        /// value means a SQL login built from the server name, user and password in ClsOverallVar.
        /// </summary>
        private string BuildConnectionString() {
            if (ClsOverallVar.GetPattern() == 0) {
                return "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
            }
            return "database=" + ClsOverallVar.GetDBName() + ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
        }

        /// <summary>
        /// Each call uses its own connection outside any transaction. Fill opens and closes the
        /// connection itself, and the values are sent as parameters rather than pasted into the
        /// SQL.
        /// </summary>
        private DataTable GetDataTableByParams(string sql, params SqlParameter[] parameters) {
            using (SqlConnection connection = new SqlConnection(BuildConnectionString()))
            using (SqlCommand command = new SqlCommand(sql, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
                command.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// The connection has to be opened explicitly because ExecuteNonQuery, unlike Fill, does
        /// not open it. The using blocks dispose of the command and connection even if the
        /// statement throws.
        /// </summary>
        private void ExecuteByParams(string sql, params SqlParameter[] parameters) {
            using (SqlConnection connection = new SqlConnection(BuildConnectionString()))
            using (SqlCommand command = new SqlCommand(sql, connection)) {
                command.Parameters.AddRange(parameters);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private void 发短信ToolStripMenuItem_Click(object sender, EventArgs e) {

        }
       
        private void FrmMainN_VisibleChanged(object sender, EventArgs e) {
      

        }

        /// <summary>
        /// Same reuse-or-open pattern as the other report menus, here for FrmRYNBB.
        /// </summary>
        private void 财务结算表ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmRYNBB) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmRYNBB frmOne = new FrmRYNBB();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Posts loan interest for type-2001 and type-1000 vouchers of the office, in one
        /// transaction. Unlike the subsidy posting, it does not stop at today's date.
        /// </summary>
        private void 计算贷款利息ToolStripMenuItem_Click(object sender, EventArgs e) {
            DataTable dtacctdefault = DBOperate.GetDataTableBySql("select * from acctdefault   where frmname like 'FrmYLCK%'");
            string cParent = "";
            string cChild = "";
            // For each state-0 interest date, sstartdate is the previous such date or the
            // voucher's start date, and dsdate is the next one or its end date. The left join
            // finds a row already posted for that account and time with endstate -3. When there is
            // none, balance is the sentinel -123456, and the ordering puts unposted rows last.
            string strsql = "select isnull((select top 1 runningtime from jdbtdate j where c.creditoperationid=j.creditoperationid and j.state=0 and j.runningtime<y.runningtime order by j.runningtime desc),c.startdate) sstartdate,\r\n                    isnull((select top 1 runningtime from jdbtdate j where c.creditoperationid=j.creditoperationid and j.state=0 and j.runningtime>y.runningtime order by j.runningtime asc),c.endate) dsdate,\r\n                    c.castate,c.principal,c.ir,c.pr,c.dealinglogo cdealinglogo,c.creditoperationid ccreditVouchID,y.bankaccount cbankaccount,isnull(m1.balance,-123456) balance,y.runningtime rrunningtime,m1.* from creditvouch c inner join jdbtdate y on c.creditoperationid=y.creditoperationid and y.state=0\r\n                    left join  masterdetail m1 on y.bankaccount=m1.bankaccount and y.runningtime=m1.runningtime and m1.endstate=-3\r\n                    where c.state in (6,9) and c.vouchtypeid in ('2001','1000') and c.officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' order by c.dealinglogo ,isnull( m1.realtime,'" + ClsOverallVar.GetDateNow().AddYears(20).ToString("yyyy-MM-dd") + "') ,y.runningtime ";
            DataTable dt = DBOperate.GetDataTableBySql(strsql);
            string conn = "";
            if (ClsOverallVar.GetPattern() == 0)
            {
                conn = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
            }
            else
            {
                conn = "database=" + ClsOverallVar.GetDBName() + ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
            }
            SqlConnection myConnection = new SqlConnection(conn);
            myConnection.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = myConnection;
            SqlTransaction sqlTransaction = myConnection.BeginTransaction();
            myCommand.Transaction = sqlTransaction;
            try
            {
                double jjie = 0;
                string ccreditVouchID = "";
                string cdealinglogo = "";
                string cbankaccount = "";
                double balance = 0;
                double lilv = 0;
                double principal = 0;
                int acrunid = 1;
                foreach (DataRow drdt in dt.Rows)
                {

                    // A new bank account resets the state, and interest starts from the voucher's
                    // principal.
                    if (cbankaccount != drdt["cbankaccount"].ToString())
                    {
                        ccreditVouchID = drdt["ccreditVouchID"].ToString();
                        cbankaccount = drdt["cbankaccount"].ToString();
                        cdealinglogo = drdt["cdealinglogo"].ToString();
                        acrunid = 0;
                        principal = Convert.ToDouble(drdt["principal"]);
                    }

                    // For a posted row, its stored balance becomes the base for the following
                    // periods, so interest is charged on the running balance rather than the
                    // original principal.
                    if (Convert.ToDouble(drdt["balance"]) != -123456)
                    {
                        balance = Convert.ToDouble(drdt["balance"]);
                        acrunid = Convert.ToInt32(drdt["acrunid"]);
                        principal = Convert.ToDouble(drdt["balance"]);
                    }
                    else
                    {
                        // Whole days from this interest date to the next one, or to the end date
                        // for the last. The fractional part of a day is dropped by .Days.
                        TimeSpan day =  Convert.ToDateTime( drdt["dsdate"]) - Convert.ToDateTime( drdt["rrunningtime"]);
                        // Interest for the span to the next date, whatever its length: principal ×
                        // ir / 360 × days. For example, 10000 × 0.036 / 360 × 30 = 30.
                        lilv= principal * Convert.ToDouble(drdt["ir"]) / 360 * day.Days;
                        

                        int acrunidd = 1;
                        double balanced = lilv;
                        myCommand.CommandType = CommandType.Text;
                        // This lookup takes the newest masterdetail row of the account and
                        // customer regardless of endstate, so the sequence and balance continue
                        // from any kind of earlier entry. For example, latest acrunid 7, balance
                        // 10030 and interest 30 give acrunid 8 and balance 10060.
                        myCommand.CommandText = "select top 1 * from masterdetail where bankaccount=@bankaccount and dealinguserlogo=@dealinguserlogo order by runid desc";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@bankaccount", cbankaccount);
                        myCommand.Parameters.AddWithValue("@dealinguserlogo", cdealinglogo);
                        SqlDataReader thisResultSet = myCommand.ExecuteReader();
                        acrunidd = 1;
                        balanced = lilv;
                        while (thisResultSet.Read())
                        {

                            acrunidd = Convert.ToInt32(thisResultSet["acrunid"].ToString());
                            balanced = Convert.ToDouble(thisResultSet["balance"].ToString());
                            acrunidd++;
                            balanced += lilv;

                        }
                        thisResultSet.Close();
                        myCommand.CommandType = CommandType.Text;
                        // Writes the interest row with endstate -3, which is what the join above
                        // looks for on the next run, an empty credit voucher ID, and the loan
                        // voucher ID as parent.
                        myCommand.CommandText = "Insert into masterdetail values (@dealinguserlogo,@bankaccount,'" + acrunidd + "','','1','0','0','0',@runningtime,@parentid,'" + ClsOverallVar.GetUserOfficelogo() + "','0','" + ClsOverallVar.GetUserID() + "','0','0','5','" + lilv + "' ,'" + balanced + "','0','-3',getdate())";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@dealinguserlogo", cdealinglogo);
                        myCommand.Parameters.AddWithValue("@bankaccount", cbankaccount);
                        myCommand.Parameters.AddWithValue("@runningtime", drdt["rrunningtime"].ToString());
                        myCommand.Parameters.AddWithValue("@parentid", ccreditVouchID);
                        myCommand.ExecuteNonQuery();
                        myCommand.Parameters.Clear();
                        // Carries the new balance and sequence forward. principal is left
                        // unchanged, so the next unposted period in the group still charges on the
                        // last stored balance or the original principal.
                        balance = balanced;
                        acrunid = acrunidd;

                    }
                    jjie += balance;

                }


                // Commits only when every interest row has been written. Any exception below rolls
                // all of them back.
                sqlTransaction.Commit();

            }
            catch (Exception ex)
            {
                sqlTransaction.Rollback();
                MessageBox.Show("存在错误:\n" + ex.ToString());
            }
            finally
            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// Same reuse-or-open pattern, for FrmRBB.
        /// </summary>
        private void 业务结算单ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmRBB) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmRBB frmOne = new FrmRBB();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Opens a new FrmLYCKD modally, with empty and zero arguments, each time.
        /// </summary>
        private void 物资销售ToolStripMenuItem_Click(object sender, EventArgs e) {
            Form frmfs = new FrmLYCKD("",0,0,0,"");
            frmfs.ShowDialog();
        }

        /// <summary>
        /// Opens a new FrmTBD modally, with empty and zero arguments.
        /// </summary>
        private void 门店调拨ToolStripMenuItem_Click(object sender, EventArgs e) {
            Form frmfs = new FrmTBD("",0,0,0,"");
            frmfs.ShowDialog();
        }

        /// <summary>
        /// Reuses an open FrmDJGL2 child or opens one.
        /// </summary>
        private void 单据管理ToolStripMenuItem1_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmDJGL2) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmDJGL2 frmOne = new FrmDJGL2();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Reuses an open FrmJSKC child or opens one.
        /// </summary>
        private void 物资库存ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmJSKC) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmJSKC frmOne = new FrmJSKC();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Reuses an open FrmXSMX child or opens one.
        /// </summary>
        private void 销售明细表ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmXSMX) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmXSMX frmOne = new FrmXSMX();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Reuses an open FrmXSHZ child or opens one.
        /// </summary>
        private void 销售汇总表ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmXSHZ) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmXSHZ frmOne = new FrmXSHZ();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Reuses an open FrmDealingUserZH child or opens one with argument 0. The type check
        /// ignores that argument.
        /// </summary>
        private void 客户账户明细表ToolStripMenuItem_Click(object sender, EventArgs e) {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren) {
                if (frmForm is FrmDealingUserZH) {
                    frmForm.Focus();
                    return;
                }
            }
            FrmDealingUserZH frmOne = new FrmDealingUserZH(0);

            frmOne.MdiParent = this;
            frmOne.Show();
        }
        #region 打印测试
        /// <summary>
        /// Prints through FrmDealinggjPrint with a fixed argument and does not show the form.
        /// </summary>
        private void 打印测试ToolStripMenuItem_Click(object sender, EventArgs e) {
            FrmDealinggjPrint frmdp = new FrmDealinggjPrint("3303");
            frmdp.Print();
        }

        /// <summary>
        /// The ribbon button runs the same code as the menu item.
        /// </summary>
        private void ribbonMenuButton9_Click(object sender, EventArgs e) {
            流动分红型储粮ToolStripMenuItem_Click(null,null);
        }
        #endregion


        #region 流动分红
        /// <summary>
        /// getInfo must succeed first, and s_dealinglogo "0" means no depositor is loaded. Only
        /// then does FrmL_HQCK open modally. The same guard is repeated before every grain form
        /// below.
        /// </summary>
        private void 流动分红型储粮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_HQCK frmLYz = new FrmL_HQCK("",0);
            frmLYz.ShowDialog();
        }

        /// <summary>
        /// Reuses an open FrmL_RiceYWGL child or opens one.
        /// </summary>
        private void toolStripMenuItem19_Click_1(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            this.panel_Top.Visible = false;
            foreach (Form frmForm in this.MdiChildren)
            {
                if (frmForm is FrmL_RiceYWGL)
                {
                    frmForm.Focus();
                    return;
                }
            }
            FrmL_RiceYWGL frmOne = new FrmL_RiceYWGL();

            frmOne.MdiParent = this;
            frmOne.Show();
        }

        /// <summary>
        /// Same guard as above, then FrmL_HQQK opens modally.
        /// </summary>
        private void 流动分红型取粮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作"); return;
            }
            FrmL_HQQK frmLYz = new FrmL_HQQK("",0);
            frmLYz.ShowDialog();
        }

        #endregion

        #region 固定分红型储粮
        /// <summary>
        /// Same guard, then FrmL_DQCK opens modally.
        /// </summary>
        private void 固定分红型储粮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_DQCK frmLYz = new FrmL_DQCK("",0);
            frmLYz.ShowDialog();
        }

        /// <summary>
        /// Same guard, then FrmL_DQQK opens modally.
        /// </summary>
        private void 固定分红型结算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_DQQK frmLYz = new FrmL_DQQK("",0);
            frmLYz.ShowDialog();
        }
        /// <summary>
        /// Same guard, then FrmL_BDCK opens modally.
        /// </summary>
        private void 市场波动型储粮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_BDCK frmLYz = new FrmL_BDCK("",0);
            frmLYz.ShowDialog();
        }

        /// <summary>
        /// Same guard, then FrmL_BDQK opens modally.
        /// </summary>
        private void 市场波动型结算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_BDQK frmLYz = new FrmL_BDQK("",0);
            frmLYz.ShowDialog();
        }

        /// <summary>
        /// Same guard, then FrmL_DCCK opens modally.
        /// </summary>
        private void 粮食代储型储粮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_DCCK frmLYz = new FrmL_DCCK("",0);
            frmLYz.ShowDialog();
        }

        /// <summary>
        /// Same guard, then FrmL_DCQK opens modally.
        /// </summary>
        private void 粮食代储型结算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");return;
            }
            FrmL_DCQK frmLYz = new FrmL_DCQK("",0);
            frmLYz.ShowDialog();
        }

        #endregion

        #region 商品兑换
        /// <summary>
        /// Same guard, then FrmL_WareSale2 opens modally with an empty argument.
        /// </summary>
        private void 商品兑换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo()) return;
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作"); return;
            }

            FrmL_WareSale2 frmLYz = new FrmL_WareSale2("");
            frmLYz.ShowDialog();



        }

        #endregion
   
    }
}
