/*
 * Connects a dialer to a telephony box over a telnet socket or an RS-232 serial port, sends it
 * text commands and turns its replies into line-state changes and notifications. _Socket_Connect
 * copies the connection settings and opens one transport, closing or stopping the other.
 * _Socket_SendMessage swaps the generic endpoint prefix for this box's key before writing.
 * Incoming chunks from either transport are buffered in one queue until the text ends with the
 * '=>' prompt. AnalyzeTelvevanBoxMessage then splits the replies, raises mute, DND and volume
 * notifications, and hands endpoint replies to CmdProvider to update the shared line model and the
 * application state. AddNewLine must create the line before any reply is analyzed, and results
 * reach callers through four events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utils.ClearOneTelnet;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using static WindowsDialer.Utils.EnumEx;

using SerialPortListener.Serial;
using System.IO.Ports;

namespace WindowsDialer
{
    /// <summary>
    /// The constructor publishes each new instance through INSTANCE, replacing any earlier one.
    /// Line, connection and state data live in instance fields that the receive handlers and the
    /// public query methods share.
    /// </summary>
    public class TelvevanBoxManager
    {
        #region Private Fields
        ILogger _logger = new Logger(typeof(TelvevanBoxManager));
        /// <summary>
        /// Telnet transport. Its three events are wired in the constructor, and _Socket_Connect
        /// configures and opens it when the connection method is telnet.
        /// </summary>
        private ClearOneTelnetSocket _Socket = new ClearOneTelnetSocket();
        /// <summary>
        /// Serial transport. It stays null if its construction throws in the constructor, and it
        /// takes its port name from Connections.ConnectionIP when connecting over RS-232.
        /// </summary>
        private SerialPortManager _SerialPort;
        /// <summary>
        /// Private copy of the active connection settings, built by _Socket_Connect. It is null
        /// until the first connect call; while it is null, _Socket_SendMessage refuses to send and
        /// GetConnectionKey returns an empty key.
        /// </summary>
        Connections _ConnectionObj;
        /// <summary>
        /// Default gain range -25..25. _Socket_Connect resets both bounds to these values, and
        /// replies carrying MIN_GAIN/MAX_GAIN or the configured query strings overwrite them.
        /// </summary>
        double _dVolumeMinValue = -25;
        double _dVolumeMaxValue = 25;
        /// <summary>
        /// Speaker group label used to recognize volume replies such as 'EP &lt;group&gt; LEVEL
        /// GAIN &lt;value&gt;' or 'RAMP &lt;group&gt;'. An empty value disables that check.
        /// </summary>
        string _spearkerGroupName = string.Empty;
        /// <summary>
        /// Microphone group label. Replies 'EP &lt;group&gt; LEVEL MUTE 1' and '... 0' are reported
        /// as mic muted and mic active.
        /// </summary>
        string _microGroupName = string.Empty;
        /// <summary>
        /// These locks guard the two state fields only through their properties and SetAppState.
        /// AnalyzeTelvevanBoxMessage and the other methods here also assign the backing fields
        /// directly without taking them.
        /// </summary>
        private readonly object _enAppStateLocker = new object();
        private readonly object _enCustomUserUIactionLocker = new object();
        private AppDialerState _enAppState;
        private CustomUserUIactions _enCustomUserUIaction;
        /// <summary>
        /// Line model. AddNewLine replaces its contents with a single line. The message parser,
        /// dialingTimeOutTelco and the forwarding getters index entry 0, so AddNewLine has to run
        /// before replies are analyzed.
        /// </summary>
        private List<Line> _lstLines = new List<Line>();
        /// <summary>
        /// Set true when the box parser reports that the indicator needs updating. This class never
        /// clears it, so consumers reset it through UpdateConnectionIndicator.
        /// </summary>
        private bool _bUpdateConnectionIndicator = false;
        /// <summary>
        /// Written as the out argument of IsLineOffHookState while the VoIP state is decided; it
        /// stays -1 until then.
        /// </summary>
        int iOffHookLinePartyId = -1;
        /// <summary>
        /// Text chunks received from either transport, kept until their concatenation ends with the
        /// '=&gt;' prompt. Both the socket and serial handlers append to this one queue.
        /// </summary>
        private Queue<string> _CommandsQueue = new Queue<string>();
        /// <summary>
        /// Port names captured by the last GetAvailiableSerialPorts call. GetSerialPortIndexByName
        /// searches this list, so it is empty until ports are enumerated.
        /// </summary>
        List<string> _lstSerialPorts = new List<string>();
        string _sHeartbeatResponse = "EP UA 1 INQUIRE_RESULT REG_STATUS REGISTERED_PRIMARY";
        #endregion

        #region Properties
        /// <summary>
        /// Before the box answers the range queries these return the -25..25 defaults; afterwards
        /// they return the bounds parsed from its replies.
        /// </summary>
        public double VolumeMinValue
        {
            get { return _dVolumeMinValue; }
            set { _dVolumeMinValue = value; }
        }

        public double VolumeMaxValue
        {
            get { return _dVolumeMaxValue; }
            set { _dVolumeMaxValue = value; }
        }

        public string SpeakerGroupName
        {
            get { return _spearkerGroupName; }
            set { _spearkerGroupName = value; }
        }

        public string MicroGroupName
        {
            get { return _microGroupName; }
            set { _microGroupName = value; }
        }

        /// <summary>
        /// Reads and writes go through _enAppStateLocker. The state-deciding code in
        /// AnalyzeTelvevanBoxMessage assigns the backing field without the lock.
        /// </summary>
        public AppDialerState EnAppState
        {
            get
            {
                lock (_enAppStateLocker)
                {
                    return _enAppState;
                }
            }
            set
            {
                lock (_enAppStateLocker)
                {
                    _enAppState = value;
                }
            }
        }

        /// <summary>
        /// Same locked write as the EnAppState setter, except that any exception is logged instead
        /// of thrown.
        /// </summary>
        public void SetAppState(AppDialerState appState)
        {
            try
            {
                lock (_enAppStateLocker)
                {
                    _enAppState = appState;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
            }
        }


        /// <summary>
        /// Pending UI action, consulted when choosing between the off-hook and add-new-call states.
        /// It is reset to enNoneAction when the socket goes offline.
        /// </summary>
        public CustomUserUIactions EnCustomUserUIaction
        {
            get
            {
                lock (_enCustomUserUIactionLocker)
                {
                    return _enCustomUserUIaction;
                }
            }
            set
            {
                lock (_enCustomUserUIactionLocker)
                {
                    _enCustomUserUIaction = value;
                }
            }
        }

        /// <summary>
        /// The line id here is 1-based, unlike the 0-based ids of the party methods below: the
        /// default of 1 reads _lstLines[0]. With no lines the result is enNone.
        /// </summary>
        public CallForwardingType GetCurrentCallForwardingType(int iLineId = 1)
        {
            if (_lstLines != null && _lstLines.Count > 0)
            {
                return _lstLines[iLineId - 1].EnCallForwardingType;
            }

            return CallForwardingType.enNone;
        }

        /// <summary>
        /// Also 1-based. An id of 0, a negative id or one past the count returns an empty string
        /// instead of indexing.
        /// </summary>
        public string GetCallForwardingNumber(int iLineId = 1)
        {
            if (_lstLines != null && iLineId > 0 && _lstLines.Count >= iLineId)
            {
                return _lstLines[iLineId - 1].CallForwardingNumber;
            }

            return "";
        }

        public bool UpdateConnectionIndicator
        {
            get { return _bUpdateConnectionIndicator; }
            set { _bUpdateConnectionIndicator = value; }
        }

        /// <summary>
        /// Party index of the off-hook party as last found by the VoIP state decision. It is
        /// writable so callers can reset it.
        /// </summary>
        public int OffHookLinePartyId
        {
            get { return iOffHookLinePartyId; }
            set { iOffHookLinePartyId = value; }
        }
        #endregion //Properties

        #region Constructor
        /// <summary>
        /// The handlers are wired before anything can connect, so the first reply or status change
        /// already reaches this instance.
        /// </summary>
        public TelvevanBoxManager()
        {
            //Set up event handlers for Clearone Telnet interface.
            _Socket.BinarySocketMessageReceived += new ClearOneTelnetSocket.BinarySocketMessageReceivedDelegate(_Socket_BinarySocketMessageReceived);
            _Socket.ErrorSendingPacket += new ClearOneTelnetSocket.ErrorSendingPacketDelegate(_Socket_ErrorSendingPacket);
            _Socket.OnlineChanged += new ClearOneTelnetSocket.OnlineChangedDelegate(_Socket_OnlineChanged);

            //Set up event handlers for Clearone Serial interface.
            try
            {
                // If creating the serial manager throws, the error is only logged and _SerialPort
                // stays null. The telnet connect path checks for null before it stops serial
                // listening.
                _SerialPort = new SerialPortManager();
                _SerialPort.NewSerialDataRecieved += new EventHandler<SerialDataEventArgs>(_Serial_PortMessageRecieved);
            }
            catch(Exception ex)
            {
                _logger.LogException(ex);
            }            

            _logger.LogInfoMessage("ClearOne Socket event handlers initialized.");

            // Each construction overwrites the static INSTANCE, so INSTANCE exposes the most
            // recently built manager.
            INSTANCE = this;
        }
        #endregion //Constructor

        // singleton
        public static TelvevanBoxManager INSTANCE { get; set; } = null;



        /// <summary>
        /// Set line party state
        /// </summary>
        /// <param name="iLineId">counting starts from 0</param>
        /// <param name="iLinePartyId">counting starts from 0</param>
        /// <param name="enState"></param>
        /// <returns></returns>
        public bool SetLinePartyState(int iLineId, int iLinePartyId, LinePartyState enState)
        {
            // Both indexes are 0-based, and these four checks keep them in range. An out-of-range
            // line or party leaves the model untouched.
            if (_lstLines != null &&
                _lstLines.Count > iLineId &&
                _lstLines[iLineId].LstLineParties != null &&
                _lstLines[iLineId].LstLineParties.Count > iLinePartyId)
            {
                // Going idle also wipes the party's caller, its digit (set to -1) and its active
                // duration, so GetLinePartyDigit reports -1 for it afterwards.
                if (enState == LinePartyState.enIDLE)
                {
                    _lstLines[iLineId].LstLineParties[iLinePartyId].CallParty = string.Empty;
                    _lstLines[iLineId].LstLineParties[iLinePartyId].Digit = -1;
                    _lstLines[iLineId].LstLineParties[iLinePartyId].LinePartyActiveDuration = 0; //counts of the voice frames
                }

                _lstLines[iLineId].LstLineParties[iLinePartyId].EnLinePartyState = enState;
            }

            // Returns false whether or not the state was stored, so the result cannot tell the two
            // cases apart.
            return false;
        }

        /// <summary>
        /// return will be -1 if there is no party or un-init
        /// </summary>
        /// <param name="iLineId"></param>
        /// <param name="iLinePartyId"></param>
        /// <returns></returns>
        public long GetLinePartyDigit(int iLineId, int iLinePartyId)
        {
            // Same range guard and 0-based indexes as SetLinePartyState. A party that went idle
            // also yields -1 here, because idling resets its digit.
            if (_lstLines != null &&
                _lstLines.Count > iLineId &&
                _lstLines[iLineId].LstLineParties != null &&
                _lstLines[iLineId].LstLineParties.Count > iLinePartyId)
            {
                return _lstLines[iLineId].LstLineParties[iLinePartyId].Digit;
            }


            return -1;
        }

        public LinePartyState GetLinePartyPreviouseState(int iLineId, int iLinePartyId)
        {
            // Returns the party's stored previous state. An out-of-range index yields
            // enNOTINITIALIZED instead of an exception.
            if (_lstLines != null &&
                _lstLines.Count > iLineId &&
                _lstLines[iLineId].LstLineParties != null &&
                _lstLines[iLineId].LstLineParties.Count > iLinePartyId)
            {
                return _lstLines[iLineId].LstLineParties[iLinePartyId].EnLinePartyStatePreviouse;
            }


            return LinePartyState.enNOTINITIALIZED;
        }

        /// <summary>
        /// add one line in the list. items numbers in the line equals party_count
        /// </summary>
        /// <param name="iLinePartiesCount"></param>
        /// <returns></returns>
        public bool AddNewLine(int iLinePartiesCount)
        {
            // The list is cleared first, so it always ends up holding exactly this one line. The
            // ID is computed from the emptied list, so it is always 1.
            if (_lstLines != null)
            {
                _lstLines.Clear();

                Line objLine = new Line();
                objLine.ID = _lstLines.Count + 1;

                // Adds one party per requested count. A zero or negative count yields a line with
                // no parties, after which GetFreePartyLineNumber returns -1.
                for (int i = 0; i < iLinePartiesCount; i++)
                {
                    objLine.AddNewLineParty();
                }

                _lstLines.Add(objLine);

                return true;
            }

            return false;
        }

        public int GetLinesCount()
        {
            if (_lstLines != null)
            {
                return _lstLines.Count;
            }

            return -1;
        }

        public int GetLinesPartiesCount(int iLineId)
        {
            // Takes a 0-based line index; -1 means there is no such line.
            if (_lstLines != null && _lstLines.Count > iLineId)
            {
                return _lstLines[iLineId].LstLineParties.Count;
            }

            return -1;
        }

        /// <summary>
        /// Searches only the parties of the first line and returns the 1-based position of the
        /// first idle one. Example: with states ACTIVE, IDLE, IDLE, the counter starts at 1, the
        /// ACTIVE party raises it to 2, and the first IDLE stops the loop, giving 2. With no idle
        /// party, or no lines, the result is -1.
        /// </summary>
        public int GetFreePartyLineNumber()
        {
            int iLineNumber = -1;

            if (_lstLines != null && _lstLines.Count > 0)
            {
                iLineNumber = 1;
                bool bAssigned = false;

                foreach (LineParty party in _lstLines[0].LstLineParties)
                {
                    if (party.EnLinePartyState == LinePartyState.enIDLE)
                    {
                        bAssigned = true;
                        break;
                    }

                    iLineNumber++;
                }

                if (!bAssigned)
                {
                    iLineNumber = -1;
                }
            }
            return iLineNumber;
        }


        #region Event handlers
        /// <summary>
        /// Going offline puts the application back into start-up and drops any pending UI action,
        /// so the next session starts with no action half done. The online flag is forwarded to
        /// subscribers in both directions.
        /// </summary>
        private void _Socket_OnlineChanged(bool online)
        {
            _logger.LogInfoMessage($"ONLINE STATUS CHANGED to: {(online ? "ONLINE" : "OFFLINE")}");
            if (online == false)
            {
                //Socket disconnected:
                SetAppState(AppDialerState.enStartUp);
                _enCustomUserUIaction = CustomUserUIactions.enNoneAction;
            }

            TelvevanManagerEventArgs args = new TelvevanManagerEventArgs();
            args.bOnline = online;
            OnlineStateChanged(args);
        }



        /// <summary>
        /// The failed packet bytes are decoded only for the log; subscribers receive the error text
        /// without the data.
        /// </summary>
        private void _Socket_ErrorSendingPacket(byte[] packet, string message)
        {
            string packet_string = string.Empty;

            if (packet != null)
            {
                packet_string = Encoding.ASCII.GetString(packet);
            }

            _logger.LogError($"ERROR: {message}. DATA: {packet_string}");

            TelvevanManagerEventArgs args = new TelvevanManagerEventArgs();
            args.sMessage = message;
            OnErrorMessageReceived(args);
        }

        /// <summary>
        /// Telnet data arrives in arbitrary chunks. Nothing is parsed until the buffered text forms
        /// a complete prompt-terminated block, and then the whole accumulated text is analyzed in
        /// one call.
        /// </summary>
        private void _Socket_BinarySocketMessageReceived(object sender, byte[] message)
        {
            string sMsg = Encoding.ASCII.GetString(message);
            _logger.LogInfoMessage("MESSAGE RECEIVED: " + sMsg);

            string sResultMsg = string.Empty;
            try
            {
                //Save string into queue.
                _CommandsQueue.Enqueue(sMsg);

                //Check if queue contains all the heartbeat prompt
                if (IsMsgReadyToParsing(out sResultMsg))
                {
                    //OK, ready for parsing (we received whole prompt).
                    _logger.LogInfoMessage("Prompt received. Msg to proceed: '" + sResultMsg + "'");
                }
                else
                {
                    //Still waiting for a whole command.
                    return;
                }
            }
            catch( Exception ex)
            {
                // A failure while buffering is logged, and this chunk triggers no analysis.
                _logger.LogException(ex);
                return;
            }


            // Called outside the try because AnalyzeTelvevanBoxMessage catches and logs its own
            // exceptions.
            AnalyzeTelvevanBoxMessage(sResultMsg);
        }



        /// <summary>
        /// Serial counterpart of the socket handler, with identical buffering. Both handlers feed
        /// the same queue, so chunks from the two transports are joined together if both deliver
        /// data.
        /// </summary>
        private void _Serial_PortMessageRecieved(object sender, SerialDataEventArgs e)
        {
            string sMsg = Encoding.ASCII.GetString(e.Data);

            _logger.LogInfoMessage("MESSAGE RECEIVED (RS-232): " + sMsg);

            string sResultMsg = string.Empty;
            try
            {
                //Save string into queue.
                _CommandsQueue.Enqueue(sMsg);

                //Check if queue contains all the heartbeat prompt
                if (IsMsgReadyToParsing(out sResultMsg))
                {
                    //OK, ready for parsing (we received whole prompt).
                    _logger.LogInfoMessage("Prompt received. Msg to proceed: '" + sResultMsg + "'");
                }
                else
                {
                    //Still waiting for a whole command.
                    return;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                return;
            }


            // Same analysis entry point as the telnet path, so replies are interpreted identically
            // whichever transport carried them.
            AnalyzeTelvevanBoxMessage(sResultMsg);

        }
        #endregion






        #region Public methods


        /// <summary>
        /// Updates only the mute notification and the volume query and command strings on the live
        /// connection copy. Address, method, labels and phone type stay as _Socket_Connect set
        /// them. Nothing happens before the first connect, because _ConnectionObj is null then.
        /// </summary>
        public void UpdateConnectionParameters(Connections item)
        {
            try
            {
                if (_ConnectionObj != null)
                {
                    _ConnectionObj.MuteActiveNotification = item.MuteActiveNotification;
                    _ConnectionObj.MuteInActiveNotification = item.MuteInActiveNotification;
                    _ConnectionObj.VolumeSliderQueryCurrent = item.VolumeSliderQueryCurrent;
                    _ConnectionObj.VolumeSliderQueryMin = item.VolumeSliderQueryMin;
                    _ConnectionObj.VolumeSliderQueryMax = item.VolumeSliderQueryMax;

                    // The volume commands are copied only when the live copy already holds an up
                    // entry at 0 and a down entry at 1, the layout _Socket_Connect builds. An
                    // exception is logged, and any field not yet copied keeps its old value.
                    if (_ConnectionObj.LstVolumeControlCommands.Count > 1)
                    {
                        _ConnectionObj.LstVolumeControlCommands[0].VolumeCommandPress = item.LstVolumeControlCommands[0].VolumeCommandPress;
                        _ConnectionObj.LstVolumeControlCommands[0].VolumeCommandRelease = item.LstVolumeControlCommands[0].VolumeCommandRelease;
                        _ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification = item.LstVolumeControlCommands[0].VolumeSliderChangedNotification;

                        _ConnectionObj.LstVolumeControlCommands[1].VolumeCommandPress = item.LstVolumeControlCommands[1].VolumeCommandPress;
                        _ConnectionObj.LstVolumeControlCommands[1].VolumeCommandRelease = item.LstVolumeControlCommands[1].VolumeCommandRelease;
                        _ConnectionObj.LstVolumeControlCommands[1].VolumeSliderChangedNotification = item.LstVolumeControlCommands[1].VolumeSliderChangedNotification;
                    }
                } 
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
            }
        }

        public bool _Socket_Connect(Connections item)
        {
            try
            {
                _ConnectionObj = new Connections();
                _ConnectionObj.Id = item.Id;
                _ConnectionObj.ConnectionMethod = item.ConnectionMethod;
                _ConnectionObj.ConnectionName = item.ConnectionName;
                _ConnectionObj.ConnectionIP = item.ConnectionIP;
                _ConnectionObj.ConnectionPort = item.ConnectionPort;
                _ConnectionObj.Telco_VoIP_EPN_Label = item.Telco_VoIP_EPN_Label;
                _ConnectionObj.MuteActiveNotification = item.MuteActiveNotification;
                _ConnectionObj.MuteInActiveNotification = item.MuteInActiveNotification;
                _ConnectionObj.IsEPN = item.IsEPN;
                _ConnectionObj.Telco_VoIP_Label = item.Telco_VoIP_Label;

                _ConnectionObj.VolumeSliderQueryCurrent = item.VolumeSliderQueryCurrent;
                _ConnectionObj.VolumeSliderQueryMin = item.VolumeSliderQueryMin;
                _ConnectionObj.VolumeSliderQueryMax = item.VolumeSliderQueryMax;

                // Each new connection starts from the default -25..25 range until the box replies
                // with its own bounds.
                _dVolumeMinValue = -25;
                _dVolumeMaxValue = 25;

                // Entry 0 of the caller's list is taken as volume up and entry 1 as volume down.
                // With fewer than two entries, the copy's volume command list is not set here, and
                // later readers of those entries check the count first.
                if (item.LstVolumeControlCommands.Count > 1)
                {
                    VolumeControlCommand up = new VolumeControlCommand
                    {
                        CmdType = VolumeCommandType.enUp,
                        VolumeCommandPress = item.LstVolumeControlCommands[0].VolumeCommandPress,
                        VolumeCommandRelease = item.LstVolumeControlCommands[0].VolumeCommandRelease,
                        VolumeSliderChangedNotification = item.LstVolumeControlCommands[0].VolumeSliderChangedNotification
                    };

                    VolumeControlCommand down = new VolumeControlCommand
                    {
                        CmdType = VolumeCommandType.enDown,
                        VolumeCommandPress = item.LstVolumeControlCommands[1].VolumeCommandPress,
                        VolumeCommandRelease = item.LstVolumeControlCommands[1].VolumeCommandRelease,
                        VolumeSliderChangedNotification = item.LstVolumeControlCommands[1].VolumeSliderChangedNotification
                    };

                    List<VolumeControlCommand> lstCommands = new List<VolumeControlCommand>();
                    lstCommands.Add(up);
                    lstCommands.Add(down);
                    _ConnectionObj.LstVolumeControlCommands = lstCommands;
                }

                _ConnectionObj.PhoneType = item.PhoneType;

                // On the telnet path the serial listener is stopped first, so only one transport
                // feeds the receive queue.
                if (item.ConnectionMethod == DialerConnectionMethod.enTelnetIP)
                {
                    if(item.ConnectionIP == "0.0.0.0")
                    {
                        //We need to trick the other parts of logic, so, just return true. Connections are established with other USB or (and) HID
                        return true;
                    }

                    // Empty strings are rejected here; this check compares only against
                    // string.Empty.
                    if (item.ConnectionIP == string.Empty ||
                        item.DeviceUserName == string.Empty ||
                        item.DevicePassword == string.Empty)
                    {
                        _logger.LogError("Cannot connect. Connection credentials are invalid.");
                        return false;
                    }

                    if (_SerialPort != null)
                    {
                        try
                        {
                            _SerialPort.StopListening();
                        }
                        catch (Exception)
                        {
                            _logger.LogError("Cannot stop listening on Serial Port before connecting by using Ethernet");
                        }
                        
                    }

                    // The socket keeps the stored copy of the settings together with the address
                    // and credentials. Connect returns before the session is established.
                    _Socket.ConnectionInfo = _ConnectionObj;
                    _Socket.IP_Address = item.ConnectionIP;
                    _Socket.Port = item.ConnectionPort;
                    _Socket.User = item.DeviceUserName;
                    _Socket.Password = item.DevicePassword;
                    _Socket.Connect(); //Asynchronous call to connect to the socket.
                }
                else
                {
                    //RS-232
                    if (_Socket.Connected)
                    {
                        // An open telnet session is closed before switching to the serial port, so
                        // only one transport feeds the receive queue.
                        _Socket.Disconnect(this, false);
                    }

                    _logger.LogInfoMessage("Connecting to COM port: " + item.ConnectionIP);

                    // For RS-232 the ConnectionIP field carries the serial port name, for example
                    // a value such as COM3, instead of an address.
                    _SerialPort.CurrentSerialSettings.PortName = item.ConnectionIP;
                    _SerialPort.StartListening();

                    // Online is reported as soon as listening starts, without waiting for any data
                    // from the box. The telnet path instead reports through OnlineChanged.
                    TelvevanManagerEventArgs args = new TelvevanManagerEventArgs();
                    args.bOnline = true;
                    OnlineStateChanged(args);
                }

            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The item argument is not read. Both transports are shut down, the serial manager is
        /// disposed and not just stopped, and any failure returns false after it is logged.
        /// </summary>
        public bool _Socket_Disconnect(Connections item)
        {
            try
            {
                _Socket.Disconnect(this, true);
                _SerialPort.Dispose();
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the prefix that addresses this box's endpoint in commands and replies, ending in
        /// a space. Examples: EPN with VoIP and label 2 gives 'EP UA 2 '; EPN with telco gives 'EP
        /// TELCO_RX 2 '; non-EPN with label L gives 'EP L '. Returns an empty string when there is
        /// no connection or on error.
        /// </summary>
        private string GetConnectionKey()
        {
            string sKey = string.Empty;

            try
            {
                if (_ConnectionObj != null)
                {
                    if (_ConnectionObj.IsEPN == true)
                    {
                        
                        if (_ConnectionObj.PhoneType == DialerPhoneType.enVoIP)
                        {
                            sKey = $"EP UA {_ConnectionObj.Telco_VoIP_EPN_Label} ";
                        }
                        else
                        {
                            sKey = $"EP TELCO_RX {_ConnectionObj.Telco_VoIP_EPN_Label} ";
                        }
                        

                    }
                    else
                    {
                        sKey = $"EP {_ConnectionObj.Telco_VoIP_Label} ";
                    }

                }
            }
            catch(Exception ex)
            {
                _logger.LogException(ex);
                return string.Empty;
            }
            

            return sKey;
        }

        /// <summary>
        /// Rewrites the generic endpoint prefix to this box's key before sending. Example: with key
        /// 'EP UA 2 ', a VoIP message 'EP UA 1 &lt;cmd&gt;' becomes 'EP UA 2 &lt;cmd&gt;'. Text
        /// without the exact prefix is sent unchanged, and bCheckKey false sends the text as given.
        /// </summary>
        public bool _Socket_SendMessage(string sMsg, bool bCheckKey = true)
        {
            try
            {
                if (_ConnectionObj == null)
                {
                    _logger.LogWarningMessage("Connection object is empty. Failed to send data");
                    return false;
                }

                //Add box sspecified label
                if (bCheckKey)
                {
                    string sKey = GetConnectionKey();
                    if (string.IsNullOrEmpty(sKey) == false)
                    {
                        // Only the prefix that matches the phone type is replaced, so a telco
                        // message that contains 'EP UA 1 ' keeps it.
                        if (_ConnectionObj.PhoneType == DialerPhoneType.enVoIP)
                        {
                            sMsg = sMsg.Replace("EP UA 1 ", sKey);
                        }
                        else
                        {
                            sMsg = sMsg.Replace("EP TELCO_RX 1 ", sKey);
                        }
                        
                    }
                }



                // Telnet messages are ASCII-encoded with Environment.NewLine appended. Serial
                // messages go to the serial manager as plain strings, with nothing appended.
                if (_ConnectionObj.ConnectionMethod == DialerConnectionMethod.enTelnetIP)
                {
                    if (_Socket.Connected)
                    {
                        if (!_Socket.SendMessage(Encoding.ASCII.GetBytes(sMsg + Environment.NewLine), 1))
                        {
                            _logger.LogError($"Could not send message: {sMsg}");
                            return false;
                        }
                        _logger.LogInfoMessage("MESSAGE SENT: " + sMsg);
                        return true;
                    }
                    else
                    {
                        //WINDOWSDIALER-341 :
                        //CP2: If the phone gets disconnected and we try to simulate a key press - the CP2 trys the function anyway and crashes
                        _logger.LogWarningMessage("Socket is not connected. Could not send message: " + sMsg);
                    }
                }
                else
                {
                    //RS-232
                    _SerialPort.sendMessage(sMsg);
                    _logger.LogInfoMessage("MESSAGE SENT (RS-232): " + sMsg);
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                return false;
            }

            // Reached only when the telnet socket is not connected: the warning has been logged,
            // and false is returned without throwing.
            return false;
        }

        /// <summary>
        /// This method calculated available serial ports
        /// </summary>
        /// <param name="lstSerialPorts"></param>
        public void GetAvailiableSerialPorts(out List<string> lstSerialPorts)
        {
            // The out list starts empty, so callers get an empty list rather than null if reading
            // the port names throws. On success the same names are cached for
            // GetSerialPortIndexByName.
            lstSerialPorts = new List<string>();

            try
            {
                string[] arrSerials = _SerialPort.CurrentSerialSettings.PortNameCollection;
                lstSerialPorts = arrSerials.ToList();
                _lstSerialPorts = arrSerials.ToList();
            }
            catch(Exception ex)
            {
                _logger.LogException(ex);
            }
        }

        /// <summary>
        /// Searches the cached names from the last enumeration, ignoring case, and returns the
        /// 0-based position. For example, 'com3' in [COM1, COM3] gives 1. The result is -1 when the
        /// name is absent or ports were never enumerated.
        /// </summary>
        public int GetSerialPortIndexByName(string sSerialName)
        {
            int iIndex = -1;

            try
            {
                int i = 0;
                foreach (string sName in _lstSerialPorts)
                {
                    if( String.Compare(sSerialName, sName, true) == 0)
                    {
                        iIndex = i;
                        break;
                    }

                    i++;
                }

                return iIndex;
            }
            catch(Exception ex)
            {
                _logger.LogException(ex);
                return -1;
            }
        }

        #endregion //Public methods


        /// <summary>
        /// This method verifies that we has received fully Telvevanbox prompt message - which ends on "=>"
        /// </summary>
        /// <param name="sResultMsg"></param>
        /// <returns></returns>
        private bool IsMsgReadyToParsing( out string sResultMsg)
        {
            // Joins every buffered chunk, strips CR, LF and outer spaces, and tests for the '=>'
            // prompt. The queue is cleared only on success, so partial chunks accumulate and are
            // re-joined on each arrival. Example: chunks 'EP UA 1 A\r\n' and '=>' join to 'EP UA 1
            // A=>', which is ready.
            sResultMsg = "";

            StringBuilder sbBuilder = new StringBuilder();
            string[] sCmds = new string[_CommandsQueue.Count];
            _CommandsQueue.CopyTo(sCmds, 0);

            for (int i = 0; i < sCmds.Length; i++)
            {
                sbBuilder.Append(sCmds[i]);
            }

            sResultMsg = sbBuilder.ToString();
            // Line breaks are removed without inserting a space, so consecutive replies are
            // separated only by the '=>' that ends each one: 'A=>\r\nB=>' becomes 'A=>B=>'.
            sResultMsg = sResultMsg.Replace("\r", ""); //remove esc- symbols
            sResultMsg = sResultMsg.Replace("\n", ""); //remove esc- symbols
            // Trailing spaces after the prompt are trimmed so they do not hide it from the
            // EndsWith test.
            sResultMsg = sResultMsg.Trim(new char[] { ' ' });

            if (sResultMsg.EndsWith("=>"))
            {
                // The result holds the whole buffered text, which may contain several replies.
                // Clearing here keeps them from being analyzed again with the next chunk.
                _CommandsQueue.Clear();
                return true;
            }

            //Not ready, continue to wait.
            return false;
        }

        /// <summary>
        /// Sets the first party of the first line to active with the given caller and raises a
        /// state change as in-call, without waiting for a reply from the box. AddNewLine must have
        /// created a line with at least one party; otherwise the index error is caught and logged
        /// and no event is raised.
        /// </summary>
        public void dialingTimeOutTelco(string sCallParty)
        {
            try
            {
                TelvevanManagerEventArgs args = new TelvevanManagerEventArgs();

                _lstLines[0].LstLineParties[0].EnLinePartyState = LinePartyState.enACTIVE;
                _lstLines[0].LstLineParties[0].CallParty = sCallParty;
                // The backing field is written directly, then read back through the locked
                // property for the event.
                _enAppState = AppDialerState.enInCall;

                args.lineInfo = _lstLines[0];
                args.enAppState = EnAppState;

                OnAppStateChanged(args);
            }
            catch(Exception ex)
            {
                _logger.LogException(ex);
            }
        }

        /// <summary>
        /// Parses one buffered block of replies in a fixed order. Special notifications (mute, DND,
        /// volume range, current volume) are checked first, and a match ends processing of that
        /// reply. Replies addressed to this box's endpoint then update the line model through
        /// CmdProvider and choose a new application state. A single state-changed event is raised
        /// at the end if any parser call reported a change.
        /// </summary>
        public void AnalyzeTelvevanBoxMessage(string sMsg)
        {
            try
            {
                TelvevanManagerEventArgs args = new TelvevanManagerEventArgs();


                args.sMessage = sMsg;

                int iChangedLinePartyId = -1;
                bool bStateChanged = false;
                bool bUpdateIndicator = false;
                // The device ends each reply with "=>" and a failed command with "E=>"; splitting
                // on "=>" yields one entry per reply, plus empty entries that the loop skips. The
                // "E" of an "E=>" stays on the preceding entry. ("E=>" is no separator of its own:
                // Split would match it at the "E" that ends a reply such as "...DIAL_TONE=>".)
                string[] lstNestedResponses = sMsg.Split(new string[] { "=>" }, StringSplitOptions.None);

                // The forwarding notification fields are reset for each block, so the event below
                // reports forwarding only if the parsing of this block set them again.
                _lstLines[0].CallForwardingNotification = false;
                _lstLines[0].CallForwardingErrorMsg = "";

                foreach (string sResponse in lstNestedResponses)
                {
                    // Empty and whitespace-only entries, such as the one after the final '=>', are
                    // skipped.
                    if (!String.IsNullOrEmpty(sResponse?.Trim()))
                    { //Returned string may contain more then one command. '=>' sumbol is delimeter for commands.
                        _logger.LogInfoMessage("Receive message: " + sResponse);


                        #region Mute and others
                        // Special notifications are checked only once a connection exists, because
                        // they are compared against its configured strings.
                        if (_ConnectionObj != null)
                        {
                            BoxSpecialNotificationsEventArgs specArgs = new BoxSpecialNotificationsEventArgs();

                            // Only spaces are trimmed. The mute and DND comparisons below are
                            // whole-reply matches that ignore case.
                            string sResponseTrimmed = sResponse.Trim(new char[] { ' ' });

                            // Matches either the configured mute notification or the microphone
                            // group's 'LEVEL MUTE 1' reply.
                            if (String.Compare(_ConnectionObj.MuteActiveNotification, sResponseTrimmed, true) == 0 || String.Compare("EP " + _microGroupName + " LEVEL MUTE 1", sResponseTrimmed, true) == 0)
                            {
                                //MIC MUTED notification received.
                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enMicMuted;
                                specArgs.sMessage = sResponseTrimmed;
                                OnSpecialNotificationReceived(specArgs);
                                continue;
                            }

                            if (String.Compare(_ConnectionObj.MuteInActiveNotification, sResponseTrimmed, true) == 0 || String.Compare("EP " + _microGroupName + " LEVEL MUTE 0", sResponseTrimmed, true) == 0)
                            {
                                //MIC Active notification received.
                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enMicActive;
                                specArgs.sMessage = sResponseTrimmed;
                                OnSpecialNotificationReceived(specArgs);
                                continue;
                            }


                            // The DND reply key is the VoIP DND command with its generic 'EP UA 1
                            // ' prefix swapped for this box's key. Replies '<key> 0', '<key> 1'
                            // and '<key> 2' map to not set, mute and reject.
                            string sKey = CmdProvider.getKeyDNDCmd(1, DialerPhoneType.enVoIP).Replace("EP UA 1 ", GetConnectionKey());

                            //DND: MUTE, REJECT, etc...
                            if (String.Compare($"{sKey} 0", sResponseTrimmed, true) == 0)
                            {
                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enDNDNotSet;
                                OnSpecialNotificationReceived(specArgs);
                                continue;
                            }
                            if (String.Compare($"{sKey} 1", sResponseTrimmed, true) == 0)
                            {
                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enDNDMute;
                                OnSpecialNotificationReceived(specArgs);
                                continue;
                            }
                            if (String.Compare($"{sKey} 2", sResponseTrimmed, true) == 0)
                            {
                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enDNDReject;
                                OnSpecialNotificationReceived(specArgs);
                                continue;
                            }

                            //Set Min and Max volume ranges
                            if (!String.IsNullOrEmpty(_ConnectionObj.VolumeSliderQueryMin) &&
                                sResponseTrimmed.Contains(_ConnectionObj.VolumeSliderQueryMin.ToUpper()))
                            {
                                string[] lstValues = sResponseTrimmed.Split(new char[] { ' ' });

                                // A single-token reply has no value after the query text, so it is
                                // skipped.
                                if (lstValues.Count() <= 1)
                                    continue;

                                double dVol = 0;
                                if (double.TryParse(lstValues.Last(), out dVol))
                                {
                                    _dVolumeMinValue = dVol;
                                    _logger.LogDebugMessage($"Volume MIN value parsed: {_dVolumeMinValue}");
                                }
                                continue;
                            }

                            // Same as the minimum check above, but for the upper bound.
                            if (!String.IsNullOrEmpty(_ConnectionObj.VolumeSliderQueryMax) && 
                                sResponseTrimmed.Contains(_ConnectionObj.VolumeSliderQueryMax.ToUpper()))
                            {
                                string[] lstValues = sResponseTrimmed.Split(new char[] { ' ' });

                                if (lstValues.Count() <= 1)
                                    continue;

                                double dVol = 0;
                                if (double.TryParse(lstValues.Last(), out dVol))
                                {
                                    _dVolumeMaxValue = dVol;
                                    _logger.LogDebugMessage($"Volume MAX value parsed: {_dVolumeMaxValue}");
                                }
                                continue;
                            }

                            // Split once for both the MAX_GAIN and the MIN_GAIN check. MAX_GAIN is
                            // tested first, so a reply containing both texts sets only the
                            // maximum.
                            string[] lstPart_ = sResponseTrimmed.Split(new char[] { ' ' });
                            if (sResponseTrimmed.Contains("LEVEL MAX_GAIN"))
                            {
                                //Max volume notification received.
                                double dVol = 0;
                                // The last token is the value: a reply ending in ' 12' sets the
                                // maximum to 12. An unparsable token is ignored.
                                if (double.TryParse(lstPart_.Last(), out dVol))
                                {
                                    _dVolumeMaxValue = dVol;
                                    _logger.LogDebugMessage($"Volume MAX value parsed: {_dVolumeMaxValue}");
                                }
                                continue;
                            }

                            else if (sResponseTrimmed.Contains("LEVEL MIN_GAIN"))
                            {
                                //Min volume notification received.
                                double dVol = 0;
                                if (double.TryParse(lstPart_.Last(), out dVol))
                                {
                                    _dVolumeMinValue = dVol;
                                    _logger.LogDebugMessage($"Volume Min value parsed: {_dVolumeMinValue}");
                                }
                                continue;
                            }

                            //Depends on volume "in/out" on box setting.
                            if (_spearkerGroupName != String.Empty)
                            {
                                if (sResponseTrimmed.Contains("RAMP " + _spearkerGroupName))
                                {
                                    //Volume changed notification received. (Ramp up/down)
                                    specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enVolumeUp;
                                    specArgs.sMessage = sResponseTrimmed;
                                    OnSpecialNotificationReceived(specArgs);
                                    continue;
                                }

                                if (sResponseTrimmed.Contains("EP " + _spearkerGroupName))
                                {
                                    // Example: with group SPK, 'EP SPK LEVEL GAIN -12.5' reduces
                                    // to '-12.5' and is sent as 'PART1 PART2 PART3 -12.5 PART5'.
                                    // For other replies of the group, such as 'EP SPK LEVEL MUTE
                                    // 0', nothing is removed, the first token 'EP' fails to
                                    // convert, and the catch logs it.
                                    string nVol = sResponseTrimmed.Replace("EP " + _spearkerGroupName + " LEVEL GAIN ", "");
                                    try
                                    {
                                        string[] str = nVol.Split(new char[] { ' ' });

                                        if (str.Length > 0)
                                        {
                                            //Volume notification received.
                                            double value = Convert.ToDouble(str[0]);

                                            nVol = "PART1 PART2 PART3 " + value.ToString() + " PART5";
                                            specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enVolumeUp;
                                            specArgs.sMessage = nVol;
                                            OnSpecialNotificationReceived(specArgs);
                                            continue;
                                        }
                                    }
                                    catch (Exception ex) //Happened on LiveSite
                                    {
                                        // After a conversion failure there is no continue, so the
                                        // reply falls through to the remaining volume checks and
                                        // then to the line-state parsing.
                                        _logger.LogError("Receive the Query Volume Command but we cannot parse value: " + nVol);
                                        _logger.LogException(ex);
                                    }
                                }
                            }

                            //Depends on volume "in/out" on box setting.
                            if (_ConnectionObj.LstVolumeControlCommands.Count > 1 && !String.IsNullOrEmpty(_ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification))
                            {
                                //For example: Notifications -> EP OUTPUT LEVEL GAIN <value> or EP OUTPUT LEVEL MUTE 0
                                int indxStart = _ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification.IndexOf('*');
                                // indxStart must be above 0: a missing '*' (-1) or a '*' at
                                // position 0 skips this whole block, including the RAMP check
                                // below. Example: notification 'EP OUTPUT LEVEL GAIN *' gives the
                                // prefix 'EP OUTPUT LEVEL GAIN ', and a reply 'EP OUTPUT LEVEL
                                // GAIN -6' yields -6.
                                if(indxStart > 0)
                                {
                                    //There is special symbol '*' in command: VOLUME CONTROL -> VOLUME SLIDER CHANGED NOTIFICATION, it means that prefix for the command should be trimmed. Prefix may contains command answer at the end of the string -> \n\n EP OUTPUT LEVEL GAIN <ABC> At the lab, on DS80 appear without '\n\n'
                                    if( sResponseTrimmed.Contains ( _ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification.Substring(0, indxStart) ))
                                    {
                                        //Find start position
                                        string nVol1 = sResponseTrimmed.Replace(_ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification.Substring(0, indxStart), "").Trim();
                                        try
                                        {
                                            // Every occurrence of the prefix is removed, not only
                                            // a leading one, so any text before the prefix remains
                                            // and is read as the value.
                                            string[] str = nVol1.Split(new char[] { ' ' });

                                            if (str.Length > 0)
                                            {
                                                //Volume notification received.
                                                double value = Convert.ToDouble(str[0]);

                                                // Wrapped in the same five-token layout as the
                                                // speaker-group case, so subscribers read the value
                                                // from one position.
                                                nVol1 = "PART1 PART2 PART3 " + value.ToString() + " PART5";
                                                specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enVolumeUp;
                                                specArgs.sMessage = nVol1;
                                                OnSpecialNotificationReceived(specArgs);
                                                continue;
                                            }
                                        }
                                        catch (Exception ex) //Happened on LiveSite
                                        {
                                            _logger.LogError("Receive the Query Volume Command but we cannot parse value: " + nVol1);
                                            _logger.LogException(ex);
                                        }
                                    }
                                    // Ramp replies for this endpoint's label (the EPN or the plain
                                    // label, chosen by IsEPN) are forwarded unchanged as a volume
                                    // notification.
                                    if(sResponseTrimmed != null && sResponseTrimmed.Contains($"RAMP OUTPUT {(_ConnectionObj.IsEPN ? _ConnectionObj.Telco_VoIP_EPN_Label: _ConnectionObj.Telco_VoIP_Label)}"))
                                    { 
                                        //Volume changed notification received. (Ramp up/down)
                                        specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enVolumeUp;
                                        specArgs.sMessage = sResponseTrimmed;
                                        OnSpecialNotificationReceived(specArgs);
                                        continue;
                                    }
                                }
                                
                            }

                            // The current-volume reply must start with the query text, and the
                            // first token after it is the value; '<query> 7' yields 7.
                            if (!String.IsNullOrEmpty(_ConnectionObj.VolumeSliderQueryCurrent))
                            {
                                if (sResponseTrimmed.IndexOf(_ConnectionObj.VolumeSliderQueryCurrent) == 0)
                                {
                                    string nVol = sResponseTrimmed.Replace(_ConnectionObj.VolumeSliderQueryCurrent, "").Trim();
                                    try
                                    {
                                        string[] str = nVol.Split(new char[] { ' ' });

                                        if (str.Length > 0)
                                        {
                                            //Volume notification received.
                                            double value = Convert.ToDouble(str[0]);

                                            nVol = "PART1 PART2 PART3 " + value.ToString() + " PART5";
                                            specArgs.enBoxSpecialNotifications = BoxSpecialNotifications.enVolumeUp;
                                            specArgs.sMessage = nVol;
                                            OnSpecialNotificationReceived(specArgs);
                                            continue;
                                        }
                                    }
                                    catch (Exception ex) //Happened on LiveSite
                                    {
                                        _logger.LogError("Receive the Query Volume Command but we cannot parse value: " + nVol);
                                        _logger.LogException(ex);
                                    }
                                }
                            }
                        }
                        #endregion

                        // Endpoint filter: the reply's leading tokens are rebuilt with a trailing
                        // space and compared with the connection key, ignoring case, so replies
                        // for other endpoints are skipped. Example: EPN key 'EP UA 2 ' matches 'EP
                        // UA 2 STATUS ...' but not 'EP UA 1 STATUS ...'. A non-EPN key is compared
                        // with the first two tokens only.
                        string[] arrLines = sResponse.Trim(new char[] { ' ' }).Split(new char[] { ' ' });
                        if (arrLines.Count() >= 2)
                        { //Example: EP UA -> #1, ROUTE -> #2, etc...
                            string sKey = GetConnectionKey();

                            if (!String.IsNullOrEmpty(sKey))
                            {
                                StringBuilder stbLinePart = new StringBuilder();

                                stbLinePart.Append(arrLines[0]);
                                stbLinePart.Append(" ");
                                stbLinePart.Append(arrLines[1]);

                                if (_ConnectionObj != null && _ConnectionObj.IsEPN == true)
                                {
                                    stbLinePart.Append(" ");
                                    stbLinePart.Append(arrLines[2]);
                                }
                                stbLinePart.Append(" ");

                                if (String.Compare(sKey, stbLinePart.ToString(), true) != 0)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Without a key, the third token must be '1'.
                                if (String.Compare(arrLines[2], "1", true) != 0)
                                {
                                    continue;
                                }
                            }



                            //Example: EP UA 1 INQUIRE_RESULT STATUS OFFHOOKHELD or EP UA -> PARTICIPANTS_ADDED
                            if (String.Compare(arrLines[1], "UA", true) == 0 ||
                                ( _ConnectionObj.IsEPN == false && String.Compare(arrLines[1], _ConnectionObj.Telco_VoIP_Label, true) == 0 ))
                            {
                                // A reply reaches the VoIP parser when its second token is UA, or,
                                // for non-EPN boxes, the configured label. The phone type then
                                // selects this block or the telco block below. A non-EPN label
                                // reply passes both token checks.
                                if (_ConnectionObj.PhoneType == DialerPhoneType.enVoIP)
                                {
                                    // A false result ends processing of this reply, including the
                                    // telco check below.
                                    if (CmdProvider.parseBoxMessage(sResponse.Trim(new char[] { ' ' }), _lstLines, _ConnectionObj, out iChangedLinePartyId, out bUpdateIndicator) == true)
                                    {
                                        bStateChanged = true;

                                        if (bUpdateIndicator)
                                        {
                                            _bUpdateConnectionIndicator = true;
                                        }

                                        // An idle line gives enIdle. Otherwise an off-hook party
                                        // gives enAddNewCall while a UI action is pending, and
                                        // enOffHook when none is. An active party then overrides
                                        // this with enInCall when no action, or only
                                        // add-favorites, is pending. If none of these holds, the
                                        // previous state stays.
                                        if (_lstLines[0].IsLineIdleState())
                                        {
                                            _enAppState = AppDialerState.enIdle;
                                        }
                                        else
                                        {
                                            if (_lstLines[0].IsLineOffHookState(out iOffHookLinePartyId))
                                            {
                                                if (_enCustomUserUIaction != CustomUserUIactions.enNoneAction)
                                                {
                                                    _enAppState = AppDialerState.enAddNewCall;
                                                }
                                                else
                                                {
                                                    _enAppState = AppDialerState.enOffHook;
                                                }
                                            }
                                            if (_lstLines[0].IsLineInActiveState())
                                            {
                                                if (_enCustomUserUIaction == CustomUserUIactions.enNoneAction || _enCustomUserUIaction == CustomUserUIactions.enAddFavorites)
                                                {
                                                    _enAppState = AppDialerState.enInCall;
                                                }
                                                else if (_enAppState == AppDialerState.enAddNewCall)
                                                { //Continue being on add new call because we are on call now, but new call isn't finished.
                                                    // This local shadows the field, so this second
                                                    // off-hook check does not update OffHookLinePartyId.
                                                    // The state drops to enInCall only once no party is
                                                    // off hook.
                                                    int iOffHookLinePartyId = 0;
                                                    if (!_lstLines[0].IsLineOffHookState(out iOffHookLinePartyId))
                                                        _enAppState = AppDialerState.enInCall;
                                                }
                                            }
                                        }

                                       
                                        _logger.LogInfoMessage("Decided state: " + _enAppState.GetDescription());
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            //Telco_RX Logic
                            if (String.Compare(arrLines[1], "TELCO_RX", true) == 0 ||
                                (_ConnectionObj.IsEPN == false && String.Compare(arrLines[1], _ConnectionObj.Telco_VoIP_Label, true) == 0))
                            {
                                // Telco replies use a simpler mapping: an idle line gives enIdle,
                                // an active party gives in-call, and anything else gives off-hook.
                                // Pending UI actions are not consulted.
                                if (_ConnectionObj.PhoneType == DialerPhoneType.enTelco)
                                {
                                    if (CmdProvider.parseBoxMessageTelco(sResponse.Trim(new char[] { ' ' }), _lstLines, _ConnectionObj) == true)
                                    {
                                        bStateChanged = true;

                                        if (_lstLines[0].IsLineIdleState())
                                        {
                                            _enAppState = AppDialerState.enIdle;
                                        }
                                        else if (_lstLines[0].IsLineInActiveState())
                                        {
                                            _enAppState = AppDialerState.enInCall;
                                        }
                                        else {
                                            _enAppState = AppDialerState.enOffHook;
                                        }
                                        _logger.LogInfoMessage("Telco Decided state: " + _enAppState.GetDescription());
                                    }

                                }
                            }
                        }
                    }
                }

                //Send event
                if (bStateChanged)
                {
                    args.lineInfo = _lstLines[0];
                    args.enAppState = EnAppState;

                    if (_lstLines[0].CallForwardingNotification)
                    {
                        args.bCallFrwrdNotification = true;
                    }
                    else
                    {
                        args.bCallFrwrdNotification = false;
                    }

                    OnAppStateChanged(args);
                }
            }
            catch(Exception ex)
            {
                // Any exception abandons the remaining replies of the block. When the call comes
                // from a receive handler, the queue has already been cleared, so the block is not
                // retried.
                _logger.LogError("Exception happened in AnalyzeTelvevanBoxMessage method.");
                _logger.LogException(ex);
            }
        }


        // state changed event
        public event TelvevanManagerEventHandler _messageReceived;
        /// <summary>
        /// Subscribers run synchronously on the calling thread, before the caller's analysis or
        /// timeout handling returns.
        /// </summary>
        protected virtual void OnAppStateChanged(TelvevanManagerEventArgs e)
        {
            _messageReceived?.Invoke(this, e);
        }


        // StartUp State event
        public event TelvevanManagerEventHandler _onlineStateChanged;
        /// <summary>
        /// Raised on socket status changes and right after serial listening starts.
        /// </summary>
        protected virtual void OnlineStateChanged(TelvevanManagerEventArgs e)
        {
            _onlineStateChanged?.Invoke(this, e);
        }

        // error event
        public event TelvevanManagerEventHandler _errorMessageReceived;
        /// <summary>
        /// Raised only for socket send errors, carrying the socket's error text.
        /// </summary>
        protected virtual void OnErrorMessageReceived(TelvevanManagerEventArgs e)
        {
            _errorMessageReceived?.Invoke(this, e);
        }

        // Special notification received
        public event BoxSpecialNotificationsEventHandler _specialNotificationReceived;
        /// <summary>
        /// Raised once per recognized notification reply, so several can fire from one block before
        /// the state event.
        /// </summary>
        protected virtual void OnSpecialNotificationReceived(BoxSpecialNotificationsEventArgs e)
        {
            _specialNotificationReceived?.Invoke(this, e);
        }

    }
}
