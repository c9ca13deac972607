/*
 * Records a freeze or loss-report order for one account. On load, the form reads the account's
 * holder and dealer and turns the target state code into a status name. It also proposes the next
 * order number from the latest lossfreeze row. On confirm, it inserts the lossfreeze row and
 * updates mastertab.state in one SQL transaction, then captures the form into a bitmap for
 * printDocument1 before committing. The save reads zh, dgdh, zt and s_dealinglogo, which only the
 * load handler fills, so load must run before the save.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CSUST.Data;
using velvoTix.DBOperation;

#endregion

namespace velvoTix
{
    /// <summary>
    /// Dialog that records a freeze or loss report for one account and sets the new account state
    /// in the same transaction. The state code passed in decides which one it is.
    /// </summary>
    public class FrmDGCLOper : Form
    {
        private string s_dealinglogo = "0";
        private string strbankAccount;
        private int intTemp;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label dgdh;
        private Label sy;
        private Label zh;
        private Label yzt;
        private Label zt;
        private Label lblts;
        private Label zzjg;
        private TNumEditBox principal;
        private PrintDocument printDocument1;
        /// <summary>
        /// CaptureScreen replaces this bitmap on each capture, and the PrintPage handler reads it.
        /// </summary>
        private Bitmap memoryImage;

        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;

        /// <summary>
        /// i_Temp is the target state code. It is stored in lossfreeze and mastertab, and it picks
        /// the status text shown in the dialog.
        /// </summary>
        public FrmDGCLOper(string s_bankAccount, int i_Temp)
        {
            InitializeComponent();
            strbankAccount = s_bankAccount;
            // No database work happens here; the queries run in the Load handler once the controls
            // exist.
            intTemp = i_Temp;
        }

        /// <summary>
        /// CaptureScreen uses this GDI call to copy pixels from the form's device context into the
        /// bitmap's device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
                                         int nWidth, int nHeight, IntPtr hdcSrc,
                                         int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Copies the form's client area into memoryImage for printing. The bitmap is the full
        /// window size, so the area outside the client rectangle stays blank.
        /// </summary>
        private void CaptureScreen()
        {
            var myGraphics = CreateGraphics();
            Size s = Size;
            memoryImage = new Bitmap(s.Width, s.Height, myGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            // While an HDC is held, its Graphics object cannot be used for drawing, so both
            // handles are released before the Graphics objects are disposed.
            IntPtr dc1 = myGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            BitBlt(dc2, 0, 0, ClientRectangle.Width, ClientRectangle.Height, dc1, 0, 0, 13369376);
            myGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
            myGraphics.Dispose();
            memoryGraphics.Dispose();
        }

        /// <summary>
        /// Draws whatever CaptureScreen last stored. It needs CaptureScreen to have run first,
        /// otherwise memoryImage is null.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        private void FrmDGCLOper_Load(object sender, EventArgs e)
        {
            CenterToScreen();
            // A new PrintDocument is created on each load, and its PrintPage is wired to draw
            // memoryImage.
            printDocument1 = new PrintDocument();
            printDocument1.PrintPage += printDocument1_PrintPage;
            // Maps intTemp to a status name: -3 gives "冻结" and later hides the day input. A code
            // outside the listed ones yields a null name, which shows as an empty status.
            DataTable dataTable =
                DBOperate.GetDataTableBySql(
                    "select D.dealuserlogo, dealuserID,dealuserName,cardnum,m.bankAccount,(select  lfid from lossfreeze where bankAccount=M.bankAccount and state=1) as lfid,M.creditVouchID,(case when '" +
                    intTemp + "'=0 then '正常' when '" + intTemp + "'=1 then '结清' when '" + intTemp +
                    "'=-1 then '销户' when '" + intTemp + "'=-3 then '冻结' when '" + intTemp +
                    "'=-6 then '口头挂失' when '" + intTemp + "'=-9 then '书面挂失' end) as statename " +
                    " from mastertab M,dealingUser D where M.dealinguserlogo=D.dealuserlogo " +
                    " and M.bankAccount='" +
                    (strbankAccount ?? "").Replace("'", "''") + "'");
            // With no matching account row, the labels stay empty, s_dealinglogo keeps "0" and
            // saving is switched off.
            try
            {
                sy.Text = dataTable.Rows[0]["dealuserName"].ToString();
                zh.Text = dataTable.Rows[0]["bankAccount"].ToString();
                zt.Text = dataTable.Rows[0]["statename"].ToString();
                s_dealinglogo = dataTable.Rows[0]["dealuserlogo"].ToString();
                // This is the logged-in user's office, not the account's. If this lookup throws,
                // saving is disabled even though the labels above were already filled.
                zzjg.Text = ClsOverallVar.GetUserOfficeName();
            }
            catch
            {
                toolStripButton2.Enabled = false;
            }
            // Takes the lfid of the row with the highest lflogo as the last order number.
            DataTable dataTable1 =
                DBOperate.GetDataTableBySql("select lfid from lossfreeze order by lflogo desc");
            // The order is by lflogo, not lfid, so the proposed number follows the most recently
            // stored row.
            int i = 0;
            // If the table is empty or lfid is not an integer, i stays 0, so numbering starts at
            // 1.
            try
            {
                // Stored ids are zero-padded text, so for example "00000042" parses to 42 and the
                // next number becomes "00000043".
                i = int.Parse(dataTable1.Rows[0]["lfid"].ToString());
            }
            catch
            {
            }
            // Pads to eight digits. For example, a last lfid of 41 gives "00000042".
            dgdh.Text = $"{i + 1:D8}";
            // A frozen account has no term, so the days box and its unit label are hidden.
            if (zt.Text == "冻结")
            {
                principal.Visible = false;
                // Shows fixed text where the days box was. principal sits on top of lblts in the
                // same row.
                lblts.Text = "无期限";
                lblts.TextAlign = ContentAlignment.MiddleLeft;
                label8.Visible = false;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The parsed value is used only for this check; the text itself is what gets saved.
            int days;
            // The days must parse as a positive integer unless the account is being frozen. In
            // that case principal.Text is saved as entered, possibly empty.
            if ((int.TryParse(principal.Text, out days) && days > 0) || (zt.Text == "冻结"))
            {
                string connectString = "";
                // Pattern 0 connects to a local SQL Express instance with Windows authentication.
                // Any other value uses the configured server with a SQL login.
                if (ClsOverallVar.GetPattern() == 0)
                {
                    connectString = "Server=.\\SQLEXPRESS;integrated security=SSPI;" +
                                    "Initial Catalog='" + ClsOverallVar.GetDBName() + "'";
                }
                else
                {
                    connectString = "database=" + ClsOverallVar.GetDBName() +
                                    ";Server=" + ClsOverallVar.GetServerName() + ";uid=" + ClsOverallVar.GetServerId() +
                                    "; pwd=" + ClsOverallVar.GetServerPwd() + ";";
                }

                //创建数据库连接
                var myConnection = new SqlConnection(connectString);
                myConnection.Open();
                var myCommand = new SqlCommand {Connection = myConnection};
                //打开事务
                SqlTransaction trans = myConnection.BeginTransaction();
                // Both the insert and the update run inside this transaction, so either both are
                // saved or neither is.
                myCommand.Transaction = trans;
                try
                {
                    //执行插入指令
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText =
                        "Insert into lossfreeze values(@lfid,'',@dealinglogo,@bankAccount,@days,@state,'1',@date,@officelogo,@userid)";
                    // Every value comes from labels filled on load, so the stored row matches what
                    // the captured image shows.
                    myCommand.Parameters.AddWithValue("@lfid", dgdh.Text);
                    myCommand.Parameters.AddWithValue("@dealinglogo", s_dealinglogo);
                    myCommand.Parameters.AddWithValue("@bankAccount", zh.Text);
                    // Stores the raw text rather than the parsed days.
                    myCommand.Parameters.AddWithValue("@days", principal.Text);
                    // Stored as the text of the code, for example -6 is sent as "-6".
                    myCommand.Parameters.AddWithValue("@state", intTemp.ToString());
                    myCommand.Parameters.AddWithValue("@date", ClsOverallVar.GetDateNow());
                    // A null parameter value would count as not supplied, so a missing office or
                    // user is sent as DBNull and stored as SQL NULL.
                    myCommand.Parameters.AddWithValue("@officelogo", (object)ClsOverallVar.GetUserOfficelogo() ?? DBNull.Value);
                    myCommand.Parameters.AddWithValue("@userid", (object)ClsOverallVar.GetUserID() ?? DBNull.Value);
                    myCommand.ExecuteNonQuery(); //执行
                    myCommand.CommandType = CommandType.Text;
                    // Clears the parameters before the second command, because the same names
                    // would otherwise be added twice.
                    myCommand.Parameters.Clear();
                    // Changes the state of every mastertab row with this account number to the
                    // same code that was just logged.
                    myCommand.CommandText = "Update mastertab set state=@state where bankAccount=@bankAccount";
                    myCommand.Parameters.AddWithValue("@state", intTemp.ToString());
                    myCommand.Parameters.AddWithValue("@bankAccount", zh.Text);
                    myCommand.ExecuteNonQuery(); //执行
                    // Swaps the input box for fixed text, so the captured image shows the term as
                    // plain text.
                    if (zt.Text != "冻结")
                    {
                        // For example, an entry of 30 shows as "30 天" in the captured image.
                        lblts.Text = principal.Text + " 天";
                        principal.Visible = false;
                        label8.Visible = false;
                    }
                    // Hides the toolbar and repaints before capturing, so the image contains only
                    // the record.
                    toolStrip1.Visible = false;
                    // Refresh repaints synchronously, so BitBlt copies the updated layout and not
                    // the previous frame.
                    Refresh();
                    CaptureScreen();
                    // The commit comes after the capture, so a failure while capturing still rolls
                    // back both statements.
                    trans.Commit();
                    MessageBox.Show("操作成功");
                    // Closing right after the commit means the hidden toolbar and inputs are never
                    // restored on success.
                    Close();
                }
                catch (Exception ex)
                {
                    // Undoes the lossfreeze insert and the mastertab update together. The dialog
                    // stays open with its toolbar and inputs shown again.
                    trans.Rollback();
                    toolStrip1.Visible = true;
                    if (zt.Text != "冻结")
                    {
                        // Clears the term text and brings back the days input, so the user can
                        // correct it and confirm again.
                        lblts.Text = "";
                        principal.Visible = true;
                        label8.Visible = true;
                    }
                    // The message includes the exception's full text, stack trace included.
                    MessageBox.Show("存在错误:\n" + ex);
                }
                finally
                {
                    // Runs on both paths, after the transaction has already been committed or
                    // rolled back.
                    myConnection.Close();
                }
            }
            else
                MessageBox.Show("天数输入错误");
        }


        /// <summary>
        /// The exit button closes without saving anything.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private readonly System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released here, and only when Dispose is called
            // explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: captions in the left column and value labels at x=119. The
        /// toolbar is right-to-left, so its buttons line up from the right edge. principal is added
        /// to Controls first, which places it on top of lblts in the term row.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (FrmDGCLOper));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            dgdh = new System.Windows.Forms.Label();
            sy = new System.Windows.Forms.Label();
            zh = new System.Windows.Forms.Label();
            yzt = new System.Windows.Forms.Label();
            zt = new System.Windows.Forms.Label();
            lblts = new System.Windows.Forms.Label();
            zzjg = new System.Windows.Forms.Label();
            principal = new TNumEditBox();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[] {toolStripButton1, toolStripButton2});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolStrip1.Size = new System.Drawing.Size(327, 25);
            toolStrip1.TabIndex = 142;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.ForeColor = System.Drawing.Color.Blue;
            toolStripButton1.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("toolStripButton1.Image")));
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(49, 22);
            toolStripButton1.Text = "退出";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            toolStripButton2.ForeColor = System.Drawing.Color.Blue;
            toolStripButton2.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("toolStripButton2.Image")));
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(49, 22);
            toolStripButton2.Text = "完成";
            toolStripButton2.Click += new System.EventHandler(toolStripButton2_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(22, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 143;
            label1.Text = "冻挂单号：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(22, 97);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 12);
            label2.TabIndex = 144;
            label2.Text = "储户：";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(22, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 145;
            label3.Text = "账号：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(22, 132);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 12);
            label4.TabIndex = 146;
            label4.Text = "原状态：";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(22, 163);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(41, 12);
            label5.TabIndex = 147;
            label5.Text = "状态：";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(22, 194);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(41, 12);
            label6.TabIndex = 148;
            label6.Text = "期限：";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(22, 230);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(65, 12);
            label7.TabIndex = 149;
            label7.Text = "组织机构：";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(288, 194);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(17, 12);
            label8.TabIndex = 303;
            label8.Text = "天";
            // 
            // dgdh
            // 
            dgdh.BackColor = System.Drawing.Color.White;
            dgdh.Location = new System.Drawing.Point(119, 43);
            dgdh.Name = "dgdh";
            dgdh.Size = new System.Drawing.Size(164, 12);
            dgdh.TabIndex = 304;
            // 
            // sy
            // 
            sy.BackColor = System.Drawing.Color.White;
            sy.Location = new System.Drawing.Point(119, 97);
            sy.Name = "sy";
            sy.Size = new System.Drawing.Size(164, 12);
            sy.TabIndex = 305;
            // 
            // zh
            // 
            zh.BackColor = System.Drawing.Color.White;
            zh.Location = new System.Drawing.Point(119, 69);
            zh.Name = "zh";
            zh.Size = new System.Drawing.Size(164, 12);
            zh.TabIndex = 306;
            // 
            // yzt
            // 
            yzt.BackColor = System.Drawing.Color.White;
            yzt.Location = new System.Drawing.Point(119, 132);
            yzt.Name = "yzt";
            yzt.Size = new System.Drawing.Size(164, 12);
            yzt.TabIndex = 307;
            yzt.Text = "正常";
            // 
            // zt
            // 
            zt.BackColor = System.Drawing.Color.White;
            zt.Location = new System.Drawing.Point(119, 163);
            zt.Name = "zt";
            zt.Size = new System.Drawing.Size(164, 12);
            zt.TabIndex = 308;
            // 
            // lblts
            // 
            lblts.BackColor = System.Drawing.Color.White;
            lblts.Location = new System.Drawing.Point(119, 194);
            lblts.Name = "lblts";
            lblts.Size = new System.Drawing.Size(164, 12);
            lblts.TabIndex = 309;
            lblts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zzjg
            // 
            zzjg.BackColor = System.Drawing.Color.White;
            zzjg.Location = new System.Drawing.Point(119, 230);
            zzjg.Name = "zzjg";
            zzjg.Size = new System.Drawing.Size(164, 12);
            zzjg.TabIndex = 310;
            // 
            // principal
            // 
            principal.BackColor = System.Drawing.Color.White;
            principal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            principal.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold,
                                                     System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            principal.ForeColor = System.Drawing.Color.Black;
            principal.Location = new System.Drawing.Point(120, 190);
            principal.Name = "principal";
            principal.Size = new System.Drawing.Size(162, 23);
            principal.TabIndex = 311;
            // 
            // FrmDGCLOper
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(327, 282);
            ControlBox = false;
            Controls.Add(principal);
            Controls.Add(zzjg);
            Controls.Add(lblts);
            Controls.Add(zt);
            Controls.Add(yzt);
            Controls.Add(zh);
            Controls.Add(sy);
            Controls.Add(dgdh);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(toolStrip1);
            Name = "FrmDGCLOper";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "冻挂处理";
            Load += new System.EventHandler(FrmDGCLOper_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
