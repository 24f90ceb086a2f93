#region USING DIRECTIVES

using System;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// A generic audio input.
    /// </summary>
    public interface IBasicMicrophone : IInput, IChannel
    {
        #region FIELDS

        #endregion // FIELDS

        #region PROPERTIES

        /// <summary>
        /// PhantomPowerEnable
        /// </summary>
        byte PhantomPowerEnable
        {
            // IBasicMicrophone combines IInput and IChannel, so an implementing class must provide
            // both sets of members in addition to these.
            get;
            set;
        }

        /// <summary>
        /// SpeechLevelEnable
        /// </summary>
        byte SpeechLevelEnable
        {
            get;
            set;
        }

        /// <summary>
        /// CoarseGain
        /// </summary>
        byte CoarseGain
        {
            get;
            set;
        }

        /// <summary>
        /// Filter
        /// </summary>
        CFilter[] Filter
        {
            // Filter is an array whose length the interface does not fix. Limiter, Gate and
            // NoiseCancellation are single class instances.
            get;
            set;
        }

        /// <summary>
        /// Limiter
        /// </summary>
        CLimiter Limiter
        {
            get;
            set;
        }

        /// <summary>
        /// Gate
        /// </summary>
        CGate Gate
        {
            get;
            set;
        }

        /// <summary>
        /// NoiseCancellation
        /// </summary>
        CNoiseCancellation NoiseCancellation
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
        /// <param name="basicmicrophone">new value</param>
        void SetValues(CBasicMicrophone basicmicrophone);

		#endregion // METHODS
    }
}
