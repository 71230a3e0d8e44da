/*
 * Turns a flight log into a KML document: a styled LineString traced through every data row,
 * optionally followed by a folder of point placemarks for every PointFrequency-th row. The
 * document is built as one string, beginning with Headers, and then written to the KML path in one
 * step. Every value comes from DataReadWrite.GetDataLine, which reads the whole log again on each
 * call. Altitudes are converted from feet to metres for coordinates.
 */
using System;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Flight_Data_Recorder
{
    class KMLFile
    {
        /// <summary>
        /// Opens the XML, the Document, a line style and the path Placemark, and leaves the
        /// coordinates element open for CreateKML to fill and close; the log path is placed in the
        /// description as given.
        /// </summary>
        public static string Headers(string path)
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
        /// PointFrequency is the row step between point placemarks; a value of 1 or less adds no
        /// points.
        /// </summary>
        public static void CreateKML(string pathKML, string pathLog, int PointFrequency) // CREATE KML FILE WITH POINT
        {
            string TxtFile = "";
            string Footers = "</coordinates></LineString></Placemark>";
            TxtFile += Headers(pathLog);

            // Starts at 1 to skip the header, and the line count minus one is the last data row:
            // with a header and 3 samples, i runs 1 to 3. The count is re-read on every test.
            for (int i = 1; i <= DataReadWrite.GetNumberOfLinesInFile(pathLog) - 1; i++)
            {
                double Alt;
                // Dividing by 3.2808399 feet per metre turns feet into metres, e.g. 3280.84
                // becomes about 1000, since KML absolute altitude is in metres.
                Alt = DataReadWrite.GetDataLine(i, pathLog)[3] / 3.2808399;
                // KML coordinates are longitude, latitude, altitude, so column 2 comes before
                // column 1.
                string pos = DataReadWrite.GetDataLine(i, pathLog)[2].ToString(CultureInfo.InvariantCulture) + ",";
                pos += DataReadWrite.GetDataLine(i, pathLog)[1].ToString(CultureInfo.InvariantCulture) + ",";
                pos += Alt.ToString(CultureInfo.InvariantCulture);

                // Tuples are separated by newlines inside the coordinates element.
                TxtFile += pos + "\n";                                                    // ADD LAT LONG ALT FOR LINE

            }

            // Closes the coordinates, the LineString and the path Placemark before any point
            // folder is added.
            TxtFile += Footers;

            if (PointFrequency > 1)
            {
                TxtFile += "<Folder><name>Position Points</name><visiblity>0</visiblity>";

                // With PointFrequency 5 and 12 data rows, placemarks go to rows 1, 6 and 11.
                for (int i = 1; i <= DataReadWrite.GetNumberOfLinesInFile(pathLog) - 1; i+= PointFrequency )
                {
                    double Alt;
                    Alt = DataReadWrite.GetDataLine(i, pathLog)[3] / 3.2808399;
                    string Lat = DataReadWrite.GetDataLine(i, pathLog)[1].ToString(CultureInfo.InvariantCulture);
                    string LongM = DataReadWrite.GetDataLine(i, pathLog)[2].ToString(CultureInfo.InvariantCulture);
                    double[] data =DataReadWrite.GetDataLine(i, pathLog);

                    TxtFile += String.Format("<Placemark><name>Data Point {0}</name><visiblity>0</visiblity>",i);
                    // The description lists all nine raw values, so Alt here is still in feet.
                    TxtFile += String.Format("<description>RECORDED AIRCRAFT DATA <br />Data ID: {0} <br />Lat: {1} <br />Long: {2} <br />Alt: {3} <br />Head: {4} <br />Bank: {5} <br />Pitch: {6} <br />Airspeed: {7} <br />VertSpeed: {8}</description>", data[0].ToString(), data[1].ToString(), data[2].ToString(), data[3].ToString(), data[4].ToString(), data[5].ToString(), data[6].ToString(), data[7].ToString(), data[8].ToString());
                    //We define the image to use for the icon. In the simplest case, the image would be annotated on the href element using its absolute path.
                    TxtFile += String.Format("<Style><IconStyle><Icon><href>root://icons/palette-2.png</href></Icon></IconStyle></Style>");
                    // We need to specify the Points as well as the altitude expected.....
                    TxtFile += String.Format(CultureInfo.InvariantCulture, "<Point><altitudeMode>absolute</altitudeMode><coordinates>{0},{1},{2}</coordinates></Point>", LongM,Lat, Alt);
                    
                    TxtFile += "</Placemark>";
                }

                TxtFile += "</Folder>";
            }
            
            // Closed only after the optional folder, so the points sit inside the same Document.
            TxtFile += "</Document>";
            TxtFile += "</kml>";

            // Opening without append overwrites any existing KML file.
            StreamWriter sw = new StreamWriter(pathKML);
            sw.Write(TxtFile);
            sw.Close();
        }
    }
}
