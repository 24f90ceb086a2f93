/*
 * Presents and edits the open or closed state of a room's movable dividers, with the side data a
 * panel needs: which partitions are shown and enabled, per-divider lock state, and a tooltip per
 * partition naming its active partition and last-run preset. Live state is read from the
 * running-values kernel wrapper in Update, while the user's pending choices sit in a separate
 * cache that the divider buttons toggle. The cache is checked against forbidden partition
 * combinations built once in Initialize, and is sent as one encoded divider-state command when
 * applied. Kernel wrapper events re-run Update, and the Start and Stop commands switch the GPIO
 * override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Helpers;
using Common.Properties;
using ConsolePreferences.ViewModel;
using Model;
using Model.Interfaces;
using static PartitionManager.ViewModel.PartitionManagerUCVM;
using PCViewFilterProj.ViewModel;
using RmrProtocol_V10;
using TNModelWrappers;
using ZalviVio;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel {
	/// <summary>
	/// Letters map to positions from left to right: partition A is the leftmost atomic subroom, and
	/// divider B is the first divider, just left of partition B. Up to eight partitions (A to H)
	/// and seven dividers (B to H) are handled; higher indexes fall to the default cases and are
	/// ignored.
	/// </summary>
	public class DividerControlVM : ViewModelBase {
		/// <summary>
		/// GPIOLock means a divider has a GPIO pin and the override is off; Locked means its
		/// FixedState is set. Both count as locked for the IsDividerXLocked flags.
		/// </summary>
		public enum EDividerLockedState {
			Unlocked,
			Locked,
			GPIOLock
		}

		/// <summary>
		/// Pairs of indexes into the expanded divider list (outer walls included) that must never
		/// both be closed with nothing closed between them; built once by Initialize.
		/// </summary>
		private List<Tuple<int, int>> NotAllowedDividerStates;
		/// <summary>
		/// The user's pending divider states, which can differ from the live DividerClosedStates
		/// until applied. ApplyDividerStates empties it, and the next Update refills it from live
		/// state.
		/// </summary>
		private List<bool> DividerClosedStatesCache = new List<bool>();
		private bool stackResponsePending;

		public DividerControlVM(IKernelManager kernelMgr, PhysicalRoom room, ICommunicationManager commMgr) {
			this.KernelMgr = kernelMgr;
			this.CommMgr = commMgr;
			// Everything is wired only when the running-values wrapper exists and is a
			// TNRunValuesKernelWrapper; otherwise Room, RunValues and DividerClosedStates stay
			// null and AreDividersAvailable reports false.
			if (this.KernelMgr != null && this.KernelMgr.HaveRunningValuesWrapper() && this.KernelMgr.RunningValuesWrapper is TNRunValuesKernelWrapper) {
				this.Kernel = this.KernelMgr.RunningValuesWrapper.TheKernel;
				this.RunValues = (TNRunValuesKernelWrapper)this.KernelMgr.RunningValuesWrapper;

				this.RunValues.GPIOOverideEvt += new TNRunValuesKernelWrapper.GPIOOveride(_runValues_GPIOOverideEvt);
				this.RunValues.UpdatedPartitionPresetLoadedEvt += new TNRunValuesKernelWrapper.UpdatedPartitionPresetLoaded(RunValues_UpdatedPresetLoadedEvt);

				this.Room = room;
				// Update must run before Initialize because it fills Dividers and
				// DividerClosedStates; passing true also seeds the pending cache from live state.
				this.Update(true);
				this.Initialize();
			}
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);

			if (this.RunValues != null) {
				// A newly built delegate with the same target and method compares equal, so this
				// removes the handler added in the constructor.
				this.RunValues.UpdatedPartitionPresetLoadedEvt -= new TNRunValuesKernelWrapper.UpdatedPartitionPresetLoaded(RunValues_UpdatedPresetLoadedEvt);
			}
			if (this.RunValues != null) {
				this.RunValues.GPIOOverideEvt -= new TNRunValuesKernelWrapper.GPIOOveride(_runValues_GPIOOverideEvt);
			}
		}

		/// <summary>
		/// Set to true when a divider change is sent, and cleared at the end of every Update, so it
		/// stays true until the next refresh from the kernel wrapper.
		/// </summary>
		public bool StackResponsePending {
			get { return this.stackResponsePending; }
			set {
				if (this.stackResponsePending != value) {
					this.stackResponsePending = value;
					RaisePropertyChanged("StackResponsePending");
				}
			}
		}

		/// <summary>
		/// Live closed flags from the kernel wrapper, one per divider, in left-to-right order;
		/// replaced on every Update.
		/// </summary>
		public List<bool> DividerClosedStates {
			get; private set;
		}

		/// <summary>
		/// Empty or null live divider list reports false without reading the view state; otherwise
		/// the override is on only when the stored state integer equals 1.
		/// </summary>
		public bool IsGPIOOveride {
			get {
				if (this.DividerClosedStates == null || this.DividerClosedStates.Count == 0) {
					return false;
				}

				return this.RunValues.ViewStateMgr.GetStateInt("DividerControlIsGPIOOveride") == 1; 
			}
		}

		/// <summary>
		/// The override can be started only when at least one divider has a GPIO pin ID above zero
		/// and the override is not already running.
		/// </summary>
		public bool IsGPIOOverideAvailable {
			get {
				return this.DividerClosedStates != null && this.GetDividerGPIOPinCount() > 0 && !this.IsGPIOOveride;
			}
		}

		public bool AreDividersAvailable {
			get {
				return this.DividerClosedStates != null && this.DividerClosedStates.Count > 0;
			}
		}

		/// <summary>
		/// Partition enabled flags default to true and are overwritten in Update only for indexes
		/// the wrapper returns, so a partition it does not report stays enabled.
		/// </summary>
		public bool IsPartitionAEnabled {
			get; set;
		} = true;

		public bool IsPartitionBEnabled {
			get; set;
		} = true;

		public bool IsPartitionCEnabled {
			get; set;
		} = true;

		public bool IsPartitionDEnabled {
			get; set;
		} = true;

		public bool IsPartitionEEnabled {
			get; set;
		} = true;

		public bool IsPartitionFEnabled {
			get; set;
		} = true;

		public bool IsPartitionGEnabled {
			get; set;
		} = true;

		public bool IsPartitionHEnabled {
			get; set;
		} = true;

		/// <summary>
		/// Partition A is always present, so only B to H have shown flags; Update sets one to true
		/// for each atomic subroom beyond the first.
		/// </summary>
		public bool IsPartBShown {
			get; set;
		}

		public bool IsPartCShown {
			get; set;
		}

		public bool IsPartDShown {
			get; set;
		}

		public bool IsPartEShown {
			get; set;
		}

		public bool IsPartFShown {
			get; set;
		}

		public bool IsPartGShown {
			get; set;
		}

		public bool IsPartHShown {
			get; set;
		}

		/// <summary>
		/// Live divider state, as opposed to the IsDividerButtonXClosed flags below, which mirror
		/// the pending cache.
		/// </summary>
		public bool IsDividerBClosed {
			get; set;
		}

		public bool IsDividerCClosed {
			get; set;
		}

		public bool IsDividerDClosed {
			get; set;
		}

		public bool IsDividerEClosed {
			get; set;
		}

		public bool IsDividerFClosed {
			get; set;
		}

		public bool IsDividerGClosed {
			get; set;
		}

		public bool IsDividerHClosed {
			get; set;
		}

		/// <summary>
		/// Button flags follow DividerClosedStatesCache and change when the user toggles a divider,
		/// before anything is sent.
		/// </summary>
		public bool IsDividerButtonBClosed {
			get; set;
		}

		public bool IsDividerButtonCClosed {
			get; set;
		}

		public bool IsDividerButtonDClosed {
			get; set;
		}

		public bool IsDividerButtonEClosed {
			get; set;
		}

		public bool IsDividerButtonFClosed {
			get; set;
		}

		public bool IsDividerButtonGClosed {
			get; set;
		}

		public bool IsDividerButtonHClosed {
			get; set;
		}

		public bool IsDividerBLocked {
			get; set;
		}

		public bool IsDividerCLocked {
			get; set;
		}

		public bool IsDividerDLocked {
			get; set;
		}

		public bool IsDividerELocked {
			get; set;
		}

		public bool IsDividerFLocked {
			get; set;
		}

		public bool IsDividerGLocked {
			get; set;
		}

		public bool IsDividerHLocked {
			get; set;
		}

		public EDividerLockedState DividerLockedStateB {
			get; set;
		}

		public EDividerLockedState DividerLockedStateC {
			get; set;
		}

		public EDividerLockedState DividerLockedStateD {
			get; set;
		}

		public EDividerLockedState DividerLockedStateE {
			get; set;
		}

		public EDividerLockedState DividerLockedStateF {
			get; set;
		}

		public EDividerLockedState DividerLockedStateG {
			get; set;
		}

		public EDividerLockedState DividerLockedStateH {
			get; set;
		}

		/// <summary>
		/// Filled by UpdateToolTips; an empty string means no active partition covers that atomic
		/// subroom.
		/// </summary>
		public string ToolTipA {
			get; private set;
		}

		public string ToolTipB {
			get; private set;
		}

		public string ToolTipC {
			get; private set;
		}

		public string ToolTipD {
			get; private set;
		}

		public string ToolTipE {
			get; private set;
		}

		public string ToolTipF {
			get; private set;
		}

		public string ToolTipG {
			get; private set;
		}

		public string ToolTipH {
			get; private set;
		}

		public PhysicalRoom Room { get; set; }

		public IKernelManager KernelMgr { get; set; }

		public ICommunicationManager CommMgr { get; set; }

		public Kernel Kernel { get; set; }

		public TNRunValuesKernelWrapper RunValues { get; set; }

		public List<PartitionCombination> PartitionCombinations { get; private set; }

		/// <summary>
		/// True when the pending cache would form a forbidden combination, and also when the cache
		/// is empty.
		/// </summary>
		public bool AreInvalidDividerStates {
			get {
				return !this.AreDividerStatesValid(this.DividerClosedStatesCache);
			}
		}

		/// <summary>
		/// An override change refreshes live values but keeps the user's pending divider choices.
		/// </summary>
		private void _runValues_GPIOOverideEvt(bool overideStatus) {
			this.Update(false);
		}

		/// <summary>
		/// A newly loaded partition preset replaces pending choices with the new live divider
		/// state.
		/// </summary>
		private void RunValues_UpdatedPresetLoadedEvt(CPartitionPresetChange partPresetChange) {
			this.Update(true);
		}

		/// <summary>
		/// Builds one PartitionCombination for every subroom that starts at the same left edge as
		/// an atomic subroom, then derives the forbidden divider pairs from them.
		/// </summary>
		private void Initialize() {
			List<Divider> dividers = this.Room.GetAllDividersLeftToRight();
			List<Subroom> atomicSubs = this.Room.GetAtomicSubroomList();
			int atomicSubCount = atomicSubs.Count;

			this.PartitionCombinations = new List<PartitionCombination>();
			List<Subroom> allSubs = this.Room.GetAllSubrooms();
			foreach (var atomicSub in atomicSubs) {
				// Subrooms sharing the atomic subroom's left edge, narrowest first, are every
				// combination that begins at that section.
				foreach (var subroom in allSubs.Where(sub => sub.TopLeft.X == atomicSub.TopLeft.X).OrderBy(sub => sub.BottomRight.X).ToList()) {
					int beginRange = 0;
					int endRange = 0;

					// The edge values turn into a range of subroom symbol indexes. Leftmost
					// example: TopLeft.X 0 and BottomRight.X 200 give endRange (200 - 0 - 50) / 50
					// - 1 = 2, so indexes 0 to 2.
					if (subroom.TopLeft.X == 0) {
						beginRange = 0;
						endRange = (int)(subroom.BottomRight.X - subroom.TopLeft.X - 50) / 50 - 1;
					} else {
						// Example: TopLeft.X 150 and BottomRight.X 300 give beginRange (150 - 50)
						// / 50 = 2 and endRange 150 / 50 - 1 = 2, so endOfRange is 4 and symbols
						// 2, 3 and 4 are used.
						beginRange = (int)((subroom.TopLeft.X - 50) / 50);
						endRange = (int)(subroom.BottomRight.X - subroom.TopLeft.X) / 50 - 1;
					}

					int endOfRange = beginRange + endRange;
					List<string> partitionSymbols = new List<string>();
					Dictionary<string, Subroom> partitionToSubroom = new Dictionary<string, Subroom>();


					// Links each symbol, in atomic-list order, to its atomic subroom, so symbol
					// index i stands for the i-th atomic subroom; the linker is rebuilt for each
					// combination.
					LetterSubroomLinker subToLetter = new LetterSubroomLinker();
					int index = 0;
					foreach (Subroom p in atomicSubs) {
						subToLetter[ExtConstants.SubroomSymbols[index++]] = p;
					}

					// Collects every symbol in the range, but only symbols the linker resolves to
					// a subroom go into the symbol-to-subroom map.
					while (beginRange <= endOfRange) {
						string sym = ExtConstants.SubroomSymbols[beginRange++];
						partitionSymbols.Add(sym);
						if (subToLetter[sym] != null) {
							partitionToSubroom.Add(sym, subToLetter[sym]);
						}
					}

					bool isAtomic = atomicSubs.Contains(subroom);
					// A combination is marked atomic only when its subroom is an atomic section,
					// and its availability comes from the subroom.
					PartitionCombination part = new PartitionCombination(subroom.IsAvailable, isAtomic, partitionSymbols, subroom, false, partitionToSubroom);
					this.PartitionCombinations.Add(part);
				}
			}
			// Needs PartitionCombinations to be complete, so it must stay last.
			this.NotAllowedDividerStates = this.GetNotAllowedDividerStates();
		}

		/// <summary>
		/// All tooltips are cleared first, so a partition no longer covered by an active partition
		/// shows nothing.
		/// </summary>
		private void UpdateToolTips() {
			this.ToolTipA = string.Empty;
			this.ToolTipB = string.Empty;
			this.ToolTipC = string.Empty;
			this.ToolTipD = string.Empty;
			this.ToolTipE = string.Empty;
			this.ToolTipF = string.Empty;
			this.ToolTipG = string.Empty;
			this.ToolTipH = string.Empty;

			List<Tuple<Subroom, AudioConfiguration>> activeInfo = null;

			activeInfo = this.RunValues.GetActivePartitions();

			// No active partitions leaves every tooltip empty.
			if (activeInfo == null || activeInfo.Count < 1) {
				return;
			}

			List<Subroom> atomicSubs = this.Room.GetAtomicSubroomList();

			// Tooltip index i belongs to the i-th atomic subroom; at most eight are filled.
			for (int i = 0; i < atomicSubs.Count; i++) {
				switch (i) {
					case 0:
						this.ToolTipA = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 1:
						this.ToolTipB = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 2:
						this.ToolTipC = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 3:
						this.ToolTipD = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 4:
						this.ToolTipE = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 5:
						this.ToolTipF = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 6:
						this.ToolTipG = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					case 7:
						this.ToolTipH = GetAtomicSubroomToolTip(i, activeInfo);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Picks an X value inside the given atomic subroom and returns text for the first active
		/// partition whose horizontal span holds it, or an empty string if none does.
		/// </summary>
		private string GetAtomicSubroomToolTip(int atomicRoomIndex, List<Tuple<Subroom, AudioConfiguration>> activeInfo) {
			int value = 0;

			if (atomicRoomIndex == 0) {
				value = 0;
			} else {
				// Example: index 2 gives (2 - 1) * 50 + 101 = 151; index 0 uses 0.
				value = ((atomicRoomIndex - 1) * 50) + 101;
			}

			// Both edge checks are inclusive, and list order decides which partition wins if spans
			// overlap.
			foreach (var atomic in activeInfo) {
				if (value >= atomic.Item1.TopLeft.X) {
					if (value <= atomic.Item1.BottomRight.X) {
						// Two lines: the partition label and name, then the last-run preset label
						// and the configuration name.
						return string.Format("{0} {1}\n{2} {3}", Resources.PartitionName, atomic.Item1.Name, Resources.RoomContext_PresetLastRunLabel, atomic.Item2.Name);
					}
				}
			}

			return string.Empty;
		}

		public List<Divider> Dividers { get; private set; }

		/// <summary>
		/// Refreshes every bound value from the room and kernel wrapper. resetDividerCache true
		/// throws away pending user edits; false keeps them unless the cache is empty.
		/// </summary>
		private void Update(bool resetDividerCache) {
			this.Dividers = this.Room.GetAllDividersLeftToRight();
			List<Subroom> atomicSubs = this.Room.GetAtomicSubroomList();
			
			// Neither list is checked for null here, so both wrapper calls must return a list.
			this.DividerClosedStates = this.RunValues.GetDividersIsClosed();
			List<bool> subroomIsEnabled = this.RunValues.GetAtomicSubroomIsEnabled();

			this.IsPartBShown = false;
			this.IsPartCShown = false;
			this.IsPartDShown = false;
			this.IsPartEShown = false;
			this.IsPartFShown = false;
			this.IsPartGShown = false;
			this.IsPartHShown = false;

			// Starts at 1 because partition A has no shown flag; three atomic subrooms show B and
			// C.
			for (int i = 1; i < atomicSubs.Count; i++) {
				switch (i) {
					case 1:
						this.IsPartBShown = true;
						break;
					case 2:
						this.IsPartCShown = true;
						break;
					case 3:
						this.IsPartDShown = true;
						break;
					case 4:
						this.IsPartEShown = true;
						break;
					case 5:
						this.IsPartFShown = true;
						break;
					case 6:
						this.IsPartGShown = true;
						break;
					case 7:
						this.IsPartHShown = true;
						break;
					default:
						break;
				}
			}

			// Only indexes the wrapper returns are written; the rest keep their earlier values.
			for (int i = 0; i < subroomIsEnabled.Count; i++) {
				switch (i) {
					case 0:
						this.IsPartitionAEnabled = subroomIsEnabled[i];
						break;
					case 1:
						this.IsPartitionBEnabled = subroomIsEnabled[i];
						break;
					case 2:
						this.IsPartitionCEnabled = subroomIsEnabled[i];
						break;
					case 3:
						this.IsPartitionDEnabled = subroomIsEnabled[i];
						break;
					case 4:
						this.IsPartitionEEnabled = subroomIsEnabled[i];
						break;
					case 5:
						this.IsPartitionFEnabled = subroomIsEnabled[i];
						break;
					case 6:
						this.IsPartitionGEnabled = subroomIsEnabled[i];
						break;
					case 7:
						this.IsPartitionHEnabled = subroomIsEnabled[i];
						break;
					default:
						break;
				}
			}

			// Live index 0 is divider B, the divider between partitions A and B.
			for (int i = 0; i < this.DividerClosedStates.Count; i++) {
				switch (i) {
					case 0:
						this.IsDividerBClosed = this.DividerClosedStates[i];
						break;
					case 1:
						this.IsDividerCClosed = this.DividerClosedStates[i];
						break;
					case 2:
						this.IsDividerDClosed = this.DividerClosedStates[i];
						break;
					case 3:
						this.IsDividerEClosed = this.DividerClosedStates[i];
						break;
					case 4:
						this.IsDividerFClosed = this.DividerClosedStates[i];
						break;
					case 5:
						this.IsDividerGClosed = this.DividerClosedStates[i];
						break;
					case 6:
						this.IsDividerHClosed = this.DividerClosedStates[i];
						break;
					default:
						break;
				}
			}

			// Lock state is worked out per divider from its GPIO pin and FixedState, and the
			// boolean flag is set for anything other than Unlocked.
			for (int i = 0; i < this.Dividers.Count; i++) {
				switch (i) {
					case 0:
						this.DividerLockedStateB = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerBLocked = this.DividerLockedStateB != EDividerLockedState.Unlocked;
						break;
					case 1:
						this.DividerLockedStateC = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerCLocked = this.DividerLockedStateC != EDividerLockedState.Unlocked;
						break;
					case 2:
						this.DividerLockedStateD = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerDLocked = this.DividerLockedStateD != EDividerLockedState.Unlocked;
						break;
					case 3:
						this.DividerLockedStateE = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerELocked = this.DividerLockedStateE != EDividerLockedState.Unlocked;
						break;
					case 4:
						this.DividerLockedStateF = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerFLocked = this.DividerLockedStateF != EDividerLockedState.Unlocked;
						break;
					case 5:
						this.DividerLockedStateG = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerGLocked = this.DividerLockedStateG != EDividerLockedState.Unlocked;
						break;
					case 6:
						this.DividerLockedStateH = this.GetDividerLockedState(this.Dividers[i]);
						this.IsDividerHLocked = this.DividerLockedStateH != EDividerLockedState.Unlocked;
						break;
					default:
						break;
				}
			}

			this.UpdateToolTips();

			// An empty cache, after an apply, is refilled even when the caller asked to keep
			// pending edits, so the buttons and the apply check again have data.
			if (resetDividerCache || this.DividerClosedStatesCache.Count < 1) {
				this.DividerClosedStatesCache.Clear();
				foreach (bool state in this.DividerClosedStates) {
					this.DividerClosedStatesCache.Add(state);
				}
				this.UpdateDividerButtons();
			}

			// An empty property name tells WPF bindings that every property changed; it is needed
			// because the many auto-properties raise no notifications of their own.
			this.RaisePropertyChanged(String.Empty);

			// Marks the pending command as answered, since Update is the refresh that follows it.
			this.StackResponsePending = false;
		}

		/// <summary>
		/// Copies the pending cache into the button flags and notifies each one. The loop count
		/// comes from the live list and indexes the cache, so both must have the same length.
		/// </summary>
		private void UpdateDividerButtons() {
			for (int i = 0; i < this.DividerClosedStates.Count; i++) {
				switch (i) {
					case 0:
						this.IsDividerButtonBClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonBClosed");
						break;
					case 1:
						this.IsDividerButtonCClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonCClosed");
						break;
					case 2:
						this.IsDividerButtonDClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonDClosed");
						break;
					case 3:
						this.IsDividerButtonEClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonEClosed");
						break;
					case 4:
						this.IsDividerButtonFClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonFClosed");
						break;
					case 5:
						this.IsDividerButtonGClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonGClosed");
						break;
					case 6:
						this.IsDividerButtonHClosed = this.DividerClosedStatesCache[i];
						this.RaisePropertyChanged("IsDividerButtonHClosed");
						break;
					default:
						break;
				}
			}
			// Button changes can turn the combination valid or invalid, so the warning binding is
			// refreshed too.
			this.RaisePropertyChanged("AreInvalidDividerStates");
		}

		/// <summary>
		/// GPIO lock wins over FixedState: a divider with a resolvable pin reports GPIOLock even if
		/// fixed, unless the override is on.
		/// </summary>
		private EDividerLockedState GetDividerLockedState(Divider divider) {
			// Pin IDs of zero or less mean no pin, and the kernel is not asked for them.
			if ((divider.GPIOPinID > 0 ? this.Kernel.GetGPIOPin(divider.GPIOPinID) : null) != null && !this.IsGPIOOveride) {
				return EDividerLockedState.GPIOLock;
			}

			if (divider.FixedState) {
				return EDividerLockedState.Locked;
			}
			return EDividerLockedState.Unlocked;
		}

		/// <summary>
		/// Counts dividers whose GPIO pin ID is above zero; it reads Dividers, so Update must have
		/// run first.
		/// </summary>
		private int GetDividerGPIOPinCount()
		{
			int gpioPinCount = 0;
			foreach (Divider divider in this.Dividers) {
				if (divider.GPIOPinID > 0) {
					gpioPinCount++;
				}
			}
			return gpioPinCount;
		}

		/// <summary>
		/// A state set is invalid when it is empty, or when any forbidden pair has both ends closed
		/// and no closed divider between them.
		/// </summary>
		private bool AreDividerStatesValid(List<bool> dividerClosedStates) {
			if (dividerClosedStates.Count < 1) {
				return false;
			}

			// Expanded index 0 is the left wall and index Count + 1 the right wall, so the
			// forbidden-pair indexes can point at room edges.
			List<bool> expandedStates = this.CreateExpandedDividerStates(dividerClosedStates);

			// Example: live states [false, false] expand to [true, false, false, true]; a
			// forbidden pair (0, 3) has both ends closed and nothing closed at 1 or 2, so the
			// check fails.
			foreach (Tuple<int, int> invalidState in this.NotAllowedDividerStates) {
				if (expandedStates[invalidState.Item1] && expandedStates[invalidState.Item2]) {
					bool isValidInvalidState = false;
					// A closed divider strictly between the two ends splits the span, so that
					// forbidden combination is not actually formed.
					for (int i = invalidState.Item1 + 1; i < invalidState.Item2; i++) {
						if (expandedStates[i]) {
							isValidInvalidState = true;
							break;
						}
					}
					if (!isValidInvalidState) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Wraps the divider list with a closed entry at each end for the outer walls; n dividers
		/// give n + 2 entries.
		/// </summary>
		private List<bool> CreateExpandedDividerStates(List<bool> dividerClosedStates) {
			List<bool> expandedState = new List<bool>();
			expandedState.Add(true);
			foreach (bool state in dividerClosedStates) {
				expandedState.Add(state);
			}
			expandedState.Add(true);
			return expandedState;
		}

		/// <summary>
		/// Every combination that is neither available nor atomic becomes a forbidden pair of its
		/// BeginDivider and EndDivider, read as indexes into the expanded list.
		/// </summary>
		private List<Tuple<int, int>> GetNotAllowedDividerStates() {
			List<Tuple<int, int>> notAllowed = new List<Tuple<int, int>>();
			foreach (PartitionCombination partitionCombo in this.PartitionCombinations) {
				if (!partitionCombo.IsAvailable && !partitionCombo.IsAtomic) {
					notAllowed.Add(new Tuple<int, int>(partitionCombo.BeginDivider, partitionCombo.EndDivider));
				}
			}
			return notAllowed;
		}

		/// <summary>
		/// dividerNumber is 1-based, with 1 for divider B; the toggle touches only the pending
		/// cache, and nothing is sent until apply.
		/// </summary>
		private void ChangeDividerState(int dividerNumber) {
			// Numbers past the cache length are ignored, which includes every toggle while the
			// cache is empty after an apply.
			if (dividerNumber > this.DividerClosedStatesCache.Count) {
				return;
			}
			this.DividerClosedStatesCache[dividerNumber - 1] = !this.DividerClosedStatesCache[dividerNumber - 1];
			this.UpdateDividerButtons();
		}

		/// <summary>
		/// Drives the apply command's can-execute, so applying is blocked while the cache is empty
		/// or forms a forbidden combination.
		/// </summary>
		public bool CanApplyDividerStates() {
			if (this.DividerClosedStatesCache.Count < 1) {
				return false;
			}
			return this.AreDividerStatesValid(this.DividerClosedStatesCache);
		}

		/// <summary>
		/// Packs the pending states into a bitmask sent as hex, marks a response as pending, then
		/// empties the cache so the next Update reloads live state.
		/// </summary>
		private void ApplyDividerStates() {
			this.StackResponsePending = true;

			int dividerStateValue = 0;

			CDividerStateChange dividerChange = new CDividerStateChange() { DividerGpioOverride = this.IsGPIOOveride, RoomID = (ushort)this.Room.ID };
			// Walking from the last divider down makes divider B the lowest bit. Example: [true,
			// false, true] gives 1, then 2, then 5, sent as "05".
			for (int i = this.DividerClosedStatesCache.Count() - 1; i >= 0 ; i--) {
				dividerStateValue = (dividerStateValue * 2) + (this.DividerClosedStatesCache[i] ? 1 : 0);
			}
			// The X2 format pads to at least two hex digits, and longer values keep all their
			// digits.
			dividerChange.DividerState = dividerStateValue.ToString("X2");

			UIServices.SetBusyState();
			this.CommMgr.SendCommand(dividerChange);

			this.DividerClosedStatesCache.Clear();
		}

		private RelayCommand _startGPIOOveride;
		/// <summary>
		/// Lazily creates and reuses a single command instance for the binding.
		/// </summary>
		public ICommand StartGPIOOveride {
			get {
				if (this._startGPIOOveride == null) {
					this._startGPIOOveride = new RelayCommand(param => this.StartGPIOOverideCommandHandler());
				}
				return this._startGPIOOveride;
			}
		}

		/// <summary>
		/// Sends an override-on request for this room without a divider state, then refreshes while
		/// keeping pending edits.
		/// </summary>
		public void StartGPIOOverideCommandHandler() {
			CDividerStateChange stopGPIOOverideChange = new CDividerStateChange() {
				DividerGpioOverride = true,
				RoomID = (ushort)this.Room.ID
			};
			this.CommMgr.SendCommand(stopGPIOOverideChange);
			this.Update(false);
		}

		private RelayCommand _stopGPIOOveride;
		public ICommand StopGPIOOveride {
			get {
				if (this._stopGPIOOveride == null) {
					this._stopGPIOOveride = new RelayCommand(param => this.StopGPIOOverideCommandHandler());
				}
				return this._stopGPIOOveride;
			}
		}

		/// <summary>
		/// Sends an override-off request with an empty divider state; it does not refresh here, so
		/// the view changes on the next Update, such as one run by the GPIO override event.
		/// </summary>
		public void StopGPIOOverideCommandHandler() {
			CDividerStateChange stopGPIOOverideChange = new CDividerStateChange() {
				DividerGpioOverride = false,
				RoomID = (ushort)this.Room.ID,
				DividerState = String.Empty
			};
			this.CommMgr.SendCommand(stopGPIOOverideChange);
		}

		private RelayCommand _ApplyDividerStatesCommand;
		public ICommand ApplyDividerStatesCommand {
			get {
				if (this._ApplyDividerStatesCommand == null) {
					// The can-execute delegate makes the command follow CanApplyDividerStates, so
					// it is re-evaluated as the cache changes.
					this._ApplyDividerStatesCommand = new RelayCommand(param => this.ExecuteApplyDividerStatesCommand(param), param => this.CanApplyDividerStatesCommand(param));
				}
				return this._ApplyDividerStatesCommand;
			}
		}

		private void ExecuteApplyDividerStatesCommand(object obj) {
			this.ApplyDividerStates();
		}

		private bool CanApplyDividerStatesCommand(object obj) {
			return this.CanApplyDividerStates();
		}

		private RelayCommand _DividerBCommand;
		public ICommand DividerBCommand {
			get {
				if (this._DividerBCommand == null) {
					this._DividerBCommand = new RelayCommand(param => this.DividerBCommandHandler(param));
				}

				return this._DividerBCommand;
			}
		}

		/// <summary>
		/// Divider letters map to 1-based numbers: B is 1 and each following letter adds one, up to
		/// H as 7.
		/// </summary>
		private void DividerBCommandHandler(object info) {
			this.ChangeDividerState(1);
		}

		private RelayCommand _DividerCCommand;
		public ICommand DividerCCommand {
			get {
				if (this._DividerCCommand == null) {
					this._DividerCCommand = new RelayCommand(param => this.DividerCCommandHandler(param));
				}

				return this._DividerCCommand;
			}
		}

		private void DividerCCommandHandler(object info) {
			this.ChangeDividerState(2);
		}

		private RelayCommand _DividerDCommand;
		public ICommand DividerDCommand {
			get {
				if (this._DividerDCommand == null) {
					this._DividerDCommand = new RelayCommand(param => this.DividerDCommandHandler(param));
				}

				return this._DividerDCommand;
			}
		}

		private void DividerDCommandHandler(object info) {
			this.ChangeDividerState(3);
		}

		private RelayCommand _DividerECommand;
		public ICommand DividerECommand {
			get {
				if (this._DividerECommand == null) {
					this._DividerECommand = new RelayCommand(param => this.DividerECommandHandler(param));
				}
				return this._DividerECommand;
			}
		}

		private void DividerECommandHandler(object info) {
			this.ChangeDividerState(4);
		}

		private RelayCommand _DividerFCommand;
		public ICommand DividerFCommand {
			get {
				if (this._DividerFCommand == null) {
					this._DividerFCommand = new RelayCommand(param => this.DividerFCommandHandler(param));
				}
				return this._DividerFCommand;
			}
		}

		private void DividerFCommandHandler(object info) {
			this.ChangeDividerState(5);
		}

		private RelayCommand _DividerGCommand;
		public ICommand DividerGCommand {
			get {
				if (this._DividerGCommand == null) {
					this._DividerGCommand = new RelayCommand(param => this.DividerGCommandHandler(param));
				}
				return this._DividerGCommand;
			}
		}

		private void DividerGCommandHandler(object info) {
			this.ChangeDividerState(6);
		}

		private RelayCommand _DividerHCommand;
		public ICommand DividerHCommand {
			get {
				if (this._DividerHCommand == null) {
					this._DividerHCommand = new RelayCommand(param => this.DividerHCommandHandler(param));
				}
				return this._DividerHCommand;
			}
		}

		private void DividerHCommandHandler(object info) {
			this.ChangeDividerState(7);
		}
	}
}
