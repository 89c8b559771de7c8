/*
 * Starts the application: creates the form, initializes the graphics device and then the program,
 * and shows a message and exits if either returns false. It then renders and pumps Windows
 * messages until the form is closed, disposing the form on exit.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            using (Form1 frm = new Form1())
            {
                if (!frm.InitializeDevice())
                {
                    MessageBox.Show("Could not initialize the graphics card.  Exitting now.");
                    return;
                }
                if (!frm.Init())
                {
                    MessageBox.Show("Could not initialize the program.  Exitting now.");
                    return;
                }
                frm.Show();
                while (frm.Created)
                {
                    frm.Render();
                    Application.DoEvents();
                }
            }
        }

    }
}
