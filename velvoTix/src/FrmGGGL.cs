// 公告管理: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmGGGL : Form
    {
        public FrmGGGL(int intTemp)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmGGGL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "公告管理";
        }
    }
}
