/*
 * Stamps one random numeric identifier into the device entries of a file container and serializes
 * it back in the same binary or zipped-XML form it arrived in. Clears the TFTP, CONFIG and
 * SOFTWARE directories on each device: it registers the expected delete operations first, then
 * sends a delete-file command built for the stack's protocol version, then arms a timeout for the
 * replies. Sends outgoing packets from a background thread that drains a queue guarded by
 * _sendlocker, honouring a pause flag and sleeping when the backlog is large. ClearSendQueue
 * empties that same queue under the same lock.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using BrilaTor;
using CalsaFen;
using HandlerUtils;
using RmrProtocol_V10;
using EPAT2RoomR = VelviRix.EPAT2RoomR;

namespace EPADeviceHandler
{
  public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel,
    IDataTunnelExtension, ISendCollectionOfLiveValues, IRequestExternalNamespace,
    ISerializeTranslation, IDisposable, IProgressProvider, DataTunnelCommon.IHaveIRCommandReceive,
    IDataTunnelDiscoveredDataExtention
  {
    /// <summary>
    /// Holds a connection string, device type, status, data type and command together as settable
    /// properties, with no logic of its own.
    /// </summary>
    public class Upstackdata
    {
      public Upstackdata(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType dType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, IRCommand command)
      {
        ConnectionString = connectionString;
        DevType = dType;
        Status = status;
        DataType = dataType;
        Command = command;
      }

      public string ConnectionString { get; set; }

      public C1LocatorCommon.EDeviceType DevType { get; set; }

      public DataTunnelCommon.EStatusValue Status { get; set; }

      public DataTunnelCommon.EDataType DataType { get; set; }

      public IRCommand Command { get; set; }
    }

    /// <summary>
    /// Returns null for null or zero-length input. Otherwise the kernel is rewritten by
    /// EmbedVirtualDIDInKernel, and the container is serialized again in the format of the input
    /// bytes.
    /// </summary>
    public byte[] EmbedVirtualDIDInFileContainer(byte[] data)
    {
      if (data != null && data.Length != 0)
      {
        CFileContainer fileContainer = Common.Helpers.SDFFileType.GetCFileContainerFromByteArray(data);
        fileContainer.Kernel = EmbedVirtualDIDInKernel(fileContainer.Kernel);

        // The format test runs on the original bytes, so binary input comes back as packet bytes
        // and any other input comes back as zipped XML.
        if (Common.Helpers.SDFFileType.IsBinaryFile(data))
        {
          var packet = fileContainer.GetPacketData();
          return C1Packet.PacketToByteArray(packet);
        }

        // GetTempFileName creates an empty file with a unique name. The name and the directory are
        // split apart because ObjectToZippedXml takes them as separate arguments, and the file is
        // read back and deleted once it has been written.
        string tempFilename = Path.GetTempFileName();
        C1Packet.ObjectToZippedXml(fileContainer, Path.GetFileName(tempFilename), Path.GetDirectoryName(tempFilename));
        var returnData = Common.Helpers.SDFFileType.ReadBinaryFile(tempFilename);
        File.Delete(tempFilename);
        return returnData;
      }

      return null;
    }

    /// <summary>
    /// Updates only one list: if TimpDevicePropObjs has entries, HuddleDeviceProps is left as it
    /// is. A null kernel, or a kernel where both lists are empty, is returned unchanged.
    /// </summary>
    private RmrProtocol_V10.CKernel EmbedVirtualDIDInKernel(RmrProtocol_V10.CKernel cKernel)
    {
      if (cKernel != null && cKernel.TimpDevicePropObjs.Length != 0)
      {
        // A single string is generated before the loop, so every entry in the list gets the same
        // VirtualDID rather than one per device.
        string randomString = RandomString(10);
        
        for (int i = 0; i < cKernel.TimpDevicePropObjs.Length; i++)
        {
          cKernel.TimpDevicePropObjs[i].VirtualDID = randomString;
        }
      }
      else if (cKernel != null && cKernel.HuddleDeviceProps.Length != 0)
      {
        string randomString = RandomString(10);
        
        for (int i = 0; i < cKernel.HuddleDeviceProps.Length; i++)
        {
          cKernel.HuddleDeviceProps[i].VirtualDID = randomString;
        }
      }

      return cKernel;
    }

    /// <summary>
    /// Returns HANDLER_CLEANDEVICE_ERR_01 as soon as any delete gets a status other than Success or
    /// Pending. In that case the later file types and devices are not sent, and no timeout is
    /// armed. ERR_OK only means every command was accepted or queued, not that the deletes have
    /// finished.
    /// </summary>
    private CmnHandlerReturnCode CleanDeviceDirectories(string connectionString)
    {
      // Tracking entries are added before any command is sent, so replies that arrive early find
      // their request already counted. For example, with 3 available devices this adds 9 requests,
      // 3 for each file type.
      foreach (EPAT2RoomR.EUploadDownloadFileTypes fileType in new EPAT2RoomR.EUploadDownloadFileTypes[] { EPAT2RoomR.EUploadDownloadFileTypes.TFTP, EPAT2RoomR.EUploadDownloadFileTypes.CONFIG, EPAT2RoomR.EUploadDownloadFileTypes.SOFTWARE })
      {
        for (int i = 0; i < StackContextUtils.GetDeviceAvailableCount(VTable); ++i)
        {
          _pushDataContext.DeleteTracking.AddOperationRequest(fileType);
        }
      }

      // For each device the order is fixed at TFTP, then CONFIG, then SOFTWARE. Each later delete
      // is sent only if the one before it returned Success or Pending.
      foreach (var device in VTable.VTableDevice)
      {
        var status = DataTunnelCommon.EStatusValue.Success;

        _logger.Debug("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] Send DeleteFile TFTP to " + device.Name);
        status = DeleteFiles(connectionString, EPAT2RoomR.EUploadDownloadFileTypes.TFTP, device.Name);
        switch (status)
        {
          case DataTunnelCommon.EStatusValue.Success:
          // Pending is accepted alongside Success because the delete only has to reach the server
          // here; completion is waited for later through the operational timeout.
          case DataTunnelCommon.EStatusValue.Pending:
            _logger.Debug("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] Send DeleteFile Config to " + device.Name);
            status = DeleteFiles(connectionString, EPAT2RoomR.EUploadDownloadFileTypes.CONFIG, device.Name);
            switch (status)
            {
              case DataTunnelCommon.EStatusValue.Success:
              case DataTunnelCommon.EStatusValue.Pending:
                _logger.Debug("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] Send DeleteFile Software to " + device.Name);
                status = DeleteFiles(connectionString, EPAT2RoomR.EUploadDownloadFileTypes.SOFTWARE, device.Name);
                switch (status)
                {
                  case DataTunnelCommon.EStatusValue.Success:
                  case DataTunnelCommon.EStatusValue.Pending:
                    break;
                  default:
                    _logger.Error("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles Software FAILED with error of {0}", status.ToString());
                    return CmnHandlerReturnCode.HANDLER_CLEANDEVICE_ERR_01;
                }
                break;
              default:
                _logger.Error("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles Config FAILED with error of {0}", status.ToString());
                return CmnHandlerReturnCode.HANDLER_CLEANDEVICE_ERR_01;
            }
            break;
          default:
            _logger.Error("[EPADeviceHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles TFTP FAILED with error of {0}", status.ToString());
            return CmnHandlerReturnCode.HANDLER_CLEANDEVICE_ERR_01;
        }
      }

      // when deleteFiles only sends command to server
      // wait till all deletes are done or timeout
      SetupOperationalTimeout(ToMilliseconds(_settings.DeleteFilesTimeout), DeleteFilesRequestTimeoutElapsed);

      // The timeout has been set up just before this point, so the caller gets control back while
      // the delete replies are still outstanding.
      return CmnHandlerReturnCode.HANDLER_CLEANDEVICE_ERR_OK;
    }

    /// <summary>
    /// Builds one DELFILE command and sends it over the conversion tunnel as CDT. The protocol
    /// namespace is chosen by StackEPAVersion.Major: 6 or higher, 5, 4, 3, exactly 2, and anything
    /// below 2 falls to V1. For example, Major 7 takes the first branch. A failing status is logged
    /// but still returned, so the caller decides whether to stop.
    /// </summary>
    private DataTunnelCommon.EStatusValue DeleteFiles(string connectionString, EPAT2RoomR.EUploadDownloadFileTypes filetype, string boxName)
    {
      string payload = string.Empty;
      byte[] data = null;

      if (_handlerContext.StackEPAVersion.Major >= 6)
      {
        SyneLia.CDELFILECmd cdelfilecmd = new SyneLia.CDELFILECmd();
        // Every branch fills the same fields. Each length field is read from the string just
        // assigned, so a length always matches its text: the box name length, and 0 for the empty
        // message and PV.
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        // Convert.ToDecimal on an enum value gives its underlying number, so the file type goes
        // out as a numeric code and not as its name.
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        // GetEPACommandPayload writes the encoded command into payload through the ref parameter,
        // and that payload becomes the PayloadData of the packet.
        cdelfilecmd.GetEPACommandPayload(ref payload);

        // From V3 upward the packet structure is built from a version-specific common object and
        // the current Kernel. The V1 and V2 structures are built with no constructor arguments.
        VelviRix.CommPacketStructure deletePacket = new VelviRix.CommPacketStructure(_EPATimpCommon6, Kernel)
        {
          CommandType = (uint)VelviRix.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)VelviRix.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }
      else if (_handlerContext.StackEPAVersion.Major >= 5)
      {
        ZenteZo.CDELFILECmd cdelfilecmd = new ZenteZo.CDELFILECmd();
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        cdelfilecmd.GetEPACommandPayload(ref payload);

        CyviVia.CommPacketStructure deletePacket = new CyviVia.CommPacketStructure(_EPATimpCommon5, Kernel)
        {
          CommandType = (uint)CyviVia.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)CyviVia.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }
      else if (_handlerContext.StackEPAVersion.Major >= 4)
      {
        ZalviVio.CDELFILECmd cdelfilecmd = new ZalviVio.CDELFILECmd();
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        cdelfilecmd.GetEPACommandPayload(ref payload);

        SellaTia.CommPacketStructure deletePacket = new SellaTia.CommPacketStructure(_EPATimpCommon4, Kernel)
        {
          CommandType = (uint)SellaTia.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)SellaTia.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }
      else if (_handlerContext.StackEPAVersion.Major >= 3)
      {
        EPATimpProtocol_V3.CDELFILECmd cdelfilecmd = new EPATimpProtocol_V3.CDELFILECmd();
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        cdelfilecmd.GetEPACommandPayload(ref payload);

        EPATimp2RoomR_V3.CommPacketStructure deletePacket = new EPATimp2RoomR_V3.CommPacketStructure(_EPATimpCommon3, Kernel)
        {
          CommandType = (uint)EPATimp2RoomR_V3.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)EPATimp2RoomR_V3.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }
      else if (_handlerContext.StackEPAVersion.Major == 2)
      {
        EPATimpProtocol_V2.CDELFILECmd cdelfilecmd = new EPATimpProtocol_V2.CDELFILECmd();
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        cdelfilecmd.GetEPACommandPayload(ref payload);

        BraveRex.CommPacketStructure deletePacket = new BraveRex.CommPacketStructure()
        {
          CommandType = (uint)BraveRex.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)BraveRex.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }
      else
      {
        EPATimpProtocol_V1.CDELFILECmd cdelfilecmd = new EPATimpProtocol_V1.CDELFILECmd();
        cdelfilecmd.DELFILE.DELFILE_BXN = boxName;
        cdelfilecmd.DELFILE.DELFILE_BXNL = cdelfilecmd.DELFILE.DELFILE_BXN.Length;
        cdelfilecmd.DELFILE.DELFILE_FT = Convert.ToDecimal(filetype);
        cdelfilecmd.DELFILE.DELFILE_MSG = String.Empty;
        cdelfilecmd.DELFILE.DELFILE_MSGL = cdelfilecmd.DELFILE.DELFILE_MSG.Length;
        cdelfilecmd.DELFILE.DELFILE_PV = string.Empty;
        cdelfilecmd.DELFILE.DELFILE_PVL = cdelfilecmd.DELFILE.DELFILE_PV.Length;
        cdelfilecmd.GetEPACommandPayload(ref payload);

        EPATimp2RoomR_V1.CommPacketStructure deletePacket = new EPATimp2RoomR_V1.CommPacketStructure()
        {
          CommandType = (uint)EPATimp2RoomR_V1.EPAT2RoomR.EPATCommand.CMD_DELFILE,
          PacketType = (uint)EPATimp2RoomR_V1.EPAT2RoomR.EPacketType.CMD,
          PayloadData = payload,
        };

        data = deletePacket.GetDataStream();
      }

      // The same connection string is used as the tunnel target for every file type and device,
      // whatever box name is inside the payload.
      var status = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.CDT, data);
    
      switch (status)
      {
        case DataTunnelCommon.EStatusValue.Success:
        case DataTunnelCommon.EStatusValue.Pending:
          break;
        default:
          _logger.Error("[EPADeviceHandler] FAILED to send Delete command to {0} with error of {1}", connectionString, status.ToString());
          break;
      }

      return status;
    }

    /// <summary>
    /// Seeds System.Random from 4 bytes taken from the cryptographic provider. Masking the first
    /// byte with 0x7f clears the sign bit, so the seed stays between 0 and int.MaxValue. For
    /// example, the bytes FF 00 00 01 give 0x7F000001.
    /// </summary>
    private static Random CreateRandom()
    {
      var rng = new RNGCryptoServiceProvider();
      var buffer = new byte[4];
      rng.GetBytes(buffer);
      var plubik = (buffer[0] & 0x7f) << 24 | buffer[1] << 16 | buffer[2] << 8 | buffer[3];
      return new Random(plubik);
    }

    /// <summary>
    /// Builds a string of decimal digits of the requested length. random.Next(9) returns 0 to 8, so
    /// the digit 9 never appears. A length of 10 gives 10 characters, and a length of 0 gives an
    /// empty string.
    /// </summary>
    private string RandomString(int stringLength)
    {
      // A new seeded Random is made on each call, so two calls close together do not repeat each
      // other the way two time-seeded instances could.
      Random random = CreateRandom();
      System.Text.StringBuilder builder = new System.Text.StringBuilder();
      for (int i = 0; i < stringLength; i++)
      {
        builder.AppendFormat("{0}", random.Next(9));
      }
      return builder.ToString();
    }

    #region Threading

    /// <summary>
    /// Starts a new thread only when none exists or the previous one has ended, so calling this
    /// again while the thread is running does nothing. A failure to start is logged and not
    /// rethrown.
    /// </summary>
    private void StartSendThread()
    {
      if (_sendThread == null || !_sendThread.IsAlive)
      {
        try
        {
          var start = new ThreadStart(SendQueueThread);
          _sendThread = new Thread(start)
          {
            Name = "TelvevanHandlereSendQueueThread",
            Priority = ThreadPriority.Normal
          };
          _sendThread.Start();
        }
        catch(Exception ex)
        {
          Slf.LoggerService.GetLogger().Error("[EPADeviceHandler][StartSendThread] Error {0} ", ex.ToString());
        }
      }
    }

    /// <summary>
    /// Runs until _quitSendThread is set. Packets are sent one at a time to the stack address,
    /// outside the lock, so a slow send does not block code that enqueues packets.
    /// </summary>
    private void SendQueueThread()
    {
      _logger.Debug("[EPADeviceHandler] Starting Send Queue Thread.");

      while (!_quitSendThread)
      {
        C1Packet.SPacket? packet = null;
        try
        {
          lock (_sendlocker)
          {
            while (_sendQueue.Count == 0 && !_quitSendThread) Monitor.Wait(_sendlocker, 1000);
            // When paused, nothing is dequeued, so the packet stays at the head of the queue.
            if (_sendQueue.Count > 0 && !_pauseSendQueueProcessing) packet = (C1Packet.SPacket)_sendQueue.Dequeue();
          }
          // Reached after a wait timeout, during a pause, or on quit with an empty queue; the loop
          // then checks the quit flag again.
          if (packet == null) continue;
        }
        catch (InvalidOperationException)
        {
          // this is ok during exit
          _logger.Debug("[EPADeviceHandler][SendThread] Empty queue and UNBLOCKED send thread time to exit.");
          // Dequeue on an empty queue throws InvalidOperationException, and that ends the thread
          // here instead of bringing it down.
          break;
        }

        // The pause flag can become true between the dequeue and this check. When it does, the
        // packet is put back at the tail of the queue, behind any packets queued after it.
        if (_pauseSendQueueProcessing && packet != null)
        {
          // Re-queue packet
          lock (_sendlocker)
          {
            _sendQueue.Enqueue(packet);
          }

        _logger.Debug("[EPADeviceHandler][SendQueueThread] PauseSendQueueProcessing is true. Queued packet of type {0}.", (RmrProtocol_V10.Constants.EPayloadType)packet.Value.Payload.Header.PayloadType);
        }
        else if (packet != null)
        {
          ProcessSendPacket(_handlerContext.StackAddress, DataTunnelCommon.EDataType.CDT, packet.Value);
          _logger.Debug("[EPADeviceHandler][SendQueueThread] sending CDT packet of type {0}.", (RmrProtocol_V10.Constants.EPayloadType)packet.Value.Payload.Header.PayloadType);
        }

        // When the backlog is above THROTTLE_THRESHOLD, the thread sleeps for THROTTLE_AMOUNT
        // after each pass, so the queue drains more slowly until it falls back to the threshold or
        // below.
        if (_sendQueue.Count > THROTTLE_THRESHOLD)
        {
          _logger.Debug("[EPADeviceHandler][SendThread]  Send Thread Throttling _sendQueue count is {0} Throttle Time {1}", _sendQueue.Count, THROTTLE_AMOUNT);
          Thread.Sleep(THROTTLE_AMOUNT);
        }		
      }

      _logger.Debug("[EPADeviceHandler][SendThread]  Send Thread exiting........... _sendQueue count is {0}", _sendQueue.Count);
    }

    /// <summary>
    /// Uses the same lock as the send thread, so clearing cannot happen in the middle of a dequeue
    /// or re-queue. A packet already taken by the thread is still sent.
    /// </summary>
    private void ClearSendQueue()
    {
      lock (_sendlocker)
      {
        _sendQueue.Clear();
      }
    }

    #endregion
  }
}
