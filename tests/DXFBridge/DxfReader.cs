using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Tests.DXFBridge
{
    /// <summary>
    /// Reads a DXF text file back: its records (a group code 0 and the tags up to the next one),
    /// the entities of each block and of the ENTITIES section, and the names in a table.
    /// </summary>
    public class DxfReader
    {
        public class Record
        {
            public string Type;
            public List<KeyValuePair<int, string>> Tags = new List<KeyValuePair<int, string>>();

            public string this[int code]
            {
                get { return Tags.First(x => x.Key == code).Value; }
            }

            public double Number(int code)
            {
                return double.Parse(this[code], CultureInfo.InvariantCulture);
            }

            public IEnumerable<double> Numbers(int code)
            {
                return Tags.Where(x => x.Key == code).Select(x => double.Parse(x.Value, CultureInfo.InvariantCulture));
            }
        }

        public readonly List<Record> Records = new List<Record>();

        public DxfReader(string path)
        {
            var lines = File.ReadAllLines(path);
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                var code = int.Parse(lines[i].Trim());
                if (code == 0)
                {
                    Records.Add(new Record { Type = lines[i + 1] });
                }
                else
                {
                    Records.Last().Tags.Add(new KeyValuePair<int, string>(code, lines[i + 1]));
                }
            }
        }

        public List<Record> Section(string name)
        {
            return Records.SkipWhile(x => !(x.Type == "SECTION" && x[2] == name)).Skip(1).TakeWhile(x => x.Type != "ENDSEC").ToList();
        }

        public List<Record> Block(string name)
        {
            return Section("BLOCKS").SkipWhile(x => !(x.Type == "BLOCK" && x[2] == name)).Skip(1).TakeWhile(x => x.Type != "ENDBLK").ToList();
        }

        /// <summary>
        /// The value of a header variable ($NAME), the tag after its code 9.
        /// </summary>
        public string HeaderValue(string name)
        {
            var tags = Records.First(x => x.Type == "SECTION" && x[2] == "HEADER").Tags;
            return tags[tags.FindIndex(x => x.Key == 9 && x.Value == name) + 1].Value;
        }

        public List<string> TableNames(string table)
        {
            return Section("TABLES").SkipWhile(x => !(x.Type == "TABLE" && x[2] == table)).Skip(1)
                .TakeWhile(x => x.Type != "ENDTAB").Select(x => x[2]).ToList();
        }

        /// <summary>
        /// The vertices of an LWPOLYLINE or of a HATCH's first polyline path, as "x,y".
        /// </summary>
        public static List<string> Points(Record record)
        {
            // A hatch's first point is its elevation point, not a vertex.
            var skip = record.Type == "HATCH" ? 1 : 0;
            return record.Numbers(10).Zip(record.Numbers(20), (x, y) => Point(x, y)).Skip(skip).ToList();
        }

        public static string Point(double x, double y)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.###},{1:0.###}", System.Math.Round(x, 3) + 0.0, System.Math.Round(y, 3) + 0.0);
        }
    }
}
