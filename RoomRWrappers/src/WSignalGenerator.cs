using System;
using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one signal generator for binding; its change notices are forwarded under the same names.
    /// </summary>
    [RmrTypeMap(typeof(CSignalGenerator))]
    [DisplayName("SignalGenerator")]
    public class WSignalGenerator : INotifyPropertyChanged, IDisposable
    {
        private readonly CSignalGenerator _dsSignalGenerator;

        public WSignalGenerator(CSignalGenerator dsSignalGenerator)
        {
            _dsSignalGenerator = dsSignalGenerator;
            _dsSignalGenerator.PropertyChanged += _dsSignalGenerator_PropertyChanged;
        }

        public void Dispose()
        {
            _dsSignalGenerator.PropertyChanged -= _dsSignalGenerator_PropertyChanged;
        }

        private void _dsSignalGenerator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// 1 while the generator runs, 0 while it is off; set on the wrapped generator.
        /// </summary>
        public byte Enable
        {
            get { return _dsSignalGenerator.Enable; }
            set { _dsSignalGenerator.Enable = value; }
        }

        public EEditMode EditMode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
