/*
 * Holds a group entry for binding: a fixed name, the constant group type "Devices", and a
 * selection flag that raises IsSelected only when its value changes.
 */
using ViewModelSupport;
namespace TNStkSettings.ViewModel
{
    public class GRDeviceVM: ViewModelBase
    {
        private readonly string _name;
        private bool _isSelected;

        public GRDeviceVM(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }
        public string GroupTypeName { get { return @"Devices"; } }

        public bool IsSelected 
        {
            get { return _isSelected; } 
            // Assigning the same value again raises no notification, so a binding that writes back
            // an unchanged value does not fire handlers again.
            set 
            {
                if (_isSelected != value)               // if _selected property currently does not match user assignment to IsSelected
                {
                    _isSelected = value;
                    RaisePropertyChanged(@"IsSelected");
                }
            } 
        }
    }
}
