// 补贴管理: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmDQFX : Form
    {
        public FrmDQFX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmDQFX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补贴管理";
        }
    }
}
