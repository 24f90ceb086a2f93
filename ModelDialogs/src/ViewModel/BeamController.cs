/*
 * Presents one CBFZone as a leaf entry in a camera controller list, exposing the zone's location
 * ID and a display name built from its ID. It never has children: ControllerCount is fixed at 1,
 * so IsAGroup is always false and SpecificControllers stays empty. Setting IsExpanded still raises
 * both the property change and ExpansionToggleEvent.
 */
using Common;
using Common.Properties;
using ModelDialogs.Interfaces;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using ViewModelSupport;

namespace ModelDialogs.ViewModel
{
    public class BeamController : ViewModelBase, ICameraController
    {
        #region Variables

        private bool isExpanded;
        private bool isLastItem;

        #endregion

        public BeamController(CBFZone bfZone)
        {
            BFZone = bfZone;
            SpecificControllers = new List<ICameraController>();
        }

        #region Events

        public event EventHandler ExpansionToggleEvent;

        #endregion

        #region Properties

        private CBFZone BFZone { get; }

        public bool IsDanteBoundOutput { get; }

        public bool IsDanteBoundMic { get; }

        public bool IsDialog20BoundMic { get; }

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
                ExpansionToggleEvent?.Invoke(this, null);
            }
        }

        public bool IsAGroup => ControllerCount > 1;

        public CLocationID LocationID => BFZone.LocationID;

        /// <summary>
        /// Zone IDs are zero-based, so zone 0 is shown as the BeamHash text followed by 1.
        /// </summary>
        public string Name => Resources.BeamHash + " " + (BFZone.ID + 1).ToString();

        public int ControllerCount => 1;

        public bool IsLastItem { get => isLastItem; set { isLastItem = value; RaisePropertyChanged(nameof(IsLastItem)); } }

        public IEnumerable<ICameraController> SpecificControllers { get; }

        public bool IsInput => true;

        /// <summary>
        /// Reads the node type second from the end of the location path, not the last one; a path
        /// shorter than two nodes makes the index fail.
        /// </summary>
        public Constants.EDataType DataType => (Constants.EDataType)LocationID.IDNode[LocationID.IDNode.Length - 2].Type;

        #endregion

        /// <summary>
        /// Yields only the zone's own location, matching ControllerCount of 1.
        /// </summary>
        public IEnumerable<CLocationID> GetLocationIDs()
        {
            yield return LocationID;
        }
    }
}
