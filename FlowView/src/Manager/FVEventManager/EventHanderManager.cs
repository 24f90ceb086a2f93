/*
 * Declares an empty helper class that has only a constructor, and a plain holder for drag-drop and
 * mouse state: key states, a cached mouse position, a named directional-pad image created per
 * instance, two mouse-down origin points and a tag-click flag.
 */
using System.Windows;
using System.Windows.Controls;
using Common.Enumerations;
using static Common.Utahsystem;
using FlowView.Container;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalModel;
using ModelDialogs.View;

namespace FlowView.Manager.FVEventManager
{
    public class EventHelper
    {
        public EventHelper()
        {
        }

    }

    public class EventResource
    {
        public DragDropKeyStates DragDropKeyState { get; set; }
        public Point DragDropMousePositionCache { get; set; }
        public Image DirectionalPad { get; set; } = new Image() { Name = "DirectionalPad" };
        public Point OrigZAPControlMouseLeftDownPoint;
        public Point OrigMainContentCanvasMouseLeftDownPoint;
        public bool TagClicked;

    }
}
