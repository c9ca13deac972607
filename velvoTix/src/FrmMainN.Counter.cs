/*
 * Main MDI window for counter work. On load it shows the office name, builds a column of
 * user-defined buttons from the freebutton table, and shows the newest notice. Most menu handlers
 * check a permission code with ClsDataContact.getQX, then run getInfo for the shift and
 * cash-balance rules. They then either focus or open one MDI child per form type, or open a modal
 * dialog. The shift-open handler writes a new salesClasses row with a generated class id. The
 * shift-close handler raises Functionstate.costcalc around the modal FrmJBZZ and lowers it again
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Diagnostics;
using velvoTix.DBOperation;
using System.Data;
using System.Resources;
using RibbonStyle;




namespace velvoTix
{
    public partial class FrmMainN : Form
    {
        //当前储户
        public static string s_dealinglogo = "0";
        /// <summary>
        /// These fields are static, so every FrmMainN instance and any other class share one copy
        /// of them. s_dealinglogo starts as "0" and the other three start empty.
        /// </summary>
        public static string s_bankaccount = "";
        public static string s_dealingname = "";
        public static string s_pwd = "";
        //代办员
        public static string s_dby = "0";
        public static string s_dbyname = "";
        //自由按钮
        private List<Control> controlList = new List<Control>();

        public FrmMainN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The load order matters: the office label is filled first, then the dynamic buttons are
        /// built, then the notice link is filled.
        /// </summary>
        private void FrmMainN_Load(object sender, EventArgs e)
        {
            label_office.Text = ClsOverallVar.GetUserOfficeName();
            BindButtons();
            ShowNotice();
        }

        #region 最新公告
        /// <summary>
        /// Picks the single newest notice by ntime, and when times are equal the higher noticelogo
        /// wins. With no notices both Text and Tag become "", so the link carries no id.
        /// </summary>
        private void ShowNotice()
        {
            DataTable dt = DBOperate.GetDataTableBySql("select top 1 noticelogo,title from notice order by ntime desc,noticelogo desc");
            lklLSGG.Text = dt.Rows.Count == 0 ? "" : dt.Rows[0]["title"].ToString();
            lklLSGG.Tag = dt.Rows.Count == 0 ? "" : dt.Rows[0]["noticelogo"].ToString();
        }
        #endregion

        #region 单证查询 流水账 储户等级
        private void 单证查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMdiChild<FrmDZCX>();
        }

        private void 流水账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMdiChild<FrmLSZ>();
        }

        private void 储户等级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMdiChild<FrmCHDJ>();
        }

        /// <summary>
        /// Hides both start panels, then looks for an open child that `is T`. A match is focused
        /// and no second copy is made; otherwise a new T is created as a child of this window. The
        /// new() constraint is what allows `new T()`. For example, a second click on 流水账 focuses
        /// the FrmLSZ already open.
        /// </summary>
        private void ShowMdiChild<T>() where T : Form, new()
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is T)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new T();
            f.MdiParent = this;
            f.Show();
        }
        #endregion

        #region 借款 定期互助金
        private void 借款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // getInfo must return true before the modal form opens. It can also insert a
            // Functionstate row as a side effect.
            if (!getInfo())
                return;
            Form f = new FrmJK("", 0);
            f.ShowDialog();
        }

        private void 定期互助金ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!getInfo())
                return;
            Form f = new FrmDQHZJ("", 0);
            f.ShowDialog();
        }
        #endregion

        #region frm函数
        #region 窗体附带函数
        #region 绑定自由按钮
        /// <summary>
        /// Removes and disposes the buttons from any earlier call first, so calling this again
        /// replaces the column instead of stacking a second one. It loads the current user's
        /// freebutton rows with fbtype=1. When the user has none, it falls back to the rows stored
        /// under userlogo=-1.
        /// </summary>
        public void BindButtons()
        {
            foreach (Control ctl in controlList)
            {
                this.panel2.Controls.Remove(ctl);
                ctl.Dispose();
            }
            controlList.Clear();
            ComponentResourceManager res = new ComponentResourceManager(typeof(FrmMainN));
            DataTable dt = DBOperate.GetDataTableBySql("select * from freebutton where fbtype=1 and userlogo=" + ClsOverallVar.GetUserID());
            if (dt.Rows.Count == 0)
            {
                dt = DBOperate.GetDataTableBySql("select * from freebutton where fbtype=1 and userlogo=-1");
            }
            // Each button is 50 high and placed 51 apart, leaving a 1-pixel gap. Button i goes at
            // y = 20 + 51*i, so the third button (i=2) sits at y=122.
            int i_Space = 51;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CommandLink cdRibbonMenuButton1 = new CommandLink();
                cdRibbonMenuButton1.BackColor = System.Drawing.Color.Transparent;
                cdRibbonMenuButton1.Cursor = System.Windows.Forms.Cursors.Hand;
                cdRibbonMenuButton1.DescriptionText = "";
                cdRibbonMenuButton1.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                cdRibbonMenuButton1.ForeColor = System.Drawing.Color.Black;
                cdRibbonMenuButton1.HeaderText = dt.Rows[i]["fbtext"].ToString();
                cdRibbonMenuButton1.Image = global::velvoTix.Properties.Resources._32;
                cdRibbonMenuButton1.ImageScalingSize = new System.Drawing.Size(30, 30);
                cdRibbonMenuButton1.Location = new System.Drawing.Point(13, 20 + i_Space * i);
                cdRibbonMenuButton1.Name = "cd" + i;
                // Tag holds fbname, the Name of the menu item this button stands for.
                // freebutton_Click uses it to find and run that item.
                cdRibbonMenuButton1.Tag = dt.Rows[i]["fbname"].ToString();
                cdRibbonMenuButton1.Size = new System.Drawing.Size(180, 50);
                cdRibbonMenuButton1.TabIndex = 53;
                // Each new button reuses the form's existing click and mouse handlers, so all
                // dynamic buttons behave the same way.
                cdRibbonMenuButton1.Click += new System.EventHandler(this.freebutton_Click);
                cdRibbonMenuButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.commandLink11_MouseDown);
                cdRibbonMenuButton1.MouseEnter += new System.EventHandler(this.commandLink11_MouseEnter);
                cdRibbonMenuButton1.MouseLeave += new System.EventHandler(this.commandLink11_MouseLeave);
                this.panel2.Controls.Add((System.Windows.Forms.Control)cdRibbonMenuButton1);
                // The button is recorded here so the next BindButtons call can find, remove and
                // dispose it.
                controlList.Add((Control)cdRibbonMenuButton1);
            }
            ribbonMenuButton1.Focus();
        }
        #endregion

        #region 自由按钮点击
        /// <summary>
        /// Runs the menu item named by the button's Tag through PerformClick. The free button
        /// therefore passes through the same permission and getInfo checks as that menu entry.
        /// </summary>
        private void freebutton_Click(object sender, EventArgs e)
        { 
             CommandLink cmd=sender as CommandLink;
             ToolStripMenuItem tsm = FindMenuItem(cmd.Tag.ToString());
             tsm.PerformClick();
        }

        // Mono's Items.Find(name, true) does not look into the drop-downs, so each menu is searched.
        private ToolStripMenuItem FindMenuItem(string name)
        {
            // Each top-level item is cast to ToolStripMenuItem, and its drop-down tree is searched
            // recursively. The first match found under the earliest top-level item is returned.
            foreach (ToolStripMenuItem top in this.menuStrip1.Items)
            {
                ToolStripItem[] found = top.DropDownItems.Find(name, true);
                if (found.Length > 0)
                    return (ToolStripMenuItem)found[0];
            }
            // Falls back to searching the strip's own items. A name found nowhere leaves an empty
            // array, and indexing [0] then throws IndexOutOfRangeException.
            return (ToolStripMenuItem)this.menuStrip1.Items.Find(name, true)[0];
        }
        #endregion
        #endregion
        #region 窗体附带事件

        #region 依次注册网点
        /// <summary>
        /// Runs its checks in order and stops at the first failure, showing a message and returning
        /// false. First, the user's office must have a salesClasses row with state=1. If the office
        /// has any officebal rows, there must be one for the date from
        /// ClsDataContact.GetDayDel(now) and none for today. Finally it makes sure a Functionstate
        /// row exists for the office. It returns true only when every check passes.
        /// </summary>
        private bool getInfo()
        {
            DataTable sdr = DBOperate.GetDataTableBySql("select * from salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state=1");
            if (sdr.Rows.Count == 0)
            {
                MessageBox.Show("尚未接班");
                return false;
            }

            // An office with no officebal rows at all skips both date checks below.
            DataTable sdrd2 = DBOperate.GetDataTableBySql("select * from officebal where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");

            if (sdrd2.Rows.Count > 0)  
            {

                DataTable crows;
                DataTable Mrow;
                crows = DBOperate.GetDataTableBySql("select * from officebal where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and datatimeid='" + ClsDataContact.GetDayDel(ClsOverallVar.GetDateNow()) + "'");
                if (crows.Rows.Count == 0)
                {
                    MessageBox.Show("尚未获取昨日现金轧帐记录");
                    return false;
                }
                // Today's date is formatted with ToShortDateString, which follows the current
                // culture. The stored datatimeid text must use that same format to match.
                Mrow = DBOperate.GetDataTableBySql("select * from officebal where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and datatimeid='" + ClsOverallVar.GetDateNow().ToShortDateString() + "'");
                if (Mrow.Rows.Count > 0)
                {
                    MessageBox.Show("今日已经现金轧帐");
                    return false;
                }
            }


            DataTable Mrown;
            Mrown = DBOperate.GetDataTableBySql("select costcalc from Functionstate where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");
            if (Mrown.Rows.Count == 0)
            {
                // Inserts the office's default Functionstate row by position, so the values must
                // follow the table's column order. This default has '1' as its ninth value; the
                // row inserted at shift close has '0' there.
                DBOperate.DoSqlString("insert into  Functionstate values('','" + ClsOverallVar.GetUserOfficelogo() + "','0','0','0','0','0','0','1','0')");
            }

            return true;
        }
        #endregion

        #region** 账户查询
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The permission check runs before getInfo, so a user without the right never reaches
            // getInfo's Functionstate insert.
            if (!ClsDataContact.getQX("208000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            if (!getInfo())
                return;
            
            // Same single-instance pattern as ShowMdiChild, written inline for FrmJXXH after the
            // permission and getInfo checks.
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (System.Windows.Forms.Form childForm in MdiChildren)
            {
                if (childForm is FrmJXXH)
                {
                    childForm.Focus();
                    return;
                }
                else
                    continue;
            }
           FrmJXXH frmfrmAcquerry = new FrmJXXH();
           frmfrmAcquerry.MdiParent = this;
           frmfrmAcquerry.Show();
           
        }
        #endregion

        #region 取款处理
        private void toolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("209000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;

            }
            // Requires an open shift and valid cash-balance records before FrmYWFH is opened or
            // focused.
            if (!getInfo())
                return;
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (System.Windows.Forms.Form childForm in MdiChildren)
            {
                if (childForm is FrmYWFH)
                {
                    childForm.Focus();
                    return;
                }
                else
                    continue ;
            }
            FrmYWFH frmfrmAc_delete = new FrmYWFH ();
            frmfrmAc_delete.MdiParent = this;
            frmfrmAc_delete.Show();
            
        }
        #endregion

        #region 数据维护菜单
        #region 加载客户
        private void toolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("201000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            if (!getInfo())
                return;
            // Opens FrmHQKH modally with an empty string and 0. The menu stays blocked until the
            // dialog closes.
            Form frmfrmHQKH = new FrmHQKH("", 0);
            frmfrmHQKH.ShowDialog();
        }
        #endregion

        #region 储种
        private void toolStripMenuItem10_Click_1(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("202000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            if (!getInfo())
                return;
            // Same check sequence as the other data menu entries, with permission code "202000",
            // before the modal FrmHQCK.
            Form frmfrmHQCK = new FrmHQCK("", 0);
            frmfrmHQCK.ShowDialog();
        }
        #endregion
        
        #region 测试
        private void button1_Click(object sender, EventArgs e)
        {
            // Shows ClsDataContact.dateDiff for two fixed dates.
            MessageBox.Show(ClsDataContact.dateDiff(DateTime.Parse("2009-1-1"), DateTime.Parse("2009-3-1")).ToString());
        }
        #endregion

        #region 贷款
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("203000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            if (!getInfo())
                return;
            // The dialog created here is an FrmHQQK, despite the variable name.
            Form frmfrmHQCK = new FrmHQQK("", 0);
            frmfrmHQCK.ShowDialog();
        }
        #endregion

        #region  加载格式


        private void toolStripMenuItem11_Click_1(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("207000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            // Requires the permission "207000" and a passing getInfo before FrmDKFX is opened or
            // focused.
            if (!getInfo())
                return;
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (System.Windows.Forms.Form childForm in MdiChildren)
            {
                if (childForm is FrmDKFX)
                {
                    childForm.Focus();
                    return;
                }
                else
                    continue;
            }
            FrmDKFX frmfrmDKFX = new FrmDKFX ();
            frmfrmDKFX.MdiParent = this;
            frmfrmDKFX.Show();

        }
        #endregion

        #region 统计报表
        /// <summary>
        /// Checks only the permission "209200" and skips getInfo. FrmHZZB therefore opens even when
        /// no shift is open.
        /// </summary>
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("209200"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }

            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (System.Windows.Forms.Form childForm in MdiChildren)
            {
                if (childForm is FrmHZZB)
                {
                    childForm.Focus();
                    return;
                }
                else
                    continue;
            }
            FrmHZZB frmfrmtj = new FrmHZZB();
            frmfrmtj.MdiParent = this;
            frmfrmtj.Show();

            

        }
        #endregion
        #endregion

        #region 接班
        /// <summary>
        /// Opening a shift is refused while the office still has a salesClasses row with state=1.
        /// The user must also confirm before anything is written.
        /// </summary>
        private void 接班ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("209800"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            DataTable dtr = DBOperate.GetDataTableBySql("select * from salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state=1");
            if (dtr.Rows.Count > 0)
            {
                MessageBox.Show("未交班，请交班后操作");
                return;
            }
            if (MessageBox.Show("确定要进行接班操作?", "友情提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The opening balance comes from the office's runningac row with the highest
            // officerunid. If there is no row, or the value cannot be parsed, the empty catch
            // leaves it at 0.
            DataTable dtBalance = DBOperate.GetDataTableBySql("select balance from runningac where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' order by officerunid desc");
            double balance = 0;
            try
            {
                balance = double.Parse(dtBalance.Rows[0]["balance"].ToString());
            }
            catch
            {
            }
            string lastClassId = "";
            // Takes the scID of the office's latest shift by serialId. If there is none,
            // lastClassId stays "".
            DataTable dtClasses = DBOperate.GetDataTableBySql("select scID from  salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' order by serialId desc");
            try
            {
                lastClassId = dtClasses.Rows[0]["scID"].ToString();
            }
            catch
            {
            }
            DataTable dtOffice = DBOperate.GetDataTableBySql("select officeID from office where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");
            // This lookup is not inside a try, so the office row must exist.
            string officeId = dtOffice.Rows[0]["officeID"].ToString();
            string newClassId = "";
            try
            {
                // The id is read as officeID + yyyyMMdd + a two-digit counter:
                // Substring(Length-10, 8) is the date and the last two characters are the counter.
                // If the last id ends in today's date and "03", the new counter is "04". A
                // different date gives "01".
                if (lastClassId.Substring(lastClassId.Length - 10, 8) == ClsOverallVar.GetDateNow().ToString("yyyyMMdd"))
                {
                    newClassId = officeId + ClsOverallVar.GetDateNow().ToString("yyyyMMdd") + string.Format("{0:D2}", int.Parse(lastClassId.Substring(lastClassId.Length - 2, 2)) + 1);
                }
                else
                {
                    newClassId = officeId + ClsOverallVar.GetDateNow().ToString("yyyyMMdd") + "01";
                }
            }
            catch
            {
                // An id shorter than 10 characters makes Substring throw. The catch then starts
                // the day at counter "01".
                newClassId = officeId + ClsOverallVar.GetDateNow().ToString("yyyyMMdd") + "01";
            }
            try
            {
                // Values are inserted by position, so their order must match the table's columns.
                // The row stores the current time, '1900-1-1', the carried balance, the user id,
                // the office and a final '1'. Failures are shown with the full exception text.
                DBOperate.DoSqlString("Insert into salesClasses values('" + newClassId + "','','0','0','0','" + ClsOverallVar.GetDateNow().ToString() + "','1900-1-1','0','" + balance.ToString() + "','" + ClsOverallVar.GetUserID() + "','0','0','0','0','0','" + ClsOverallVar.GetUserOfficelogo() + "','0','','1')");
                MessageBox.Show("接班成功");
            }
            catch (Exception ex)
            {
                MessageBox.Show("接班失败" + ex.ToString());
            }
        }
        #endregion

        #region 交班轧帐
        /// <summary>
        /// Has no permission check. It requires an open shift, and no creditVouch row for the
        /// office whose state is outside -9, 6 and 9.
        /// </summary>
        private void 交班轧帐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dtr = DBOperate.GetDataTableBySql("select * from salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state=1");
            if (dtr.Rows.Count == 0)
            {
                MessageBox.Show("尚未接班无法进行交班操作");
                return;
            }
            DataTable dtVouch = DBOperate.GetDataTableBySql("select * from creditVouch where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state not in (-9,6,9)");
            if (dtVouch.Rows.Count > 0)
            {
                MessageBox.Show("有未完成业务，请完成后交班");
                return;
            }
            // Sets costcalc to 1 on an existing row. If the office has no row, it inserts an
            // all-'0' one instead.
            DataTable dtState = DBOperate.GetDataTableBySql("select * from Functionstate where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");
            if (dtState.Rows.Count > 0)
            {
                DBOperate.DoSqlString("Update Functionstate set costcalc=1 where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");
            }
            else
            {
                DBOperate.DoSqlString("insert into  Functionstate values('','" + ClsOverallVar.GetUserOfficelogo() + "','0','0','0','0','0','0','0','0')");
            }
            System.Windows.Forms.Form frmfrmJBZZ = new FrmJBZZ();
            frmfrmJBZZ.ShowDialog();
            // Runs only after the modal FrmJBZZ closes, however it was closed, and resets costcalc
            // to 0.
            DBOperate.DoSqlString("Update Functionstate set costcalc=0 where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "'");
        }
        #endregion

        #region 现金轧帐
        /// <summary>
        /// Requires the permission "304000". It is the reverse of getInfo's first rule: it refuses
        /// while a shift is still open, before showing FrmXJZZ modally.
        /// </summary>
        private void 现金轧帐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("304000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;

            }
            DataTable dtr = DBOperate.GetDataTableBySql("select * from salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state=1");
            if (dtr.Rows.Count > 0)
            {
                MessageBox.Show("未交班，请交班后操作");
                return;
            }
            System.Windows.Forms.Form frmfrmXJZZ = new FrmXJZZ();

            frmfrmXJZZ.ShowDialog();

            

        }
        #endregion

        #region 冻挂处理
        #endregion

        #region 退出系统
        #endregion

        #region CommandLink 事件



        #endregion

        #region RibbonMenuButton 事件



        #endregion

        #region 菜单按钮事件






    











        #endregion

        #region 定时器事件
        #endregion

        #region 客户往来明细事件
        #endregion

        #region 凭证录入
        #endregion

        #region 活期利息支付
        #endregion

        #region 银行转账记录查询
        #endregion
        #region 股金支出
        private void 股金支出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // vouchtypeid is set before ShowDialog, so the form's Load handler already sees it. No
            // permission or getInfo check is done here.
            FrmZJJR frmfrmZJJR = new FrmZJJR("",-1);
            frmfrmZJJR.vouchtypeid = "2084";
            frmfrmZJJR.ShowDialog();
        }
        #endregion
        #region 股金缴入
        private void 股金缴入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmZJJR frmfrmZJJR = new FrmZJJR("", -1);
            // Same FrmZJJR dialog as the handler above, with vouchtypeid "2083" instead of "2084".
            frmfrmZJJR.vouchtypeid = "2083";
            frmfrmZJJR.ShowDialog();
        }
        #endregion

        #region 帮助文档事件
       




        #endregion


        #region 自由按钮设置
        #endregion
        #region 赠品即时库存

        #endregion

        #region 补贴管理
        #endregion


        #region 督察管理
        #region 督察信息
        #endregion
        #region 督察管理
        #endregion
        #endregion

        #region 公告管理
        #endregion

        #region 最近公告事件

        #endregion

        #region 储户退社
        #endregion

        #region men



        /// <summary>
        /// Opens FrmSJDR modally without a permission check or getInfo.
        /// </summary>
        private void 数据导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frmsjdr  = new FrmSJDR();
            frmsjdr.ShowDialog();
        }

        #endregion

        #region 代办员管理
        #endregion

        #region 客户账户挂帐查询
        #endregion

        #region 账户查询
        #endregion
        #endregion
        #endregion

       
    }
}
