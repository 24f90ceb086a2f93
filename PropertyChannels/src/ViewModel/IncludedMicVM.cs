/*
 * Wraps a property channel for binding with an Included flag. The constructor finds the channel's
 * gate by casting its room object to the class that matches its routable type, then copies the
 * gate's location and mode. Name, by contrast, is read live from the resource.
 */
using ModelDialogs;
using RmrProtocol_V10;
using ViewModelSupport;
using static Common.Utahsystem;

namespace PropertyChannels.ViewModel
{
    public class IncludedMicVM : ViewModelBase
    {
        private bool _included;

        public IncludedMicVM(IWPropertyChannel resource)
        {
            Resource = resource;

            CGate gate = null;

            // Routable types not listed here leave gate null. The gate properties then keep their
            // defaults: GateLocationID stays null and GateMode stays 0.
            switch(Resource.RoutableType)
            {
                case RoutableType.MICROPHONE:
                        gate = (Resource.GetRoomRObject() as CMicrophone).Gate;
                    break;
                case RoutableType.BeamFormingMicrophone:
                    gate = (Resource.GetRoomRObject() as CBeamFormingMicrophone).Gate;
                    break;
                case RoutableType.CTBeamFormingMicrophone:
                    gate = (Resource.GetRoomRObject() as CCTBeamFormingMicrophone).Gate;
                    break;
                case RoutableType.CT2BeamFormingMicrophone:
                    gate = (Resource.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate;
                    break;
                case RoutableType.StandardMicrophone:
                    gate = (Resource.GetRoomRObject() as CStandardMicrophone).Gate;
                    break;
                case RoutableType.CT2VoiceLift:
                    gate = (Resource.GetRoomRObject() as CVoiceLift).Gate;
                    break;
                case RoutableType.DialogMicrophone:
                    gate = (Resource.GetRoomRObject() as CDialogMicrophone).Gate;
                    break;
            }

            // Gate values are copied once. Later changes to the gate are not picked up by these
            // properties.
            if (gate != null)
            {
                GateLocationID = gate.LocationID;
                GateMode = gate.GateMode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Public Properties

        public IWPropertyChannel Resource { get; private set; }

        public bool Included
        {
            get { return _included; }
            set
            {
                // No equality check, so every set raises the Included notification, even when the
                // value is unchanged.
                _included = value;
                RaisePropertyChanged("Included");
            }
        }

        /// <summary>
        /// Not cached, so each read returns the resource's current name.
        /// </summary>
        public string Name { get { return Resource.Name; } }

        public byte GateMode { get; private set; }

        public CLocationID GateLocationID { get; private set; }

        #endregion
    }


}
