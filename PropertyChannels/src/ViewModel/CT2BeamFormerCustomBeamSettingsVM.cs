/*
 * Backs an editor for custom microphone beams drawn as beam prints on a fixed 1200 by 1200 canvas.
 * It holds an observable collection of BeamPrintVM items and exposes relay commands to add,
 * delete, move, resize and reset them. Allocation changes go to the owning
 * CT2BeamformerDevSettingsVM, which holds the live microphone reference. The collection is rebuilt
 * either from the allocated and enabled custom-beam bit masks of the room object or from a
 * standard-pattern resource table, and RaiseNotificaton updates it in place. A snapshot of the
 * microphone, refreshed by a delayed one-shot timer, is compared with the live reference to decide
 * whether Reset is enabled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.CodeDom;
using System.Xml.Linq;
using System.ComponentModel;

using EBeamWidth = Common.Enumerations.EBeamWidth;
using PropertyChannels.Helpers;


using PropertyChannels.View;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
    public class CT2BeamFormerCustomBeamSettingsVM : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Half of BEAMPRINT_CANVAS_SIZE, so both conversion methods treat canvas point (600, 600)
        /// as the origin of the centered coordinate system.
        /// </summary>
        public const double BEAMPRINT_MIDDLE_CANVAS_POINT = 600;
        public const double BEAMPRINT_CANVAS_SIZE = 1200;
        /// <summary>
        /// Takes the first microphone snapshot right away, so CanExecuteResetBeamsCommand has
        /// something to compare from the start. Later refreshes go through ResetBMA360MicCopy and
        /// the timer.
        /// </summary>
        public CT2BeamFormerCustomBeamSettingsVM(CT2BeamformerDevSettingsVM devSettingsVM)
        {
            DevSettingsVM = devSettingsVM;
            DevSettingsVM.PropertyChanged += new PropertyChangedEventHandler(DevSettingsVM_PropertyChanged);
            // Sets a delay of 1.1 seconds (1 s plus 100 ms) between ResetBMA360MicCopy starting
            // the timer and the snapshot being retaken.
            _UpdateResetBMA360CopyTimer.Interval = new TimeSpan(0, 0, 0, 1, 100);
            _UpdateResetBMA360CopyTimer.Tick += _UpdateResetBMA360CopyTimer_Tick;
            BMA360MicCopy = DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.CCT2BeamFormingMicrophone;
        }

        /// <summary>
        /// The timer stops itself on each tick, so every Start yields one snapshot refresh.
        /// InvalidateRequerySuggested then makes WPF re-run every CanExecute, so the Reset button's
        /// state reflects the new snapshot.
        /// </summary>
        private void _UpdateResetBMA360CopyTimer_Tick(object sender, EventArgs e)
        {
            lock (_syncObject)
            {
                if (_UpdateResetBMA360CopyTimer != null)
                {
                    _UpdateResetBMA360CopyTimer.Stop();
                    BMA360MicCopy = DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.CCT2BeamFormingMicrophone;
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// Closes the beam-controls dialog if it is open, detaches from DevSettingsVM and disposes
        /// every beam print before the base dispose. Removing a freshly created delegate works
        /// because delegates compare equal when target and method match.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_PropertyDialog != null)
            {
                _PropertyDialog.Close();
                _PropertyDialog = null;
            }
            DevSettingsVM.PropertyChanged -= new PropertyChangedEventHandler(DevSettingsVM_PropertyChanged);
            foreach (var bfVM in this.BeamCollection)
            {
                bfVM.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Does not refresh the snapshot directly. It schedules the refresh for one timer interval
        /// later on the dispatcher.
        /// </summary>
        public void ResetBMA360MicCopy()
        {
            _UpdateResetBMA360CopyTimer.Start();
        }

        /// <summary>
        /// Compares the snapshot with DevSettingsVM.Reference using the snapshot type's Equals. A
        /// false result is what enables the Reset command.
        /// </summary>
        public bool AreMicChannelsEqual()
        {
            return this.BMA360MicCopy.Equals(this.DevSettingsVM.Reference);
        }
        public void RefreshProperty(string propertyName)
        {
            this.RaisePropertyChanged(propertyName);
        }
        private void DevSettingsVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region ICommands
        /// <summary>
        /// Each command is created on first access and cached. WPF re-evaluates the CanExecute
        /// lambda whenever requery is suggested.
        /// </summary>
        public ICommand MoveBeamAwayCommand
        {
            get
            {
                if (_MoveBeamAwayCommand == null)
                {
                    _MoveBeamAwayCommand = new global::Common.RelayCommand(
                        param => this.ExecuteMoveBeamAwayCommand(param),
                        param => this.CanExecuteMoveBeamAway()
                        );
                }
                return _MoveBeamAwayCommand;
            }
        }
        public ICommand MoveBeamTowardCommand
        {
            get
            {
                if (_MoveBeamTowardCommand == null)
                {
                    _MoveBeamTowardCommand = new global::Common.RelayCommand(
                        param => this.ExecuteMoveBeamTowardCommand(param),
                        param => this.CanExecuteMoveBeamToward()
                        );
                }
                return _MoveBeamTowardCommand;
            }
        }
        public ICommand IncreaseBeamWidthCommand
        {
            get
            {
                if (_IncreaseBeamWidthCommand == null)
                {
                    _IncreaseBeamWidthCommand = new global::Common.RelayCommand(
                        param => this.ExecuteIncreaseBeamWidthCommand(param),
                        param => this.CanExecuteIncreaseBeamWidth()
                        );
                }
                return _IncreaseBeamWidthCommand;
            }
        }
        public ICommand DecreaseBeamWidthCommand
        {
            get
            {
                if (_DecreaseBeamWidthCommand == null)
                {
                    _DecreaseBeamWidthCommand = new global::Common.RelayCommand(
                        param => this.ExecuteDecreaseBeamWidthCommand(param),
                        param => this.CanExecuteDecreaseBeamWidth()
                        );
                }
                return _DecreaseBeamWidthCommand;
            }
        }
        public ICommand ResetBeamsCommand
        {
            get
            {
                if (_ResetBeamsCommand == null)
                {
                    _ResetBeamsCommand = new global::Common.RelayCommand(
                        param => this.ExecuteResetBeamsCommand(param),
                        param => this.CanExecuteResetBeamsCommand()
                        );
                }
                return _ResetBeamsCommand;
            }
        }
        /// <summary>
        /// Always executable; ExecuteShowBeamControlsCommand itself refuses to open a second
        /// dialog.
        /// </summary>
        public ICommand ShowBeamControlsCommand
        {
            get
            {
                if (_ShowBeamControlsCommand == null)
                {
                    _ShowBeamControlsCommand = new global::Common.RelayCommand(
                        param => this.ExecuteShowBeamControlsCommand(param),
                        param => true
                        );
                }
                return _ShowBeamControlsCommand;
            }
        }

        public ICommand AddBeamCommand
        {
            get
            {
                if (_AddBeamCommand == null)
                {
                    _AddBeamCommand = new global::Common.RelayCommand(
                        param => this.ExecuteAddBeamCommand(param),
                        param => this.CanExecuteAddBeamPrint()
                        );
                }
                return _AddBeamCommand;
            }
        }

        public ICommand DeleteBeamCommand
        {
            get
            {
                if (_DeleteBeamCommand == null)
                {
                    _DeleteBeamCommand = new global::Common.RelayCommand(
                        param => this.ExecuteDeleteBeamCommand(param),
                        param => this.CanExecuteDeleteBeam()
                        );
                }
                return _DeleteBeamCommand;
            }
        }



        public ICommand VisibleChangedCommand
        {
            get
            {
                if (_VisibleChangedCommand == null)
                {
                    _VisibleChangedCommand = new global::Common.RelayCommand(
                        param => this.ExecuteVisibleChangedCommand(param),
                        param => this.CanExecuteVisibleChangedCommand()
                        );
                }
                return _VisibleChangedCommand;
            }
        }

        /// <summary>
        /// Re-raises both grid-size notifications without changing the values, so bindings read
        /// them again after the view's visibility changes.
        /// </summary>
        void ExecuteVisibleChangedCommand(object param)
        {
            RaisePropertyChanged("MainGridWidth");
            RaisePropertyChanged("MainGridHeight");
        }

        bool CanExecuteVisibleChangedCommand()
        {
            return true;
        }




        #endregion ICommands

        /// <summary>
        /// The setter stores a new object built from value rather than value itself, so the
        /// snapshot is a separate instance from the live reference. No change notification is
        /// raised.
        /// </summary>
        public RmrProtocol_V10.CCT2BeamFormingMicrophone BMA360MicCopy
        {
            get
            {
                return _BMA360MicCopy;
            }
            set
            {
                _BMA360MicCopy = new RmrProtocol_V10.CCT2BeamFormingMicrophone(value);
            }
        }
        public CT2BeamformerDevSettingsVM DevSettingsVM
        {
            get;
        }
        public CustomBeamModeUC View { get; set; }
        /// <summary>
        /// Fixed sizes that match BEAMPRINT_CANVAS_SIZE.
        /// </summary>
        public double CanvasWidth { get { return 1200; } }
        public double CanvasHeight { get { return 1200; } }
        /// <summary>
        /// Created lazily on first read, so callers never see null. Replacing the collection
        /// through the setter raises a change notification, but adding or removing items relies on
        /// the collection's own events.
        /// </summary>
        public ObservableCollection<BeamPrintVM> BeamCollection
        {
            get
            {
                if (_beamPrintCollection == null)
                {
                    _beamPrintCollection = new ObservableCollection<BeamPrintVM>();
                }
                return _beamPrintCollection;
            }
            set
            {
                _beamPrintCollection = value;
                RaisePropertyChanged("BeamCollection");
            }
        }

        /// <summary>
        /// Setting the zoom rescales every beam's popup inversely, so the popup keeps a steady
        /// on-screen size. At the default 3.6, ScaleX becomes 2.2/3.6 ≈ 0.611 and ScaleY ≈ -0.611,
        /// with the negative sign flipping the popup vertically. The top margin becomes -30/3.6 ≈
        /// -8.33. The beams are updated in parallel, in no set order.
        /// </summary>
        public double ZAPContentScale
        {
            get
            {
                return _ZAPContentScale;
            }
            set
            {
                _ZAPContentScale = value;
                RaisePropertyChanged("ZAPContentScale");
                this.BeamCollection.AsParallel().ForAll(bp =>
                {
                    bp.PopupXYScaleX = 2.2 / value;
                    bp.PopupXYScaleY = -2.2 / value;
                    var distanceInPixels = -30 / value;
                    bp.PopupXYScaleMarginBelowCursor = new System.Windows.Thickness(0, distanceInPixels, 0, 0);
                });
            }
        }

        /// <summary>
        /// Pushes the new display mode to each beam print synchronously on the UI dispatcher, so
        /// bound beam visuals change on the UI thread.
        /// </summary>
        public bool IsDisplayAsContourLines
        {
            get
            {
                return _isDisplayAsContourLines;
            }
            set
            {
                _isDisplayAsContourLines = value;
                RaisePropertyChanged("IsDisplayAsContourLines");
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    foreach (BeamPrintVM beamPrint in this.BeamCollection)
                    {
                        beamPrint.IsDisplayAsContourLines = value;
                    }
                }));
            }
        }

        public double MainGridWidth
        {
            get
            {
                return _MainGridWidth;
            }
            set
            {
                _MainGridWidth = value;
                RaisePropertyChanged("MainGridWidth");
            }
        }
        public double MainGridHeight
        {
            get
            {
                return _MainGridHeight;
            }
            set
            {
                _MainGridHeight = value;
                RaisePropertyChanged("MainGridHeight");
            }
        }

        /// <summary>
        /// Passes straight through to DevSettingsVM and raises no notification of its own.
        /// </summary>
        public bool IsCustomBeams
        {
            get
            {
                return DevSettingsVM.IsCustomBeams;
            }
            set
            {
                DevSettingsVM.IsCustomBeams = value;
            }
        }

        #region ICommand Implementations
        /// <summary>
        /// Picks the lowest zone ID not used by any beam print. For example, existing IDs {0, 1, 3}
        /// give 2. The ID is then marked custom through DevSettingsVM.
        /// </summary>
        private void ExecuteAddBeamCommand(object param)
        {
            var toBeAddedBeamId = 0;
            while (this.BeamCollection.Any(bp => bp.BFZone.ID == toBeAddedBeamId))
            {
                toBeAddedBeamId++;
            }
            DevSettingsVM.SetBeamAsCustom(toBeAddedBeamId, true);
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                // Beam prints carry BeamNumber = zone ID + 1, hence the subtraction. If a matching
                // print exists, it is reset to the origin, and TalkerHeight is assigned to itself
                // so its setter runs again. If none exists, nothing more happens here.
                BeamPrintVM beamPrint = this.BeamCollection.FirstOrDefault(x => (x.BeamNumber - 1) == toBeAddedBeamId);
                if (beamPrint != null)
                {
                    beamPrint._allowRedraw = true;
                    beamPrint._isInitialized = true;
                    beamPrint.X = 0;
                    beamPrint.Y = 0;
                    beamPrint.TalkerHeight = beamPrint.TalkerHeight;
                }

            }));
        }

        /// <summary>
        /// Adding stays possible while there are fewer beam prints than BFZones on the room object.
        /// </summary>
        private bool CanExecuteAddBeamPrint()
        {
            return (this.BeamCollection.Count < (this.DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.IHaveRBFZones).BFZones.Count);
        }

        /// <summary>
        /// With a selection, each selected beam is unallocated with the third argument set to true,
        /// and NotifyCustomAllocatedBeams is called once after the loop. Without a selection, the
        /// beam with the highest zone ID is unallocated instead.
        /// </summary>
        private void ExecuteDeleteBeamCommand(object param)
        {
            if (this.BeamCollection.Any(bp => bp.IsSelected))
            {
                foreach (var bp in this.BeamCollection.Where(bp => bp.IsSelected))
                {
                    DevSettingsVM.SetBeamAsCustom((int)bp.BFZone.ID, false, true);
                }
                DevSettingsVM.NotifyCustomAllocatedBeams();
            }
            else
            {
                var myLastBeam = this.BeamCollection.OrderBy(x => x.BFZone.ID).LastOrDefault().BFZone.ID;
                DevSettingsVM.SetBeamAsCustom((int)myLastBeam, false);
            }
        }

        /// <summary>
        /// Deleting requires at least one selected beam print.
        /// </summary>
        private bool CanExecuteDeleteBeam()
        {
            if (this.BeamCollection.Count > 0)
            {
                return this.BeamCollection.Any(b => b.IsSelected);
            }
            return false;
        }


        /// <summary>
        /// Moves each selected beam up to 5 px toward the canvas center, stopping 5 px short of it.
        /// Distance 12 gives 12-5 = 7, which is capped to 5, so the beam moves 5 px. Distance 8
        /// gives 3, so the beam moves 3 px and ends 5 px away. Distance 5 or less gives no move.
        /// </summary>
        private void ExecuteMoveBeamTowardCommand(object param)
        {
            this.BeamCollection.AsParallel().ForAll(bp =>
            {
                if (bp.IsSelected)
                {
                    // XPixels/YPixels are centered coordinates (Y up), so they are converted to
                    // canvas coordinates (Y down) before the geometry helpers are used.
                    Point bpActualCenterPoint = ConvertToNormalCanvasPoint(new Point(bp.XPixels, bp.YPixels));
                    Point finalCenterPoint = new Point(BEAMPRINT_MIDDLE_CANVAS_POINT, BEAMPRINT_MIDDLE_CANVAS_POINT);

                    var pixelDist = Helpers.Common.GetDistanceBetweenTwoPoints(bpActualCenterPoint, finalCenterPoint) - 5;
                    if (pixelDist > 5)
                    {
                        pixelDist = 5;
                    }
                    if (pixelDist > 0)
                    {
                        var newPointAfterMove = Helpers.Common.MovePointTowards(bpActualCenterPoint, finalCenterPoint, pixelDist);
                        var newPoint00CenterAfterMove = ConvertTo00CenterCanvasPoint(newPointAfterMove);
                        // After converting back to centered pixels, dividing by 10 turns pixels
                        // into X/Y units, rounded to two decimals. For example, centered (53, -21)
                        // becomes X = 5.3, Y = -2.1.
                        bp.X = Math.Round((newPoint00CenterAfterMove.X / 10), 2);
                        bp.Y = Math.Round((newPoint00CenterAfterMove.Y / 10), 2);
                    }
                }
            });
        }

        private bool CanExecuteMoveBeamToward()
        {
            List<BeamPrintVM> list = this.BeamCollection.Where(x => x.IsSelected).ToList();
            if (list == null)
            {
                return false;
            }
            // Enabled when any selected beam is away from the origin (X or Y not zero).
            if (list.Any(b => b.X != 0 || b.Y != 0))
            {
                return true;
            }
            return false;
        }

        private void ExecuteMoveBeamAwayCommand(object param)
        {
            this.BeamCollection.AsParallel().ForAll(bp =>
            {
                if (bp.IsSelected)
                {
                    Point bpActualCenterPoint = ConvertToNormalCanvasPoint(new Point(bp.XPixels, bp.YPixels));
                    Point finalCenterPoint = new Point(BEAMPRINT_MIDDLE_CANVAS_POINT, BEAMPRINT_MIDDLE_CANVAS_POINT);
                    // A negative distance moves the point away from the center, always by 5 px,
                    // with no outer limit applied here.
                    var newPointAfterMove = Helpers.Common.MovePointTowards(bpActualCenterPoint, finalCenterPoint, -5);
                    var newPoint00CenterAfterMove = ConvertTo00CenterCanvasPoint(newPointAfterMove);
                    bp.X = Math.Round((newPoint00CenterAfterMove.X / 10), 2);
                    bp.Y = Math.Round((newPoint00CenterAfterMove.Y / 10), 2);
                }
            });
        }

        private bool CanExecuteMoveBeamAway()
        {
            List<BeamPrintVM> list = this.BeamCollection.Where(x => x.IsSelected).ToList();
            if (list == null)
            {
                return false;
            }
            if (list.Any(b => b.X != 0 || b.Y != 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Widens each selected beam one step: 35° to 45°, or 45° to 55°. Beams already at 55° stay
        /// unchanged.
        /// </summary>
        private void ExecuteIncreaseBeamWidthCommand(object param)
        {
            this.BeamCollection.AsParallel().ForAll(bp =>
            {
                if (bp.IsSelected)
                {
                    if (bp.BeamWidth == EBeamWidth.Beam35Deg)
                    {
                        bp.BeamWidth = EBeamWidth.Beam45Deg;
                    }
                    else if (bp.BeamWidth == EBeamWidth.Beam45Deg)
                    {
                        bp.BeamWidth = EBeamWidth.Beam55Deg;
                    }
                }
            });
        }

        /// <summary>
        /// Enabled when at least one beam is selected and not all selected beams are already at
        /// 55°.
        /// </summary>
        private bool CanExecuteIncreaseBeamWidth()
        {
            var listDeg = this.BeamCollection.Where(x => x.IsSelected).ToList();
            if (listDeg == null || listDeg.Count == 0)
            {
                return false;
            }

            if (listDeg.All(x => x.BeamWidth == EBeamWidth.Beam55Deg))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Narrows each selected beam one step: 55° to 45°, or 45° to 35°. Beams already at 35°
        /// stay unchanged.
        /// </summary>
        private void ExecuteDecreaseBeamWidthCommand(object param)
        {
            this.BeamCollection.AsParallel().ForAll(bp =>
            {
                if (bp.IsSelected)
                {
                    if (bp.BeamWidth == EBeamWidth.Beam55Deg)
                    {
                        bp.BeamWidth = EBeamWidth.Beam45Deg;
                    }
                    else if (bp.BeamWidth == EBeamWidth.Beam45Deg)
                    {
                        bp.BeamWidth = EBeamWidth.Beam35Deg;
                    }
                }
            });
        }

        /// <summary>
        /// Enabled when at least one beam is selected and not all selected beams are already at
        /// 35°.
        /// </summary>
        private bool CanExecuteDecreaseBeamWidth()
        {
            var listDeg = this.BeamCollection.Where(x => x.IsSelected).ToList();
            if (listDeg == null || listDeg.Count == 0)
            {
                return false;
            }

            if (listDeg.All(x => x.BeamWidth == EBeamWidth.Beam35Deg))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// After DevSettingsVM resets the custom beams, the snapshot refresh is scheduled. About
        /// 1.1 s later the snapshot matches the reference again and Reset becomes disabled.
        /// </summary>
        private void ExecuteResetBeamsCommand(object param)
        {
            DevSettingsVM.ResetCustomBeam();
            ResetBMA360MicCopy();
        }

        private bool CanExecuteResetBeamsCommand()
        {
            return false == AreMicChannelsEqual();
        }

        /// <summary>
        /// Only one dialog is open at a time. The Owner is taken from the command parameter and is
        /// null when the parameter is not a Window. Topmost keeps the dialog above the editor.
        /// </summary>
        private void ExecuteShowBeamControlsCommand(object param)
        {
            if (_PropertyDialog != null)
            {
                return;
            }

            var controlsVM = new BeamControlsVM(this);
            var pp = new PropertyChannels.View.BeamControlsUC()
            {
                DataContext = controlsVM
            };
            _PropertyDialog = new PropertyChannels.View.PropertyDialog();
            _PropertyDialog.Title = CommonResources.Properties.Resources.BeamControls;
            _PropertyDialog.Topmost = true;
            _PropertyDialog.Closed += _PropertyDialog_Closed;
            _PropertyDialog.Content = pp;
            _PropertyDialog.Owner = param as System.Windows.Window;
            _PropertyDialog.Show();
        }

        /// <summary>
        /// Clearing the field lets ExecuteShowBeamControlsCommand open a new dialog after the user
        /// closes this one.
        /// </summary>
        private void _PropertyDialog_Closed(object sender, EventArgs e)
        {
            _PropertyDialog = null;
        }
        #endregion ICommand Implementations

        /// <summary>
        /// Converts from centered coordinates (origin at canvas middle, Y up) to canvas coordinates
        /// (origin top left, Y down). For example, (100, 50) becomes (700, 550).
        /// </summary>
        internal Point ConvertToNormalCanvasPoint(Point Center00Point)
        {
            var X = Center00Point.X + BEAMPRINT_MIDDLE_CANVAS_POINT;
            var Y = BEAMPRINT_MIDDLE_CANVAS_POINT - Center00Point.Y;
            return new Point(X, Y);
        }

        /// <summary>
        /// Inverse of ConvertToNormalCanvasPoint. For example, (700, 550) becomes (100, 50).
        /// </summary>
        internal Point ConvertTo00CenterCanvasPoint(Point normalPoint)
        {
            var X = normalPoint.X - BEAMPRINT_MIDDLE_CANVAS_POINT;
            var Y = BEAMPRINT_MIDDLE_CANVAS_POINT - normalPoint.Y;
            return new Point(X, Y);
        }

        /// <summary>
        /// Acts only on "AllocatedCustomBeams" when the sender is the beam-forming microphone. In
        /// custom mode it syncs the collection bit by bit against the allocated mask. Otherwise it
        /// disposes and clears every beam print. In both cases it then notifies the advanced and
        /// zone settings.
        /// </summary>
        internal void RaiseNotificaton(object sender = null, string propertyName = "")
        {
            if (propertyName == "AllocatedCustomBeams")
            {
                if (sender is RmrProtocol_V10.CCT2BeamFormingMicrophone myMic)
                {
                    if (myMic.CustomBeam)
                    {
                        var bfZones = myMic.BFZones.ToList();
                        // A BitArray built from one int has 32 bits, with bit i being 2^i. Bit i
                        // is paired with the zone at index i of BFZones, and the loop looks at no
                        // more than the first 12.
                        System.Collections.BitArray bits = new System.Collections.BitArray(new int[] { (int)myMic.AllocatedCustomBeams });
                        System.Collections.BitArray enabledbits = new System.Collections.BitArray(new int[] { (int)myMic.EnabledCustomBeams });

                        for (int i = 0; (i < bits.Length) && (i < 12); i++)
                        {
                            var cbvm = this.BeamCollection.FirstOrDefault(x => x.BFZone.ID == bfZones[i].ID);

                            // Worked example: an allocated mask of 5 (binary 101) keeps or creates
                            // prints for zones 0 and 2, and removes an existing print for zone 1.
                            if (bits[i])
                            {
                                if (cbvm == null)
                                {
                                    cbvm = new BeamPrintVM(this.DevSettingsVM, bfZones[i], (int)bfZones[i].ID + 1, false, 0, 0, this.IsDisplayAsContourLines);
                                    this.BeamCollection.Add(cbvm);
                                }
                                // This path only turns beams on. A cleared enabled bit leaves an
                                // already enabled print enabled.
                                if (enabledbits[i])
                                {
                                    if (cbvm.Enabled == false)
                                    {
                                        cbvm.Enabled = true;
                                    }
                                }
                            }
                            else if (cbvm != null)
                            {
                                // The print is removed from the collection here without being
                                // disposed.
                                this.BeamCollection.Remove(cbvm);
                            }
                        }
                    }
                    else
                    {
                        foreach (var bp in this.BeamCollection)
                        {
                            bp.Dispose();
                        }
                        this.BeamCollection.Clear();
                    }
                    var devSettingsVM = DevSettingsVM;
                    if (devSettingsVM != null)
                    {
                        devSettingsVM.AdvancedSettings.RaiseNotificaton("BeamZoneShapes");
                    }
                    var devSettingsVM1 = DevSettingsVM;
                    if (devSettingsVM1 != null)
                    {
                        devSettingsVM1.SRZoneSettings.RaiseNotification("Rows");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the collection from scratch, disposing the old prints first. Unlike
        /// RaiseNotificaton, each print's Enabled is set directly from its enabled bit, so it can
        /// also be false. Each print is created and added on the UI dispatcher.
        /// </summary>
        internal void GenerateBeamPrintFromAllocatedCustomBeams()
        {
            foreach (var bp in this.BeamCollection)
            {
                bp.Dispose();
            }
            this.BeamCollection.Clear();
            var AllocatedCustomBeams = (this.DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.CCT2BeamFormingMicrophone).AllocatedCustomBeams;
            var EnabledCustomBeams = (this.DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.CCT2BeamFormingMicrophone).EnabledCustomBeams;
            var bfZones = (this.DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.IHaveRBFZones).BFZones.ToList();
            System.Collections.BitArray bits = new System.Collections.BitArray(new int[] { (int)AllocatedCustomBeams });
            System.Collections.BitArray enabledbits = new System.Collections.BitArray(new int[] { (int)EnabledCustomBeams });
            for (int i = 0; (i < bits.Length) || (i < 12); i++)
            {
                if (bits[i])
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        var beamPrint = new BeamPrintVM(this.DevSettingsVM, bfZones[i], (int)bfZones[i].ID + 1, false, 0, 0, this.IsDisplayAsContourLines);
                        beamPrint.Enabled = enabledbits[i];
                        this.BeamCollection.Add(beamPrint);
                    }));
                }
            }
        }

        /// <summary>
        /// Records the allocation value first so the final notification fires only on a real
        /// change. It then clears the collection and reads the combination table stored under
        /// allResources[2]. If that key is missing, the collection stays empty and nothing is
        /// notified.
        /// </summary>
        internal void GenerateBeamPrintFromStandardPattern(int bmaReference, Dictionary<string, Dictionary<string, List<string>>> _allGeneratedResources, string[] allResources)
        {
            var lastAllocatedBeamValue = this.DevSettingsVM.GetAllocatedBeamsValue();
            foreach (var bp in this.BeamCollection)
            {
                bp.Dispose();
            }
            this.BeamCollection.Clear();
            if (_allGeneratedResources.TryGetValue(allResources[2], out Dictionary<string, List<string>> combination))
            {
                foreach (var beamInfo in combination)
                {
                    // An entry applies only when its first field equals bmaReference as a string.
                    // Its last field selects allocate ("1") or unallocate ("0"). Entries for other
                    // references, or with any other last field, are ignored.
                    if (beamInfo.Value[0].Equals(bmaReference.ToString()) && beamInfo.Value.Last().Equals("1"))
                    {
                        // Field 1 is the one-based beam number, so beamNumb - 1 is the zone index
                        // used in the calls below.
                        int beamNumb = int.Parse(beamInfo.Value[1]);
                        // The en-US culture makes parsing expect a dot as the decimal separator
                        // whatever the system locale is.
                        var paramAzimuth = double.Parse(beamInfo.Value[12], new System.Globalization.CultureInfo("en-US"));
                        var paramElevation = double.Parse(beamInfo.Value[13], new System.Globalization.CultureInfo("en-US"));
                        var paramBW = double.Parse(beamInfo.Value[14], new System.Globalization.CultureInfo("en-US"));

                        // Talker height and beam width are written to DevSettingsVM before the
                        // print is created.
                        DevSettingsVM.SetBeamPrintTalkerHeight(beamNumb - 1, 4);
                        DevSettingsVM.SetBeamPrintBeamWidth(beamNumb - 1, (int)GetBeamWidthEnumFromDeg(paramBW));
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            // Unlike the other constructors in this class, this call passes true
                            // and the parsed azimuth and elevation in place of false, 0, 0.
                            var beamPrint = new BeamPrintVM(this.DevSettingsVM, (this.DevSettingsVM.Reference?.GetRoomRObject() as RmrProtocol_V10.IHaveRBFZones).BFZones[beamNumb - 1], beamNumb, true, paramAzimuth, paramElevation, this.IsDisplayAsContourLines);
                            this.BeamCollection.Add(beamPrint);
                        }));
                        
                        // The third argument is true here as in the deletion loop, and the single
                        // NotifyCustomAllocatedBeams after the loop follows the same pattern as
                        // ExecuteDeleteBeamCommand.
                        DevSettingsVM.SetBeamAsCustom(beamNumb - 1, true, true);
                    }
                    else if (beamInfo.Value[0].Equals(bmaReference.ToString()) && beamInfo.Value.Last().Equals("0"))
                    {
                        int beamNumb = int.Parse(beamInfo.Value[1]);
                        DevSettingsVM.SetBeamAsCustom(beamNumb - 1, false, true);
                    }
                }
                if (lastAllocatedBeamValue != this.DevSettingsVM.GetAllocatedBeamsValue())
                {
                    DevSettingsVM.NotifyCustomAllocatedBeams();
                }
            }
        }

        /// <summary>
        /// The selection is copied to a list first, so the loop runs over a fixed set. Each beam is
        /// unallocated by its zone ID, with the third argument left out and no
        /// NotifyCustomAllocatedBeams call afterwards.
        /// </summary>
        internal void DeleteBeamSelected()
        {
            var selectedBeams = this.BeamCollection.Where(bp => bp.IsSelected).ToList();
            foreach (var beam in selectedBeams)
            {
                var row = this.BeamCollection.Where(x => x.BeamNumber == beam.BeamNumber).FirstOrDefault();
                var beamNumb = row.BFZone.ID;
                DevSettingsVM.SetBeamAsCustom((int)beamNumb, false);
            }
        }

        /// <summary>
        /// Matches exact degree values only. For example, 45.0 maps to Beam45Deg, while 40 or any
        /// other unlisted value falls back to Beam35Deg.
        /// </summary>
        internal EBeamWidth GetBeamWidthEnumFromDeg(double paranBW)
        {
            switch (paranBW)
            {
                case 35:
                    {
                        return EBeamWidth.Beam35Deg;
                    }
                case 45:
                    {
                        return EBeamWidth.Beam45Deg;
                    }
                case 55:
                    {
                        return EBeamWidth.Beam55Deg;
                    }
                default:
                    {
                        return EBeamWidth.Beam35Deg;
                    }
            }
        }

        /// <summary>
        /// Leaves exactly one beam selected: all are cleared first, then the matching beam is
        /// forced to selected.
        /// </summary>
        internal void DeselectAllAndSelectSingleBeamPrint(int beamNumber)
        {
            DeselectAllBeamPrint();
            PressedOnBeamPrint(beamNumber, true, true);
        }

        internal void DeselectAllBeamPrint()
        {
            this.BeamCollection.AsParallel().ForAll(x => x.IsSelected = false);
        }

        /// <summary>
        /// When forceValue is true the selection is set to value; otherwise it toggles. An unknown
        /// beam number does nothing.
        /// </summary>
        internal void PressedOnBeamPrint(int beamNumber, bool forceValue, bool value)
        {
            var bp = this.BeamCollection.FirstOrDefault(x => x.BeamNumber == beamNumber);
            if (bp != null)
            {
                bp.IsSelected = forceValue ? value : !bp.IsSelected;
            }
        }

        /// <summary>
        /// Rubber-band selection only adds to the selection and never deselects. The rectangle is
        /// in canvas coordinates, so each centered beam position is converted before the
        /// containment test.
        /// </summary>
        internal void SelectBeamPrintByBound(Rect selectedArea)
        {
            this.BeamCollection.AsParallel().ForAll(x =>
            {
                var bpCenterPoint = new Point(x.XPixels, x.YPixels);
                if (selectedArea.Contains(this.ConvertToNormalCanvasPoint(bpCenterPoint)))
                {
                    x.IsSelected = true;
                }
            });
        }

        /// <summary>
        /// Each beam print is told about the new unit, then the rulers are redrawn if a view is
        /// attached.
        /// </summary>
        internal void MeasurementUnitUpdated(RmrProtocol_V10.EMeasurementUnits newValue)
        {
            this.BeamCollection.AsParallel().ForAll(x =>
            {
                x.RaiseMeasurementUnitUpdated(newValue);
            });
            if (this.View != null)
            {
                this.View.RerenderRulers();
            }
        }
        #region private variables
        private System.Collections.ObjectModel.ObservableCollection<BeamPrintVM> _beamPrintCollection;
        private ICommand _MoveBeamTowardCommand;
        private ICommand _MoveBeamAwayCommand;
        private ICommand _AddBeamCommand;
        private ICommand _DeleteBeamCommand;
        private bool _isDisplayAsContourLines;
        private PropertyDialog _PropertyDialog;
        private ICommand _IncreaseBeamWidthCommand;
        private ICommand _DecreaseBeamWidthCommand;
        private ICommand _ResetBeamsCommand;
        private ICommand _ShowBeamControlsCommand;
        private ICommand _VisibleChangedCommand;
        /// <summary>
        /// Starting grid size and zoom used until the view or the zoom setter changes them.
        /// </summary>
        private double _MainGridWidth = 600;
        private double _MainGridHeight = 500;
        private double _ZAPContentScale = 3.6;


        private RmrProtocol_V10.CCT2BeamFormingMicrophone _BMA360MicCopy;
        /// <summary>
        /// Created on the application's dispatcher at Background priority, so Tick runs on the UI
        /// thread. Application.Current must exist when this view model is constructed.
        /// </summary>
        private DispatcherTimer _UpdateResetBMA360CopyTimer = new DispatcherTimer(DispatcherPriority.Background, Application.Current.Dispatcher);
        /// <summary>
        /// Lock taken around the timer tick's snapshot refresh.
        /// </summary>
        private readonly object _syncObject = new object();

        #endregion private variables
    }
}
