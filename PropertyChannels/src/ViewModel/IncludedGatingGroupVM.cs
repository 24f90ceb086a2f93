/*
 * Wraps a gating group resource for binding, pairing it with a display name and an Included flag.
 * The location, maximum microphone count and NOM values are copied from the underlying protocol
 * object once, at construction.
 */
using Model;
using RmrProtocol_V10;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    public class IncludedGatingGroupVM : ViewModelBase
    {
        private bool _included;

        public IncludedGatingGroupVM(
            GatingGroupProps resource,
            string name)
        {
            Resource = resource;

            Name = name;

            // cache the properties to help with performance
            CGatingGroupProps c = Resource.GetRmrObject();
            LocationID = c.LocationID;
            MaxMics = c.MaxMics;
            NOM = c.NOM;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public GatingGroupProps Resource { get; private set; }

        public bool Included
        {
            get { return _included; }
            set
            {
                // Assigns and raises the Included notification on every set, even when the value
                // is unchanged.
                _included = value;
                RaisePropertyChanged("Included");
            }
        }

        public string Name { get; private set; }

        public CLocationID LocationID { get; private set; }

        public bool NOM { get; private set; }
        public byte MaxMics { get; private set; }
    }
}
