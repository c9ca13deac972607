using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //交班轧帐: 显示当前班次, 确认后交班
    public class FrmJBZZ : Form
    {
        private Label lblInfo;
        private Button btnOk;
        private Button btnCancel;

        public FrmJBZZ()
        {
            InitializeComponent();
        }

        private void FrmJBZZ_Load(object sender, EventArgs e)
        {
            // Only an open shift (state 1) of the user's office counts. Without one, the handover
            // button stays disabled.
            DataTable dt = DBOperate.GetDataTableBySql("select scID,starttime,startbalance from salesClasses where officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' and state=1");
            if (dt.Rows.Count == 0)
            {
                lblInfo.Text = "尚未接班";
                btnOk.Enabled = false;
                return;
            }
            // When several shifts are open, only the first row is shown.
            lblInfo.Text = "班次号:" + dt.Rows[0]["scID"] + "\n接班时间:" + dt.Rows[0]["starttime"] + "\n接班余额:" + dt.Rows[0]["startbalance"];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            using (SqlCommand cmd = new SqlCommand("update salesClasses set state=0,endtime=getdate() where officelogo=@officelogo and state=1", conn))
            {
                // Closes every open shift of the office at once, with the server time as the end
                // time.
                cmd.Parameters.AddWithValue("@officelogo", ClsOverallVar.GetUserOfficelogo());
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("交班成功");
            // OK tells the caller the handover happened.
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
            this.btnOk.Text = "确认交班";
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
            this.Name = "FrmJBZZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交班轧帐";
            this.Load += new System.EventHandler(this.FrmJBZZ_Load);
            this.ResumeLayout(false);
        }
    }
}
