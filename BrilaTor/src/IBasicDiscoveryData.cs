/*
 * Describes a discovered device's identity and contact details as settable properties, which the
 * tunnel connect and disconnect overloads can accept.
 */
using System;
using static RmrProtocol_V10.Constants;

namespace BrilaTor
{
   public interface IBasicDiscoveryData
   {
       string SerialNumber { get; set; }

       string IPAddress { get; set; }

       string DeviceName { get; set; }

       UInt16 DeviceFamily { get; set; }

       EDataType DeviceType { get; set; }

       string Version { get; set; }

       UInt16 AuthenticationPort { get; set; }
   }
}
