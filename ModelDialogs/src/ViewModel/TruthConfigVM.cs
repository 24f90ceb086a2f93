/*
 * Wraps one TruthConfig model entry, pairing a camera controller with a camera preset, as a
 * selectable view item. Property changes of the model are re-raised under the same name, so bound
 * properties such as TruthConfigState refresh, and Dispose removes that subscription. The group
 * flags and HasBeamsProgrammed combine the controller, the preset header and other entries looked
 * up in the Config.
 */
using Common;
using ModelDialogs.Interfaces;
using System.ComponentModel;
using System.Linq;
using ViewModelSupport;

namespace ModelDialogs.ViewModel
{
    public class TruthConfigVM : ViewModelBase, IContent
    {
        public TruthConfigVM(Model.Config config, Model.TruthConfig truthConfig, ICameraController controller, CameraPresetVM cameraPresetVM)
        {
            this.Config = config;
            this.TruthConfig = truthConfig;

            this.TruthConfig.PropertyChanged += TruthConfig_PropertyChanged;
            this.CameraController = controller;
            this.CameraPresetVM = cameraPresetVM;
        }

        #region Props

        internal Model.Config Config { get; }

        internal Model.TruthConfig TruthConfig { get; }

        public RmrProtocol_V10.CLocationID CameraPresetLocationID
        {
            get => TruthConfig.CameraPresetLocationID;
        }

        public RmrProtocol_V10.CLocationID ControllerLocationID
        {
            get => TruthConfig.ControllerLocationID;
        }

        public ICameraController CameraController { get; }

        public CameraPresetVM CameraPresetVM { get; }

        public Common.Enumerations.ETruthConfigState TruthConfigState
        {
            // The model stores the state as a number, which is cast here to the enum;
            // HasBeamsProgrammed compares the raw value as a short.
            get => (Common.Enumerations.ETruthConfigState)this.TruthConfig.TruthConfigState;
        }

        public bool IsInputAGroup
        {
            get => CameraController.IsAGroup;
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;

                // Notifies on every assignment, even when the value is unchanged.
                base.RaisePropertyChanged("IsSelected");
            }
        }
        #endregion

        #region IContent

        /// <summary>
        /// The preset view model serves as the header, so Header and CameraPresetVM are the same
        /// object.
        /// </summary>
        public IHeader Header { get => this.CameraPresetVM; }
        public ICameraController Controller { get => this.CameraController; }
        public object Content { get => this; }

        #endregion

        #region Public API's

        public uint ModelID { get => this.TruthConfig.ModelID; }

        internal void SwitchModelID(uint newId)
        {
            this.TruthConfig.SwitchModelID(newId);
        }

        public bool IsOutputAGroup
        {
            get => this.Header.IsAGroup;
        }

        /// <summary>
        /// True only when both sides are groups; any true group is also a partial group, since
        /// IsPartialGroup needs just one side.
        /// </summary>
        public bool IsTrueGroup
        {
            get => this.IsInputAGroup && this.IsOutputAGroup;
        }

        public bool IsPartialGroup
        {
            get => this.IsInputAGroup || this.IsOutputAGroup;
        }

        /// <summary>
        /// For a grouped controller, looks up the entry for this header paired with each specific
        /// controller and returns true on the first one that exists and is not Ignore; a controller
        /// that is not a group always gives false. The result depends on other entries, so
        /// RaiseBeamsProgrammed must be called when those change.
        /// </summary>
        public bool HasBeamsProgrammed
        {
            get
            {
                if (this.IsInputAGroup)
                {
                    foreach (var controller in this.CameraController.SpecificControllers)
                    {
                        var truthConfig = Config.GetTruthConfigObj(Header.LocationID, controller.LocationID);
                        if (truthConfig != null && truthConfig.TruthConfigState != (short)Common.Enumerations.ETruthConfigState.Ignore)
                            return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region Private Methods

        private void TruthConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.RaisePropertyChanged(e.PropertyName);
        }
        /// <summary>
        /// Cycles Ignore to Off to On and back to Ignore, and any other value restarts at Ignore;
        /// the result is only returned, not applied to the model.
        /// </summary>
        internal Common.Enumerations.ETruthConfigState GetNextTruthConfigState()
        {
            switch (TruthConfigState)
            {
                case Common.Enumerations.ETruthConfigState.Ignore:
                    return Common.Enumerations.ETruthConfigState.Off;
                case Common.Enumerations.ETruthConfigState.Off:
                    return Common.Enumerations.ETruthConfigState.On;
                case Common.Enumerations.ETruthConfigState.On:
                    return Common.Enumerations.ETruthConfigState.Ignore;
                default:
                    return Common.Enumerations.ETruthConfigState.Ignore;
            }
        }

        /// <summary>
        /// Two entries intersect when the other entry's controller is one of this controller's
        /// specific controllers and this header intersects the other header's location.
        /// </summary>
        public bool IsIntersecting(IContent content)
        {
            return this.Controller.SpecificControllers.Any(x => x.LocationID == content.Controller.LocationID)
                   && this.Header.IsIntersecting(content.Header.LocationID);
        }

        internal void RaiseBeamsProgrammed()
        {
            base.RaisePropertyChanged("HasBeamsProgrammed");
        }

        protected override void Dispose(bool disposing)
        {
            this.TruthConfig.PropertyChanged -= TruthConfig_PropertyChanged;
            base.Dispose(disposing);
        }

        #endregion
    }
}
