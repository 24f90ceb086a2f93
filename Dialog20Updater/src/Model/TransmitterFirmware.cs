/*
 * Holds transmitter and hub identity data as strings. Each setter stores its value and then passes
 * the property name to the inherited RaisePropertyChanged, even when the value has not changed.
 * GetIDAdapter fills only Model and HubFirmwareVersion; the other properties stay null unless
 * assigned.
 */
using Dialog20Updater.Command;
using Dialog20Updater.CommandHelper;
using Dialog20Updater.ViewModel;

namespace Dialog20Updater.Model
{
    public class TransmitterFirmware : ModelBase
    {
        /// <summary>
        /// GetIDAdapter fills this with body byte 8 in decimal, so 0x14 gives "20".
        /// </summary>
        public string Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // The name is a literal string, so renaming the property means changing this
                // string too, or the raised name will no longer match.
                RaisePropertyChanged("Model");
            }
        }

        public string FrFirmwareVersion
        {
            get { return _frFirmwareVersion; }
            set
            {
                _frFirmwareVersion = value;
                RaisePropertyChanged("FrFirmwareVersion");
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                RaisePropertyChanged("FileName");
            }
        }

        public string EeVersion
        {
            get { return _eeVersion; }
            set
            {
                _eeVersion = value;
                RaisePropertyChanged("EeVersion");
            }
        }

        public string PCBVersion
        {
            get { return _pcbVersion; }
            set
            {
                _pcbVersion = value;
                RaisePropertyChanged("PCBVersion");
            }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                _serialNumber = value;
                RaisePropertyChanged("SerialNumber");
            }
        }

        public string DateCode
        {
            get { return _dateCode; }
            set
            {
                _dateCode = value;
                RaisePropertyChanged("DateCode");
            }
        }

        public string TotalHours
        {
            get { return _totalHours; }
            set
            {
                _totalHours = value;
                RaisePropertyChanged("TotalHours");
            }
        }
     
        /// <summary>
        /// GetIDAdapter builds this as major.minor.build, so bytes 0x12 and 4 give "1.2.4".
        /// </summary>
        public string HubFirmwareVersion
        {
            get { return _hubFirmwareVersion; }
            set
            {
                _hubFirmwareVersion = value;
                RaisePropertyChanged("HubFirmwareVersion");
            }
        }

        /// <summary>
        /// The backing fields start as null. Assigning null is accepted and still raises the
        /// change.
        /// </summary>
        private string _model;
        private string _frFirmwareVersion;
        private string _eeVersion;
        private string _pcbVersion;
        private string _serialNumber;
        private string _dateCode;
        private string _totalHours;
        private string _hubFirmwareVersion;
        private string _fileName;
    }
}
