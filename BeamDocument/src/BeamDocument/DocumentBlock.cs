namespace BeamDocument
{
    /// <summary>
    /// One block of a beam definition text: the lines between StartTag and EndTag, held in Table.
    /// </summary>
    public class DocumentBlock
    {
        #region Constructors

        public DocumentBlock(string startTag, string endTag, Table table)
        {
            StartTag = startTag;
            EndTag = endTag;
            Table = table;
        }

        #endregion

        #region Public properties

        public string StartTag { get; }

        public string EndTag { get; }

        public Table Table { get; }

        #endregion
    }
}
