/*
 * View model for a menu tree. Each item holds a header, a command and a separator flag through the
 * base class's Get/Set storage, plus a child collection that nests further items.
 * MenuItemViewModelCollection gives that collection a concrete named type.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Markup;

namespace Common
{
    /// <summary>
    /// Lets child items written inside the element in XAML fill Children.
    /// </summary>
    [ContentProperty("Children")]
    public class MenuItemViewModel : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Starts at -1 and is a plain field, outside the base class's Get/Set storage.
        /// </summary>
        private long _Id = -1L;

        public MenuItemViewModel()
        {
            Children = new System.Collections.ObjectModel.ObservableCollection<MenuItemViewModel>();
        }

        public MenuItemViewModel(bool isSeperator) : this()
        {
            IsSeparator = isSeperator;
        }

        public MenuItemViewModel(string header, ICommand command, MenuItemViewModelCollection children) : this(false)
        {
            Header = header;
            Command = command;
            // Replaces the empty collection from the parameterless constructor with the one passed
            // in, which may be null.
            Children = children;
        }

        public string Header
        {
            get { return Get<string>(() => Header); }
            set { Set(() => Header, value); }
        }

        public ICommand Command
        {
            get { return Get<ICommand>(() => Command); }
            set { Set(() => Command, value); }
        }

        public bool IsSeparator
        {
            get { return Get<bool>(() => IsSeparator); }
            set { Set(() => IsSeparator, value); }
        }

        public ObservableCollection<MenuItemViewModel> Children { get; set; }

        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }

    public class MenuItemViewModelCollection : ObservableCollection<MenuItemViewModel>
    {
        public MenuItemViewModelCollection()
        {
        }
    }
}
