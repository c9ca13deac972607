// Stand-in for the third-party CSUST.Data.TNumEditBox: a text box that takes a number and keeps
// DecimalLength digits after the point when it loses focus.
using System;
using System.Windows.Forms;

namespace CSUST.Data
{
    public class TNumEditBox : TextBox
    {
        private int decimalLength;

        public TNumEditBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>Digits after the decimal point that the box keeps.</summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set { decimalLength = Math.Max(0, value); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!(char.IsDigit(c) || char.IsControl(c) || c == '-' || (c == '.' && decimalLength > 0)))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            decimal d;
            if (decimal.TryParse(Text, out d))
                Text = Math.Round(d, decimalLength).ToString("F" + decimalLength);
            base.OnLeave(e);
        }
    }
}
