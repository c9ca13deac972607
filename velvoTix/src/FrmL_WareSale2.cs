/*
 * Runs the exchange of stored grain for goods, or shows a saved exchange voucher. With no voucher
 * id, Load claims a new id and lists the dealer's grain holdings in listView2. Picking a holding
 * fills listView1 with its exchange options. Double-clicking an option marks it blue and packs its
 * figures into lblxx1.Tag, and num_TextChanged multiplies the share count by those figures.
 * button3_Click then writes the voucher header, the detail rows and a new ledger row in one
 * transaction. With a saved id, Load rebuilds both lists from the detail tables, replays the same
 * handlers with null arguments, and makes the form read-only; the blue ForeColor, lblxx1.Tag and
 * state are the state these methods share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using velvoTix.DBOperation;
using System.Management;
using System.Data.SqlClient;
using System.Data;
using CSUST.Data;
using velvoTix;
using CrystalDecisions.CrystalReports.Engine;

namespace velvoTix
{
    /// <summary>
    /// Exchange form. An empty voucher id opens a new exchange; any other id shows that saved
    /// voucher read-only.
    /// </summary>
    public class FrmL_WareSale2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Voucher id used as vouchid in every insert. An empty value is replaced in Load by a
        /// newly issued id, so it is never empty by the time button3_Click saves.
        /// </summary>
        string strvouchid = "";
        /// <summary>
        /// Only stores the id. All database reads wait for the Load event, which
        /// InitializeComponent has wired up by then.
        /// </summary>
        public FrmL_WareSale2(string svouchid)
        {
            InitializeComponent();
            strvouchid = svouchid;
        }
        #region 初始化
        /// <summary>
        /// Exchange options for the chosen holding. There are headers only for subitems 0–2 (grain
        /// name, spec, description), so subitem 3 (rologo) and subitem 4 (packed option fields) are
        /// not visible.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// Number of shares to exchange, starting at "1". Every edit recalculates the consumed and
        /// received figures through num_TextChanged.
        /// </summary>
        private CSUST.Data.TNumEditBox num;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Grain holdings, one row per account. The blue row, not the selection, is what
        /// button3_Click saves.
        /// </summary>
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label datenow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        /// <summary>
        /// Shows the chosen option's description. Its Tag holds the pipe-separated option fields,
        /// and a non-empty Tag is the only sign that an option has been chosen.
        /// </summary>
        private System.Windows.Forms.Label lblxx1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Fee entered by hand with two decimals. It is stored as salevouch.str2 as typed and takes
        /// no part in any calculation here.
        /// </summary>
        private CSUST.Data.TNumEditBox amount1;
        /// <summary>
        /// Grain consumed in kg. The save checks it against the holding's stock, writes it as num1,
        /// and subtracts it from the ledger's numhj.
        /// </summary>
        private System.Windows.Forms.Label lblxx2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Unit of the consumed grain, taken from Tag field 1.
        /// </summary>
        private System.Windows.Forms.Label lblxx21;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Number of goods received. It is multiplied by the goods price to give hjje and the
        /// detail amount.
        /// </summary>
        private System.Windows.Forms.Label lblxx3;
        /// <summary>
        /// Unit of the goods received, taken from Tag field 3.
        /// </summary>
        private System.Windows.Forms.Label lblxx31;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it is null and the controls
            // are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.datenow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblxx1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblxx2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblxx21 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblxx3 = new System.Windows.Forms.Label();
            this.lblxx31 = new System.Windows.Forms.Label();
            this.amount1 = new CSUST.Data.TNumEditBox();
            this.num = new CSUST.Data.TNumEditBox();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(41, 156);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(818, 113);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "储粮名称";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "储粮规格";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "兑换方式";
            this.columnHeader3.Width = 400;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(6, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 109);
            this.label6.TabIndex = 2;
            this.label6.Text = "可用储粮信息";
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader8,
            this.columnHeader9});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(41, 12);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(818, 125);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "储粮方式";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "业务编号";
            this.columnHeader12.Width = 130;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "储粮名称";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "储粮规格";
            this.columnHeader15.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "粮价";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "存量(公斤)";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 100;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(689, 347);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "结账";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(784, 347);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "关闭";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // datenow
            // 
            this.datenow.AutoSize = true;
            this.datenow.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datenow.Location = new System.Drawing.Point(12, 282);
            this.datenow.Name = "datenow";
            this.datenow.Size = new System.Drawing.Size(120, 16);
            this.datenow.TabIndex = 2;
            this.datenow.Text = "当前兑换信息：";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 109);
            this.label1.TabIndex = 2;
            this.label1.Text = "兑换方式";
            // 
            // lblxx1
            // 
            this.lblxx1.AutoSize = true;
            this.lblxx1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblxx1.Location = new System.Drawing.Point(138, 282);
            this.lblxx1.Name = "lblxx1";
            this.lblxx1.Size = new System.Drawing.Size(96, 16);
            this.lblxx1.TabIndex = 2;
            this.lblxx1.Text = "           ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(702, 282);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "数量：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(824, 282);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "份";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(686, 316);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "手续费：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(824, 316);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "元";
            // 
            // lblxx2
            // 
            this.lblxx2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblxx2.Location = new System.Drawing.Point(83, 316);
            this.lblxx2.Name = "lblxx2";
            this.lblxx2.Size = new System.Drawing.Size(96, 16);
            this.lblxx2.TabIndex = 2;
            this.lblxx2.Text = "           ";
            this.lblxx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(21, 316);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "消耗：";
            // 
            // lblxx21
            // 
            this.lblxx21.AutoSize = true;
            this.lblxx21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblxx21.Location = new System.Drawing.Point(185, 316);
            this.lblxx21.Name = "lblxx21";
            this.lblxx21.Size = new System.Drawing.Size(96, 16);
            this.lblxx21.TabIndex = 2;
            this.lblxx21.Text = "           ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(313, 316);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "兑换：";
            // 
            // lblxx3
            // 
            this.lblxx3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblxx3.Location = new System.Drawing.Point(375, 316);
            this.lblxx3.Name = "lblxx3";
            this.lblxx3.Size = new System.Drawing.Size(96, 16);
            this.lblxx3.TabIndex = 2;
            this.lblxx3.Text = "           ";
            this.lblxx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblxx31
            // 
            this.lblxx31.AutoSize = true;
            this.lblxx31.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblxx31.Location = new System.Drawing.Point(477, 316);
            this.lblxx31.Name = "lblxx31";
            this.lblxx31.Size = new System.Drawing.Size(96, 16);
            this.lblxx31.TabIndex = 2;
            this.lblxx31.Text = "           ";
            // 
            // amount1
            // 
            this.amount1.DecimalLength = 2;
            this.amount1.Location = new System.Drawing.Point(764, 314);
            this.amount1.Name = "amount1";
            this.amount1.Size = new System.Drawing.Size(46, 21);
            this.amount1.TabIndex = 4;
            this.amount1.Text = "0.00";
            // 
            // num
            // 
            this.num.Location = new System.Drawing.Point(764, 280);
            this.num.Name = "num";
            this.num.Size = new System.Drawing.Size(46, 21);
            this.num.TabIndex = 4;
            this.num.Text = "1";
            this.num.TextChanged += new System.EventHandler(this.num_TextChanged);
            // 
            // FrmL_WareSale2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(871, 382);
            this.Controls.Add(this.lblxx31);
            this.Controls.Add(this.lblxx21);
            this.Controls.Add(this.lblxx3);
            this.Controls.Add(this.lblxx2);
            this.Controls.Add(this.lblxx1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.amount1);
            this.Controls.Add(this.num);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datenow);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.listView1);
            this.Name = "FrmL_WareSale2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品兑换";
            this.Load += new System.EventHandler(this.FrmL_WareSale2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
        /// <summary>
        /// state is 0 for a new exchange and 1 when showing a saved voucher.
        /// listView2_SelectedIndexChanged depends on this value.
        /// </summary>
        private DataTable mydtware = null;
        /// <summary>
        /// Set to 1 only in Load's saved-voucher branch and never reset, so the form stays
        /// read-only for its lifetime.
        /// </summary>
        int state = 0;
        /// <summary>
        /// The new-exchange branch fills only listView2. listView1 stays empty until a holding is
        /// picked.
        /// </summary>
        private void FrmL_WareSale2_Load(object sender, EventArgs e)
        {
            // A new voucher id is taken and recorded in maxnum before the holdings are listed, so
            // the id is claimed even if the form closes without saving.
            if(strvouchid=="")
            {
                // The id comes from ClsDataContact.getId called with "SL", and it becomes the
                // vouchid of every row that button3_Click writes.
                strvouchid = ClsDataContact.getId("SL");
                // The statement is built by concatenation, so each value goes through SqlEscape to
                // double any single quotes. '0401' is written as a literal.
                DBOperation.DBOperate.DoSqlString("Insert into maxnum Values('" + SqlEscape(ClsOverallVar.GetUserOfficelogo()) + "','0401','" + SqlEscape(strvouchid) + "')");
                // For each account this keeps only its latest ricemasterdetail row (highest
                // acrunid), and only while grain (numhj) or amount (amount1hj) remains. Each row
                // then fills one line of listView2.
                DataTable dt = DBOperation.DBOperate.GetDataTableBySql("select isnull((select top 1 amount1hj from ricemasterdetail r2 where r2.mtype=2 and r.bankaccount=r2.bankaccount and year(getdate())=year(r2.runningtime) and month(getdate())=month(r2.runningtime) order by acrunid desc),0) dqkyje,case utype when 0 then price+bl1 when 1 then price*(1+bl2) end dqprice,* from ricevouch v,ricemasterdetail r where v.vouchtypeid in ('3001','3101','3201','3301') and v.bankaccount=r.bankaccount and r.runid=(select top 1 runid from ricemasterdetail r2 where r.bankaccount=r2.bankaccount order by acrunid desc) and (r.numhj>0 or r.amount1hj>0) and r.dealinglogo='" + SqlEscape(FrmMainN.s_dealinglogo) + "' order by startdate");
                // Rows arrive sorted by startdate ascending. Only the dealer in
                // FrmMainN.s_dealinglogo and voucher types 3001, 3101, 3201 and 3301 are included.
                foreach (DataRow oneRow in dt.Rows)
                {
                    ListViewItem item = new ListViewItem();
                    // Only codes 1, 2, 3 and 5 have names. Any other opertype, 4 included, shows
                    // as 其他.
                    switch (oneRow["opertype"].ToString())
                    {
                        case "1": item.Text = "流动分红型"; break;
                        case "2": item.Text = "固定分红型"; break;
                        case "3": item.Text = "市场波动型"; break;
                        case "5": item.Text = "粮食代储型"; break;
                        default: item.Text = "其他"; break;
                    }
                    // The account in column 1 becomes strbankid at checkout, so the new ledger row
                    // is written against it.
                    item.SubItems.Add(oneRow["bankaccount"].ToString());
                    item.SubItems.Add(oneRow["warename"].ToString());
                    item.SubItems.Add(oneRow["ggxhname"].ToString());
                    // listView2 columns: 0 storage type, 1 account, 2 grain name, 3 spec, 4 price,
                    // 5 stock in kg. Hidden columns 6 and 7 hold warelogo and ggxhlogo; they look
                    // up exchange options and are saved as jhl.
                    item.SubItems.Add(Convert.ToDouble(oneRow["price"]).ToString("f2"));
                    // Stock is shown rounded to two decimals, and the stock check parses this text
                    // back. For example, 100.456 is shown and compared as 100.46.
                    item.SubItems.Add(Convert.ToDouble(oneRow["numhj"]).ToString("f2"));
                    item.SubItems.Add(oneRow["warelogo"].ToString());
                    item.SubItems.Add(oneRow["ggxhlogo"].ToString());
                    listView2.Items.Add(item);
                }
            }
            else
            {
                // Voucher header; num and amount1 are restored from its amount1 and str2 below.
                DataTable dtitem = DBOperation.DBOperate.GetDataTableBySql("select s.realtime rt, * from salevouch s,tbuser u ,dealinguser d where s.dealinglogo=d.dealuserlogo and s.userlogo=u.userlogo and s.vouchid='" + SqlEscape(strvouchid) + "' order by s.realtime");
                // Setting state to 1 before the handlers run below makes
                // listView2_SelectedIndexChanged refresh the existing option row instead of
                // rebuilding listView1.
                state = 1;
                // salevouchdetail3 holds the holding row saved at checkout. Its columns map back
                // onto the listView2 layout: clfs to the type name, str1 and str2 to the grain
                // name and spec, syhl to the price.
                DataTable dt2 = DBOperation.DBOperate.GetDataTableBySql("select  * from salevouchdetail3 where vouchid='" + SqlEscape(strvouchid) + "' ");
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    // clfs holds the storage-type text that was displayed, not the opertype code.
                    item.Text = dt2.Rows[0]["clfs"].ToString();
                    item.SubItems.Add(dt2.Rows[0]["bankaccount"].ToString());
                    item.SubItems.Add(dt2.Rows[0]["str1"].ToString());
                    item.SubItems.Add(dt2.Rows[0]["str2"].ToString());
                    item.SubItems.Add(dt2.Rows[0]["syhl"].ToString());
                    // dhje was saved from column 5 at checkout, so this restores the stock as it
                    // stood before the exchange, not what remained.
                    item.SubItems.Add(dt2.Rows[0]["dhje"].ToString());
                    // jhl was saved as "warelogo|ggxhlogo", so splitting it restores hidden
                    // columns 6 and 7.
                    item.SubItems.Add(dt2.Rows[0]["jhl"].ToString().Split('|')[0]);
                    item.SubItems.Add(dt2.Rows[0]["jhl"].ToString().Split('|')[1]);
                    listView2.Items.Add(item);
                }
                // salevouchdetail2 holds the chosen option row. At save, clfs took the grain name,
                // the bankaccount column took the spec name, and lj took the option description.
                dt2 = DBOperation.DBOperate.GetDataTableBySql("select  * from salevouchdetail2 where vouchid='" + SqlEscape(strvouchid) + "' ");
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = dt2.Rows[0]["clfs"].ToString();
                    item.SubItems.Add(dt2.Rows[0]["bankaccount"].ToString());
                    // The description goes back into column 2, which listView1_DoubleClick copies
                    // into lblxx1.Text.
                    item.SubItems.Add(dt2.Rows[0]["lj"].ToString());
                    // Columns 3 and 4 start empty. listView2_SelectedIndexChanged fills column 4
                    // with the option data that listView1_DoubleClick reads.
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    listView1.Items.Add(item);
                }
                // The handlers below act on the selection and get null args. A null e gets past
                // the state guard, and they mark both rows blue and fill lblxx1.Tag.
                listView2.Items[0].Selected = true;
                listView1.Items[0].Selected = true;
                // This must run before listView1_DoubleClick. It clears lblxx1.Tag and fills
                // column 4 of the option row, and the double-click handler then builds the Tag
                // from that column; in the reverse order the Tag would end up empty.
                listView2_SelectedIndexChanged(null, null);
                // It reads listView1's SelectedItems, which is why item 0 is selected just above.
                listView1_DoubleClick(null, null);
                // Setting num raises num_TextChanged, which recomputes the consumed and exchanged
                // figures from the restored quantity.
                num.Text = dtitem.Rows[0]["amount1"].ToString();
                // amount1 shows the saved fee text from str2 without recalculating it.
                amount1.Text = dtitem.Rows[0]["str2"].ToString();
                // Read-only inputs and a hidden save button keep the displayed voucher from being
                // edited or saved again under the same id.
                num.ReadOnly = true;
                amount1.ReadOnly = true;
                button3.Visible = false;
            }
        }
        #region 控件事件处理函数
        //结账
        private void button3_Click(object sender, EventArgs e)
        {
            // When the form is hidden, the save runs without asking for confirmation.
            if (!this.Visible||MessageBox.Show("确定结账？", "友情提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The loop scans every row, and the last blue one wins. Both selection handlers
                // reset all other rows to black, so at most one is blue.
                ListViewItem item2 = null;
                for (int i = 0; i < listView2.Items.Count; i++)
                {
                    // The blue row, not the selected row, marks the chosen holding. Selection can
                    // change without a blue row being set again.
                    if (listView2.Items[i].ForeColor == Color.Blue)
                    {
                        item2 = listView2.Items[i];
                    }
                }
                // item2 stays null when no holding was ever chosen, for example when Load found no
                // rows.
                if (item2 == null)
                {
                    MessageBox.Show("请选择要兑换的储量信息！");
                    return;
                }
                // The Tag is empty when no option has been double-clicked yet, or when picking
                // another holding cleared it.
                if (lblxx1.Tag == null || lblxx1.Tag.ToString() == "")
                {
                    MessageBox.Show("请选择兑换方式！");
                    return;
                }
                // Stock (column 5) must cover the grain consumed (lblxx2). For example, 60.00 kg
                // held against 75.00 needed is refused.
                if (Convert.ToDouble(item2.SubItems[5].Text) < Convert.ToDouble(lblxx2.Text))
                {
                    MessageBox.Show("可兑换粮食不足！");
                    return;
                }
                
                // Pattern 0 uses the local SQLEXPRESS instance with Windows authentication. Any
                // other pattern uses the configured server and SQL login.
                string strConnection="";
                // ClsOverallVar.GetPattern picks between the two connection string forms.
                if(ClsOverallVar.GetPattern()==0)
                {
                    strConnection=@"Server=.\SQLEXPRESS;integrated security=SSPI;Initial Catalog='"+ClsOverallVar.GetDBName()+"'";
                }
                else
                {
                    strConnection = "database=" + ClsOverallVar.GetDBName() + ";" + 
                        "Server=" + ClsOverallVar.GetServerName() + ";" + 
                        "uid=" + ClsOverallVar.GetServerId() + ";" + 
                        " pwd=" + ClsOverallVar.GetServerPwd() + ";";
                }
                // The connection opens before the try block. If opening fails, the exception
                // leaves this handler uncaught and no transaction is started.
                SqlConnection cnn = new SqlConnection(strConnection);
                cnn.Open();
                
                // One command object serves every statement. Parameters.Clear runs before each new
                // statement because names such as @vouchid repeat.
                SqlCommand sqlcmd = new SqlCommand();
                sqlcmd.Connection = cnn;
                // The header, all detail rows and the ledger row share this transaction, so stock
                // is deducted only if the whole voucher is written.
                SqlTransaction sqlTran = cnn.BeginTransaction();
                sqlcmd.Transaction = sqlTran;

                try
                {
                    sqlcmd.CommandType = CommandType.Text;
                    // Header row with saletype '1'. vouchdate and realtime come from the server's
                    // getdate(). amount1 holds the shares, amount2 the grain consumed, amount3 the
                    // goods count, str1 the option description and str2 the fee.
                    sqlcmd.CommandText = "insert into [salevouch]\r\n" +
                                                 "           ([officelogo],saletype,[vouchid],[dealinglogo],[vouchdate],[dealingbankaccount],[hjje]\r\n" +
                                                 "            ,[amount1],[amount2],[amount3],[userlogo],[realtime],str1,str2)\r\n" +
                                    "                values ( @officelogo,'1',@vouchid,@dealinglogo,getdate(),@bankaccount,@hjje,@amount1,@amount2,@amount3,@userlogo,getdate(),@str1,@str2)";
                    sqlcmd.Parameters.Clear();
                    // Values are passed as strings through SqlText, and SQL Server converts them
                    // to the column types on insert.
                    sqlcmd.Parameters.AddWithValue("@officelogo", SqlText(ClsOverallVar.GetUserOfficelogo()));
                    sqlcmd.Parameters.AddWithValue("@vouchid", SqlText(strvouchid));
                    sqlcmd.Parameters.AddWithValue("@dealinglogo", SqlText(FrmMainN.s_dealinglogo));
                    sqlcmd.Parameters.AddWithValue("@bankaccount", SqlText(FrmMainN.s_bankaccount));
                    // The goods received for all shares (lblxx3) times the goods price (Tag
                    // field 4, wareprice).
                    sqlcmd.Parameters.AddWithValue("@hjje", SqlText(Convert.ToDouble(lblxx3.Text) * Convert.ToDouble(lblxx1.Tag.ToString().Split('|')[4])));
                    sqlcmd.Parameters.AddWithValue("@amount1", SqlText(num.Text));
                    sqlcmd.Parameters.AddWithValue("@amount2", SqlText(lblxx2.Text));
                    sqlcmd.Parameters.AddWithValue("@amount3", SqlText(lblxx3.Text));
                    sqlcmd.Parameters.AddWithValue("@userlogo", SqlText(ClsOverallVar.GetUserID()));
                    sqlcmd.Parameters.AddWithValue("@str1", SqlText(lblxx1.Text));
                    sqlcmd.Parameters.AddWithValue("@str2", SqlText(amount1.Text));
                    sqlcmd.ExecuteNonQuery();
                    string strbankid = "";
                    sqlcmd.CommandType = CommandType.Text;
                    // One goods line per voucher: the goods, unit and price come from the Tag, and
                    // the quantity is the received count in lblxx3.
                    sqlcmd.CommandText = "insert into [salevouchdetail1]\r\n" +
                                         "                    ([vouchid],saletype,[warelogo],[warename],[ggxh],[jldw],[num],[price],[amount])\r\n" +
                                         "                values ( @vouchid,'1',@warelogo,@warename,@ggxh,@jldw,@num,@price,@amount)";
                    sqlcmd.Parameters.Clear();
                    sqlcmd.Parameters.AddWithValue("@vouchid", SqlText(strvouchid));
                    // Tag layout: 0 kg per share, 1 "公斤", 2 goods per share, 3 goods unit, 4
                    // price, 5 warelogo, 6 warename, 7 ggxhname, 8 rologo.
                    sqlcmd.Parameters.AddWithValue("@warelogo", lblxx1.Tag.ToString().Split('|')[5]);
                    sqlcmd.Parameters.AddWithValue("@warename", lblxx1.Tag.ToString().Split('|')[6]);
                    sqlcmd.Parameters.AddWithValue("@ggxh", lblxx1.Tag.ToString().Split('|')[7]);
                    sqlcmd.Parameters.AddWithValue("@jldw", lblxx1.Tag.ToString().Split('|')[3]);
                    // The label text and Tag fields go in unchanged, without SqlText.
                    sqlcmd.Parameters.AddWithValue("@num", lblxx3.Text);
                    sqlcmd.Parameters.AddWithValue("@price", lblxx1.Tag.ToString().Split('|')[4]);
                    // Same product as hjje. For example, "6.00" goods at a price of 12.5 gives 75,
                    // passed as "75".
                    sqlcmd.Parameters.AddWithValue("@amount", SqlText(Convert.ToDouble(lblxx3.Text) * Convert.ToDouble(lblxx1.Tag.ToString().Split('|')[4])));
                    sqlcmd.ExecuteNonQuery();
                    // Writes the chosen option row to salevouchdetail2, which Load later reads to
                    // rebuild listView1.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        ListViewItem item = listView1.Items[i];
                        // Only the blue (chosen) option is stored; black rows are skipped.
                        if (item.ForeColor == Color.Black)
                        {

                        }
                        else
                        {
                            sqlcmd.CommandType = CommandType.Text;
                            sqlcmd.CommandText = "insert into [salevouchdetail2]\r\n" +
                                                 "                    ([vouchid],saletype,[clfs],[bankaccount],lj)\r\n" +
                                                 "                values ( @vouchid,'1',@clfs,@bankaccount,@lj)";
                            sqlcmd.Parameters.Clear();
                            sqlcmd.Parameters.AddWithValue("@vouchid", SqlText(strvouchid));
                            sqlcmd.Parameters.AddWithValue("@clfs", SqlText(item.SubItems[0].Text));
                            sqlcmd.Parameters.AddWithValue("@bankaccount", SqlText(item.SubItems[1].Text));
                            sqlcmd.Parameters.AddWithValue("@lj", SqlText(item.SubItems[2].Text));
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                    // Writes the chosen holding row to salevouchdetail3, which Load later reads to
                    // rebuild listView2.
                    for (int i = 0; i < listView2.Items.Count; i++)
                    {
                        ListViewItem item = listView2.Items[i];
                        if (item.ForeColor == Color.Black)
                        {

                        }
                        else
                        {
                            // The account of the chosen holding is kept, because the ledger row
                            // below is written against it.
                            strbankid = item.SubItems[1].Text;
                            sqlcmd.CommandType = CommandType.Text;
                            sqlcmd.CommandText = "insert into [salevouchdetail3]\r\n" +
                                                 "                    ([vouchid],saletype,[clfs],[bankaccount],str1,str2,[dhje],[xhcl],[sycl],[syhl],jhl)\r\n" +
                                                 "                values ( @vouchid,'1',@clfs,@bankaccount,@str1,@str2,@dhje,@xhcl,@sycl,@syhl,@jhl)";
                            sqlcmd.Parameters.Clear();
                            sqlcmd.Parameters.AddWithValue("@vouchid", SqlText(strvouchid));
                            sqlcmd.Parameters.AddWithValue("@clfs", SqlText(item.SubItems[0].Text));
                            sqlcmd.Parameters.AddWithValue("@bankaccount", SqlText(item.SubItems[1].Text));
                            sqlcmd.Parameters.AddWithValue("@str1", SqlText(item.SubItems[2].Text));
                            sqlcmd.Parameters.AddWithValue("@str2", SqlText(item.SubItems[3].Text));
                            // Column 5 is the stock before the exchange. Load puts this dhje value
                            // back into column 5.
                            sqlcmd.Parameters.AddWithValue("@dhje", SqlText(item.SubItems[5].Text));
                            sqlcmd.Parameters.AddWithValue("@xhcl", SqlText(lblxx2.Text));
                            // sycl is the stock left after the exchange. For example, 100.00 kg
                            // minus 75.00 gives 25.
                            sqlcmd.Parameters.AddWithValue("@sycl", SqlText(Convert.ToDouble(item.SubItems[5].Text) - Convert.ToDouble(lblxx2.Text)));
                            sqlcmd.Parameters.AddWithValue("@syhl", SqlText(item.SubItems[4].Text));
                            // Joins hidden columns 6 and 7 with "|", and Load splits them apart
                            // again in that order.
                            sqlcmd.Parameters.AddWithValue("@jhl", item.SubItems[6].Text + "|" + item.SubItems[7].Text);
                            sqlcmd.ExecuteNonQuery();
                        }
                    }
                    // If the account has no ledger row yet, acrunid starts at 1 with all totals at
                    // zero.
                    int acrunid = 1;
                    double numhj=0,amount1hj=0,amount2hj=0;
                    DateTime dt2 = Convert.ToDateTime("1999-1-1");

                    sqlcmd.CommandType = CommandType.Text;
                    // strbankid is never empty here, because the item2 check above guarantees that
                    // a blue holding row was found.
                    sqlcmd.CommandText = "select * from ricemasterdetail where bankaccount=@bankaccount order by acrunid desc";
                    sqlcmd.Parameters.Clear();
                    sqlcmd.Parameters.AddWithValue("@bankaccount", SqlText(strbankid));
                    // Only the newest row (highest acrunid) is read, because it carries the
                    // running totals.
                    SqlDataReader sdr = sqlcmd.ExecuteReader();
                    if (sdr.Read())
                    {
                        numhj = Convert.ToDouble(sdr["numhj"]);
                        amount1hj = Convert.ToDouble(sdr["amount1hj"]);
                        amount2hj = Convert.ToDouble(sdr["amount2hj"]);
                        // The new row takes the next number after the latest one. For example, a
                        // latest acrunid of 7 gives 8.
                        acrunid = Convert.ToInt32(sdr["acrunid"]) + 1;
                    }
                    // The reader must be closed before the same connection runs the next command.
                    sdr.Close();
                    sqlcmd.CommandType = CommandType.Text;
                    // A ledger row with mtype 6 continues the account's running totals. numhj
                    // drops by the grain consumed, and the amount totals carry over unchanged.
                    sqlcmd.CommandText = "insert into ricemasterdetail \r\n" +
                                        "                            ([dealinglogo],[bankaccount],[vouchid],[acrunid],[runningtime],[officelogo],[userlogo],[payid],[printid],[isin]\r\n" +
                                        "                            ,[mtype],[num1],[numhj],[amount1],[amount1hj],[amount2],[amount2hj],[state],[endstate],[realtime])\r\n" +
                                        "                            values ( @dealinglogo,@bankaccount,@vouchid,@acrunid,getdate(),@officelogo,@userlogo,'0','0','0','6',@num1,@numhj,'0',@amount1hj,'0',@amount2hj,'0','0',getdate())";
                    sqlcmd.Parameters.Clear();
                    sqlcmd.Parameters.AddWithValue("@dealinglogo", SqlText(FrmMainN.s_dealinglogo));
                    sqlcmd.Parameters.AddWithValue("@bankaccount", SqlText(strbankid));
                    sqlcmd.Parameters.AddWithValue("@vouchid", SqlText(strvouchid));
                    sqlcmd.Parameters.AddWithValue("@acrunid", SqlText(acrunid));
                    sqlcmd.Parameters.AddWithValue("@officelogo", SqlText(ClsOverallVar.GetUserOfficelogo()));
                    sqlcmd.Parameters.AddWithValue("@userlogo", SqlText(ClsOverallVar.GetUserID()));
                    sqlcmd.Parameters.AddWithValue("@num1", SqlText(lblxx2.Text));
                    // This uses numhj as read just now, not column 5 from when the form loaded, so
                    // the two can differ if the ledger changed in between. For example, 100 read
                    // now minus "75.00" gives 25.
                    sqlcmd.Parameters.AddWithValue("@numhj", SqlText(numhj - Convert.ToDouble(lblxx2.Text)));
                    sqlcmd.Parameters.AddWithValue("@amount1hj", SqlText(amount1hj));
                    sqlcmd.Parameters.AddWithValue("@amount2hj", SqlText(amount2hj));

                    sqlcmd.ExecuteNonQuery();
                    // Commit makes the header, details and ledger row visible together. Nothing is
                    // written before this point outside the transaction.
                    sqlTran.Commit();
                    // The message is shown only when the form is visible, matching the
                    // confirmation skipped at the top.
                    if(this.Visible)
                        MessageBox.Show("结账完毕");
                    // Hiding the save button stops the same voucher id from being saved twice.
                    button3.Visible = false;
                }
                catch (Exception err)
                {
                    // The rollback undoes every insert, including the header, so no partial
                    // voucher is left. The maxnum row was written outside the transaction and
                    // stays.
                    sqlTran.Rollback();
                    // The full exception text, stack trace included, is shown to the user.
                    MessageBox.Show("存在错误:\n" + err.ToString());
                }
                finally
                {
                    // Runs after both commit and rollback, so the connection is closed on either
                    // path.
                    cnn.Close();
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Closing does not touch the maxnum row written in Load.
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count != 0)
            {
                listView1.Items.Remove(listView1.SelectedItems[0]);
            }
        }

        private void amount2_TextChanged(object sender, EventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        //选择兑换方式
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Only one option stays blue. button3_Click reads that color to find the chosen
            // option.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                listView1.Items[i].ForeColor = Color.Black;
            }
            // This runs on a real double-click and also directly from Load with null arguments.
            // Both cases depend only on the current selection.
            if (listView1.SelectedItems.Count != 0)
            {
                listView1.SelectedItems[0].ForeColor = Color.Blue;
                // Column 2 holds the option description, which is saved as salevouch.str1 and as
                // salevouchdetail2.lj.
                lblxx1.Text = listView1.SelectedItems[0].SubItems[2].Text;
                // This adds rologo (column 3) as Tag field 8 after the eight fields of column 4.
                // button3_Click and num_TextChanged read the Tag by position, so the field order
                // must not change.
                lblxx1.Tag = listView1.SelectedItems[0].SubItems[4].Text + "|" + listView1.SelectedItems[0].SubItems[3].Text;
                // Recomputes the figures at once for the current share count, without waiting for
                // num to change.
                num_TextChanged(null, null);
            }
            else
            {
                // With nothing selected the Tag is cleared, which blocks saving with "请选择兑换方式！".
                lblxx1.Text = "";
                lblxx1.Tag = "";
                lblxx2.Text = "";
                lblxx21.Text = "";
                lblxx3.Text = "";
                lblxx31.Text = "";
            }
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In read-only mode, user clicks (non-null e) are ignored. Only the direct call from
            // load passes.
            if (state != 0 && e != null) return;
            // Every row is reset to black first, so the blue mark moves to the new selection.
            for (int i = 0; i < listView2.Items.Count; i++)
            {
                listView2.Items[i].ForeColor = Color.Black;
            }
            if (listView2.SelectedItems.Count != 0)
            {
                // Changing the holding clears the chosen option and the computed figures, because
                // options depend on the holding.
                lblxx1.Text = "";
                lblxx1.Tag = "";
                lblxx2.Text = "";
                lblxx21.Text = "";
                lblxx3.Text = "";
                lblxx31.Text = "";
                listView2.SelectedItems[0].ForeColor = Color.Blue;
                // Options are the riceoperation rows of type 5 for the holding's grain and spec.
                // wareprice is the goods price with priceid 2, or 0 when there is none.
                DataTable dt = DBOperation.DBOperate.GetDataTableBySql("select isnull((select wareprice from wareprice wp where wp.warelogo=r.utype and wp.priceid=2),0) wareprice,warename+'（'+ggxhname+'）'+convert(nvarchar(50),convert(numeric(18,2), bl1))+'公斤  兑换  '+utypename+convert(nvarchar(50),convert(numeric(18,2), bl2))+str1 dhxx,* from riceoperation r where opertype=5 and warelogo='" + SqlEscape(listView2.SelectedItems[0].SubItems[6].Text) + "' and ggxhlogo='" + SqlEscape(listView2.SelectedItems[0].SubItems[7].Text) + "'");
                // In read-only mode only the first option row is used. If riceoperation no longer
                // has a type 5 row for this grain and spec, Rows[0] throws.
                if (state != 0)
                {
                    // For a saved voucher, option data is rebuilt from the current riceoperation
                    // row, into the single option row loaded from salevouchdetail2.
                    DataRow dr = dt.Rows[0];
                    // Column 3 (rologo) is not rebuilt here, so in read-only mode Tag field 8 is
                    // empty.
                    listView1.Items[0].SubItems[4].Text = dr["bl1"].ToString() + "|公斤|" + dr["bl2"].ToString() + "|" + dr["str1"].ToString() + "|" + dr["wareprice"].ToString() + "|" + dr["warelogo"].ToString() + "|" + dr["warename"].ToString() + "|" + dr["ggxhname"].ToString();
                }
                else
                {
                    // Clearing first removes the options of the previously chosen holding.
                    listView1.Items.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = dr["warename"].ToString();
                        item.SubItems.Add(dr["ggxhname"].ToString());
                        // dhxx joins the grain name, the spec in full-width parentheses, bl1 to
                        // two decimals with "公斤  兑换  ", utypename, bl2 to two decimals and str1.
                        // For example, bl1 25 and bl2 2 appear as "25.00" and "2.00".
                        item.SubItems.Add(dr["dhxx"].ToString());
                        item.SubItems.Add(dr["rologo"].ToString());
                        // Column 4 packs the fields that listView1_DoubleClick copies into
                        // lblxx1.Tag.
                        item.SubItems.Add(dr["bl1"].ToString() + "|公斤|" + dr["bl2"].ToString() + "|" + dr["str1"].ToString() + "|" + dr["wareprice"].ToString() + "|" + dr["warelogo"].ToString() + "|" + dr["warename"].ToString() + "|" + dr["ggxhname"].ToString());
                        listView1.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the TextChanged event and directly from listView1_DoubleClick, and Load's
        /// change to num.Text reaches it through the event.
        /// </summary>
        private void num_TextChanged(object sender, EventArgs e)
        {
            // Without a chosen option there is nothing to compute, and the labels keep their
            // values.
            if (lblxx1.Tag != null && lblxx1.Tag.ToString() != "")
            {
                // Grain consumed = shares × kg per share. For example, 3 × 25 = "75.00". A
                // non-numeric num throws here.
                lblxx2.Text = (Convert.ToDouble(num.Text) * Convert.ToDouble(lblxx1.Tag.ToString().Split('|')[0])).ToString("f2");
                // Field 1 is always the fixed text "公斤" that the option builder inserts.
                lblxx21.Text = lblxx1.Tag.ToString().Split('|')[1];
                // Goods received = shares × goods per share. For example, 3 × 2 = "6.00"; lblxx31
                // shows the goods unit.
                lblxx3.Text = (Convert.ToDouble(num.Text) * Convert.ToDouble(lblxx1.Tag.ToString().Split('|')[2])).ToString("f2");
                // Field 3 is the goods unit, taken from the option's str1.
                lblxx31.Text = lblxx1.Tag.ToString().Split('|')[3];
            }
        }
        #endregion

        /// <summary>
        /// Turns null into an empty string and anything else into its string form.
        /// </summary>
        private static string SqlText(object value)
        {
            // Every saved value passes through here. For example, a double 75.0 becomes "75", and
            // null becomes "".
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal.
        /// </summary>
        private static string SqlEscape(object value)
        {
            // For example, a'b becomes a''b, so it stays one literal inside the quotes of the
            // concatenated statements.
            return SqlText(value).Replace("'", "''");
        }
    }
}
