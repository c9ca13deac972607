// 客户账户明细表: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmDealingUserZH : Form
    {
        public FrmDealingUserZH(int intTemp)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmDealingUserZH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户账户明细表";
        }
    }
}
