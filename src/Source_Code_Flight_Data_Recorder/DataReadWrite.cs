/*
 * Stores flight samples as comma-separated text: one header row of the nine field names, then one
 * row of nine numbers per sample, each value followed by a comma. CreateFileWithHeaders starts or
 * replaces a file, WriteNewLine appends rows to it, and the readers split rows on commas, with row
 * 0 being the header. Numbers are written and parsed with the invariant culture, so the decimal
 * point stays a dot whatever the machine's locale.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;


namespace Flight_Data_Recorder
{
    class DataReadWrite
    {
        /// <summary>
        /// Builds a new nine-entry array on each get; its order fixes the column order, e.g. Lat at
        /// index 1 and Alt at 3, that index-based readers rely on.
        /// </summary>
        public static string[] FieldNames
        {
            get
            {
                string[] fields;
                fields = new String[9];
                fields[0] = "ID";
                fields[1] = "Lat";
                fields[2] = "Long";
                fields[3] = "Alt";
                fields[4] = "Heading";
                fields[5] = "Bank";
                fields[6] = "Pitch";
                fields[7] = "Airspeed";
                fields[8] = "VertSpeed";

                return fields;
            }
        }


        public static List<string[]> ReadFile(string path)
        {
            List<string[]> Flightdata = new List<string[]>();

            // If opening or reading throws, the exception is caught and the rows read so far,
            // possibly none, are returned.
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string data;
                    string[] dataArray;

                    while ((data = sr.ReadLine()) != null)
                    {
                        // A written row ends with a comma, so Split yields ten items and the last
                        // is empty; callers use only the first nine.
                        dataArray = data.Split(',');

                        Flightdata.Add(dataArray);
                    }
                }
            }
            catch (Exception)
            {
            }

            return Flightdata;

        }

        public static double[] GetDataLine(int line, string path)
        {
            double[] data;
            data = new Double[9];
            string[][] file = DataReadWrite.ReadFile(path).ToArray();
            // Row 0 is the header, so it returns null rather than parsing names as numbers; each
            // call reads and splits the whole file again.
            if (line!=0)
            {
                for (int i = 0; i < 9; i++)
                {
                    data[i] = Convert.ToDouble(file[line][i], CultureInfo.InvariantCulture);
                }

                return data;
            }
            else
            {
                return null;
            }
        }

        public static void CreateFileWithHeaders(string path)
        {
            // Opening without append replaces any existing file at path.
            StreamWriter tempStreamWriter = new StreamWriter(path);
            string temp = "";

            for (int i = 0; i <= 8; i++)
            {
                temp += (FieldNames[i] + ",");
            }

            // ReadLine treats this carriage return as a line end, so the header counts as one line
            // and appended rows follow it.
            temp += "\r";

            tempStreamWriter.Write(temp);
            tempStreamWriter.Close();

        }

        public static void WriteNewLine(string path, double[] data)
        {
            // An empty path writes nothing.
            if (path != "")
            {
                // Opening with append set to true keeps the header and earlier rows.
                StreamWriter tempStreamWriter = new StreamWriter(path, true);

                string temp = "";

                // data must hold at least nine values, in FieldNames order.
                for (int i = 0; i < 9; i++)
                {
                    temp = temp + data[i].ToString(CultureInfo.InvariantCulture) + ",";
                }

                tempStreamWriter.WriteLine(temp);
                tempStreamWriter.Close();
            }
        }


        /// <summary>
        /// The count includes the header, so a header plus 3 samples gives 4.
        /// </summary>
        public static int GetNumberOfLinesInFile(string path)
        {
            int count = 0;

            using (StreamReader sr = File.OpenText(path))
            {
                while (sr.ReadLine() != null)
                {
                    count++;
                }
            }
            return count;
        }
    }   
}
