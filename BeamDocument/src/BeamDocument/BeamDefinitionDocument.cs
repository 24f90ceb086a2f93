using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BeamDocument
{
    /// <summary>
    /// A beam definition text (BMA360BeamDefinition.txt) read into its three blocks, in the order
    /// they stand in the file: the version table, the size and pattern table and the beam config
    /// table. Each block starts and ends at its table's tags; a line that names all the table's
    /// columns is the header and is not a row. Lines outside the blocks (number of patterns, time
    /// stamp) are not read.
    /// </summary>
    public class BeamDefinitionDocument
    {
        #region Fields

        private const char seperator = ',';

        private readonly string content;
        private readonly IList<DocumentBlock> blocks;

        #endregion

        #region Constructors

        public BeamDefinitionDocument(string content)
        {
            this.content = content;
            this.blocks = new List<DocumentBlock>
            {
                new DocumentBlock(BeamVersionTable.StartTag, BeamVersionTable.EndTag, new BeamVersionTable()),
                new DocumentBlock(BeamSizePatternTable.StartTag, BeamSizePatternTable.EndTag, new BeamSizePatternTable()),
                new DocumentBlock(BeamConfigTable.StartTag, BeamConfigTable.EndTag, new BeamConfigTable())
            };
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The reference of the size and pattern row the document stands for.
        /// </summary>
        public string Reference { get; set; }

        public IList<DocumentBlock> Blocks
        {
            get { return blocks; }
        }

        /// <summary>
        /// The Shape Index of the size and pattern row of Reference.
        /// </summary>
        public ECoveragePattern Pattern
        {
            get { return (ECoveragePattern)int.Parse(SizePatternRow["Shape Index"]); }
        }

        /// <summary>
        /// The Ref Height of the size and pattern row of Reference.
        /// </summary>
        public double ReferenceHeight
        {
            get { return double.Parse(SizePatternRow["Ref Height"], CultureInfo.InvariantCulture); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Fills the blocks' tables from the text. With allReferences false, only the size and
        /// pattern rows and the beam config rows of Reference are kept. Each beam zone then takes
        /// its coverage size and centre from the size and pattern row of its reference.
        /// </summary>
        public void Decode(bool allReferences)
        {
            var lines = content.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var block in blocks)
            {
                var blockLines = lines
                    .SkipWhile(x => !IsTag(x, block.StartTag)).Skip(1)
                    .TakeWhile(x => !IsTag(x, block.EndTag))
                    .Where(x => !IsHeader(x, block.Table))
                    .Where(x => allReferences || block.Table is BeamVersionTable
                        || x.Split(seperator)[0].Trim() == Reference)
                    .ToArray();
                block.Table.PopulateRows(seperator, blockLines);
            }

            var sizePatternRows = blocks[1].Table.Rows;
            foreach (var beamZone in ((BeamConfigTable)blocks[2].Table).BeamZones)
            {
                var row = sizePatternRows.FirstOrDefault(x => x["Reference"] == beamZone.Reference.ToString());
                if (row != null)
                {
                    beamZone.CoverageX = double.Parse(row["Coverage X"], CultureInfo.InvariantCulture);
                    beamZone.CoverageY = double.Parse(row["Coverage Y"], CultureInfo.InvariantCulture);
                    beamZone.CenterX = double.Parse(row["Center X"], CultureInfo.InvariantCulture);
                    beamZone.CenterY = double.Parse(row["Center Y"], CultureInfo.InvariantCulture);
                }
            }
        }

        #endregion

        #region Non-Public methods

        private Dictionary<string, string> SizePatternRow
        {
            get { return blocks[1].Table.Rows.First(x => x["Reference"] == Reference); }
        }

        private static bool IsTag(string line, string tag)
        {
            return line.Split(seperator)[0].IndexOf(tag, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static bool IsHeader(string line, Table table)
        {
            var values = line.Split(seperator).Select(x => x.Trim());
            return table.Columns.All(x => values.Contains(x, StringComparer.OrdinalIgnoreCase));
        }

        #endregion
    }
}
