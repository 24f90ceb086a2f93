using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Common.Interfaces;
using Dialog20Manager.Model;
using ViewModels;

namespace Dialog20Manager.ViewModel
{
    /// <summary>
    /// The running values of one DIALOG 20 receiver that its status screen and RF scan show: the
    /// receiver's name and serial number and the RF scan data, which saves to a scan file and is
    /// recalled from one.
    /// </summary>
    public class Dialog20RunningProps : BaseModel
    {
        /// <summary>
        /// ScanBand of a scan taken in narrow band; any other value is wide band.
        /// </summary>
        public const int NarrowBand = 1;

        private readonly ICommandConsumer _commandConsumer;
        private string _deviceName;
        private string _serialNumber;
        private int _scanBand;
        private string _scanDate;

        public Dialog20RunningProps(ICommandConsumer commandConsumer)
        {
            _commandConsumer = commandConsumer;
            RFData = new ObservableCollection<RFDataModel>();
            ChannelOrder = new List<int>();
        }

        /// <summary>
        /// The connection to the receiver's stack.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get { return _commandConsumer; }
        }

        public string DeviceName
        {
            get => _deviceName;
            set
            {
                _deviceName = value;
                OnPropertyChanged();
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// One entry per scanned channel, in the order the scan shows them.
        /// </summary>
        public ObservableCollection<RFDataModel> RFData { get; private set; }

        public List<int> ChannelOrder { get; private set; }

        /// <summary>
        /// The band of the scan (NarrowBand or wide).
        /// </summary>
        public int ScanBand
        {
            get => _scanBand;
            set
            {
                _scanBand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// When the scan shown was saved, as the scan file keeps it.
        /// </summary>
        public string ScanDate
        {
            get => _scanDate;
            set
            {
                _scanDate = value;
                OnPropertyChanged();
            }
        }

        public double PCBVersion { get; set; }
        public double RFCardVersion { get; set; }
        public double CardVersion { get; set; }

        /// <summary>
        /// Writes the scan data shown to a scan file (an RFSaveModel); false when it can't be
        /// written.
        /// </summary>
        public bool SaveScan(string path)
        {
            RFSaveModel save = new RFSaveModel
            {
                RFData = new List<RFDataModel>(RFData),
                Date = DateTime.Now.ToString(),
                ChannelOrder = new List<int>(ChannelOrder),
                PCBVer = PCBVersion,
                RFCardVer = RFCardVersion,
                ScanBand = ScanBand,
                CardVer = CardVersion
            };

            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(stream, save);
                }
                ScanDate = save.Date;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the scan that a scan file holds in place of the current one; false, with the
        /// current scan kept, when the file can't be read as a scan.
        /// </summary>
        public bool RecallScan(string path)
        {
            RFSaveModel save;
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    save = new BinaryFormatter().Deserialize(stream) as RFSaveModel;
                }
            }
            catch (Exception)
            {
                return false;
            }
            if (save == null)
            {
                return false;
            }

            RFData.Clear();
            foreach (RFDataModel data in save.RFData ?? new List<RFDataModel>())
            {
                RFData.Add(data);
            }
            ChannelOrder = save.ChannelOrder ?? new List<int>();
            PCBVersion = save.PCBVer;
            RFCardVersion = save.RFCardVer;
            CardVersion = save.CardVer;
            ScanBand = save.ScanBand;
            ScanDate = save.Date;
            return true;
        }
    }
}
