// 单据管理: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmDJGL2 : Form
    {
        public FrmDJGL2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmDJGL2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单据管理";
        }
    }
}
