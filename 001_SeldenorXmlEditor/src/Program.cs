/*
 * Turns on visual styles, then passes the command-line arguments to Bootstrapper.Boot.
 */
using System;
using System.Windows.Forms;

namespace Seldenor.XmlEditor
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            new Bootstrapper().Boot(args);
        }
    }
}
