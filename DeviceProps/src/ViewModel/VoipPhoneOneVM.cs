using Common.Interfaces;
using Model;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// View model for one VoIP phone's settings, which PropertyChannels' VoIP receive panel opens. Each setter
    /// stores the value on the phone and, outside planning mode, sends it to the device as a
    /// single-property set command, as TelcoDeviceVM does.
    /// </summary>
    public class VoipPhoneOneVM : ViewModelSupport.ViewModelBase
    {
        private readonly ICommandConsumer _commMgr;

        public VoipPhoneOneVM(CVoipPhone phone, Kernel kernel, CTimpDeviceProps deviceProps, ICommandConsumer commManager, bool isPlanningMode)
        {
            Phone = phone;
            _commMgr = commManager;
            IsPlanningMode = isPlanningMode;
        }

        public CVoipPhone Phone { get; private set; }

        public bool IsPlanningMode { get; private set; }

        public string DisplayName
        {
            get { return Phone.DisplayName; }
            set { Phone.DisplayName = value; Send(CVoipPhone.DisplayName_PropertyID, Constants.EDataType.UTF8_String, Phone.DisplayName); RaisePropertyChanged("DisplayName"); }
        }

        public string PrimaryUserName
        {
            get { return Phone.PrimaryUserName; }
            set { Phone.PrimaryUserName = value; Send(CVoipPhone.PrimaryUserName_PropertyID, Constants.EDataType.UTF8_String, Phone.PrimaryUserName); RaisePropertyChanged("PrimaryUserName"); }
        }

        public bool AutoAnswerEnable
        {
            get { return Phone.AutoAnswerEnable != 0; }
            set { Phone.AutoAnswerEnable = (byte)(value ? 1 : 0); Send(CVoipPhone.AutoAnswerEnable_PropertyID, Constants.EDataType.UInt_8, Phone.AutoAnswerEnable); RaisePropertyChanged("AutoAnswerEnable"); }
        }

        private void Send(uint propertyID, Constants.EDataType dataType, object value)
        {
            if (!IsPlanningMode && _commMgr != null)
            {
                _commMgr.SendCommand(ExtPacketHelpers.GenerateSetValueIRCommand(Phone.LocationID, propertyID, dataType, value));
            }
        }
    }
}
