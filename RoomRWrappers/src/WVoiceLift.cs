using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one CT2 voice lift (sound reinforcement) channel.
    /// </summary>
    [RmrTypeMap(typeof(CVoiceLift))]
    [DisplayName("VoiceLift")]
    public class WVoiceLift : WRoutableChannel<CVoiceLift>
    {
        public WVoiceLift(CVoiceLift cVoiceLift) : base(cVoiceLift)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CT2VoiceLift; } }

        public override EDataType DataType { get { return EDataType.TVoiceLift; } }

        public CVoiceLift VoiceLift()
        {
            return DsChannel;
        }
    }
}
