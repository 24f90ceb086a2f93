/*
 * Wraps an allocatable resource for display and drag and drop, deriving IsAllocated from whether
 * PhysRoomID is nonzero. Both constructors and Update recompute it, and IsEnabled is its inverse.
 * The kernel passed at construction resolves the device name on demand.
 */
using Model;
using RmrProtocol_V10;
using Common;

namespace FlowView.ViewModel
{
    public class AllocatableResourceVM : AllocatableResource
    {
        /// <summary>
        /// Public constant string that identifies this type as a drag and drop payload.
        /// </summary>
        public const string AllocatableResourceDragDropType = "IAllocatableResourceList";

        #region Constructors

        /// <summary>
        /// allocatableresource constructor
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="allocatableResource"></param>
        public AllocatableResourceVM(Kernel kernel, AllocatableResource allocatableResource) : base(allocatableResource)
        {
            Kernel = kernel;
            // PhysRoomID is read after the base constructor has copied the source resource, so a
            // room ID of zero marks the resource as unallocated.
            if(PhysRoomID == 0)
            {
                IsAllocated = false;
            }
            else
            {
                IsAllocated = true;
            }
         }  // end AllocatableResourceVM constructor

        /// <summary>
        /// allocatableresource constructorr
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="allocationType"></param>
        /// <param name="physRoomID"></param>
        /// <param name="resourceID"></param>
        /// <param name="indexInDevice"></param>
        /// <param name="deviceID"></param>
        /// <param name="hardwareAddressString"></param>
        public AllocatableResourceVM(Kernel kernel, EAllocationType allocationType, uint physRoomID, uint resourceID, int indexInDevice, uint deviceID, string hardwareAddressString) :
                                                base(allocationType, physRoomID, resourceID, indexInDevice, deviceID, hardwareAddressString, 0)
        {
            Kernel = kernel;
            // Tests the parameter rather than the property; the extra 0 passed to the base
            // constructor is a separate argument and does not affect this check.
            if (physRoomID == 0)
            {
                IsAllocated = false;
            }
            else
            {
                IsAllocated = true;
            }
        }  // end AllocatableResourceVM constructor

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// update allocatableresource
        /// </summary>
        /// <param name="allocatableResource"></param>
        public override void Update(AllocatableResource allocatableResource)
        {
            // The base update runs first so PhysRoomID holds the new value before IsAllocated is
            // recomputed from it.
            base.Update(allocatableResource);

            if (PhysRoomID == 0)
            {
                IsAllocated = false;
            }
            else
            {
                IsAllocated = true;
            }

        }  // end Update

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Get-only, so it is assigned only in the constructors.
        /// </summary>
        public Kernel Kernel { get; }

        public string AllocationTypeName
        {
            get { return Utahsystem.AllocationTypeToGroupTypeName(AllocationType);}
        }

        public string DeviceName
        {
            get
            {
                // The name is looked up through the kernel on every read rather than being stored.
                return Kernel.GetDeviceName(IDofDevice);
            }
        }
        public string GroupTypeName
        {
            // Makes the same call as AllocationTypeName, so the two properties always return
            // identical text.
            get { return Utahsystem.AllocationTypeToGroupTypeName(AllocationType);}
        }

        public bool IsEnabled
        {
            // For example, PhysRoomID 0 gives IsAllocated false, so IsEnabled is true.
            get { return !IsAllocated; }
        }

        #endregion Public Properties
    }   // end class AllocatableResourceVM
}
