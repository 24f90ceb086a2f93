/*
 * Holds version entries in the columns file, pattern, name and type. Each PopulateRows call adds
 * one row built from key-value items, keeping only the value part of each item.
 */
using System.Linq;

namespace BeamDocument
{
    public class BeamVersionTable : Table
    {
        private const string name = "BeamVersion";
        public const string StartTag = "BEAM VERSION TABLE - START";
        public const string EndTag = "BEAM VERSION TABLE - END";

        private static readonly string[] columns = new[] 
        { 
            "file", 
            "pattern", 
            "name",
            "type"
        };

        #region Public methods
        public BeamVersionTable()
            : base(name)
        {
            foreach (string column in columns)
            {   
                AddColumn(column);
            }
        }

        /// <summary>
        /// Unlike the base version, all of data forms a single row, with item i going to column i.
        /// For example, with '=' the items file=a.txt, pattern=2, name=x, type=y give the row
        /// a.txt, 2, x, y. An item without the separator throws IndexOutOfRangeException, and any
        /// text after a second separator is dropped.
        /// </summary>
        public override void PopulateRows(char seperator, params string[] data)
        {
            var emptyRow = AddEmptyRow();
            if (emptyRow != null)
            {
                for (var i = 0; i < emptyRow.Keys.Count; i++)
                {
                    emptyRow[emptyRow.Keys.ElementAt(i)] = data[i].Split(seperator)[1];
                }
                Rows.Add(emptyRow);
            }
        }
        #endregion
    }
}
