/*
 * Shows current stock per product, warehouse and lot, with a quantity and market-value total, for
 * the warehouses of the user's office. On load, the warehouse list and the dealing list are filled
 * from the database. A search builds one SQL query from the product text, category text, warehouse
 * and dealing and passes it to showlsvInfo, which refills the list. A column click re-runs the
 * same query with an ORDER BY taken from that column's Tag and flips the sort direction held in
 * s_Order_Temp. The product box fills its dropdown with "ID|name|spec" items, and its Leave
 * handler reduces the text to a plain ware name before any query uses it. Export and preview hand
 * the list's current rows to other forms.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
	/// <summary>
	/// Current stock report form. The list shows one row per stock record with a nonzero quantity,
	/// followed by a blue totals row.
	/// </summary>
	public class FrmJSKC : Form
	{
		/// <summary>
		/// Nothing in InitializeComponent assigns this container, so it stays null unless other
		/// code sets it, and the null check in Dispose matters.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnSer;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private Panel panel1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		/// <summary>
		/// Columns appear in this order: code, name, category, spec, unit, warehouse, lot, period,
		/// quantity, price, value. Lot and period have width 0. Each header's Tag is pasted into
		/// ORDER BY on a column click, and showlsvInfo must add sub-items in this same order.
		/// </summary>
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		/// <summary>
		/// This box is disabled, so every search filters on the warehouse that BindWhlogo selected:
		/// the first active warehouse by whId.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox whlogo;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		/// <summary>
		/// Direction appended to the next ORDER BY. It is shared by all columns, so a click on a
		/// different column still reverses the previous direction.
		/// </summary>
		private string s_Order_Temp = "Asc";
		/// <summary>
		/// This box is hidden, so it stays on its first item, "show all", and the dealing filter is
		/// off.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox dealinglogo;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		/// <summary>
		/// This box is hidden and read-only, and its handlers do nothing, so its text stays empty
		/// and the category filter is off.
		/// </summary>
		private System.Windows.Forms.ToolStripTextBox waresortname;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		/// <summary>
		/// The same editable text is the search pattern when the dropdown opens and the product
		/// filter when a query runs.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox wareLogo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// No data is loaded here. The lists are filled in the Load handler.
		/// </summary>
		public FrmJSKC()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJSKC));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.dealinglogo = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.whlogo = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.waresortname = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.wareLogo = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSer = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.dealinglogo,
            this.toolStripLabel4,
            this.whlogo,
            this.toolStripLabel2,
            this.waresortname,
            this.toolStripLabel3,
            this.wareLogo,
            this.toolStripSeparator2,
            this.btnSer,
            this.toolStripButton1,
            this.toolStripButton2,
            this.btnPrint,
            this.toolStripButton4});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1028, 25);
			this.toolStrip1.TabIndex = 42;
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
			this.toolStripLabel1.Size = new System.Drawing.Size(65, 22);
			this.toolStripLabel1.Text = "委托单位：";
            this.toolStripLabel1.Visible = false;
			// 
			// dealinglogo
			// 
			this.dealinglogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dealinglogo.Name = "dealinglogo";
			this.dealinglogo.Size = new System.Drawing.Size(121, 25);
            this.dealinglogo.Visible = false;
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(65, 22);
			this.toolStripLabel4.Text = "仓库名称：";
			// 
			// whlogo
			// 
			this.whlogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.whlogo.Enabled = false;
			this.whlogo.Name = "whlogo";
			this.whlogo.Size = new System.Drawing.Size(121, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(65, 22);
			this.toolStripLabel2.Text = "商品类别：";
            this.toolStripLabel2.Visible = false;
			// 
			// waresortname
			// 
			this.waresortname.BackColor = System.Drawing.Color.White;
			this.waresortname.Name = "waresortname";
			this.waresortname.ReadOnly = true;
			this.waresortname.Size = new System.Drawing.Size(100, 25);
            this.waresortname.Visible = false;
			this.waresortname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyDown);
			this.waresortname.DoubleClick += new System.EventHandler(this.toolStripTextBox1_DoubleClick);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(41, 22);
			this.toolStripLabel3.Text = "商品：";
			this.toolStripLabel3.Click += new System.EventHandler(this.toolStripLabel3_Click);
			// 
			// wareLogo
			// 
			this.wareLogo.DropDownWidth = 350;
			this.wareLogo.Name = "wareLogo";
			this.wareLogo.Size = new System.Drawing.Size(150, 25);
			this.wareLogo.Leave += new System.EventHandler(this.wareLogo_Leave);
			this.wareLogo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wareLogo_KeyDown);
			this.wareLogo.DropDown += new System.EventHandler(this.warelogo_DropDown);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
			// toolStripButton1
			// 
			this.toolStripButton1.ForeColor = System.Drawing.Color.Blue;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton1.Text = "导出";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.ForeColor = System.Drawing.Color.Blue;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton2.Text = "预览";
			this.toolStripButton2.Visible = false;
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.ForeColor = System.Drawing.Color.Blue;
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(49, 22);
			this.btnPrint.Text = "打印";
			this.btnPrint.Visible = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1028, 20);
			this.panel1.TabIndex = 44;
            this.panel1.Visible = false;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Tag = "wareID";
			this.columnHeader1.Text = "商品编码";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Tag = "wareName";
			this.columnHeader2.Text = "商品名称";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Tag = "waresortname";
			this.columnHeader3.Text = "商品类别";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Tag = "specification";
			this.columnHeader4.Text = "规格型号";
			this.columnHeader4.Width = 100;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Tag = "CommonUnit";
			this.columnHeader5.Text = "计量单位";
			this.columnHeader5.Width = 100;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Tag = "whname";
			this.columnHeader6.Text = "仓库";
			this.columnHeader6.Width = 120;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Tag = "Num";
			this.columnHeader7.Text = "数量";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 100;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader11});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(0, 45);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(1028, 617);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Tag = "LotNo";
			this.columnHeader8.Text = "批号";
			this.columnHeader8.Width = 0;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Tag = "Period";
			this.columnHeader9.Text = "有效期";
			this.columnHeader9.Width = 0;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Tag = "price3";
			this.columnHeader10.Text = "市场价";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader10.Width = 80;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Tag = "isnull((select wareprice from wareprice w where w.warelogo=s.warelogo and priceid=3),0)*S.num";
			this.columnHeader11.Text = "市场金额";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader11.Width = 80;
			// 
			// FrmJSKC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1028, 662);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FrmJSKC";
			this.Text = "即时库存表";
			this.Load += new System.EventHandler(this.FrmJSKC_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Closes the form. Dispose then runs with disposing set to true.
		/// </summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FrmJSKC_Load(object sender, EventArgs e)
		{
			// Warehouses are bound before dealings. Both lists must be filled before a search can
			// build its filters.
			this.WindowState = FormWindowState.Maximized;
			BindWhlogo();
			BindDealing();
		}

		#region 下拉菜单数据绑定
		/// <summary>
		/// 绑定仓库名称
		/// </summary>
		private void BindWhlogo()
		{
			DataTable dt;
			// Only active warehouses (state=0) of the current user's office are read, ordered by
			// whId, so index 0 is the lowest whId.
			dt = DBOperate.GetDataTableBySql("select * from  whtab where state=0  and officelogo='" + SqlText(ClsOverallVar.GetUserOfficelogo()) + "' order by whId");
			for (int i = 0; i < dt.Rows.Count; i++)
				whlogo.Items.Add(dt.Rows[i]["whName"].ToString());

			// Needs at least one warehouse row; with none, setting index 0 throws.
			whlogo.SelectedIndex = 0;

		}
		private void BindDealing()
		{
			// The "show all" item must be first so that the default index 0 means no dealing
			// filter.
			dealinglogo.Items.Add("--显示全部--");

			DataTable dt;
			// Only active dealings that the current user is linked to through Userdealing are
			// read. No order is given, so the item order is whatever the database returns.
			dt = DBOperate.GetDataTableBySql("select dealingname from dealing D, Userdealing UD   where state=0 and D.dealinglogo=UD.dealinglogo and UD.userlogo='" + SqlText(ClsOverallVar.GetUserID()) + "'");
			for (int i = 0; i < dt.Rows.Count; i++)
				dealinglogo.Items.Add(dt.Rows[i]["dealingname"].ToString());

			dealinglogo.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// SQL 字符串转义
		/// </summary>
		private static string SqlText(string s_Value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal. Null becomes
			// an empty string.
			return s_Value == null ? "" : s_Value.Replace("'", "''");
		}

		/// <summary>
		/// 数据绑定
		/// </summary>
		/// <param name="s_Sql"></param>
		private void showlsvInfo(string s_Sql)
		{
			// Running totals over every row returned: quantity here, market value in ll_tempCent.
			double ll_tempnum = 0;
			double ll_tempCent = 0;
			// The query must return the columns wareID, wareName, waresortname, specification,
			// CommonUnit, whName, LotNo, Period, Snum and price3. A missing name throws on lookup.
			DataTable dt = DBOperate.GetDataTableBySql(s_Sql);
			// Each call replaces the whole list, so the totals row of an earlier search is dropped
			// too.
			listView1.Items.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				ListViewItem item = new ListViewItem();
				// Cells are added in the column order set on listView1: lot at index 6, period at
				// 7, quantity at 8, price at 9, market value at 10.
				item.SubItems[0].Text = dt.Rows[i]["wareID"].ToString();
				item.SubItems.Add(dt.Rows[i]["wareName"].ToString());
				item.SubItems.Add(dt.Rows[i]["waresortname"].ToString());
				item.SubItems.Add(dt.Rows[i]["specification"].ToString());
				item.SubItems.Add(dt.Rows[i]["CommonUnit"].ToString());
				item.SubItems.Add(dt.Rows[i]["whName"].ToString());
				item.SubItems.Add(dt.Rows[i]["LotNo"].ToString());

				// A Period that prints as 1900-1-1 is shown as a blank cell. The match uses the
				// current culture's short date format, so it depends on that setting.
				if (DateTime.Parse(dt.Rows[i]["Period"].ToString()).ToShortDateString() == "1900-1-1")
				{
					item.SubItems.Add("");
				}
				else
				{
					item.SubItems.Add(System.DateTime.Parse(dt.Rows[i]["Period"].ToString()).ToString("yyyy-MM-dd"));
				}
				// The quantity uses default double formatting, so 3 shows as "3" and 2.5 as "2.5",
				// unlike the fixed two decimals of price and value.
				item.SubItems.Add(double.Parse(dt.Rows[i]["Snum"].ToString()).ToString());

				item.SubItems.Add(double.Parse(dt.Rows[i]["price3"].ToString()).ToString("f2"));
				// Market value is price3 times quantity, shown to two decimals. For example, 2.5 ×
				// 4 gives 10.00.
				double memp = double.Parse(dt.Rows[i]["price3"].ToString()) * double.Parse(dt.Rows[i]["Snum"].ToString());
				item.SubItems.Add(memp.ToString("f2"));




				// Totals add every row, including zero-quantity rows that are not listed. Those
				// rows add nothing, because their quantity and value are both 0.
				ll_tempnum += double.Parse(dt.Rows[i]["Snum"].ToString());
				ll_tempCent += memp;
				// Only zero is filtered out, so negative quantities are still listed.
				if (double.Parse(dt.Rows[i]["Snum"].ToString()) != 0)
				{
					listView1.Items.Add(item);
				}
			}
			// The totals row is only added when at least one stock row was listed. So "查无数据"
			// appears only when nothing at all is shown.
			if (listView1.Items.Count > 0)
			{
				ListViewItem item = new ListViewItem();
				item.SubItems[0].Text = "总计:";
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				// The quantity total sits under the quantity column (index 8) and uses the same
				// unformatted style as the row quantities.
				item.SubItems.Add(ll_tempnum.ToString());
				item.SubItems.Add("");
				item.SubItems.Add(ll_tempCent.ToString("f2"));
				item.ForeColor = System.Drawing.Color.Blue;

				listView1.Items.Add(item);
			}


			if (listView1.Items.Count == 0)
			{

				MessageBox.Show("查无数据");

			}

		}
		private void btnSer_Click(object sender, EventArgs e)
		{
			// Leave is called by hand so the product text is reduced to a plain ware name before
			// the query. If no ware matches, the text is cleared and the query runs without a
			// product filter.
			wareLogo_Leave(this.wareLogo, e);//如果没有触发

			//商品类别处理
			string ls_waresortname = "";

			// Split always returns at least one element, even for an empty string, so the IN list
			// is never empty.
			string[] s_WareArray = waresortname.Text.Split(',');
			for (int i = 0; i < s_WareArray.Length; i++)
			{
				// Each comma-separated category becomes a quoted IN item. For example, "A, B"
				// gives 'A','B',. An empty box gives '', and the "or ''=''" clause then turns the
				// category filter off.
				ls_waresortname = ls_waresortname + "'" + SqlText(s_WareArray[i].Trim()) + "',";
			}

			// An empty product text matches every name. The literal '--显示全部--' in the warehouse or
			// dealing box switches that filter off.
			showlsvInfo("select isnull((select wareprice from wareprice w where w.warelogo=s.warelogo and priceid=3),0) as  price3,S.num as Snum, W.wareID ,W.wareName ,R.waresortname,W.specification,(select unitname from unitab where unitID=W.CommonUnit) as CommonUnit,T.whName,S.LotNo,S.Period  from ware W,whTab T ,waresort R,Stockbalreal S where S.warelogo=W.warelogo and S.whlogo=T.whlogo and  R.waresortlogo=W.waresortlogo " +
				" and (W.wareName like '%" + SqlText(wareLogo.Text) + "%' or '" + SqlText(wareLogo.Text.Trim()) + "'='') " +
				"and (R.waresortname in (" + ls_waresortname.TrimEnd(',') + ") or '" + SqlText(waresortname.Text.Trim()) + "'='') and (T.whName = '" + SqlText(whlogo.Text) + "' or '" + SqlText(whlogo.Text.Trim()) + "'='--显示全部--')" +
				" and  ((select dealingname from dealing where dealinglogo=S.dealinglogo)='" + SqlText(dealinglogo.Text) + "' or '" + SqlText(dealinglogo.Text.Trim()) + "'='--显示全部--') ");

		}

		/// <summary>
		/// The query below repeats btnSer_Click's filters and adds an ORDER BY. A change to the
		/// filters must be made in both places.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				// Sorting re-runs the query, and only does so when the list already has rows.
				if (listView1.Items.Count > 0)
				{
					wareLogo_Leave(this.wareLogo, e);//如果没有触发

					//商品类别处理
					string ls_waresortname = "";
					string[] s_WareArray = waresortname.Text.Split(',');
					for (int i = 0; i < s_WareArray.Length; i++)
					{
						ls_waresortname = ls_waresortname + "'" + SqlText(s_WareArray[i].Trim()) + "',";
					}

					// Example: the first click on 商品编码 appends "order by wareID Asc". The header
					// then shows "商品编码   ▲", and s_Order_Temp becomes "desc" for the next click.
					showlsvInfo("select isnull((select wareprice from wareprice w where w.warelogo=s.warelogo and priceid=3),0) as  price3,S.num as Snum, W.wareID ,W.wareName ,R.waresortname,W.specification,(select unitname from unitab where unitID=W.CommonUnit) as CommonUnit,T.whName,S.LotNo,S.Period  from ware W,whTab T ,waresort R,Stockbalreal S where S.warelogo=W.warelogo and S.whlogo=T.whlogo and  R.waresortlogo=W.waresortlogo " +
					" and (W.wareName like '%" + SqlText(wareLogo.Text) + "%' or '" + SqlText(wareLogo.Text.Trim()) + "'='') " +
					"and (R.waresortname in (" + ls_waresortname.TrimEnd(',') + ") or '" + SqlText(waresortname.Text.Trim()) + "'='') and (T.whName = '" + SqlText(whlogo.Text) + "' or '" + SqlText(whlogo.Text.Trim()) + "'='--显示全部--') and " +
					" ((select dealingname from dealing where dealinglogo=S.dealinglogo)='" + SqlText(dealinglogo.Text) + "' or '" + SqlText(dealinglogo.Text.Trim()) + "'='--显示全部--') " +
					" order by " + listView1.Columns[e.Column].Tag.ToString() + " " + this.s_Order_Temp);
					// Strips the arrows and padding from every header, so only the clicked column
					// carries a marker.
					for (int i = 0; i < listView1.Columns.Count; i++)
						listView1.Columns[i].Text = listView1.Columns[i].Text.TrimEnd('▼', '▲', ' ');

					// PadLeft(4) puts three spaces before the arrow. The TrimEnd calls remove them
					// again.
					string upTri = '▼'.ToString().PadLeft(4);
					string downTri = '▲'.ToString().PadLeft(4);
					// The sort direction used in the query is the value before this toggle, so
					// each click on a column reverses the order. ▲ marks ascending and ▼ marks
					// descending.
					if (this.s_Order_Temp == "Asc")
					{
						string tag = listView1.Columns[e.Column].Text.TrimEnd('▼', '▲', ' ');
						listView1.Columns[e.Column].Text = tag + downTri;
						this.s_Order_Temp = "desc";
					}
					else
					{
						string tag = listView1.Columns[e.Column].Text.TrimEnd('▼', '▲', ' ');
						listView1.Columns[e.Column].Text = tag + upTri;
						this.s_Order_Temp = "Asc";
					}

				}


			}
			catch (Exception ee)
			{
				// Any failure in the query or while refreshing the headers ends up here as the
				// full exception text.
				MessageBox.Show(ee.ToString());
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The list view itself is passed in, so the export sees exactly the rows on screen,
		/// including the blue totals row.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			DataGridView dgv = new DataGridView();
			// Export receives the list view, an empty grid and the form title.
			Form FrmLoadfrm = new FrmLoad(listView1, dgv, this.Text);
			// The dialog is modal, so the grid is disposed only after the export form has closed.
			FrmLoadfrm.ShowDialog();
			FrmLoadfrm.Dispose();
			dgv.Dispose();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			// Builds a single-table DataSet named DataTable1 with twenty string columns C1 to C20
			// as the report's data source.
			DataSet ds = new DataSet();
			DataTable dt = new DataTable("DataTable1");
			dt.Columns.Add("C1", System.Type.GetType("System.String"));
			dt.Columns.Add("C2", System.Type.GetType("System.String"));
			dt.Columns.Add("C3", System.Type.GetType("System.String"));
			dt.Columns.Add("C4", System.Type.GetType("System.String"));
			dt.Columns.Add("C5", System.Type.GetType("System.String"));
			dt.Columns.Add("C6", System.Type.GetType("System.String"));
			dt.Columns.Add("C7", System.Type.GetType("System.String"));
			dt.Columns.Add("C8", System.Type.GetType("System.String"));
			dt.Columns.Add("C9", System.Type.GetType("System.String"));
			dt.Columns.Add("C10", System.Type.GetType("System.String"));
			dt.Columns.Add("C11", System.Type.GetType("System.String"));
			dt.Columns.Add("C12", System.Type.GetType("System.String"));
			dt.Columns.Add("C13", System.Type.GetType("System.String"));
			dt.Columns.Add("C14", System.Type.GetType("System.String"));
			dt.Columns.Add("C15", System.Type.GetType("System.String"));
			dt.Columns.Add("C16", System.Type.GetType("System.String"));
			dt.Columns.Add("C17", System.Type.GetType("System.String"));
			dt.Columns.Add("C18", System.Type.GetType("System.String"));
			dt.Columns.Add("C19", System.Type.GetType("System.String"));
			dt.Columns.Add("C20", System.Type.GetType("System.String"));

			ds.Tables.Add(dt);

			if (listView1.Items.Count > 0)
			{
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					DataRow dr = dt.NewRow();
					// Only the first seven columns are copied. C8–C20 are left blank, but all
					// twenty columns still exist for rpt_JSKC.rpt.
					dr["C1"] = listView1.Items[i].SubItems[0].Text;
					dr["C2"] = listView1.Items[i].SubItems[1].Text;
					dr["C3"] = listView1.Items[i].SubItems[2].Text;
					dr["C4"] = listView1.Items[i].SubItems[3].Text;
					dr["C5"] = listView1.Items[i].SubItems[4].Text;
					dr["C6"] = listView1.Items[i].SubItems[5].Text;
					// C7 is taken from sub-item 6, which holds the lot number (a hidden column),
					// not the quantity.
					dr["C7"] = listView1.Items[i].SubItems[6].Text;
					dr["C8"] = "";
					dr["C9"] = "";
					dr["C10"] = "";
					dr["C11"] = "";
					dr["C12"] = "";
					dr["C13"] = "";
					dr["C14"] = "";
					dr["C15"] = "";
					dr["C16"] = "";
					dr["C17"] = "";
					dr["C18"] = "";
					dr["C19"] = "";
					dr["C20"] = "";
					// Each list row, including the totals row, becomes one table row.
					dt.Rows.Add(dr);
				}

			}
			else
			{
				// Preview stops here when the list is empty.
				MessageBox.Show("不存在打印数据");
				return;
			}
			// Preview is given an empty first argument, the filled table and the report file name.
			Form f = new Form5("", ds.Tables[0], "rpt_JSKC.rpt");
			f.ShowDialog();
			f.Dispose();
		}

		#region 商品数据绑定
		/// <summary>
		/// The dropdown is rebuilt on each open from the current text. Only active wares with
		/// warecharacter 1, 2 or 3 are offered, ordered by wareID.
		/// </summary>
		private void warelogo_DropDown(object sender, EventArgs e)
		{
			try
			{
				wareLogo.Items.Clear();
				// Dropdown items have the form "ID|name|spec". Typed text without '|' is searched
				// across five fields instead.
				string[] dealing = wareLogo.Text.Split('|');
				DataTable dt;

				// Text picked earlier from this dropdown contains '|' and takes this branch.
				// Example: "A001|Widget|10mm" searches wareID like '%A001%' and name like
				// '%Widget'. The spec part is ignored.
				if (dealing.Length > 1)
				{
					// The name pattern has only a leading %, so it matches names that end with the
					// given part.
					dt = DBOperate.GetDataTableBySql("select specification,wareID,wareName,warelogo from ware where state=0 and warecharacter in (1,2,3) and wareID like '%" + SqlText(dealing[0]) + "%' and warename like '%" + SqlText(dealing[1]) + "'  order by wareId");
				}
				else
				{
					dt = DBOperate.GetDataTableBySql("select specification,wareID,wareName,warelogo from ware where state=0 and warecharacter in (1,2,3) and (wareID like '%" + SqlText(wareLogo.Text) + "%' or warename like '%" + SqlText(wareLogo.Text) + "%' or  specification like '%" + SqlText(wareLogo.Text) + "%' or waremnemonic like '%" + SqlText(wareLogo.Text) + "%' or wareBarCode like '%" + SqlText(wareLogo.Text) + "%')  order by wareId");
				}



				// This item format is what wareLogo_Leave splits on '|'.
				for (int i = 0; i < dt.Rows.Count; i++)
					wareLogo.Items.Add(dt.Rows[i]["wareID"].ToString() + "|" + dt.Rows[i]["wareName"].ToString() + "|" + dt.Rows[i]["specification"].ToString());
				ClsDataContact.AutoSizeComboBoxItem(wareLogo);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.ToString());
			}
		}
		/// <summary>
		/// F5 opens the ware picker modally. The selection is read afterwards from
		/// ClsOverallVar.GetSelectInfo and is looked up as a warelogo.
		/// </summary>
		private void wareLogo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)//快捷键需要特定键配合
			{
				Form frm = new FrmWare(1);
				frm.ShowDialog();
				frm.Dispose();
				string wareLogo_Temp = ClsOverallVar.GetSelectInfo();
				// An empty string means nothing was picked in FrmWare.
				if (wareLogo_Temp != "")
				{
					// Only the name is copied into the box. wareLogo_Leave later matches it
					// against warename, one of its five fields.
					DataTable dt = DBOperate.GetDataTableBySql("select wareID,wareName from ware where state=0 and warelogo='" + SqlText(wareLogo_Temp) + "'");
					if (dt.Rows.Count > 0)
						wareLogo.Text = dt.Rows[0]["wareName"].ToString();
				}
			}

		}
		/// <summary>
		/// This handler also runs from btnSer_Click and listView1_ColumnClick, so each query sees
		/// the plain ware name. Example: "A001|Widget|10mm" becomes "Widget", which the search then
		/// uses as LIKE '%Widget%'.
		/// </summary>
		private void wareLogo_Leave(object sender, EventArgs e)
		{
			// An empty box is left alone, so no error message appears and the query runs without a
			// product filter.
			if (wareLogo.Text != "")
			{
				try
				{
					string[] dealing = wareLogo.Text.Split('|');
					DataTable dt;

					if (dealing.Length > 1)
					{
						// With '|' present, both the ID and the name must match exactly.
						// Otherwise, any one of five fields must equal the whole text.
						dt = DBOperate.GetDataTableBySql("select warename from ware where state=0 and wareID='" + SqlText(dealing[0]) + "' and warename='" + SqlText(dealing[1]) + "'");
					}
					else
					{
						// Text typed by hand must equal the whole of one field exactly. A partial
						// name such as "Wid" finds no row and the box is cleared.
						dt = DBOperate.GetDataTableBySql("select warename from ware where state=0  and (wareID='" + SqlText(dealing[0]) + "' or warename='" + SqlText(dealing[0]) + "' or specification='" + SqlText(dealing[0]) + "' or waremnemonic='" + SqlText(dealing[0]) + "' or wareBarCode ='" + SqlText(dealing[0]) + "')");
					}

					// The first match wins. With no match, Rows[0] throws, the catch shows the
					// message, and the box is cleared.
					wareLogo.Text = dt.Rows[0]["warename"].ToString();
				}
				catch
				{
					// After this message the box is empty, and any search that follows runs
					// without a product filter.
					MessageBox.Show("商品信息输入错误");
					wareLogo.Text = "";
				}

			}
		}
		#endregion

		private void toolStripTextBox1_DoubleClick(object sender, EventArgs e)
		{
		}

		private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void toolStripLabel3_Click(object sender, EventArgs e)
		{

		}
	}
}
