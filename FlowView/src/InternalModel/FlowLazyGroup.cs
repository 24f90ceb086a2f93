/*
 * Base for node groups, which track membership in two forms. An ID list can name nodes whose
 * objects are not loaded, while an observable collection holds only loaded nodes. Node overloads
 * update both forms, and the ID-only overloads change only the ID list. Emptiness, visibility,
 * HasChild, Contains, enumeration and predicted height all read the ID list. Removals collapse the
 * group once that list is empty. Expansion, route hiding and locking raise UI refreshes, and the
 * first two also raise their own change events.
 */
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Manager;
using FlowView.Utilities;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace FlowView.InternalModel
{
    public abstract class FlowLazyGroup :
        FlowLazyNode,
        IFlowContainable,
        IExpandable,
        IEnumerable<uint>,
        System.Collections.IEnumerable,
        IFLowLockable
    {
        /// <summary>
        /// The ID list decides count, emptiness and containment, and it may hold IDs with no loaded
        /// node.
        /// </summary>
        protected List<uint> _memberIds;
        /// <summary>
        /// Loaded member nodes, which can be fewer than the IDs.
        /// </summary>
        protected FlowObservableCollection<FlowLazyNode> _members;

        public FlowLazyGroup(
            uint id,
            string name,
            InternalEnumerations.FlowTypes flowType,
            ERoutableType routableType,
            uint subroomID,
            Manager.FVObjectSize.ObjectBound objectBound
        )
            : this(id, name, flowType, routableType, subroomID, objectBound, new List<uint>())
        {
        }

        /// <summary>
        /// Lock object for derived classes; the gating group locks on it while creating its visual.
        /// </summary>
        protected readonly object rp = new object();

        /// <summary>
        /// The given list is stored by reference, so the caller's list and the group share later
        /// changes.
        /// </summary>
        public FlowLazyGroup(
            uint id,
            string name,
            InternalEnumerations.FlowTypes flowType,
            ERoutableType routableType,
            uint subroomID,
            Manager.FVObjectSize.ObjectBound objectBound,
            List<uint> memberIds
        )
            : base(id, name, flowType, routableType, subroomID, "", 0)
        {
            _objectBound = objectBound;
            _memberIds = memberIds;
            _members = new FlowObservableCollection<FlowLazyNode>();

            // UpdateVisualDesign is sealed, so this call runs this implementation even though
            // derived constructors have not run yet.
            UpdateVisualDesign();
        }

        protected override void Dispose(bool disposing) 
        {
            base.Dispose(disposing);
        }

        public bool IsEmpty => _memberIds.Count == 0;

        public List<uint> MemberIds => _memberIds;

        public FlowObservableCollection<FlowLazyNode> Members
        {
            get => _members;
            // Replacing the collection rebuilds the ID list from the new nodes, dropping any IDs
            // that had no loaded node.
            set
            {
                _members = value;
                _memberIds = new List<uint>(_members.Select(item => item.ID));
                UpdateExpandedSize();
            }
        }

        public bool IsVisible => _memberIds.Count > 0;
        public event PropertyChangedEventHandler IsExpandedChanged;

        protected bool _isExpanded;
        private bool _isLocking;

        public virtual bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // Setting the current value again raises neither the refresh nor the event.
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                RefreshUI(nameof(IsExpanded));
                IsExpandedChanged?.Invoke(this, null);
            }
        }

        public event PropertyChangedEventHandler IsHidingRelatedRoutesChanged;

        /// <summary>
        /// This hides the base property with new, so the refresh and the event happen only when the
        /// property is set through a FlowLazyGroup-typed reference.
        /// </summary>
        public new bool IsHidingRelatedRoutes
        {
            get { return base.IsHidingRelatedRoutes; }
            set
            {
                if (base.IsHidingRelatedRoutes == value)
                {
                    return;
                }

                base.IsHidingRelatedRoutes = value;
                RefreshUI(nameof(IsHidingRelatedRoutes));
                IsHidingRelatedRoutesChanged?.Invoke(this, null);
            }
        }

        public virtual double PredictedMemberHeight => 0;

        public bool IsLocking
        {
            get { return this._isLocking; }
            set
            {
                // The remove-menu visibility depends on the lock, so it is refreshed on every set,
                // even an unchanged one.
                this._isLocking = value;
                RefreshUI(nameof(CanShowRemoveFromGatingGroupMenu));
            }
        }

        /// <summary>
        /// The menu is hidden while the group is locked or while the edit mode is Runtime.
        /// </summary>
        public bool CanShowRemoveFromGatingGroupMenu => !IsLocking && Manager.FVConfig.FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime;

        #region Member operation

        public virtual void AddMember(FlowLazyNode member)
        {
            // The ID is recorded first, de-duplicated. The node is then appended only if no loaded
            // node already has the same ID.
            AddMember(member.ID);
            if (Members.All(mem => mem.ID != member.ID))
            {
                Members.Add(member);
            }
        }

        public void AddMember(uint memberId)
        {
            // The duplicate check looks at _memberIds, so an ID already listed is not added again,
            // whether or not its node is loaded.
            if (!_memberIds.Contains(memberId))
            {
                _memberIds.Add(memberId);
            }

            // The thumbnail color is updated even when the ID was already present.
            UpdateThumbnailColor();
        }

        public virtual void RemoveMember(FlowLazyNode member)
        {
            // The ID is removed, then the first loaded node with that ID. The group collapses if
            // no IDs are left.
            RemoveMember(member.ID);
            FlowLazyNode foundMember = Members.FirstOrDefault(mem => mem.ID == member.ID);
            if (foundMember != null)
            {
                Members.Remove(foundMember);
            }

            CollapseIfEmpty();
        }

        public virtual void RemoveMember(uint memberId)
        {
            // The matching node stays in Members; only the node overload removes both.
            _memberIds.Remove(memberId);
        }

        public virtual void RemoveAllMembers()
        {
            // Both forms are cleared, then the group collapses.
            Members.Clear();
            MemberIds.Clear();
            CollapseIfEmpty();
        }

        public override Point GetConnector(ConnectorPosition pos)
        {
            // The connector sits 15 units below the top edge, and any position other than Right
            // uses the left edge. For a bound with Left 100, Top 50 and Right 300, Right gives
            // (300, 65).
            if (pos == ConnectorPosition.Right)
            {
                return new Point(_objectBound.Bound.Right, _objectBound.Bound.Top + 15);
            }
            else
            {
                return new Point(_objectBound.Bound.Left, _objectBound.Bound.Top + 15);
            }
        }

        public bool HasChild()
        {
            return _memberIds.Count > 0;
        }

        public bool Contains(uint member)
        {
            return _memberIds.Contains(member);
        }

        public sealed override void UpdateVisualDesign()
        {
            HasInputConnector = _routableType.IsSupported(VisualComponentType.InputConnector);
            HasLeftContent = _routableType.IsSupported(VisualComponentType.LeftContent);
            SupportGatingGroup = _routableType.IsSupported(VisualComponentType.GatingGroup);
            SupportMicReference = _routableType.IsSupported(VisualComponentType.MicReferenceTag);
            HasRightContent = _routableType.IsSupported(VisualComponentType.RightContent);
            HasOutputConnector = _routableType.IsSupported(VisualComponentType.OutputConnector);
        }

        public void SortMembersAlphabetically()
        {
            // A new collection is built rather than reordered in place, so holders of the old
            // instance keep the old order. That is why Members is refreshed after. Ordinal
            // ignore-case puts "alpha" before "Beta".
            _members = new FlowObservableCollection<FlowLazyNode>(_members.OrderBy(member => member.OriginalName,
                StringComparer.OrdinalIgnoreCase));
            RefreshUI(nameof(Members));
        }

        public void CollapseIfEmpty()
        {
            // This only collapses; it never expands.
            if (!HasChild())
            {
                IsExpanded = false;
            }
        }

        /// <summary>
        /// Hook run by the Members setter after the ID list is rebuilt.
        /// </summary>
        protected virtual void UpdateExpandedSize()
        {
        }

        #endregion Member operation

        #region Enumerator

        /// <summary>
        /// Enumerates the member IDs, not the nodes.
        /// </summary>
        public System.Collections.Generic.IEnumerator<uint> GetEnumerator()
        {
            return MemberIds?.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return MemberIds.GetEnumerator();
        }

        #endregion Enumerator

        public virtual Rect GetPredictBound()
        {
            // A collapsed group predicts just its body bound.
            if (IsExpanded == false)
            {
                return BodyBound;
            }

            // The expanded bound keeps BodyBound's top-left and width, with height 30 plus the
            // per-member height times the ID count. Four IDs at 20 give 110.
            Rect rect = new Rect(BodyBound.TopLeft, BodyBound.BottomRight)
            {
                Height = 30 + _memberIds.Count * PredictedMemberHeight
            };

            return rect;
        }
    }
}
