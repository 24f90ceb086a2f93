#region USING DIRECTIVES

using System;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// AutomaticGainControl
    /// </summary>
    public interface IAutomaticGainControl
    {
        #region FIELDS

        #endregion // FIELDS

        #region CONSTRUCTORS

        #endregion // CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// GainThreshold
        /// </summary>
        decimal Threshold
        {
            // Threshold, Target and Gain are decimal, so any scaling to a fixed-size wire value is
            // left to the implementing class.
            get;
            set;
        }

        /// <summary>
        /// TargetLevel
        /// </summary>
        decimal Target
        {
            get;
            set;
        }

        /// <summary>
        /// Attack
        /// </summary>
        ushort Attack
        {
            // Attack is a ushort, limited to 0..65535 by its type alone.
            get;
            set;
        }

        /// <summary>
        /// IDNumber
        /// </summary>
        uint ID
        {
            get;
            set;
        }

        /// <summary>
        /// Enable
        /// </summary>
        byte Enable
        {
            get;
            set;
        }

        /// <summary>
        /// Gain
        /// </summary>
        decimal Gain
        {
            get;
            set;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        CLocationID LocationID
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
        /// <param name="automaticgaincontrol">new value</param>
        void SetValues(CAutomaticGainControl automaticgaincontrol);
		#endregion // METHODS
    }
}
