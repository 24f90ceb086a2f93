/*
 * Defines the beam configuration table, with its sixteen columns, and turns its rows into BeamZone
 * objects. The constructor passes the table name to the base Table and adds the columns in the
 * order listed. Rows are filled through the base AddRow or PopulateRows. BeamZones then parses
 * every row once and caches the resulting array. Each key that ToBeamZone reads must exactly match
 * a name in the columns array.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BeamDocument
{
    public class BeamConfigTable : Table
    {
        private const string name = "BeamConfig";
        public const string StartTag = "BEAM CONFIG TABLE - START";
        public const string EndTag = "BEAM CONFIG TABLE - END";

        /// <summary>
        /// AddRow matches values to columns by position, so each input row must list its values in
        /// this order.
        /// </summary>
        private static readonly string[] columns = new[] {"Reference", "Beam #", "Z-order", 
            "Start angle", "Central Angle", "Radius", "Rect-x1", "Rect-y1", "Rect-x2", 
            "Rect-y2", "Num-x", "Num-y", "Para", "Pare", "Parb", "Use"};
        #region Fields

        /// <summary>
        /// Stays null until BeamZones is first read, and is not rebuilt after that.
        /// </summary>
        private BeamZone[] beamZones;

        #endregion

        public BeamConfigTable()
            : base(name)
        {
            foreach (string column in columns)
            {
                AddColumn(column);
            }
        }

        #region Public properties

        public BeamZone[] BeamZones
        {
            get
            {
                // Because the cache is never cleared, rows added after the first read are not
                // included.
                if (beamZones == null)
                {
                    beamZones = Rows.Select(x => ToBeamZone(x)).ToArray();
                }
                return beamZones;
            }            
        }

        #endregion

        #region Non-Public methods

        /// <summary>
        /// Integer columns are parsed with the current culture, while decimal columns use the
        /// invariant culture, so "12.5" always parses to 12.5. A missing key throws
        /// KeyNotFoundException. Text that is empty or not numeric throws FormatException, and this
        /// includes a cell still holding the empty string set by AddEmptyRow.
        /// </summary>
        private BeamZone ToBeamZone(Dictionary<string, string> row)
        {
            var beamZone = new BeamZone();
            beamZone.Reference = int.Parse(row["Reference"]);
            beamZone.BeamNumber = int.Parse(row["Beam #"]);
            beamZone.ZIndex = int.Parse(row["Z-order"]);
            beamZone.StartAngle =double.Parse(row["Start angle"], CultureInfo.InvariantCulture);
            beamZone.CentralAngle = double.Parse(row["Central Angle"], CultureInfo.InvariantCulture);
            beamZone.Radius = double.Parse(row["Radius"], CultureInfo.InvariantCulture);
            beamZone.RectX1 = double.Parse(row["Rect-x1"], CultureInfo.InvariantCulture);
            beamZone.RectY1 = double.Parse(row["Rect-y1"], CultureInfo.InvariantCulture);
            beamZone.RectX2 = double.Parse(row["Rect-x2"], CultureInfo.InvariantCulture);
            beamZone.RectY2 = double.Parse(row["Rect-y2"], CultureInfo.InvariantCulture);
            beamZone.NumX = double.Parse(row["Num-x"], CultureInfo.InvariantCulture);
            beamZone.NumY = double.Parse(row["Num-y"], CultureInfo.InvariantCulture);
            beamZone.Use = int.Parse(row["Use"]);
            return beamZone;
        }

        #endregion
    }
}
