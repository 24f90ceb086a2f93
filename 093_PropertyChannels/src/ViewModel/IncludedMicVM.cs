using ModelDialogs;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class IncludedMicVM : ViewModelBase
    {
        private bool _included;

        public IncludedMicVM(IWPropertyChannel resource)
        {
            Resource = resource;

            CGate gate = null;

            // RoutableType must match the runtime type, otherwise the as cast yields null and
            // reading Gate throws.
            switch(Resource.RoutableType)
            {
                case ERoutableType.CMicrophone:
                        gate = (Resource as CMicrophone).Gate;
                    break;
                case ERoutableType.CBeamFormingMicrophone:
                    gate = (Resource as CBeamFormingMicrophone).Gate;
                    break;
                case ERoutableType.CCTBeamFormingMicrophone:
                    gate = (Resource as CCTBeamFormingMicrophone).Gate;
                    break;
                case ERoutableType.CCT2BeamFormingMicrophone:
                    gate = (Resource as CCT2BeamFormingMicrophone).Gate;
                    break;
                case ERoutableType.CStandardMicrophone:
                    gate = (Resource as CStandardMicrophone).Gate;
                    break;
                case ERoutableType.CVoiceLift:
                    gate = (Resource as CVoiceLift).Gate;
                    break;
                case ERoutableType.CDialogMicrophone:
                    gate = (Resource as CDialogMicrophone).Gate;
                    break;
            }

            // Types not listed above, or a mic without a gate, leave GateMode at 0 and
            // GateLocationID null.
            if (gate != null)
            {
                // Gate values are a snapshot from construction; later gate changes are not picked
                // up.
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
                _included = value;
                RaisePropertyChanged("Included");
            }
        }

        /// <summary>
        /// Read through to the resource on every access, unlike the cached gate values.
        /// </summary>
        public string Name { get { return Resource.ChannelName; } }

        public byte GateMode { get; private set; }

        public CLocationID GateLocationID { get; private set; }

        #endregion
    }


}
