/*
 * Changes a depositor's password. The constructor stores the depositor ID and bank account and
 * shows them in a label. The OK button checks the two entries, then with one command writes the
 * new password to the creditVouch rows of that account and the dealingUser rows of that depositor.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //修改密码: 新密码写入账户 creditVouch.pwd 和储户 dealingUser.pwd
    public class FrmDGMM : Form
    {
        private string dealuserID;
        private string bankAccount;
        private Label lblInfo;
        private TextBox txtPwd1;
        private TextBox txtPwd2;
        private Button btnOk;

        public FrmDGMM(string strID, string dealuserID, string dealuserName, string bankAccount)
        {
            InitializeComponent();
            this.dealuserID = dealuserID;
            this.bankAccount = bankAccount;
            lblInfo.Text = "储户:" + dealuserID + " " + dealuserName + "   账号:" + bankAccount;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The empty check comes before the match check, so two empty boxes are stopped here
            // and never reach the database.
            if (txtPwd1.Text == "")
            {
                MessageBox.Show("密码不能为空");
                return;
            }
            if (txtPwd1.Text != txtPwd2.Text)
            {
                MessageBox.Show("两次输入的密码不一致");
                return;
            }
            // Both updates run as one batch on one connection and share the same @pwd value.
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            using (SqlCommand cmd = new SqlCommand("update creditVouch set pwd=@pwd where bankAccount=@bankAccount;update dealingUser set pwd=@pwd where dealuserID=@dealuserID", conn))
            {
                cmd.Parameters.AddWithValue("@pwd", txtPwd1.Text);
                cmd.Parameters.AddWithValue("@bankAccount", bankAccount);
                cmd.Parameters.AddWithValue("@dealuserID", dealuserID);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("密码修改成功");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtPwd1 = new System.Windows.Forms.TextBox();
            this.txtPwd2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(330, 20);
            this.txtPwd1.Location = new System.Drawing.Point(12, 40);
            this.txtPwd1.Name = "txtPwd1";
            this.txtPwd1.PasswordChar = '*';
            this.txtPwd1.Size = new System.Drawing.Size(200, 21);
            this.txtPwd2.Location = new System.Drawing.Point(12, 70);
            this.txtPwd2.Name = "txtPwd2";
            this.txtPwd2.PasswordChar = '*';
            this.txtPwd2.Size = new System.Drawing.Size(200, 21);
            this.btnOk.Location = new System.Drawing.Point(230, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.ClientSize = new System.Drawing.Size(354, 110);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtPwd1);
            this.Controls.Add(this.txtPwd2);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmDGMM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
        }
    }
}
