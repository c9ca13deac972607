/*
 * Queues ledger rows in the yzt table for each dealinglogo and prints them onto pre-printed book
 * pages. Rows are grouped into books (yztbh) and carry a running slot number (dyxh); each page
 * holds two halves of 12 lines. The static AddTS methods append rows at the next slot, and
 * UpdateTS copies carried-over rows into a new book. button1_Click has button2_Click map the 24
 * page slots to vertical positions, loads one page of unprinted rows into listView1 and prints.
 * printDocument1_PrintPage drains listView1, draws each row and marks the drawn rows printed,
 * which is what lets the polling loop end. PIN-pad readers over native DLLs and a serial port are
 * also exposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    /// <summary>
    /// listView1 doubles as the print queue: button1_Click fills it and printDocument1_PrintPage
    /// consumes and removes its items.
    /// </summary>
    public class FrmYKTPrint : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Button button2;

        //行数，起始行号，页数
        public static int hsnum = 12;
        /// <summary>
        /// Together these cap a book: hsnum * pages + startnum = 12 * 9 + 12 = 120 is the highest
        /// slot allowed, and a fresh book starts at slot startnum + 1 = 13.
        /// </summary>
        public static int startnum = 12;
        public static int pages = 9;
        //静态x,y偏移量
        public static int pyX = 0;
        /// <summary>
        /// Both offsets are reset to -20 and -10 at the start of every printed page and added to
        /// every drawn coordinate.
        /// </summary>
        public static int pyY = 0;

        /// <summary>
        /// Every query in button1_Click filters on this value.
        /// </summary>
        private string dealinglogo = "";
        /// <summary>
        /// Maps a slot index 0..23 within a page to its vertical print position; button1_Click
        /// rebuilds it through button2_Click before every print run.
        /// </summary>
        private Dictionary<int, int> indexs = new Dictionary<int, int>();
        public FrmYKTPrint(string s_dealinglogo)
        {
            InitializeComponent();
            dealinglogo = s_dealinglogo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(644, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader8});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(45, 30);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(531, 235);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "id";
            this.columnHeader1.Width = 84;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "t1";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "t2";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "t3";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "t4";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "t5";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "t6";
            this.columnHeader7.Width = 79;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(644, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // FrmYKTPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 645);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Name = "FrmYKTPrint";
            this.Text = "Form15";
            this.Load += new EventHandler(this.FrmYKTPrint_Load);
            this.ResumeLayout(false);
        }

        public void button1_Click(object sender, EventArgs e)
        {
            // Rebuilds indexs from the ini file first, so slot positions match current settings
            // before any page is drawn.
            button2_Click(null, null);
            listView1.Items.Clear();
            // Highest slot among unprinted rows of the newest book; isnull gives 1 when there are
            // none, which passes the check below.
            string sql = "select isnull(max(dyxh),1) from yzt where isprint=0 and dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "') ";
            DataTable myDataTable = DBOperation.DBOperate.GetDataTableBySql(sql);
            if (myDataTable.Rows.Count != 0)
            {
                int dyxh = Convert.ToInt32(myDataTable.Rows[0][0]);
                // Above 120 (12 * 9 + 12) the rows would not fit the book's blank lines, so
                // nothing is printed.
                if (dyxh > hsnum * pages + startnum)
                {
                    MessageBox.Show("当前储户证空白不足，请更换储户证后再打印！");
                    return;
                }
            }
            // oo1 and oo2 look up the office's sx value and office id through the row's
            // creditoperationid; ordering by dyxh lets the first row decide which page this pass
            // prints.
            sql = "select (select sx from creditvouch c,officesx o where o.officelogo=c.officelogo and c.creditoperationid=y.creditoperationid) oo1,(select officeid from creditvouch c,office o where o.officelogo=c.officelogo and c.creditoperationid=y.creditoperationid) oo2,* from yzt y where isprint=0 and dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "') order by dyxh";
            myDataTable = DBOperation.DBOperate.GetDataTableBySql(sql);
            // Prints one page per pass until the query finds no unprinted rows; the print
            // handler's update setting isprint=1 is what empties the result.
            while (myDataTable.Rows.Count != 0)
            {
                int page = -1;
                foreach (DataRow row in myDataTable.Rows)
                {
                    int ij = Convert.ToInt32(row["dyxh"]);
                    // 24 slots per page. Example: dyxh 30 gives (29 / 12) / 2 = 1, the second
                    // page; rows on other pages are skipped and picked up on a later pass.
                    if (page == -1) page = (ij - 1) / hsnum / 2;
                    else if (page != (ij - 1) / hsnum / 2) continue;
                    // Slot within the page, 0..23, later used as the key into indexs; for dyxh 30
                    // on page 1, (29 - 24) % 24 = 5.
                    int rw = (ij - 1 - hsnum * 2 * page) % (hsnum * 2);
                    ListViewItem lt = new ListViewItem();
                    lt.Text = rw + "";
                    lt.SubItems.Add(row["rq"].ToString());
                    // Only the last three characters of the account are kept.
                    lt.SubItems.Add(row["bankaccount"].ToString().Substring(row["bankaccount"].ToString().Length - 3, 3));
                    lt.SubItems.Add(row["lx"].ToString());
                    lt.SubItems.Add(row["fse"].ToString());
                    lt.SubItems.Add(row["ye"].ToString());
                    lt.SubItems.Add(row["dqr"].ToString());
                    lt.SubItems.Add(row["sxhlogo"].ToString());
                    // Sub-item 8 is the office label: sx if present, otherwise the office id, cut
                    // to the two characters at positions 6 and 7 when it is longer than seven
                    // characters.
                    if (row["oo1"].ToString() != "")
                        lt.SubItems.Add(row["oo1"].ToString());
                    else
                    {
                        if (row["oo2"].ToString().Length > 7)
                        {
                            lt.SubItems.Add(row["oo2"].ToString().Substring(6, 2));
                        }
                        else
                        {
                            lt.SubItems.Add(row["oo2"].ToString());
                        }
                    }
                    listView1.Items.Add(lt);

                }
                if (listView1.Items.Count != 0)
                {
                    // Asks the operator to load the page, numbered from 1, then prints; the
                    // PrintPage handler empties listView1 again.
                    MessageBox.Show("请放入第" + (page + 1) + "页");
                    printDocument1.Print();
                }
                // Pauses five seconds, then reruns the same query for the next page's rows.
                System.Threading.Thread.Sleep(5000);
                myDataTable = DBOperation.DBOperate.GetDataTableBySql(sql);
            }
        }

        /// <summary>
        /// Draws all queued items on one page and collects their sxhlogo values for a single status
        /// update afterwards.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font myfont = new System.Drawing.Font("宋体", 9);
            // Seeded with -1 so the IN list built below is never empty.
            string sql = "-1";
            pyX = -20;
            pyY = -10;
            System.Drawing.Graphics g = e.Graphics;
            int x1, y1, x2, x3, x4, x5, x6, x7;
            // Column x positions come from section dy of gjz.ini beside the executable; any
            // missing or non-numeric value sets every position to 0.
            string file = System.Windows.Forms.Application.StartupPath + "\\gjz.ini";
            try
            {
                ClsOperateIni ini = new ClsOperateIni(file);
                x1 = int.Parse(ini.IniReadValue("dy", "d1"));
                y1 = int.Parse(ini.IniReadValue("dy", "d2"));
                x2 = int.Parse(ini.IniReadValue("dy", "d3"));
                x3 = int.Parse(ini.IniReadValue("dy", "d4"));
                x4 = int.Parse(ini.IniReadValue("dy", "d5"));
                x5 = int.Parse(ini.IniReadValue("dy", "d6"));
                x6 = int.Parse(ini.IniReadValue("dy", "d7"));
                x7 = int.Parse(ini.IniReadValue("dy", "y0"));
            }
            catch
            {
                x1 = 0;
                y1 = 0;
                x2 = 0;
                x3 = 0;
                x4 = 0;
                x5 = 0;
                x6 = 0;
                x7 = 0;
            }
            listView1.Refresh();
            // Consumes the list front to back; sub-item 0 holds the slot, which indexs turns into
            // the y coordinate.
            while (listView1.Items.Count != 0)
            {
                int indid = Convert.ToInt32(listView1.Items[0].SubItems[0].Text);
                g.DrawString(listView1.Items[0].SubItems[1].Text, myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x1 + pyX, indexs[indid] + pyY));
                g.DrawString(listView1.Items[0].SubItems[2].Text, myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(y1 + pyX, indexs[indid] + pyY));
                g.DrawString(listView1.Items[0].SubItems[3].Text, myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x2 + pyX, indexs[indid] + pyY));
                // Amounts fse and ye, and the office label below, are right-aligned by padding
                // them to 15 characters with getStr.
                g.DrawString(getStr(listView1.Items[0].SubItems[4].Text), myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x3 + pyX, indexs[indid] + pyY));
                g.DrawString(getStr(listView1.Items[0].SubItems[5].Text), myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x4 + pyX, indexs[indid] + pyY));
                g.DrawString(listView1.Items[0].SubItems[6].Text, myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x5 + pyX, indexs[indid] + pyY));
                g.DrawString(getStr(listView1.Items[0].SubItems[8].Text), myfont, System.Drawing.Brushes.Black, new System.Drawing.PointF(x6 + pyX, indexs[indid] + pyY));
                // Collects the item's sxhlogo for the update after the loop.
                sql = sql + "," + listView1.Items[0].SubItems[7].Text;

                listView1.Items.RemoveAt(0);
            }
            myfont.Dispose();
            // Marks the drawn rows printed and clears iszj on those whose vouchtypeid is not 1000;
            // UpdateTS relies on iszj to choose which rows carry over to a new book.
            DBOperation.DBOperate.DoSqlString("update yzt set isprint=1 where sxhlogo in (" + sql + ");update yzt set iszj=0 where vouchtypeid!='1000' and sxhlogo in (" + sql + ")");
        }

        private void FrmYKTPrint_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Left-pads with spaces to 15 characters; e.g. "12.50" (5 characters) gains 10 spaces.
        /// Strings of 15 or more characters come back unchanged.
        /// </summary>
        private string getStr(string str1)
        {
            for (int i = str1.Length; i < 15; i++)
            {
                str1 = " " + str1;
            }
            return str1;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null, which concatenates as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Native PIN-pad entry points: ReadPwd1 uses the first and ReadPwd the second.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("stwindll.dll")]
        public static extern int pinpadReadPin(int Bp_K_1200, int choice, System.Text.StringBuilder pin, int ComPort, int BaudRate, int timeout);
        [System.Runtime.InteropServices.DllImport("ghc518.dll")]
        public static extern int ghcGetPin(int port, int yy, int timeout, int baud, System.Text.StringBuilder password);
        /// <summary>
        /// Reads a PIN through pinpadReadPin on port ClsOverallVar.mmqcom at 9600 baud with timeout
        /// 10, passing num as the choice; any non-zero return yields an empty string.
        /// </summary>
        public string ReadPwd1(int num)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int rt = pinpadReadPin(0, num, sb, ClsOverallVar.mmqcom, 9600, 10);
            if (rt != 0)
            {
                return "";
            }
            return sb.ToString();
        }
        public static string ReadPwd(int num)
        {
            //第一条指令: 1Bh % D
            System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort("com" + ClsOverallVar.mmqcom);
            // The port is opened only to send the three-byte command and is closed again before
            // ghcGetPin is called with the same port number.
            sp.Open();
            char[] ss = new char[] { (Char)0x1B, '%', 'D' };
            sp.Write(ss, 0, 3);
            sp.Close();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // On a non-zero result the code is shown to the user and an empty string is returned.
            int rt = ghcGetPin(ClsOverallVar.mmqcom, num, 10, 9600, sb);
            if (rt != 0)
            {
                MessageBox.Show("!出 现 错 误，错误代码" + rt);
                return "";
            }
            string pwd = sb.ToString();
            // Strips a fixed two-character sequence from the device's reply before returning it.
            pwd = pwd.Replace("\x68\x1", "");
            return pwd;
        }

        /// <summary>
        /// Builds indexs: keys 0..11 map to s1 + i * hg and keys 12..23 to s2 + i * hg. With the
        /// defaults hg 15, s1 85 and s2 395, slot 5 lands at 160 and slot 14 at 425.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string file = System.Windows.Forms.Application.StartupPath + "\\gjz.ini";
            int hg = 15;
            int s1 = 85;
            int s2 = 395;
            try
            {
                ClsOperateIni ini = new ClsOperateIni(file);
                // Values parsed before a failure keep their new values; the rest keep their
                // defaults because the catch ignores the error.
                hg = int.Parse(ini.IniReadValue("dy", "y0"));
                s1 = int.Parse(ini.IniReadValue("dy", "y1"));
                s2 = int.Parse(ini.IniReadValue("dy", "y2"));

            }
            catch { }
            // A fresh dictionary on each call, since Add would throw on keys that are already
            // present.
            indexs = new Dictionary<int, int>();

            for (int i = 0; i < startnum; i++)
            {
                indexs.Add(i, s1 + i * hg);
            }
            for (int i = 0; i < startnum; i++)
            {
                indexs.Add(startnum + i, s2 + i * hg);
            }
        }
        /// <summary>
        /// Appends one row to the user's newest book through the caller's command, so it runs on
        /// whatever connection and transaction myCmd carries.
        /// </summary>
        public static void AddTSsw(System.Data.SqlClient.SqlCommand myCmd, string dealinglogo, string vouchtypeid, string creditoperationid, string creditoperationid_xh, string rq, string bankaccount, string lx, string fse, string ye, string dqr, string isprint)
        {
            int dyxh = startnum + 1;
            int yztbh = 1;
            // Next slot is max dyxh + 1; an empty book yields hsnum + 1 = 13, the first slot of a
            // new book.
            myCmd.CommandText = "select isnull(max(dyxh)," + hsnum + ") dyxh from yzt where dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')";
            object obj = myCmd.ExecuteScalar();
            if (obj != null)
            {
                dyxh = Convert.ToInt32(obj) + 1;
            }

            // Book number is the newest one, or 1 when the user has none.
            myCmd.CommandText = "select isnull(max(yztbh),1) yztbh from yzt where dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')";
            obj = myCmd.ExecuteScalar();
            if (obj != null)
            {
                yztbh = Convert.ToInt32(obj);
            }

            // iszj starts at 1 and printdate at the server's current time; isprint comes from the
            // caller.
            myCmd.CommandText = "insert into yzt ([dealinglogo],[yztbh],[dyxh],vouchtypeid,[creditoperationID],[creditoperationID_xh],[rq],[bankaccount],[lx],[fse],[ye],[dqr],[isprint],[iszj],[printdate]) values ('" + SqlText(dealinglogo) + "','" +
                yztbh + "','" + dyxh + "','" + SqlText(vouchtypeid) + "','" + SqlText(creditoperationid) + "','" + SqlText(creditoperationid_xh) + "','" + SqlText(rq) + "','" + SqlText(bankaccount) + "','" + SqlText(lx) + "','" + SqlText(fse) + "','" + SqlText(ye) + "','" + SqlText(dqr) + "','" + SqlText(isprint) + "','1',getdate())";

            myCmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 保存用于打印的数据
        /// </summary>
        public static void AddTS(string dealinglogo, string vouchtypeid, string creditoperationid, string creditoperationid_xh, string rq, string bankaccount, string lx, string fse, string ye, string dqr, string isprint)
        {
            // These defaults apply only if the query returns no row.
            int dyxh = startnum + 1;
            int yztbh = 1;
            // One query fetches both the base for the next slot and the newest book number.
            DataTable myDataTable = DBOperation.DBOperate.GetDataTableBySql("select isnull(max(dyxh)," + hsnum + ") dyxh,isnull(max(yztbh),1) yztbh from yzt where dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')");

            if (myDataTable.Rows.Count != 0)
            {
                dyxh = Convert.ToInt32(myDataTable.Rows[0]["dyxh"].ToString()) + 1;
                yztbh = Convert.ToInt32(myDataTable.Rows[0]["yztbh"].ToString());
            }
            string sql = "insert into yzt ([dealinglogo],[yztbh],[dyxh],vouchtypeid,[creditoperationID],[creditoperationID_xh],[rq],[bankaccount],[lx],[fse],[ye],[dqr],[isprint],[iszj],[printdate]) values ('" + SqlText(dealinglogo) + "','" +
                yztbh + "','" + dyxh + "','" + SqlText(vouchtypeid) + "','" + SqlText(creditoperationid) + "','" + SqlText(creditoperationid_xh) + "','" + SqlText(rq) + "','" + SqlText(bankaccount) + "','" + SqlText(lx) + "','" + SqlText(fse) + "','" + SqlText(ye) + "','" + SqlText(dqr) + "','" + SqlText(isprint) + "','1',getdate());";
            // When the new slot passes 120, the user's dealinguser row gets age=1 in the same
            // batch as the insert.
            if (dyxh > hsnum * pages + startnum)
                sql += "update dealinguser set age=1 where dealuserlogo='" + SqlText(dealinglogo) + "'";
            DBOperation.DBOperate.DoSqlString(sql);
        }
        /// <summary>
        /// Uses the same slot and book logic as AddTSsw but stores a different column set, and
        /// after inserting sets dealinguser.age=1 when the slot passes 120.
        /// </summary>
        public static void AddTSsw2(System.Data.SqlClient.SqlCommand myCmd, string dealinglogo, string vouchtypeid, string creditoperationid, string creditoperationid_xh, string bankaccount, string rq, string yw, string pm, string djygg, string sl, string zhyl, string jcsl, string wd, string officelogo, string isprint)
        {
            int dyxh = startnum + 1;
            int yztbh = 1;

            myCmd.CommandText = "select isnull(max(dyxh)," + hsnum + ") dyxh from yzt where dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')";
            object obj = myCmd.ExecuteScalar();
            if (obj != null)
            {
                dyxh = Convert.ToInt32(obj) + 1;
            }

            myCmd.CommandText = "select isnull(max(yztbh),1) yztbh from yzt where dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')";
            obj = myCmd.ExecuteScalar();
            if (obj != null)
            {
                yztbh = Convert.ToInt32(obj);
            }

            myCmd.CommandText = @"insert into yzt ([dealinglogo],[yztbh],[dyxh],vouchtypeid,[creditoperationID],[creditoperationID_xh]
                ,[bankaccount],[rq] ,[yw] ,[pm] ,[djygg] ,[sl] ,[zhyl] ,[jcsl] ,[wd] ,[officelogo],[isprint],[iszj],[printdate]) values ('" + SqlText(dealinglogo) + "','" +
                yztbh + "','" + dyxh + "','" + SqlText(vouchtypeid) + "','" + SqlText(creditoperationid) + "','" + SqlText(creditoperationid_xh) + "','" + SqlText(bankaccount) + "','" + SqlText(rq) + "','" + SqlText(yw) + "','" + SqlText(pm) + "','" + SqlText(djygg) + "','" + SqlText(sl) + "','" + SqlText(zhyl) + "','" + SqlText(jcsl) + "','" + SqlText(wd) + "','" + SqlText(officelogo) + "','" + SqlText(isprint) + "','1',getdate())";

            myCmd.ExecuteNonQuery();

            if (dyxh > hsnum * pages + startnum)
            {
                myCmd.CommandText = "update dealinguser set age=1 where dealuserlogo='" + SqlText(dealinglogo) + "'";
                myCmd.ExecuteNonQuery();
            }
        }

        //更新储户证
        public static void UpdateTS(string dealinglogo)
        {
            int yztbh = 1;
            // Flags with iszj=1 the newest row (highest sxhlogo) of vouchtypeid 1011 in the latest
            // book; the next statement does the same for vouchtypeid 保险补贴.
            string sql = "update yzt set iszj=1 where sxhlogo=(select top 1 sxhlogo from yzt where vouchtypeid='1011' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + @"') and dealinglogo='" + SqlText(dealinglogo) + @"' order by sxhlogo  desc);";
            DBOperation.DBOperate.DoSqlString(sql);
            sql = "update yzt set iszj=1 where sxhlogo=(select top 1 sxhlogo from yzt where vouchtypeid='保险补贴' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + @"') and dealinglogo='" + SqlText(dealinglogo) + @"' order by sxhlogo  desc);";
            DBOperation.DBOperate.DoSqlString(sql);
            // Rows in the latest book that still have iszj=1 are carried over, since the print
            // handler clears iszj only on printed rows whose vouchtypeid is not 1000.
            DataTable myDataTable = DBOperation.DBOperate.GetDataTableBySql("select * from yzt where iszj=1 and dealinglogo='" + SqlText(dealinglogo) + "' and yztbh=(select max(yztbh) from yzt where dealinglogo='" + SqlText(dealinglogo) + "')");
            if (myDataTable.Rows.Count != 0)
            {
                // The new book number is the old one + 1; with no carried rows, yztbh stays 1 and
                // nothing is inserted.
                yztbh = Convert.ToInt32(myDataTable.Rows[0]["yztbh"].ToString()) + 1;
            }
            string sqls = "";
            for (int i = 1; i <= myDataTable.Rows.Count; i++)
            {
                DataRow myDataRow = myDataTable.Rows[i - 1];
                string isPrint = "0";
                // Copies whose creditoperationid_xh is 2 are inserted as already printed.
                if (myDataRow["creditoperationid_xh"].ToString() == "2")
                    isPrint = "1";
                // Carried rows are renumbered from startnum + 1 (13, 14, and so on) in the new
                // book, in the order the select returned them.
                sqls = sqls + "insert into yzt ([dealinglogo],[yztbh],[dyxh],vouchtypeid,[creditoperationID],[creditoperationID_xh],[rq],[bankaccount],[lx],[fse],[ye],[dqr],[isprint],[iszj],[printdate]) values ('" + SqlText(dealinglogo) + "','" +
                    yztbh + "','" + (startnum + i) + "','" + SqlText(myDataRow["vouchtypeid"].ToString()) + "','" + SqlText(myDataRow["creditoperationid"].ToString()) + "','" + SqlText(myDataRow["creditoperationid_xh"].ToString()) + "','" + SqlText(myDataRow["rq"].ToString()) + "','" + SqlText(myDataRow["bankaccount"].ToString()) + "','" + SqlText(myDataRow["lx"].ToString()) + "','" + SqlText(myDataRow["fse"].ToString()) + "','" + SqlText(myDataRow["ye"].ToString()) + "','" + SqlText(myDataRow["dqr"].ToString()) + "','" + isPrint + "','1',getdate());";
            }
            if (sqls != "")
            {
                // All the inserts are sent as one batch.
                DBOperation.DBOperate.DoSqlString(sqls);
            }
        }
    }

}
