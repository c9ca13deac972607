using System;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace velvoTix
{
    //导出: 把列表(或表格)的列和行写入用户指定的 Excel 文件
    public class FrmLoad : Form
    {
        private ListView listView;
        private DataGridView grid;
        private string title;
        private Label lblInfo;
        private Button btnOk;
        private SaveFileDialog saveFileDialog1;

        public FrmLoad(ListView lv, DataGridView dgv, string strTitle)
        {
            InitializeComponent();
            listView = lv;
            grid = dgv;
            title = strTitle;
            lblInfo.Text = "导出: " + strTitle;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = title + ".xls";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            Export(saveFileDialog1.FileName);
            MessageBox.Show("导出完成");
            this.Close();
        }

        //第一行标题, 第二行列名, 其后为数据
        public void Export(string fileName)
        {
            // HSSF writes the binary .xls format named in the save filter, which caps a sheet at
            // 65,536 rows.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
            IRow head = sheet.CreateRow(1);
            // The grid is used when it has rows. Otherwise listView must be non-null, or the
            // export throws.
            if (grid != null && grid.Rows.Count > 0)
            {
                for (int c = 0; c < grid.Columns.Count; c++)
                    head.CreateCell(c).SetCellValue(grid.Columns[c].HeaderText);
                for (int r = 0; r < grid.Rows.Count; r++)
                {
                    // Data starts at row 2, below the title row and the header row.
                    IRow row = sheet.CreateRow(r + 2);
                    for (int c = 0; c < grid.Columns.Count; c++)
                        row.CreateCell(c).SetCellValue(Convert.ToString(grid[c, r].Value));
                }
            }
            else
            {
                for (int c = 0; c < listView.Columns.Count; c++)
                    head.CreateCell(c).SetCellValue(listView.Columns[c].Text);
                for (int r = 0; r < listView.Items.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 2);
                    ListViewItem item = listView.Items[r];
                    // Subitems beyond the column count are dropped. A short item leaves its
                    // trailing cells absent.
                    for (int c = 0; c < item.SubItems.Count && c < listView.Columns.Count; c++)
                        row.CreateCell(c).SetCellValue(item.SubItems[c].Text);
                }
            }
            // File.Create overwrites any existing file of that name.
            using (FileStream fs = File.Create(fileName))
                book.Write(fs);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            this.lblInfo.Location = new System.Drawing.Point(12, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(260, 20);
            this.btnOk.Location = new System.Drawing.Point(192, 56);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "导出";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.saveFileDialog1.Filter = "Excel文件|*.xls";
            this.ClientSize = new System.Drawing.Size(284, 96);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出";
            this.ResumeLayout(false);
        }
    }
}
