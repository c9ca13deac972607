// Stand-in for the third-party CommandLink control: a flat button with a header line, a
// description line and an image scaled to ImageScalingSize. Global namespace, as the program
// reaches it from namespace velvoTix without a using.
using System.Drawing;
using System.Windows.Forms;

public class CommandLink : Button
{
    private string headerText = "";
    private string descriptionText = "";
    private Size imageScalingSize = new Size(16, 16);

    public CommandLink()
    {
        FlatStyle = FlatStyle.Flat;
        FlatAppearance.BorderSize = 0;
        TextAlign = ContentAlignment.MiddleLeft;
    }

    public string HeaderText
    {
        get { return headerText; }
        set { headerText = value ?? ""; Text = headerText; Invalidate(); }
    }

    public string DescriptionText
    {
        get { return descriptionText; }
        set { descriptionText = value ?? ""; Invalidate(); }
    }

    public Size ImageScalingSize
    {
        get { return imageScalingSize; }
        set { imageScalingSize = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
        int x = 4;
        if (Image != null)
        {
            e.Graphics.DrawImage(Image, new Rectangle(x, (Height - imageScalingSize.Height) / 2, imageScalingSize.Width, imageScalingSize.Height));
            x += imageScalingSize.Width + 4;
        }
        using (Brush b = new SolidBrush(ForeColor))
        {
            e.Graphics.DrawString(headerText, Font, b, x, 4);
            if (descriptionText != "")
                e.Graphics.DrawString(descriptionText, DefaultFont, b, x, Height - DefaultFont.Height - 4);
        }
    }
}
