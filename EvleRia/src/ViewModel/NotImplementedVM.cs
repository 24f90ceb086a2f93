/*
 * A main view model whose only content is a fixed "Not Implemented" message; entering and leaving
 * do nothing.
 */
using Common.Interfaces;

namespace EvleRia.ViewModel
{
    class NotImplementedVM : IMainViewVM
    {
        public string Message { get { return "Not Implemented"; }}

        #region Inherited members

        public void EnterView()
        {}

        public void ExitView()
        {}

        #endregion
    }
}
