using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Translates an object type code from the V8 grouped numbering to the V7 compact
        /// numbering. Named types map enum to enum; the newer types use the explicit number table
        /// below.
        /// </summary>
        static uint ConvertTov7DataType(uint objectID)
        {
            // The cast never fails for an undefined value, because a C# enum can hold any number
            // of its underlying type. Unknown codes therefore reach the switch and fall through to
            // the final return.
            BradeTia.Constants.EDataType curDataType = (BradeTia.Constants.EDataType)objectID;
            switch (curDataType)
            {
                case BradeTia.Constants.EDataType.None:
                    return (uint)RmrProtocol_V7.Constants.EDataType.None;
                case BradeTia.Constants.EDataType.AudioLocation:
                    return (uint)RmrProtocol_V7.Constants.EDataType.AudioLocation;
                case BradeTia.Constants.EDataType.Input:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Input;
                case BradeTia.Constants.EDataType.Output:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Output;
                case BradeTia.Constants.EDataType.Group:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Group;
                case BradeTia.Constants.EDataType.Mic:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Mic;
                case BradeTia.Constants.EDataType.Speaker:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Speaker;
                case BradeTia.Constants.EDataType.Processor:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Processor;
                case BradeTia.Constants.EDataType.SignalGenerator:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SignalGenerator;
                case BradeTia.Constants.EDataType.InputPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.InputPort;
                case BradeTia.Constants.EDataType.OutputPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.OutputPort;
                case BradeTia.Constants.EDataType.ScriptPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ScriptPort;
                case BradeTia.Constants.EDataType.User:
                    return (uint)RmrProtocol_V7.Constants.EDataType.User;
                case BradeTia.Constants.EDataType.UserDefinedButton:
                    return (uint)RmrProtocol_V7.Constants.EDataType.UserDefinedButton;
                case BradeTia.Constants.EDataType.SerialPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SerialPort;
                case BradeTia.Constants.EDataType.EthernetServerPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.EthernetServerPort;
                case BradeTia.Constants.EDataType.EthernetClientPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.EthernetClientPort;
                case BradeTia.Constants.EDataType.Schedule:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Schedule;
                case BradeTia.Constants.EDataType.ConferenceRoom:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ConferenceRoom;
                case BradeTia.Constants.EDataType.Reservation:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Reservation;
                case BradeTia.Constants.EDataType.VideoInput:
                    return (uint)RmrProtocol_V7.Constants.EDataType.VideoInput;
                case BradeTia.Constants.EDataType.VideoOutput:
                    return (uint)RmrProtocol_V7.Constants.EDataType.VideoOutput;
                case BradeTia.Constants.EDataType.VideoSwitcher:
                    return (uint)RmrProtocol_V7.Constants.EDataType.VideoSwitcher;
                case BradeTia.Constants.EDataType.VolumeLimiter:
                    return (uint)RmrProtocol_V7.Constants.EDataType.VolumeLimiter;
                case BradeTia.Constants.EDataType.PowerAmplifier:
                    return (uint)RmrProtocol_V7.Constants.EDataType.PowerAmplifier;
                case BradeTia.Constants.EDataType.PowerStatus:
                    return (uint)RmrProtocol_V7.Constants.EDataType.PowerStatus;
                case BradeTia.Constants.EDataType.PairProperty:
                    return (uint)RmrProtocol_V7.Constants.EDataType.PairProperty;
                case BradeTia.Constants.EDataType.Appliance:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Appliance;
                case BradeTia.Constants.EDataType.SubnetCommunications:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SubnetCommunications;
                case BradeTia.Constants.EDataType.ScriptThread:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ScriptThread;
                case BradeTia.Constants.EDataType.EthernetLogicInput:
                    return (uint)RmrProtocol_V7.Constants.EDataType.EthernetLogicInput;
                case BradeTia.Constants.EDataType.EthernetLogicOutput:
                    return (uint)RmrProtocol_V7.Constants.EDataType.EthernetLogicOutput;
                case BradeTia.Constants.EDataType.TesiraDevice:
                    return (uint)RmrProtocol_V7.Constants.EDataType.TesiraDevice;
                case BradeTia.Constants.EDataType.TouchPanel:
                    return (uint)RmrProtocol_V7.Constants.EDataType.TouchPanel;
                case BradeTia.Constants.EDataType.ControlSubscriptionService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ControlSubscriptionService;
                case BradeTia.Constants.EDataType.RemoteAccessService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.RemoteAccessService;
                case BradeTia.Constants.EDataType.GenericLogic:
                    return (uint)RmrProtocol_V7.Constants.EDataType.GenericLogic;
                case BradeTia.Constants.EDataType.GenericValue:
                    return (uint)RmrProtocol_V7.Constants.EDataType.GenericValue;
                case BradeTia.Constants.EDataType.GenericText:
                    return (uint)RmrProtocol_V7.Constants.EDataType.GenericText;
                case BradeTia.Constants.EDataType.Backup:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Backup;
                case BradeTia.Constants.EDataType.UserDefinedControl:
                    return (uint)RmrProtocol_V7.Constants.EDataType.UserDefinedControl;
                case BradeTia.Constants.EDataType.UserDefinedControlService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.UserDefinedControlService;
                case BradeTia.Constants.EDataType.Submit:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Submit;
                case BradeTia.Constants.EDataType.FlexDTService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.FlexDTService;
                case BradeTia.Constants.EDataType.CustomAlert:
                    return (uint)RmrProtocol_V7.Constants.EDataType.CustomAlert;
                case BradeTia.Constants.EDataType.TouchpanelScheduler:
                    return (uint)RmrProtocol_V7.Constants.EDataType.TouchpanelScheduler;
                case BradeTia.Constants.EDataType.ScriptGlobalFunction:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ScriptGlobalFunction;
                case BradeTia.Constants.EDataType.CustomAction:
                    return (uint)RmrProtocol_V7.Constants.EDataType.CustomAction;
                case BradeTia.Constants.EDataType.DialerConnectionService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DialerConnectionService;
                case BradeTia.Constants.EDataType.RoomCombinationService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.RoomCombinationService;
                case BradeTia.Constants.EDataType.ActivePort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ActivePort;
                case BradeTia.Constants.EDataType.InputGroup:
                    return (uint)RmrProtocol_V7.Constants.EDataType.InputGroup;
                case BradeTia.Constants.EDataType.WizardControl:
                    return (uint)RmrProtocol_V7.Constants.EDataType.WizardControl;
                case BradeTia.Constants.EDataType.MatrixRoutingService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.MatrixRoutingService;
                case BradeTia.Constants.EDataType.ReservationConflict:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ReservationConflict;
                case BradeTia.Constants.EDataType.GenericMicControl:
                    return (uint)RmrProtocol_V7.Constants.EDataType.GenericMicControl;
                case BradeTia.Constants.EDataType.TouchPanelConnection:
                    return (uint)RmrProtocol_V7.Constants.EDataType.TouchPanelConnection;
                case BradeTia.Constants.EDataType.ConnectionElement:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ConnectionElement;
                case BradeTia.Constants.EDataType.CameraOutput:
                    return (uint)RmrProtocol_V7.Constants.EDataType.CameraOutput;
                case BradeTia.Constants.EDataType.ParticipantArcColor:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ParticipantArcColor;
                case BradeTia.Constants.EDataType.Camera:
                    return (uint)RmrProtocol_V7.Constants.EDataType.Camera;
                case BradeTia.Constants.EDataType.ReservedSourcePairLink:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ReservedSourcePairLink;
                case BradeTia.Constants.EDataType.SessionedContent:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SessionedContent;
                case BradeTia.Constants.EDataType.SourcePairRoutingService:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SourcePairRoutingService;
                case BradeTia.Constants.EDataType.SourcePairDestination:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SourcePairDestination;
                case BradeTia.Constants.EDataType.SourcePair:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SourcePair;
                case BradeTia.Constants.EDataType.SourcePairEntry:
                    return (uint)RmrProtocol_V7.Constants.EDataType.SourcePairEntry;
                case BradeTia.Constants.EDataType.StartTime:
                    return (uint)RmrProtocol_V7.Constants.EDataType.StartTime;
                case BradeTia.Constants.EDataType.EndTime:
                    return (uint)RmrProtocol_V7.Constants.EDataType.EndTime;
                case BradeTia.Constants.EDataType.DateRangeRecurrence:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DateRangeRecurrence;
                case BradeTia.Constants.EDataType.ReservationTime:
                    return (uint)RmrProtocol_V7.Constants.EDataType.ReservationTime;
                case BradeTia.Constants.EDataType.USBAudio:
                    return (uint)RmrProtocol_V7.Constants.EDataType.USBAudio;
                case BradeTia.Constants.EDataType.UpDownCounter:
                    return (uint)RmrProtocol_V7.Constants.EDataType.UpDownCounter;
                case BradeTia.Constants.EDataType.StateController:
                    return (uint)RmrProtocol_V7.Constants.EDataType.StateController;
                case BradeTia.Constants.EDataType.DateRangeRecurrenceContainer:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DateRangeRecurrenceContainer;
                case BradeTia.Constants.EDataType.DayTimePattern:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DayTimePattern;
                case BradeTia.Constants.EDataType.DescriptiveDayTimePattern:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DescriptiveDayTimePattern;
                case BradeTia.Constants.EDataType.DayTimePatternContainer:
                    return (uint)RmrProtocol_V7.Constants.EDataType.DayTimePatternContainer;
                case BradeTia.Constants.EDataType.GenericContactPort:
                    return (uint)RmrProtocol_V7.Constants.EDataType.GenericContactPort;
                case BradeTia.Constants.EDataType.HardViewServer:
                    return (uint)RmrProtocol_V7.Constants.EDataType.HardViewServer;
                case BradeTia.Constants.EDataType.HardViewEndpoint:
                    return (uint)RmrProtocol_V7.Constants.EDataType.HardViewEndpoint;
                case BradeTia.Constants.EDataType.HardViewDestination:
                    return (uint)RmrProtocol_V7.Constants.EDataType.HardViewDestination;
                case BradeTia.Constants.EDataType.HardViewSource:
                    return (uint)RmrProtocol_V7.Constants.EDataType.HardViewSource;
                case BradeTia.Constants.EDataType.BillboardMedia:
                    return (uint)RmrProtocol_V7.Constants.EDataType.BillboardMedia;
                // V8 codes from here on have no named V7 counterpart, so each one maps to a fixed
                // V7 number. V8 1087 through 1104 map to V7 86 through 103 in step; for example,
                // 1090 maps to 89.
                case (BradeTia.Constants.EDataType)1087:
                    return 86u;
                case (BradeTia.Constants.EDataType)1088:
                    return 87u;
                case (BradeTia.Constants.EDataType)1089:
                    return 88u;
                case (BradeTia.Constants.EDataType)1090:
                    return 89u;
                case (BradeTia.Constants.EDataType)1091:
                    return 90u;
                case (BradeTia.Constants.EDataType)1092:
                    return 91u;
                case (BradeTia.Constants.EDataType)1093:
                    return 92u;
                case (BradeTia.Constants.EDataType)1094:
                    return 93u;
                case (BradeTia.Constants.EDataType)1095:
                    return 94u;
                case (BradeTia.Constants.EDataType)1096:
                    return 95u;
                case (BradeTia.Constants.EDataType)1097:
                    return 96u;
                case (BradeTia.Constants.EDataType)1098:
                    return 97u;
                case (BradeTia.Constants.EDataType)1099:
                    return 98u;
                case (BradeTia.Constants.EDataType)1100:
                    return 99u;
                case (BradeTia.Constants.EDataType)1101:
                    return 100u;
                case (BradeTia.Constants.EDataType)1102:
                    return 101u;
                case (BradeTia.Constants.EDataType)1103:
                    return 102u;
                case (BradeTia.Constants.EDataType)1104:
                    return 103u;
                // V8 1105 and 1106 have no case, so the compact V7 numbering carries on without a
                // gap: 1107 maps to 104, the next number after 103.
                case (BradeTia.Constants.EDataType)1107:
                    return 104u;
                case (BradeTia.Constants.EDataType)1108:
                    return 105u;
                case (BradeTia.Constants.EDataType)1109:
                    return 106u;
                // V8 1110 is likewise skipped, so 1111 maps to 107, directly after 1109's 106.
                case (BradeTia.Constants.EDataType)1111:
                    return 107u;
                case (BradeTia.Constants.EDataType)1112:
                    return 108u;
                case (BradeTia.Constants.EDataType)1113:
                    return 109u;
                case (BradeTia.Constants.EDataType)1114:
                    return 110u;
                case (BradeTia.Constants.EDataType)1115:
                    return 111u;
                case (BradeTia.Constants.EDataType)1116:
                    return 112u;
                case (BradeTia.Constants.EDataType)1117:
                    return 113u;
                case (BradeTia.Constants.EDataType)1118:
                    return 114u;
                case (BradeTia.Constants.EDataType)1119:
                    return 115u;
                case (BradeTia.Constants.EDataType)1120:
                    return 116u;
                case (BradeTia.Constants.EDataType)1121:
                    return 117u;
                case (BradeTia.Constants.EDataType)1122:
                    return 118u;
                case (BradeTia.Constants.EDataType)1123:
                    return 119u;
                case (BradeTia.Constants.EDataType)1124:
                    return 120u;
                case (BradeTia.Constants.EDataType)1125:
                    return 121u;
                case (BradeTia.Constants.EDataType)1126:
                    return 122u;
                case (BradeTia.Constants.EDataType)1127:
                    return 123u;
                case (BradeTia.Constants.EDataType)1128:
                    return 124u;
                case (BradeTia.Constants.EDataType)1129:
                    return 125u;
                case (BradeTia.Constants.EDataType)1130:
                    return 126u;
                case (BradeTia.Constants.EDataType)1131:
                    return 127u;
                case (BradeTia.Constants.EDataType)1132:
                    return 128u;
                case (BradeTia.Constants.EDataType)1133:
                    return 129u;
                case (BradeTia.Constants.EDataType)1134:
                    return 130u;
                case (BradeTia.Constants.EDataType)1135:
                    return 131u;
                case (BradeTia.Constants.EDataType)1136:
                    return 132u;
                case (BradeTia.Constants.EDataType)1137:
                    return 133u;
                case (BradeTia.Constants.EDataType)1138:
                    return 134u;
                case (BradeTia.Constants.EDataType)1139:
                    return 135u;
                case (BradeTia.Constants.EDataType)1140:
                    return 136u;
                // V8 1141 and 1142 are skipped too, so 1143 maps to 137, directly after 1140's
                // 136.
                case (BradeTia.Constants.EDataType)1143:
                    return 137u;
                case (BradeTia.Constants.EDataType)1144:
                    return 138u;
                case (BradeTia.Constants.EDataType)1145:
                    return 139u;
                case (BradeTia.Constants.EDataType)1146:
                    return 140u;
                case (BradeTia.Constants.EDataType)1147:
                    return 141u;
                case (BradeTia.Constants.EDataType)1148:
                    return 142u;
                case (BradeTia.Constants.EDataType)1149:
                    return 143u;
                case (BradeTia.Constants.EDataType)1150:
                    return 144u;
                // The 60001 block continues the V7 numbering straight after 144: 60001 maps to 145
                // and 60022 maps to 166, so a V7 code is the V8 code minus 59856.
                case (BradeTia.Constants.EDataType)60001:
                    return 145u;
                case (BradeTia.Constants.EDataType)60002:
                    return 146u;
                case (BradeTia.Constants.EDataType)60003:
                    return 147u;
                case (BradeTia.Constants.EDataType)60004:
                    return 148u;
                case (BradeTia.Constants.EDataType)60005:
                    return 149u;
                case (BradeTia.Constants.EDataType)60006:
                    return 150u;
                case (BradeTia.Constants.EDataType)60007:
                    return 151u;
                case (BradeTia.Constants.EDataType)60008:
                    return 152u;
                case (BradeTia.Constants.EDataType)60009:
                    return 153u;
                case (BradeTia.Constants.EDataType)60010:
                    return 154u;
                case (BradeTia.Constants.EDataType)60011:
                    return 155u;
                case (BradeTia.Constants.EDataType)60012:
                    return 156u;
                case (BradeTia.Constants.EDataType)60013:
                    return 157u;
                case (BradeTia.Constants.EDataType)60014:
                    return 158u;
                case (BradeTia.Constants.EDataType)60015:
                    return 159u;
                case (BradeTia.Constants.EDataType)60016:
                    return 160u;
                case (BradeTia.Constants.EDataType)60017:
                    return 161u;
                case (BradeTia.Constants.EDataType)60018:
                    return 162u;
                case (BradeTia.Constants.EDataType)60019:
                    return 163u;
                case (BradeTia.Constants.EDataType)60020:
                    return 164u;
                case (BradeTia.Constants.EDataType)60021:
                    return 165u;
                case (BradeTia.Constants.EDataType)60022:
                    return 166u;
            }
            // A V8 code that matches no case is returned unchanged rather than rejected. Any new
            // V8 type code must get a case in both this method and ConvertTov8DataType, or it
            // passes through with its V8 number.
            return objectID;
        }

        /// <summary>
        /// Translates an object type code from the V7 compact numbering to the V8 grouped
        /// numbering. This is the inverse of ConvertTov7DataType.
        /// </summary>
        static uint ConvertTov8DataType(uint objectID)
        {
            // The cast accepts any number, so codes without a named V7 member can still match the
            // numeric cases below.
            RmrProtocol_V7.Constants.EDataType curDataType = (RmrProtocol_V7.Constants.EDataType)objectID;
            switch (curDataType)
            {
                case RmrProtocol_V7.Constants.EDataType.None:
                    return (uint)BradeTia.Constants.EDataType.None;
                case RmrProtocol_V7.Constants.EDataType.AudioLocation:
                    return (uint)BradeTia.Constants.EDataType.AudioLocation;
                case RmrProtocol_V7.Constants.EDataType.Input:
                    return (uint)BradeTia.Constants.EDataType.Input;
                case RmrProtocol_V7.Constants.EDataType.Output:
                    return (uint)BradeTia.Constants.EDataType.Output;
                case RmrProtocol_V7.Constants.EDataType.Group:
                    return (uint)BradeTia.Constants.EDataType.Group;
                case RmrProtocol_V7.Constants.EDataType.Mic:
                    return (uint)BradeTia.Constants.EDataType.Mic;
                case RmrProtocol_V7.Constants.EDataType.Speaker:
                    return (uint)BradeTia.Constants.EDataType.Speaker;
                case RmrProtocol_V7.Constants.EDataType.Processor:
                    return (uint)BradeTia.Constants.EDataType.Processor;
                case RmrProtocol_V7.Constants.EDataType.SignalGenerator:
                    return (uint)BradeTia.Constants.EDataType.SignalGenerator;
                case RmrProtocol_V7.Constants.EDataType.InputPort:
                    return (uint)BradeTia.Constants.EDataType.InputPort;
                case RmrProtocol_V7.Constants.EDataType.OutputPort:
                    return (uint)BradeTia.Constants.EDataType.OutputPort;
                case RmrProtocol_V7.Constants.EDataType.ScriptPort:
                    return (uint)BradeTia.Constants.EDataType.ScriptPort;
                case RmrProtocol_V7.Constants.EDataType.User:
                    return (uint)BradeTia.Constants.EDataType.User;
                case RmrProtocol_V7.Constants.EDataType.UserDefinedButton:
                    return (uint)BradeTia.Constants.EDataType.UserDefinedButton;
                case RmrProtocol_V7.Constants.EDataType.EthernetServerPort:
                    return (uint)BradeTia.Constants.EDataType.EthernetServerPort;
                case RmrProtocol_V7.Constants.EDataType.EthernetClientPort:
                    return (uint)BradeTia.Constants.EDataType.EthernetClientPort;
                case RmrProtocol_V7.Constants.EDataType.Schedule:
                    return (uint)BradeTia.Constants.EDataType.Schedule;
                case RmrProtocol_V7.Constants.EDataType.ConferenceRoom:
                    return (uint)BradeTia.Constants.EDataType.ConferenceRoom;
                case RmrProtocol_V7.Constants.EDataType.Reservation:
                    return (uint)BradeTia.Constants.EDataType.Reservation;
                case RmrProtocol_V7.Constants.EDataType.VideoInput:
                    return (uint)BradeTia.Constants.EDataType.VideoInput;
                case RmrProtocol_V7.Constants.EDataType.VideoOutput:
                    return (uint)BradeTia.Constants.EDataType.VideoOutput;
                case RmrProtocol_V7.Constants.EDataType.VideoSwitcher:
                    return (uint)BradeTia.Constants.EDataType.VideoSwitcher;
                case RmrProtocol_V7.Constants.EDataType.VolumeLimiter:
                    return (uint)BradeTia.Constants.EDataType.VolumeLimiter;
                case RmrProtocol_V7.Constants.EDataType.PowerAmplifier:
                    return (uint)BradeTia.Constants.EDataType.PowerAmplifier;
                case RmrProtocol_V7.Constants.EDataType.PowerStatus:
                    return (uint)BradeTia.Constants.EDataType.PowerStatus;
                case RmrProtocol_V7.Constants.EDataType.PairProperty:
                    return (uint)BradeTia.Constants.EDataType.PairProperty;
                case RmrProtocol_V7.Constants.EDataType.Appliance:
                    return (uint)BradeTia.Constants.EDataType.Appliance;
                case RmrProtocol_V7.Constants.EDataType.SubnetCommunications:
                    return (uint)BradeTia.Constants.EDataType.SubnetCommunications;
                case RmrProtocol_V7.Constants.EDataType.ScriptThread:
                    return (uint)BradeTia.Constants.EDataType.ScriptThread;
                case RmrProtocol_V7.Constants.EDataType.EthernetLogicInput:
                    return (uint)BradeTia.Constants.EDataType.EthernetLogicInput;
                case RmrProtocol_V7.Constants.EDataType.EthernetLogicOutput:
                    return (uint)BradeTia.Constants.EDataType.EthernetLogicOutput;
                case RmrProtocol_V7.Constants.EDataType.TesiraDevice:
                    return (uint)BradeTia.Constants.EDataType.TesiraDevice;
                case RmrProtocol_V7.Constants.EDataType.TouchPanel:
                    return (uint)BradeTia.Constants.EDataType.TouchPanel;
                case RmrProtocol_V7.Constants.EDataType.ControlSubscriptionService:
                    return (uint)BradeTia.Constants.EDataType.ControlSubscriptionService;
                case RmrProtocol_V7.Constants.EDataType.RemoteAccessService:
                    return (uint)BradeTia.Constants.EDataType.RemoteAccessService;
                case RmrProtocol_V7.Constants.EDataType.GenericLogic:
                    return (uint)BradeTia.Constants.EDataType.GenericLogic;
                case RmrProtocol_V7.Constants.EDataType.GenericValue:
                    return (uint)BradeTia.Constants.EDataType.GenericValue;
                case RmrProtocol_V7.Constants.EDataType.GenericText:
                    return (uint)BradeTia.Constants.EDataType.GenericText;
                case RmrProtocol_V7.Constants.EDataType.Backup:
                    return (uint)BradeTia.Constants.EDataType.Backup;
                case RmrProtocol_V7.Constants.EDataType.UserDefinedControl:
                    return (uint)BradeTia.Constants.EDataType.UserDefinedControl;
                case RmrProtocol_V7.Constants.EDataType.UserDefinedControlService:
                    return (uint)BradeTia.Constants.EDataType.UserDefinedControlService;
                case RmrProtocol_V7.Constants.EDataType.Submit:
                    return (uint)BradeTia.Constants.EDataType.Submit;
                case RmrProtocol_V7.Constants.EDataType.FlexDTService:
                    return (uint)BradeTia.Constants.EDataType.FlexDTService;
                case RmrProtocol_V7.Constants.EDataType.CustomAlert:
                    return (uint)BradeTia.Constants.EDataType.CustomAlert;
                case RmrProtocol_V7.Constants.EDataType.TouchpanelScheduler:
                    return (uint)BradeTia.Constants.EDataType.TouchpanelScheduler;
                case RmrProtocol_V7.Constants.EDataType.ScriptGlobalFunction:
                    return (uint)BradeTia.Constants.EDataType.ScriptGlobalFunction;
                case RmrProtocol_V7.Constants.EDataType.CustomAction:
                    return (uint)BradeTia.Constants.EDataType.CustomAction;
                case RmrProtocol_V7.Constants.EDataType.DialerConnectionService:
                    return (uint)BradeTia.Constants.EDataType.DialerConnectionService;
                case RmrProtocol_V7.Constants.EDataType.RoomCombinationService:
                    return (uint)BradeTia.Constants.EDataType.RoomCombinationService;
                case RmrProtocol_V7.Constants.EDataType.ActivePort:
                    return (uint)BradeTia.Constants.EDataType.ActivePort;
                case RmrProtocol_V7.Constants.EDataType.InputGroup:
                    return (uint)BradeTia.Constants.EDataType.InputGroup;
                case RmrProtocol_V7.Constants.EDataType.WizardControl:
                    return (uint)BradeTia.Constants.EDataType.WizardControl;
                case RmrProtocol_V7.Constants.EDataType.MatrixRoutingService:
                    return (uint)BradeTia.Constants.EDataType.MatrixRoutingService;
                case RmrProtocol_V7.Constants.EDataType.ReservationConflict:
                    return (uint)BradeTia.Constants.EDataType.ReservationConflict;
                case RmrProtocol_V7.Constants.EDataType.GenericMicControl:
                    return (uint)BradeTia.Constants.EDataType.GenericMicControl;
                case RmrProtocol_V7.Constants.EDataType.TouchPanelConnection:
                    return (uint)BradeTia.Constants.EDataType.TouchPanelConnection;
                case RmrProtocol_V7.Constants.EDataType.ConnectionElement:
                    return (uint)BradeTia.Constants.EDataType.ConnectionElement;
                case RmrProtocol_V7.Constants.EDataType.CameraOutput:
                    return (uint)BradeTia.Constants.EDataType.CameraOutput;
                case RmrProtocol_V7.Constants.EDataType.ParticipantArcColor:
                    return (uint)BradeTia.Constants.EDataType.ParticipantArcColor;
                case RmrProtocol_V7.Constants.EDataType.Camera:
                    return (uint)BradeTia.Constants.EDataType.Camera;
                case RmrProtocol_V7.Constants.EDataType.ReservedSourcePairLink:
                    return (uint)BradeTia.Constants.EDataType.ReservedSourcePairLink;
                case RmrProtocol_V7.Constants.EDataType.SessionedContent:
                    return (uint)BradeTia.Constants.EDataType.SessionedContent;
                case RmrProtocol_V7.Constants.EDataType.SourcePairRoutingService:
                    return (uint)BradeTia.Constants.EDataType.SourcePairRoutingService;
                case RmrProtocol_V7.Constants.EDataType.SourcePairDestination:
                    return (uint)BradeTia.Constants.EDataType.SourcePairDestination;
                case RmrProtocol_V7.Constants.EDataType.SourcePair:
                    return (uint)BradeTia.Constants.EDataType.SourcePair;
                case RmrProtocol_V7.Constants.EDataType.SourcePairEntry:
                    return (uint)BradeTia.Constants.EDataType.SourcePairEntry;
                case RmrProtocol_V7.Constants.EDataType.StartTime:
                    return (uint)BradeTia.Constants.EDataType.StartTime;
                case RmrProtocol_V7.Constants.EDataType.EndTime:
                    return (uint)BradeTia.Constants.EDataType.EndTime;
                case RmrProtocol_V7.Constants.EDataType.DateRangeRecurrence:
                    return (uint)BradeTia.Constants.EDataType.DateRangeRecurrence;
                case RmrProtocol_V7.Constants.EDataType.ReservationTime:
                    return (uint)BradeTia.Constants.EDataType.ReservationTime;
                case RmrProtocol_V7.Constants.EDataType.USBAudio:
                    return (uint)BradeTia.Constants.EDataType.USBAudio;
                case RmrProtocol_V7.Constants.EDataType.UpDownCounter:
                    return (uint)BradeTia.Constants.EDataType.UpDownCounter;
                case RmrProtocol_V7.Constants.EDataType.StateController:
                    return (uint)BradeTia.Constants.EDataType.StateController;
                case RmrProtocol_V7.Constants.EDataType.DateRangeRecurrenceContainer:
                    return (uint)BradeTia.Constants.EDataType.DateRangeRecurrenceContainer;
                case RmrProtocol_V7.Constants.EDataType.DayTimePattern:
                    return (uint)BradeTia.Constants.EDataType.DayTimePattern;
                case RmrProtocol_V7.Constants.EDataType.DescriptiveDayTimePattern:
                    return (uint)BradeTia.Constants.EDataType.DescriptiveDayTimePattern;
                case RmrProtocol_V7.Constants.EDataType.DayTimePatternContainer:
                    return (uint)BradeTia.Constants.EDataType.DayTimePatternContainer;
                case RmrProtocol_V7.Constants.EDataType.GenericContactPort:
                    return (uint)BradeTia.Constants.EDataType.GenericContactPort;
                case RmrProtocol_V7.Constants.EDataType.HardViewServer:
                    return (uint)BradeTia.Constants.EDataType.HardViewServer;
                case RmrProtocol_V7.Constants.EDataType.HardViewEndpoint:
                    return (uint)BradeTia.Constants.EDataType.HardViewEndpoint;
                case RmrProtocol_V7.Constants.EDataType.HardViewDestination:
                    return (uint)BradeTia.Constants.EDataType.HardViewDestination;
                case RmrProtocol_V7.Constants.EDataType.HardViewSource:
                    return (uint)BradeTia.Constants.EDataType.HardViewSource;
                case RmrProtocol_V7.Constants.EDataType.BillboardMedia:
                    return (uint)BradeTia.Constants.EDataType.BillboardMedia;
                // These cases are the exact inverse of the numeric cases in ConvertTov7DataType,
                // so a code converted down and back up returns to its original V8 value. Editing
                // one table without the other breaks that round trip.
                case (RmrProtocol_V7.Constants.EDataType)86:
                    return 1087u;
                case (RmrProtocol_V7.Constants.EDataType)87:
                    return 1088u;
                case (RmrProtocol_V7.Constants.EDataType)88:
                    return 1089u;
                case (RmrProtocol_V7.Constants.EDataType)89:
                    return 1090u;
                case (RmrProtocol_V7.Constants.EDataType)90:
                    return 1091u;
                case (RmrProtocol_V7.Constants.EDataType)91:
                    return 1092u;
                case (RmrProtocol_V7.Constants.EDataType)92:
                    return 1093u;
                case (RmrProtocol_V7.Constants.EDataType)93:
                    return 1094u;
                case (RmrProtocol_V7.Constants.EDataType)94:
                    return 1095u;
                case (RmrProtocol_V7.Constants.EDataType)95:
                    return 1096u;
                case (RmrProtocol_V7.Constants.EDataType)96:
                    return 1097u;
                case (RmrProtocol_V7.Constants.EDataType)97:
                    return 1098u;
                case (RmrProtocol_V7.Constants.EDataType)98:
                    return 1099u;
                case (RmrProtocol_V7.Constants.EDataType)99:
                    return 1100u;
                case (RmrProtocol_V7.Constants.EDataType)100:
                    return 1101u;
                case (RmrProtocol_V7.Constants.EDataType)101:
                    return 1102u;
                case (RmrProtocol_V7.Constants.EDataType)102:
                    return 1103u;
                case (RmrProtocol_V7.Constants.EDataType)103:
                    return 1104u;
                // V7 103 maps to 1104 and V7 104 maps to 1107, because V8 1105 and 1106 have no V7
                // code.
                case (RmrProtocol_V7.Constants.EDataType)104:
                    return 1107u;
                case (RmrProtocol_V7.Constants.EDataType)105:
                    return 1108u;
                case (RmrProtocol_V7.Constants.EDataType)106:
                    return 1109u;
                // V7 106 maps to 1109 and V7 107 maps to 1111, skipping V8 1110.
                case (RmrProtocol_V7.Constants.EDataType)107:
                    return 1111u;
                case (RmrProtocol_V7.Constants.EDataType)108:
                    return 1112u;
                case (RmrProtocol_V7.Constants.EDataType)109:
                    return 1113u;
                case (RmrProtocol_V7.Constants.EDataType)110:
                    return 1114u;
                case (RmrProtocol_V7.Constants.EDataType)111:
                    return 1115u;
                case (RmrProtocol_V7.Constants.EDataType)112:
                    return 1116u;
                case (RmrProtocol_V7.Constants.EDataType)113:
                    return 1117u;
                case (RmrProtocol_V7.Constants.EDataType)114:
                    return 1118u;
                case (RmrProtocol_V7.Constants.EDataType)115:
                    return 1119u;
                case (RmrProtocol_V7.Constants.EDataType)116:
                    return 1120u;
                case (RmrProtocol_V7.Constants.EDataType)117:
                    return 1121u;
                case (RmrProtocol_V7.Constants.EDataType)118:
                    return 1122u;
                case (RmrProtocol_V7.Constants.EDataType)119:
                    return 1123u;
                case (RmrProtocol_V7.Constants.EDataType)120:
                    return 1124u;
                case (RmrProtocol_V7.Constants.EDataType)121:
                    return 1125u;
                case (RmrProtocol_V7.Constants.EDataType)122:
                    return 1126u;
                case (RmrProtocol_V7.Constants.EDataType)123:
                    return 1127u;
                case (RmrProtocol_V7.Constants.EDataType)124:
                    return 1128u;
                case (RmrProtocol_V7.Constants.EDataType)125:
                    return 1129u;
                case (RmrProtocol_V7.Constants.EDataType)126:
                    return 1130u;
                case (RmrProtocol_V7.Constants.EDataType)127:
                    return 1131u;
                case (RmrProtocol_V7.Constants.EDataType)128:
                    return 1132u;
                case (RmrProtocol_V7.Constants.EDataType)129:
                    return 1133u;
                case (RmrProtocol_V7.Constants.EDataType)130:
                    return 1134u;
                case (RmrProtocol_V7.Constants.EDataType)131:
                    return 1135u;
                case (RmrProtocol_V7.Constants.EDataType)132:
                    return 1136u;
                case (RmrProtocol_V7.Constants.EDataType)133:
                    return 1137u;
                case (RmrProtocol_V7.Constants.EDataType)134:
                    return 1138u;
                case (RmrProtocol_V7.Constants.EDataType)135:
                    return 1139u;
                case (RmrProtocol_V7.Constants.EDataType)136:
                    return 1140u;
                // V7 136 maps to 1140 and V7 137 maps to 1143, skipping V8 1141 and 1142.
                case (RmrProtocol_V7.Constants.EDataType)137:
                    return 1143u;
                case (RmrProtocol_V7.Constants.EDataType)138:
                    return 1144u;
                case (RmrProtocol_V7.Constants.EDataType)139:
                    return 1145u;
                case (RmrProtocol_V7.Constants.EDataType)140:
                    return 1146u;
                case (RmrProtocol_V7.Constants.EDataType)141:
                    return 1147u;
                case (RmrProtocol_V7.Constants.EDataType)142:
                    return 1148u;
                case (RmrProtocol_V7.Constants.EDataType)143:
                    return 1149u;
                case (RmrProtocol_V7.Constants.EDataType)144:
                    return 1150u;
                // V7 145 through 166 move into the 60001 range: a V8 code is the V7 code plus
                // 59856, so 150 maps to 60006.
                case (RmrProtocol_V7.Constants.EDataType)145:
                    return 60001u;
                case (RmrProtocol_V7.Constants.EDataType)146:
                    return 60002u;
                case (RmrProtocol_V7.Constants.EDataType)147:
                    return 60003u;
                case (RmrProtocol_V7.Constants.EDataType)148:
                    return 60004u;
                case (RmrProtocol_V7.Constants.EDataType)149:
                    return 60005u;
                case (RmrProtocol_V7.Constants.EDataType)150:
                    return 60006u;
                case (RmrProtocol_V7.Constants.EDataType)151:
                    return 60007u;
                case (RmrProtocol_V7.Constants.EDataType)152:
                    return 60008u;
                case (RmrProtocol_V7.Constants.EDataType)153:
                    return 60009u;
                case (RmrProtocol_V7.Constants.EDataType)154:
                    return 60010u;
                case (RmrProtocol_V7.Constants.EDataType)155:
                    return 60011u;
                case (RmrProtocol_V7.Constants.EDataType)156:
                    return 60012u;
                case (RmrProtocol_V7.Constants.EDataType)157:
                    return 60013u;
                case (RmrProtocol_V7.Constants.EDataType)158:
                    return 60014u;
                case (RmrProtocol_V7.Constants.EDataType)159:
                    return 60015u;
                case (RmrProtocol_V7.Constants.EDataType)160:
                    return 60016u;
                case (RmrProtocol_V7.Constants.EDataType)161:
                    return 60017u;
                case (RmrProtocol_V7.Constants.EDataType)162:
                    return 60018u;
                case (RmrProtocol_V7.Constants.EDataType)163:
                    return 60019u;
                case (RmrProtocol_V7.Constants.EDataType)164:
                    return 60020u;
                case (RmrProtocol_V7.Constants.EDataType)165:
                    return 60021u;
                case (RmrProtocol_V7.Constants.EDataType)166:
                    return 60022u;
            }
            // A V7 code that matches no case is returned unchanged, so numbers outside the mapped
            // set keep their value in V8.
            return objectID;
        }
        #region V4

        /// <summary>
        /// Up to V8, CIDPair has the same two fields in each version, so each step copies ID_One
        /// and ID_Two directly. Each conversion builds a new object, and the source object is never
        /// modified.
        /// </summary>
        public static SellaLin.CIDPair ConvertUp(this RmrProtocol_V4.CIDPair obj)
        {
            return new SellaLin.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }

        public static RmrProtocol_V4.CIDPair ConvertDown(this SellaLin.CIDPair obj)
        {
            return new RmrProtocol_V4.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }
        #endregion

        #region SellaLin

        public static NorvaVex.CIDPair ConvertUp(this SellaLin.CIDPair obj)
        {
            return new NorvaVex.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }

        public static SellaLin.CIDPair ConvertDown(this NorvaVex.CIDPair obj)
        {
            return new SellaLin.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }
        #endregion

        #region NorvaVex

        public static RmrProtocol_V7.CIDPair ConvertUp(this NorvaVex.CIDPair obj)
        {
            return new RmrProtocol_V7.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }

        public static NorvaVex.CIDPair ConvertDown(this RmrProtocol_V7.CIDPair obj)
        {
            return new NorvaVex.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }
        #endregion

        #region RmrProtocol_V7

        public static BradeTia.CIDPair ConvertUp(this RmrProtocol_V7.CIDPair obj)
        {
            return new BradeTia.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }

        public static RmrProtocol_V7.CIDPair ConvertDown(this BradeTia.CIDPair obj)
        {
            return new RmrProtocol_V7.CIDPair()
            {
                ID_One = obj.ID_One,
                ID_Two = obj.ID_Two,
            };
        }
        #endregion

        #region WelsaTro

        /// <summary>
        /// From V9 up, the pair is converted by writing it to XML in the old format and reading it
        /// back in the new one, rather than by copying fields. Any difference in field layout
        /// between versions is then handled by the XML readers and writers of each version.
        /// </summary>
        public static RmrProtocol_V10.CIDPair ConvertUp(this WelsaTro.CIDPair obj)
        {
            RmrProtocol_V10.CIDPair newObj = new RmrProtocol_V10.CIDPair();
            // This wrapper element only serves as a parent. The child written by ToXml is the
            // element that gets read back, not the wrapper itself.
            XElement newElm = new XElement("CIDPair");
            obj.ToXml(ref newElm);
            // This relies on ToXml adding the pair's element as the first child of the wrapper. If
            // the first node is not an element, the as-cast passes null to FromXml.
            newObj.FromXml(newElm.FirstNode as XElement);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This mirrors ConvertUp for V9: it serializes the V10 pair and reads it into a fresh V9
        /// object, with the same reliance on the first child node.
        /// </summary>
        public static WelsaTro.CIDPair ConvertDown(this RmrProtocol_V10.CIDPair obj)
        {
            WelsaTro.CIDPair newObj = new WelsaTro.CIDPair();
            XElement newElm = new XElement("CIDPair");
            obj.ToXml(ref newElm);
            newObj.FromXml(newElm.FirstNode as XElement);

            return newObj;
        }
        #endif

        /// <summary>
        /// Identity overload. It returns the same instance, not a copy, so changes to the result
        /// also change the argument.
        /// </summary>
        public static WelsaTro.CIDPair ConvertDown(this WelsaTro.CIDPair newObj)
        {
            return newObj;
        }
        #endregion

        #region CInput V3 -> V4

        /// <summary>
        /// The V3 fields Name and SecondaryName are renamed ChannelName and ChannelSecondaryName in
        /// V4. AGC and LocationID are nested objects, so they go through their own ConvertUp
        /// overloads; the other fields are copied as they are.
        /// </summary>
        public static RmrProtocol_V4.CInput ConvertUp(this IxteLix.CInput obj)
        {
            return new RmrProtocol_V4.CInput()
            {
                AGC = ConvertUp(obj.AGC),
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
            };
        }

        /// <summary>
        /// This is the inverse of the V3 to V4 conversion: the channel names are mapped back to
        /// Name and SecondaryName, and the nested AGC and LocationID are converted down.
        /// </summary>
        public static IxteLix.CInput ConvertDown(this RmrProtocol_V4.CInput obj)
        {
            return new IxteLix.CInput()
            {
                AGC = ConvertDown(obj.AGC),
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
            };
        }
        #endregion

    }
}
