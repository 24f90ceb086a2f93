/*
 * Declares the contract for stack-wide settings: name, credentials, network time servers, time
 * zone, daylight savings and a nested CSMTP object, with payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;
using System;

namespace IxteLix
{
    public partial interface IStackSettings
    {
        uint ID { get; set; }
        string Password { get; set; }
        bool UseNetworkTime { get; set; }
        bool UseDaylightSavings { get; set; }
        string NTP_Server1 { get; set; }
        string NTP_Server2 { get; set; }
        string TimeZone { get; set; }
        string StackName { get; set; }
        string UserName { get; set; }
        CLocationID LocationID { get; set; }
        CSMTP SMTP { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        /// <summary>
        /// When this is called through an IStackSettings reference, omitted arguments take the
        /// defaults written here, false and true, whatever defaults the implementing class
        /// declares.
        /// </summary>
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CStackSettings stacksettings);
    }
}
