using System;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

namespace Flight_Data_Recorder
{
    public partial class ExportKML : Form
    {
        string KMLpath = "";
        string LogPath = "";

        public ExportKML(string KPath,string DataPath)
        {
            InitializeComponent();
            KMLpath = KPath;
            LogPath = DataPath;
        }
        /// <summary>
        /// A checked box with an interval of 0 behaves like an unchecked one, because CreateKML
        /// writes points only for a frequency above 0. The designer sets no range, so the value
        /// stays within the control's default 0 to 100 and fits Int16.
        /// </summary>
        public void cmdExportComfirm_Click(System.Object sender, System.EventArgs e)
        {
            if (checkBox1.Checked)
            {
                int PointFrequency;
                PointFrequency = Convert.ToInt16(numericUpDown1.Value);
                CreateKML(KMLpath, LogPath, PointFrequency);
            }
            else
            {
                CreateKML(KMLpath, LogPath,0);
            }
        }
        private void ExportKML_Load(object sender, EventArgs e)
        {
            lblPath.Text = String.Format("Saving KML file to: {0}",KMLpath);
        }

        /// <summary>
        /// Updates the progress bar.
        /// </summary>
        /// <param name="value">The value that the progress bar should jump to</param>
        public void UpdateProgressBar(int value, int total)
        {
                // Maximum is set before Value because Value may never exceed Maximum.
                progressBar1.Maximum = total;
                progressBar1.Value = value;
        }

        public string Headers(string path)
        {
            // Now do KML file to draw plane path, header info
            return "<?xml version='1.0' encoding='UTF-8'?> "
                  + "<kml xmlns='http://www.opengis.net/kml/2.2'> "
                  + "<Document><name>KmlFile</name>"

                  + "<Style id='yellowLineGreenPoly'> "
                  + "<LineStyle><color>7f00ffff</color><width>4</width></LineStyle>"
                  + "<PolyStyle><color>7f00ff00</color></PolyStyle></Style>"

                  + "<Placemark> <name>Flight Data</name><visibility>1</visibility>"
                  + "<description>Flight Data Recorded by Flight Data Recorder. Data made from file " + path + "</description>"
                  + "<styleUrl>#yellowLineGreenPoly</styleUrl><LineString><extrude>1</extrude>"
                  + "<tessellate>1</tessellate><altitudeMode>absolute</altitudeMode><coordinates>";
        }

        /// <summary>
        /// Builds the whole document in memory, writes it to pathKML, then closes this form.
        /// Headers opens Document, Placemark, LineString and coordinates. Footers closes up to
        /// Placemark, and Document and kml are closed at the end, so the sections must be appended
        /// in this order.
        /// </summary>
        public void CreateKML(string pathKML, string pathLog, int PointFrequency) // CREATE KML FILE WITH POINT
        {
            string TxtFile = "";
            string Footers = "</coordinates></LineString></Placemark>";
            TxtFile += Headers(pathLog);
            int totalLines = DataReadWrite.GetNumberOfLinesInFile(pathLog);         // TOTA LLINES USED FOR PROGRESS

            // Starts at 1 to skip the header row.
            for (int i = 1; i <= totalLines - 1; i++)
            {
                double Alt;
                // Logged altitude is divided by feet per metre, because absolute altitude in KML
                // is in metres. For example, 1000 ft becomes about 304.8 m.
                Alt = DataReadWrite.GetDataLine(i, pathLog)[3] / 3.2808399;
                // KML coordinates run longitude, latitude, altitude, so field 2 comes before field
                // 1.
                string pos = DataReadWrite.GetDataLine(i, pathLog)[2].ToString(CultureInfo.InvariantCulture) + ",";
                pos += DataReadWrite.GetDataLine(i, pathLog)[1].ToString(CultureInfo.InvariantCulture) + ",";
                pos += Alt.ToString(CultureInfo.InvariantCulture);

                TxtFile += pos + "\n";                                                  //   STANDARD USE, OR LEGACY CODE
                
                // With points, the bar spans two passes of totalLines each, and this first pass
                // fills only the first half.
                if(PointFrequency > 0) //if point frequency set to 0, it will only print the line (no seperate marks)
                    UpdateProgressBar(i, totalLines*2); // UP 1 LINE
                else
                    UpdateProgressBar(i, totalLines); // UP 1 LINE
            }

            TxtFile += Footers;

            if (PointFrequency > 0)// If point frequency is set 0, then no need to print the points, saving time
            {
                TxtFile += "<Folder><name>Position Points</name><visiblity>0</visiblity>";

                // A frequency above 0 keeps i increasing. For example, 5 with 21 lines writes
                // points at rows 1, 6, 11 and 16.
                for (int i = 1; i <= totalLines - 1; i+= PointFrequency )
                {
                    double Alt;
                    Alt = DataReadWrite.GetDataLine(i, pathLog)[3] / 3.2808399;
                    string Lat = DataReadWrite.GetDataLine(i, pathLog)[1].ToString(CultureInfo.InvariantCulture);
                    string LongM = DataReadWrite.GetDataLine(i, pathLog)[2].ToString(CultureInfo.InvariantCulture);
                    double[] data =DataReadWrite.GetDataLine(i, pathLog);

                    // Points are named by file row index i, not by the ID field.
                    TxtFile += String.Format("<Placemark><name>Data Point {0}</name><visiblity>0</visiblity>",i);         // GIVE NAME
                    TxtFile += String.Format("<description>RECORDED AIRCRAFT DATA <br />Data ID: {0} <br />Lat: {1} <br />Long: {2} <br />Alt: {3} <br />Head: {4} <br />Bank: {5} <br />Pitch: {6} <br />Airspeed: {7} <br />VertSpeed: {8}</description>", data[0].ToString(), data[1].ToString(), data[2].ToString(), data[3].ToString(), data[4].ToString(), data[5].ToString(), data[6].ToString(), data[7].ToString(), data[8].ToString());           //Give Info about each data point
                    //We define the image to use for the icon. In the simplest case, the image
                    //would be annotated on the href element using its absolute path.
                    TxtFile += String.Format("<Style><IconStyle><Icon><href>root://icons/palette-2.png</href></Icon></IconStyle></Style>");   // ADD PIC
                    // We need to specify the Points as well as the altitude expected.....
                    TxtFile += String.Format(CultureInfo.InvariantCulture, "<Point><altitudeMode>absolute</altitudeMode><coordinates>{0},{1},{2}</coordinates></Point>", LongM,Lat, Alt);        // POSITION
                    
                    TxtFile += "</Placemark>";
                    // Offset by totalLines so this second pass fills the second half of the bar.
                    UpdateProgressBar(i + totalLines, totalLines*2); // UP 1 LINE
                }

                TxtFile += "</Folder>";
            }
            
            TxtFile += "</Document>";
            TxtFile += "</kml>";

            StreamWriter sw = new StreamWriter(pathKML);
            sw.Write(TxtFile);
            sw.Close();
            this.Close();
        }
    }
}
