/*
 * Presents a microphone channel as a camera controller entry that can own one child BeamController
 * for each CBFZone it exposes. The children are built on the first read of SpecificControllers and
 * then cached, so zones added to the channel later are not picked up. ControllerCount counts the
 * mic plus its children when the channel implements IHaveWBFZones. GetLocationIDs yields the mic's
 * own location first, then each child's location in zone order.
 */
using Common;
using Common.Properties;
using ModelDialogs.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using ViewModelSupport;

namespace ModelDialogs.ViewModel
{
    public class MicController : ViewModelBase, ICameraController
    {
        #region Variables
        private List<BeamController> controllers;
        private bool isExpanded;
        private bool isLastItem;

        #endregion

        public MicController(IWPropertyChannel controller)
        {
            Controller = controller;
        }

        #region Events

        public event EventHandler ExpansionToggleEvent;

        #endregion


        #region Properties

        public IWPropertyChannel Controller { get; }

        public IEnumerable<ICameraController> SpecificControllers
        {
            get
            {
                // The list is built once, so later reads return the same BeamController instances
                // and keep their expansion state.
                if(controllers == null) { controllers = new List<BeamController>(); controllers.AddRange(GetZones().Select(x => new BeamController(x))); }

                return controllers;
            }
        }

        /// <summary>
        /// Example: a mic implementing IHaveWBFZones with 4 zones gives 5 and becomes a group. A
        /// telephone or mixer mic with the same interface gives 1, because GetZones yields nothing
        /// for those types.
        /// </summary>
        public int ControllerCount => Controller is IHaveWBFZones ? SpecificControllers.Count() + 1 : 1;

        public bool IsLastItem { get => isLastItem;  set { isLastItem = value; RaisePropertyChanged(nameof(IsLastItem)); } }

        public CLocationID LocationID => Controller.LocationID;

        public bool IsAGroup => ControllerCount > 1;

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

        public string Name => Controller.Name;

        public bool IsDanteBoundOutput { get; }

        public bool IsDanteBoundMic { get; }

        public bool IsDialog20BoundMic { get; }

        public bool IsInput => true;

        /// <summary>
        /// Uses the type of the last node in the location path; an empty path makes Last throw.
        /// </summary>
        public Constants.EDataType DataType => (Constants.EDataType)LocationID.IDNode.Last().Type;

        #endregion

        #region Methods

        /// <summary>
        /// Deferred iterator: the type checks and the zone walk run only when the caller enumerates
        /// the result.
        /// </summary>
        private IEnumerable<CBFZone> GetZones()
        {
            // Telephone and mixer mics expose no zone rows even when they implement IHaveWBFZones.
            if(Controller is IHaveWBFZones mic && DataType != Constants.EDataType.stTelephoneMic && DataType != Constants.EDataType.stMixerMic)
            {
                foreach (CBFZone x in mic.BFZone)
                {
                    yield return x;
                }
            }
        }

        /// <summary>
        /// Enumerating this builds the child cache if SpecificControllers has not been read yet.
        /// </summary>
        public IEnumerable<CLocationID> GetLocationIDs()
        {
            yield return LocationID;

            foreach (ICameraController x in SpecificControllers)
            {
                yield return x.LocationID;
            }
        }

        #endregion
    }
}
