using FlowView.ViewModel;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FlowView.Dialog.Model
{
    public  class NamedGroupModel : SimpleViewModelBase, IDataErrorInfo
    {
        // see class NamedGroupDialogModel  for more info on the point of this class

        #region Members
        private string _namedGroup;
        // has the name been checked to be valid
        private bool _isValidGroupName;
        // has the name been checked to be duplicated
        private bool _isDuplicatedGroupName;
        #endregion
        #region Properties

        /// <summary>
        /// // a concatenation of the left partition's name and the resource set name
        /// </summary>
        public string NamedGroup
        {
            get{ return _namedGroup; }
            set
            {
                _namedGroup = value;
                RaisePropertyChanged("NamedGroup");
            }
        }

        /// <summary>
        ///  The original name of the routing group.  Cloned (non-original) routing groups from left-right generation
        ///   make use of this to preference their names be aligned with their original counterparts
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        /// AMM only - the physical component that this namegroup belongs to
        /// </summary>
        public string PhysCompName { get; set; }
       
        /// <summary>
        /// The root Routing Group from which this routing group stems
        /// </summary>
        public UInt32 RootRoutingGroupID { get; set; }

        public string TargetPartition { get; set; } 

        /// <summary>
        /// As a user types in the next name, is it valid (initilaized true)
        /// </summary>
        public bool IsValidGroupName
        {
            get { return _isValidGroupName; }
            set
            {
                _isValidGroupName = value;
                // Raises "NamedGroup" rather than its own name so the binding on NamedGroup
                // re-queries the indexer and refreshes its validation message.
                RaisePropertyChanged("NamedGroup");
            }
        }
        /// <summary>
        /// As a user types in the next name, is it duplicated
        /// </summary>
        public bool IsDuplicatedGroupName
        {
            get { return _isDuplicatedGroupName; }
            set
            {
                _isDuplicatedGroupName = value;
                // Same as IsValidGroupName: notifying "NamedGroup" makes the bound text box re-run
                // validation when the duplicate flag changes.
                RaisePropertyChanged("NamedGroup");
            }
        }
        #endregion

        #region IDataError interface

        /// <summary>
        /// An error message indicating what is wrong with this object.
        /// This property is unused, do not use it ever, instead manipulate 
        /// specific properties for localization and use [] default property to
        /// bind the error message, using ex : Text="{Binding Path=ValidGear[GearNumber], Mode=TwoWay, UpdateSourceTrigger=PropertyChanged, ValidatesOnDataErrors=True}"
        /// </summary>
        public string Error 
        {
            get { return string.Empty; } 
        }

        /// <summary>
        /// Note using proper tags, It looks for ValidationNameCannotBeBlank, ValidationNameAlreadyExists and name generic type errors. 
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get
            {
                // Only NamedGroup is validated; every other column name yields an empty string,
                // which WPF treats as no error.
                if (columnName.Equals("NamedGroup"))
                {
                    // Checks run in a fixed order, so only the first failing rule is shown: blank,
                    // then invalid characters, then duplicate.
                    if (string.IsNullOrEmpty(NamedGroup))
                    {
                        return CommonResources.Properties.Resources.NameValidationNameCannotBeBlank;
                    }
                    // IsValidGroupName defaults to false for a bool field, so the constructor must
                    // set it true or every new name would show as invalid.
                    if(!IsValidGroupName)
                    {
                        return CommonResources.Properties.Resources.NameValInvalidChars;
                    }
                    if (IsDuplicatedGroupName)
                    {
                        return CommonResources.Properties.Resources.NameValDuplicated;
                    }
                }
                return String.Empty; 
            }
        }
        #endregion

        /// <summary>
        /// Constructor for cloned routing groups
        /// </summary>
        /// <param name="namedGroup"></param>
        /// <param name="rootGroupID"></param>
        public NamedGroupModel(string namedGroup,  UInt32 rootGroupID, string targetPart, string originalName, string physCompName)
        {
            NamedGroup = namedGroup;
            RootRoutingGroupID = rootGroupID;
            TargetPartition = targetPart;
            OriginalName = originalName;
            PhysCompName = physCompName;
            // Set last so the earlier NamedGroup notification is followed by one that reflects the
            // valid state.
            IsValidGroupName = true;
        }

        /// <summary>
        /// A clone's name is duplicated when the room holds a group of that name (the room's groups
        /// are keyed by name) or another clone takes it too.
        /// </summary>
        public static void MarkDuplicatedNames(PhysicalRoom room, List<NamedGroupModel> clones)
        {
            foreach (NamedGroupModel clone in clones)
            {
                bool duplicated = room.ComponentGroups.ContainsKey(clone.NamedGroup ?? string.Empty) || clones.Count(c => c.NamedGroup == clone.NamedGroup) > 1;
                // Set only on a change: the flag's own notification names NamedGroup.
                if (clone.IsDuplicatedGroupName != duplicated)
                {
                    clone.IsDuplicatedGroupName = duplicated;
                }
            }
        }

    }
}
