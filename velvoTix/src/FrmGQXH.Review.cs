/*
 * Handles the review button on FrmGQXH. It checks that the current voucher is in state 2 and that
 * the voucher named by stroldVouchID is in state 9, asks for confirmation, and requires the user
 * to belong to the voucher's office s_fzjg. It then reads the newest balance and running number
 * from several journal tables. Next it opens its own SqlConnection and, inside one transaction,
 * appends journal rows, updates voucher, bank-account and yzt states, deletes later yljbtdate rows
 * and writes accounting vouchers built from the pzz/pzh/jfkm/dfkm/jzy/dzy controls. Every SQL
 * string is built by concatenation, with text values passed through EscapeSqlText. On success the
 * transaction commits, a notification is queued and the toolbar buttons switch; any error inside
 * the transaction rolls every write back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using velvoTix.DBOperation;
using System.Data.SqlClient;

namespace velvoTix
{
    public partial class FrmGQXH : Form
    {
        #region 
        /// <summary>
        /// 复核
        /// </summary>
        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {


            // Looks up the voucher named by the strcreditoperationID field, and only row 0 of the
            // result is checked. The later writes key on the creditoperationID text box instead of
            // this field.
            DataTable wrdta = DBOperate.GetDataTableBySql("select state from creditVouch where creditoperationID='" + EscapeSqlText(strcreditoperationID) + "'");
            if (wrdta.Rows.Count > 0)
            {
                // Only the string "2" passes. Any other value, including the empty string that a
                // NULL column gives, stops with a message before anything is written.
                if (wrdta.Rows[0]["state"].ToString() != "2")
                {
                    MessageBox.Show("该单据状态无法进行复核操作");
                    return;
                }
            }
            else
            {
                // When no voucher row matches, the method also stops here, with nothing read or
                // written afterwards.
                MessageBox.Show("无法执行复核操作");
                return;
            }
            // The second check is on the voucher named by stroldVouchID, which the transaction
            // later moves from state 9 to state 6 and whose yzt and yljbtdate rows it changes.
            DataTable wrdtb = DBOperate.GetDataTableBySql("select state from creditVouch where creditoperationID='" + EscapeSqlText(stroldVouchID) + "'");
            if (wrdtb.Rows.Count > 0)
            {
                // This voucher must be in state 9 exactly; the comparison is on the string form of
                // the column, so "9.0" or " 9" would fail.
                if (wrdtb.Rows[0]["state"].ToString() != "9")
                {
                    MessageBox.Show("该单据状态无法进行销户操作");
                    return;
                }
            }
            else
            {
                MessageBox.Show("无法执行销户操作");
                return;
            }

            // Nothing below is read or written unless the user answers Yes; answering No simply
            // leaves the method.
            if (MessageBox.Show("确定要复核该单据信息？", "友情提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ///最大么
                string ordermax = "";

                // This outer try catches errors raised before the transaction opens, such as a
                // failed parse of a stored balance or a failed conn.Open. Errors inside the
                // transaction are caught by the inner handler and never reach the outer catch.
                try
                {
                    // JZ and runid default to 0, so an office with no runningac rows starts its
                    // running numbers at 1 and its balance at zero minus the amount paid.
                    double JZ = 0;
                    int runid = 0;
                    string stroffice = this.s_fzjg;

                    // Only users whose office logo equals s_fzjg may review. Because of this
                    // check, the later same-office vouchers that use GetUserOfficelogo() are
                    // booked to the s_fzjg office.
                    if (stroffice != ClsOverallVar.GetUserOfficelogo())
                    {
                        MessageBox.Show("复核操作需单据所属组织机构人员方可执行");
                        return;
                    }
                    // Rows are ordered by officerunid descending, so row 0 carries the latest
                    // running number and balance of this office's runningac journal; the new row
                    // continues from them.
                    DataTable dtroffice = DBOperate.GetDataTableBySql("select * from runningac where officelogo='" + EscapeSqlText(stroffice) + "' order by officerunid desc");
                    if (dtroffice.Rows.Count > 0)
                    {
                        // double.Parse and int.Parse throw on an empty or non-numeric column
                        // value; the outer catch then reports the failure and nothing has been
                        // written yet.
                        JZ = double.Parse(dtroffice.Rows[0]["balance"].ToString());
                        runid = int.Parse(dtroffice.Rows[0]["officerunid"].ToString());
                    }


                    #region 判断是否有此银行卡账户
                    bool bcheck = true;//判断是否有此银行账户 
                    DataTable dta = DBOperate.GetDataTableBySql("select * from mastertab where state=0 and bankAccount='" + EscapeSqlText(this.bankAccount.Text) + "'");

                    if (dta.Rows.Count > 0)
                    {
                        bcheck = false;
                    }
                    #endregion


                    #region 关联银行卡账户

                    double isjz = 0;
                    int runbankruniiId = 0;
                    // The newest masterdetail row for the bank account, by acrunid descending,
                    // supplies isjz and runbankruniiId; with no rows both stay 0.
                    DataTable dtbank = DBOperate.GetDataTableBySql("select * from masterdetail where bankAccount='" + EscapeSqlText(this.bankAccount.Text) + "' order by acrunid desc");
                    if (dtbank.Rows.Count > 0)
                    {
                        // Same parse rule as for the office balance: a blank or non-numeric
                        // balance here aborts through the outer catch.
                        isjz = double.Parse(dtbank.Rows[0]["balance"].ToString());

                        runbankruniiId = int.Parse(dtbank.Rows[0]["acrunid"].ToString());
                    }


                    
                    #endregion


                    
                    #region 财务   -------打开客户组织机构记账日记账
                    double KJZ = 0;
                    int KRunid = 0;
                    string strKH = this.s_kh_officelogo; 
                    // Same latest-row read, from runningac1, for the customer-side office
                    // s_kh_officelogo. KJZ and KRunid stay 0 when that office has no rows yet.
                    DataTable dtKH = DBOperate.GetDataTableBySql("select * from runningac1 where officelogo='" + EscapeSqlText(strKH) + "' order by officerunid desc");
                    if (dtKH.Rows.Count > 0)
                    {
                        KJZ = double.Parse(dtKH.Rows[0]["balance"].ToString());
                        KRunid = int.Parse(dtKH.Rows[0]["officerunid"].ToString());
                    }

                    #endregion

                    #region 财务  --打开人员组织机构记账日记账
                    double BLJZ = 0;
                    int BLRunid = 0;
                    string strbl = this.s_bl_officelogo;
                    // The same read for s_bl_officelogo. When it equals s_kh_officelogo this
                    // repeats the previous query, but BLJZ and BLRunid are only used when the two
                    // offices differ.
                    DataTable dtbl = DBOperate.GetDataTableBySql("select * from runningac1 where officelogo='" + EscapeSqlText(strbl) + "' order by officerunid desc");
                    if (dtbl.Rows.Count > 0)
                    {
                        BLJZ = double.Parse(dtbl.Rows[0]["balance"].ToString());
                        BLRunid = int.Parse(dtbl.Rows[0]["officerunid"].ToString());
                    }



                    #endregion

                    string strConn = "";
                    // GetPattern() equal to 0 selects a local SQLEXPRESS instance with Windows
                    // authentication. Any other value builds a SQL login string from the database
                    // name, server name, user id and password held in ClsOverallVar.
                    if (ClsOverallVar.GetPattern() == 0)//单机方式
                    {
                        strConn = "Server=.\\SQLEXPRESS;integrated security=SSPI;Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
                    }
                    else
                        strConn = "database=" + ClsOverallVar.GetDBName() + ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
                    // A dedicated connection is opened so that every write below shares one
                    // SqlTransaction. The balance reads above went through DBOperate before this
                    // point and are not part of it.
                    SqlConnection conn = new SqlConnection(strConn);
                    conn.Open();
                    SqlCommand MyCommand = new SqlCommand();
                    MyCommand.Connection = conn;
                    // SqlCommand requires its Transaction to match the connection's pending
                    // transaction, so it is attached once and the same MyCommand object is reused
                    // for every statement that follows.
                    SqlTransaction tran = conn.BeginTransaction();
                    MyCommand.Transaction = tran;

                    try
                    {


                        #region 账户余额日记账

                        // Worked example: a last acrunid of 41 and a balance of 1000 with JSZF 250
                        // give running number 42 and remainder 750.
                        int iTem1 = runbankruniiId + 1;
                        // JSZF is parsed again at each use. Text that is not a number throws here,
                        // inside the transaction, so the whole review rolls back.
                        double Remainder1 = isjz - double.Parse(this.JSZF.Text);

                        MyCommand.CommandType = CommandType.Text;
                        // INSERT…SELECT copies fields from the creditVouch row matching the
                        // creditoperationID text box, so if no row matches nothing is inserted and
                        // no error is raised. The dealing user, bank account, running number, JSZF
                        // amount, remainder and current date are embedded as quoted literals.
                        MyCommand.CommandText = "Insert into masterdetail select '" + EscapeSqlText(s_dealinguserlogo) + "','" + EscapeSqlText(this.bankAccount.Text) + "','" + iTem1 + "',creditVouchID,'1','0','0','0','" + ClsOverallVar.GetDateNow() + "',creditoperationID,officelogo,'0',userid,'0','0','0','" + double.Parse(this.JSZF.Text) + "','" + Remainder1 + "','0','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                        MyCommand.ExecuteNonQuery();
                        #endregion



                        #region / 组织机构日记账
                        // The same continuation for the office journal: runid 10 and JZ 5000 with
                        // JSZF 250 give row 11 with balance 4750.
                        int iTem = runid + 1;
                        double Remainder = JZ - double.Parse(this.JSZF.Text);
                        MyCommand.CommandType = CommandType.Text;
                        // officelogo, creditoperationID, creditVouchID and userid come from the
                        // voucher row in the database, not from the form; only the date, running
                        // number, amount and balance are literals.
                        MyCommand.CommandText = "Insert into runningac select '" + ClsOverallVar.GetDateNow() + "',officelogo,'" + iTem + "',creditoperationID,creditVouchID,'0','','0','0','" + double.Parse(this.JSZF.Text) + "' ,'" + Remainder + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                        MyCommand.ExecuteNonQuery();

                       

                        #endregion





                        #region//客户组织机构日记账


                        // runningac1 rows are written only when the customer office and the
                        // personnel office differ. When they are the same, this whole block,
                        // including the personnel rows further down, is skipped.
                        if (this.s_kh_officelogo != this.s_bl_officelogo)
                        {


                           

                            // The customer-office balance rises by principal, then by LX, then by
                            // HL when HL is non-zero. Example: KRunid 7, KJZ 500, principal 1000,
                            // LX 30 and HL 0 give rows 8 and 9 with balances 1500 and 1530.
                            int iTem3 = KRunid + 1;
                            double Remainder3 = KJZ + double.Parse(this.principal.Text);
                            MyCommand.CommandType = CommandType.Text;
                            // The amount is inserted unquoted while the remainder is quoted. The
                            // two flag values after the empty string are '0' and '1' for these
                            // customer-side rows; the personnel-side rows below use '1' and '1'.
                            MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strKH) + "','" + iTem3 + "',creditoperationID,creditVouchID,'0','','0','1'," + double.Parse(this.principal.Text) + " ,'" + Remainder3 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                            MyCommand.ExecuteNonQuery();

                            // Each following row takes the next running number, so the office's
                            // sequence has no gaps within this transaction.
                            iTem3++;
                            Remainder3 = Remainder3 + double.Parse(this.LX.Text);
                            MyCommand.CommandType = CommandType.Text;
                            MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strKH) + "','" + iTem3 + "',creditoperationID,creditVouchID,'0','','0','1'," + double.Parse(this.LX.Text) + " ,'" + Remainder3 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                            MyCommand.ExecuteNonQuery();


                           

                            #region
                            // A zero HL skips this row, so the customer office gets two or three
                            // rows. A non-numeric HL throws and rolls everything back.
                            if (double.Parse(this.HL.Text) != 0)//如果核利不为0
                            {
                                iTem3++;
                                Remainder3 = Remainder3 + double.Parse(this.HL.Text);
                                MyCommand.CommandType = CommandType.Text;
                                MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strKH) + "','" + iTem3 + "',creditoperationID,creditVouchID,'0','','0','1'," + double.Parse(this.HL.Text) + " ,'" + Remainder3 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                                MyCommand.ExecuteNonQuery();
                            }
                            #endregion


                            #endregion



                            #region //人员组织机构日记账

                            // The mirror image for the personnel office, whose balance falls by
                            // the same amounts. Example: BLRunid 3, BLJZ 2000, principal 1000 and
                            // LX 30 give rows 4 and 5 with balances 1000 and 970.
                            int iTem2 = BLRunid + 1;
                            double Remainder2 = BLJZ - double.Parse(this.principal.Text);
                            MyCommand.CommandType = CommandType.Text;
                            MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strbl) + "','" + iTem2 + "',creditoperationID,creditVouchID,'0','','1','1'," + double.Parse(this.principal.Text) + " ,'" + Remainder2 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                            MyCommand.ExecuteNonQuery();

                            iTem2++;
                            Remainder2 = Remainder2 - double.Parse(this.LX.Text);
                            MyCommand.CommandType = CommandType.Text;
                            MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strbl) + "','" + iTem2 + "',creditoperationID,creditVouchID,'0','','1','1'," + double.Parse(this.LX.Text) + " ,'" + Remainder2 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                            MyCommand.ExecuteNonQuery();

                            // This uses the same HL test as the customer side, so both offices
                            // record the same number of movements for the same amounts.
                            if (double.Parse(this.HL.Text) != 0)//如果核利不为0
                            {
                                iTem2++;
                                Remainder2 = Remainder2 - double.Parse(this.HL.Text);
                                MyCommand.CommandType = CommandType.Text;
                                MyCommand.CommandText = "Insert into runningac1 select '" + ClsOverallVar.GetDateNow() + "','" + EscapeSqlText(strbl) + "','" + iTem2 + "',creditoperationID,creditVouchID,'0','','1','1'," + double.Parse(this.HL.Text) + " ,'" + Remainder2 + "',userid,'0','2','-1','" + ClsOverallVar.GetDateNow() + "' from creditVouch where creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                                MyCommand.ExecuteNonQuery();
                            }

                            #endregion

                        }




                        #region///修改股权领用单
                        MyCommand.CommandType = CommandType.Text;
                        // The reviewed voucher moves from state 2 to state 9. The current user is
                        // recorded as stateuser and Cashier, and catime gets the current time.
                        MyCommand.CommandText = "Update creditVouch set state=9 ,stateuser='" + ClsOverallVar.GetUserID() + "',Cashier='" + ClsOverallVar.GetUserID() + "',catime='" + ClsOverallVar.GetDateNow() + "'  where  creditoperationID='" + EscapeSqlText(this.creditoperationID.Text) + "'";
                        MyCommand.ExecuteNonQuery();
                        #endregion




                        #region 修改银行卡账户
                        MyCommand.CommandType = CommandType.Text;
                        // Every mastertab row with this bank account number is set to state -1,
                        // whatever its current state.
                        MyCommand.CommandText = "Update mastertab set state=-1 where  bankAccount='" + EscapeSqlText(this.bankAccount.Text) + "'";
                        MyCommand.ExecuteNonQuery();
                        #endregion

                        #region//修改退股单-
                        MyCommand.CommandType = CommandType.Text;
                        // The old voucher checked at the start moves from state 9 to state 6,
                        // keyed by stroldVouchID.
                        MyCommand.CommandText = "Update creditVouch set state=6 ,stateuser='" + ClsOverallVar.GetUserID() + "' where  creditoperationID='" + EscapeSqlText(stroldVouchID) + "'";
                        MyCommand.ExecuteNonQuery();
                        #endregion


                        #region //删除以后-该单据专用----------------
                        MyCommand.CommandType = CommandType.Text;
                        // Removes the old voucher's yljbtdate rows whose runningtime is later than
                        // the order date. The date is compared as the quoted text of orderDate, so
                        // how it matches depends on the column's type on the server.
                        MyCommand.CommandText = "delete from dbo.yljbtdate where creditoperationid='" + EscapeSqlText(stroldVouchID) + "' and runningtime>'" + EscapeSqlText(this.orderDate.Text) + "'";
                        MyCommand.ExecuteNonQuery();

                        #endregion




                        #region 生成凭证

                        string inzjid = "";
                        // Reads the default account configured for frmTCTDZZ. inzjid stays empty
                        // when no row exists, and a database NULL also gives an empty string,
                        // because DBNull.ToString() returns "".
                        string insql = "select aclogo from acctdefault where frmname='frmTCTDZZ'";
                        MyCommand.CommandType = System.Data.CommandType.Text;
                        MyCommand.CommandText = insql;
                        Object o1 = MyCommand.ExecuteScalar();
                        if (o1 != null)
                            inzjid = o1.ToString();



                        // The cross-office path needs differing offices and a non-empty inzjid. If
                        // inzjid is empty, the else branch runs even when the offices differ, and
                        // everything is booked under the current user's office.
                        if (this.s_kh_officelogo != this.s_bl_officelogo && inzjid != "")
                        {
                            //同一人员不同组织机构
                            if (this.pzz1.Text != "" && this.pzh1.Text != "" && this.jfkm1.Text != "" && this.dfkm1.Text != "")
                            {
                                //取本金
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                // Each voucher group is written only when all four of its controls
                                // are filled. The group id is found by the pzz1 name among ACGroup
                                // rows with state 1; when no row matches, ExecuteScalar returns
                                // null, the ToString call throws and the whole transaction rolls
                                // back.
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz1.Text) + "'";
                                string groupid = this.pzz1.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();



                                // The voucher header holds the year and month from ClsOverallVar,
                                // the orderDate text, the group id, the trimmed voucher number
                                // from pzh1, the principal twice, the customer office twice, the
                                // user id, the current time and the creditoperationID text.
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh1.Text.Trim())
                                + "','0','2','" + EscapeSqlText(this.principal.Text.Trim()) + "'" + ",'" + EscapeSqlText(this.principal.Text.Trim()) + "','','" + s_kh_officelogo + "','" + s_kh_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                // @@IDENTITY returns the last identity value generated on this
                                // connection. It must therefore run directly after the header
                                // insert, so that both detail lines reference the header just
                                // written.
                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                // Only the part of jfkm1 before the first '|' is used as acid; for
                                // example "1001|x" looks up acid 1001, and text without '|' is
                                // used whole. A missing acct row makes ToString throw and rolls
                                // back.
                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm1.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // Debit line: the amount sits in the fifth value and the credit
                                // slots are '0'. This customer voucher debits the jfkm1 account
                                // with the principal.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy1.Text) + "','" + EscapeSqlText(this.principal.Text.Trim()) + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                // The credit line goes to the default account inzjid, with the
                                // amount in the eighth value. The customer voucher therefore
                                // balances: debit jfkm1, credit inzjid, for the same principal.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.dzy1.Text) + "',"
                                                + "'0','0','0','" + EscapeSqlText(this.principal.Text.Trim()) + "','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                //取人员所在机构

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                // The second voucher repeats the lookup by the pzz1 name, so both
                                // vouchers share one group id and the same voucher number from
                                // pzh1. Only the office values change, to s_bl_officelogo.
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz1.Text) + "'";
                                groupid = this.pzz1.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();



                                // The personnel-office header is identical to the customer one
                                // apart from its two office columns.
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh1.Text.Trim())
                                + "','0','2','" + EscapeSqlText(this.principal.Text.Trim()) + "'" + ",'" + EscapeSqlText(this.principal.Text.Trim()) + "','','" + s_bl_officelogo + "','" + s_bl_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // The id is fetched again immediately after the second header
                                // insert, so the following detail lines point to this header
                                // rather than the first.
                                Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm1.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // In the personnel voucher the sides swap: the debit goes to
                                // inzjid and the credit below goes to the dfkm1 account. inzjid is
                                // thus credited in one office and debited in the other for the
                                // same principal.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.jzy1.Text) + "','" + EscapeSqlText(this.principal.Text.Trim()) + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                aclogo = "";

                                // The credit account is the part of dfkm1 before the first '|',
                                // resolved to its aclogo in the acct table.
                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm1.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy1.Text) + "',"
                                                + "'0','0','0','" + EscapeSqlText(this.principal.Text.Trim()) + "','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                            }
                            #region
                            #region//利息
                            if (this.pzz2.Text != "" && this.pzh2.Text != "" && this.jfkm2.Text != "" && this.dfkm2.Text != "")
                            {
                                String hs = "0.00";
                                hs = (Convert.ToDouble(this.LX.Text) + Convert.ToDouble(this.HL.Text)).ToString("f2");

                                //取客户机构
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz2.Text) + "'";
                                string groupid = this.pzz2.Text;
                                // The group id comes from the pzz2 name, and both vouchers of this
                                // group share it.
                                groupid = MyCommand.ExecuteScalar().ToString();


                                // Same header layout as the principal group, using pzh2 as the
                                // voucher number and hs for both amount columns.
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh2.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + s_kh_officelogo + "','" + s_kh_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // This must follow the header insert directly, for the same
                                // @@IDENTITY reason as in the principal group.
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // The customer-side debit goes to the jfkm2 account for hs, with
                                // jzy2 as the line text.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy2.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The customer-side credit goes to inzjid with dzy2 as the text,
                                // following the same pattern as the principal voucher.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.dzy2.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();


                                //取机构人员
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz2.Text) + "'";
                                groupid = this.pzz2.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();


                                // The personnel-office header carries the same hs amount and the
                                // group id just read again by the pzz2 name.
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh2.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + s_bl_officelogo + "','" + s_bl_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // Fetched again so the next two lines attach to the personnel
                                // header rather than the customer header.
                                Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // The personnel-side debit goes to inzjid, the reverse of the
                                // customer side.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.jzy2.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The personnel-side credit goes to the dfkm2 account, using the
                                // aclogo read just above.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy2.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                            }
                            #endregion



                            #region//铸币税
                            if (this.pzz3.Text != "" && this.pzh3.Text != "" && this.jfkm3.Text != "" && this.dfkm3.Text != "")
                            {
                                String hs = "0.00";
                                // The amount normally comes from btjs. When cboxz shows the
                                // literal compared here, it is replaced by the negated LXS value;
                                // for example, LXS 40 gives "-40.00".
                                hs = Convert.ToDouble(this.btjs.Text).ToString("f2");
                                if (this.cboxz.Text == "协议存款")
                                    hs = (-1 * (Convert.ToDouble(this.LXS.Text))).ToString("f2");
                                //客户单位
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz3.Text) + "'";
                                string groupid = this.pzz3.Text;
                                // The group id comes from the pzz3 name and is shared by both
                                // vouchers of this group; pzh3 supplies the voucher number.
                                groupid = MyCommand.ExecuteScalar().ToString();

                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh3.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + s_kh_officelogo + "','" + s_kh_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // Fetched right after the header insert so the detail lines
                                // reference this group's customer voucher.
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // The customer-side debit goes to the jfkm3 account for hs, with
                                // jzy3 as the line text.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy3.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The customer-side credit goes to inzjid, so this voucher
                                // balances on hs.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.dzy3.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + s_kh_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                                //机构所属人员
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz3.Text) + "'";
                                groupid = this.pzz3.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();

                                // The personnel-office header for the same hs amount, written
                                // under s_bl_officelogo.
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh3.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + s_bl_officelogo + "','" + s_bl_officelogo + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // Fetched again so the lines below attach to the personnel header.
                                Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // The personnel-side debit goes to inzjid.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + inzjid + "','','" + EscapeSqlText(this.jzy3.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The personnel-side credit goes to the dfkm3 account, closing the
                                // last cross-office voucher.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy3.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + s_bl_officelogo + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            #region//非异地-同一单位------全发生在财务-----------
                            //同一单位
                            if (this.pzz1.Text != "" && this.pzh1.Text != "" && this.jfkm1.Text != "" && this.dfkm1.Text != "")
                            {
                                //取机构
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                // Same-office path: one voucher per group instead of two, booked
                                // to the current user's office, which the earlier check made equal
                                // to s_fzjg; inzjid is not used here.
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz1.Text) + "'";
                                string groupid = this.pzz1.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();

                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh1.Text.Trim())
                                + "','0','2','" + EscapeSqlText(this.principal.Text.Trim()) + "'" + ",'" + EscapeSqlText(this.principal.Text.Trim()) + "','','" + ClsOverallVar.GetUserOfficelogo() + "','" + ClsOverallVar.GetUserOfficelogo() + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                // The header id is taken directly after its insert, so both lines
                                // below belong to this single principal voucher.
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm1.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // This voucher debits jfkm1 and credits dfkm1, both for the
                                // principal and both under the current user's office.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy1.Text) + "','" + EscapeSqlText(this.principal.Text.Trim()) + "',"
                                                + "'0','0','0','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm1.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy1.Text) + "',"
                                                + "'0','0','0','" + EscapeSqlText(this.principal.Text.Trim()) + "','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                            }

                            #region//利息
                            if (this.pzz2.Text != "" && this.pzh2.Text != "" && this.jfkm2.Text != "" && this.dfkm2.Text != "")
                            {
                                String hs = "0.00";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz2.Text) + "'";
                                string groupid = this.pzz2.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();
                                // hs is computed after the group lookup here, but with the same LX
                                // plus HL formula and two-decimal format as on the cross-office
                                // path.
                                hs = (Convert.ToDouble(this.LX.Text) + Convert.ToDouble(this.HL.Text)).ToString("f2");
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh2.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + ClsOverallVar.GetUserOfficelogo() + "','" + ClsOverallVar.GetUserOfficelogo() + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // Debit to the jfkm2 account with jzy2 as the text.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy2.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm2.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The credit to the dfkm2 account closes this single interest
                                // voucher.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy2.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                            }
                            #endregion




                            #region//铸币税

                            if (this.pzz3.Text != "" && this.pzh3.Text != "" && this.jfkm3.Text != "" && this.dfkm3.Text != "")
                            {
                                String hs = "0.00";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = "select ACGroupID from ACGroup where state='1' and acgroupname='" + EscapeSqlText(this.pzz3.Text) + "'";
                                string groupid = this.pzz3.Text;
                                groupid = MyCommand.ExecuteScalar().ToString();
                                // Same choice as on the cross-office path: btjs by default, or the
                                // negated LXS value when cboxz matches the literal.
                                hs = Convert.ToDouble(this.btjs.Text).ToString("f2");
                                if (this.cboxz.Text == "协议存款")
                                    hs = (-1 * (Convert.ToDouble(this.LXS.Text))).ToString("f2");
                                insql = "insert into ACvouch Values('"
                                + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth() + "','" + EscapeSqlText(this.orderDate.Text) + "','" + groupid + "','" + EscapeSqlText(this.pzh3.Text.Trim())
                                + "','0','2','" + hs.Trim() + "'" + ",'" + hs.Trim() + "','','" + ClsOverallVar.GetUserOfficelogo() + "','" + ClsOverallVar.GetUserOfficelogo() + "','','"
                                + ClsOverallVar.GetUserID() + "','','','','','','','','','','','" + System.DateTime.Now + "','" + EscapeSqlText(this.creditoperationID.Text) + "','','','1')";


                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();

                                insql = "select @@IDENTITY as Vouchlogo";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                string Vouchlogo = MyCommand.ExecuteScalar().ToString();
                                string aclogo = "";

                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.jfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();


                                // Debit to the jfkm3 account with jzy3 as the text.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.jzy3.Text) + "','" + hs.Trim() + "',"
                                                + "'0','0','0','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";

                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();



                                insql = "select aclogo from acct where acid='" + EscapeSqlText(this.dfkm3.Text.Split('|')[0]) + "'";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                aclogo = MyCommand.ExecuteScalar().ToString();

                                // The credit to the dfkm3 account balances the debit above.
                                insql = "insert into ACvouchD Values('" + Vouchlogo + "','" + aclogo + "','','" + EscapeSqlText(this.dzy3.Text) + "',"
                                                + "'0','0','0','" + hs.Trim() + "','0','0','','','','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','','','')";
                                MyCommand.CommandType = System.Data.CommandType.Text;
                                MyCommand.CommandText = insql;
                                MyCommand.ExecuteNonQuery();
                            }

                            #endregion


                            #endregion
                        }
                        #endregion


                        #region///修改已约支取(打标志)
                        MyCommand.CommandType = CommandType.Text;
                        // On the old voucher's yzt row with creditoperationID_xh 2, isprint and
                        // iszj are cleared and rq gets the order date as an eight-digit
                        // year-month-day string. DateTime.Parse uses the current culture and
                        // throws on unreadable text, rolling everything back.
                        MyCommand.CommandText = "Update yzt set isprint=0 ,iszj=0,rq='" + DateTime.Parse(this.orderDate.Text).ToString("yyyyMMdd") +
                            "' where  creditoperationID='" + EscapeSqlText(this.stroldVouchID) + "' and creditoperationID_xh=2";//写入日期才能关联到
                        MyCommand.ExecuteNonQuery();


                        MyCommand.CommandType = CommandType.Text;
                        // iszj is then cleared on every yzt row of the old voucher, including the
                        // row just updated.
                        MyCommand.CommandText = "Update yzt set iszj=0 where  creditoperationID='" + EscapeSqlText(this.stroldVouchID) + "'";
                        MyCommand.ExecuteNonQuery();

                        #endregion
                        // The commit happens only after every statement has succeeded. Up to this
                        // point, any exception leaves no change in the database.
                        tran.Commit();
                        // The success message appears before ClsDataContact.InsMoblie queues the
                        // notification for this voucher; that call runs after the commit, outside
                        // the transaction.
                        MessageBox.Show("复核成功");
                        //发布短信
                        ClsDataContact.InsMoblie(creditoperationID.Text, "退股");
                        // After a successful review, toolStripButton2 and toolStripButton3 are
                        // hidden and toolStripButton4 and toolStripButton5 are shown.
                        toolStripButton2.Visible = false;
                        toolStripButton3.Visible = false;
                        toolStripButton4.Visible = true;
                        toolStripButton5.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every insert, update and delete made through MyCommand.
                        // The exception is shown but not rethrown, so the outer handler does not
                        // run for these errors.
                        tran.Rollback();
                        MessageBox.Show("存在错误:\n" + ex.ToString());

                    }
                    finally
                    {

                        // The connection is closed on both the success and the failure path.
                        conn.Close();

                    }





                }
                catch (Exception ex)
                {
                    // Reached for failures outside the inner try, such as parsing a stored balance
                    // or opening the connection. It shows the error text, then runs a delete on
                    // maxnum keyed by the current value of ordermax.
                    MessageBox.Show("复核失败" + ex.ToString());
                    DBOperate.DoSqlString("delete from maxnum where ordermax='" + EscapeSqlText(ordermax) + "'");
                }
            }

        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a quoted SQL literal; for
        /// example, a'b becomes a''b. Null becomes the empty string, and non-string values are
        /// converted with ToString first.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        #endregion
    }
}
