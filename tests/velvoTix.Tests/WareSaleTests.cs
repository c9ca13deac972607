/*
 * Tests the exchange of a depositor's stored grain for goods. The constructor seeds depositor
 * 6001, whose account L6001 holds 100 units of ware 7 grade 8. It also seeds an operation row from
 * that ware to ware 30 with bl1 25 and bl2 2, and a price of 60 for ware 30. The test finds the
 * depositor from the main window, opens the exchange form, asks for 5 shares, which is refused,
 * then 2, and checks the sale and the new balance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class WareSaleTests : WindowTest
    {

        public WareSaleTests()
        {
            db.Exec("insert into salesClasses(scID,officelogo,state) values('S1',11,1)");
            db.Exec("insert into dealinguser(dealuserID,dealusername,sex,officelogo,pwd,age,state) values('6001','张三',1,11,'1',0,9)");
            db.Exec("insert into ricevouch(vouchid,vouchtypeid,bankaccount,dealinglogo,officelogo,utype,price,bl1,bl2,opertype,warelogo,ggxhlogo,warename,ggxhname,startdate) values('R1','3001','L6001',1,11,0,2.5,0.1,0,1,7,8,'小麦','一等',@p0)", DateTime.Today.AddMonths(-3));
            db.Exec("insert into ricemasterdetail(acrunid,dealinglogo,bankaccount,vouchid,runningtime,mtype,num1,numhj,amount1,amount1hj,amount2,amount2hj) values(1,1,'L6001','R1',@p0,1,100,100,0,0,0,0)", DateTime.Today.AddMonths(-3));
            db.Exec("insert into riceoperation(rologo,opertype,warelogo,ggxhlogo,warename,ggxhname,bl1,bl2,utype,utypename,str1) values(1,5,7,8,'小麦','一等',25,2,30,'面粉','袋')");
            db.Exec("insert into wareprice(warelogo,priceid,wareprice) values(30,2,60)");
            main = ShowMain();
        }


        internal static System.Collections.Generic.List<string> LookUp(FrmMainN main, string card)
        {
            main.Controls.Find("dealuserID", true).Single().Text = card;
            // Fills the card box, clicks the search button and returns what Dialogs.Run collects
            // during that click.
            return Dialogs.Run(() => ((Button)main.Controls.Find("button1", true).Single()).PerformClick());
        }

        private static void Call(Form f, string handler)
        {
            // Handlers receive null for both sender and event args, so this suits only handlers
            // that read neither.
            f.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, null });
        }

        [Fact]
        public void Exchanges_shares_of_stored_grain_for_goods()
        {
            // Before any lookup the exchange menu is refused.
            Assert.Equal(new[] { "无储户信息，不可以进行操作" }, MainWindowTests.Click(main, "商品兑换ToolStripMenuItem"));
            Assert.Empty(LookUp(main, "6001"));
            Assert.Equal("1", FrmMainN.s_dealinglogo);
            Assert.Equal("张三", main.Controls.Find("xm", true).Single().Text);

            int holdings = -1, goods = -1;
            var said = MainWindowTests.Click(main, "商品兑换ToolStripMenuItem", onForm: f =>
            {
                if (!(f is FrmL_WareSale2)) return false;
                // Posted so the work runs once the form is up; the offers list depends on a
                // holding being selected first.
                f.BeginInvoke((Action)(() =>
                {
                    ListView holding = (ListView)f.Controls.Find("listView2", true).Single();
                    ListView offers = (ListView)f.Controls.Find("listView1", true).Single();
                    holdings = holding.Items.Count;
                    holding.Items[0].Selected = true;
                    Call(f, "listView2_SelectedIndexChanged");
                    goods = offers.Items.Count;
                    offers.Items[0].Selected = true;
                    Call(f, "listView1_DoubleClick");
                    Control num = f.Controls.Find("num", true).Single();
                    Button ok = (Button)f.Controls.Find("button3", true).Single();
                    num.Text = "5";
                    // At 25 units a share, 5 shares need 125 against the 100 held and are refused,
                    // while 2 shares need 50 and pass; each attempt is confirmed first.
                    ok.PerformClick();
                    num.Text = "2";
                    ok.PerformClick();
                    // Closing the form ends the menu click, so Click returns the collected
                    // messages.
                    f.Close();
                }));
                return true;
            });
            Assert.Equal(1, holdings);
            Assert.Equal(1, goods);
            Assert.Equal(new[] { "确定结账？", "可兑换粮食不足！", "确定结账？", "结账完毕" }, said);
            // 2 shares × 25 = 50 units of grain.
            Assert.Equal(50.0, Convert.ToDouble(db.Scalar("select amount2 from salevouch")));
            // two shares of 2 bags at 60: 4 bags, 240 in the line and in the header
            Assert.Equal(new[] { 4.0, 240.0, 240.0 }, db.Query("select d.num,d.amount,v.hjje from salevouchdetail1 d,salevouch v").Rows[0].ItemArray.Select(Convert.ToDouble));
            // The latest ledger row leaves 100 − 50 = 50.
            Assert.Equal(50.0, Convert.ToDouble(db.Scalar("select top 1 numhj from ricemasterdetail where bankaccount='L6001' order by acrunid desc")));
            // The exchange adds ledger row 2 with mtype 6.
            Assert.Equal(6, db.Scalar("select mtype from ricemasterdetail where acrunid=2"));
        }
    }
}
