// Stand-in for the third-party RibbonStyle.RibbonMenuButton control: a plain Button with the
// members the program sets (MaxImageSize). It draws as an ordinary button.
using System.Drawing;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class RibbonMenuButton : Button
    {
        private Point maxImageSize = new Point(65, 65);

        /// <summary>The largest size its image is drawn at (x = width, y = height).</summary>
        public Point MaxImageSize
        {
            get { return maxImageSize; }
            set { maxImageSize = value; Invalidate(); }
        }
    }
}
