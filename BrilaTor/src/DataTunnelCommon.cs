using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using CalsaFen;
using RmrProtocol_V10;
using Slf;

namespace BrilaTor
{
  public class DataTunnelCommon
  {
    #region Delegates
    public delegate void DataReceivedDelegate(string connectionString, C1LocatorCommon.EDeviceType devType, EStatusValue status, EDataType dataType, byte[] data);
    public delegate void DataReceivedDelegate_S(string connectionString, C1LocatorCommon.EDeviceType devType, EStatusValue status, EDataType dataType, C1Packet.SPacket packet);
		public delegate void IHaveIRCommandInterfaceDelegate(string connectionString, C1LocatorCommon.EDeviceType devType, EStatusValue status, EDataType dataType, IRCommand command);
    public delegate void DisconnectedDelegate(string message);
    #endregion

    #region Enumerations
    public enum EStatusValue : byte
    {
      Success,
      ConnectionPending,
      ConnectionFailure,
      DeviceNotFound,
      MessagePending,
      DeviceLoginFailed,
      DataReceiveFailed,
      DeviceDisconnected,
      DataSendFailed,
      UnsolicitedMessage,
      InvalidUserPass,
      // EPADeviceHandler and GRHandler: their names for these statuses (a message handed
      // on to be sent is pending), and the statuses of their own
      Ok = Success,
      SUCCESS = Success,
      Successful = Success,
      Pending = MessagePending,
      Processing = MessagePending,
      NOT_INITIALIZED = MessagePending,
      QUEUED_MSG = MessagePending,
      Failure = 11,
      Failed = Failure,
      NotOk = Failure,
      ERROR = Failure,
      UNKNOWNERROR = 12,
      TIMEOUT = 13,
      Timeout = TIMEOUT,
      NoDataTunnelAvailable = 14,
      NoConnection = 15,
      Double = 16,
      // HDLCommMgr and TNCommMgr: their names for these statuses (a started connect is
      // pending, as the handler returns it), and the statuses of their own
      CONNECT_REQUESTED = MessagePending,
      Connected = MessagePending,
      SUCCESS_ASYNCH = MessagePending,
      CONNECT_IN_PROGRESS = ConnectionPending,
      CONNECT_SUCCESSFUL = Success,
      CONNECT_UNSUCCESSFUL = ConnectionFailure,
      UnReachable = ConnectionFailure,
      FAILURE = Failure,
      TIMEOUT_ERROR = TIMEOUT,
      NONE = 17,
      ParameterError = 18,
      DEVICE_BUSY = 19,
      Success_ResidueData = 20
    };
    public enum EDataType : byte
    {
      Command,
      Connection,
      Firmware,
      Meter,
      Status,
      Rceproto,
      // HandlerUtils: the kinds its meter managers send meter commands as.
      TCPClient,
      Response,
      // EPADeviceHandler and GRHandler: their names for these kinds, and the kinds of
      // their own, which go to a unit on its command channel
      COMMAND = Command,
      Reply = Response,
      CDT = 8,
      NoDictionary = 9,
      UNDEFINED = 10,
      All = 11,
      TesiraText = 12,
      // HDLCommMgr and TNCommMgr: their names for the command channel, and for the
      // channel the disconnect goes on
      TCP = Command,
      UDP = 13,
      EmphaticStr = UDP
    };
    public const UInt32 MaxZeroDataCount = 100;
    #endregion

    #region Constructor / Destructor
    ~DataTunnelCommon()
    {
    }
    #endregion

    public interface IHaveIRCommandReceive
		{
			event IHaveIRCommandInterfaceDelegate IRCommandReceive;
		}

		// use this interface to send an ir command to the device associated with the connectionString
		public interface IHaveIRCommandSend
		{
			EStatusValue SendIRCommandToDevice(string connectionString, EDataType dataType, IRCommand command);
		}

    #region Methods: Public
    public static List<IPAddress> GetNetworkCards()
    {
        List<IPAddress> ipList = new List<IPAddress>();

        //  Get the current network card addresses.
        //  Obtain a reference to all network interface cards on the machine.
        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface adapter in adapters)
        {
            //  Obtain a reference to the interface's IP configuration information.
            IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

            int nAddressCount = adapterProperties.UnicastAddresses.Count;
            for (int i = 0; i < nAddressCount; i++)
            {
                IPAddress ip = adapterProperties.UnicastAddresses[i].Address;
                if (ip.AddressFamily == AddressFamily.InterNetwork && CanAddAddress(ip))
                {
                    ipList.Add(ip);
                }
            }
        }
        return ipList;
    }
    public static List<UnicastIPAddressInformation> GetNetworkCardsExt()
    {
        List<UnicastIPAddressInformation> ipList = new List<UnicastIPAddressInformation>();

        //  Get the current network card addresses.
        //  Obtain a reference to all network interface cards on the machine.
        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface adapter in adapters)
        {
            //  Obtain a reference to the interface's IP configuration information.
            IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

            int nAddressCount = adapterProperties.UnicastAddresses.Count;
            for (int i = 0; i < nAddressCount; i++)
            {
                IPAddress ip = adapterProperties.UnicastAddresses[i].Address;
                if (CanAddAddress(ip) && ip.AddressFamily == AddressFamily.InterNetwork && adapter.OperationalStatus == OperationalStatus.Up)
                {
                    ipList.Add(adapterProperties.UnicastAddresses[i]);
                }
            }
        }
        return ipList;
    }
    static bool CanAddAddress(IPAddress add)
    {
        bool can = true;
        if (add.ToString() == "127.0.0.1")
        {
            can = false;
        }
        return can;
    }
    #endregion
  }
}
