/*
 * Models a tag node that hangs off a channel and can be linked, through a reference route, to an
 * output tag whose name, reference type and reference ID it then carries. One constructor makes
 * the default mic tag with an empty tag name. Another rebuilds a named tag whose output reference
 * ID is its own ID. A third serves routing-group owners. CreateLinkedRefRoute and
 * DeleteLinkedRefRoute fill and clear that link state, and every change is pushed to bindings
 * through RefreshUI with a property name. The visual is built lazily once, under a lock.
 */
using FlowView.InternalEnumerations;
using System;
using System.Windows;
using FlowView.Interfaces;
using FlowView.Route;
using System.Windows.Controls;
using FlowView.Utilities;
using FlowView.ChannelViewModel;
using System.Linq;
using RmrProtocol_V10;
using Common.Enumerations;

namespace FlowView.InternalModel
{
    public class FlowLazyTag : FlowLazyNode, IFLowLockable
    {
        /// <summary>
        /// Lock taken by CreateVisual so that concurrent callers cannot each build a view model;
        /// only the first call creates one.
        /// </summary>
        private object _syncObject = new object();
        private bool _isAssigned = false;

        private uint _ownerID;
        private bool _isEnabledContextMenu;

        private FlowLazyChannel _owner;
        private uint _outputRefID;
        private EOutputRefType _refType;
        private string _tagName;

        private Point _inputTagConnectorPoint;

        private bool _isIndeterminateReference;
        private EActiveProduct _activeProduct;

        private bool _isLocking;

        /// <summary>
        /// The default tag reuses the owner's ID as its own, has flow type InputTag and an empty
        /// tag name, so IsDefaultMicTag holds until a route is linked.
        /// </summary>
        public FlowLazyTag(FlowLazyChannel owner, EActiveProduct activeProduct)
            : base(owner.ID, "", FlowTypes.InputTag, ERoutableType.Unknown, 0, "", owner.IDOfDevice)
        {
            this._ownerID = owner.ID;
            this._tagName = "";
            this._outputRefID = 0;
            this._owner = owner;
            this.CanMove = false;
            this.CanAreaSelectable = false;
            this.CanMouseClickSelectable = false;
            // The tag name is empty here, so the tooltip is "Device_NN: " with nothing after it,
            // or null when the owner's device ID is 0.
            this._tooltipInfo = this.GenerateTooltipInfo(this._tagName);
            this._objectBound = owner.ObjectBound;
            this._activeProduct = activeProduct;
        }

        /// <summary>
        /// Used to construct FlowLazyTag from the FlowLazyChannel to recreate an utilised Output Tag when merging rooms.
        /// </summary>
        public FlowLazyTag(uint id, FlowLazyChannel owner, string name, string tagName, FlowTypes flowType, ERoutableType routableType, EOutputRefType outputRefType, uint subroomID, uint physicalOwnerID, string hardwareAddress, uint idOfDevice, EActiveProduct activeProduct)
            : base(id, name, flowType, routableType, subroomID, hardwareAddress, idOfDevice)
        {
            this._ownerID = owner.ID;
            this._owner = owner;
            this._tagName = tagName;
            this._refType = outputRefType;
            // The output reference ID is this node's own ID, whereas the default tag starts with
            // 0.
            this._outputRefID = this.ID;
            this.CanMove = false;
            this.CanAreaSelectable = false;
            this.CanMouseClickSelectable = false;
            this._tooltipInfo = this.GenerateTooltipInfo(tagName);
            this._objectBound = owner.ObjectBound;
            this._activeProduct = activeProduct;
        }

        //use by a virtual output tag in showing reference source
        protected FlowLazyTag(FlowLazyRoutingGroup owner, FlowTypes flowtype)
            : base(owner.ID, "", flowtype, ERoutableType.Unknown, 0, "", 0)
        {
            // Owner and tag-name fields stay unset, so Owner and TagName return null and
            // IsDefaultMicTag is false, since null does not equal "".
            this._objectBound = owner.ObjectBound;
        }

        /// <summary>
        /// CreateLinkedRefRoute and DeleteLinkedRefRoute write the backing field directly and raise
        /// this notification themselves afterwards.
        /// </summary>
        public bool IsAssigned
        {
            get => this._isAssigned;
            protected set
            {
                this._isAssigned = value;
                this.RefreshUI(nameof(this.IsAssigned));
            }
        }

        /// <summary>
        /// True only while the tag name is exactly empty, as after the default constructor or
        /// DeleteLinkedRefRoute on an input tag.
        /// </summary>
        public bool IsDefaultMicTag => (this._tagName == "");

        public bool IsEnabledContextMenu
        {
            get => this._isEnabledContextMenu;
            protected set
            {
                this._isEnabledContextMenu = value;
                this.RefreshUI(nameof(this.IsEnabledContextMenu));
            }
        }
        public void SetEnabledContextMenu(bool value) => this.IsEnabledContextMenu = value;

        public bool IsOnHuddle => this._activeProduct == EActiveProduct.Huddle;

        public bool IsStandard => this._refType == EOutputRefType.eSTANDARD_REFERENCE;

        public uint OwnerID => this._ownerID;

        public uint OutputRefID => this._outputRefID;

        public EOutputRefType RefType => this._refType;

        public string TagName => this._tagName;

        public FlowLazyChannel Owner => this._owner;

        public bool IsIndeterminateReference
        {
            get { return this._isIndeterminateReference; }
            protected set
            {
                this._isIndeterminateReference = value;
                this.RefreshUI(nameof(this.IsIndeterminateReference));
            }
        }

        public bool IsLocking
        {
            get => this._isLocking;
            set
            {
                this._isLocking = value;
                // The notification names IsEnabledContextMenu, not IsLocking, so bindings to the
                // context-menu state are re-read when the lock state changes.
                this.RefreshUI(nameof(this.IsEnabledContextMenu));
            }
        }

        internal static FlowLazyTag GetDefautMicTag(FlowLazyChannel owner, EActiveProduct activeProduct)
        {
            return new FlowLazyTag(owner, activeProduct);
        }

        
        public override UIElement CreateVisual()
        {
            lock (this._syncObject)
            {
                // Later calls skip this block and return the visual made the first time.
                if (this._viewModel == null)
                {
                    this._viewModel = new FlowTagVM(this);
                    this._visual = this._viewModel.CreateVisual();
                }
                return this._visual;
            }
        }

        public override Point GetConnector()
        {
            // Returns the point last stored by UpdateConnector, or the default (0,0) if it was
            // never set.
            return this._inputTagConnectorPoint;
        }

        public override Point GetConnector(ConnectorPosition connectorSide)
        {
            // The side is ignored; a tag has a single connector.
            return this.GetConnector();
        }

        public override void Highlight(bool stick)
        {
            // The stick argument is not used; only the unmarked highlight flag is set.
            this.IsUnmarkedHighlighted = true;
            this.RefreshUI("IsHighLightedOrSelected");
        }

        public override void Unhighlight()
        {
            this.IsUnmarkedHighlighted = this.IsMarkedHighlighted = false;
            // Also resets dimming to full, so an unhighlighted tag is drawn normally again.
            this.Dim(1);
            this.RefreshUI("IsHighLightedOrSelected");
        }

        public override void Select()
        {
            this._isSelected = true;
            this.RefreshUI("IsHighLightedOrSelected");
        }

        public override void Deselect()
        {
            this._isSelected = false;
            this.RefreshUI("IsHighLightedOrSelected");
        }
        /// <summary>
        /// Device 7 and tag "Mic" give "Device_07: Mic"; device 12 gives "Device_12: Mic"; device 0
        /// gives no tooltip.
        /// </summary>
        public override string GenerateTooltipInfo(string tagName)
        {
            if (this.IDOfDevice == 0)
                return null;
            else
                return "Device_" + this.DeviceIDToString(this.IDOfDevice) + ": " + tagName;
        }

        /// <summary>
        /// Same format as GenerateTooltipInfo but with a caller-given device ID, so a linked tag
        /// can show the output tag's device instead of its own.
        /// </summary>
        private void UpdateTooltipInfo(string tagName, uint deviceID)
        {
            if (deviceID == 0)
                this._tooltipInfo = null;
            else
                this._tooltipInfo = "Device_" + this.DeviceIDToString(deviceID) + ": " + tagName;
        }

        private string DeviceIDToString(uint ID)
        {
            // Pads single-digit IDs to two digits, so 3 becomes "03" while 10 and above are
            // unchanged.
            if (ID < 10)
                return "0" + ID.ToString();
            else
                return ID.ToString();
        }

        internal void TagNameChanged(string oldName, string newName)
        {
            // Replaces every occurrence of the old name, so "A1 Mic" with "Mic" changed to "Vox"
            // becomes "A1 Vox".
            this.PhysCompName = this.PhysCompName.Replace(oldName, newName);
        }

        public override void UpdateConnectorPoint()
        {
        }

        /// <summary>
        /// The only way the connector point changes, because UpdateConnectorPoint is empty.
        /// </summary>
        internal void UpdateConnector(Point point)
        {
            this._inputTagConnectorPoint = point;
        }
        public override void UpdateVisualDesign()
        {
            // intentionally no implementation
        }

        public void CreateLinkedRefRoute(FlowRouteReference routeReference)
        {
            // An input tag takes on the output tag's identity; other flow types only become
            // assigned.
            if (this._flowType == FlowTypes.InputTag)
            {
                this._refType = routeReference.OutputTag.RefType;
                this._tagName = routeReference.OutputTag.TagName;
                this._physCompName = routeReference.OutputTag.PhysCompName;
                this._outputRefID = routeReference.OutputTag.OutputRefID;
                this._isAssigned = true;

                // Built with the output tag's device ID, so the tooltip names the source device
                // rather than this tag's own.
                this.UpdateTooltipInfo(this._tagName, routeReference.OutputTag.IDOfDevice);
                this.RefreshUI("ObjectToolTipInfo");
            }
            else
            {
                this._isAssigned = true;
            }

            this.RefreshUI(nameof(this.TagName));
            this.RefreshUI(nameof(this.IsAssigned));
        }

        public void DeleteLinkedRefRoute()
        {
            // An input tag returns to the default mic state, with an empty name and a tooltip
            // built from its own device ID.
            if (this._flowType == FlowTypes.InputTag)
            {
                this._refType = 0;
                this._tagName = "";
                this._physCompName = "";
                this._outputRefID = 0;
                this._isAssigned = false;

                this.UpdateTooltipInfo(this._tagName, this.IDOfDevice);
                this.RefreshUI("ObjectToolTipInfo");
            }
            else
            {
                // A non-input tag stays assigned while any other reference route of the owner
                // still uses it as output tag.
                this._isAssigned = this.HasLinkedRefRoute();
            }

            this.RefreshUI(nameof(this.TagName));
            this.RefreshUI(nameof(this.IsAssigned));
        }

        public void AssignToNewOwner(FlowLazyChannel channel)
        {
            this._owner = channel;
            // The owner is replaced before AddReferenceConnector runs on the new channel; the
            // stored owner ID is updated only after.
            this._owner.AddReferenceConnector(this);
            this._ownerID = channel.ID;
        }

        private bool HasLinkedRefRoute()
        {
            // Matches each route's output tag by FlowID, so a tag with no owner routes reports
            // false.
            return this._owner.ReferenceRoutes.Any(X => X.OutputTag.FlowID == this.FlowID);
        }
    }
}
