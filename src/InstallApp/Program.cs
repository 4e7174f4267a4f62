/*
 * Starts a Windows Forms app whose single window holds one ButtonFlex and runs until it closes.
 */
using System;
using System.Windows.Forms;

namespace InstallApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "InstallApp" };
            form.Controls.Add(new ButtonFlex { Text = "ButtonFlex" });
            Application.Run(form);
        }
    }
}
