using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Model;
using ViewModelSupport;
using static Common.Utahsystem;

namespace PartitionManager.ViewModel
{
    /// <summary>
    /// Backs the partition manager's user control. Its markers B–H stand for the room's dividers
    /// from left to right (B sits between sections A and B); a marker adds the next divider or
    /// removes its own, and a toggle locks its divider. The edits are kept here until OKHandler
    /// applies them to the room.
    /// </summary>
    public class PartitionManagerUCVM : ViewModelBase
    {
        #region Private Data

        /// <summary>
        /// Markers B to H: a room has at most seven dividers.
        /// </summary>
        public const int MaxDividers = 7;

        private readonly PhysicalRoom _room;
        private readonly bool _allowPartitionChanges;
        /// <summary>
        /// The pending dividers left to right; 0 stands for one that OKHandler adds.
        /// </summary>
        private readonly List<uint> _dividerIDs = new List<uint>();
        private readonly List<bool> _dividerLocked = Enumerable.Repeat(false, MaxDividers).ToList();
        private RelayCommand _addDividerCommand;
        private RelayCommand _removeDividerCommand;

        #endregion // Private Data

        #region Constructors

        /// <summary>
        /// Without allowPartitionChanges, dividers can only be locked or unlocked, not added or
        /// removed.
        /// </summary>
        public PartitionManagerUCVM(Kernel kernel, PhysicalRoom physicalRoom, bool allowPartitionChanges)
        {
            _room = physicalRoom;
            _allowPartitionChanges = allowPartitionChanges;
            foreach (Divider divider in _room.GetAllDividersLeftToRight().Take(MaxDividers))
            {
                _dividerLocked[_dividerIDs.Count] = divider.FixedState;
                _dividerIDs.Add(divider.ID);
            }
        }

        #endregion // Constructors

        #region Bindable Properties

        /// <summary>
        /// Per marker B–H: whether it adds the next divider, which only the first free marker does.
        /// </summary>
        public List<bool> CanAddDivider
        {
            get { return Enumerable.Range(0, MaxDividers).Select(i => _allowPartitionChanges && i == _dividerIDs.Count).ToList(); }
        }

        /// <summary>
        /// Per marker B–H: whether it removes its divider.
        /// </summary>
        public List<bool> CanRemoveDivider
        {
            get { return Enumerable.Range(0, MaxDividers).Select(i => _allowPartitionChanges && i < _dividerIDs.Count).ToList(); }
        }

        /// <summary>
        /// Per marker B–H: whether it has a divider to lock.
        /// </summary>
        public List<bool> CanLockDivider
        {
            get { return Enumerable.Range(0, MaxDividers).Select(i => i < _dividerIDs.Count).ToList(); }
        }

        /// <summary>
        /// Per marker B–H: the pending lock of its divider, which the lock toggles set.
        /// </summary>
        public List<bool> DividerLocked
        {
            get { return _dividerLocked; }
        }

        #endregion // Bindable Properties

        #region Commands

        /// <summary>
        /// The parameter is the marker's index, 0 for B to 6 for H.
        /// </summary>
        public ICommand AddDividerCommand
        {
            get
            {
                if (_addDividerCommand == null)
                {
                    _addDividerCommand = new RelayCommand(param => AddDivider(Convert.ToInt32(param)), param => CanAddDivider[Convert.ToInt32(param)]);
                }
                return _addDividerCommand;
            }
        }

        public ICommand RemoveDividerCommand
        {
            get
            {
                if (_removeDividerCommand == null)
                {
                    _removeDividerCommand = new RelayCommand(param => RemoveDivider(Convert.ToInt32(param)), param => CanRemoveDivider[Convert.ToInt32(param)]);
                }
                return _removeDividerCommand;
            }
        }

        #endregion // Commands

        #region Public Methods

        /// <summary>
        /// True when the pending dividers or locks differ from the room's.
        /// </summary>
        public bool CanApplyChanges()
        {
            List<Divider> dividers = _room.GetAllDividersLeftToRight();
            if (!dividers.Select(divider => divider.ID).SequenceEqual(_dividerIDs))
            {
                return true;
            }
            for (int i = 0; i < _dividerIDs.Count; i++)
            {
                if (dividers[i].FixedState != _dividerLocked[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the pending edits: the dividers taken out are removed, rightmost first, then the
        /// new ones are added, each to the right of the rest, and every divider takes its lock.
        /// Returns false when there was nothing to apply.
        /// </summary>
        public bool OKHandler()
        {
            if (!CanApplyChanges())
            {
                return false;
            }
            if (_allowPartitionChanges)
            {
                foreach (Divider divider in _room.GetAllDividersLeftToRight().Where(d => !_dividerIDs.Contains(d.ID)).Reverse().ToList())
                {
                    _room.RemoveDivider(divider.ID);
                }
                for (int i = 0; i < _dividerIDs.Count; i++)
                {
                    if (_dividerIDs[i] == 0)
                    {
                        _room.AddDivider(EDividerType.EDT_Manual, 0, 0, new Point(), new Point(), 0, _dividerLocked[i], false);
                        _dividerIDs[i] = _room.GetAllDividersLeftToRight().Last().ID;
                    }
                }
            }
            List<Divider> dividers = _room.GetAllDividersLeftToRight();
            for (int i = 0; i < dividers.Count && i < MaxDividers; i++)
            {
                dividers[i].FixedState = _dividerLocked[i];
            }
            return true;
        }

        #endregion // Public Methods

        #region Private Methods

        private void AddDivider(int marker)
        {
            if (!CanAddDivider[marker])
            {
                return;
            }
            _dividerIDs.Add(0);
            _dividerLocked[marker] = false;
            RaiseMarkersChanged();
        }

        /// <summary>
        /// The markers to the right move one place left with their dividers and locks.
        /// </summary>
        private void RemoveDivider(int marker)
        {
            if (!CanRemoveDivider[marker])
            {
                return;
            }
            _dividerIDs.RemoveAt(marker);
            _dividerLocked.RemoveAt(marker);
            _dividerLocked.Add(false);
            RaiseMarkersChanged();
        }

        private void RaiseMarkersChanged()
        {
            RaisePropertyChanged(nameof(CanAddDivider));
            RaisePropertyChanged(nameof(CanRemoveDivider));
            RaisePropertyChanged(nameof(CanLockDivider));
            RaisePropertyChanged(nameof(DividerLocked));
        }

        #endregion // Private Methods

        #region Partition Combinations

        /// <summary>
        /// One subroom of the room as a run of its sections' letters (A, B …), with whether it is
        /// available and atomic. It spans the dividers from the one left of its first section
        /// (0 is the room's left wall) to the one right of its last.
        /// </summary>
        public class PartitionCombination
        {
            public PartitionCombination(bool isAvailable, bool isAtomic, List<string> partitionLetters, Subroom subroom, bool isDefault, Dictionary<string, Subroom> letterToSubroom)
            {
                IsAvailable = isAvailable;
                IsAtomic = isAtomic;
                BeginDivider = Array.IndexOf(RmrProtocol_V10.ExtConstants.SubroomSymbols, partitionLetters.First());
                EndDivider = Array.IndexOf(RmrProtocol_V10.ExtConstants.SubroomSymbols, partitionLetters.Last()) + 1;
            }

            public bool IsAvailable { get; private set; }

            public bool IsAtomic { get; private set; }

            public int BeginDivider { get; private set; }

            public int EndDivider { get; private set; }
        }

        /// <summary>
        /// The atomic subroom each section letter stands for; a letter with none gives null.
        /// </summary>
        public class LetterSubroomLinker
        {
            private readonly Dictionary<string, Subroom> _subrooms = new Dictionary<string, Subroom>();

            public Subroom this[string letter]
            {
                get
                {
                    Subroom subroom;
                    return _subrooms.TryGetValue(letter, out subroom) ? subroom : null;
                }
                set { _subrooms[letter] = value; }
            }
        }

        #endregion
    }
}
