/*
 * Drives a firmware update of a transmitter over a serial port and offers helpers for finding
 * firmware packages on disk, querying the connected device and saving an install log. Update runs
 * on a background task: it reads the package through FirmwareReader, sends a FlashHub command,
 * reconfigures the port and then sends a start, init, image and stop packet in that order, raising
 * UpdateEvent at each stage. Every packet is framed by 0xC0 bytes, escaped by AddBytesToList,
 * numbered by CreatePacketHeader through the shared _seqNumber counter and sent by WaitResponse,
 * which blocks until an acknowledgement arrives or a timeout throws. Device queries use
 * ExecuteAsyncTX instead, which waits for a reply frame with an expected command id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Dialog20Updater.Command;
using Dialog20Updater.CommandHelper;
using Dialog20Updater.Connection;
using Dialog20Updater.Model;

namespace Dialog20Updater.Service
{
    public class UpdateService
    {
        /// <summary>
        /// Update always passes the caller's culture and UI culture as the first two data items,
        /// followed by any stage value such as the version string, the firmware size, the byte
        /// offset of an image packet or the exception.
        /// </summary>
        public delegate void UpdateHubEventDelegate(UpdateEventType type, params object[] data);

        private const string TX_FW = "DTX";

        private const string FW_DEFAULT_LOCATION = "C:\\";

        /// <summary>
        /// Milliseconds; bounds both the wait for a device reply in ExecuteAsyncTX and the wait for
        /// each acknowledgement in WaitResponse.
        /// </summary>
        private const int TIME_OUT = 6000;

        private string _updatePort;

        private static readonly string TRANSMITTER_FW_PATH = Path.Combine("LorneDex", "Equipment", "Transmitter", "Firmware");

        /// <summary>
        /// WaitResponse compares only the first and sixth bytes of this array, both 0xC0, with the
        /// received data.
        /// </summary>
        private readonly byte[] DFU_ACKED = new byte[]
        {
            192,
            16,
            0,
            0,
            240,
            192
        };

        /// <summary>
        /// Built once in the constructor and written as-is at the start of each Update, before the
        /// port settings are changed.
        /// </summary>
        private readonly byte[] _flashHubCmd;

        /// <summary>
        /// Shared by every Send method; Update resets it to 1 and CreatePacketHeader advances it
        /// after each header, wrapping from 7 to 0.
        /// </summary>
        private int _seqNumber = 0;

        /// <summary>
        /// Update reads the package from this path and also takes the version for the UpdateStart
        /// event from its file name.
        /// </summary>
        public string FirmwareLocation { get; set; } = "C:\\DTX.zip";

        /// <summary>
        /// Orders entries newest first by comparing the three dot-separated parts of
        /// HubFirmwareVersion as numbers, so "1.2.10" sorts before "1.2.9".
        /// </summary>
        internal class TransmitterFirmwareComparator : IComparer<TransmitterFirmware>
        {
            public int Compare(TransmitterFirmware x, TransmitterFirmware y)
            {
                // Missing entries or versions compare as equal, a version with fewer than three
                // parts sorts after the other one, and a part that fails to convert yields 0
                // through the catch.
                if (x == null || x.HubFirmwareVersion == null || y == null || y.HubFirmwareVersion == null)
                {
                    return 0;
                }

                try
                {
                    var xSplits = x.HubFirmwareVersion.Split('.');
                    if (xSplits.Length < 3)
                    {
                        return 1;
                    }

                    var xFirmwareVersion = new int[] { Convert.ToInt32(xSplits[0]), Convert.ToInt32(xSplits[1]), Convert.ToInt32(xSplits[2]) };

                    var ySplits = y.HubFirmwareVersion.Split('.');

                    if (ySplits.Length < 3)
                    {
                        return -1;
                    }

                    var yFirmwareVersion = new int[] { Convert.ToInt32(ySplits[0]), Convert.ToInt32(ySplits[1]), Convert.ToInt32(ySplits[2]) };

                    if (xFirmwareVersion[0] == yFirmwareVersion[0])
                    {
                        if (xFirmwareVersion[1] == yFirmwareVersion[1])
                        {
                            // Returns -1 when x is higher, so the higher version comes first in
                            // the sorted list.
                            return xFirmwareVersion[2] > yFirmwareVersion[2] ? -1 : 1;
                        }
                        else
                        {
                            return xFirmwareVersion[1] > yFirmwareVersion[1] ? -1 : 1;
                        }
                    }
                    else
                    {
                        return xFirmwareVersion[0] > yFirmwareVersion[0] ? -1 : 1;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public event UpdateHubEventDelegate UpdateEvent;

        public string UpdatePort
        {
            get { return _updatePort; }
            set { _updatePort = value; }
        }

        /// <summary>
        /// Checked by the loops in SendImage and WaitResponse; once cancelled, the image loop stops
        /// early and WaitResponse returns without waiting or throwing.
        /// </summary>
        CancellationTokenSource _cancelToken = new CancellationTokenSource();



        public UpdateService()
        {
            _flashHubCmd = new Command.Command
            {
                Id = CommandType.FlashHub
            }.Build();
        }

        /// <summary>
        /// Returns at once; the update runs on a thread-pool task, and its progress and any failure
        /// reach the caller only through UpdateEvent.
        /// </summary>
        public void Update()
        {
            // Captured on the calling thread because the task body runs on a pool thread with its
            // own culture.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            var currentUICulture = Thread.CurrentThread.CurrentUICulture;
            Task.Run(async () =>
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;// forward culture of caller to async method
                Thread.CurrentThread.CurrentUICulture = currentUICulture;
                try
                {
                    // For a path such as C:\DTX_v1.4.2.zip this yields "1.4.2"; the default
                    // C:\DTX.zip does not match, so the version is empty.
                    string version = Regex.Match(FirmwareLocation, @"DTX[_-]v(.+)\.zip").Groups[1].Value;
                    UpdateEvent?.Invoke(UpdateEventType.UpdateStart, currentCulture, currentUICulture, version);

                    UpdateEvent?.Invoke(UpdateEventType.FirmwareLoading, currentCulture, currentUICulture);
                    var fwInfo = FirmwareReader.ReadFirmwareFile(this.FirmwareLocation, TX_FW);
                    UpdateEvent?.Invoke(UpdateEventType.FirmwareLoaded, currentCulture, currentUICulture, fwInfo.FileSize);
                    var con = GetSerialConnection();
                    // The FlashHub command goes out with the port's current settings; only
                    // afterwards does the port switch to 38400 baud with no read or write timeouts
                    // and DTR off, which every later packet uses.
                    con.Write(_flashHubCmd);
                    con.ComPort.ReadTimeout = -1;
                    con.ComPort.WriteTimeout = -1;
                    con.ComPort.DtrEnable = false;
                    con.ComPort.BaudRate = 38400;

                    await Task.Delay(1000);
                    // Numbering starts at 1 on each run, so a second update does not continue from
                    // where the previous one stopped.
                    _seqNumber = 1;

                    UpdateEvent?.Invoke(UpdateEventType.StartPkg, currentCulture, currentUICulture);
                    // The order is fixed: the start packet carries the image size, the init packet
                    // its CRC, then come the image packets and the stop packet; each Send call
                    // blocks in WaitResponse until acknowledged, and the Task.Delay calls add
                    // fixed pauses between stages.
                    SendStartPacket(fwInfo, con);

                    await Task.Delay(2000);

                    UpdateEvent?.Invoke(UpdateEventType.InitPkg, currentCulture, currentUICulture);
                    SendInitPacket(fwInfo, con);

                    await Task.Delay(1000);

                    SendImage(fwInfo, con, currentCulture, currentUICulture);

                    await Task.Delay(2000);

                    UpdateEvent?.Invoke(UpdateEventType.StopPkg, currentCulture, currentUICulture);
                    SendStopPacket(con);

                    UpdateEvent?.Invoke(UpdateEventType.UpdateFinish, currentCulture, currentUICulture);
                }
                catch (Exception ex)
                {
                    // Any failure, such as a TimeoutException from WaitResponse or an error
                    // opening the zip, ends the run here and is passed to handlers as the last
                    // data item; UpdateFinish is not raised then.
                    UpdateEvent?.Invoke(UpdateEventType.Error, currentCulture, currentUICulture, ex);
                }
            });
        }

        public string GetDefaultFirmwareFolderLocation()
        {
            // Resolves to LorneDex\Equipment\Transmitter\Firmware under the user's Documents
            // folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), TRANSMITTER_FW_PATH);
        }

        internal string GetFirmwareLocationByVersion(string version)
        {
            // Prefers the underscore name; if that file is missing, the hyphen form is returned
            // without checking that it exists.
            var strFirmwareLocation = Path.Combine(GetDefaultFirmwareFolderLocation(), string.Format("DTX_v{0}.zip", version));
            if (!File.Exists(strFirmwareLocation))
            {
                strFirmwareLocation = Path.Combine(GetDefaultFirmwareFolderLocation(), string.Format("DTX-v{0}.zip", version));
            }

            return strFirmwareLocation;
        }

        internal string GetFirmwareLocationByName(string fileName)
        {
            return Path.Combine(GetDefaultFirmwareFolderLocation(), fileName);
        }

        /// <summary>
        /// Returns an empty list when the folder is missing; otherwise one entry per matching file,
        /// sorted newest first by TransmitterFirmwareComparator.
        /// </summary>
        internal List<TransmitterFirmware> ReadFirmwareFromDisk()
        {
            var firmwareList = new List<TransmitterFirmware>();
            var fwFolder = this.GetDefaultFirmwareFolderLocation();
            if (Directory.Exists(fwFolder))
            {
                foreach (var file in Directory.GetFiles(fwFolder))
                {
                    var fileName = Path.GetFileName(file).ToLower();
                    var version = "";
                    // The name is lower-cased first, so DTX_V1.2.3.ZIP matches too; the pattern is
                    // not anchored, so backup_dtx-v1.2.3.zip matches as well, while FileName keeps
                    // the original case.
                    var match = Regex.Match(fileName, @"dtx[_-]v(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.zip");
                    var groups = match.Groups;
                    if (match.Success && groups.Count >= 3)
                    {
                        version = string.Format($"{groups[1]}.{groups[2]}.{groups[3]}");
                        firmwareList.Add(new TransmitterFirmware
                        {
                            HubFirmwareVersion = version,
                            FileName = Path.GetFileName(file)
                        });
                    }
                }
            }
            firmwareList.Sort(new TransmitterFirmwareComparator());

            return firmwareList;
        }

        /// <summary>
        /// Returns null when the ping gets no reply within TIME_OUT or GetID gets none; otherwise
        /// the parsed reply is converted to a TransmitterFirmware.
        /// </summary>
        internal TransmitterFirmware ReadFirmwareOnDevice()
        {
            var con = GetSerialConnection();
            if (con != null && CheckIfDeviceIsAlive(con))
            {
                var model = GetID(con);
                if (model == null)
                {
                    return null;
                }
                return (TransmitterFirmware)model.ToModel();
            }

            return null;
        }

        /// <summary>
        /// Writes txCommand, then polls the port until the accumulated bytes form one complete
        /// reply for matchedCommand; any exception, including the cancellation after TIME_OUT, is
        /// swallowed and null is returned.
        /// </summary>
        private Command.Command ExecuteAsyncTX(SerialConnection con, Command.Command txCommand, Command.Command matchedCommand)
        {
            var cancelSrc = new CancellationTokenSource();

            cancelSrc.CancelAfter(TIME_OUT);
            try
            {
                con.Write(txCommand.Build());
                List<byte> recvBuffer = new List<byte>();

                while (true)
                {
                    cancelSrc.Token.ThrowIfCancellationRequested();
                    // A frame is accepted when it has more than five bytes, ends in 0xFE, holds
                    // exactly byte 4 plus 6 bytes in total and carries the expected command id in
                    // byte 3; e.g. a byte 4 of 2 means an 8-byte frame.
                    if (recvBuffer.Count > 5 && recvBuffer.Last() == 0xFE && recvBuffer.Count == recvBuffer[4] + 6 && matchedCommand.Id.GetValue() == recvBuffer[3])
                    {
                        return GenericCommandBuilder.Parse(recvBuffer.ToArray());
                    }
                    else
                    {
                        var recvBytes = con.Receive();
                        if (recvBytes != null)
                        {
                            recvBuffer.AddRange(recvBytes);
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        private SerialConnection GetSerialConnection()
        {
            return GetSerialConnection(this.UpdatePort);
        }

        /// <summary>
        /// Reuses the connection the manager already holds for the port and creates one only when
        /// there is none, so calls for one port share one connection.
        /// </summary>
        private SerialConnection GetSerialConnection(string port)
        {
            var con = (SerialConnection)Connection.Connection.Manager.Get(port);
            if (con == null)
            {
                con = (SerialConnection)Connection.Connection.Manager.Create(port);
            }
            return con;
        }

        /// <summary>
        /// The device counts as alive when a TxPing is answered by a TxPingBack frame within
        /// TIME_OUT.
        /// </summary>
        private bool CheckIfDeviceIsAlive(SerialConnection con)
        {
            if (con == null)
            {
                return false;
            }
            var pingCmd = new Command.Command { Id = CommandType.TxPing };
            var pingBackCmd = new Command.Command { Id = CommandType.TxPingBack };

            var pingResp = ExecuteAsyncTX(con, pingCmd, pingBackCmd);
            if (pingResp == null)
            {
                return false;
            }
            return true;
        }

        public bool CheckIfDeviceIsAlive(string port)
        {
            SerialConnection con = GetSerialConnection(port);
            return CheckIfDeviceIsAlive(con);
        }

        /// <summary>
        /// The reply to GetID carries the same command id, so the request object also serves as the
        /// expected reply.
        /// </summary>
        private Command.Command GetID(SerialConnection con)
        {
            if (con != null)
            {
                var getIdCmd = new Command.Command { Id = CommandType.GetID };
                return ExecuteAsyncTX(con, getIdCmd, getIdCmd);
            }
            return null;
        }

        /// <summary>
        /// The dialog opens on the desktop, which is created if missing, and falls back to C:\ only
        /// if it still does not exist; the log is written only when ShowDialog returns true, not on
        /// false or null.
        /// </summary>
        internal void SaveInstallLog(string logContent)
        {
            var saveLogFileDialog = new SaveFileDialog();
            var desktopLocation = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (!Directory.Exists(desktopLocation))
            {
                Directory.CreateDirectory(desktopLocation);
            }
            if (Directory.Exists(desktopLocation))
            {
                saveLogFileDialog.InitialDirectory = desktopLocation;
            }
            else
            {
                saveLogFileDialog.InitialDirectory = FW_DEFAULT_LOCATION;
            }
            saveLogFileDialog.Filter = "Log file (*.log)|*.log";
            saveLogFileDialog.FileName = "Install.log";
            if (saveLogFileDialog.ShowDialog() == true)
            {
                File.WriteAllText(saveLogFileDialog.FileName, logContent);
            }
        }

        /// <summary>
        /// Layout: 0xC0, a header for a 20-byte body, a 16-byte body with command 0x03 and image
        /// type 0x04, the image size as 4 little-endian bytes, the CRC and a closing 0xC0.
        /// </summary>
        private void SendStartPacket(FirmwareReader.FirmwareInfo fwInfo, IConnection conn)
        {
            List<byte> startPack = new List<byte> { 0xc0 }; //frame begin
            var pkgHeader = CreatePacketHeader(20, ref _seqNumber);
            startPack.Add(pkgHeader[0]);
            startPack.Add(pkgHeader[1]);
            startPack.Add(pkgHeader[2]);
            startPack.Add(pkgHeader[3]);

            //data
            byte[] packageBuffer = new byte[16];
            packageBuffer[0] = 0x03; //cmd DFU_START
            packageBuffer[4] = 0x04; //image type
            AddBytesToList(ref startPack, packageBuffer);

            //file size
            var firmwareLen = new byte[]
            {
                (byte)(fwInfo.FileSize & 0xFF),
                (byte)((fwInfo.FileSize >> 8) & 0xFF),
                (byte)((fwInfo.FileSize >> 16) & 0xFF),
                (byte)((fwInfo.FileSize >> 24) & 0xFF)
            };
            // The size goes in raw first so the CRC sees its real value; e.g. 70000 gives 0x70,
            // 0x11, 0x01, 0x00.
            startPack.Add(firmwareLen[0]);
            startPack.Add(firmwareLen[1]);
            startPack.Add(firmwareLen[2]);
            startPack.Add(firmwareLen[3]);

            //crc of package
            var packageCRC = Crc16Ccitt.ComputeChecksumBytes(startPack.ToArray(), Crc16Ccitt.InitialCrcValue.NonZero1, 1, 24);
            // The 24 passed to the CRC call equals the 4 header, 16 body and 4 size bytes after
            // the opening 0xC0; the raw size bytes are then replaced by their escaped form so a
            // 0xC0 or 0xDB among them cannot end the frame early.
            startPack.RemoveRange(startPack.Count - 4, 4);

            AddBytesToList(ref startPack, firmwareLen);
            AddBytesToList(ref startPack, packageCRC);
            startPack.Add(0xc0); //frame end

            WaitResponse(conn, startPack.ToArray());
            return;
        }

        /// <summary>
        /// Built like the start packet, with command 0x01 and fixed body values, followed by the
        /// image CRC from the manifest as 4 little-endian bytes, of which only the low two come
        /// from FileCRC.
        /// </summary>
        private void SendInitPacket(FirmwareReader.FirmwareInfo fwInfo, IConnection conn)
        {
            List<byte> initPack = new List<byte> { 0xc0 }; //frame begin
            var pkgHeader = CreatePacketHeader(20, ref _seqNumber);
            initPack.Add(pkgHeader[0]);
            initPack.Add(pkgHeader[1]);
            initPack.Add(pkgHeader[2]);
            initPack.Add(pkgHeader[3]);

            //data
            byte[] packageBuffer = new byte[16];
            packageBuffer[0] = 0x01; //cmd DFU_INIT
            packageBuffer[4] = 0xff;
            packageBuffer[5] = 0xff;
            packageBuffer[6] = 0xff;
            packageBuffer[7] = 0xff;
            packageBuffer[8] = 0xff;
            packageBuffer[9] = 0xff;
            packageBuffer[10] = 0xff;
            packageBuffer[11] = 0xff;
            packageBuffer[12] = 0x01;
            packageBuffer[13] = 0x00;

            packageBuffer[14] = 0xfe;
            packageBuffer[15] = 0xff;

            AddBytesToList(ref initPack, packageBuffer);

            //crc of image
            var firmwareCRC = new byte[]
            {
                (byte)(fwInfo.FileCRC & 0xFF),
                (byte)((fwInfo.FileCRC >> 8) & 0xFF),
                0x00,
                0x00
            };
            // E.g. a FileCRC of 4660 (0x1234) is sent as 0x34, 0x12, 0x00, 0x00; any higher bits
            // of FileCRC are dropped.
            initPack.Add(firmwareCRC[0]);
            initPack.Add(firmwareCRC[1]);
            initPack.Add(firmwareCRC[2]);
            initPack.Add(firmwareCRC[3]);

            //crc of package
            var packageCRC = Crc16Ccitt.ComputeChecksumBytes(initPack.ToArray(), Crc16Ccitt.InitialCrcValue.NonZero1, 1, 24);
            // As in the start packet, the CRC covers the raw 24 bytes after 0xC0 before those four
            // bytes are re-added escaped.
            initPack.RemoveRange(initPack.Count - 4, 4);

            AddBytesToList(ref initPack, firmwareCRC);
            AddBytesToList(ref initPack, packageCRC);
            initPack.Add(0xc0); //frame end

            WaitResponse(conn, initPack.ToArray());

            return;
        }

        /// <summary>
        /// Splits the image into 512-byte data packets, each with a header for a 516-byte body (4
        /// command bytes plus data), then sends what is left in one final packet.
        /// </summary>
        private void SendImage(FirmwareReader.FirmwareInfo fwInfo, IConnection conn, CultureInfo currentCulture, CultureInfo currentUICulture)
        {
            var dfuPack = new List<byte>(600);
            long len = fwInfo.FileSize;
            int index = 0;
            // Runs while at least 512 bytes remain. For a 1300-byte image, packets start at 0 and
            // 512; at 1024 only 276 bytes remain, so the final packet carries them with a header
            // length of 280. When the size is a multiple of 512, the final packet carries only the
            // command bytes.
            while (!_cancelToken.IsCancellationRequested && len > index + 511)
            {
                UpdateEvent?.Invoke(UpdateEventType.ImagePkg, currentCulture, currentUICulture, index);
                dfuPack.Add(0xc0); //frame begin
                var dfuHeader = CreatePacketHeader(516, ref _seqNumber);
                dfuPack.Add(dfuHeader[0]);
                dfuPack.Add(dfuHeader[1]);
                dfuPack.Add(dfuHeader[2]);
                dfuPack.Add(dfuHeader[3]);
                dfuPack.Add(0x04); //cmd DFU_DATA_PKT
                dfuPack.Add(0x00);
                dfuPack.Add(0x00);
                dfuPack.Add(0x00);
                // The CRC uses a copy holding the raw header, the command bytes and the unescaped
                // data, while dfuPack gets the escaped data; 520 is 4 header, 4 command and 512
                // data bytes.
                var crcTarget = new List<byte>(dfuPack);
                //data
                var data = GetDataToSend(fwInfo.ByteDatos, index, 512);
                crcTarget.AddRange(data);

                //crc
                var packageCRC = Crc16Ccitt.ComputeChecksumBytes(crcTarget.ToArray(), Crc16Ccitt.InitialCrcValue.NonZero1, 1, 520);

                AddBytesToList(ref dfuPack, data);

                AddBytesToList(ref dfuPack, packageCRC);
                dfuPack.Add(0xc0); //frame end

                WaitResponse(conn, dfuPack.ToArray());

                index += 512;
                dfuPack.Clear();
            }
            UpdateEvent?.Invoke(UpdateEventType.ImagePkg, currentCulture, currentUICulture, index);
            var lastImgLen = (int)(len - index);
            dfuPack.Add(0xc0);
            var lastPackHeader = CreatePacketHeader(lastImgLen + 4, ref _seqNumber);
            dfuPack.Add(lastPackHeader[0]);
            dfuPack.Add(lastPackHeader[1]);
            dfuPack.Add(lastPackHeader[2]);
            dfuPack.Add(lastPackHeader[3]);
            dfuPack.Add(0x04); //cmd DFU_DATA_PKT
            dfuPack.Add(0x00);
            dfuPack.Add(0x00);
            dfuPack.Add(0x00);
            var lastCrcTarget = new List<byte>(dfuPack);
            var lastData = GetDataToSend(fwInfo.ByteDatos, index, lastImgLen);
            lastCrcTarget.AddRange(lastData);
            // lastImgLen + 8 covers the header, the command bytes and the remaining data, as 520
            // does for full packets.
            var lastPackageCRC = Crc16Ccitt.ComputeChecksumBytes(lastCrcTarget.ToArray(), Crc16Ccitt.InitialCrcValue.NonZero1, 1, lastImgLen + 8);

            AddBytesToList(ref dfuPack, lastData);

            AddBytesToList(ref dfuPack, lastPackageCRC);
            dfuPack.Add(0xc0); //frame end

            WaitResponse(conn, dfuPack.ToArray());
            index += lastImgLen;
        }

        /// <summary>
        /// Header for a 4-byte body holding command 0x05, then a CRC over those 8 bytes, inside
        /// 0xC0 frame bytes.
        /// </summary>
        private void SendStopPacket(IConnection conn)
        {
            List<byte> stopPack = new List<byte>(12) { 0xc0 }; //frame begin
            var pkgHeader = CreatePacketHeader(4, ref _seqNumber);
            stopPack.Add(pkgHeader[0]);
            stopPack.Add(pkgHeader[1]);
            stopPack.Add(pkgHeader[2]);
            stopPack.Add(pkgHeader[3]);
            stopPack.Add(0x05); //cmd DFU_STOP
            stopPack.Add(0x00);
            stopPack.Add(0x00);
            stopPack.Add(0x00);
            var packageCRC = Crc16Ccitt.ComputeChecksumBytes(stopPack.ToArray(), Crc16Ccitt.InitialCrcValue.NonZero1, 1, 8);

            AddBytesToList(ref stopPack, packageCRC);
            stopPack.Add(0xc0); //frame end

            WaitResponse(conn, stopPack.ToArray());
        }

        /// <summary>
        /// Because from is an int, repeat is 0 for every offset below int.MaxValue, so the result
        /// is the len bytes starting at from; near the end of the array Take returns fewer, and
        /// past the end the array is empty.
        /// </summary>
        private byte[] GetDataToSend(byte[] fileBytes, int from, int len)
        {
            var result = new List<byte>();
            var skip = from % int.MaxValue;
            var repeat = from / int.MaxValue;
            if (repeat == 0)
            {
                result.AddRange(fileBytes.Skip(skip).Take(len));
            }
            if (repeat == 1)
            {
                result.AddRange(fileBytes.Skip(int.MaxValue).Skip(skip).Take(len));
            }
            if (repeat == 2)
            {
                result.AddRange(fileBytes.Skip(int.MaxValue).Skip(int.MaxValue).Skip(skip).Take(len));
            }
            return result.ToArray();
        }

        private void WaitResponse(IConnection conn, byte[] data)
        {
            // The senders put the four header bytes in raw, so that the CRC covers them; they are
            // escaped here as the rest of the frame is.
            var frame = new List<byte> { data[0] };
            AddBytesToList(ref frame, data.Skip(1).Take(4).ToArray());
            // The remaining bytes were already escaped by the Send methods and are copied
            // unchanged, including the closing 0xC0.
            frame.AddRange(data.Skip(5));
            conn.Write(frame.ToArray());
            List<byte> recBuffer = new List<byte>();
            var cancelSrc = new CancellationTokenSource(TIME_OUT);
            // Polls until an acknowledgement arrives, TIME_OUT ms pass, or _cancelToken is
            // cancelled.
            while (!_cancelToken.IsCancellationRequested && !cancelSrc.IsCancellationRequested)
            {
                var recBytes = conn.Receive();
                if (recBytes != null)
                {
                    recBuffer.AddRange(recBytes);
                }
                // Any buffer of six or more bytes whose first and sixth bytes are 0xC0 counts as
                // an acknowledgement; the bytes between them are not checked.
                if (recBuffer.Count >= 6 && recBuffer[0] == DFU_ACKED[0] && recBuffer[5] == DFU_ACKED[5])
                {
                    return;
                }
            }
            // Only the timeout throws; a cancellation through _cancelToken returns normally, so
            // the caller carries on.
            if (cancelSrc.IsCancellationRequested)
            {
                throw new TimeoutException();
            }
        }

        /// <summary>
        /// For length 20 and seqNumber 1: byte 0 = 0x80 | 0x40 | (2 &lt;&lt; 3) | 1 = 0xD1, byte 1
        /// = 0x4E, byte 2 = 0x01, and byte 3 = 0xE0, the two's complement of their sum, so all four
        /// bytes add up to 0 modulo 256; seqNumber then becomes 2.
        /// </summary>
        private byte[] CreatePacketHeader(int packageLength, ref int seqNumber)
        {
            byte[] header = new byte[4];
            int bNdeBit = 1;
            int bFirstBit = 1;
            int bLastBit = seqNumber + 1;
            header[0] = (byte)((bNdeBit << 7) | (bFirstBit << 6) | (bLastBit << 3) | seqNumber);
            // The low 4 bits of the length sit above the fixed 0x0E in byte 1, and bits 4 to 11 go
            // in byte 2; e.g. 516 gives 0x4E and 0x20.
            header[1] = (byte)(((packageLength << 4) | 0x0E) & 0xFF);
            header[2] = (byte)((packageLength >> 4) & 0xFF);
            int temp = ~((header[0] + header[1] + header[2]) & 0xFF);
            header[3] = (byte)((temp + 0x01) & 0xFF);
            seqNumber = (seqNumber + 1) % 8;
            return header;
        }

        /// <summary>
        /// Byte-stuffs data for the 0xC0-delimited frames using the SLIP values, 0xC0 to 0xDB 0xDC
        /// and 0xDB to 0xDB 0xDD, so a raw 0xC0 on the wire can only be a frame boundary.
        /// </summary>
        private void AddBytesToList(ref List<byte> list, params byte[] bytes)
        {
            foreach (var t in bytes)
            {
                if (t == 0xc0)
                {
                    list.Add(0xdb);
                    list.Add(0xdc);
                }
                else if (t == 0xdb)
                {
                    list.Add(0xdb);
                    list.Add(0xdd);
                }
                else
                {
                    list.Add(t);
                }
            }
        }
    }
}
