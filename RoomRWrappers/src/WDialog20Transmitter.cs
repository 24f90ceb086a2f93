using System;
using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one DIALOG 20 transmitter for binding; its change notices are forwarded under the same names.
    /// </summary>
    [RmrTypeMap(typeof(CDialog20Transmitter))]
    [DisplayName("Dialog20Transmitter")]
    public class WDialog20Transmitter : INotifyPropertyChanged, IDisposable
    {
        private readonly CDialog20Transmitter _dsTransmitter;

        public WDialog20Transmitter(CDialog20Transmitter dsTransmitter)
        {
            _dsTransmitter = dsTransmitter;
            _dsTransmitter.PropertyChanged += _dsTransmitter_PropertyChanged;
        }

        public void Dispose()
        {
            _dsTransmitter.PropertyChanged -= _dsTransmitter_PropertyChanged;
        }

        private void _dsTransmitter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
