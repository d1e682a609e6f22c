/*
 * Starts the chart example with visual styles on and runs frmExample as its main window.
 */
using System;
using System.Windows.Forms;

namespace ChartExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmExample());
        }
    }
}
