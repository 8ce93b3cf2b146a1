/*
 * Starts the program by running the ABE_GUI_Form window's message loop.
 */
using System;
using System.Windows.Forms;

namespace OPEN_ROBOT_GUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ABE_GUI_Form());
        }
    }
}
