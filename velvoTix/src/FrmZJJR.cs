// 资金缴入/支出: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmZJJR : Form
    {
        //单据类型: 2083 资金缴入, 2084 资金支出
        public string vouchtypeid = "";

        public FrmZJJR(string strID, int intTemp)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmZJJR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资金缴入/支出";
        }
    }
}
