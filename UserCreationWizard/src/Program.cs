/*
 * Gives the data source manager the DataSources folder beside the program, then runs the wizard
 * form; Init has to come first.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Brarelor.DsTools
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            DataSourceManager.Init(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataSources"));
            Application.Run(new Wizard());
        }
    }
}
