/*
 * Wraps a protocol CCameraPreset as an editable, nameable model object. Name, IsEnabled and
 * HexString call RaisePropertyChanged with their own name on every set, even when the value is
 * unchanged, while ID and LocationID stay fixed after construction. GetRmrObject builds a new
 * CCameraPreset from the current values so edits can be sent back.
 */
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    public class CameraPreset : ModelNotifyChanged, INameableObject
    {
        private const int _IdIndex = 3;
        private string _name;
        private bool _isEnabled;
        private string _hexString;

        /// <summary>
        /// The values go through the property setters, so each one already calls
        /// RaisePropertyChanged during construction.
        /// </summary>
        public CameraPreset(CCameraPreset cameraPreset)
        {
            this.ID = cameraPreset.ID;
            this.Name = cameraPreset.Name;
            this.IsEnabled = cameraPreset.IsEnabled;
            this.HexString = cameraPreset.HexString;
            this.LocationID = cameraPreset.LocationID.Clone();
        }

        /// <summary>
        /// The nameable ID is the preset's own protocol ID.
        /// </summary>
        public uint NameableID => ID;
        public ENameableObjectType NameableObjectType => ENameableObjectType.CameraPreset;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        public string HexString
        {
            get { return _hexString; }
            set
            {
                _hexString = value;
                RaisePropertyChanged("HexString");
            }
        }
        public uint ID { get; }
        public CLocationID LocationID { get; }

        public CCameraPreset GetRmrObject()
        {
            return new CCameraPreset
            {
                Name = this.Name,
                IsEnabled = this.IsEnabled,
                HexString = this.HexString,
                ID = this.ID,
                LocationID = this.LocationID.Clone()
            };
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return base.ToString();
            }
            return Name;
        }
    }
}
