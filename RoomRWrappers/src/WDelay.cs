using System;
using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one delay block for binding; its change notices are forwarded under the same names.
    /// </summary>
    [RmrTypeMap(typeof(CDelay))]
    [DisplayName("Delay")]
    public class WDelay : INotifyPropertyChanged, IDisposable
    {
        private readonly CDelay _dsDelay;

        public WDelay(CDelay dsDelay)
        {
            _dsDelay = dsDelay;
            _dsDelay.PropertyChanged += _dsDelay_PropertyChanged;
        }

        public void Dispose()
        {
            _dsDelay.PropertyChanged -= _dsDelay_PropertyChanged;
        }

        private void _dsDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
