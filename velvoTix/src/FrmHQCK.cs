/*
 * Posts a deposit to a depositor's demand-deposit account as one SQL Server transaction. CunRu
 * finds the depositor's active account voucher and appends a row to the account ledger with the
 * next sequence number and running balance. It then appends a matching row to the operator's
 * office cash journal and writes a passbook line through FrmYKTPrint.AddTSsw on the same command
 * and transaction. Any failure rolls back all three writes and rethrows. The form itself only sets
 * its size, title and centred position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //活期存款: 工资导入通过 CunRu 存入储户的活期账户
    public class FrmHQCK : Form
    {
        public FrmHQCK(string strID, int intTemp)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 存入: 分户账 masterdetail, 网点现金流水 runningac 和折子明细 yzt 在同一事务中写入
        /// </summary>
        public void CunRu(string dealuserid, string amount)
        {
            // A non-numeric amount makes double.Parse throw before any connection is opened, so
            // nothing is written.
            double je = double.Parse(amount);
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                // Every read and insert below reuses this one command, so all of them run inside
                // the transaction; parameters are cleared before each statement so names from the
                // previous statement are not left on it.
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = tran;
                try
                {
                    // Only vouchers of type '1011' in state 9 qualify; if several rows match, the
                    // first row returned is used.
                    cmd.CommandText = "select d.dealuserlogo,c.bankaccount,c.creditoperationID,c.creditVouchID from dealinguser d,creditvouch c where d.dealuserlogo=c.dealinglogo and c.vouchtypeid='1011' and c.state=9 and d.dealuserid=@dealuserid";
                    cmd.Parameters.AddWithValue("@dealuserid", dealuserid);
                    DataTable acct = new DataTable();
                    new SqlDataAdapter(cmd).Fill(acct);
                    if (acct.Rows.Count == 0)
                        throw new InvalidOperationException("账号" + dealuserid + "活期账户不存在");
                    DataRow a = acct.Rows[0];

                    cmd.CommandText = "select top 1 acrunid,balance from masterdetail where bankaccount=@bankaccount order by runid desc";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@bankaccount", a["bankaccount"].ToString());
                    DataTable last = new DataTable();
                    new SqlDataAdapter(cmd).Fill(last);
                    // The next sequence number and balance come from the newest ledger row: if the
                    // last row has acrunid 7 and balance 100.00, depositing "50" gives acrunid 8
                    // and balance 150.00; with no rows, they start at 1 and the amount itself.
                    int acrunid = last.Rows.Count == 0 ? 1 : Convert.ToInt32(last.Rows[0]["acrunid"]) + 1;
                    double balance = (last.Rows.Count == 0 ? 0 : Convert.ToDouble(last.Rows[0]["balance"])) + je;

                    cmd.CommandText = "Insert into masterdetail values (@dealinguserlogo,@bankaccount,@acrunid,@creditvouchid,'1','0','0','0',getdate(),@parentid,@officelogo,'0',@userlogo,'0','0','0',@amount,@balance,'0','0',getdate())";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@dealinguserlogo", a["dealuserlogo"].ToString());
                    cmd.Parameters.AddWithValue("@bankaccount", a["bankaccount"].ToString());
                    cmd.Parameters.AddWithValue("@acrunid", acrunid);
                    cmd.Parameters.AddWithValue("@creditvouchid", a["creditVouchID"].ToString());
                    cmd.Parameters.AddWithValue("@parentid", a["creditoperationID"].ToString());
                    cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                    cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.GetUserID());
                    cmd.Parameters.AddWithValue("@amount", je);
                    cmd.Parameters.AddWithValue("@balance", balance);
                    cmd.ExecuteNonQuery();

                    // Same pattern per office: the cash journal's next officerunid and cash
                    // balance follow its newest row, and the deposit raises the office cash
                    // balance by the same amount.
                    cmd.CommandText = "select top 1 officerunid,balance from runningac where officelogo=@officelogo order by officerunid desc";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                    DataTable cash = new DataTable();
                    new SqlDataAdapter(cmd).Fill(cash);
                    int officerunid = cash.Rows.Count == 0 ? 1 : Convert.ToInt32(cash.Rows[0]["officerunid"]) + 1;
                    double cashBalance = (cash.Rows.Count == 0 ? 0 : Convert.ToDouble(cash.Rows[0]["balance"])) + je;

                    cmd.CommandText = "Insert into runningac values (getdate(),@officelogo,@officerunid,@creditoperationid,@creditvouchid,'0','','0','0',@amount,@balance,@userlogo,'0','1','9',getdate())";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                    cmd.Parameters.AddWithValue("@officerunid", officerunid);
                    cmd.Parameters.AddWithValue("@creditoperationid", a["creditoperationID"].ToString());
                    cmd.Parameters.AddWithValue("@creditvouchid", a["creditVouchID"].ToString());
                    cmd.Parameters.AddWithValue("@amount", je);
                    cmd.Parameters.AddWithValue("@balance", cashBalance);
                    cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.GetUserID());
                    cmd.ExecuteNonQuery();
                    // AddTSsw receives the command with no parameters but still bound to the open
                    // transaction, so its write commits or rolls back with the two inserts above.
                    cmd.Parameters.Clear();

                    // The passbook line shows the account balance, not the cash balance, both to
                    // two decimals, e.g. "+50.00" and "￥150.00".
                    FrmYKTPrint.AddTSsw(cmd, a["dealuserlogo"].ToString(), "1011", a["creditoperationID"].ToString(), "1", ClsOverallVar.GetDateNow().ToString("yyyyMMdd"), "存款|" + ClsOverallVar.UserRID, "", "+" + je.ToString("f2"), "￥" + balance.ToString("f2"), "存入", "0");
                    tran.Commit();
                }
                catch
                {
                    // Any exception, including one from AddTSsw, undoes every insert; the bare
                    // throw rethrows it with its original stack trace.
                    tran.Rollback();
                    throw;
                }
            }
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmHQCK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "活期存款";
        }
    }
}
