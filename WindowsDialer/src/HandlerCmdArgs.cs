/*
 * Turns command-line arguments into a Connections object describing one dialer connection.
 * parseCmdArgs first has InitializeConnectionObject build a default connection: serial method,
 * VoIP phone type, a resource-provided name, two empty volume commands (up at index 0, down at
 * index 1) and five empty custom commands at indices 0 to 4. It then walks the arguments,
 * overwriting fields for each recognised switch. Most switches consume the following argument as
 * their value, and unrecognised tokens are skipped. The result is exposed through ConnectionObj,
 * which parsing builds only when more than one argument is passed.
 */
using CommonResources;
using System;
using System.Collections.Generic;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer
{
    public class HandlerCmdArgs
    {
        /// <summary>
        /// Backing field, replaced by a new object each time InitializeConnectionObject runs, so a
        /// repeated parse discards all values from the earlier one.
        /// </summary>
        private Connections _ConnectionObj;
        public Connections ConnectionObj
        {
            get { return _ConnectionObj; }
            set { _ConnectionObj = value; }
        }

        void InitializeConnectionObject(int connectionID)
        {
            // Every command string starts empty, so a switch not given on the command line leaves
            // that command blank rather than null.
            VolumeControlCommand vUp = new VolumeControlCommand() 
            { 
                CmdType = VolumeCommandType.enUp, 
                VolumeCommandPress = "", 
                VolumeCommandRelease = "", 
                VolumeSliderChangedNotification = "" 
            };

            VolumeControlCommand vDown = new VolumeControlCommand()
            {
                CmdType = VolumeCommandType.enDown,
                VolumeCommandPress = "",
                VolumeCommandRelease = "",
                VolumeSliderChangedNotification = ""
            };
            List<VolumeControlCommand> vList = new List<VolumeControlCommand>();
            vList.Add(vUp);
            vList.Add(vDown);

            // Ids 0 to 4 match list positions; IsEnabled is left at its default of false.
            CustomCommand cst1 = new CustomCommand() { Id = 0, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand cst2 = new CustomCommand() { Id = 1, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand cst3 = new CustomCommand() { Id = 2, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand cst4 = new CustomCommand() { Id = 3, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand cst5 = new CustomCommand() { Id = 4, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            List<CustomCommand> lstCust = new List<CustomCommand>();
            lstCust.Add(cst1); lstCust.Add(cst2); lstCust.Add(cst3); lstCust.Add(cst4); lstCust.Add(cst5);
            // Initial Connection Parameters
            _ConnectionObj = new Connections();
            _ConnectionObj.Id = connectionID;
            // Serial is the default method; -telnet or -serial later in the arguments may replace
            // it.
            _ConnectionObj.ConnectionMethod = DialerConnectionMethod.enSerial;
            _ConnectionObj.PhoneType = DialerPhoneType.enVoIP;
            // Default name taken from the shared resources; -rd replaces it.
            _ConnectionObj.ConnectionName = CommonResources.Properties.Resources.DefaultDialerConnectionName_ConsoleAI;
            _ConnectionObj.LstVolumeControlCommands = vList;
            _ConnectionObj.LstCustomCommands = lstCust;
        }

        /// <summary>
        /// Parse & decode command line arguments
        /// </summary>
        /// <param name="args">command line arguments</param>
        /// <returns>true if command line arguments are processed successfully, otherwise false</returns>
        public bool parseCmdArgs(string[] args, int connectionID)
        {
            // args.Length is read before the try block, so a null array throws to the caller
            // instead of returning false.
            int totalCmdArgs = args.Length;
            int cmdIndex = 0;       // Command Argument Index
            try
            {
                // With zero or one argument nothing is built and the method still returns true, so
                // a true result does not by itself mean ConnectionObj was set.
                if (totalCmdArgs > 1)
                {
                    // Always rebuilt from connectionID here, before any switch is applied, so
                    // switch values land on a fresh default object.
                    InitializeConnectionObject(connectionID);

                    // Starts at index 0, so the first argument is matched like any other.
                    // Value-taking cases advance cmdIndex themselves, and the loop's increment
                    // then skips past the value. Example: {"-telnet", "host", "-ac"}: index 0
                    // matches -telnet, moves to 1 and stores "host", the loop goes to 2, and -ac
                    // sets AutoConnect.
                    for (; cmdIndex < totalCmdArgs; cmdIndex++)
                    {
                        string commandArgument = args[cmdIndex];
                        // Each switch accepts only the spellings listed, so a mixed-case form such
                        // as "-Ac" falls to default and is ignored.
                        switch (commandArgument)
                        {
                            case "-AC":
                            case "-ac":                             // Enable AutoConnect
                                _ConnectionObj.AutoConnect = true;  // Automatically connect if a valid serial port available or telnet host is
                                break;                              // reachable using information passed by command line arguments

                            case "-RD":
                            case "-rd":
                                // If a value-taking switch is the last argument, this index passes
                                // the end of args, the read throws, and the catch returns false
                                // with earlier fields already set.
                                ++cmdIndex;
                                // Quotes are removed and the text is cut at hyphens, keeping only
                                // the trimmed first piece: "\"Room 5 - Lobby\"" becomes "Room 5".
                                // A value without a hyphen is kept whole, and one starting with a
                                // hyphen yields an empty name.
                                var tmpDeviceName = args[cmdIndex].Replace("\"", "").Split('-');
                                _ConnectionObj.ConnectionName = tmpDeviceName[0].Trim(' ');
                                break;

                            case "-Telnet":
                            case "-telnet":
                                ++cmdIndex;
                                // Applied unconditionally, so -telnet overrides an earlier -serial
                                // and also blocks any later -serial.
                                _ConnectionObj.ConnectionIP = args[cmdIndex];
                                _ConnectionObj.ConnectionMethod = DialerConnectionMethod.enTelnetIP;
                                break;

                            case "-Serial":
                            case "-serial":
                                ++cmdIndex;
                                // Because the test looks only at ConnectionIP, a second -serial is
                                // also ignored once an earlier one stored a non-empty value; the
                                // port argument is consumed even when skipped.
                                if (String.IsNullOrEmpty(_ConnectionObj.ConnectionIP)) // -serial will be ignored if the -telnet parameter was recognized previouly
                                {
                                    _ConnectionObj.ConnectionIP = args[cmdIndex];
                                    _ConnectionObj.ConnectionMethod = DialerConnectionMethod.enSerial;
                                }
                                break;

                            case "-pt":
                            case "-PT":
                                ++cmdIndex;
                                // Case-insensitive comparison: "voip" or "VOIP" select VoIP, and
                                // any other value, including a misspelling, selects Telco.
                                if (String.Compare(args[cmdIndex], "VoIP", true) == 0)
                                {
                                    _ConnectionObj.PhoneType = DialerPhoneType.enVoIP;
                                }
                                else
                                {
                                    _ConnectionObj.PhoneType = DialerPhoneType.enTelco;
                                }
                                break;

                            case "-EPN":
                            case "-epn":
                                ++cmdIndex;
                                _ConnectionObj.Telco_VoIP_EPN_Label = args[cmdIndex];
                                // -epn and -epl write different label fields but both set IsEPN,
                                // so the last one given decides the flag: "-epn A -epl B" keeps
                                // both labels and leaves IsEPN false.
                                _ConnectionObj.IsEPN = true;
                                break;

                            case "-EPL":
                            case "-epl":
                                ++cmdIndex;
                                _ConnectionObj.Telco_VoIP_Label = args[cmdIndex];
                                _ConnectionObj.IsEPN = false;
                                break;

                            case "-Username":
                            case "-username":
                                ++cmdIndex;
                                _ConnectionObj.DeviceUserName = args[cmdIndex];
                                break;

                            case "-Password":
                            case "-password":
                                ++cmdIndex;
                                _ConnectionObj.DevicePassword = args[cmdIndex];
                                break;

                            case "-MPC":
                            case "-mpc":
                                ++cmdIndex;
                                _ConnectionObj.MutePressCommand = args[cmdIndex];
                                break;

                            case "-MQC":
                            case "-mqc":
                                ++cmdIndex;
                                _ConnectionObj.MuteQueryCommand = args[cmdIndex];
                                break;

                            case "-MAS":
                            case "-mas":
                                ++cmdIndex;
                                _ConnectionObj.MuteActiveNotification = args[cmdIndex];
                                break;

                            case "-MIS":
                            case "-mis":
                                ++cmdIndex;
                                _ConnectionObj.MuteInActiveNotification = args[cmdIndex];
                                break;

                            case "-VUPC":
                            case "-vupc":
                                ++cmdIndex;
                                // Index 0 is the up command from InitializeConnectionObject; the
                                // -vd* cases below write index 1, the down command.
                                _ConnectionObj.LstVolumeControlCommands[0].VolumeCommandPress = args[cmdIndex];
                                break;

                            case "-VURC":
                            case "-vurc":
                                ++cmdIndex;
                                _ConnectionObj.LstVolumeControlCommands[0].VolumeCommandRelease = args[cmdIndex];
                                break;

                            case "-VDPC":
                            case "-vdpc":
                                ++cmdIndex;
                                _ConnectionObj.LstVolumeControlCommands[1].VolumeCommandPress = args[cmdIndex];
                                break;

                            case "-VDRC":
                            case "-vdrc":
                                ++cmdIndex;
                                _ConnectionObj.LstVolumeControlCommands[1].VolumeCommandRelease = args[cmdIndex];
                                break;

                            case "-VUSN":
                            case "-vusn":
                                ++cmdIndex;
                                // Slider notifications follow the same split: up at index 0, down
                                // at index 1.
                                _ConnectionObj.LstVolumeControlCommands[0].VolumeSliderChangedNotification = args[cmdIndex];
                                break;

                            case "-VDSN":
                            case "-vdsn":
                                ++cmdIndex;
                                _ConnectionObj.LstVolumeControlCommands[1].VolumeSliderChangedNotification = args[cmdIndex];
                                break;

                            case "-VQ":
                            case "-vq":
                                ++cmdIndex;
                                // The three slider query strings are stored as given, with no
                                // validation.
                                _ConnectionObj.VolumeSliderQueryCurrent = args[cmdIndex];
                                break;

                            case "-VMAX":
                            case "-vmax":
                                ++cmdIndex;
                                _ConnectionObj.VolumeSliderQueryMax = args[cmdIndex];
                                break;

                            case "-VMIN":
                            case "-vmin":
                                ++cmdIndex;
                                _ConnectionObj.VolumeSliderQueryMin = args[cmdIndex];
                                break;

                            case "-CUST1L":
                            case "-cust1l":
                                ++cmdIndex;
                                // -custNl, -custNpc and -custNrc map to LstCustomCommands[N-1]:
                                // -cust1l writes index 0, -cust5rc writes index 4.
                                _ConnectionObj.LstCustomCommands[0].CustomLabel = args[cmdIndex];
                                break;

                            case "-CUST1PC":
                            case "-cust1pc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[0].CustomPressCommand = args[cmdIndex];
                                break;

                            case "-CUST1RC":
                            case "-cust1rc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[0].CustomReleaseCommand = args[cmdIndex];
                                break;

                            case "-CUST2L":
                            case "-cust2l":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[1].CustomLabel = args[cmdIndex];
                                break;

                            case "-CUST2PC":
                            case "-cust2pc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[1].CustomPressCommand = args[cmdIndex];
                                break;

                            case "-CUST2RC":
                            case "-cust2rc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[1].CustomReleaseCommand = args[cmdIndex];
                                break;

                            case "-CUST3L":
                            case "-cust3l":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[2].CustomLabel = args[cmdIndex];
                                break;

                            case "-CUST3PC":
                            case "-cust3pc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[2].CustomPressCommand = args[cmdIndex];
                                break;

                            case "-CUST3RC":
                            case "-cust3rc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[2].CustomReleaseCommand = args[cmdIndex];
                                break;

                            case "-CUST4L":
                            case "-cust4l":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[3].CustomLabel = args[cmdIndex];
                                break;

                            case "-CUST4PC":
                            case "-cust4pc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[3].CustomPressCommand = args[cmdIndex];
                                break;

                            case "-CUST4RC":
                            case "-cust4rc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[3].CustomReleaseCommand = args[cmdIndex];
                                break;

                            case "-CUST5L":
                            case "-cust5l":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[4].CustomLabel = args[cmdIndex];
                                break;

                            case "-CUST5PC":
                            case "-cust5pc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[4].CustomPressCommand = args[cmdIndex];
                                break;

                            case "-CUST5RC":
                            case "-cust5rc":
                                ++cmdIndex;
                                _ConnectionObj.LstCustomCommands[4].CustomReleaseCommand = args[cmdIndex];
                                break;
                            // Unrecognised tokens, including stray values after a valueless
                            // switch, are skipped without error.
                            default: break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to standard output and reported as false; fields
                // assigned before it stay on ConnectionObj because the object is not reset.
                Console.WriteLine(ex);
                return false;
            }
            // Also returned when no argument matched a switch, leaving the default connection in
            // place.
            return true;
        }
    }
}
