/*
 * Checks the window's empty start, that About can be opened again after it closes, and that the
 * PDF manual sits next to the program's assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ChainEditor.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartsEmptyWithFieldsDisabledAndAboutOpensAgainAfterClosing()
        {
            using (var editor = new Editor())
            {
                Assert.Equal("Chain Preset Editor", editor.Window.Text);
                Assert.Empty(editor.Names);
                Assert.False(editor.Get<Control>("presetGroup").Enabled);
                Assert.False(editor.Get<Control>("programGroup").Enabled);

                // Calls the menu handler as a click would; exactly one About window must be open
                // afterwards.
                editor.Call("aboutToolStripMenuItem_Click", null, EventArgs.Empty);
                var about = Application.OpenForms.OfType<About>().Single();
                Assert.Contains("2.5.1360", about.Controls[0].Text);
                about.Close();
                // Closing told the editor, so the second click opens a new window instead of
                // reusing the closed one.
                editor.Call("aboutToolStripMenuItem_Click", null, EventArgs.Empty);
                var again = Application.OpenForms.OfType<About>().Single();
                Assert.NotSame(about, again);
                again.Close();
            }
        }

        [Fact]
        public void TheManualShipsBesideTheProgram()
        {
            string dir = Path.GetDirectoryName(typeof(global::ChainEditor.ChainEditor).Assembly.Location);
            string pdf = Path.Combine(dir, "ChainEditor.pdf");
            // A PDF file begins with the characters %PDF.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
        }
    }
}
