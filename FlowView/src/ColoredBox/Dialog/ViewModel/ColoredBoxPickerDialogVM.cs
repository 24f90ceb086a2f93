/*
 * Backs the colored-box picker dialog. The constructor seeds opacity, color, hex string and title
 * from the caller's values. Bindings then read and write ColorPicked and CurrentOpacity through
 * properties that raise change notifications. The view passed in is kept so the OK command can
 * store a PickedColorModel on it and close it. Both commands are created on first access and then
 * reused.
 */
using Common;
using FlowView.ColoredBox.Dialog.ViewModel;
using FlowView.ViewModel;
using System.Windows.Input;
using System.Windows.Media;


namespace FlowView.ColoredBox.Dialog.ViewModel
{
    public class ColoredBoxPickerDialogVM : SimpleViewModelBase
    {
        public const string DEFAULT_BACKGROUND_COLOR = "a5acb7";
        private ColoredBoxPickerDialog _view;

        public Color ColorPicked
        {
            get
            {
                return _colorPicked;
            }
            set
            {
                _colorPicked = value;
                base.RaisePropertyChanged("ColorPicked");
            }
        }

        public double CurrentOpacity
        {
            get
            {
                return _currentOpacity;
            }
            set
            {
                // Setting opacity also notifies CurrentOpacityAsPercentage, because that read-only
                // value is derived from it and would otherwise show stale text.
                _currentOpacity = value;
                base.RaisePropertyChanged("CurrentOpacity");
                base.RaisePropertyChanged("CurrentOpacityAsPercentage");
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string CurrentOpacityAsPercentage
        {
            get
            {
                // For example, an opacity of 0.5 gives "50%". The number is formatted with the
                // current culture's default double formatting.
                return (this.CurrentOpacity * 100d).ToString() + "%";
            }
        }

        public string BackgroundColorAsHEX { get; set; }

        public System.Windows.Input.ICommand OKButtonClickedCommand
        {
            get
            {
                // The command is built once and cached, so every binding gets the same instance.
                // Both predicates return true, so the command is always enabled.
                if (_okButtonClickedCommand == null)
                    _okButtonClickedCommand = new RelayCommand(param => ExecuteOKButtonClickedCommand(param), param => CanExecuteOKButtonClickedCommand(param));
                return _okButtonClickedCommand;
            }
        }

        private double _currentOpacity;
        private string _title;

        private void ExecuteOKButtonClickedCommand(object param)
        {
            // The result comes from BackgroundColorAsHEX and CurrentOpacity. It is assigned before
            // Close so it is already set when the window closes.
            _view.Result = new PickedColorModel(BackgroundColorAsHEX, CurrentOpacity);
            _view.Close();
        }

        private bool CanExecuteOKButtonClickedCommand(object param)
        {
            return true;
        }

        public System.Windows.Input.ICommand ChangeColorClickedCommand
        {
            get
            {
                if (_changeColorButtonClickedCommand == null)
                    _changeColorButtonClickedCommand = new RelayCommand(param => ExecuteChangeColorButtonClickedCommand(param), param => CanExecuteChangeColorButtonClickedCommand(param));
                return _changeColorButtonClickedCommand;
            }
        }

        private ICommand _okButtonClickedCommand;
        private ICommand _changeColorButtonClickedCommand;
        private Color _colorPicked;

        private void ExecuteChangeColorButtonClickedCommand(object param)
        {
        }

        private bool CanExecuteChangeColorButtonClickedCommand(object param)
        {
            return true;
        }

        public ColoredBoxPickerDialogVM(ColoredBoxPickerDialog view, string background, double opacity, string boxName, bool isEdit)
        {
            this._view = view;
            CurrentOpacity = opacity;
            // background is expected without a leading '#', for example "ff0000" becomes
            // "#ff0000". An unparseable string makes ColorConverter throw, so construction fails.
            ColorPicked = (Color)ColorConverter.ConvertFromString("#" + background);
            BackgroundColorAsHEX = background;

            if (isEdit)
            {
                // In edit mode, boxName is appended directly after the resource text with no
                // separator added here.
                Title = CommonResources.Properties.Resources.ColoredBoxPickerEdit + boxName;
            }
            else
            {
                Title = CommonResources.Properties.Resources.ColoredBoxPicker;
            }
        }
    }
}
