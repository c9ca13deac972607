/*
 * A Windows Forms screen for creating or editing one accounting voucher: a header (date, voucher
 * group, number, office, carry-over flag) and a grid of lines, each with a remark, an account, an
 * optional auxiliary office, and a debit or credit amount. The public type field chooses the mode
 * before the form loads: 1 starts a blank voucher, and 2 loads the voucher whose key is in
 * Vouchlogo. Two floating combo boxes sit inside the grid and are moved over the account or
 * auxiliary cell when that cell becomes current. Their selections write the account key, its
 * auxiliary flag and the office key into hidden grid columns. Saving builds SQL text from the
 * header and from every grid row, with quotes doubled by EscapeSql, and runs it through DBOperate.
 * The header is written first, and its key then ties each line row to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    /// <summary>
    /// Each grid row keeps its data in nine columns by index: 0 remark, 1 account text "ACID|name",
    /// 2 auxiliary office name, 3 Debit, 4 Credit, then hidden 5 proj flag, 6 AClogo, 7 officelogo
    /// and 8 VouchEntry (the stored line key, null for lines not yet saved).
    /// </summary>
    public class FrmACvouch : Form
    {
      
        public FrmACvouch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Key of the voucher shown. A caller sets it before loading in edit mode, and the save
        /// path sets it from the new identity after inserting.
        /// </summary>
        public string Vouchlogo;
        /// <summary>
        /// Review state read from the loaded voucher; the value "1" makes the save button refuse
        /// any change.
        /// </summary>
        string sstate = "0";
        /// <summary>
        /// Form mode: 1 creates a new voucher, 2 edits an existing one. With any other value,
        /// loading fills neither the date nor the grid, and saving writes nothing.
        /// </summary>
        public int type = 0;
        /// <summary>
        /// Key of the voucher's office. It is filled from the logged-in user on load, replaced by
        /// the office picker, and used as the default auxiliary office for lines without one.
        /// </summary>
        string strofficelogo = "";
        /// <summary>
        /// Names of the reviewer and the poster, read in showACvouch and passed only to the print
        /// preview.
        /// </summary>
        string shr = "";
        string jzr = "";
        /// <summary>
        /// Time of the last calendar click; MonthCalendarDoubleClick compares each new click
        /// against it.
        /// </summary>
        private DateTime FirstClick;

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // A date is taken from the calendar only on a second selection within the system
            // double-click time.
            MonthCalendarDoubleClick(this.TimeBox, this.monthCalendar1);
        }

        /// <summary>
        /// 判断是否双击事件
        /// </summary>
        private void MonthCalendarDoubleClick(TextBox SelectedTextBox, MonthCalendar monthCalendar)
        {
            // The gap since the last click is read from its text form, "[d.]hh:mm:ss[.fffffff]".
            // For example, 0.25 s prints as "00:00:00.2500000", which splits into four parts, and
            // the first three fraction digits, 250, are the milliseconds. A gap of a day or more,
            // such as the very first click against the default FirstClick, gives more parts. A gap
            // of whole seconds gives no fraction and only three parts. Both of those count as a
            // first click.
            DateTime now = DateTime.Now;
            string timeSpace = System.Convert.ToString(now - this.FirstClick);

            char[] separator = ":.".ToCharArray();
            string[] ss = timeSpace.Split(separator);
            if (ss.Length == 4 && ss[0].Equals("00") && ss[1].Equals("00") && ss[2].Equals("00"))//两次点击
            {
                // A slow second click starts a new pair instead of picking the date.
                if (System.Convert.ToInt32(ss[3].Substring(0, 3)) > SystemInformation.DoubleClickTime)
                {
                    this.FirstClick = now;
                }
                else//双击
                {
                    string str = monthCalendar.SelectionStart.ToString("yyyy-MM-dd");
                    // Only dates inside the current business period are accepted. Both sides are
                    // formatted as "yyyy-MM", so a month stored as "3" still compares as "03".
                    if (str.Substring(0, 7) != DateTime.Parse(ClsOverallVar.GetYear() + "-" + ClsOverallVar.GetMonth() + "-01").ToString("yyyy-MM"))
                    {
                        MessageBox.Show("日期必须是在当前业务期间！");
                        return;
                    }
                    SelectedTextBox.Text = str;
                    monthCalendar.Visible = false;
                }

            }
            else
            {
                this.FirstClick = now;
            }
        }

        /// <summary>
        /// Appends one empty line, but only when every existing line already has an account in
        /// column 1; otherwise it shows a message and adds nothing.
        /// </summary>
        private void dataGridView_Add()
        {
            int rowcount = 0;
            // The count is taken before Add, and with user-added rows turned off, it is the index
            // of the row about to be created.
            rowcount = this.dataGridView1.Rows.Count;
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (this.dataGridView1[1, i].Value.ToString() == "")
                {
                    MessageBox.Show("信息不全，请输入完整！"); return;
                }
            }
            // Every visible and hidden cell except VouchEntry starts as "" instead of null. The
            // totals and the save loop call Value.ToString() on these cells, and a null VouchEntry
            // is what later marks the line as new.
            dataGridView1.Rows.Add();
            dataGridView1[1, rowcount].Value = "";
            dataGridView1["Debit", rowcount].Value = "";
            dataGridView1["Credit", rowcount].Value = "";
            dataGridView1[0, rowcount].Value = "";
            dataGridView1["officelogo", rowcount].Value = "";
            dataGridView1[2, rowcount].Value = "";
            // The auxiliary, debit and credit cells stay locked until the line's account is picked.
            dataGridView1[2, rowcount].ReadOnly = true;
            dataGridView1[3, rowcount].ReadOnly = true;
            dataGridView1[4, rowcount].ReadOnly = true;
        }

        private void TimeBox_Click(object sender, EventArgs e)
        {
            // Opens the calendar on the date already in the read-only date box; the box's text
            // must parse as a date.
            this.monthCalendar1.SetDate(DateTime.Parse(TimeBox.Text.Trim()));
            this.monthCalendar1.Visible = true;
        }

        private void FrmACvouch_Load(object sender, EventArgs e)
        {
            // The office and group lists are bound before either mode fills the fields, so the
            // group name set by showACvouch can match an entry in the bound list.
            Logindata();
            // The two combo boxes become child controls of the grid, so the cell rectangles from
            // GetCellDisplayRectangle, which are relative to the grid, can be used directly as
            // their positions.
            this.dataGridView1.Controls.Add(this.comboBoxACCT);
            this.dataGridView1.Controls.Add(this.comboBoxoffice);
            if (type == 1)//新建
            {
                // The default date is the last day of the business period's month when that day
                // has already passed, otherwise today. A past period therefore opens on its month
                // end, and the current one opens on today's date.
                this.TimeBox.Text = ClsDataContact.LastDayOfMonth(ClsDataContact.getOKDate(ClsOverallVar.GetYear(), ClsOverallVar.GetMonth(), "5")) < System.DateTime.Now ? ClsDataContact.LastDayOfMonth(ClsDataContact.getOKDate(ClsOverallVar.GetYear(), ClsOverallVar.GetMonth(), "5")).ToString("yyyy-MM-dd") : System.DateTime.Now.ToString("yyyy-MM-dd");

                this.label13.Text = ClsOverallVar.GetUserName();
                this.dataGridView_Add();
            }
            else if (type == 2)
            {
                // In edit mode, the stored voucher is loaded and print preview is enabled; in
                // create mode, print stays disabled until a save.
                showACvouch();
                this.toolStripButton2.Enabled = true;
            }
            this.officename.Text = ClsOverallVar.GetUserOfficeName();
            this.strofficelogo = ClsOverallVar.GetUserOfficelogo();
        }

        /// <summary>
        /// Loads the voucher header and its lines for Vouchlogo into the form. The header query
        /// resolves the creator, reviewer and poster to user names through subqueries, and the line
        /// query joins each line to its account in ACCT.
        /// </summary>
        private void showACvouch()
        {
            string sql = "select * ,(select name from tbuser where userlogo=A.userlogo) as zdr,(select name from tbuser where userlogo=A.assessor) as shr," +
                        "(select name from tbuser where userlogo=A.Poster) as jzr,(select ACGroupName from ACGroup where ACGroupID=A.ACGroupID) as ACGroupName,sstate from ACvouch as A where A.Vouchlogo='" + EscapeSql(Vouchlogo) + "'";
            DataTable dt = DBOperate.GetDataTableBySql(sql);

            if (dt.Rows.Count > 0)
            {
                this.label13.Text = dt.Rows[0]["zdr"].ToString();
                this.TimeBox.Text = DateTime.Parse(dt.Rows[0]["VouchDate"].ToString()).ToString("yyyy-MM-dd");
                // The group goes first: choosing it suggests a number, which the stored one then replaces.
                this.comboBoxACGroup.Text = dt.Rows[0]["ACGroupName"].ToString();
                this.textBox3.Text = dt.Rows[0]["VouchNum"].ToString();
                this.label6.Text = dt.Rows[0]["CreditTotal"].ToString();
                this.label7.Text = dt.Rows[0]["DebitTotal"].ToString();
                // sstate, shr and jzr are kept in fields because save and print read them later,
                // not the header controls.
                this.sstate = dt.Rows[0]["sstate"].ToString();
                this.shr = dt.Rows[0]["shr"].ToString();
                this.jzr = dt.Rows[0]["jzr"].ToString();
                // A stored filenum of "1" ticks the carry-over box; FormClosing writes the box
                // back to the database.
                if (dt.Rows[0]["filenum"].ToString() == "1")
                    this.checkBox1.Checked = true;
            }
            else
            {
                MessageBox.Show("操作的凭证不存在！");
            }

            // The auxiliary office name is looked up only when projlogo is not '0'; otherwise the
            // case expression yields NULL, which shows as an empty cell.
            string sqld = "select A.remark,C.ACID,C.ACName,C.HAC,A.Debit,A.Credit,A.projCharacter,A.AClogo,A.VouchEntry,A.projlogo,(case when A.projlogo<>'0' then (select officeName from office where officelogo=A.projlogo)end) as officeName " +
                " from ACvouchD as A, ACCT as C where A.AClogo=C.AClogo and A.Vouchlogo='" + EscapeSql(Vouchlogo) + "'";
            DataTable dtd = DBOperate.GetDataTableBySql(sqld);

            if (dtd.Rows.Count > 0)
            {
                for (int i = 0; i < dtd.Rows.Count; i++)
                {
                    this.dataGridView1.Rows.Add();
                    this.dataGridView1[0, i].Value = dtd.Rows[i]["remark"].ToString();
                    // Built in the same "ACID|" + prefix + name form that
                    // comboBoxACCT_SelectedIndexChanged writes, so loaded and newly picked lines
                    // look alike.
                    this.dataGridView1[1, i].Value = dtd.Rows[i]["ACID"].ToString() + "|" + ClsDataContact.getHACName(dtd.Rows[i]["HAC"].ToString()) + dtd.Rows[i]["ACName"].ToString();
                    this.dataGridView1[2, i].Value = dtd.Rows[i]["officeName"].ToString();
                    // Amounts stored as "0.00" are shown blank, so each line shows only its debit
                    // or only its credit. Save turns blanks back into "0.00".
                    if (dtd.Rows[i]["Debit"].ToString() == "0.00")
                        this.dataGridView1[3, i].Value = "";
                    else
                    {
                        this.dataGridView1[3, i].Value = dtd.Rows[i]["Debit"].ToString();
                    }
                    if (dtd.Rows[i]["Credit"].ToString() == "0.00")
                        this.dataGridView1[4, i].Value = "";
                    else
                    {
                        this.dataGridView1[4, i].Value = dtd.Rows[i]["Credit"].ToString();
                    }
                    this.dataGridView1[5, i].Value = dtd.Rows[i]["projCharacter"].ToString();
                    this.dataGridView1[6, i].Value = dtd.Rows[i]["AClogo"].ToString();
                    this.dataGridView1[7, i].Value = dtd.Rows[i]["projlogo"].ToString();
                    // The stored line key goes into the hidden VouchEntry column, which makes the
                    // edit save update this row instead of inserting it.
                    this.dataGridView1[8, i].Value = dtd.Rows[i]["VouchEntry"].ToString();
                    this.dataGridView1[3, i].ReadOnly = false;
                    this.dataGridView1[4, i].ReadOnly = false;
                }
            }
            else
            {
                MessageBox.Show("操作的凭证不存在！");
            }
        }

        private void Logindata()
        {
            // Fills the office combo used for auxiliary offices, listing only offices whose state
            // is '0'.
            string sql = "select officelogo,officeName from office where state='0' ";
            DataTable dt = DBOperate.GetDataTableBySql(sql);
            if (dt.Rows.Count > 0)
            {
                this.comboBoxoffice.ValueMember = "officelogo";
                this.comboBoxoffice.DisplayMember = "officeName";
                this.comboBoxoffice.DataSource = dt;
            }

            // Fills the voucher group combo with groups whose state is '1'. Changing its selection
            // runs comboBoxACGroup_SelectedIndexChanged, which suggests the next voucher number.
            sql = "select ACGroupID,ACGroupName from ACGroup where state='1' ";
            dt = DBOperate.GetDataTableBySql(sql);
            if (dt.Rows.Count > 0)
            {
                this.comboBoxACGroup.ValueMember = "ACGroupID";
                this.comboBoxACGroup.DisplayMember = "ACGroupName";
                this.comboBoxACGroup.DataSource = dt;
            }
        }

        /// <summary>
        /// Moves the matching floating combo over the cell that just became current: the account
        /// combo over column 2, the office combo over column 3, and neither combo elsewhere.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell currentCell = dataGridView1.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "Column2")
            {
                System.Drawing.Rectangle rect = dataGridView1.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, true);
                // The combo starts with the cell's text, so leaving it without a new choice keeps
                // the value shown.
                comboBoxACCT.Text = currentCell.Value == null ? "" : currentCell.Value.ToString();
                comboBoxACCT.Size = rect.Size;
                comboBoxACCT.Top = rect.Top;
                comboBoxACCT.Left = rect.Left;
                comboBoxACCT.Visible = true;
                comboBoxoffice.Visible = false;
            }
            else if (currentCell != null && currentCell.OwningColumn.Name == "Column3")
            {
                try
                {
                    // The office picker appears only on lines whose account takes an auxiliary
                    // item (proj "1"). Other lines have their auxiliary name cleared. Any
                    // exception here, such as from a null proj cell, is ignored.
                    if (this.dataGridView1.CurrentRow.Cells[5].Value.ToString() == "1")
                    {
                        System.Drawing.Rectangle rect = dataGridView1.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, true);
                        comboBoxoffice.Text = currentCell.Value == null ? "" : currentCell.Value.ToString();
                        comboBoxoffice.Size = rect.Size;
                        comboBoxoffice.Top = rect.Top;
                        comboBoxoffice.Left = rect.Left;
                        comboBoxoffice.Visible = true;
                    }
                    else
                        this.dataGridView1.CurrentRow.Cells[2].Value = "";
                    comboBoxACCT.Visible = false;
                }
                catch
                { }
            }
            else
            {
                comboBoxACCT.Visible = false;
                comboBoxoffice.Visible = false;
            }

        }

        /// <summary>
        /// Reacts to a change in the account combo. It splits the text at the first '|' into ACID
        /// and name, checks that the account is an active detail account, and writes the account
        /// into the current line. Text without '|' makes Substring throw, and the catch leaves the
        /// line unchanged.
        /// </summary>
        private void comboBoxACCT_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string ACID = comboBoxACCT.Text.Substring(0, comboBoxACCT.Text.IndexOf("|"));
                string ACName = comboBoxACCT.Text.Substring(comboBoxACCT.Text.IndexOf("|") + 1);
                string sql = "select AClogo,ACName,proj,DC,HAC from ACCT  where Detail='1' and state='1' and ACID='" + EscapeSql(ACID) + "'";
                DataTable dt = DBOperate.GetDataTableBySql(sql);

                if (dt.Rows.Count > 0)
                {
                    // The cell gets the ID, the prefix that getHACName returns for the account's
                    // HAC value, and the name. The account key and its proj flag go into the
                    // hidden columns that save reads.
                    this.dataGridView1.CurrentCell.Value = ACID + "|" + ClsDataContact.getHACName(dt.Rows[0]["HAC"].ToString()) + ACName;
                    this.dataGridView1.CurrentRow.Cells["proj"].Value = dt.Rows[0]["proj"].ToString();
                    this.dataGridView1.CurrentRow.Cells["AClogo"].Value = dt.Rows[0]["AClogo"].ToString();
                    // The auxiliary cell is editable only for accounts flagged proj "1". Once a
                    // valid account is chosen, the debit and credit cells are unlocked.
                    if (dt.Rows[0]["proj"].ToString() == "1")
                        this.dataGridView1.CurrentRow.Cells[2].ReadOnly = false;
                    else
                        this.dataGridView1.CurrentRow.Cells[2].ReadOnly = true;
                    this.dataGridView1.CurrentRow.Cells[3].ReadOnly = false;
                    this.dataGridView1.CurrentRow.Cells[4].ReadOnly = false;
                }
            }
            catch
            { }
        }

        private void comboBoxoffice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the chosen office's name into the visible auxiliary cell and its key into
                // the hidden officelogo column that save writes as projlogo.
                this.dataGridView1.CurrentCell.Value = comboBoxoffice.Text;
                this.dataGridView1.CurrentRow.Cells["officelogo"].Value = comboBoxoffice.SelectedValue.ToString();
            }
            catch
            { }
        }

        /// <summary>
        /// Suggests the next voucher number for the chosen group in the current business period. It
        /// runs only when the user's office has a Functionstate row.
        /// </summary>
        private void comboBoxACGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxACGroup.Text.Trim().Length > 0)
            {
                string sql = "select currentyear,currentmonth from Functionstate  where officelogo=" + ClsOverallVar.GetUserOfficelogo();
                DataTable dt = DBOperate.GetDataTableBySql(sql);
                if (dt.Rows.Count > 0)
                {
                    // The group key sent is the list position plus one, so the third entry queries
                    // ACGroupID '3'. The highest numeric prefix of the existing numbers is taken:
                    // if the highest is 12, the suggestion is 13.
                    sql = "select max(CAST(substring(VouchNum,0,6) as int)) as VouchNum from ACvouch where ACGroupID ='" + (comboBoxACGroup.SelectedIndex + 1).ToString() + "' and  AcMonth='" + ClsOverallVar.GetMonth() + "'  and acyear='" + ClsOverallVar.GetYear() + "'";
                    dt = DBOperate.GetDataTableBySql(sql);

                    if (dt.Rows.Count > 0)
                    {
                        string s = dt.Rows[0]["VouchNum"].ToString();
                        // With no vouchers yet, MAX returns NULL, which reads as "", so it counts
                        // as 0 and the suggestion is 1.
                        s = (s == null || s == "") ? "0" : s;
                        try
                        {
                            int sss = int.Parse(s) + 1;
                            this.textBox3.Text = sss.ToString();
                        }
                        catch { }
                    }
                }
            }

        }

        /// <summary>
        /// Saves the voucher. It checks, in order: an office is set, the voucher is not reviewed,
        /// and a date, a group and a number are present. It then compares the shown debit and
        /// credit totals. Only after all of these pass are the totals recomputed from the grid and
        /// the rows written for the current mode.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.strofficelogo == "")
            {
                MessageBox.Show("凭证所属组织机构不能为空！");
                return;
            }
            else if (this.sstate == "1")
            {
                MessageBox.Show("凭证已经审核不能修改！"); return;
            }
            else if (this.TimeBox.Text.Trim().Length < 1)
            {
                MessageBox.Show("凭证日期不能为空，请选择时间！");
                return;
            }
            else if (this.comboBoxACGroup.Text.Trim().Length < 1)
            {
                MessageBox.Show("凭证字不能为空，请选择凭证字！");
                return;
            }
            else if (this.textBox3.Text.Trim().Length < 1)
            {
                MessageBox.Show("凭证号不能为空，请填写凭证号！");
                return;
            }
            else if (this.label7.Text.Trim() != this.label6.Text.Trim())
            {
                MessageBox.Show("借方、贷方合计不相等，不能保存！");
                return;
            }
            else
            {
                dataGridView1_CellValidated(null, null);
                double a = 0;
                // Both totals are summed again from the grid, with blank cells skipped, so the
                // values written to the header match the lines even if a recent edit did not
                // refresh a label.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["Debit"].Value.ToString() != "")
                    {
                        a = a + double.Parse(dataGridView1.Rows[i].Cells["Debit"].Value.ToString());
                    }
                }
                this.label7.Text = a.ToString("f2");
                a = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["Credit"].Value.ToString() != "")
                    {
                        a = a + double.Parse(dataGridView1.Rows[i].Cells["Credit"].Value.ToString());
                    }
                }
                this.label6.Text = a.ToString("f2");
                if (type == 1)//新建凭证
                {
                    // No other voucher in the same group, year and month may have the same number.
                    // In create mode, any match blocks the insert.
                    string csql = "select * from ACvouch where ACGroupID='" + (comboBoxACGroup.SelectedIndex + 1).ToString() + "'and VouchNum='" + EscapeSql(textBox3.Text.Trim()) + "' and AcYear='" + ClsOverallVar.GetYear() + "' and AcMonth='" + ClsOverallVar.GetMonth() + "'";
                    DataTable cdt = DBOperate.GetDataTableBySql(csql);
                    if (cdt.Rows.Count > 0)
                    {
                        MessageBox.Show("本期间内已经存在相同的凭证字和凭证号");
                        return;
                    }

                    try
                    {

                        int filenum = 0;
                        if (this.checkBox1.Checked)
                            filenum = 1;
                        int r = this.dataGridView1.Rows.Count;

                        // The insert lists every ACvouch column by position. In order, it sends
                        // year, month, date, group key, number, a '0' state, the line count, the
                        // credit total, the debit total, filenum, the office and the creator's
                        // user ID. The creation time and fixed literals fill the remaining
                        // columns.
                        string sqlv = "insert into ACvouch Values('" + ClsOverallVar.GetYear() + "','" + ClsOverallVar.GetMonth()
                                        + "','" + EscapeSql(TimeBox.Text.Trim()) + "','" + (comboBoxACGroup.SelectedIndex + 1).ToString() + "','" + EscapeSql(textBox3.Text.Trim()) + "','0','" + r
                                        + "','" + EscapeSql(this.label6.Text.Trim()) + "','" + EscapeSql(this.label7.Text.Trim()) + "','" + filenum + "','','" + EscapeSql(strofficelogo) + "','','" + ClsOverallVar.GetUserID()
                                        + "','','','','','','','','','','','" + System.DateTime.Now + "','1','','','1')";

                        // The new voucher key is read back in the same batch as the insert, so the
                        // lines below are attached to this voucher and not to another client's.
                        sqlv = sqlv + "; select @@IDENTITY as Vouchlogo";
                        DataTable vdt = DBOperate.GetDataTableBySql(sqlv);
                        Vouchlogo = vdt.Rows[0]["Vouchlogo"].ToString();
                    }
                    catch
                    {
                        MessageBox.Show("保存失败！"); return;
                    }



                    try
                    {
                        // Writes one ACvouchD row per grid line under the new Vouchlogo. A blank
                        // debit or credit is stored as "0.00". If a line fails, the lines already
                        // written stay, and the form stays open with the error text shown.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            string Aclogo = this.dataGridView1["AClogo", i].Value.ToString();
                            string proj = this.dataGridView1["proj", i].Value.ToString();
                            // The line's own auxiliary office, else the voucher's office.
                            string projlogo = dataGridView1["officelogo", i].Value.ToString() != "" ? dataGridView1["officelogo", i].Value.ToString() : strofficelogo;
                            // Only display formats change here; the amount strings written come
                            // from the cell values as they stand.
                            this.dataGridView1.Columns["Debit"].DefaultCellStyle.Format = "##,###.##";
                            string D;
                            if (dataGridView1["Debit", i].Value.ToString() != "")
                                D = dataGridView1["Debit", i].Value.ToString();
                            else
                                D = "0.00";
                            this.dataGridView1.Columns["Credit"].DefaultCellStyle.Format = "##,###.##";
                            string C;
                            if (dataGridView1["Credit", i].Value.ToString() != "")
                                C = dataGridView1["Credit", i].Value.ToString();
                            else
                                C = "0.00";
                            this.dataGridView1.Columns["officelogo"].DefaultCellStyle.Format = "##,###";

                            string sqld = "insert into ACvouchD Values('" + EscapeSql(Vouchlogo) + "','" + EscapeSql(Aclogo) + "','','" + EscapeSql(dataGridView1[0, i].Value.ToString()) + "','" + EscapeSql(D)
                                            + "','0','0','" + EscapeSql(C) + "','0','0','','','','" + EscapeSql(proj) + "','" + EscapeSql(projlogo) + "','0','','','','')";
                            DBOperate.DoSqlString(sqld);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存失败！" + ex.Message); return;
                    }
                    MessageBox.Show("保存成功！");
                    this.Close();
                }
                else if (type == 2)//编辑凭证
                {
                    // Same duplicate rule as for a new voucher.
                    string csql = "select * from ACvouch where ACGroupID='" + (comboBoxACGroup.SelectedIndex + 1).ToString() + "'and VouchNum='" + EscapeSql(textBox3.Text.Trim()) + "' and AcYear='" + ClsOverallVar.GetYear() + "' and AcMonth='" + ClsOverallVar.GetMonth() + "' and Vouchlogo<>'" + EscapeSql(Vouchlogo) + "'";
                    DataTable cdt = DBOperate.GetDataTableBySql(csql);
                    // When editing, the voucher itself is left out, so any other voucher with the
                    // same group and number counts as a duplicate.
                    if (cdt.Rows.Count > 0)
                    {
                        MessageBox.Show("本期间内已经存在相同的凭证字和凭证号");
                        return;
                    }

                    try
                    {

                        int filenum = 0;
                        if (this.checkBox1.Checked)
                            filenum = 1;
                        int r = this.dataGridView1.Rows.Count;
                        // Rewrites the header fields and sets ModifyTime. The creator, office and
                        // state columns are not part of this update.
                        string sql = "update ACvouch set filenum='" + filenum + "',AcYear='" + ClsOverallVar.GetYear() + "',AcMonth='" + ClsOverallVar.GetMonth()
                                        + "',VouchDate='" + EscapeSql(this.TimeBox.Text.Trim()) + "',ACGroupID='" + (comboBoxACGroup.SelectedIndex + 1).ToString() + "',VouchNum='" + EscapeSql(this.textBox3.Text.Trim())
                                        + "',EntryCount='" + r + "',CreditTotal='" + EscapeSql(this.label6.Text.Trim()) + "',DebitTotal='" + EscapeSql(this.label7.Text.Trim())
                                        + "',ModifyTime='" + System.DateTime.Now + "' where Vouchlogo='" + EscapeSql(Vouchlogo) + "'";
                        DBOperate.DoSqlString(sql);
                    }
                    catch
                    {
                        MessageBox.Show("保存失败！"); return;
                    }

                    string delewhere = "";
                    // Builds a list of the line keys still in the grid. For example, keys 5 and 7
                    // give ",'5','7'", and the leading comma is then cut off. Lines removed from
                    // the grid are deleted before any new line is inserted, so new lines, whose
                    // keys are not in the list, are never deleted.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1["VouchEntry", i].Value != null)
                        {
                            delewhere = delewhere + ",'" + EscapeSql(dataGridView1["VouchEntry", i].Value.ToString()) + "'";
                        }
                    }
                    // If no grid row has a stored key, no delete is run, so the stored lines stay
                    // alongside the inserted ones.
                    if (delewhere != "")
                    {
                        delewhere = delewhere.Substring(1);
                        string sqldel = "delete from ACvouchd where VouchEntry not in (" + delewhere + ") and vouchlogo='" + EscapeSql(Vouchlogo) + "'";
                        DBOperate.DoSqlString(sqldel);
                    }

                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {

                        string D;
                        string C;
                        if (dataGridView1["Debit", i].Value.ToString() != "")
                            D = dataGridView1["Debit", i].Value.ToString();
                        else
                            D = "0.00";
                        if (dataGridView1["Credit", i].Value.ToString() != "")
                            C = dataGridView1["Credit", i].Value.ToString();
                        else
                            C = "0.00";
                        string projlogo = dataGridView1["officelogo", i].Value.ToString() != "" ? dataGridView1["officelogo", i].Value.ToString() : strofficelogo;
                        string sqld = "";
                        // A null VouchEntry marks a line added in this session, which is inserted.
                        // Every line with a key is updated in place.
                        if (dataGridView1["VouchEntry", i].Value == null)
                        {
                            sqld = "insert into ACvouchD Values('" + EscapeSql(Vouchlogo) + "','" + EscapeSql(dataGridView1["AClogo", i].Value.ToString()) + "','','" + EscapeSql(dataGridView1[0, i].Value.ToString())
                                            + "','" + EscapeSql(D) + "','0','0','" + EscapeSql(C) + "','0','0','','','','" + EscapeSql(dataGridView1["proj", i].Value.ToString()) + "','" + EscapeSql(projlogo) + "','0','','','','')";
                        }
                        else
                        {
                            sqld = "update ACvouchD set AClogo='" + EscapeSql(dataGridView1["AClogo", i].Value.ToString()) + "', remark='" + EscapeSql(dataGridView1[0, i].Value.ToString())
                                            + "',Debit='" + EscapeSql(D) + "',Credit='" + EscapeSql(C) + "',projCharacter='" + EscapeSql(dataGridView1["proj", i].Value.ToString()) + "',projlogo='" + EscapeSql(projlogo) + "' where VouchEntry='" + EscapeSql(dataGridView1["VouchEntry", i].Value.ToString()) + "'";
                        }
                        DBOperate.DoSqlString(sqld);
                    }
                    MessageBox.Show("修改成功！");
                    this.Close();
                }

                this.toolStripButton2.Enabled = true;
            }
        }

        private void dataGridView1_Validated(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Rejects any typed text in the Debit or Credit column that double.Parse cannot read. It
        /// cancels the edit so the cell keeps focus, while a blank value is allowed.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == dataGridView1.Columns["Debit"].Index)
            {
                dataGridView1.Rows[e.RowIndex].ErrorText = "";
                if (e.FormattedValue.ToString().Trim() != "")
                {
                    try
                    {
                        double m = double.Parse(e.FormattedValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                        MessageBox.Show("只能输入数字");
                        return;
                    }
                }
            }

            if (e.ColumnIndex == dataGridView1.Columns["Credit"].Index)
            {
                dataGridView1.Rows[e.RowIndex].ErrorText = "";
                if (e.FormattedValue.ToString().Trim() != "")
                {
                    try
                    {
                        double m = double.Parse(e.FormattedValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                        MessageBox.Show("只能输入数字");
                        return;
                    }
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the Credit column appends a new line through dataGridView_Add, which
                // refuses while any line has no account.
                if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "Credit")
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        dataGridView_Add();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Recomputes the total of whichever amount column was just validated or changed (Mono raises
        /// CellValidated before the typed value is stored, CellValueChanged after). Blank cells count as
        /// zero, and the result has 2 decimals. A null cell value or a null argument throws, and
        /// the exception is swallowed, leaving the label as it was.
        /// </summary>
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex.Equals(dataGridView1.Columns["Debit"].Index))
                {
                    double o = 0;
                    this.dataGridView1.Columns["Debit"].DefaultCellStyle.Format = "##,###.##";
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        if (this.dataGridView1.Rows[i].Cells["Debit"].Value.ToString() != "")
                        {
                            o = o + double.Parse(this.dataGridView1.Rows[i].Cells["Debit"].Value.ToString());
                        }
                    }
                    this.label7.Text = o.ToString("f2");
                }
                if (e.ColumnIndex.Equals(dataGridView1.Columns["Credit"].Index))
                {
                    double o = 0;
                    this.dataGridView1.Columns["Credit"].DefaultCellStyle.Format = "##,###.##";
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        if (this.dataGridView1.Rows[i].Cells["Credit"].Value.ToString() != "")
                        {
                            o = o + double.Parse(this.dataGridView1.Rows[i].Cells["Credit"].Value.ToString());
                        }
                    }
                    this.label6.Text = o.ToString("f2");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Completes typed text against the combo's items. The prefix is rebuilt from the current
        /// text plus the typed character, or minus one character for backspace (8). FindString
        /// looks for the first item starting with that prefix. On a match, the item is selected and
        /// the completed tail is highlighted: typing "10" with "1001|Cash" in the list shows the
        /// whole item, with "01|Cash" selected, and the key is marked handled. With no match, the
        /// key is passed on.
        /// </summary>
        public void AutoComplete(System.Windows.Forms.ComboBox cb, System.Windows.Forms.KeyPressEventArgs e)
        {
            string str = "";
            if (e.KeyChar == 8)
            {
                // A backspace with the caret at position 0 or 1 empties the box instead of
                // searching.
                if (cb.SelectionStart > 1)
                {
                    if (cb.SelectionLength == 0)
                        str = cb.Text.Substring(0, cb.Text.Length - 1);
                    else str = cb.Text.Substring(0, cb.SelectionStart - 1);
                }
                else { cb.Text = ""; return; }
            }
            else
            {
                if (cb.SelectionLength == 0) str = cb.Text + e.KeyChar;
                else str = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
            }
            int index = -1;
            index = cb.FindString(str);
            if (index != -1)
            {
                cb.SelectedText = "";
                cb.SelectedIndex = index;
                cb.SelectionStart = str.Length;
                cb.SelectionLength = cb.Text.Length;
                e.Handled = true;
            }
            else { e.Handled = false; }
        }

        private void comboBoxACCT_Validated(object sender, EventArgs e)
        {

        }

        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // For Enter in the Credit column, Up then Tab keystrokes are queued. They are
                // handled after the grid has processed the Enter key itself.
                if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "Credit")
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        System.Windows.Forms.SendKeys.Send("{UP}");
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reloads the account list each time the drop-down opens, with only active detail
        /// accounts, ordered by ACID, as "ACID|name".
        /// </summary>
        private void comboBoxACCT_DropDown(object sender, EventArgs e)
        {
            string sql = "select ACID,ACName,proj from ACCT where Detail='1' and state='1' ORDER BY ACID ";
            DataTable dt = DBOperate.GetDataTableBySql(sql);
            this.comboBoxACCT.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.comboBoxACCT.Items.Add(dt.Rows[i]["ACID"].ToString() + "|" + dt.Rows[i]["ACName"].ToString());
                }
            }
            // Selecting the first entry raises SelectedIndexChanged whenever the index changes, so
            // opening the list can write that account into the current line.
            this.comboBoxACCT.SelectedIndex = 0;
        }

        private void FrmACvouch_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// With KeyPreview on, F5 reaches the form from any control. It opens the account picker as
        /// a modal dialog and, after it closes, copies the chosen account's name, proj flag and key
        /// into the current line.
        /// </summary>
        private void FrmACvouch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                FrmACCT ACCTselect = new FrmACCT();
                ACCTselect.type = 1;
                ACCTselect.ShowDialog();
                try
                {
                    string AClogo = ACCTselect.AClogo;
                    string sql = "select AClogo,ACName,proj from ACCT where Detail='1' and state='1' and AClogo='" + EscapeSql(AClogo) + "'";
                    DataTable dt = DBOperate.GetDataTableBySql(sql);
                    this.dataGridView1.CurrentRow.Cells[1].Value = dt.Rows[0]["ACName"].ToString();
                    if (dt.Rows.Count > 0)
                    {

                        this.dataGridView1.CurrentRow.Cells["proj"].Value = dt.Rows[0]["proj"].ToString();
                        this.dataGridView1.CurrentRow.Cells["AClogo"].Value = AClogo;
                        // As with the combo choice, only proj "1" accounts unlock the auxiliary
                        // cell.
                        if (dt.Rows[0]["proj"].ToString() == "1")
                            this.dataGridView1.CurrentRow.Cells[2].ReadOnly = false;
                        else
                            this.dataGridView1.CurrentRow.Cells[2].ReadOnly = true;
                    }
                }
                catch
                { }
            }
        }

        private void comboBoxACCT_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // After a choice made by the user, focus returns to the grid and the combo hides; the
            // cell already holds the value from SelectedIndexChanged.
            dataGridView1.Focus();
            comboBoxACCT.Visible = false;
        }

        private void comboBoxoffice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dataGridView1.Focus();
            comboBoxoffice.Visible = false;
        }

        private void comboBoxACCT_Leave(object sender, EventArgs e)
        {
            comboBoxACCT.Visible = false;
        }

        /// <summary>
        /// Opens a print preview. It passes one pipe-separated header string and a table of grid
        /// lines to Form5 with the report file. The header holds date, group, number, attachments,
        /// creator, debit total, credit total, unit name, reviewer and poster, in that order.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count == 0)
                {
                    MessageBox.Show("尚未存在可打印的作业信息"); return;
                }

                string sql = "select UNITname from sysinfo";
                DataTable dt = DBOperate.GetDataTableBySql(sql);
                string com = dt.Rows.Count > 0 ? dt.Rows[0]["UNITname"].ToString() : "";
                string pStr = this.TimeBox.Text + "|";
                pStr = pStr + this.comboBoxACGroup.Text + "|" ;
                pStr = pStr + this.textBox3.Text + "|" ;
                pStr = pStr + this.textBox4.Text + "|" ;
                pStr = pStr + this.label13.Text + "|" ;
                pStr = pStr + this.label7.Text + "|" ;

                DataSet1 D = new DataSet1();
                // The table always has at least ten rows; a voucher with 3 lines gets 7 blank rows
                // after them.
                int count = dataGridView1.Rows.Count < 10 ? 10 : dataGridView1.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow r = D.DataTable2.NewRow();
                    if (i < dataGridView1.Rows.Count)
                    {
                        r["Column1"] = dataGridView1["Column1", i].Value.ToString();
                        r["Column2"] = dataGridView1["Column2", i].Value.ToString();
                        r["Column3"] = dataGridView1["Column3", i].Value.ToString();
                        r["Column4"] = dataGridView1["Debit", i].Value.ToString();
                        r["Column5"] = dataGridView1["Credit", i].Value.ToString();
                    }
                    else
                    {
                        r["Column1"] = ""; r["Column2"] = ""; r["Column3"] = ""; r["Column4"] = ""; r["Column5"] = "";
                    }
                    D.DataTable2.Rows.Add(r);
                }
                pStr = pStr + this.label6.Text + "|" + com + "|" + shr + "|" + jzr;
                Form ree = new Form5(pStr, D.DataTable2, "rpt_ACvouch.rpt");
                ree.ShowDialog();
            }
            catch
            {
                MessageBox.Show("打印初始化失败！");
            }
        }

        private void TimeBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Requires a whole number as the voucher number. On failure, the text is selected and
        /// focus is held in the box.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {
            try
            {
                int k = int.Parse(this.textBox3.Text);
            }
            catch
            {
                MessageBox.Show("只能输入整数！");
                this.textBox3.SelectAll();
                this.textBox3.Focus();
            }
        }

        private void comboBoxoffice_Leave(object sender, EventArgs e)
        {
            this.comboBoxoffice.Visible = false;
        }

        /// <summary>
        /// When the form closes, the carry-over box is written to the voucher's filenum, whether or
        /// not Save was pressed.
        /// </summary>
        private void FrmACvouch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Vouchlogo != "")
            {
                int filenum = 0;
                if (this.checkBox1.Checked)
                    filenum = 1;
                string sql = "update ACvouch set filenum=" + filenum + " where vouchlogo='" + EscapeSql(this.Vouchlogo) + "'";
                DBOperate.DoSqlString(sql);
            }
        }

        /// <summary>
        /// Lets the user pick the voucher's office in a modal picker. The picker's result is read
        /// from ClsOverallVar as "key|name"; an empty result clears the office, and save then
        /// refuses to run.
        /// </summary>
        private void officename_DoubleClick(object sender, EventArgs e)
        {
            FrmOfficeOper officeOper = new FrmOfficeOper(1);
            officeOper.ShowDialog();
            string officeinfo = ClsOverallVar.GetSelectInfo();
            if (officeinfo != "")
            {
                this.officename.Text = officeinfo.Split('|')[1];
                this.strofficelogo = officeinfo.Split('|')[0];
            }
            else
            {
                this.officename.Text = "";
                this.strofficelogo = "";
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. "a'b"
        /// becomes "a''b". A null value gives "".
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. CellValueChanged and CellValidated share one
        /// totals handler. The grid does not add rows on its own, and the date box is read-only, so
        /// dates come only from the calendar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmACvouch));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.TimeBox = new System.Windows.Forms.TextBox();
            this.comboBoxACCT = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AClogo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.officelogo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VouchEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxoffice = new System.Windows.Forms.ComboBox();
            this.comboBoxACGroup = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.officename = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(847, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton3.Text = "退出";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton2.Text = "打印预览";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton1.Text = "保存";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(349, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "记账凭证";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "凭证字";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(418, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "凭证号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(636, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "附单据";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(466, 80);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(145, 21);
            this.textBox3.TabIndex = 9;
            this.textBox3.Leave += new System.EventHandler(this.textBox3_Leave);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(684, 80);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(139, 21);
            this.textBox4.TabIndex = 10;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(64, 84);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 12;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // TimeBox
            // 
            this.TimeBox.BackColor = System.Drawing.SystemColors.Window;
            this.TimeBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TimeBox.Location = new System.Drawing.Point(50, 80);
            this.TimeBox.Name = "TimeBox";
            this.TimeBox.ReadOnly = true;
            this.TimeBox.Size = new System.Drawing.Size(128, 21);
            this.TimeBox.TabIndex = 13;
            this.TimeBox.Click += new System.EventHandler(this.TimeBox_Click);
            this.TimeBox.TextChanged += new System.EventHandler(this.TimeBox_TextChanged);
            // 
            // comboBoxACCT
            // 
            this.comboBoxACCT.FormattingEnabled = true;
            this.comboBoxACCT.Location = new System.Drawing.Point(231, 263);
            this.comboBoxACCT.Name = "comboBoxACCT";
            this.comboBoxACCT.Size = new System.Drawing.Size(121, 20);
            this.comboBoxACCT.TabIndex = 14;
            this.comboBoxACCT.Visible = false;
            this.comboBoxACCT.Leave += new System.EventHandler(this.comboBoxACCT_Leave);
            this.comboBoxACCT.Validated += new System.EventHandler(this.comboBoxACCT_Validated);
            this.comboBoxACCT.SelectionChangeCommitted += new System.EventHandler(this.comboBoxACCT_SelectionChangeCommitted);
            this.comboBoxACCT.SelectedIndexChanged += new System.EventHandler(this.comboBoxACCT_SelectedIndexChanged);
            this.comboBoxACCT.DropDown += new System.EventHandler(this.comboBoxACCT_DropDown);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Debit,
            this.Credit,
            this.proj,
            this.AClogo,
            this.officelogo,
            this.VouchEntry});
            this.dataGridView1.Location = new System.Drawing.Point(16, 114);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(811, 238);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            this.dataGridView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
            this.dataGridView1.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridView1_CellParsing);
            this.dataGridView1.Validated += new System.EventHandler(this.dataGridView1_Validated);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "摘要";
            this.Column1.Name = "Column1";
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "会计科目";
            this.Column2.Name = "Column2";
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "辅助项目";
            this.Column3.Name = "Column3";
            this.Column3.Width = 150;
            // 
            // Debit
            // 
            this.Debit.HeaderText = "借方";
            this.Debit.Name = "Debit";
            this.Debit.Width = 150;
            // 
            // Credit
            // 
            this.Credit.HeaderText = "贷方";
            this.Credit.Name = "Credit";
            this.Credit.Width = 150;
            // 
            // proj
            // 
            this.proj.HeaderText = "proj";
            this.proj.Name = "proj";
            this.proj.Visible = false;
            // 
            // AClogo
            // 
            this.AClogo.HeaderText = "AClogo";
            this.AClogo.Name = "AClogo";
            this.AClogo.Visible = false;
            // 
            // officelogo
            // 
            this.officelogo.HeaderText = "officelogo";
            this.officelogo.Name = "officelogo";
            this.officelogo.Visible = false;
            // 
            // VouchEntry
            // 
            this.VouchEntry.HeaderText = "VouchEntry";
            this.VouchEntry.Name = "VouchEntry";
            this.VouchEntry.Visible = false;
            // 
            // comboBoxoffice
            // 
            this.comboBoxoffice.FormattingEnabled = true;
            this.comboBoxoffice.Location = new System.Drawing.Point(373, 263);
            this.comboBoxoffice.Name = "comboBoxoffice";
            this.comboBoxoffice.Size = new System.Drawing.Size(121, 20);
            this.comboBoxoffice.TabIndex = 16;
            this.comboBoxoffice.Leave += new System.EventHandler(this.comboBoxoffice_Leave);
            this.comboBoxoffice.SelectionChangeCommitted += new System.EventHandler(this.comboBoxoffice_SelectionChangeCommitted);
            this.comboBoxoffice.SelectedIndexChanged += new System.EventHandler(this.comboBoxoffice_SelectedIndexChanged);
            // 
            // comboBoxACGroup
            // 
            this.comboBoxACGroup.FormattingEnabled = true;
            this.comboBoxACGroup.Location = new System.Drawing.Point(251, 80);
            this.comboBoxACGroup.Name = "comboBoxACGroup";
            this.comboBoxACGroup.Size = new System.Drawing.Size(142, 20);
            this.comboBoxACGroup.TabIndex = 17;
            this.comboBoxACGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxACGroup_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(17, 327);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 24);
            this.panel1.TabIndex = 19;
            this.panel1.Tag = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(20, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "合计：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(500, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(648, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(618, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(185, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(400, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(612, 370);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "制单人：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(671, 370);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 12);
            this.label13.TabIndex = 24;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 397);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(847, 22);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(775, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "结转";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(560, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "组织机构";
            // 
            // officename
            // 
            this.officename.Location = new System.Drawing.Point(618, 50);
            this.officename.Name = "officename";
            this.officename.Size = new System.Drawing.Size(139, 21);
            this.officename.TabIndex = 10;
            this.officename.DoubleClick += new System.EventHandler(this.officename_DoubleClick);
            // 
            // FrmACvouch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(847, 419);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxACGroup);
            this.Controls.Add(this.comboBoxoffice);
            this.Controls.Add(this.comboBoxACCT);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.TimeBox);
            this.Controls.Add(this.officename);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmACvouch";
            this.Text = "凭证录入";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmACvouch_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmACvouch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmACvouch_KeyDown);
            this.Load += new System.EventHandler(this.FrmACvouch_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Voucher number box, checked for an integer on leave and filled by the group suggestion.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// Attachment count, sent only to the print header.
        /// </summary>
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.TextBox TimeBox;
        private System.Windows.Forms.ComboBox comboBoxACCT;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox comboBoxoffice;
        private System.Windows.Forms.ComboBox comboBoxACGroup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Running debit total, with two decimals.
        /// </summary>
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Running credit total, with two decimals.
        /// </summary>
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn proj;
        private System.Windows.Forms.DataGridViewTextBoxColumn AClogo;
        private System.Windows.Forms.DataGridViewTextBoxColumn officelogo;
        private System.Windows.Forms.DataGridViewTextBoxColumn VouchEntry;
        /// <summary>
        /// Carry-over flag, stored as filenum 0 or 1.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox officename;
    }
}
