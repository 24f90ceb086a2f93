#region USING DIRECTIVES

using System;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// The AudioPresenceCmd class holds the related data.
    /// </summary>
    public interface IAudioPresenceCmd
    { 
        #region FIELDS

        #endregion // FIELDS

        #region CONSTRUCTORS

        #endregion // CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// AudioPresence
        /// </summary>
        CAudioPresence[] AudioPresence
        {
            // This interface exchanges whole packets through GetPacketData and SetPacketData, not
            // payloads, and this array is the only data it declares. Its length is not fixed here.
            get;
            set;
        }

        #endregion // PROPERTIES

		#region METHODS

        /// <summary>
        /// Determines whether the object is considered valid.
        /// </summary>
        /// <returns>True if the object is valid.</returns>
        bool IsValid();
        /// <summary>
        /// Resets all properties to default values
        /// </summary>
        void SetDefaultValues();

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="other">Object to compare</param>
        /// <returns>true if object are the same</returns>
        bool Equals(object other);
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>32-bit signed integer hash code.</returns>
        int GetHashCode();

        /// <summary>
        /// Gets all the property data and copies it into the payload structure.
        /// </summary>
        /// <returns>A C1Packet payload structure when successful</returns>
        C1Packet.SPacket GetPacketData();

        /// <summary>
        /// Sets the relevant data members this class with the data in the specified payload.
        /// </summary>
        /// <param name="packet">Packet structure to parse</param>
        /// <returns>True if data extracted successfully</returns>
        bool SetPacketData(C1Packet.SPacket packet);

        /// <summary>
        /// Copies class object values into this class
        /// </summary>
        /// <param name="audiopresencecmd">new value</param>
        void SetValues(CAudioPresenceCmd audiopresencecmd);

		#endregion // METHODS
    }
}
