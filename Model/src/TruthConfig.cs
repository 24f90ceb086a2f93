using Common;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// Model class for a truth configuration, linking a camera preset location to a controller location.
    /// </summary>
    public class TruthConfig : ModelNotifyChanged
    {
        /// <summary>
        /// truthConfigState
        /// </summary>
        private short truthConfigState;

        /// <summary>
        /// Initializes a new instance of the TruthConfig class
        /// </summary>
        /// <param name="modelID">The model Id</param>
        /// <param name="truthConfigState">Truth configuration</param>
        /// <param name="cameraConfigID">The camera id</param>
        /// <param name="controllerID">The controller id</param>
        public TruthConfig(uint modelID, short truthConfigState, CLocationID cameraConfigID, CLocationID controllerID)
        {
            ModelID = modelID;
            TruthConfigState = truthConfigState;
            CameraPresetLocationID = cameraConfigID;
            ControllerLocationID = controllerID;
        }

        /// <summary>
        /// Initializes a new instance of the TruthConfig class
        /// </summary>
        /// <param name="modelID">The model Id</param>
        /// <param name="truthConfig">Truth configuration</param>
        public TruthConfig(uint modelID, CTruthConfig truthConfig)
            : this(modelID, truthConfig.TruthConfigState, truthConfig.CameraPresetLocationID, truthConfig.ControllerLocationID)
        {
        }

        /// <summary>
        /// Gets model ID
        /// </summary>
        public uint ModelID { get; private set; }

        /// <summary>
        /// Gets or sets Truth configuration state
        /// </summary>
        public short TruthConfigState
        {
            get
            {
                return this.truthConfigState;
            }

            set
            {
                this.truthConfigState = value;
                this.RaisePropertyChanged("TruthConfigState");
            }
        }

        /// <summary>
        /// Gets camera config ID
        /// </summary>
        public CLocationID CameraPresetLocationID { get; }

        /// <summary>
        /// Gets controller location ID
        /// </summary>
        public CLocationID ControllerLocationID { get; }

        /// <summary>
        /// Get the rmr object.
        /// </summary>
        /// <returns>Rmr object</returns>
        internal CTruthConfig GetRmrObject()
        {
            // Builds a new protocol object on each call. The location id objects are passed as
            // references, not cloned.
            return new CTruthConfig
            {
                TruthConfigState = (byte)TruthConfigState,
                CameraPresetLocationID = CameraPresetLocationID,
                ControllerLocationID = ControllerLocationID
            };
        }

        /// <summary>
        /// Switch model ID
        /// </summary>
        /// <param name="newId">The new model Id</param>
        public void SwitchModelID(uint newId)
        {
            // This is the only way to change ModelID after construction. The camera and controller
            // location ids are fixed at construction.
            ModelID = newId;
        }
    
        /// <summary>
        /// The gating group the controller stands in: the ID its location starts with.
        /// </summary>
        public uint GatingGroupID
        {
            get { return ControllerLocationID != null && ControllerLocationID.IDNode.Length > 0 ? ControllerLocationID.IDNode[0].ObjectID : 0; }
        }

        /// <summary>
        /// The channel the controller is: the ID its location ends with.
        /// </summary>
        public uint DestinationChannelId
        {
            get { return ControllerLocationID != null && ControllerLocationID.IDNode.Length > 0 ? ControllerLocationID.IDNode[ControllerLocationID.IDNode.Length - 1].ObjectID : 0; }
        }
    }
}
