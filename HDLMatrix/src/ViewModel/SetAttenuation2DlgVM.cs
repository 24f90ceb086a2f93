/*
 * Backs a dialog for one crosspoint, identified by input and output index, and keeps its
 * attenuation as text. Setting Attenuation or IsMute pushes the new value to the crosspoint
 * manager and raises a change. StringAttenuation only replaces the stored text and refreshes the
 * display.
 */
using HDLMatrix.Interfaces;
using System;
using ViewModelSupport;

namespace HDLMatrix.ViewModel
{
    public class SetAttenuation2DlgVM : ViewModelBase
    {
        private readonly int _inputIndex;
        private readonly int _outputIndex;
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

        public float Attenuation
        {
            get 
            {
                // Example: "-12.5" reads as -12.5; null also gives 0, and text that cannot be
                // parsed as a decimal falls back to 0.
                float k = 0f;
                try
                {
                    k = (float)Convert.ToDecimal(_attenuation);
                }
                catch
                {
                    k = 0f; //If for some reason _attenuation cannot be converted from a string to a decimal, then default to 0
                }
                return k;
            }
            set
            {
                // The float is stored as text, and that same text is sent to the manager for this
                // input and output pair.
                _attenuation = value.ToString();
                _crosspointManager.UpdateCompositeCrosspointAttenuation(_inputIndex, _outputIndex, _attenuation);   
                RaisePropertyChanged("Attenuation");
            }
        }

        public string StringAttenuation
        {
            set
            {
                // Replaces the text and raises Attenuation so the view re-reads it, but nothing is
                // sent to the crosspoint manager.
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
                _crosspointManager.UpdateCompositeCrosspointIsMuted(_inputIndex, _outputIndex, _isMuted); 
                RaisePropertyChanged("IsMute"); 
            }
        }
    }
}
