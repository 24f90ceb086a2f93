/*
 * Dialog view model that edits one crosspoint's attenuation and mute, identified by input and
 * output index, and passes each change to the crosspoint manager straight away. Attenuation is
 * kept as text and exposed as a float.
 */
using System;
using ViewModelSupport;
using TNMatrix.Interfaces;

namespace TNMatrix.ViewModel
{
    public class SetAttenuation2DlgVM : ViewModelBase, ISetAttenuation
    {
        readonly int _inputIndex;
        readonly int _outputIndex;

        private string _attenuation;
        private bool _isMuted;
        private ICrosspointManager _crosspointManager;

        public SetAttenuation2DlgVM(int inputIndex, int outputIndex, string attenuation,
            bool isMuted, ICrosspointManager crosspointManager)
        {
            _inputIndex = inputIndex;
            _outputIndex = outputIndex;
            _attenuation = attenuation;
            _isMuted = isMuted;
            _crosspointManager = crosspointManager;
        }

        public float Attenuation
        {
            get 
            {
                // Text that does not parse, such as "-" or an empty string, reads as 0; "-4.5"
                // reads as -4.5.
                float result;
                try
                {
                    result = (float)Convert.ToDecimal(_attenuation);
                }
                catch
                {
                    result = 0;
                }

                return result;
            }

            set
            {
                _attenuation = value.ToString();
                // The manager receives the float's string form, so e.g. 3 is sent as "3".
                _crosspointManager.UpdateCompositeCrosspointAttenuation(_inputIndex, _outputIndex, _attenuation);
                RaisePropertyChanged("Attenuation");
            }
        }

        /// <summary>
        /// Unlike the Attenuation setter, this only updates the local text and notifies
        /// Attenuation; the manager is not called.
        /// </summary>
        public string StringAttenuation
        {
            set
            {
                _attenuation = value;
                RaisePropertyChanged("Attenuation");
            }
        }

        public bool IsMute
        {
            get { return _isMuted; }

            set
            {
                _isMuted = value;
                // Every assignment is sent to the manager, even when the value is unchanged.
                _crosspointManager.UpdateCompositeCrosspointIsMuted(_inputIndex, _outputIndex, _isMuted);
                RaisePropertyChanged("IsMute");
            }
        }
    }
}
