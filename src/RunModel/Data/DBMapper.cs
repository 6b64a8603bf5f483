/*
 * Reads and writes a CSV table as a list of rows, each a column-name-to-value dictionary. Fields
 * are split on commas with no quoting, and each value that parses as a number is stored as a
 * double.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Data
{
    public class DBMapper
    {
        public List<Dictionary<string, object>> Load(string csvFile)
        {
            string[] lines = File.ReadAllLines(csvFile);
            // The first line is the header, so an empty file throws here.
            string[] header = lines[0].Split(',');
            var rows = new List<Dictionary<string, object>>();
            foreach (string line in lines.Skip(1))
            {
                string[] values = line.Split(',');
                var row = new Dictionary<string, object>();
                for (int i = 0; i < header.Length; i++)
                {
                    // A line with fewer fields than the header throws; extra fields are ignored.
                    row[header[i]] = ToValue(values[i]);
                }
                rows.Add(row);
            }
            return rows;
        }

        public void Save(string csvFile, List<Dictionary<string, object>> rows)
        {
            // Columns follow the first row's key order, so columns added during a run are written
            // after the ones that were loaded; an empty list throws.
            List<string> header = rows[0].Keys.ToList();
            var lines = new List<string> { string.Join(",", header) };
            foreach (var row in rows)
            {
                // The invariant culture writes 1.5 as "1.5", which Load parses back.
                lines.Add(string.Join(",", header.Select(column => Convert.ToString(row[column], CultureInfo.InvariantCulture))));
            }
            File.WriteAllLines(csvFile, lines);
        }

        public static object ToValue(string text)
        {
            double number;
            // For example "2" becomes 2.0 and "Zone7" stays a string.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return text;
        }
    }
}
