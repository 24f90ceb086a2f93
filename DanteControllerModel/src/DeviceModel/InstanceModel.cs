using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// The instance a device runs as: its device id and process id.
    /// </summary>
    [Serializable]
    public class InstanceModel : ModelBase
    {
        private String _deviceId;
        private String _processId;

        public String DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; OnPropertyChanged("DeviceId"); }
        }

        public String ProcessId
        {
            get { return _processId; }
            set { _processId = value; OnPropertyChanged("ProcessId"); }
        }

        public override string ToString()
        {
            return String.Format("DeviceId: {0}, ProcessId: {1}", this.DeviceId, this.ProcessId);
        }
    }
}
