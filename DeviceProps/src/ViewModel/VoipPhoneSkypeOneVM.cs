using Common.Interfaces;
using Model;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// View model for one Skype phone's settings, which PropertyChannels' Skype receive panel opens. Each
    /// setter stores the value on the phone and, outside planning mode, sends it to the device as a
    /// single-property set command, as TelcoDeviceVM does.
    /// </summary>
    public class VoipPhoneSkypeOneVM : ViewModelSupport.ViewModelBase
    {
        private readonly ICommandConsumer _commMgr;

        public VoipPhoneSkypeOneVM(CVoipSkypePhone phone, Kernel kernel, CTimpDeviceProps deviceProps, ICommandConsumer commManager, bool isPlanningMode)
        {
            Phone = phone;
            _commMgr = commManager;
            IsPlanningMode = isPlanningMode;
        }

        public CVoipSkypePhone Phone { get; private set; }

        public bool IsPlanningMode { get; private set; }

        public string UserName
        {
            get { return Phone.UserName; }
            set { Phone.UserName = value; Send(CVoipSkypePhone.UserName_PropertyID, Constants.EDataType.UTF8_String, Phone.UserName); RaisePropertyChanged("UserName"); }
        }

        public string Email
        {
            get { return Phone.Email; }
            set { Phone.Email = value; Send(CVoipSkypePhone.Email_PropertyID, Constants.EDataType.UTF8_String, Phone.Email); RaisePropertyChanged("Email"); }
        }

        public bool AutoAnswerEnable
        {
            get { return Phone.AutoAnswerEnable != 0; }
            set { Phone.AutoAnswerEnable = (byte)(value ? 1 : 0); Send(CVoipSkypePhone.AutoAnswerEnable_PropertyID, Constants.EDataType.UInt_8, Phone.AutoAnswerEnable); RaisePropertyChanged("AutoAnswerEnable"); }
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
