using System;
using System.Windows.Forms;

namespace ChainEditor
{
    static class Program
    {
        /// <summary>
        /// Opens the first editor window. The message loop has no main form, since formClosing
        /// ends the program when the last window closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new ChainEditor().Show();
            Application.Run();
        }
    }
}
