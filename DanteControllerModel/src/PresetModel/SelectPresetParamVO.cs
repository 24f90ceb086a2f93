namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// One setting of a preset as the save and load dialogs offer it: ticked, enabled, allowed for
    /// the chosen devices, and whether the preset holds it.
    /// </summary>
    public class SelectPresetParamVO : ModelBase
    {
        private bool _isChecked;
        private bool _isEnable;
        private bool _allowToAccess = true;
        private bool _isCheckFirst;

        public SelectPresetParamVO()
        {
        }

        public SelectPresetParamVO(bool isEnable)
        {
            _isChecked = isEnable;
            _isEnable = isEnable;
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; OnPropertyChanged("IsEnable"); }
        }

        public bool AllowToAccess
        {
            get { return _allowToAccess; }
            set { _allowToAccess = value; OnPropertyChanged("AllowToAccess"); }
        }

        public bool IsCheckFirst
        {
            get { return _isCheckFirst; }
            set { _isCheckFirst = value; OnPropertyChanged("IsCheckFirst"); }
        }
    }
}
