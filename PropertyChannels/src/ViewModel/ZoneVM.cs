/*
 * Wraps one CZone, a beam's entry within a sound-reinforcement zone, as a grid cell exposing
 * attenuation and enable. Each setter first writes the model. Only when the owner's DevSettingsVM
 * is in Runtime edit mode does it also build a CSetValue for the zone's LocationID and property
 * ID, serialise the value with C1Packet.ObjectToBytes and send it through ComManager. Model
 * PropertyChanged events are forwarded until Dispose unsubscribes. The attenuation dialog is shown
 * with this object as its DataContext.
 */
using System;
using Common;
using System.Windows;
using System.Windows.Input;
using RmrProtocol_V10;
using System.ComponentModel;
using PropertyChannels.View;

namespace PropertyChannels.ViewModel
{
    public class ZoneVM : ViewModelSupport.ViewModelBase
    {
        private ICommand toggleEnabledCommand;
        private ICommand showAttenuationPropCommand;

        public ZoneVM(CZone zone, SRZoneVM sRZoneVM)
        {
            this.Zone = zone;
            this.Zone.PropertyChanged += Zone_PropertyChanged;
            this.SRZoneVM = sRZoneVM;
        }

        public CZone Zone { get; }
        public SRZoneVM SRZoneVM { get; }
        /// <summary>
        /// The model stores a decimal and the view uses a double, so the value is converted in each
        /// direction.
        /// </summary>
        public double Attenuation
        {
            get
            {
                return (double)Zone.Attenuation;
            }

            set
            {
                Zone.Attenuation = (decimal)value;
                if(SRZoneVM.DevSettingsVM.EditMode == EEditMode.Runtime)
                {
                    CSetValue setValue = new CSetValue
                    {
                        LocationID = Zone.LocationID,
                        PropertyID = CZone.Attenuation_PropertyID,
                        PropertyTypeID = (byte)Constants.EDataType.Decimal
                    };
                    // The bytes are made from the decimal already stored on the zone, so the value
                    // sent matches the value kept.
                    byte[] value_array = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, Zone.Attenuation);
                    setValue.ValueArrayLength = (uint)value_array.Length;
                    setValue.ValueArray = value_array;

                    SRZoneVM.DevSettingsVM.ComManager.SendCommand(setValue);
                }
                
                // AttenuationInt is derived from Attenuation, so it is raised as well.
                this.RaisePropertyChanged(nameof(Attenuation));
                this.RaisePropertyChanged(nameof(AttenuationInt));
            }
        }
        public bool Enable
        {
            get
            {
                // Any nonzero byte reads as true. The setter stores 1 for true and 0 for false.
                return Convert.ToBoolean(Zone.Enable);
            }

            set
            {
                Zone.Enable = Convert.ToByte(value);
                if(SRZoneVM.DevSettingsVM.EditMode == EEditMode.Runtime)
                {
                    CSetValue setValue = new CSetValue
                    {
                        LocationID = Zone.LocationID,
                        PropertyID = CZone.Enable_PropertyID,
                        PropertyTypeID = (byte)Constants.EDataType.Boolean
                    };
                    byte[] value_array = C1Packet.ObjectToBytes(Constants.EDataType.Boolean, Zone.Enable);
                    setValue.ValueArrayLength = (uint)value_array.Length;
                    setValue.ValueArray = value_array;

                    SRZoneVM.DevSettingsVM.ComManager.SendCommand(setValue);
                }
                this.RaisePropertyChanged(nameof(Enable));
            }
        }
        /// <summary>
        /// The limits and step come from CZone constants and are converted to double for binding.
        /// </summary>
        public double AttenuationMax
        {
            get
            {
                return (double)CZone.Attenuation_Max;
            }
        }
        public double AttenuationMin
        {
            get
            {
                return (double)CZone.Attenuation_Min;
            }
        }
        public double AttenuationInc
        {
            get
            {
                return (double)CZone.Attenuation_Increment;
            }
        }
        public int AttenuationInt
        {
            get
            {
                // The cast truncates toward zero. For example, -3.7 dB gives -3.
                return (int)Attenuation;
            }
        }
        public ICommand ToggleEnabledCommand
        {
            get
            {
                if(toggleEnabledCommand == null)
                    toggleEnabledCommand = new RelayCommand(param => ExecuteToggleEnabled());
                return toggleEnabledCommand;
            }
        }

        private void ExecuteToggleEnabled()
        {
            // Goes through the Enable setter, so in Runtime mode a toggle also sends the new
            // value.
            Enable = !Enable;
        }

        public ICommand ShowAttenuationPropCommand
        {
            get
            {
                if(showAttenuationPropCommand == null)
                    showAttenuationPropCommand = new RelayCommand(param => ExecuteAttenuationDlg(param));
                return showAttenuationPropCommand;
            }
        }

        private void ExecuteAttenuationDlg(object param)
        {
            Window owner = param as Window;
            // Does nothing unless the parameter is a Window and the zone is enabled.
            if(owner == null || !Enable)
                return;
            AttenuationDlg ad = new AttenuationDlg();
            ad.Owner = owner;
            // The dialog's DataContext is this ZoneVM, so its bindings read and write these same
            // properties.
            ad.DataContext = this;
            ad.ShowDialog();
        }

        private void Zone_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaisePropertyChanged(e.PropertyName);
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the subscription made in the constructor.
            this.Zone.PropertyChanged -= Zone_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
