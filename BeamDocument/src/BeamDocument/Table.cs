/*
 * A named table of string cells. Columns are a list of names that are unique when compared without
 * regard to case. Each row is a dictionary from column name to value. Subclasses add their columns
 * in the constructor; rows are then added either by AddRow or by PopulateRows, which splits
 * delimited lines. Columns must be complete before rows are added, because existing rows get no
 * key for a column added later.
 */
using System.Collections.Generic;
using System.Linq;
namespace BeamDocument
{
    public class Table
    {  
        #region Fields

        private IList<string> columns;
        private IList<Dictionary<string, string>> rows;
        private string name;

        #endregion

        #region Constructors

        public Table(string name)
        {
            this.name = name;
            this.columns = new List<string>();
            this.rows = new List<Dictionary<string, string>>();
        }

        #endregion

        #region Public properties

        public string Name
        {
            get { return name; }
        }

        public IList<string> Columns
        {
            get { return columns; }
        }

        public IList<Dictionary<string, string>> Rows
        {
            get { return rows; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds a row with every column set to an empty string, but does not add it to Rows. It
        /// never returns null.
        /// </summary>
        public Dictionary<string, string> AddEmptyRow()
        {
            var emptyRow = new Dictionary<string, string>();
            foreach (string column in columns)
	        {
		        emptyRow.Add(column, string.Empty);
	        }

            return emptyRow;
        }

        /// <summary>
        /// Value i goes into column i. If there are fewer values than columns,
        /// IndexOutOfRangeException is thrown and no row is added; extra values are ignored. The
        /// method returns true whenever it does not throw.
        /// </summary>
        public bool AddRow(params string[] content)
        {
            var emptyRow = AddEmptyRow();
            if (emptyRow != null)
            {
                for (var i = 0; i < emptyRow.Keys.Count; i++)
                {
                    emptyRow[emptyRow.Keys.ElementAt(i)] = content[i];
                }
                Rows.Add(emptyRow);
	            return true;
            }
            return false;
        }

        public bool AddColumn(string columnName)
        {
            // For example, adding "Radius" when "radius" already exists returns false and leaves
            // the columns unchanged.
            if (columns.Any(x => x.ToLowerInvariant().Equals(columnName?.ToLowerInvariant())))
            {
                return false;
            }
            else
            {
                columns.Add(columnName);
                return true;
            }
        }

        /// <summary>
        /// Each item becomes its own row. For example, with ',' the item 1,2,3 fills the first
        /// three columns.
        /// </summary>
        public virtual void PopulateRows(char seperator, params string[] data)
        {
            foreach (var item in data)
            {
                AddRow(item.Split(seperator));
            }
        }
        #endregion
    }
}
