/*
 * Holds one VoIP connection's stack ports, user domain, registrar, outbound proxy and transport
 * settings as a change-notifying model object. It can be built from plain values, from an XML
 * element's attributes, or from a CVoipConnection protocol object. GetRmrObject turns it back into
 * a fresh CVoipConnection. Each settable property writes its backing field and then calls
 * OnPropertyChanged, while ID is fixed at construction.
 */
using Common;
using RmrProtocol_V10;
using System;
using System.Xml.Linq;

namespace Model
{
    /// <summary>
    /// Derives from ModelNotifyChanged, whose OnPropertyChanged every public setter calls after
    /// storing the new value; no setter compares old and new values first.
    /// </summary>
    public class VoipConnection : ModelNotifyChanged
    {
        private uint _StackTcpPort;
        private uint _StackUdpPort;
        private string _UserDomain;
        private string _RegistarAddress;
        private uint _RegistarPort;
        private string _OutboundProxyAddress;
        private uint _OutboundProxyPort;
        /// <summary>
        /// Kept as uint in the model but narrowed to a byte by GetRmrObject.
        /// </summary>
        private uint _TransportType;
        private bool _ObpEnable;

        /// <summary>
        /// Stores the arguments as given, with no range or null checks, and raises no change
        /// notifications.
        /// </summary>
        public VoipConnection(uint id, uint stackTcpPort, uint stackUdpPort, string userDomain, string registarAddress, uint registarPort, string outboundProxyAddress, uint outboundProxyPort, uint transportType, bool obpEnable)
        {
            ID = id;
            _StackTcpPort = stackTcpPort;
            _StackUdpPort = stackUdpPort;
            _UserDomain = userDomain;
            _RegistarAddress = registarAddress;
            _RegistarPort = registarPort;
            _OutboundProxyAddress = outboundProxyAddress;
            _OutboundProxyPort = outboundProxyPort;
            _TransportType = transportType;
            _ObpEnable = obpEnable;
        }

        /// <summary>
        /// Reads each value from an attribute of the element through LINQ to XML explicit
        /// conversions. A missing ID, port, TransportType or ObpEnable attribute throws, and
        /// unparsable text throws FormatException, while a missing string attribute just leaves
        /// that field null.
        /// </summary>
        public VoipConnection(XElement gatingGroupElement)
        {
            ID = (UInt32)gatingGroupElement.Attribute("ID");
            _StackTcpPort = (UInt32)gatingGroupElement.Attribute("StackTcpPort");
            _StackUdpPort = (UInt32)gatingGroupElement.Attribute("StackUdpPort");
            _UserDomain = (String)gatingGroupElement.Attribute("UserDomain");
            _RegistarAddress = (String)gatingGroupElement.Attribute("RegistarAddress");
            _RegistarPort = (UInt32)gatingGroupElement.Attribute("RegistarPort");
            _OutboundProxyAddress = (String)gatingGroupElement.Attribute("OutboundProxyAddress");
            _OutboundProxyPort = (UInt32)gatingGroupElement.Attribute("OutboundProxyPort");
            _TransportType = (UInt32)gatingGroupElement.Attribute("TransportType");
            _ObpEnable = (Boolean)gatingGroupElement.Attribute("ObpEnable");
        }

        /// <summary>
        /// Copies the same fields that GetRmrObject writes back, so the two are each other's
        /// reverse.
        /// </summary>
        public VoipConnection(CVoipConnection rmr)
        {
            ID = rmr.ID;
            _StackTcpPort = rmr.StackTcpPort;
            _StackUdpPort = rmr.StackUdpPort;
            _UserDomain = rmr.UserDomain;
            _RegistarAddress = rmr.RegistarAddress;
            _RegistarPort = rmr.RegistarPort;
            _OutboundProxyAddress = rmr.OutboundProxyAddress;
            _OutboundProxyPort = rmr.OutboundProxyPort;
            _TransportType = rmr.TransportType;
            _ObpEnable = rmr.ObpEnable;
        }
        /// <summary>
        /// Set only in the constructors; there is no setter, so it never raises a change
        /// notification.
        /// </summary>
        public uint ID { get; }
        /// <summary>
        /// Gets or sets StackTcpPort
        /// </summary>
        public uint StackTcpPort { get { return _StackTcpPort; } set { _StackTcpPort = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets StackUdpPort
        /// </summary>
        public uint StackUdpPort { get { return _StackUdpPort; } set { _StackUdpPort = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets UserDomain
        /// </summary>
        public string UserDomain { get { return _UserDomain; } set { _UserDomain = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets RegistarAddress
        /// </summary>
        public string RegistarAddress { get { return _RegistarAddress; } set { _RegistarAddress = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets RegistarPort
        /// </summary>
        public uint RegistarPort { get { return _RegistarPort; } set { _RegistarPort = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets OutboundProxyAddress
        /// </summary>
        public string OutboundProxyAddress { get { return _OutboundProxyAddress; } set { _OutboundProxyAddress = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets OutboundProxyPort
        /// </summary>
        public uint OutboundProxyPort { get { return _OutboundProxyPort; } set { _OutboundProxyPort = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets TransportType
        /// </summary>
        public uint TransportType { get { return _TransportType; } set { _TransportType = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets ObpEnable
        /// </summary>
        public bool ObpEnable { get { return _ObpEnable; } set { _ObpEnable = value; OnPropertyChanged(); } }
        /// <summary>
        /// A new protocol object is built on every call from the backing fields. TransportType is
        /// cast to byte, which in the default unchecked context keeps only the low eight bits, so
        /// 257 would be sent as 1.
        /// </summary>
        internal CVoipConnection GetRmrObject()
        {
            return new CVoipConnection()
            {
                ID = ID,
                StackTcpPort = _StackTcpPort,
                StackUdpPort = _StackUdpPort,
                UserDomain = _UserDomain,
                RegistarAddress = _RegistarAddress,
                RegistarPort = _RegistarPort,
                OutboundProxyAddress = _OutboundProxyAddress,
                OutboundProxyPort = _OutboundProxyPort,
                TransportType = (byte) _TransportType,
                ObpEnable = _ObpEnable
            };
        }
    }
}
