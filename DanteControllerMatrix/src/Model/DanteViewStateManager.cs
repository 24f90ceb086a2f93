using Common.Helpers;

namespace DanteControllerMatrix.Model
{
    /// <summary>
    /// The Dante matrix's one view-state store (the grid's size and the like), kept while the
    /// program runs.
    /// </summary>
    public class DanteViewStateManager
    {
        private static readonly DanteViewStateManager _instance = new DanteViewStateManager();

        public static DanteViewStateManager Instance
        {
            get { return _instance; }
        }

        public ViewStateManager ViewStateManager { get; } = new ViewStateManager();
    }
}
