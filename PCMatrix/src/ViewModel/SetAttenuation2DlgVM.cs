/*
 * Edits one crosspoint's attenuation and mute state, identified by its input and output index.
 * Setting Attenuation or IsMute pushes the new value straight to the ICrosspointManager, while
 * StringAttenuation only replaces the local text.
 */
using System;
using Common;
using Model;
using ViewModelSupport;
using PCMatrix.Interfaces;

namespace PCMatrix.ViewModel
{
    public class SetAttenuation2DlgVM : ViewModelBase
    {
        private int _inputIndex;
        private int _outputIndex;
        private string _attenuation;
        private bool _isMuted;
        private ICrosspointManager _crosspointManager;

        public SetAttenuation2DlgVM(int inputIndex, int outputIndex, string attenuation, bool isMuted, ICrosspointManager crosspointManager)
        {
            _inputIndex = inputIndex;
            _outputIndex = outputIndex;
            _attenuation = attenuation;
            _isMuted = isMuted;
            _crosspointManager = crosspointManager;
        }

        /// <summary>
        /// The value is stored as text and parsed with Convert.ToDecimal on every read, so text
        /// that fails to parse reads as 0. Setting it stores value.ToString() and sends that text
        /// to the crosspoint manager.
        /// </summary>
        public float Attenuation
        {
            get 
            {
                
                float myFloat = 0;
                try
                {
                    myFloat = (float)Convert.ToDecimal(_attenuation);
                }
                catch              
                {
                    myFloat = 0;
                }
                return myFloat;
            } 
            set
            {
                _attenuation = value.ToString();
                _crosspointManager.UpdateCompositeCrosspointAttenuation(_inputIndex, _outputIndex, _attenuation);
                RaisePropertyChanged("Attenuation");
            }
        }
        /// <summary>
        /// Write-only. Replaces the text without informing the crosspoint manager, then raises
        /// Attenuation so the parsed value is shown.
        /// </summary>
        public string StringAttenuation { set { _attenuation = value; RaisePropertyChanged("Attenuation"); } }

        /// <summary>
        /// Each assignment is forwarded to the manager, even when the value is unchanged.
        /// </summary>
        public bool IsMute
        {
            get { return _isMuted; }
            set 
            {
                    _isMuted = value;
                _crosspointManager.UpdateCompositeCrosspointIsMuted(_inputIndex, _outputIndex, _isMuted);
                    RaisePropertyChanged("IsMute");
            }
        }
    }
}
