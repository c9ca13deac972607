/*
 * Exercises the depositor panel of the main window: lookup by number, reading a card through the
 * reader, printing the passbook and changing it for a new book. The constructor seeds one
 * depositor and an opening document before showing the window. Results are checked through panel
 * texts, static fields on FrmMainN, dialog messages, PDF files appearing under HOME and rows in
 * the database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class DepositorTests : WindowTest
    {

        public DepositorTests()
        {
            db.Exec("insert into cardkindtab(cardkindID,cardkindname) values(1,'身份证')");
            db.Exec("insert into dealinguser(dealuserID,dealusername,sex,cardkindID,cardnum,address,minzu,officelogo,pwd,age,state) values('6001','张三',1,1,'110101','东村','汉',11,'1',0,9)");
            db.Exec("insert into creditVouch(creditoperationID,vouchtypeid,dealinglogo,officelogo,bankAccount,Vouchdate,state) values('K1','2081',1,11,'A1',@p0,9)", new DateTime(2020, 5, 6));
            main = ShowMain();
        }


        /// <summary>
        /// Reads the text of the single control with this name anywhere in the main window.
        /// </summary>
        private string Text(string name) { return main.Controls.Find(name, true).Single().Text; }

        [Fact]
        public void Look_up_by_number_fills_the_depositor_panel()
        {
            Assert.Empty(WareSaleTests.LookUp(main, "6001"));
            Assert.Equal("张三|男|东村|身份证|110101|汉|总社营业部", string.Join("|", new[] { "xm", "xb", "jtdz", "zjlx", "sfzh", "sj", "khwd" }.Select(Text)));
            Assert.Equal("6001", FrmMainN.s_bankaccount);
            // The opening date comes from the Vouchdate of the seeded document K1.
            Assert.Equal(new DateTime(2020, 5, 6), DateTime.Parse(Text("khrq")));
            // An unknown number shows one message and sets s_dealinglogo back to "0".
            Assert.Equal(new[] { "查无此人，请重新输入卡号或刷卡" }, WareSaleTests.LookUp(main, "9999"));
            Assert.Equal("0", FrmMainN.s_dealinglogo);
        }

        [Fact]
        public void A_card_in_the_reader_fills_the_panel()
        {
            // the PIN pad port com<mmqcom> is a pseudo-terminal, the card reader answers from card.txt
            string cwd = Environment.CurrentDirectory;
            File.Delete(Path.Combine(cwd, "com0"));
            // socat links two pseudo-terminals, com0 in the working folder and pinpad in the test
            // database folder.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Path.Combine(cwd, "com0") + ",raw,echo=0 pty,link=" + Path.Combine(db.Folder, "pinpad") + ",raw,echo=0") { UseShellExecute = false });
            try
            {
                // Waits up to five seconds, 50 tries of 100 ms, for the com0 link to appear.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(cwd, "com0")); i++) Thread.Sleep(100);
                Button swipe = (Button)main.Controls.Find("button3", true).Single();
                // Without card.txt the read fails with error code -3; once the number is written
                // into it, the read raises no dialog and fills the panel.
                File.Delete(Path.Combine(cwd, "card.txt"));
                Assert.Equal(new[] { "读卡失败，请重新读卡！错误代码-3" }, Dialogs.Run(swipe.PerformClick));
                File.WriteAllText(Path.Combine(cwd, "card.txt"), "6001\n");
                Assert.Empty(Dialogs.Run(swipe.PerformClick));
                Assert.Equal("6001", Text("dealuserID"));
                Assert.Equal("张三", Text("xm"));
                Assert.Equal("1", FrmMainN.s_dealinglogo);
            }
            finally
            {
                File.Delete(Path.Combine(cwd, "card.txt"));
                // socat is stopped with kill and then waited for, so it has exited before the test
                // ends.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit();
            }
        }

        private static int Pdfs()
        {
            // Counts PDF files in the PDF folder under HOME; it falls back to /root when HOME is
            // unset and returns zero when the folder is absent.
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
        }

        private static void WaitForPdf(int count)
        {
            // Polls for up to ten seconds, 100 tries of 100 ms, then asserts the exact count, so
            // an extra PDF also fails the test.
            for (int i = 0; i < 100 && Pdfs() < count; i++) Thread.Sleep(100);
            Assert.Equal(count, Pdfs());
        }

        [Fact]
        public void The_passbook_prints_pending_lines_and_changes_to_a_new_book()
        {
            // an office with no short name and an id of seven characters
            db.Exec("update office set officeID='3200011' where officelogo=11");
            WareSaleTests.LookUp(main, "6001");
            // Two pending lines are queued for K1, +100.00 and +20.00, with running balances 100
            // and 120.
            FrmYKTPrint.AddTS("1", "1011", "K1", "1", "20261201", "6001001", "存款|1", "+100.00", "￥100.00", "存入", "0");
            FrmYKTPrint.AddTS("1", "1011", "K1", "1", "20261202", "6001001", "存款|1", "+20.00", "￥120.00", "存入", "0");
            int pdfs = Pdfs();
            Assert.Equal(new[] { "请放入第1页" }, MainWindowTests.Click(main, "打印折子ToolStripMenuItem"));
            WaitForPdf(pdfs + 1);
            // Printing marks every pending yzt row as printed.
            Assert.Equal(0, db.Scalar("select count(*) from yzt where isprint=0"));

            Button change = (Button)main.Controls.Find("button2", true).Single();
            Assert.Equal(new[] { "是否存在特殊需要对其存折进行更换？", "当前储户不允许换折！" }, Dialogs.Run(change.PerformClick));
            // Changing the book is refused while age is 0 and allowed once it is 1. The change
            // prints the carried-over lines into book 2, with the +20.00 line at position 13 and
            // marked printed, then sets age back to 0, so a third attempt is refused again.
            db.Exec("update dealinguser set age=1");
            Assert.Equal(new[] { "是否存在特殊需要对其存折进行更换？", "打储户证的结转明细信息？", "请放入第1页" }, Dialogs.Run(change.PerformClick));
            WaitForPdf(pdfs + 2);
            Assert.Equal("2|13|+20.00|1", string.Join("|", db.Query("select yztbh,dyxh,fse,isprint from yzt where yztbh=2").Rows[0].ItemArray));
            Assert.Equal(0, db.Scalar("select age from dealinguser"));
            Assert.Equal(new[] { "是否存在特殊需要对其存折进行更换？", "当前储户不允许换折！" }, Dialogs.Run(change.PerformClick));

            Assert.Empty(MainWindowTests.Click(main, "打印测试ToolStripMenuItem"));
            WaitForPdf(pdfs + 3);
        }
    }
}
