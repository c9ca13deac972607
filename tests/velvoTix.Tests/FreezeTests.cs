/*
 * Drives the freeze and loss window FrmDGCL against a fresh database with one office-11 depositor
 * who owns accounts A1 and A2, plus a depositor of office 12. The constructor seeds these rows,
 * shows the main window and opens FrmDGCL through its menu item, keeping it in dgcl. Press selects
 * one list row by account and clicks a toolbar button inside Dialogs.Run, so the message box texts
 * come back in order. Oper builds the onForm callback that fills the day count in the operation
 * form and confirms it. The tests check the list, the states written to mastertab and lossfreeze,
 * password changes and history sorting.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class FreezeTests : WindowTest
    {
        /// <summary>
        /// The FrmDGCL child opened in the constructor; Press and the tests reach its private
        /// controls by name through Field.
        /// </summary>
        private FrmDGCL dgcl;

        public FreezeTests()
        {
            db.Exec("insert into salesClasses(scID,officelogo,state) values('S1',11,1)");
            db.Exec("insert into dealinguser(dealuserID,dealusername,cardnum,officelogo,pwd,age,state) values('6001','张三','110',11,'1',0,9)");
            // Both A1 and A2 carry dealinguserlogo 1, so a change to one account can be checked
            // against the other account of the same depositor.
            db.Exec("insert into mastertab(bankAccount,creditVouchID,dealinguserlogo,state) values('A1','V1',1,0)");
            db.Exec("insert into mastertab(bankAccount,creditVouchID,dealinguserlogo,state) values('A2','V2',1,0)");
            // Each account gets a creditVouch row of type 2081 with state 9; the password test
            // later reads creditVouch.pwd for A1.
            db.Exec("insert into creditVouch(creditoperationID,bankAccount,vouchtypeid,dealinglogo,pwd,state) values('C1','A1','2081',1,'1',9)");
            db.Exec("insert into creditVouch(creditoperationID,bankAccount,vouchtypeid,dealinglogo,pwd,state) values('C2','A2','2081',1,'1',9)");
            // a depositor of another office, whom this office's list does not show
            db.Exec("insert into dealinguser(dealuserID,dealusername,cardnum,officelogo,pwd,age,state) values('7001','王五','120',12,'1',0,9)");
            db.Exec("insert into mastertab(bankAccount,creditVouchID,dealinguserlogo,state) values('A0','V0',2,0)");
            db.Exec("insert into creditVouch(creditoperationID,bankAccount,vouchtypeid,dealinglogo,pwd,state) values('C0','A0','2081',2,'1',9)");
            // The main window has to be shown before its menu can be clicked; Single below throws
            // if the click opened no FrmDGCL or more than one.
            main = ShowMain();
            MainWindowTests.Click(main, "冻挂处理ToolStripMenuItem");
            dgcl = main.MdiChildren.OfType<FrmDGCL>().Single();
        }


        /// <summary>
        /// Clears the selection first so exactly one row is selected; Single throws if the account
        /// is missing or listed twice. Each message box is answered with answer, Yes by default,
        /// and onForm takes any other window, such as FrmDGCLOper.
        /// </summary>
        private System.Collections.Generic.List<string> Press(string button, string account, Func<Form, bool> onForm = null, DialogResult answer = DialogResult.Yes)
        {
            ListView list = Field<ListView>(dgcl, "listView1");
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[0].Text == account).Selected = true;
            return Dialogs.Run(() => Field<ToolStripButton>(dgcl, button).PerformClick(), answer, onForm);
        }

        /// <summary>
        /// Builds an onForm callback that claims only FrmDGCLOper windows. The fill and click are
        /// posted with BeginInvoke so they run after the timer tick returns, inside the modal
        /// form's own loop. The form is closed afterwards only if the button has not already
        /// disposed it. Passing "x" gives a non-numeric day count and "" an empty one.
        /// </summary>
        private static Func<Form, bool> Oper(string days)
        {
            return f =>
            {
                if (!(f is FrmDGCLOper)) return false;
                f.BeginInvoke((Action)(() =>
                {
                    f.Controls.Find("principal", true).Single().Text = days;
                    Field<ToolStripButton>(f, "toolStripButton2").PerformClick();
                    if (!f.IsDisposed) f.Close();
                }));
                return true;
            };
        }

        [Fact]
        public void Lists_freezes_reports_losses_restores_and_changes_the_password()
        {
            // The first search uses the state combo's starting selection and lists exactly the two
            // office-11 accounts.
            Dialogs.Run(() => Field<ToolStripButton>(dgcl, "btnSer").PerformClick());
            ListView list = Field<ListView>(dgcl, "listView1");
            Assert.Equal(2, list.Items.Count);
            // a click on 账号 sorts the same rows
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // OnColumnClick is protected, so it is invoked by reflection to raise the ColumnClick
            // handler the way a header click would; Assert.Empty checks that sorting shows no
            // message box.
            Assert.Empty(Dialogs.Run(() => columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) })));
            Assert.Equal(new[] { "A1", "A2" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Choosing 冻结 limits the search to frozen accounts, and none exist yet. SelectedIndex
            // 0 then restores the first entry so that Press can find A1 and A2 again.
            Field<ToolStripComboBox>(dgcl, "statename").Text = "冻结";
            Dialogs.Run(() => Field<ToolStripButton>(dgcl, "btnSer").PerformClick());
            Assert.Empty(Field<ListView>(dgcl, "listView1").Items);
            Field<ToolStripComboBox>(dgcl, "statename").SelectedIndex = 0;
            Dialogs.Run(() => Field<ToolStripButton>(dgcl, "btnSer").PerformClick());

            // btnktgs with the day count "x" gets only the 天数输入错误 message.
            Assert.Equal(new[] { "天数输入错误" }, Press("btnktgs", "A1", Oper("x")));
            // btnDJ with an empty day count succeeds: A1 goes to state -3 in mastertab, and an
            // active lossfreeze row (state 1) records lftype -3.
            Assert.Equal(new[] { "操作成功" }, Press("btnDJ", "A1", Oper("")));
            Assert.Equal(-3, db.Scalar("select state from mastertab where bankAccount='A1'"));
            Assert.Equal(-3, db.Scalar("select lftype from lossfreeze where bankAccount='A1' and state=1"));
            // the depositor's other account keeps its state
            Assert.Equal(0, db.Scalar("select state from mastertab where bankAccount='A2'"));
            // btnsmgs on A2 with 30 days sets state -9 and stores the 30 days in lossfreeze.
            Assert.Equal(new[] { "操作成功" }, Press("btnsmgs", "A2", Oper("30")));
            Assert.Equal(-9, db.Scalar("select state from mastertab where bankAccount='A2'"));
            Assert.Equal(30, db.Scalar("select days from lossfreeze where bankAccount='A2'"));
            // A second btnDJ on A1, which is now frozen, is refused before any operation form
            // opens, so no onForm is passed.
            Assert.Equal(new[] { "无法进行此项操作" }, Press("btnDJ", "A1"));

            // Refreshes the list after the state changes and before the restore.
            Dialogs.Run(() => Field<ToolStripButton>(dgcl, "btnSer").PerformClick());
            // btnhfzc asks two questions and Press answers both with Yes. The checks that follow
            // show A1 back at state 0 with no active lossfreeze row, dealinguser.pwd reset, age
            // moved from 0 to 1, and A2 still at -9.
            Assert.Equal(new[] { "是否需要初始化密码为 123456 ?", "密码初始化成功", "是否换折？", "恢复成功" }, Press("btnhfzc", "A1"));
            Assert.Equal(0, db.Scalar("select state from mastertab where bankAccount='A1'"));
            Assert.Equal(0, db.Scalar("select count(*) from lossfreeze where bankAccount='A1' and state=1"));
            Assert.Equal("123456", db.Scalar("select pwd from dealinguser"));
            Assert.Equal(1, db.Scalar("select age from dealinguser"));
            Assert.Equal(-9, db.Scalar("select state from mastertab where bankAccount='A2'"));
            // a closed account is not reopened
            db.Exec("update mastertab set state=-1 where bankAccount='A2'");
            // A2 at state -1 is refused by the restore button with the same message as the refused
            // freeze.
            Assert.Equal(new[] { "无法进行此项操作" }, Press("btnhfzc", "A2"));

            // toolStripButton1 opens FrmDGMM; the callback writes 888888 into every text box and
            // presses its single button, and the new password is then checked in creditVouch and
            // in dealinguser.
            Assert.Equal(new[] { "密码修改成功" }, Press("toolStripButton1", "A1", f =>
            {
                if (!(f is FrmDGMM)) return false;
                f.BeginInvoke((Action)(() =>
                {
                    foreach (TextBox t in f.Controls.OfType<TextBox>()) t.Text = "888888";
                    f.Controls.OfType<Button>().Single().PerformClick();
                }));
                return true;
            }));
            Assert.Equal("888888", db.Scalar("select pwd from creditVouch where bankAccount='A1'"));
            Assert.Equal("888888", db.Scalar("select pwd from dealinguser"));
        }

        [Fact]
        public void Clicking_a_history_column_sorts_it_and_a_second_click_reverses()
        {
            // Uses listView2 with one added column and three items whose text is numeric.
            ListView history = Field<ListView>(dgcl, "listView2");
            history.Columns.Add("单号");
            foreach (string s in new[] { "2", "10", "1" }) history.Items.Add(s);
            // ListViewHelper.ListView_ColumnClick is called directly. The ascending result 1, 2,
            // 10 shows the values are compared as numbers, since a text comparison would put 10
            // before 2. The second call on the same column reverses the order.
            ListViewHelper.ListView_ColumnClick(history, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "1", "2", "10" }, history.Items.Cast<ListViewItem>().Select(i => i.Text));
            ListViewHelper.ListView_ColumnClick(history, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "10", "2", "1" }, history.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
