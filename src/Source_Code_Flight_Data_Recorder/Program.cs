/*
 * Starts the KML export dialog from the command line, showing usage and exiting when fewer than
 * two paths are given.
 */
using System;
using System.Windows.Forms;

namespace Flight_Data_Recorder
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: Flight_Data_Recorder.exe flight.csv flight.kml
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                MessageBox.Show("Usage: Flight_Data_Recorder.exe <flight log .csv> <KML file to write>", "Flight Data Recorder");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // ExportKML takes the output path first and the log second, the reverse of the
            // argument order.
            Application.Run(new ExportKML(args[1], args[0]));
        }
    }
}
