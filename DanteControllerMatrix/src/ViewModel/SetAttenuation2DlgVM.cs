/*
 * Dialog view model for a single crosspoint's attenuation and mute state. The attenuation is kept
 * as a string. Slider writes and mute changes are pushed to the ICrosspointManager at once, keyed
 * by the input and output indices given at construction. Textbox writes only replace the stored
 * string and prompt the slider to re-read it.
 */
using System;
using DanteControllerMatrix.Model;
using ViewModelSupport;
using TNMatrix.Interfaces;

namespace DanteControllerMatrix.ViewModel
{
    public class SetAttenuation2DlgVM: ViewModelBase
    {
        #region Data Members

        private int _inputIndex;
        private int _outputIndex;
        private string _attenuation;
        private bool _isMuted;
        private ICrosspointManager _crosspointManager;

        #endregion

        #region Constructor

        public SetAttenuation2DlgVM(int inputIndex, int outputIndex, string attenuation, bool isMuted,
                ICrosspointManager crosspointManager)
        {
            _inputIndex = inputIndex;
            _outputIndex = outputIndex;
            _attenuation = attenuation;
            _isMuted = isMuted;
            _crosspointManager = crosspointManager;
        }              

        #endregion

        #region Properties

        // used by slider
        public float Attenuation
        {
            get
            {
                // Parses the stored string with the current culture, so "-12.5" reads as -12.5f. A
                // string that is not a number throws here.
                return (float)Convert.ToDecimal(_attenuation);
            }
            set
            {
                // The float is turned back into text. For example, -6 becomes "-6", and that text
                // is what the manager receives.
                _attenuation = value.ToString();
                _crosspointManager.UpdateCompositeCrosspointAttenuation(_inputIndex, _outputIndex, _attenuation);
                RaisePropertyChanged("Attenuation");
            }            
        }

        // used by textbox
        public string StringAttenuation
        {
            // Write-only and not sent to the manager. Raising Attenuation makes the slider read
            // and parse the new text.
            set
            {
                _attenuation = value;
                RaisePropertyChanged("Attenuation");
            }
        }

        public bool IsMute
        {
            get
            {
                return _isMuted;
            }
            set
            {
                _isMuted = value;
                // Each change is sent to the manager immediately, before the view is notified.
                _crosspointManager.UpdateCompositeCrosspointIsMuted(_inputIndex, _outputIndex, _isMuted);
                RaisePropertyChanged("IsMute");
            }
        }

        #endregion
    }
}
