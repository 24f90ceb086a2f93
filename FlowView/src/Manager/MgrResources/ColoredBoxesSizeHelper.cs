/*
 * Keeps a per-ID box size for colored-box flows in the shared FlowViewData dictionary, rounding
 * each size to whole units before storing it. Lookups for an unknown ID or any other flow type
 * fall back to a 200 by 200 default, and writes for other flow types are ignored. The helper also
 * reads and writes the data's default-template flag.
 */
using FlowView.InternalEnumerations;
using Model;
using System;
using System.Windows;

namespace FlowView.Manager.MgrResources
{
    public class ColoredBoxesSizeHelper
    {
        public static readonly Size DEFAULT_BOX_SIZE = new Size(200, 200);

        FlowViewData _flowViewData;

        public ColoredBoxesSizeHelper(FlowViewData flowViewData)
        {
            _flowViewData = flowViewData;
        }

        public void UpdateColoredBoxesSize(uint id, FlowTypes flowType, System.Windows.Size newSize)
        {
            // Math.Round with no mode rounds halves to the even neighbour, so a 120.5 by 79.5 size
            // is stored as 120 by 80.
            newSize = RefineBoxSize(newSize);
            if (flowType == FlowTypes.ColoredBox)
                UpdateColoredBoxesSize(id, _flowViewData.FlowSizeColoredBox, newSize);
        }

        private void UpdateColoredBoxesSize(uint id, System.Collections.Generic.Dictionary<uint, System.Windows.Size> sourceSize, Size newSize)
        {
            // The indexer adds a new entry or overwrites the earlier size stored for the same ID.
            sourceSize[id] = newSize;
        }

        private Size RefineBoxSize(Size newSize)
        {
            double w = Math.Round(newSize.Width, 0);
            double h = Math.Round(newSize.Height, 0);
            return new Size(w, h);
        }

        internal Size GetColoredBoxesSize(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.ColoredBox)
                return GetColoredBoxesSize(id, _flowViewData.FlowSizeColoredBox);
            return DEFAULT_BOX_SIZE;
        }

        private Size GetColoredBoxesSize(uint id, System.Collections.Generic.Dictionary<uint, Size> sourceSize)
        {
            if (sourceSize.ContainsKey(id))
                return sourceSize[id];
            return DEFAULT_BOX_SIZE;
        }

        internal void SetDefautLayout(bool value)
        {
            _flowViewData.IsUsedDefaultTemplate = value;
        }

        internal bool IsDefautLayout()
        {
            return _flowViewData.IsUsedDefaultTemplate;
        }
    }
}
