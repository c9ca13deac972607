/*
 * Prints one line per share account of a depositor. Print loads the creditVouch rows with state 9
 * for the given logo, joined to the depositor's name, then starts printing, and the page handler
 * draws each loaded row. Print must be the entry point, since the handler reads the table that
 * Print fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //打印储户的股金账户
    public class FrmDealinggjPrint : Form
    {
        private string dealinglogo;
        private PrintDocument printDocument1 = new PrintDocument();
        private DataTable data;

        public FrmDealinggjPrint(string dealinglogo)
        {
            this.dealinglogo = dealinglogo;
            this.Text = "储户股金";
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
        }

        public void Print()
        {
            // Single quotes in the logo are doubled so the value stays one SQL string literal, and
            // rows come sorted by start date.
            data = DBOperate.GetDataTableBySql("select d.dealusername,c.bankAccount,c.IRUSER,c.principal,c.Startdate,c.Endate from creditVouch c,dealinguser d where c.dealinglogo=d.dealuserlogo and c.state=9 and c.dealinglogo='" + dealinglogo.Replace("'", "''") + "' order by c.Startdate");
            printDocument1.Print();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font("宋体", 10F))
            {
                float y = 40;
                foreach (DataRow r in data.Rows)
                {
                    // Each line holds name, account, IRUSER, principal with two decimals and short
                    // start-end dates, so a principal of 1000 prints as 1000.00.
                    e.Graphics.DrawString(r["dealusername"] + "  " + r["bankAccount"] + "  " + r["IRUSER"] + "  " + Convert.ToDouble(r["principal"]).ToString("f2") + "  " + Convert.ToDateTime(r["Startdate"]).ToShortDateString() + "-" + Convert.ToDateTime(r["Endate"]).ToShortDateString(), font, Brushes.Black, 40, y);
                    // Lines start 40 units from the top and each one moves down by the font height
                    // plus 4.
                    y += font.GetHeight(e.Graphics) + 4;
                }
            }
        }
    }
}
