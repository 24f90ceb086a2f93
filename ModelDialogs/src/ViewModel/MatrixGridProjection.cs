using System.Collections.Generic;
using ModelDialogs.Interfaces;

namespace ModelDialogs.ViewModel
{
    /// <summary>
    /// The truth matrix's entries in the order the grid shows them: for each camera and controller
    /// a row label, then the controller's cells, one for each enabled preset.
    /// </summary>
    public class MatrixGridProjection : List<IContent>
    {
        public MatrixGridProjection(TruthMatrixVM matrixVM)
        {
            MatrixVM = matrixVM;
        }

        public TruthMatrixVM MatrixVM { get; }

        /// <summary>
        /// Set when the rows and columns are to be grouped anew; the view clears it once done.
        /// </summary>
        public bool ReCompileGrouping { get; set; }

        /// <summary>
        /// Set when the view is to read the entries again, as after an expand or collapse; the view
        /// clears it once done.
        /// </summary>
        public bool ReloadEntries { get; set; }
    }

    /// <summary>
    /// A row label of the truth matrix: a controller under a camera's columns.
    /// </summary>
    public class MatrixContent : IContent
    {
        public MatrixContent(uint modelID, IHeader header, ICameraController controller)
        {
            ModelID = modelID;
            Header = header;
            Controller = controller;
        }

        public uint ModelID { get; }

        public IHeader Header { get; }

        public ICameraController Controller { get; }

        public bool IsInputAGroup => Controller.IsAGroup;

        public bool IsOutputAGroup => Header.IsAGroup;

        public object Content => Controller.Name;

        public bool IsTrueGroup => IsInputAGroup && IsOutputAGroup;

        public bool IsPartialGroup => IsInputAGroup || IsOutputAGroup;

        /// <summary>
        /// A label holds no setting, so no cell overlaps it.
        /// </summary>
        public bool IsIntersecting(IContent content)
        {
            return false;
        }
    }
}
