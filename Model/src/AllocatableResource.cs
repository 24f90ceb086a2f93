/*
 * Describes a resource that can be allocated, identified by its allocation type and hardware
 * address string, with room, device and camera details attached. Instances are built from raw
 * values or copied from another instance. Update later refreshes only the room, room-resource and
 * PLink IDs, while the fields set only in the constructors stay fixed. Equality looks only at
 * allocation type and hardware address, so two resources in different rooms or devices still count
 * as equal.
 */
using Model.Interfaces;
using RmrProtocol_V10;

namespace Model
{
    public class AllocatableResource : IAllocatableResource
    {
        /// <summary>
        /// Copies only the constructor-set values, so IsAllocated and the three camera properties
        /// start at their defaults in the copy rather than matching the source.
        /// </summary>
        public AllocatableResource(AllocatableResource allocatableResource)
        {
            AllocationType = allocatableResource.AllocationType;
            PhysRoomID = allocatableResource.PhysRoomID;
            RoomResourceID = allocatableResource.RoomResourceID;
            IndexInDevice = allocatableResource.IndexInDevice;
            IDofDevice = allocatableResource.IDofDevice;
            HardwareAddressString = allocatableResource.HardwareAddressString;
            PLinkDevID = allocatableResource.PLinkDevID;
        }
        public AllocatableResource(EAllocationType allocationType, uint physRoomID, uint roomResourceID, int indexInDevice, uint IDofDevice, string hardwareAddressString, uint plinkDevID = 0)
        {
            AllocationType = allocationType;
            PhysRoomID = physRoomID;
            RoomResourceID = roomResourceID;
            IndexInDevice = indexInDevice;
            this.IDofDevice = IDofDevice;
            HardwareAddressString = hardwareAddressString;
            PLinkDevID = plinkDevID;
        }
        
        /// <summary>
        /// Virtual so subclasses can refresh more fields. Allocation type, index, device ID and
        /// hardware address are left as they were, which keeps Equals and GetHashCode stable across
        /// updates.
        /// </summary>
        public virtual void Update(AllocatableResource allocatableResource)
        {
            this.PhysRoomID = allocatableResource.PhysRoomID;
            this.RoomResourceID = allocatableResource.RoomResourceID;
            this.PLinkDevID = allocatableResource.PLinkDevID;
        }

        public EAllocationType AllocationType { get; private set; }
        public uint PhysRoomID { get; private set; }
        public uint RoomResourceID { get; private set; }
        public int IndexInDevice { get; private set; }
        public uint IDofDevice { get; private set; }
        public string HardwareAddressString { get; private set; }
        public bool IsAllocated { get; set; }
        public uint PLinkDevID { get; private set; }
        public uint CameraDeviceID { get; set; }
        public uint CameraGatingGroupID { get; set; }
        public bool IsClearOneCamera { get; set; }

        public override bool Equals(object obj)
        {
            // Any argument that is not an AllocatableResource, including null, falls back to the
            // reference equality of object.Equals.
            if (!(obj is AllocatableResource allocatableResource))
            {
                return base.Equals(obj);
            }

            // Example: two resources of the same type whose hardware address strings are both "A"
            // are equal even when their PhysRoomID values differ, because string == compares by
            // value.
            if (AllocationType == allocatableResource.AllocationType &&
                HardwareAddressString == allocatableResource.HardwareAddressString)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hashes the allocation type, which Equals compares and which never changes, so resources
        /// that Equals calls equal share a hash bucket and hashed collections treat them as one.
        /// </summary>
        public override int GetHashCode()
        {
            return AllocationType.GetHashCode();
        }
    }
}
