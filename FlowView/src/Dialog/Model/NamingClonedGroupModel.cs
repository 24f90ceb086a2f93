using FlowView.ViewModel;
using System.Collections.ObjectModel;

namespace FlowView.Dialog.Model
{
    // see class NamedGroupDialogModel  for more info on the point of this class
    public class NamingClonedGroupModel : SimpleViewModelBase
    {
        #region Members
        /// <summary>
        /// Holds the name candidates for one target partition; replacing the whole collection
        /// raises a change so bound lists rebind.
        /// </summary>
        private ObservableCollection<NamedGroupModel> _candidateGroupCloned;
        #endregion
        #region Properties
        ///<summary>
        /// Partition's name
        ///</summary>
        public string TargetPartitionsName { get; set; }
        ///<summary>
        /// Default routing group of a partition. 
        ///</summary>
        public ObservableCollection<NamedGroupModel> CandidateGroupCloned 
        {
            get
            {
                return _candidateGroupCloned;
            }
            set
            {
                _candidateGroupCloned = value;
                RaisePropertyChanged("CandidateGroupCloned");
            }
        } 
        #endregion

        /// <summary>
        /// The collection is stored as given, not copied, so edits to its items are visible to the
        /// caller that built it.
        /// </summary>
        public NamingClonedGroupModel(string targetPartition, ObservableCollection<NamedGroupModel> candidateGroupCloned )
        {
            TargetPartitionsName = targetPartition;
            CandidateGroupCloned = candidateGroupCloned;
            
        }
    }
}
