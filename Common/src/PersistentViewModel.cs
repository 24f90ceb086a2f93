using System.ComponentModel.DataAnnotations;

namespace Common
{
    /// <summary>
    /// View Model for a persistent entity
    /// </summary>
    public class PersistentViewModel : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Protected so derived view models share the same "SortOrder" name.
        /// </summary>
        protected const string SORT_ORDER = "SortOrder";

        public PersistentViewModel()
        {
        }
    }
}
