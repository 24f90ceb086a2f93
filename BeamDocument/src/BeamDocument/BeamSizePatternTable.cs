/*
 * Defines the size-and-pattern table: a Table named SizePattern with thirteen text columns. It is
 * filled through the base AddRow or PopulateRows, and no values are parsed.
 */
namespace BeamDocument
{
    public class BeamSizePatternTable : Table
    {     
        private const string name = "SizePattern";
        public const string StartTag = "SIZE AND PATTERN TABLE - START";
        public const string EndTag = "SIZE AND PATTERN TABLE - END";

        /// <summary>
        /// The base AddRow reads one value per column, so input with fewer than thirteen values
        /// throws IndexOutOfRangeException before the row is added. Values beyond the thirteenth
        /// are ignored.
        /// </summary>
        private static readonly string[] columns = new[] {   "Reference",
                "Shape Name",
                "Shape Index",
                "Size Name",
                "Size Reference",
                "Size Index",
                "Beam Count",
                "Ref Height",
                "Coverage X",
                "Coverage Y",
                "Center X",
                "Center Y",
                "Version"
        };

        #region Public methods

        public BeamSizePatternTable()
            : base(name)
        {
            foreach (string column in columns)
            {   
                AddColumn(column);
            }
        }
        #endregion
    }
}
