/*
 * Holds the model identity and the software and firmware version strings reported for a device;
 * each setter raises PropertyChanged.
 */
using DanteController.Model.DeviceModel;
using System;

namespace DanteController.Model
{
    [Serializable]
    public class DanteInformation : ModelBase
    {
        private Model.DeviceModel.ModelNameId _model;
        private string _swVersion;
        private string _fwVersion;
        public Model.DeviceModel.ModelNameId Model
        {
            get { return _model; }
            set { _model = value; OnPropertyChanged("Model"); }
        }

        /// <summary>
        /// Model is created here so a new instance has a non-null ModelNameId before any value
        /// arrives.
        /// </summary>
        public DanteInformation() 
        {
            _model = new Model.DeviceModel.ModelNameId();
        }
        public String SoftwareVersion 
        {
            get { return _swVersion; }
            set { _swVersion = value; OnPropertyChanged("SoftwareVersion"); }
        }
        public String FirmwareVersion 
        {
            get { return _fwVersion; }
            set { _fwVersion = value; OnPropertyChanged("FirmwareVersion"); }
        }
    }
}
