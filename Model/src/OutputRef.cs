using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// An output reference of a room: the reference signal an output offers its microphones' echo
    /// cancellers, standard (one per output) or custom. It converts to and from COutputRef.
    /// </summary>
    public class OutputRef
    {
        public OutputRef(uint id, uint outputPhysCompID, uint outputLogicalCompID, string name, EOutputRefType outputRefType,
            uint IDofDevice, uint pLinkDevID, DeviceInfo.ProductID productID, int customRefIndex, uint outputRefCustomTrackerID)
        {
            ID = id;
            OutputPhysCompID = outputPhysCompID;
            OutputLogicalCompID = outputLogicalCompID;
            Name = name;
            OutputRefType = outputRefType;
            this.IDofDevice = IDofDevice;
            PLinkDevID = pLinkDevID;
            ProductID = productID;
            CustomRefIndex = customRefIndex;
            OutputRefCustomTrackerID = outputRefCustomTrackerID;
        }

        public OutputRef(COutputRef cOutputRef)
            : this(cOutputRef.ID, cOutputRef.OutputPhysCompID, cOutputRef.OutputLogicalCompID, cOutputRef.Name,
                  (EOutputRefType)cOutputRef.OutputRefType, cOutputRef.IDofDevice, cOutputRef.PLinkDevID,
                  (DeviceInfo.ProductID)cOutputRef.ProductID, cOutputRef.CustomRefIndex, cOutputRef.OutputRefCustomTrackerID)
        {
        }

        public uint ID { get; }

        public uint OutputPhysCompID { get; }

        public uint OutputLogicalCompID { get; set; }

        public string Name { get; set; }

        public EOutputRefType OutputRefType { get; }

        public uint IDofDevice { get; set; }

        public uint PLinkDevID { get; set; }

        public DeviceInfo.ProductID ProductID { get; set; }

        public int CustomRefIndex { get; set; }

        public uint OutputRefCustomTrackerID { get; set; }

        /// <summary>
        /// Takes another reference's name and index, as a synchronized output does.
        /// </summary>
        public void SyncOutputRef(OutputRef source)
        {
            Name = source.Name;
            CustomRefIndex = source.CustomRefIndex;
        }

        internal COutputRef GetRmrObject()
        {
            return new COutputRef
            {
                ID = ID,
                Name = Name ?? string.Empty,
                OutputPhysCompID = OutputPhysCompID,
                OutputLogicalCompID = OutputLogicalCompID,
                OutputRefType = (ushort)OutputRefType,
                IDofDevice = IDofDevice,
                PLinkDevID = PLinkDevID,
                ProductID = (ushort)ProductID,
                CustomRefIndex = CustomRefIndex,
                OutputRefCustomTrackerID = OutputRefCustomTrackerID,
            };
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
