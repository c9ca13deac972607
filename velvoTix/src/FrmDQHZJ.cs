// 定期互助金: the screen of this window is not in this part of the program; it opens as a plain
// window of its caption.
using System.Windows.Forms;

namespace velvoTix
{
    public class FrmDQHZJ : Form
    {
        public FrmDQHZJ(string strID, int intTemp)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmDQHZJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定期互助金";
        }
    }
}
