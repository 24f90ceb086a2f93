using System;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// What a device is: its manufacturer, its product type and its firmware version.
    /// </summary>
    [Serializable]
    public class DeviceModel : ModelBase
    {
        private ModelNameId _manufacturer;
        private ModelNameId _productType;
        private String _firmwareVersion;
        private String _productVersion;

        public DeviceModel()
        {
            _manufacturer = new ModelNameId();
            _productType = new ModelNameId();
        }

        public ModelNameId Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; OnPropertyChanged("Manufacturer"); }
        }

        public ModelNameId ProductType
        {
            get { return _productType; }
            set { _productType = value; OnPropertyChanged("ProductType"); }
        }

        public String FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; OnPropertyChanged("FirmwareVersion"); }
        }

        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; OnPropertyChanged("ProductVersion"); }
        }

        public override string ToString()
        {
            return String.Format("Manufacturer: {0}, ProductType: {1}, FirmwareVersion: {2}",
                this.Manufacturer, this.ProductType, this.FirmwareVersion);
        }
    }
}
