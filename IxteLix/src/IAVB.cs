#region USING DIRECTIVES

using System;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// A class showing the elements that comprise the AVB structure.
    /// </summary>
    public interface IAVB : IChannel
    {
        #region FIELDS
        #endregion // FIELDS

        #region PROPERTIES

        /// <summary>
        /// SerialNumber
        /// </summary>
        string SerialNumber
        {
            // IAVB also inherits IChannel, so an implementing class must provide those members as
            // well.
            get;
            set;
        }

        /// <summary>
        /// MacAddress
        /// </summary>
        string MacAddress
        {
            get;
            set;
        }

        /// <summary>
        /// NumberOfTalkers
        /// </summary>
        byte NumberTalkers
        {
            // NumberTalkers and NumberListeners are separate byte counts. Nothing in the interface
            // ties them to the lengths of the Talkers and Listeners arrays.
            get;
            set;
        }

        /// <summary>
        /// NumberOfListeners
        /// </summary>
        byte NumberListeners
        {
            get;
            set;
        }

        /// <summary>
        /// Linked
        /// </summary>
        byte Linked
        {
            get;
            set;
        }

        /// <summary>
        /// BlackfinVersion
        /// </summary>
        CVersion BlackfinVersion
        {
            get;
            set;
        }

        /// <summary>
        /// FpgaVersion
        /// </summary>
        CVersion FpgaVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Version
        /// </summary>
        CVersion Version
        {
            get;
            set;
        }

        /// <summary>
        /// XMOSVersion
        /// </summary>
        CVersion XMOSVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Listeners
        /// </summary>
        CAVBStream[] Listeners
        {
            // Listeners and Talkers are typed as the concrete CAVBStream class, not as IAVBStream.
            get;
            set;
        }

        /// <summary>
        /// Talkers
        /// </summary>
        CAVBStream[] Talkers
        {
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
        /// <param name="payload">C1Packet payload structure</param>
        /// <returns>True if successful</returns>
        bool GetPayloadData(out C1Packet.SPayload payload);

        /// <summary>
        /// Sets the relevant data members this class with the data in the specified payload.
        /// </summary>
        /// <param name="payload">Payload structure to parse</param>
        /// <param name="isCopy">If set will not copy ID and parameter ID</param>
        /// <param name="sendNotifications">Will suppress change notifications when false</param>
        /// <returns>True if data extracted successfully</returns>
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        /// <summary>
        /// Copies class object values into this class
        /// </summary>
        /// <param name="avb">new value</param>
        void SetValues(CAVB avb);
		#endregion // METHODS
    }
}
