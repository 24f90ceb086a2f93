/*
 * Keeps one root flow item for the context-menu highlight and one for the hover highlight in
 * separate fields, so each can be set and read independently.
 */
using FlowView.InternalEnumerations;
using FlowView.Interfaces;

namespace FlowView.Manager.Hightlight
{
    public class RootHighlightItem
    {
        IFlowItem _rootMenuContextItem;
        IFlowItem _rootHoverItem;

        public IFlowItem GetRootHighlight(HighlightMode highlightMode)
        {
            switch (highlightMode)
            {
                case HighlightMode.ContextMenu:
                    return _rootMenuContextItem;
                case HighlightMode.Hover:
                    return _rootHoverItem;
            }
            // Any other mode, such as None, returns null.
            return null;
        }
        /// <summary>
        /// Modes other than ContextMenu and Hover leave both fields unchanged; to clear one, pass
        /// null with that mode.
        /// </summary>
        public void SetRootHighlight(IFlowItem rootItem, HighlightMode highlightMode)
        {
            switch (highlightMode)
            {
                case HighlightMode.ContextMenu:
                    _rootMenuContextItem = rootItem;
                    break;

                case HighlightMode.Hover:
                    _rootHoverItem = rootItem;
                    break;
            }
        }
    }
}
