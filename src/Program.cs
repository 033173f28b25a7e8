/*
 * Runs the program: shows FMain and returns once that form closes.
 */
using System;
using System.Windows.Forms;

namespace AdrTestFree
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FMain());
        }
    }
}
