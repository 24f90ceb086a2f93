/*
 * A resource's allocation type, room-resource and device IDs, index in its device, hardware
 * address string, and settable allocation flag.
 */
using System;
using RmrProtocol_V10;

namespace Model.Interfaces
{
    public interface IAllocatableResource
    {
        EAllocationType AllocationType { get; }
        UInt32 RoomResourceID { get; }
        int IndexInDevice { get; }
        UInt32 IDofDevice { get; }

        string HardwareAddressString { get; }

        bool IsAllocated {get; set;}
    }
}
