/*
 * Checks the postings made for insurance subsidies, loan interest and current grain deposits, and
 * the share import from an Excel sheet. The constructor seeds two office-11 depositors, cash
 * account 1 and share account 3, and acctdefault rows mapping three form names to those accounts.
 * Each test adds its own vouchers and schedule rows, shows the main window, and reads
 * masterdetail, yzt, the ACvouch tables and others to check amounts, running balances and that a
 * repeat posts nothing new. Workbook writes an .xlsx with NPOI, and Import feeds it to the 工资导入
 * menu through the main window's open-file dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Xunit;

namespace velvoTix.Tests
{
    public class PostingTests : WindowTest
    {
        /// <summary>
        /// Schedule dates are set relative to today, so due and not-yet-due rows fall on the same
        /// side of today on any run.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        public PostingTests()
        {
            db.Exec("insert into dealinguser(dealuserID,dealusername,officelogo,age,state) values('6001','张三',11,0,9),('6002','李四',11,0,9)");
            db.Exec("insert into ACCT(AClogo,ACID,ACName,HAC,proj,DC,Detail,state) values(1,'1001','现金','0','0','1','1','1'),(3,'200101','个人股金','0','0','2','1','1')");
            // FrmYLCKz and FrmYLCKj map to cash account 1 and FrmYLCKd to share account 3; the
            // subsidy vouchers below debit account 1 and credit account 3.
            db.Exec("insert into acctdefault(frmname,aclogo) values('FrmYLCKz',1),('FrmYLCKj',1),('FrmYLCKd',3)");
        }

        [Fact]
        public void Showing_the_main_window_posts_the_due_insurance_subsidies_once()
        {
            db.Exec("insert into creditVouch(creditoperationID,vouchtypeid,IRUSER,dealinglogo,officelogo,bankAccount,PR,state) values('B1','1000','保险互助金',1,11,'A1',0.5,9)");
            // Of the three subsidy dates, two months ago and one month ago are due and next month
            // is not, so exactly two lines are posted.
            db.Exec("insert into yljbtdate(creditoperationid,bankaccount,runningtime,state) values('B1','A1',@p0,0),('B1','A1',@p1,0),('B1','A1',@p2,0)", Today.AddMonths(-2), Today.AddMonths(-1), Today.AddMonths(1));
            main = ShowMain();
            // A second main window runs the same Load and Shown steps; because the counts below
            // stay at two, the due dates are not posted twice.
            FrmMainN again = ShowMain();
            again.Close();
            again.Dispose();
            Assert.Equal(new[] { "1|50.00|50.00", "2|50.00|100.00" }, db.Query("select acrunid,amount,balance from masterdetail where endstate=-4 order by acrunid").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // both lines go to the current passbook, one after the other
            Assert.Equal(new[] { "1|13|+50.00", "1|14|+50.00" }, db.Query("select yztbh,dyxh,fse from yzt where vouchtypeid='保险补贴' order by dyxh").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // Each subsidy makes one balanced voucher of two entries: 50 debited to cash account 1
            // and 50 credited to share account 3.
            Assert.Equal(2, db.Scalar("select count(*) from ACvouch where DebitTotal=50 and CreditTotal=50 and EntryCount=2"));
            Assert.Equal(2, db.Scalar("select count(*) from ACvouchD where AClogo=1 and Debit=50"));
            Assert.Equal(2, db.Scalar("select count(*) from ACvouchD where AClogo=3 and Credit=50"));
        }

        [Fact]
        public void Loan_interest_is_principal_times_rate_over_360_per_day()
        {
            // Fixed dates make the month lengths known: L1 has interest dates on January 1 and
            // February 1 and ends on March 1.
            DateTime start = new DateTime(2026, 1, 1);
            db.Exec("insert into creditVouch(creditoperationID,vouchtypeid,dealinglogo,officelogo,bankAccount,principal,IR,Startdate,Endate,state) values('L1','2001',1,11,'A9',1000,0.036,@p0,@p1,9)", start, start.AddMonths(2));
            db.Exec("insert into jdbtdate(creditoperationid,bankaccount,runningtime,state) values('L1','A9',@p0,0),('L1','A9',@p1,0)", start, start.AddMonths(1));
            // another member's loan: January already posted on a balance of 2000, the last period half a month
            db.Exec("insert into creditVouch(creditoperationID,vouchtypeid,dealinglogo,officelogo,bankAccount,principal,IR,Startdate,Endate,state) values('L2','2001',2,11,'A8',1000,0.036,@p0,@p1,9)", start, start.AddMonths(1).AddDays(15));
            db.Exec("insert into jdbtdate(creditoperationid,bankaccount,runningtime,state) values('L2','A8',@p0,0),('L2','A8',@p1,0)", start, start.AddMonths(1));
            // A8's row with endstate -3 at acrunid 1 and balance 2000 covers January, so only the
            // 15 days from February 1 to the end date remain; the new row takes acrunid 2.
            db.Exec("insert into masterdetail(dealinguserlogo,bankaccount,acrunid,runningtime,amount,balance,endstate,realtime) values(2,'A8',1,@p0,0,2000,-3,@p0)", start);
            main = ShowMain();
            // The daily interest on 1000 is 1000 × 0.036 / 360 = 0.10, so January's 31 days give
            // 3.10 and February's 28 give 2.80, and the balance runs 3.10 then 5.90.
            MainWindowTests.Click(main, "计算贷款利息ToolStripMenuItem");
            // January has 31 days and February 28: 1000 × 0.036 / 360 × days
            Assert.Equal(new[] { "3.10|3.10", "2.80|5.90" }, db.Query("select amount,balance from masterdetail where endstate=-3 and bankaccount='A9' order by acrunid").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // 2000 × 0.036 / 360 × 15 days
            Assert.Equal("2|3.00|2003.00", string.Join("|", db.Query("select acrunid,amount,balance from masterdetail where bankaccount='A8' and acrunid=2").Rows[0].ItemArray));
        }

        [Fact]
        public void Current_grain_deposits_earn_each_whole_month_once()
        {
            // The start is two months and three days back, so two whole months have passed and the
            // three extra days are not posted.
            DateTime start = Today.AddMonths(-2).AddDays(-3);
            // R1 opens with 100 kg in num1 and 0.50 already in amount1hj; 100 × 0.12 / 12 gives
            // the 1.00 posted each month.
            db.Exec("insert into ricevouch(vouchid,vouchtypeid,bankaccount,dealinglogo,officelogo,utype,price,bl1,bl2,opertype,warename,ggxhname,startdate) values('R1','3001','L0000001',1,11,0,2.5,0.12,0,1,'小麦','一等',@p0)", start);
            db.Exec("insert into ricemasterdetail(acrunid,dealinglogo,bankaccount,vouchid,runningtime,mtype,num1,numhj,amount1,amount1hj,amount2,amount2hj) values(1,1,'L0000001','R1',@p0,1,100,100,0,0.5,0,0)", start);
            // an account whose month cannot be posted (its number is too short for the receipt)
            db.Exec("insert into ricevouch(vouchid,vouchtypeid,bankaccount,dealinglogo,officelogo,utype,price,bl1,bl2,opertype,warename,ggxhname,startdate) values('R2','3001','L2',2,11,0,2.5,0.12,0,1,'小麦','一等',@p0)", start);
            db.Exec("insert into ricemasterdetail(acrunid,dealinglogo,bankaccount,vouchid,runningtime,mtype,num1,numhj,amount1,amount1hj,amount2,amount2hj) values(1,2,'L2','R2',@p0,1,100,100,0,0,0,0)", start);
            main = ShowMain();
            // Each click reports an error starting with 存在错误 because of L2. The second click also
            // shows R1's months are posted once, since only two mtype 5 rows remain.
            Assert.StartsWith("存在错误", MainWindowTests.Click(main, "计算活期ToolStripMenuItem").Single());
            Assert.StartsWith("存在错误", MainWindowTests.Click(main, "计算活期ToolStripMenuItem").Single());
            // 12 % a year on 100 kg: 1.00 a month, on top of the 0.50 carried in
            Assert.Equal(new[] { "2|1.00|1.50", "3|1.00|2.50" }, db.Query("select acrunid,amount1,amount1hj from ricemasterdetail where mtype=5 order by acrunid").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // The last posted month ends exactly two whole months after the start.
            Assert.Equal(start.AddMonths(2).Date, db.Scalar("select max(runningtime) from ricemasterdetail where mtype=5"));
            // Each monthly posting also writes a passbook line in yzt marked (利) with the amount
            // and the running total.
            Assert.Equal(new[] { "(利)1.00|1.50", "(利)1.00|2.50" }, db.Query("select sl,jcsl from yzt where vouchtypeid='1011' order by dyxh").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>
        /// Writes each string array as a row of text cells, from row 0, to a new uniquely named
        /// .xlsx in the test folder and returns its path; amounts and dates are string cells too.
        /// </summary>
        private string Workbook(params string[][] rows)
        {
            string file = Path.Combine(db.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            XSSFWorkbook book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (FileStream fs = File.Create(file)) book.Write(fs);
            return file;
        }

        /// <summary>
        /// Yields every control under c at any depth, each before its own children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }

        /// <summary>
        /// Presets FileName on the main window's private openFileDialog1, then clicks 工资导入. The
        /// callback skips windows without an Open button, leaving them to Dialogs.Run's own
        /// handling.
        /// </summary>
        private System.Collections.Generic.List<string> Import(string file)
        {
            ((OpenFileDialog)typeof(FrmMainN).GetField("openFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).FileName = file;
            return MainWindowTests.Click(main, "工资导入ToolStripMenuItem", onForm: f =>
            {
                // Mono's file dialog, with the file name already filled in: press Open
                Button open = Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                if (open == null) return false;
                f.BeginInvoke((Action)open.PerformClick);
                return true;
            });
        }

        [Fact]
        public void Share_import_deposits_each_new_row_once()
        {
            // The sheet's 账号 values 6001 and 6002 are imported against these vouchers, while 6009,
            // which has none, is rejected below.
            db.Exec("insert into creditVouch(creditoperationID,creditVouchID,vouchtypeid,dealinglogo,officelogo,bankAccount,state) values('H1','V1','1011',1,11,'H6001',9),('H2','V2','1011',2,11,'H6002',9)");
            main = ShowMain();
            string[] head = { "账号", "入股金额", "入股时间" };
            string file = Workbook(head, new[] { "6001", "100", "2026-12-01" }, new[] { "6002", "20.5", "2026-12-01" });
            Assert.Equal(new[] { "导入数据2行" }, Import(file));
            // Importing the same file again reports 0 rows. The totals stay at one deposit each:
            // balances 100.00 and 20.50, office running balance 120.5, two passbook lines and two
            // gzdr records.
            Assert.Equal(new[] { "导入数据0行" }, Import(file));
            Assert.Equal(new[] { "100.00", "20.50" }, db.Query("select balance from masterdetail order by bankaccount").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(120.5, Convert.ToDouble(db.Scalar("select top 1 balance from runningac order by officerunid desc")));
            Assert.Equal(2, db.Scalar("select count(*) from yzt where vouchtypeid='1011'"));
            Assert.Equal(2, db.Scalar("select count(*) from gzdr"));

            // A row whose account has no current account fails with a message naming the row
            // number and the account.
            Assert.Equal(new[] { "第1行账号6009活期账户不存在，请预先开户" }, Import(Workbook(head, new[] { "6009", "1", "2026-12-02" })));
            // A sheet without the three expected headers is rejected with a message starting
            // excel的格式不正确.
            Assert.StartsWith("excel的格式不正确", Import(Workbook(new[] { "账号", "金额" }, new[] { "6001", "1" })).Single());
        }
    }
}
