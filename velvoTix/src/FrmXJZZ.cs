/*
 * Records the office's cash balance for the day. On load it reads the newest runningac balance for
 * the user's office and shows it with the date. Confirming inserts that same balance into
 * officebal, stamped with the date part of the current date and the operator's UserRID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //现金轧帐: 记录本网点当日现金余额
    public class FrmXJZZ : Form
    {
        private Label lblInfo;
        private Button btnOk;
        private Button btnCancel;

        public FrmXJZZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays 0 when the office has no runningac rows, so confirming then saves a zero balance.
        /// </summary>
        private double balance = 0;

        private void FrmXJZZ_Load(object sender, EventArgs e)
        {
            DataTable dt = DBOperate.GetDataTableBySql("select balance from runningac where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' order by officerunid desc");
            // Rows are sorted by officerunid descending, so row 0 is the latest entry.
            if (dt.Rows.Count > 0)
                balance = double.Parse(dt.Rows[0]["balance"].ToString());
            lblInfo.Text = "轧帐日期:" + ClsOverallVar.GetDateNow().ToShortDateString() + "\n现金余额:" + balance.ToString("f2");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            using (SqlCommand cmd = new SqlCommand("insert into officebal(officelogo,datatimeid,balance,userlogo,realtime) values(@officelogo,@datatimeid,@balance,@userlogo,getdate())", conn))
            {
                cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                // .Date drops the time of day, so a confirmation at 14:30 is stored as midnight of
                // that day.
                cmd.Parameters.AddWithValue("@datatimeid", ClsOverallVar.GetDateNow().Date);
                cmd.Parameters.AddWithValue("@balance", balance);
                cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.UserRID);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("现金轧帐成功");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInfo.Location = new System.Drawing.Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(300, 80);
            this.btnOk.Location = new System.Drawing.Point(80, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "确认轧帐";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(180, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(340, 150);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmXJZZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "现金轧帐";
            this.Load += new System.EventHandler(this.FrmXJZZ_Load);
            this.ResumeLayout(false);
        }
    }
}
