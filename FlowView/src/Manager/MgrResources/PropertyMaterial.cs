using System;
using Common.Enumerations;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources {
    /// <summary>
    /// And idea that came from many years refinining our code...we should not be passing around \
    /// numerous arguments that are rarely used, and number of overloads make for difficult maintenance.
    /// </summary>
    public class PropertyMaterial {
        /// <summary>
        /// Kernel Manager.
        /// </summary>
        public IKernelManager KernelMgr { get; private set; }

        /// <summary>
        /// Communication Manager.
        /// </summary>
        public ICommunicationManager CommMgr { get; private set; }

        /// <summary>
        /// Current kernel.
        /// </summary>
        public Kernel Kernel { get; private set; }

        /// <summary>
        /// Current physical room.
        /// </summary>
        public PhysicalRoom PhysRoom { get; private set; }

        /// <summary>
        /// Current subroom.
        /// </summary>
        public Subroom Subroom { get; private set; }

        /// <summary>
        /// Current active configuration.
        /// </summary>
        public AudioConfiguration ActiveConfig { get; private set; }

        /// <summary>
        /// Current edit mode.
        /// </summary>
        public EEditMode EditMode { get; private set; }

        /// <summary>
        /// Can/Cannot edit (e.g., Set PC, Adjust Gain, etc.) while system is runtime.
        /// This variable can NOT control the interface (FlowView or Property Channel) to enable/disable, 
        /// because the products' XML or preferences, could modified this to true. 
        /// Ex: TR-1 is probably false, but if in preferences the user setting to true, then it will edit runtime.
        /// </summary>
        public Boolean CanEditRunTime { get; private set; }

        /// <summary>
        /// Current ActiveProduct
        /// </summary>
        public EActiveProduct ActiveProduct { get; private set; }

        /// <summary>
        /// Default ExtPropLayoutType
        /// </summary>
        public EExtendedPropertiesLayoutType DefaultExtendedPropertiesLayoutType { get; private set; }

        /// <summary>
        /// Bundles the current system context into one object so property panels take a single
        /// argument. Every value is fixed at construction; callers build a new instance when the
        /// context changes.
        /// </summary>
        public PropertyMaterial(
            IKernelManager kernelMgr,
            ICommunicationManager commMgr,
            Kernel kernel,
            PhysicalRoom physRoom,
            Subroom subroom,
            AudioConfiguration activeConfig,
            EEditMode editMode,
            Boolean canEditRunTime,
            EActiveProduct activeProduct) {
            //---------------------------------------
            KernelMgr = kernelMgr;
            CommMgr = commMgr;
            Kernel = kernel;
            PhysRoom = physRoom;
            Subroom = subroom;
            ActiveConfig = activeConfig;
            EditMode = editMode;

            // Only carries the runtime-edit permission through to consumers. Product settings or
            // user preferences may turn it on, so it is not a reliable switch for enabling or
            // disabling the interface.
            CanEditRunTime = canEditRunTime;

            ActiveProduct = activeProduct;

            // Not a constructor argument: every instance starts with the Grid layout, and the
            // private setter means it never changes afterwards.
            DefaultExtendedPropertiesLayoutType = EExtendedPropertiesLayoutType.PropertiesOnly;
        }
    }
}
