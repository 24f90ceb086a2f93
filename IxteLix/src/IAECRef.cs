#region USING DIRECTIVES

using System;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// The AECRef class holds the data for an AEC reference.
    /// </summary>
    public interface IAECRef
    { 
        #region FIELDS
        
        #endregion // FIELDS

        #region CONSTRUCTORS

        #endregion // CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// IDNumber
        /// </summary>
        uint ID
        {
            // ID, LogicalComponentID and the two output IDs are plain uint values. The interface
            // fixes no range for them.
            get;
            set;
        }

        /// <summary>
        /// LogicalComponentID
        /// </summary>
        uint LogicalComponentID
        {
            get;
            set;
        }

        /// <summary>
        /// FirstOutputID
        /// </summary>
        uint FirstOutputID
        {
            get;
            set;
        }

        /// <summary>
        /// SecondOutputID
        /// </summary>
        uint SecondOutputID
        {
            get;
            set;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        CLocationID LocationID
        {
            // LocationID is a class type, so each implementation decides whether the setter shares
            // or copies the instance.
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
        /// <param name="aecref">new value</param>
        void SetValues(CAECRef aecref);

		#endregion // METHODS
    }
}
