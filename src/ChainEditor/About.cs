using System.Drawing;
using System.Windows.Forms;

namespace ChainEditor
{
    /// <summary>
    /// The Help > About window: names the program and its version. When it closes it tells the
    /// editor that opened it, so the next click makes a new one.
    /// </summary>
    public class About : Form
    {
        public ChainEditor editor;

        public About()
        {
            Text = "About Chain Preset Editor";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 110);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = Application.ProductName + "\nVersion " + Application.ProductVersion;
            Controls.Add(label);
            FormClosed += (sender, e) => editor.aboutClosed();
        }
    }
}
