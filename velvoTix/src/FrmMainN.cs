/*
 * Main MDI window handlers: menu items and shortcut buttons open the program's working forms, and
 * a depositor lookup loads the account that several commands act on. Most handlers hide panel_JM
 * and panel_Top, focus an open child of the requested type if one exists, and otherwise create one
 * with MdiParent set to this, so each such form has at most one instance. timer1_Tick brings the
 * two panels back once every child is closed. The CommandLink and RibbonMenuButton shortcuts
 * restyle themselves on mouse events and forward clicks to the matching menu handler.
 * button1_Click_1 fills the depositor fields and s_dealinglogo, and depositor-dependent handlers
 * refuse to run while s_dealinglogo is "0".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    public partial class FrmMainN : Form
    {
        #region 菜单组件事件
        /// <summary>
        /// Permission-gated: the access check runs before any panel is hidden, so a refused user
        /// keeps the current view.
        /// </summary>
        private void 冻挂处理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ClsDataContact.getQX is given a permission code string; on false the handler shows a
            // no-permission message and stops.
            if (!ClsDataContact.getQX("209500"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            // Matching uses "is", so an open instance of FrmDGCL or of any type derived from it is
            // focused instead of a second one being opened.
            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmDGCL)
                {   
                    frm.Focus();
                    return;
                }
            }

            Form frmDGCL = new FrmDGCL();
            frmDGCL.MdiParent = this;
            frmDGCL.Show();
        }

        /// <summary>
        /// Closing the main form ends the MDI session, which also closes its children.
        /// </summary>
        private void 退出系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 快捷按钮组件事件
        /// <summary>
        /// Pressed state (mode 3). Casting sender instead of naming commandLink11 lets one handler
        /// serve every CommandLink wired to it.
        /// </summary>
        private void commandLink11_MouseDown(object sender, MouseEventArgs e)
        {
            CommandLink btn = (CommandLink)sender;
            showCommandLinkColor(btn, 3);
        }

        /// <summary>
        /// Maps a mouse state to a look: 1 is hover (blue text, image _22), 2 is rest (black text,
        /// image _32) and 3 is pressed (navy text, image left as set by the last hover). Any other
        /// value leaves the button unchanged.
        /// </summary>
        private void showCommandLinkColor(CommandLink btn, int i_Temp)
        {
            if (i_Temp == 1)
            {
                btn.ForeColor = Color.Blue;
                btn.Image = velvoTix.Properties.Resources._22;
            }
            else if (i_Temp == 2)
            {
                btn.ForeColor = Color.Black;
                btn.Image = velvoTix.Properties.Resources._32;
            }
            else if (i_Temp == 3)
            {
                // No image change here, so a press that follows a hover keeps the hover image
                // until MouseLeave applies mode 2.
                btn.ForeColor = Color.Navy;
            }
        }

        private void commandLink11_MouseEnter(object sender, EventArgs e)
        {
            CommandLink btn = (CommandLink)sender;
            showCommandLinkColor(btn, 1);
        }

        private void commandLink11_MouseLeave(object sender, EventArgs e)
        {
            CommandLink btn = (CommandLink)sender;
            showCommandLinkColor(btn, 2);
        }

        private void ribbonMenuButton1_MouseDown(object sender, MouseEventArgs e)
        {
            RibbonStyle.RibbonMenuButton btn = (RibbonStyle.RibbonMenuButton)sender;
            showRibbonMenuButtonColor(btn, 3);
        }

        /// <summary>
        /// Same mode numbers as showCommandLinkColor, but the ribbon buttons change their maximum
        /// image size instead of the image: 70 on hover, 60 at rest and 65 while pressed, so a
        /// press makes the icon shrink a little from its hover size.
        /// </summary>
        private void showRibbonMenuButtonColor(RibbonStyle.RibbonMenuButton btn, int i_Temp)
        {
            if (i_Temp == 1)
            {
                btn.ForeColor = Color.Blue;
                btn.MaxImageSize = new Point(70, 70);
            }
            else if (i_Temp == 2)
            {
                btn.ForeColor = Color.Black;
                btn.MaxImageSize = new Point(60, 60);
            }
            else if (i_Temp == 3)
            {
                btn.ForeColor = Color.Navy;
                btn.MaxImageSize = new Point(65, 65);
            }
        }

        private void ribbonMenuButton1_MouseEnter(object sender, EventArgs e)
        {
            RibbonStyle.RibbonMenuButton btn = (RibbonStyle.RibbonMenuButton)sender;
            showRibbonMenuButtonColor(btn, 1);
        }

        private void ribbonMenuButton1_MouseLeave(object sender, EventArgs e)
        {
            RibbonStyle.RibbonMenuButton btn = (RibbonStyle.RibbonMenuButton)sender;
            showRibbonMenuButtonColor(btn, 2);
        }

        /// <summary>
        /// The shortcut handlers below pass the menu item itself as sender, so the target handler
        /// receives the same sender as a real menu click.
        /// </summary>
        private void commandLink11_Click(object sender, EventArgs e)
        {
            交班轧帐ToolStripMenuItem_Click(交班轧帐ToolStripMenuItem, e);
        }

        private void commandLink1_Click(object sender, EventArgs e)
        {
            接班ToolStripMenuItem_Click(接班ToolStripMenuItem, e);
        }

        private void commandLink7_Click(object sender, EventArgs e)
        {
            现金轧帐ToolStripMenuItem_Click(现金轧帐ToolStripMenuItem, e);
        }

        private void commandLink3_Click(object sender, EventArgs e)
        {
            单证查询ToolStripMenuItem_Click(单证查询ToolStripMenuItem, e);
        }

        private void commandLink6_Click(object sender, EventArgs e)
        {
            单据管理ToolStripMenuItem1_Click(单据管理ToolStripMenuItem, e);

        }

        private void commandLink2_Click(object sender, EventArgs e)
        {
            流水账ToolStripMenuItem_Click(流水账ToolStripMenuItem, e);
        }

        private void commandLink4_Click(object sender, EventArgs e)
        {
            toolStripMenuItem12_Click(toolStripMenuItem12, e);
        }

        /// <summary>
        /// Ribbon shortcuts forward the same way as the command links, each to the menu handler of
        /// its function.
        /// </summary>
        private void ribbonMenuButton1_Click(object sender, EventArgs e)
        {
            toolStripMenuItem6_Click_1(toolStripMenuItem6, e);
        }

        private void ribbonMenuButton2_Click(object sender, EventArgs e)
        {
            toolStripMenuItem10_Click_1(toolStripMenuItem10, e);
        }

        private void ribbonMenuButton3_Click(object sender, EventArgs e)
        {
            toolStripMenuItem9_Click(toolStripMenuItem9, e);
        }

        private void ribbonMenuButton7_Click(object sender, EventArgs e)
        {
            toolStripMenuItem11_Click_1(toolStripMenuItem11, e);
        }

        private void ribbonMenuButton8_Click(object sender, EventArgs e)
        {
            借款ToolStripMenuItem_Click(借款ToolStripMenuItem, e);
        }

        private void ribbonMenuButton4_Click(object sender, EventArgs e)
        {
            定期互助金ToolStripMenuItem_Click(定期互助金ToolStripMenuItem, e);
        }

        private void ribbonMenuButton6_Click(object sender, EventArgs e)
        {
            toolStripMenuItem4_Click(toolStripMenuItem4, e);
        }

        private void ribbonMenuButton5_Click(object sender, EventArgs e)
        {
            toolStripMenuItem5_Click_1(toolStripMenuItem5, e);
        }
        #endregion

        /// <summary>
        /// Runs on every timer tick: while no MDI child is open, the panels are made visible and
        /// ShowNotice is called again on each tick, not only once after the last child closes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.MdiChildren.Length == 0)
            {
                panel_Top.Visible = true;
                panel_JM.Visible = true;
                ShowNotice();
            }
        }

        #region 出纳管理
        /// <summary>
        /// Single-instance MDI opener for FrmKHLS; unlike the permission-gated handlers it has no
        /// access check.
        /// </summary>
        private void 客户往来明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmKHLS)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmKHLS();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }
        #endregion

        #region 凭证管理
        /// <summary>
        /// Entry is allowed only when the costcalc column of the Functionstate row for officelogo
        /// 11 reads "0"; any other value shows a refusal.
        /// </summary>
        private void 凭证录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string infosql = "select costcalc from Functionstate  where officelogo=11";

                // If the query returns no row, Rows[0] throws and control reaches the catch block
                // below.
                DataTable dtInfo = DBOperate.GetDataTableBySql(infosql);

                if (dtInfo.Rows[0]["costcalc"].ToString() == "0")
                {
                    FrmACvouch frm = new FrmACvouch();
                    // The form is given type 1 and shown as a free window: it has no MdiParent, so
                    // the MdiChildren scans and timer1_Tick do not see it and repeated clicks open
                    // more copies.
                    frm.type = 1;
                    frm.Show();
                }
                else
                    MessageBox.Show("您现在不能录入凭证！");
            }
            catch (Exception ee)
            {
                // Two messages follow each other: first the exception text, then a general
                // not-initialised notice.
                MessageBox.Show(ee.Message);
                MessageBox.Show("系统未初始化，不能进行止操作！");
            }
        }
        #endregion

        #region 报表管理
        /// <summary>
        /// Single-instance MDI opener for FrmLXCX.
        /// </summary>
        private void 活期利息支付查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmLXCX)
                {
                    frm.Focus();
                    return;
                }
            }
            Form frmLXCX = new FrmLXCX();
            frmLXCX.MdiParent = this;
            frmLXCX.Show();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmYHZZB.
        /// </summary>
        private void 银行转账记录查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmYHZZB)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmYHZZB = new FrmYHZZB();
            frmYHZZB.MdiParent = this;
            frmYHZZB.Show();
        }
        #endregion

        #region 资金流入 流出
        /// <summary>
        /// Both fund handlers open the same FrmZJJR dialog with arguments "" and -1 and differ only
        /// in vouchtypeid ("2084" here, "2083" below). ShowDialog blocks the main window until the
        /// dialog closes, and the panels stay as they were.
        /// </summary>
        private void 资金支出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmZJJR frmDGCL = new FrmZJJR("", -1);
            frmDGCL.vouchtypeid = "2084";
            frmDGCL.ShowDialog();
        }

        private void 资金缴入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmZJJR frmDGCL = new FrmZJJR("", -1);
            frmDGCL.vouchtypeid = "2083";
            frmDGCL.ShowDialog();
        }
        #endregion

        #region 帮助管理
        /// <summary>
        /// Focus goes to ribbonMenuButton1 before the link action, moving it away from the clicked
        /// link.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            try
            {
                // The help file is named without a folder, so it is looked up relative to the
                // process's working directory; any failure to start it is turned into a not-found
                // message.
                System.Diagnostics.Process.Start("合作社帮助文档.chm");
            }
            catch
            {
                MessageBox.Show("未找到帮助文件");
            }
        }

        /// <summary>
        /// Opens a chat link through the shell. There is no try/catch here, so an exception from
        /// Process.Start is not turned into a message as it is for the help file.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?V=1&Uin=10001&Site=WWW.CHATLINK.EXAMPLE&Menu=yes");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            // Opens the support page through the shell, again without a try/catch around the call.
            System.Diagnostics.Process.Start("http://www.support-portal.example");
        }
        #endregion

        /// <summary>
        /// Menu version of the help link: same focus move, file name and not-found message as
        /// linkLabel1.
        /// </summary>
        private void toolStripMenuItem8_Click_1(object sender, EventArgs e)
        {
            ribbonMenuButton1.Focus();
            try
            {
                System.Diagnostics.Process.Start("合作社帮助文档.chm");
            }
            catch
            {
                MessageBox.Show("未找到帮助文件");
            }
        }

        /// <summary>
        /// Empty Paint handler; the panel's default painting is unchanged.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 自由设置
        /// <summary>
        /// Single-instance opener for FrmFreeButton, which receives menuStrip1 and this main form
        /// in its constructor.
        /// </summary>
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmFreeButton)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmYWFLHZ = new FrmFreeButton(menuStrip1, this);
            frmYWFLHZ.MdiParent = this;
            frmYWFLHZ.Show();
        }
        #endregion

        /// <summary>
        /// Single-instance MDI opener for FrmJSKC.
        /// </summary>
        private void 赠品即时库存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmJSKC)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmJSKC();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }

        /// <summary>
        /// Empty Paint handler.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 公告

        /// <summary>
        /// Needs a loaded depositor: s_dealinglogo "0" is the value button1_Click_1 writes after a
        /// failed lookup.
        /// </summary>
        private void 补贴管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");
                return;
            }
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmDQFX)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmDQFX = new FrmDQFX();
            frmDQFX.MdiParent = this;
            frmDQFX.Show();
        }

        /// <summary>
        /// Opens FrmOperDCXX modally with an empty argument; no panels are hidden and no instance
        /// check is made.
        /// </summary>
        private void 门店督察ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmOperDCXX f = new FrmOperDCXX("");
            f.ShowDialog();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmDCGL.
        /// </summary>
        private void 督察信息查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmDCGL)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmDCGL();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }


        /// <summary>
        /// Opens FrmGGGL with argument 0. The instance check ignores that argument, so if
        /// linkLabel4 has already opened one with 1, that window is focused instead.
        /// </summary>
        private void 公告管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmGGGL)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmGGGL(0);
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }

        /// <summary>
        /// Opens the notice whose key is kept in lklLSGG.Tag, with mode 1, as a modal dialog; an
        /// empty Tag text does nothing.
        /// </summary>
        private void lklLSGG_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklLSGG.Tag.ToString() != "")
            {
                FrmOperGGGL f = new FrmOperGGGL(lklLSGG.Tag.ToString(), 1);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Same single-instance FrmGGGL opener as the menu item, but a new window gets argument 1
        /// instead of 0; an already open FrmGGGL is focused whatever its argument.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmGGGL)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmGGGL(1);
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }
        #endregion

        #region 账户管理
        /// <summary>
        /// Opens FrmRSTH modally with "" and -1. Called straight from the menu there is no getInfo
        /// check; ribbonMenuButton12 adds one before calling this.
        /// </summary>
        private void 储户退社ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmRSTH frmDGCL = new FrmRSTH("", -1);
            frmDGCL.ShowDialog();
        }

        /// <summary>
        /// Passes its own sender and event on instead of a menu item.
        /// </summary>
        private void ribbonMenuButton11_Click(object sender, EventArgs e)
        {
            储户等级ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Goes on to the withdrawal dialog only when getInfo() returns true.
        /// </summary>
        private void ribbonMenuButton12_Click(object sender, EventArgs e)
        {
            if(!getInfo())
            {
                return;
            }
            储户退社ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Forwards to toolStripMenuItem15_Click_1, which performs its own getInfo and depositor
        /// checks.
        /// </summary>
        private void ribbonMenuButton13_Click(object sender, EventArgs e)
        {
            toolStripMenuItem15_Click_1(sender, e); 
        }
        #endregion


        /// <summary>
        /// Empty click handler; clicking this menu item itself does nothing.
        /// </summary>
        private void 特殊功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-instance MDI opener for FrmUserDB; here panel_Top is hidden before panel_JM,
        /// which has no effect on the result.
        /// </summary>
        private void 代办员管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_Top.Visible = false;
            panel_JM.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmUserDB)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmUserDB();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }


        private void ribbonMenuButton14_Click(object sender, EventArgs e)
        {
            // khwd holds the loaded account's office and blwd the current user's office, both
            // filled by button1_Click_1. Equal texts stop the command, and that includes the case
            // after a failed lookup, when both were cleared to "".
            if (khwd.Text == blwd.Text)
            {
                MessageBox.Show("请选择结息销户");
                return;
            }
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmJXXH)
                {
                    frm.Focus();
                    return;
                }
            }

            FrmJXXH frmDGCL = new FrmJXXH();
            // type is set to "1" before Show, so the form has it by the time it is displayed.
            frmDGCL.type = "1";
            frmDGCL.MdiParent = this;
            frmDGCL.Show();
        }


        /// <summary>
        /// Single-instance MDI opener for FrmJSDJCK.
        /// </summary>
        private void 结算账户业务处理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmJSDJCK)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmJSDJCK();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }

        /// <summary>
        /// Two gates in order: permission code "301000", then getInfo(). Only then does FrmJSJKD
        /// open modally with "" and 0.
        /// </summary>
        private void 结算缴款单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ClsDataContact.getQX("301000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            if (!getInfo())
            {
                return;
            }
            Form f = new FrmJSJKD("", 0);
            f.ShowDialog();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmJSLSZB.
        /// </summary>
        private void 结算流水账表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmJSLSZB)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmJSLSZB();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmKHLS_TC. It is a separate type from FrmKHLS, so both
        /// can be open at once, unless one derives from the other.
        /// </summary>
        private void 通存通兑客户往来明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmKHLS_TC)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmKHLS = new FrmKHLS_TC();
            frmKHLS.MdiParent = this;
            frmKHLS.Show();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmHQYE.
        /// </summary>
        private void 活期账户查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmHQYE)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmHQYE = new FrmHQYE();
            frmHQYE.MdiParent = this;
            frmHQYE.Show();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmYWFLHZ.
        /// </summary>
        private void 业务汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmYWFLHZ)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmYWFLHZ = new FrmYWFLHZ();
            frmYWFLHZ.MdiParent = this;
            frmYWFLHZ.Show();
        }

        /// <summary>
        /// Single-instance MDI opener for FrmWLTX.
        /// </summary>
        private void 到期业务查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;

            foreach (Form frm in this.MdiChildren)
            {
                if (frm is FrmWLTX)
                {
                    frm.Focus();
                    return;
                }
            }

            Form frmWLTX = new FrmWLTX();
            frmWLTX.MdiParent = this;
            frmWLTX.Show();
        }

        /// <summary>
        /// Same help-file behaviour as linkLabel1, with the same not-found message.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            try
            {
                System.Diagnostics.Process.Start("合作社帮助文档.chm");
            }
            catch
            {
                MessageBox.Show("未找到帮助文件");
            }
        }

        /// <summary>
        /// Chat link with a different number from linkLabel2, started without a try/catch.
        /// </summary>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?V=1&Uin=10002&Site=WWW.CHATLINK.EXAMPLE&Menu=yes");
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ribbonMenuButton1.Focus();
            System.Diagnostics.Process.Start("http://www.support-portal.example");
        }

        /// <summary>
        /// Empty handler; the picture box does nothing on click.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty key handler; keys pressed in textBox1 get no special handling.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Looks up the depositor whose ID is typed in dealuserID and copies the result into the
        /// form's fields and the shared s_ variables used by the other handlers.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Only state 9 depositors match. khrq is the earliest vouchdate among this depositor's
            // creditVouch rows of type '2081' with state 9 (top 1 in ascending order). sex 0 or 1
            // becomes a word and any other value gives NULL, which ToString shows as "". Single
            // quotes in the typed ID are doubled so the text stays inside the SQL literal.
            DataTable dtTab = DBOperate.GetDataTableBySql("select (select top 1 vouchdate from creditVouch c where C.dealingLogo=D.dealuserlogo and C.vouchtypeid='2081' and state=9 order by vouchdate) as khrq, pwd,(select name from tbuser2 u where u.userlogo=d.userlogo) dbyname,userlogo, dealuserlogo,dealusername,(case when sex=0 then '女' when sex=1 then '男' end) as xb,(select cardkindname from cardkindtab where cardkindID=D.cardkindID) as zjlx,cardnum as zjh,mobilePhone as gddh,address as dz,minzu as sj,(select officename from office where officelogo=D.officelogo) as officename from dealingUser D where state=9 and dealuserID='" + dealuserID.Text.Replace("'", "''") + "'");

            // If several rows match, only the first is used.
            if (dtTab.Rows.Count > 0)
            {
                // s_bankaccount and syzh both take the typed ID rather than a column from the
                // result.
                syzh.Text = dealuserID.Text;
                s_dealinglogo = dtTab.Rows[0]["dealuserlogo"].ToString();
                s_bankaccount = dealuserID.Text;
                xm.Text = dtTab.Rows[0]["dealusername"].ToString();
                s_dealingname = dtTab.Rows[0]["dealusername"].ToString();
                xb.Text = dtTab.Rows[0]["xb"].ToString();
                jtdz.Text = dtTab.Rows[0]["dz"].ToString();
                zjlx.Text = dtTab.Rows[0]["zjlx"].ToString();
                sfzh.Text = dtTab.Rows[0]["zjh"].ToString();
                sj.Text = dtTab.Rows[0]["sj"].ToString();
                s_pwd = dtTab.Rows[0]["pwd"].ToString();
                s_dby = dtTab.Rows[0]["userlogo"].ToString();
                s_dbyname = dtTab.Rows[0]["dbyname"].ToString();
                khrq.Text = dtTab.Rows[0]["khrq"].ToString();
                // blwd is the office of the logged-in user, khwd the office that holds the
                // account; ribbonMenuButton14 compares the two.
                blwd.Text = ClsOverallVar.GetUserOfficeName();
                khwd.Text = dtTab.Rows[0]["officename"].ToString();
            }
            else
            {
                // On a miss, s_dealinglogo goes back to "0", which every depositor-dependent
                // handler checks, and the two offices are cleared for ribbonMenuButton14. The
                // other text boxes keep the values of the previous depositor.
                MessageBox.Show("查无此人，请重新输入卡号或刷卡");
                blwd.Text = "";
                khwd.Text = "";
                s_dealinglogo = "0";
                s_pwd = "";
                s_dby = "0";
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Needs a loaded depositor, by the same "0" rule as the other depositor commands.
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");
                return;
            }
            // The exchange runs only on Yes; No ends the handler with nothing changed.
            DialogResult d = MessageBox.Show("是否存在特殊需要对其存折进行更换？", "友情提示", MessageBoxButtons.YesNo);
            if (d == DialogResult.Yes)
            {
                // The key is quote-doubled once and reused in both SQL statements below.
                string dealinglogo = (s_dealinglogo ?? "").Replace("'", "''");
                DataTable dt = DBOperate.GetDataTableBySql("select age from dealinguser where dealuserlogo='" + dealinglogo + "'");
                // An age value of "0" blocks the exchange. The update at the end of this block
                // writes 0, so once a depositor has been through here, a repeat attempt stops at
                // this check unless the column is changed again.
                if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("当前储户不允许换折！");
                    return;
                }
                // FrmYKTPrint.UpdateTS runs before the print question, so it takes effect whether
                // or not anything is printed.
                FrmYKTPrint.UpdateTS(s_dealinglogo);
                DialogResult dr = MessageBox.Show("打储户证的结转明细信息？", "友情提示", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // On Yes, runs FrmYKTPrint's button1_Click with null arguments on a form that
                    // is never shown.
                    FrmYKTPrint f = new FrmYKTPrint(s_dealinglogo);
                    f.button1_Click(null, null);
                }
                // Marks the depositor with age 0, which the check above reads on any later
                // exchange.
                string sql = "update dealinguser set age=0 where dealuserlogo='" + dealinglogo + "'";
                DBOperate.DoSqlString(sql);
            }
        }

        /// <summary>
        /// Runs getInfo() first, then requires a loaded depositor, then opens FrmYLQK modally with
        /// "" and 0.
        /// </summary>
        private void toolStripMenuItem15_Click_1(object sender, EventArgs e)
        {
            if (!getInfo())
            {
                return;
            }
            if (s_dealinglogo == "0")
            {
                MessageBox.Show("无储户信息，不可以进行操作");
                return;
            }
            Form f = new FrmYLQK("", 0);
            f.ShowDialog();
        }

        /// <summary>
        /// All of the work is done by jsbhl().
        /// </summary>
        private void 计算养老金ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            jsbhl();
        }
    }
}
