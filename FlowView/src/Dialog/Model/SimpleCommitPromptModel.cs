/*
 * Carries the title, confirmation text and checkbox state for a simple commit prompt. Only
 * IsChecked raises change notification, so only the checkbox reflects later changes.
 */
using FlowView.ViewModel;

namespace FlowView.Dialog.Model
{
    public class SimpleCommitPromptModel : SimpleViewModelBase
    {
        private bool _isChecked;

        public string Title { get; set; }
        public string ComfirmMessage { get; set; }
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public SimpleCommitPromptModel(string title, string comfirmMessage, bool showAgain)
        {
            Title = title;
            ComfirmMessage = comfirmMessage;
            // The showAgain argument seeds the checkbox state directly.
            IsChecked = showAgain;
        }

    }
}
