/*
 * Shows a report preview. The constructor loads the report file from the program folder and binds
 * the given table to both the report and a read-only grid. It fills numbered report parameters
 * from the header string and lists those fields in a text box.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace velvoTix
{
    //报表预览: 报表文件取自程序目录, 表头参数以 '|' 分隔
    public class Form5 : Form
    {
        private TextBox txtHeader;
        private DataGridView dataGridView1;
        private ReportDocument rpt = new ReportDocument();

        public Form5(string strHeader, DataTable dt, string rptFile)
        {
            InitializeComponent();
            rpt.Load(Path.Combine(Application.StartupPath, rptFile));
            rpt.SetDataSource(dt);
            // An empty header sets no parameters, while "a|b" sets P1 to "a" and P2 to "b".
            string[] fields = strHeader == "" ? new string[0] : strHeader.Split('|');
            for (int i = 0; i < fields.Length; i++)
                rpt.SetParameterValue("P" + (i + 1), fields[i]);
            ClsOverallVar.setrpt(rpt);
            txtHeader.Text = string.Join(Environment.NewLine, fields);
            dataGridView1.DataSource = dt;
            this.Text = Path.GetFileNameWithoutExtension(rptFile);
        }

        private void InitializeComponent()
        {
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.txtHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.ReadOnly = true;
            this.txtHeader.Size = new System.Drawing.Size(800, 120);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtHeader);
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
