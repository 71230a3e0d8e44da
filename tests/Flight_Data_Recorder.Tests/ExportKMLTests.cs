/*
 * Tests KML export and the CSV log helpers. Each export test writes a three-record log, sets the
 * dialog's checkbox and counter, calls its export handler directly and checks the KML text. The
 * checks cover metres conversion, data-point intervals, a comma-decimal culture, a zero interval
 * and header counting.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Flight_Data_Recorder.Tests
{
    public class ExportKMLTests
    {
        // Writes a three-record log as the recorder does and exports it through the dialog.
        static string Export(bool saveDataPoints, int every)
        {
            // A random folder per call keeps each export's log and KML apart.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "flight.csv"), kml = Path.Combine(dir, "flight.kml");
            DataReadWrite.CreateFileWithHeaders(log);
            // Field order matches the data-point description: ID, lat, long, alt, heading, bank,
            // pitch, airspeed, vertical speed.
            DataReadWrite.WriteNewLine(log, new double[] { 1, 51.5, -0.1, 1000, 90, 0, 2, 120, 0 });
            DataReadWrite.WriteNewLine(log, new double[] { 2, 51.6, -0.2, 2000, 95, 5, 3, 130, 500 });
            DataReadWrite.WriteNewLine(log, new double[] { 3, 51.7, -0.3, 3000, 100, 10, 4, 140, 1000 });

            using (ExportKML form = new ExportKML(kml, log))
            {
                ((CheckBox)form.Controls["checkBox1"]).Checked = saveDataPoints;
                ((NumericUpDown)form.Controls["numericUpDown1"]).Value = every;
                // Calling the handler directly exports without showing the form.
                form.cmdExportComfirm_Click(form, System.EventArgs.Empty);
            }
            return File.ReadAllText(kml);
        }

        [Fact]
        public void PathOnly_WritesLongLatAltInMetres()
        {
            string kml = Export(false, 2);

            // Each coordinate is longitude, latitude, then feet divided by 3.2808399; 1000 ft
            // gives about 304.8 m.
            Assert.Contains("<coordinates>-0.1,51.5," + (1000 / 3.2808399) + "\n-0.2,51.6," + (2000 / 3.2808399)
                + "\n-0.3,51.7," + (3000 / 3.2808399) + "\n</coordinates>", kml);
            Assert.DoesNotContain("Position Points", kml);
            Assert.EndsWith("</Document></kml>", kml);
        }

        [Fact]
        public void DataPointsEveryTwo_MarksRecordsOneAndThree()
        {
            string kml = Export(true, 2);

            Assert.Contains("<Folder><name>Position Points</name>", kml);
            // With an interval of 2, records 1 and 3 get placemarks and record 2 does not.
            Assert.Contains("<name>Data Point 1</name>", kml);
            Assert.DoesNotContain("Data Point 2", kml);
            Assert.Contains("<name>Data Point 3</name><visiblity>0</visiblity><description>RECORDED AIRCRAFT DATA <br />Data ID: 3 <br />Lat: 51.7 <br />Long: -0.3 <br />Alt: 3000 <br />Head: 100 <br />Bank: 10 <br />Pitch: 4 <br />Airspeed: 140 <br />VertSpeed: 1000</description>", kml);
        }

        [Fact]
        public void CommaDecimalCulture_KeepsPointsInLogAndCoordinates()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a decimal comma, so this checks that the log and coordinates
            // still carry points.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string kml = Export(true, 2);
                string alt = (3000 / 3.2808399).ToString(CultureInfo.InvariantCulture);

                Assert.Contains("\n-0.3,51.7," + alt + "\n</coordinates>", kml);
                Assert.Contains("<coordinates>-0.3,51.7," + alt + "</coordinates></Point>", kml);
            }
            finally
            {
                // Restores the saved culture so later tests on this thread are unaffected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DataPointsEveryZero_WritesPathOnly()
        {
            // A zero interval adds no data-point folder even with the checkbox set.
            Assert.DoesNotContain("Position Points", Export(true, 0));
        }

        [Fact]
        public void LogRules_HeaderCountsAsALineButIsNoRecord()
        {
            string log = Path.GetTempFileName();
            DataReadWrite.CreateFileWithHeaders(log);
            DataReadWrite.WriteNewLine(log, new double[] { 1, 51.5, -0.1, 1000, 90, 0, 2, 120, 0 });

            // Header plus one record counts as two lines, index 0 gives null, and a missing file
            // reads as empty.
            Assert.Equal(2, DataReadWrite.GetNumberOfLinesInFile(log));
            Assert.Null(DataReadWrite.GetDataLine(0, log));
            Assert.Equal(1000, DataReadWrite.GetDataLine(1, log)[3]);
            Assert.Empty(DataReadWrite.ReadFile(log + ".missing"));
        }
    }
}
