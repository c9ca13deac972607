/*
 * A Windows Forms screen that searches accounts and changes their freeze and loss state. 查询 builds
 * a filtered SQL query from the toolbar fields and fills the upper list. Selecting a row enables
 * the action buttons and loads that account's lossfreeze records into the lower list. The freeze
 * and loss buttons require mastertab state 0, then hand the account and a target state code to
 * FrmDGCLOper. 恢复正常 accepts only states -3, -6 or -9 and can reset the password and booklet flags.
 * It then marks the account's lossfreeze rows done and sets the account back to 0 in one
 * transaction. Column clicks re-run the same query with an ORDER BY.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velvoTix.DBOperation;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections .Specialized;

namespace velvoTix 
{
    public class FrmDGCL : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox dealingID;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox dealingName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        /// <summary>
        /// Despite its name, this box filters the cardnum column, which matches the label beside
        /// it.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox mobilePhone;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSer;
        private System.Windows.Forms.ToolStripButton btnktgs;
        private System.Windows.Forms.ToolStripButton btnsmgs;
        private System.Windows.Forms.ToolStripButton btnDJ;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox bankAccount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        /// <summary>
        /// A drop-down list whose selected text is compared in SQL against the state labels built
        /// by getSerSql; item 0 turns the state filter off.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox statename;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStripButton btnhfzc;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripTextBox creditVouchID;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sort direction the next column click applies to listView1. All columns share it and it
        /// flips after every click, so clicking column A and then column B sorts B descending.
        /// </summary>
        private string s_Order_Temp = "Asc";
        public FrmDGCL()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDGCL));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.dealingID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.dealingName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.mobilePhone = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.bankAccount = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.creditVouchID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.statename = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSer = new System.Windows.Forms.ToolStripButton();
            this.btnktgs = new System.Windows.Forms.ToolStripButton();
            this.btnsmgs = new System.Windows.Forms.ToolStripButton();
            this.btnDJ = new System.Windows.Forms.ToolStripButton();
            this.btnhfzc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.dealingID,
            this.toolStripLabel2,
            this.dealingName,
            this.toolStripLabel3,
            this.mobilePhone,
            this.toolStripLabel4,
            this.bankAccount,
            this.toolStripLabel6,
            this.creditVouchID,
            this.toolStripLabel5,
            this.statename});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 43;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "储户证号";
            // 
            // dealingID
            // 
            this.dealingID.Name = "dealingID";
            this.dealingID.Size = new System.Drawing.Size(80, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel2.Text = "储户名称";
            // 
            // dealingName
            // 
            this.dealingName.Name = "dealingName";
            this.dealingName.Size = new System.Drawing.Size(80, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel3.Text = "证件号";
            // 
            // mobilePhone
            // 
            this.mobilePhone.Name = "mobilePhone";
            this.mobilePhone.Size = new System.Drawing.Size(110, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel4.Text = "账号";
            // 
            // bankAccount
            // 
            this.bankAccount.Name = "bankAccount";
            this.bankAccount.Size = new System.Drawing.Size(110, 25);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel6.Text = "单证号";
            // 
            // creditVouchID
            // 
            this.creditVouchID.Name = "creditVouchID";
            this.creditVouchID.Size = new System.Drawing.Size(110, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel5.Text = "状态";
            // 
            // statename
            // 
            this.statename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statename.Items.AddRange(new object[] {
            "--显示全部--",
            "正常",
            "销户",
            "冻结",
            "口头挂失",
            "书面挂失"});
            this.statename.Name = "statename";
            this.statename.Size = new System.Drawing.Size(100, 25);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 25);
            this.panel1.TabIndex = 45;
            this.panel1.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackgroundImage = global::velvoTix.Properties.Resources.sprite;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSer,
            this.btnktgs,
            this.btnsmgs,
            this.btnDJ,
            this.btnhfzc,
            this.toolStripButton1,
            this.toolStripButton4});
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(992, 25);
            this.toolStrip2.TabIndex = 44;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSer
            // 
            this.btnSer.ForeColor = System.Drawing.Color.Blue;
            this.btnSer.Image = ((System.Drawing.Image)(resources.GetObject("btnSer.Image")));
            this.btnSer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSer.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.btnSer.Name = "btnSer";
            this.btnSer.Size = new System.Drawing.Size(49, 22);
            this.btnSer.Text = "查询";
            this.btnSer.Click += new System.EventHandler(this.btnSer_Click);
            // 
            // btnktgs
            // 
            this.btnktgs.Enabled = false;
            this.btnktgs.ForeColor = System.Drawing.Color.Blue;
            this.btnktgs.Image = ((System.Drawing.Image)(resources.GetObject("btnktgs.Image")));
            this.btnktgs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnktgs.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.btnktgs.Name = "btnktgs";
            this.btnktgs.Size = new System.Drawing.Size(73, 22);
            this.btnktgs.Text = "口头挂失";
            this.btnktgs.Click += new System.EventHandler(this.btnktgs_Click);
            // 
            // btnsmgs
            // 
            this.btnsmgs.Enabled = false;
            this.btnsmgs.ForeColor = System.Drawing.Color.Blue;
            this.btnsmgs.Image = ((System.Drawing.Image)(resources.GetObject("btnsmgs.Image")));
            this.btnsmgs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnsmgs.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.btnsmgs.Name = "btnsmgs";
            this.btnsmgs.Size = new System.Drawing.Size(73, 22);
            this.btnsmgs.Text = "书面挂失";
            this.btnsmgs.Click += new System.EventHandler(this.btnsmgs_Click);
            // 
            // btnDJ
            // 
            this.btnDJ.Enabled = false;
            this.btnDJ.ForeColor = System.Drawing.Color.Blue;
            this.btnDJ.Image = ((System.Drawing.Image)(resources.GetObject("btnDJ.Image")));
            this.btnDJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDJ.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.btnDJ.Name = "btnDJ";
            this.btnDJ.Size = new System.Drawing.Size(49, 22);
            this.btnDJ.Text = "冻结";
            this.btnDJ.Click += new System.EventHandler(this.btnDJ_Click);
            // 
            // btnhfzc
            // 
            this.btnhfzc.Enabled = false;
            this.btnhfzc.ForeColor = System.Drawing.Color.Blue;
            this.btnhfzc.Image = ((System.Drawing.Image)(resources.GetObject("btnhfzc.Image")));
            this.btnhfzc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnhfzc.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.btnhfzc.Name = "btnhfzc";
            this.btnhfzc.Size = new System.Drawing.Size(73, 22);
            this.btnhfzc.Text = "恢复正常";
            this.btnhfzc.Click += new System.EventHandler(this.btnhfzc_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton4.Text = "退出";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader15,
            this.columnHeader12});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(0, 533);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(992, 182);
            this.listView2.TabIndex = 47;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "VouchId";
            this.columnHeader3.Text = "账号";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "储户证号";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Tag = "Vouchold";
            this.columnHeader5.Text = "储户名称";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "证件号";
            this.columnHeader10.Width = 130;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "冻挂单号";
            this.columnHeader11.Width = 130;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "期限(天)";
            this.columnHeader13.Width = 88;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "操作人";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "状态";
            this.columnHeader12.Width = 90;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 527);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(992, 6);
            this.splitter1.TabIndex = 48;
            this.splitter1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader2,
            this.columnHeader7,
            this.columnHeader14,
            this.columnHeader8,
            this.columnHeader6});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 75);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(992, 452);
            this.listView1.TabIndex = 49;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "bankAccount";
            this.columnHeader1.Text = "账号";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Tag = "dealuserID";
            this.columnHeader9.Text = "储户证号";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "dealuserName";
            this.columnHeader2.Text = "储户名称";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Tag = "cardnum";
            this.columnHeader7.Text = "证件号";
            this.columnHeader7.Width = 130;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Tag = "creditVouchID";
            this.columnHeader14.Text = "单证号";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Tag = "lfid";
            this.columnHeader8.Text = "冻挂单号";
            this.columnHeader8.Width = 130;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Tag = "statename";
            this.columnHeader6.Text = "状态";
            this.columnHeader6.Width = 90;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton1.Text = "修改密码";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // FrmDGCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 715);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmDGCL";
            this.Text = "冻挂处理";
            this.Load += new System.EventHandler(this.FrmDGCL_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Makes a value fit a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil. Null becomes an empty string, which in the LIKE filters matches any
        /// non-null value.
        /// </summary>
        private static string SqlEsc(string s_Value)
        {
            return s_Value == null ? "" : s_Value.Replace("'", "''");
        }

        private void FrmDGCL_Load(object sender, System.EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Selecting item 0 lets the first search return every state. With no selection
            // statename.Text is empty, and the state condition matches no row.
            statename.SelectedIndex = 0;
            // Only the lower list is sorted on the client through these helpers; listView1 sorts
            // by querying the database again.
            this.listView2.ListViewItemSorter = new ListViewColumnSorter();
            listView2.ColumnClick += new ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection enables every action button, and each handler checks the account state
            // itself before it acts.
            if (listView1.SelectedItems.Count > 0)
            {
                btnktgs.Enabled = true;
                btnsmgs.Enabled = true;
                btnDJ.Enabled = true;
                btnhfzc.Enabled = true;
                toolStripButton1.Enabled = true;
                listView2.Items.Clear();
                // Loads every lossfreeze record for the selected account (sub-item 0), joined to
                // its holder. The operator name comes from tbuser, and states 1 and 9 become
                // labels; any other state gives an empty label.
                DataTable dt = DBOperate.GetDataTableBySql("select (select name from tbuser where userlogo=m.userlogo) as name, days ,dealuserID,dealuserName,cardnum,m.bankAccount,lfid,(case when M.state=1 then '新建' when M.state=9 then '完成'  end) as statename   from lossfreeze M,dealingUser D where M.bankAccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "' and  M.dealinguserlogo=D.dealuserlogo ");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.SubItems.Clear();
                    lvi.SubItems[0].Text = dt.Rows[i]["bankAccount"].ToString();
                    lvi.SubItems.Add(dt.Rows[i]["dealuserID"].ToString());
                    lvi.SubItems.Add(dt.Rows[i]["dealuserName"].ToString());
                    lvi.SubItems.Add(dt.Rows[i]["cardnum"].ToString());
                    lvi.SubItems.Add(dt.Rows[i]["lfid"].ToString());
                    // A days value of 0 is shown as the no-limit text instead of a number, while a
                    // value such as 30 stays "30".
                    if (int.Parse(dt.Rows[i]["days"].ToString()) == 0)
                    {
                        lvi.SubItems.Add("无期限");
                    }
                    else
                    {
                        lvi.SubItems.Add(dt.Rows[i]["days"].ToString());
                    }
                    // The sub-item order follows listView2's headers: account, holder ID, name, ID
                    // number, record number, term, operator, state.
                    lvi.SubItems.Add(dt.Rows[i]["name"].ToString());
                    lvi.SubItems.Add(dt.Rows[i]["statename"].ToString());
                    listView2.Items.Add(lvi);
                }
            }
            else
            {
                btnktgs.Enabled = false;
                btnsmgs.Enabled = false;
                btnDJ.Enabled = false;
                btnhfzc.Enabled = false;
                toolStripButton1.Enabled = false;
            }
        }
        #region 查询
        private void btnSer_Click(object sender, System.EventArgs e)
        {
            showInfo(getSerSql());
        }
        #endregion
        // The query of 查询 on the current conditions; the column sort orders the same query.
        private string getSerSql()
        {
            // Every text filter is a substring LIKE, so an empty box adds '%%' and leaves that
            // column unfiltered for non-null values. Rows are limited to the current user's office
            // and to accounts with a creditvouch of the fixed voucher type. The lfid column is a
            // scalar subquery for the account's lossfreeze record still in state 1, so it is blank
            // after a restore; the database rejects it if more than one such row exists.
            return "select dealuserID,dealuserName,cardnum,m.bankAccount,(select  lfid from lossfreeze where bankAccount=M.bankAccount and state=1) as lfid,M.creditVouchID,(case when M.state=0 then '正常' when M.state=1 then '结清' when M.state=-1 then '销户' when M.state=-3 then '冻结' when M.state=-6 then '口头挂失' when M.state=-9 then '书面挂失' end) as statename  from mastertab M,dealingUser D where D.officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and M.dealinguserlogo=D.dealuserlogo and m.bankaccount in (select bankaccount from creditvouch where vouchtypeid='2081') and dealuserID like '%" + SqlEsc(dealingID.Text) + "%' and creditVouchID like '%" + SqlEsc(creditVouchID.Text) + "%'" + " and dealuserName like '%" + SqlEsc(dealingName.Text) + "%' and cardnum like '%" + SqlEsc(mobilePhone.Text) + "%' and M.bankAccount like '%" + SqlEsc(bankAccount.Text) + "%'" + " and ((case when M.state=0 then '正常' when M.state=1 then '结清' when M.state=-1 then '销户' when M.state=-3 then '冻结' when M.state=-6 then '口头挂失' when M.state=-9 then '书面挂失' end) ='" + statename.Text + "' or '" + statename.Text + "'='--显示全部--')";
        }
        private void showInfo(string s_Sql)
        {
            // The list is cleared first so it shows only this query's rows. The sub-items must
            // stay in listView1's column order, because the column-click handler reads Tag by
            // column index and the other handlers read sub-item 0 as the account.
            listView1.Items.Clear();
            DataTable dt = DBOperate.GetDataTableBySql(s_Sql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.SubItems.Clear();
                lvi.SubItems[0].Text = dt.Rows[i]["bankAccount"].ToString();
                lvi.SubItems.Add(dt.Rows[i]["dealuserID"].ToString());
                lvi.SubItems.Add(dt.Rows[i]["dealuserName"].ToString());
                lvi.SubItems.Add(dt.Rows[i]["cardnum"].ToString());
                lvi.SubItems.Add(dt.Rows[i]["creditVouchID"].ToString());
                lvi.SubItems.Add(dt.Rows[i]["lfid"].ToString());
                lvi.SubItems.Add(dt.Rows[i]["statename"].ToString());
                listView1.Items.Add(lvi);
            }
        }

        private void toolStripButton4_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #region 口头挂失
        private void btnktgs_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // The current state is read again from mastertab instead of from the list text,
                // and only state 0 passes.
                DataTable dt = DBOperate.GetDataTableBySql("select state from mastertab where bankAccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                if (dt.Rows[0]["state"].ToString() != "0")
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                // -6 is the code getSerSql labels 口头挂失; FrmDGCLOper receives the account and this
                // target code.
                Form ff = new FrmDGCLOper(listView1.SelectedItems[0].SubItems[0].Text, -6);
                ff.ShowDialog();
            }
        }
        #endregion

        private void btnsmgs_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                DataTable dt = DBOperate.GetDataTableBySql("select state from mastertab where bankAccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                if (dt.Rows[0]["state"].ToString() != "0")
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                // The checks match 口头挂失, but this passes -9, the code shown as 书面挂失.
                Form ff = new FrmDGCLOper(listView1.SelectedItems[0].SubItems[0].Text, -9);
                ff.ShowDialog();
            }
        }

        private void btnDJ_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                DataTable dt = DBOperate.GetDataTableBySql("select state from mastertab where bankAccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                if (dt.Rows[0]["state"].ToString() != "0")
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                // This passes -3, the code labelled 冻结 in getSerSql.
                Form ff = new FrmDGCLOper(listView1.SelectedItems[0].SubItems[0].Text, -3);
                ff.ShowDialog();
            }
        }

        private void btnhfzc_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                DataTable dt = DBOperate.GetDataTableBySql("select state from mastertab where bankAccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                // Only a frozen (-3) or lost (-6, -9) account can be restored.
                if (Array.IndexOf(new[] { "-3", "-6", "-9" }, dt.Rows[0]["state"].ToString()) < 0)
                {
                    MessageBox.Show("无法进行此项操作");
                    return;
                }
                string logo = "";
                // The holder key comes from the first creditvouch row for the account and is used
                // below to update both creditVouch and dealingUser rows of that holder.
                logo = DBOperate.GetDataTableBySql("select dealinglogo from creditvouch where bankaccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'").Rows[0][0].ToString();

                // The password reset and booklet change run through DBOperate as separate
                // statements before the transaction below is opened, so its rollback does not
                // cover them.
                if (MessageBox.Show("是否需要初始化密码为 123456 ?", "友情提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This resets the password on every creditVouch and dealingUser row of this
                    // holder, not only on this account.
                    DBOperate.DoSqlString("update creditVouch set pwd ='123456' where dealinglogo='" + SqlEsc(logo) + "'");
                    DBOperate.DoSqlString("update dealingUser set pwd ='123456' where dealuserlogo='" + SqlEsc(logo) + "'");
                    MessageBox.Show("密码初始化成功");
                }
                if (MessageBox.Show("是否换折？", "友情提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Booklet replacement sets age to 1 on the holder and compstate to 0 on this
                    // account's vouchers.
                    DBOperate.DoSqlString("update dealinguser set age=1 where dealuserlogo='" + SqlEsc(logo) + "'");
                    DBOperate.DoSqlString("update creditVouch set compstate=0 where bankaccount='" + SqlEsc(listView1.SelectedItems[0].SubItems[0].Text) + "'");
                }

                string cnnStr = "";
                //公用的连接变量
                SqlConnection cnn;
                SqlCommand cmd;
                SqlTransaction mytran;
                //创建数据库连接
                if (ClsOverallVar.GetPattern() == 0)
                {
                    // Pattern 0 connects to a local SQL Express instance with Windows
                    // authentication. Any other value uses the server name and SQL login from
                    // ClsOverallVar.
                    cnnStr = "Server=.\\SQLEXPRESS;"
                    + "integrated security=SSPI;Initial Catalog=" + "'" + ClsOverallVar.GetDBName() + "'";
                }
                else
                {
                    cnnStr = "database=" + ClsOverallVar.GetDBName()
                    + ";Server=" + ClsOverallVar.GetServerName()
                    + ";uid=" + ClsOverallVar.GetServerId() + "; pwd=" + ClsOverallVar.GetServerPwd()
                    + ";";
                }
                cnn = new SqlConnection(cnnStr);
                cnn.Open();
                cmd = new SqlCommand();
                cmd.Connection = cnn;
                // Both updates share this transaction, so either lossfreeze and mastertab both
                // change or neither does.
                mytran = cnn.BeginTransaction();
                cmd.Transaction = mytran;
                try
                {
                    cmd.CommandType = CommandType.Text;
                    // Every lossfreeze row of the account becomes state 9, shown as 完成 in the
                    // detail list, which also empties the search's lfid column.
                    cmd.CommandText = "Update lossfreeze set state=9 where bankAccount=@bankAccount";
                    cmd.Parameters.AddWithValue("@bankAccount", listView1.SelectedItems[0].SubItems[0].Text);
                    cmd.ExecuteNonQuery();
                    // Parameters are cleared before the command is reused; otherwise AddWithValue
                    // would add a second @bankAccount to it.
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "Update mastertab set state=0 where bankAccount=@bankAccount";
                    cmd.Parameters.AddWithValue("@bankAccount", listView1.SelectedItems[0].SubItems[0].Text);
                    cmd.ExecuteNonQuery();
                    mytran.Commit();
                    MessageBox.Show("恢复成功");
                    // The search runs again with the current filters so the row shows its new
                    // state. The detail list is cleared because its rows are out of date.
                    btnSer_Click(btnSer, e);
                    listView2.Items.Clear();
                }
                catch (Exception exc)
                {
                    // On any failure both updates are undone and the full exception text is shown;
                    // the finally block closes the connection in every case.
                    mytran.Rollback();
                    MessageBox.Show("存在错误:\n" + exc.ToString());
                }
                finally
                {
                    cnn.Close();
                }
            }

        }
        private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            try
            {
                // With an empty list there is nothing to sort, so the click is ignored and the
                // direction stays the same.
                if (listView1.Items.Count > 0)
                {
                    // The clicked column's Tag must name a column in getSerSql's select list. The
                    // query runs again on the database instead of sorting in memory.
                    string s_Sql = getSerSql() + " order by " + listView1.Columns[e.Column].Tag.ToString() + " " + this.s_Order_Temp;
                    showInfo(s_Sql);
                    int i = 0;
                    for (; i < listView1.Columns.Count; i++)
                    {
                        // Arrows and padding are stripped from every header so that only the
                        // clicked column keeps a marker.
                        listView1.Columns[i].Text = listView1.Columns[i].Text.TrimEnd('▼', '▲', ' ');
                    }
                    // Each marker is the arrow padded to four characters, which means three spaces
                    // and then the arrow.
                    string up = '▲'.ToString().PadLeft(4, ' ');
                    string down = '▼'.ToString().PadLeft(4, ' ');
                    // The arrow shows the order just applied, and then the field flips for the
                    // next click.
                    if (this.s_Order_Temp == "Asc")
                    {
                        string upstr = listView1.Columns[e.Column].Text.TrimEnd('▼', '▲', ' ');
                        listView1.Columns[e.Column].Text = upstr + up;
                        this.s_Order_Temp = "desc";
                    }
                    else
                    {
                        string downstr = listView1.Columns[e.Column].Text.TrimEnd('▼', '▲', ' ');
                        listView1.Columns[e.Column].Text = downstr + down;
                        this.s_Order_Temp = "Asc";
                    }
                }
            }
            catch (Exception s_error)
            {
                // Errors from the query are shown and swallowed; in that case the direction has
                // not flipped yet.
                MessageBox.Show(s_error.ToString());
                return;
            }
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form gets an empty first argument, then the holder ID, holder name and
                // account from the selected row.
                Form ff = new FrmDGMM("", listView1.SelectedItems[0].SubItems[1].Text, listView1.SelectedItems[0].SubItems[2].Text, listView1.SelectedItems[0].SubItems[0].Text);
                ff.ShowDialog();
            }
            catch
            {
                // With no selection, SelectedItems[0] throws and this message appears; any other
                // failure while opening the dialog also lands here.
                MessageBox.Show("请选择需要修改密码的条目");
            }

        }

    }
}
