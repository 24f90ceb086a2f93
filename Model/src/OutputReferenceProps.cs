using System.Collections.Specialized;
using Common.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers;

namespace Model
{
    /// <summary>
    /// An output reference's microphone references as a configuration keeps them: the wrapper of
    /// the room wrappers, which also tells its configuration of each reference added or removed.
    /// </summary>
    public class OutputReferenceProps : WOutputReferenceProps
    {
        public delegate void OutRefCrosspointRequestDelegate(OutputReferenceProps wOutputReference, OutRefCrosspoint outRefCrosspoint, bool isAdd);

        public delegate void OutRefMicrophoneRefChangedDelegate(OutputReferenceProps outputReference, uint logicalCompMicID, bool isAdd);

        public event OutRefCrosspointRequestDelegate OutRefCrosspointRequest;

        public event OutRefMicrophoneRefChangedDelegate OutRefMicrophoneRefChangedEvent;

        public OutputReferenceProps(COutputRefProps cOutputRefProps, ICommandConsumer commandConsumer = null)
            : base(cOutputRefProps, commandConsumer)
        {
            MicRefList.CollectionChanged += MicRefList_CollectionChanged;
        }

        public OutputReferenceProps(COutputRefCustomProps cOutputRefCustomProps, ICommandConsumer commandConsumer = null)
            : base(cOutputRefCustomProps, commandConsumer)
        {
            MicRefList.CollectionChanged += MicRefList_CollectionChanged;
        }

        private void MicRefList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OutRefCrosspoint crosspoint in e.NewItems)
                {
                    OutRefCrosspointRequest?.Invoke(this, crosspoint, true);
                    OutRefMicrophoneRefChangedEvent?.Invoke(this, crosspoint.InputID, true);
                }
            }
            if (e.OldItems != null)
            {
                foreach (OutRefCrosspoint crosspoint in e.OldItems)
                {
                    OutRefCrosspointRequest?.Invoke(this, crosspoint, false);
                    OutRefMicrophoneRefChangedEvent?.Invoke(this, crosspoint.InputID, false);
                }
            }
        }
    }
}
