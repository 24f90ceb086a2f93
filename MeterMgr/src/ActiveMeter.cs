using System;
using RmrProtocol_V10;

namespace MeterMgr {
    // This class is used by the meter manager to keep track of meters that are currently connected.
    // Many meters are interested in changes to a given meter, but it uses RS485 communications for all meters.
    // Since many meters can be connected to one communication channel (i.e. all TVs in a hotel room), it
    // is not desirable to have communication requests for each meter.
    // A single active meter will exist for each type of meter in the given location.
    // All valid meters are instantiated in the meter manager.  Those meters that are actively requested by
    // a physical meter will be added to this list, with a reference count.  As each additional request for
    // the same meter type is requested, the refernce count increases.
    // Once the meter is removed (i.e. ducking off the network), the refcount decreases.
    // When the refcount gets to zero, the meter manager will remove the entry as it is no longer desired.
    public class ActiveMeter {
        /// <summary>
        /// Location and meter type together identify the entry and are fixed after construction.
        /// </summary>
        CLocationID _locationID;
        byte _meterType;
        int _referenceCount;
        
        /// <summary>
        /// Create a new active meter item.
        /// </summary>
        /// <param name="locationID">Location meter is in</param>
        /// <param name="meterType">Type of meter</param>
        public ActiveMeter(CLocationID locationID, byte meterType) {
            _locationID = locationID;
            _meterType = meterType;
            // Construction counts as the first request, so a new entry starts at one and never at
            // zero.
            _referenceCount = 1;
        }

        public CLocationID LocationID { get { return _locationID; } }
        public byte MeterType { get { return _meterType; } }
        public int ReferenceCount { get { return _referenceCount; } }

        /// <summary>
        /// Call once for each further request for the same meter type at this location.
        /// </summary>
        public void AddMeter() { _referenceCount++; }
        /// <summary>
        /// Decreases the reference count of this meter.
        /// </summary>
        /// <returns>The reference count after the decrement</returns>
        public int RemoveMeter() { return --_referenceCount; }
    }
}
