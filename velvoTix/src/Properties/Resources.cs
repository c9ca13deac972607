// The program's images are missing art: each resource is a blank, transparent placeholder of the
// size the windows draw it at.
using System.Drawing;

namespace velvoTix.Properties
{
    internal class Resources
    {
        private static Bitmap __22, __32, _sprite;

        internal static Bitmap _22
        {
            get { return __22 ?? (__22 = new Bitmap(30, 30)); }
        }

        internal static Bitmap _32
        {
            get { return __32 ?? (__32 = new Bitmap(30, 30)); }
        }

        internal static Bitmap sprite
        {
            get { return _sprite ?? (_sprite = new Bitmap(16, 25)); }
        }
    }
}
