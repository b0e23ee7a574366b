/*
 * Starts the application with FormUSB2000Utility as its main window.
 */
using System;
using System.Windows.Forms;

namespace USB_2000_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormUSB2000Utility());
        }
    }
}
