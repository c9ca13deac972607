using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace velvoTix
{
    public partial class FrmMain : Form
    {
        private void 结算缴款单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The permission check runs before getInfo, so a user without this permission gets the
            // message and getInfo is never called.
            if (!ClsDataContact.getQX("301000"))
            {
                MessageBox.Show("您没有权限执行此操作");
                return;
            }
            // When getInfo returns false the handler ends with no message of its own, and the slip
            // does not open.
            if (!getInfo())
            {
                return;
            }
            // The slip opens modally and is not an MDI child, so it blocks the main window and is
            // not among the MdiChildren scanned below.
            Form childForm = new FrmJSJKD("",0);
            childForm.ShowDialog();
            
        }

      

        private void 结算流水账表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both panels are hidden on every path, even when an existing window only gets focus.
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            // Only one window of each report type is kept open; an existing instance is focused
            // instead of a second being created.
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is FrmJSLSZB)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new FrmJSLSZB();
            // MdiParent is set before Show so the window opens inside the main form and later
            // scans find it.
            f.MdiParent = this;
            f.Show();
            
        }

        private void 通存通兑客户往来明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is FrmKHLS_TC)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new FrmKHLS_TC(); 
            f.MdiParent = this;
            f.Show();
            
        }

        private void 活期账户查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is FrmHQYE)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new FrmHQYE();
            f.MdiParent = this;
            f.Show();
        }

        

        private void 业务汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is FrmYWFLHZ)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new FrmYWFLHZ();
            f.MdiParent = this;
            f.Show();
        }

    

      

       

        private void 到期业务查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            panel_JM.Visible = false;
            panel_Top.Visible = false;
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is FrmWLTX)
                {
                    childForm.Focus();
                    return;
                }
            }
            Form f = new FrmWLTX();
            f.MdiParent = this;
            f.Show();
        }


        

        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ribbonMenuButton1.Focus();
            try
            {
                // The relative file name depends on the current working directory; any start
                // failure is reported as a missing help file.
                System.Diagnostics.Process.Start("合作社帮助文档.chm");
            }
            catch
            {
                MessageBox.Show("未找到帮助文件");
            }
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ribbonMenuButton1.Focus();
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?V=1&Uin=10000000&Site=support.example&Menu=yes");
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ribbonMenuButton1.Focus();
            System.Diagnostics.Process.Start("http://www.vendor-site.example");
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

    }
}
