using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The panel of a processing block (the channels FlowView's and BelveZa's flow views open as
    /// ProcBlockVM): its gain over the reference, a group or every selected block, as the fader's,
    /// and its meters and presence while it shows the reference.
    /// </summary>
    public class ProcBlockVM : PropertyBaseVM
    {
        private bool _remoteChange;

        public ProcBlockVM(IPropertyBase propertyBase, IWPropertyChannel reference,
                           EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                           EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false) :
            base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            Initialize();
        }

        public ProcBlockVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom,
                           Config config, IPropertyBase propertyBase, IWPropertyChannel reference,
                           EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                           EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false) :
            base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            Initialize();
        }

        private void Initialize()
        {
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (CProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.PropertyChanged += channel_PropertyChanged;

            _vChannel = new View.ProcBlock();
            ViewChannel.DataContext = this;
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            AdornedLocationElement = (_vChannel as View.ProcBlock).viewBox;
            EnableMeters(true);
        }

        protected override void Dispose(bool disposing)
        {
            EnableMeters(false);
            foreach (CProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.PropertyChanged -= channel_PropertyChanged;
            _channels.CollectionChanged -= _channels_CollectionChanged;
            base.Dispose(disposing);
        }

        protected override void ReferenceChanging()
        {
            EnableMeters(false);
        }

        protected override void ReferenceChanged()
        {
            EnableMeters(true);
        }

        private void EnableMeters(bool enable)
        {
            CProcBlock reference = Reference?.GetRoomRObject() as CProcBlock;
            if (AreMetersAvailable && reference != null)
            {
                reference.MetersEnable = enable;
                reference.AudioPresence.Enable = enable;
            }
        }

        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (CProcBlock channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged += channel_PropertyChanged;
            if (e.OldItems != null)
                foreach (CProcBlock channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged -= channel_PropertyChanged;
        }

        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainIndeterminate");
                    break;
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
            }
            _remoteChange = false;
        }

        private CProcBlock ReferenceBlock
        {
            get { return Reference?.GetRoomRObject() as CProcBlock; }
        }

        public decimal Gain
        {
            get { return ReferenceBlock.Gain; }
            set
            {
                if (_remoteChange)
                    return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    ReferenceBlock.Gain = value;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
                else if (IsAutoApply)
                {
                    foreach (CProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                        channel.Gain = value;
                }
                else
                {
                    ReferenceBlock.Gain = value;
                }
            }
        }

        public decimal Gain_Min
        {
            get { return ReferenceBlock.GainMin; }
        }

        public decimal Gain_Max
        {
            get { return ReferenceBlock.GainMax; }
        }

        public bool GainIndeterminate
        {
            get { return _channels.Select(p => (p.GetRoomRObject() as CProcBlock).Gain).Distinct().Count() > 1; }
        }
    }
}
