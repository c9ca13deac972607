/*
 * Walks one shift through take-over (接班), hand-over (交班轧帐) and cash balancing (现金轧帐) on a fresh
 * database with the main window shown. It checks the message each menu gives when called in the
 * wrong state. Confirm is the onForm callback for the hand-over and balancing forms: it presses
 * their btnOk, and it returns false for forms without one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class ShiftTests : WindowTest
    {

        public ShiftTests()
        {
            main = ShowMain();
        }


        private static bool Confirm(Form f)
        {
            Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Name == "btnOk");
            if (ok == null) return false;
            // clicked after the timer's tick returns, so the message box it shows can be answered
            f.BeginInvoke((Action)ok.PerformClick);
            return true;
        }

        [Fact]
        public void Take_over_hand_over_and_cash_balancing()
        {
            // 结算缴款单 is a business menu that checks the shift
            Assert.Equal(new[] { "尚未接班" }, MainWindowTests.Click(main, "结算缴款单ToolStripMenuItem"));
            Assert.Equal(new[] { "确定要进行接班操作?", "接班成功" }, MainWindowTests.Click(main, "接班ToolStripMenuItem"));
            string today = DateTime.Now.ToString("yyyyMMdd");
            // The shift number is 0011 followed by today's date and a two-digit count within the
            // day: 01 for the first shift and 02 for the second.
            Assert.Equal("0011" + today + "01", db.Scalar("select scID from salesClasses where state=1"));
            Assert.Equal(new[] { "未交班，请交班后操作" }, MainWindowTests.Click(main, "接班ToolStripMenuItem"));
            // With a shift open, the payment-slip menu opens its form, and the callback just
            // closes it.
            Assert.Empty(MainWindowTests.Click(main, "结算缴款单ToolStripMenuItem", onForm: f => { f.Close(); return true; }));

            // A creditVouch row of office 11 in state 2 blocks the hand-over; setting every row to
            // 9 lets it proceed.
            db.Exec("insert into creditVouch(creditoperationID,officelogo,state) values('X1',11,2)");
            Assert.Equal(new[] { "有未完成业务，请完成后交班" }, MainWindowTests.Click(main, "交班轧帐ToolStripMenuItem"));
            db.Exec("update creditVouch set state=9");
            // After the hand-over no salesClasses row has state 1, and costcalc for office 11 is
            // 0.
            Assert.Equal(new[] { "交班成功" }, MainWindowTests.Click(main, "交班轧帐ToolStripMenuItem", onForm: Confirm));
            Assert.Equal(0, db.Scalar("select count(*) from salesClasses where state=1"));
            Assert.Equal(0, db.Scalar("select costcalc from Functionstate where officelogo=11"));

            Assert.Equal(new[] { "现金轧帐成功" }, MainWindowTests.Click(main, "现金轧帐ToolStripMenuItem", onForm: Confirm));
            Assert.Equal(new[] { "确定要进行接班操作?", "接班成功" }, MainWindowTests.Click(main, "接班ToolStripMenuItem"));
            Assert.Equal("0011" + today + "02", db.Scalar("select top 1 scID from salesClasses order by serialId desc"));
            // today's balancing is recorded, yesterday's is not
            Assert.Equal(new[] { "尚未获取昨日现金轧帐记录" }, MainWindowTests.Click(main, "结算缴款单ToolStripMenuItem"));
            // A balance row for yesterday satisfies the first check. Today's row, written by the
            // cash balancing, then blocks the menu until it is deleted.
            db.Exec("insert into officebal(officelogo,datatimeid,balance) values(11,@p0,0)", DateTime.Today.AddDays(-1));
            Assert.Equal(new[] { "今日已经现金轧帐" }, MainWindowTests.Click(main, "结算缴款单ToolStripMenuItem"));
            db.Exec("delete from officebal where datatimeid=@p0", DateTime.Today);
            Assert.Empty(MainWindowTests.Click(main, "结算缴款单ToolStripMenuItem", onForm: f => { f.Close(); return true; }));
        }
    }
}
