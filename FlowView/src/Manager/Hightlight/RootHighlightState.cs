/*
 * Tracks the combined highlight state built from hover and context-menu requests.
 * SetHighlightState merges each new mode into the current state rather than replacing it. Only
 * HighlightMode.None clears the state again.
 */
using FlowView.InternalEnumerations;

namespace FlowView.Manager.Hightlight
{
    public class RootHighlightState
    {
        HighlightState _state;
        HighlightMode _mode;
        public RootHighlightState(HighlightState highlightState, HighlightMode highlightMode)
        {
            _state = highlightState;
            _mode = highlightMode;
        }
        public void SetHighlightState(HighlightMode highlightMode)
        {
            // Mode records the most recent request even when the state becomes the combined value.
            _mode = highlightMode;
            switch (highlightMode)
            {
                case HighlightMode.ContextMenu:
                    // For example, state Hover followed by ContextMenu gives HoverAndContextMenu,
                    // while ContextMenu repeated stays ContextMenu.
                    if (_state == HighlightState.None || _state == HighlightState.ContextMenu)
                    {
                        _state = HighlightState.ContextMenu;
                    }
                    else
                    {
                        _state = HighlightState.HoverAndContextMenu;
                    }
                    break;

                case HighlightMode.Hover:
                    if (_state == HighlightState.None || _state == HighlightState.Hover)
                    {
                        _state = HighlightState.Hover;
                    }
                    else
                    {
                        _state = HighlightState.HoverAndContextMenu;
                    }
                    break;

                // None resets both fields; there is no way to drop just one part of
                // HoverAndContextMenu.
                case HighlightMode.None:
                    _state = HighlightState.None;
                    _mode = HighlightMode.None;
                    break;
            }
        }

        /// <summary>
        /// True whenever the context-menu part is active; Hover alone gives false, so a hover-only
        /// highlight is not kept on mouse leave.
        /// </summary>
        public bool IsKeepingHighlightStateOnMoveLeave => _state == HighlightState.ContextMenu ||
                                                                _state == HighlightState.HoverAndContextMenu;

        public bool IsHighlighting => _state != HighlightState.None;

        public HighlightMode Mode
        {
            get => _mode;
            set => _mode = value;
        }

        public HighlightState State => _state;
    }
}
