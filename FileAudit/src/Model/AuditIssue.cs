/*
 * Models the audit results: each Group holds the Issue objects found for one AuditGroup category,
 * and each Issue records one finding with its location IDs, names, error code and navigation
 * targets. Issues enter a group through AddNewIssue, which drops any issue that matches an
 * existing one by Issue.IsEqual. The group's CollectionChanged handler, attached in the
 * constructor, then sets IsGroupFailAudit and Expanded from whether the list has any items. Equals
 * and IAuditComparer use the IsEqual field set, and GetHashCode hashes a subset of those fields,
 * so issues can be deduplicated in hashed collections. The XML attributes set how groups and
 * issues appear when written by XmlSerializer.
 */
using System;

using FileAudit.Interfaces;
using FileAudit.Helper;

using Common.Enumerations;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace FileAudit.Model
{
    /// <summary>
    /// One audit category in the issue list. It keeps its fail flag and expanded state in step with
    /// whether it holds any issue.
    /// </summary>
    public class Group : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// The CollectionChanged handler is attached to the collection held here when the
        /// constructor runs; a collection assigned later through the IssueList setter is not
        /// subscribed.
        /// </summary>
        private CustomObservableCollection<Issue> _issueList;
        private bool _isGroupFailAudit;
        private AuditGroup _groupType;
        private string _header;
        /// <summary>
        /// Changed only through CanDisplayIndicator; the collection handler raises a change
        /// notification for it but never changes its value.
        /// </summary>
        private bool _canDisplayIndicator;
        private bool _expanded;

        public Group(AuditGroup groupType)
        {
            GroupType = groupType;
            // Subscribes to the collection that exists at this point.
            RegisterCollectionChangedEvent();
        }

        #region Property defination

        [XmlIgnore]
        public string Header
        {
            // The text is derived from GroupType on every read, so _header never affects what is
            // returned.
            get
            {
                return GetHeaderTextByGroupType();
            }
            set
            {
                _header = value;
            }
        }
        [XmlIgnore]
        public bool CanDisplayIndicator
        {
            get
            {
                return _canDisplayIndicator;
            }
            set
            {
                _canDisplayIndicator = value;
                RaisePropertyChanged("CanDisplayIndicator");
            }
        }
        /// <summary>
        /// Maps each known category to its localized resource string; Camera comes from a different
        /// resource class than the others, and any unlisted value gives an empty header.
        /// </summary>
        private string GetHeaderTextByGroupType()
        {
            switch (GroupType)
            {
                case AuditGroup.Device:
                    return CommonResources.Properties.Resources.AuditDeviceGroup;
                case AuditGroup.Microphone:
                    return CommonResources.Properties.Resources.AuditMicrophoneGroup;
                case AuditGroup.Partition:
                    return CommonResources.Properties.Resources.AuditPartitionGroup;
                case AuditGroup.Preset:
                    return CommonResources.Properties.Resources.AuditPresetGroup;
                case AuditGroup.Camera:
                    return Common.Properties.Resources.Cameras;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// XmlElement makes each item a sibling Issue element directly under the group, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("Issue")]
        public CustomObservableCollection<Issue> IssueList
        { 
            get
            {
                // Created on first read, so the getter never returns null unless null has been
                // assigned.
                return _issueList ?? (_issueList = new CustomObservableCollection<Issue>());
            }
            set
            {
                _issueList = value;
            }
        }

        /// <summary>
        /// Written to XML, unlike Header, CanDisplayIndicator and Expanded. Every set raises a
        /// notification, even when the value does not change.
        /// </summary>
        public bool IsGroupFailAudit
        {
            get
            {
                return _isGroupFailAudit;
            }
            set
            {
                _isGroupFailAudit = value;
                RaisePropertyChanged("IsGroupFailAudit");
            }
        }

        [XmlIgnore]
        public bool Expanded
        {
            get
            {
                return _expanded;
            }
            set
            {
                _expanded = value;
                RaisePropertyChanged("Expanded");
            }
        }

        /// <summary>
        /// Written as the Group attribute. The setter raises no notification, so a Header binding
        /// does not refresh if GroupType changes after construction.
        /// </summary>
        [XmlAttribute("Group")]
        public AuditGroup GroupType
        {
            get
            {
                return _groupType;
            }
            set
            {
                _groupType = value;
            }
        }

        #endregion 
        private void RegisterCollectionChangedEvent()
        {
            // Reading IssueList here creates the collection if none exists yet.
            IssueList.CollectionChanged += IssueList_CollectionChanged;
        }
        /// <summary>
        /// Reads IssueList, so it detaches from whichever collection is held now; if that one was
        /// never subscribed, the removal has no effect.
        /// </summary>
        public void UnregisterCollectionChangedEvent()
        {
            IssueList.CollectionChanged -= IssueList_CollectionChanged;
        }

        /// <summary>
        /// Both flags follow the item count: adding the first issue sets them, and removing the
        /// last one clears them. The extra notifications make bindings read the list and indicator
        /// again.
        /// </summary>
        private void IssueList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Runs on every change, including Reset. For example, adding the first issue sets both
            // flags to true, and a Clear that leaves the list empty sets both to false.
            IsGroupFailAudit = IssueList.Any();
            Expanded = IssueList.Any();
            RaisePropertyChanged("IssueList");
            RaisePropertyChanged("GroupList");
            RaisePropertyChanged("CanDisplayIndicator");
        }


        /// <summary>
        /// Searches a snapshot of the collection, skips null entries, and compares with IsEqual
        /// rather than reference equality.
        /// </summary>
        private bool IsExistingIssue(ObservableCollection<Issue> targetGroup, Issue issue)
        {
            // ToList copies the items into a List so that List.Exists can be used. If issue is
            // null, IsEqual throws as soon as a non-null entry is compared; with an empty list
            // nothing is compared, so a null issue passes.
            if (targetGroup.ToList().Exists(existing => existing != null && existing.IsEqual(issue)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Drops an issue that matches an existing one by IsEqual, so the first one added is kept.
        /// </summary>
        public void AddNewIssue(Issue issue)
        {
            // Example: if an issue with Code X, DeviceID 3 and ObjectName "A" is already held, a
            // second one with the same key fields but a different description is not added, and
            // the list does not change.
            if (!IsExistingIssue(IssueList, issue))
            {
                IssueList.Add(issue);
            }
        }
    }

    /// <summary>
    /// FileAudit issue 
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(bool)), 
     XmlInclude(typeof(uint)), XmlInclude(typeof(string)), XmlInclude(typeof(int)), XmlInclude(typeof(IRule)),
     XmlInclude(typeof(System.Collections.Generic.List<object>))]
    public class Issue : Common.Interfaces.IAuditIssue
    {
        #region Member variable defination

        private EIssueType _type;
        private string _subroomName;
        private string _presetName;
        private string _objectName;
        private string _shortDescription;
        private string _fullDescription;
        private AuditGroup _group;
        private EFileAuditErrorCode _code;
        private uint _deviceID;
        private uint _objectID;
        private uint _physicalRoomID;
        private uint _subroomID;
        private uint _presetID;
        private ViewType _navigateViewType;
        private EFileAuditNavigationView _finalDestinationView;
        /// <summary>
        /// Not written to XML, because its property has no setter; _violatedRuleID keeps the rule
        /// identity across serialization.
        /// </summary>
        private IRule _violatedRule;
        /// <summary>
        /// Set from the rule in the main constructor, and by XmlSerializer through ViolatedRuleID
        /// on deserialization.
        /// </summary>
        private int _violatedRuleID;
        private string _deviceName;
        private string _secondaryObjectName;
        #endregion Member variable defination

        #region Constructor
        /// <summary>
        /// Main constructor of Issue
        /// </summary>
        public Issue(EIssueType type, uint deviceID, string deviceName, uint physicalRoomID, uint subroomID, uint presetID,
            string subroomName, string presetName, string objectName, string secondaryObjectName, uint objectID,string shortDescription, string fullDescription, 
            AuditGroup group, EFileAuditErrorCode code, IRule violatedRule, ViewType navigateViewType, EFileAuditNavigationView finalDestinationView)
        {
            // Every field is assigned before the description helpers run, because those helpers
            // receive this instance and read its values.
            _type = type;
            _deviceID = deviceID;
            _physicalRoomID = physicalRoomID;
            _subroomID = subroomID;
            _presetID = presetID;
            _objectName = objectName;
            _secondaryObjectName = secondaryObjectName;
            _objectID = objectID;
            _subroomName = subroomName;
            _presetName = presetName;
            _group = group;
            _code = code;
            _navigateViewType = navigateViewType;
            _finalDestinationView = finalDestinationView;
            _violatedRule = violatedRule;
            // violatedRule must not be null. Its ID is copied so it is still available after XML
            // serialization, which skips the read-only ViolatedRule.
            _violatedRuleID = _violatedRule.ID;
            _deviceName = deviceName;
            // These two lines must stay after all other assignments; called earlier, the helpers
            // would see default field values. The resulting text replaces whatever the caller
            // passed as descriptions.
            _shortDescription = DescriptionHelper.GetShortDescriptionBaseOnCode(this);
            _fullDescription = DescriptionHelper.GetFullDescriptionBaseOnCode(this);

        }

        /// <summary>
        /// Constructor for issues which not belong to any subrooms or presets
        /// </summary>
        public Issue(EIssueType type, uint deviceID, string deviceName, uint physicalRoomID, string objectName, string secondaryObjectName, uint objectID,
                        string shortDescription, string fullDescription, AuditGroup group, EFileAuditErrorCode code, 
                        IRule violatedRule, ViewType navigateViewType, EFileAuditNavigationView finalDestinationView) : 
            this(type, deviceID, deviceName, physicalRoomID, 0, 0, string.Empty, string.Empty, objectName, secondaryObjectName, objectID, 
                shortDescription, fullDescription, group, code, violatedRule, navigateViewType, finalDestinationView)
        {
        }

        /// <summary>
        /// Needed by XmlSerializer. It leaves ViolatedRule null and the strings null.
        /// </summary>
        public Issue()
        {
        }
        #endregion Constructor

        #region Property defination
        public EIssueType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public AuditGroup Group
        {
            get
            {
                return _group;
            }
            set
            {
                _group = value;
            }
        }

        public EFileAuditErrorCode Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
       
        public uint ObjectID
        {
            get
            {
                return _objectID;
            }
            set
            {
                _objectID = value;
            }
        }

        public uint DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
            }
        }

        public uint PhysicalRoomID
        {
            get
            {
                return _physicalRoomID;
            }
            set
            {
                _physicalRoomID = value;
            }
        }

        public uint SubroomID
        {
            get
            {
                return _subroomID;
            }
            set
            {
                _subroomID = value;
            }
        }

        public uint PresetID
        {
            get
            {
                return _presetID;
            }
            set
            {
                _presetID = value;
            }
        }

        public string SubroomName
        {
            get
            {
                return _subroomName;
            }
            set
            {
                _subroomName = value;
            }
        }
        public string PresetName
        {
            get
            {
                return _presetName;
            }
            set
            {
                _presetName = value;
            }
        }
        public string ObjectName
        {
            get
            {
                return _objectName;
            }
            set
            {
                _objectName = value;
            }
        }

        public string SecondaryObjectName
        {
            get
            {
                return _secondaryObjectName;
            }
            set
            {
                _secondaryObjectName = value;
            }
        }

        public string ShortDescription
        {
            get            
            {
                return _shortDescription;
            }
            set
            {
                _shortDescription = value;
            }
        }

        public string FullDescription
        {
            get
            {
                return _fullDescription;
            }
            set
            {
                _fullDescription = value;
            }
        }
        
        public ViewType NavigateViewType
        {
            get
            {
                return _navigateViewType;
            }
            set
            {
                _navigateViewType = value;
            }
        }

        public EFileAuditNavigationView FinalDestinationView
        {
            get
            {
                return _finalDestinationView;
            }
            set
            {
                _finalDestinationView = value;
            }
        }

        /// <summary>
        /// Has no setter, so XmlSerializer does not write or restore it. Use ViolatedRuleID after
        /// deserialization.
        /// </summary>
        public IRule ViolatedRule
        {
            get
            {
                return _violatedRule;
            }
        }

        /// <summary>
        /// Public with a setter, so XmlSerializer writes and restores it, unlike ViolatedRule.
        /// </summary>
        public int ViolatedRuleID
        {
            get
            {
                return _violatedRuleID;
            }
            set
            {
                _violatedRuleID = value;
            }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        #endregion Property defination

        #region Public methods
        /// <summary>
        /// Two issues are duplicates when code, object, device, subroom, preset, object name and
        /// secondary name match. Type, group, room and descriptions are ignored. otherIssue must
        /// be non-null.
        /// </summary>
        public bool IsEqual(Issue otherIssue)
        {
            // The static string.Equals compares ordinally and accepts nulls: two null names are
            // equal, but null and an empty string are not. A null otherIssue throws when Code is
            // read.
            if (Code == otherIssue.Code 
                && ObjectID == otherIssue.ObjectID 
                && DeviceID == otherIssue.DeviceID 
                && SubroomID == otherIssue.SubroomID
                && PresetID == otherIssue.PresetID
                && string.Equals(ObjectName, otherIssue.ObjectName)
                && string.Equals(SecondaryObjectName, otherIssue.SecondaryObjectName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for null or for any object that is not an Issue; otherwise uses the
        /// IsEqual key fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            var issue = obj as Issue;
            return issue != null && IsEqual(issue);
        }

        /// <summary>
        /// Uses only fields that IsEqual compares, so equal issues always get equal hashes. XOR
        /// cancels equal values: ObjectID 5 and DeviceID 5 together contribute 0.
        /// </summary>
        public override int GetHashCode()
        {
            // Enum and uint hashes are combined with XOR. SecondaryObjectName is left out, which
            // still keeps equal issues on equal hashes, because IsEqual requires all included
            // fields to match.
            int hashcode = this.Code.GetHashCode() ^ this.ObjectID.GetHashCode() ^ this.DeviceID.GetHashCode()
                            ^ this.SubroomID.GetHashCode() ^ this.PresetID.GetHashCode();
            // A null ObjectName adds nothing, so issues whose names are null hash from the numeric
            // fields alone.
            if (this.ObjectName != null)
                hashcode = hashcode ^ this.ObjectName.GetHashCode();
            return hashcode;
        }
        #endregion Public methods
    }

    /// <summary>
    /// Delegates to the issue's own Equals and GetHashCode, which for Issue means IsEqual. x must
    /// not be null.
    /// </summary>
    public class IAuditComparer : IEqualityComparer<Common.Interfaces.IAuditIssue>
    {

        /// <summary>
        /// For an Issue x this is Issue.Equals, so a y of another IAuditIssue type, or a null y,
        /// compares false.
        /// </summary>
        public bool Equals(Common.Interfaces.IAuditIssue x, Common.Interfaces.IAuditIssue y)
        {
            return x.Equals(y);
        }

        /// <summary>
        /// Calls the instance method, so a null issue throws; for Issue this is the XOR hash above.
        /// </summary>
        public int GetHashCode(Common.Interfaces.IAuditIssue issue)
        {
            return issue.GetHashCode();
        }
    }
}
