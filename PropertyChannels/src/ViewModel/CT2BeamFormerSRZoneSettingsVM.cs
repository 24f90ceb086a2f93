/*
 * Builds the grid of sound-reinforcement zones against beams for one beamformer device. SRZones is
 * built lazily, once, from the room's CT2VoiceLift logical components whose PlinkDeviceID matches
 * this device's ModelID, ordered by ID. Rows is built lazily from the current beam shapes, with
 * one BeamRow per beam sharing that SRZones list. Rows is dropped and rebuilt on the next read
 * when DevSettingsVM raises its custom-beams event, or when RaiseNotification is called with
 * "Rows". The event subscription made in the constructor is removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Common;
using Common.Dialogs;
using RmrProtocol_V10;
using System.Windows.Input;
using PropertyChannels.Interfaces;
using System.Collections.ObjectModel;

namespace PropertyChannels.ViewModel
{
    public class CT2BeamFormerSRZoneSettingsVM : ViewModelSupport.ViewModelBase
    {
        private IList<SRZoneVM> srZones;
        private IList<BeamRow> rows;
        private ICommand setDefaultCommand;

        public CT2BeamFormerSRZoneSettingsVM(CT2BeamformerDevSettingsVM devSettingsVM)
        {
            DevSettingsVM = devSettingsVM;
            // This handler keeps this instance attached to DevSettingsVM until Dispose removes it.
            DevSettingsVM.IsCustomBeamsEventHandler += DevSettingsVM_IsCustomBeamsEventHandler;
        }

        /// <summary>
        /// srZones and rows are disposed only if they were built; nothing is built here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach(SRZoneVM srZone in srZones ?? Enumerable.Empty<SRZoneVM>())
            {
                srZone.Dispose();
            }
            foreach(BeamRow row in rows ?? Enumerable.Empty<BeamRow>())
            {
                row.Dispose();
            }
            DevSettingsVM.IsCustomBeamsEventHandler -= DevSettingsVM_IsCustomBeamsEventHandler;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clearing and nulling the list makes the next read of Rows rebuild it from the beam
        /// collection that now applies, standard or custom.
        /// </summary>
        private void DevSettingsVM_IsCustomBeamsEventHandler(object sender, EventArgs e)
        {
            if(rows != null)
            {
                rows.Clear();
            }
            rows = null;
            RaisePropertyChanged(nameof(Rows));
        }

        public CT2BeamformerDevSettingsVM DevSettingsVM { get; }

        /// <summary>
        /// Builds a new collection copy on each read. When IsCustomBeams is false it copies the
        /// standard beam shapes, otherwise the custom beam collection.
        /// </summary>
        public ObservableCollection<IBeamVM> BeamZoneShapes
        {
            get
            {
                if(!DevSettingsVM.IsCustomBeams)
                {
                    return new ObservableCollection<IBeamVM>(DevSettingsVM.BeamZoneShapeVMCollection);
                }
                return new ObservableCollection<IBeamVM>(DevSettingsVM.CustomBeamSettingsVM.BeamCollection);

            }
        }

        public IList<SRZoneVM> SRZones
        {
            get
            {
                if(srZones == null)
                {
                    // Resolves this device's logical component, then its PLink device properties.
                    // Their ModelID is the value the voice-lift components are matched on. Nothing
                    // in this class resets srZones, so the list stays as first built.
                    LogicalComponent l = DevSettingsVM.Room.GetLogicalComponent(DevSettingsVM.Reference.ID);
                    CCT2DeviceProps devProps = (CCT2DeviceProps)DevSettingsVM.Kernel.GetPLinkDevice(l.PlinkDeviceID);
                    srZones = DevSettingsVM.Room.GetAllLogicalComponents(
                             Common.Utahsystem.ELogicalComponentType.CT2VoiceLift)
                            .Where(x => x.PlinkDeviceID == devProps.ModelID)
                            .OrderBy(x => x.ID)
                            .Select(x => new SRZoneVM(DevSettingsVM, DevSettingsVM.Config.GetPropertyObject(x.ID) as CVoiceLift)).ToList();
                }
                return srZones;
            }
        }

        public IList<BeamRow> Rows
        {
            get
            {
                if(rows == null)
                {
                    rows = new List<BeamRow>();
                    // Each row takes the shape's own BeamNumber, not the loop index. For example,
                    // a shape with BeamNumber 5 at index 0 makes a row that reads Zones[4].
                    for(int i = 0; i < BeamZoneShapes.Count; i++)
                    {
                        BeamRow row = new BeamRow(BeamZoneShapes[i].BeamNumber, SRZones);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        /// <summary>
        /// Each flag follows the count of SR zones. For example, with two SR zones only zones 1 and
        /// 2 are allocated, and SRZone3 and SRZone4 return null.
        /// </summary>
        public bool IsSRZone1Allocated { get { return SRZones.Count > 0; } }
        public bool IsSRZone2Allocated { get { return SRZones.Count > 1; } }
        public bool IsSRZone3Allocated { get { return SRZones.Count > 2; } }
        public bool IsSRZone4Allocated { get { return SRZones.Count > 3; } }

        public SRZoneVM SRZone1 { get { if(IsSRZone1Allocated) { return SRZones[0]; } return null; } }
        public SRZoneVM SRZone2 { get { if(IsSRZone2Allocated) { return SRZones[1]; } return null; } }
        public SRZoneVM SRZone3 { get { if(IsSRZone3Allocated) { return SRZones[2]; } return null; } }
        public SRZoneVM SRZone4 { get { if(IsSRZone4Allocated) { return SRZones[3]; } return null; } }

        public bool IsRestoreDefaultAvailable
        {
            get
            {
                // Restoring defaults is offered in every edit mode except MacroRecord.
                // ExecuteSetDefaults does not check this itself.
                return !(DevSettingsVM.EditMode == EEditMode.MacroRecord);
            }
        }

        public ICommand SetDefaultCommand
        {
            get
            {
                if(this.setDefaultCommand == null)
                    this.setDefaultCommand = new Common.RelayCommand(param => this.ExecuteSetDefaults());
                return this.setDefaultCommand;
            }
        }

        private void ExecuteSetDefaults()
        {
            // The reset happens only if the user answers Yes.
            if(C1MessageBox.Show(Common.Properties.Resources.RestoreDefaultsMessage, Common.Properties.Resources.Warning, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                Reset();
            }
        }

        private void Reset()
        {
            // Each SR zone is set to the PreAEC route, and each of its beam zones to 0 attenuation
            // and enabled. The work runs in parallel through PLINQ. Every assignment goes through
            // the view-model setters, so in Runtime mode each zone change sends its own command.
            SRZones.AsParallel().ForAll(srZone =>
            {
                srZone.RouteTypeRB = SoundReinforcementVM.ENullRouteType.PreAEC;
                srZone.Zones.AsParallel().ForAll(x => { x.Attenuation = 0.0; x.Enable = true; });
            });
        }

        /// <summary>
        /// Any property name other than Rows is ignored.
        /// </summary>
        internal void RaiseNotification(string propertyName)
        {
            if(propertyName == nameof(Rows))
            {
                rows = null;
                RaisePropertyChanged(nameof(Rows));
            }
        }
    }
}
