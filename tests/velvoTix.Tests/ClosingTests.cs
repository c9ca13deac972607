/*
 * Runs a deposit closing end to end through the main window. A depositor is looked up, the closing
 * form is opened from a menu, and the seeded document D1 is picked. The payout fields are read and
 * saved, and the new document is then reviewed from a second menu. Dialogs.Run drives each modal
 * step and returns the message texts shown, so the test checks those texts and the rows written to
 * the database. The theory covers a depositor in the document's own office and one in another
 * office.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class ClosingTests : WindowTest
    {
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Seeds one deposit, D1, of 1000 at 3 % interest and 1 % bonus in office 11, running from
        /// a year ago to today, with its master row and one detail line of balance 1000; the rate
        /// rows start three years back, before the deposit date.
        /// </summary>
        public ClosingTests()
        {
            db.Exec("insert into salesClasses(scID,officelogo,state) values('S1',11,1)");
            db.Exec("insert into operationType(operationlogo,operationname,vterm,vtermtype,termtype,term,state) values(1,'一年期',12,3,1,1,0)");
            db.Exec("insert into operationrate(operationlogo,startdate,APR,PR,APRtype,PRtype,state) values(1,@p0,0.03,0.01,1,1,0),(1,@p0,0.0036,0.0036,2,2,0)", Today.AddYears(-3));
            db.Exec("insert into ACCT(AClogo,ACID,ACName,HAC,proj,DC,Detail,state) values(1,'1001','现金','0','0','1','1','1'),(3,'200101','个人股金','0','0','2','1','1')");
            db.Exec("insert into acctdefault(frmname,aclogo) values('FrmGQXHj1',3),('FrmGQXHd1',1),('FrmGQXHz1',0)");
            db.Exec("insert into creditVouch(creditoperationID,creditVouchID,vouchtypeid,IRUSER,dealinglogo,operationID,officelogo,Vouchdate,Startdate,Endate,bankAccount,principal,IR,PR,toperationterm,toperationtermtype,state) values('D1','V1','2011','定期互助金',1,1,11,@p0,@p0,@p1,'A1',1000,0.03,0.01,1,1,9)", Today.AddYears(-1), Today);
            db.Exec("insert into mastertab(bankAccount,creditVouchID,dealinguserlogo,state) values('A1','V1',1,0)");
            db.Exec("insert into masterdetail(dealinguserlogo,bankaccount,acrunid,creditvouchid,runningtime,amount,balance,endstate) values(1,'A1',1,'V1',@p0,1000,1000,0)", Today.AddYears(-1));
        }


        /// <summary>
        /// Single makes the test fail when the name is missing or appears more than once anywhere
        /// in the form's control tree.
        /// </summary>
        private static Control Find(Form f, string name) { return f.Controls.Find(name, true).Single(); }

        /// <summary>
        /// Selects the list row whose text is exactly id and presses the form's only button; a
        /// missing row, or a second ListView or Button, fails the test.
        /// </summary>
        private static void Pick(FrmSelect list, string id)
        {
            ListView lv = list.Controls.OfType<ListView>().Single();
            lv.Items.Cast<ListViewItem>().Single(i => i.Text == id).Selected = true;
            list.Controls.OfType<Button>().Single().PerformClick();
        }

        [Theory]
        [InlineData(11)]
        [InlineData(12)]
        public void Closing_computes_the_payout_saves_and_is_reviewed_once(int depositorOffice)
        {
            db.Exec("insert into dealinguser(dealuserID,dealusername,mobilePhone,phone,officelogo,age,state) values('6001','张三','13800000000','13800000000',@p0,0,9)", depositorOffice);
            main = ShowMain();
            WareSaleTests.LookUp(main, "6001");
            MainWindowTests.Click(main, "toolStripMenuItem4");
            FrmJXXH open = main.MdiChildren.OfType<FrmJXXH>().Single();
            string payout = null;
            // The callback returns false for any form other than FrmGQXH; for that form it reads
            // the four amount fields first, then queues the OK click and the close with
            // BeginInvoke, so they run from the message loop after the callback has returned.
            List<string> said = Dialogs.Run(() => Pick(open, "D1"), onForm: f =>
            {
                if (!(f is FrmGQXH)) return false;
                payout = string.Join("|", new[] { "principal", "LX", "HL", "JSZF" }.Select(n => Find(f, n).Text));
                f.BeginInvoke((Action)(() => { ((Button)Find(f, "btnOk")).PerformClick(); f.Close(); }));
                return true;
            });
            // one full year at 3 % interest and 1 % bonus
            Assert.Equal("1000|30|10|1040.00", payout);
            Assert.Equal(new[] { "保存成功" }, said);
            // The closing writes a new document of type 2031; Skip(1) leaves its generated id out
            // of the comparison, so only state, IR, PR, the source document D1 and Castate, which
            // must equal the depositor's office, are checked.
            System.Data.DataRow doc = db.Query("select creditoperationID,state,IR,PR,oldVouchID,Castate from creditVouch where vouchtypeid='2031'").Rows[0];
            Assert.Equal("2|30|10|D1|" + depositorOffice, string.Join("|", doc.ItemArray.Skip(1)));
            string id = doc[0].ToString();

            MainWindowTests.Click(main, "toolStripMenuItem5");
            FrmYWFH review = main.MdiChildren.OfType<FrmYWFH>().Single();
            Func<Form, bool> approve = f =>
            {
                if (!(f is FrmGQXH)) return false;
                f.BeginInvoke((Action)(() =>
                {
                    ((ToolStrip)f.Controls.OfType<ToolStrip>().Single()).Items["toolStripButton2"].PerformClick();
                    f.Close();
                }));
                return true;
            };
            // Review asks for confirmation before reporting success, so exactly these two messages
            // are expected, in this order.
            Assert.Equal(new[] { "确定要复核该单据信息？", "复核成功" }, Dialogs.Run(() => Pick(review, id), onForm: approve));
            Assert.Equal(9, db.Scalar("select state from creditVouch where creditoperationID=@p0", id));
            Assert.Equal(6, db.Scalar("select state from creditVouch where creditoperationID='D1'"));
            Assert.Equal(-1, db.Scalar("select state from mastertab where bankAccount='A1'"));
            // The detail balance of 1000 less the 1040 paid out gives −40.
            Assert.Equal(-40.0, Convert.ToDouble(db.Scalar("select top 1 balance from masterdetail where bankaccount='A1' order by acrunid desc")));
            Assert.True(Convert.ToInt32(db.Scalar("select count(*) from runningac")) > 0);
            Assert.Equal(1, db.Scalar("select count(*) from mobilemsg"));
            // a depositor of another office: principal, interest and bonus in both offices' journals, each balance running on
            Assert.Equal(depositorOffice == 11 ? new string[0] : new[] { "11|-1000.00", "11|-1030.00", "11|-1040.00", "12|1000.00", "12|1030.00", "12|1040.00" },
                db.Query("select officelogo,balance from runningac1 order by officelogo,officerunid").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));

            // a second review of the same document
            FrmGQXH again = new FrmGQXH(id, 1);
            // A fresh FrmGQXH on the already reviewed id must refuse a second review; Contains
            // lets other messages appear around the refusal.
            Assert.Contains("该单据状态无法进行复核操作", Dialogs.Run(() => { again.Show(); Dialogs.Pump(); ((ToolStrip)again.Controls.OfType<ToolStrip>().Single()).Items["toolStripButton2"].PerformClick(); }));
            again.Close();
        }
    }
}
