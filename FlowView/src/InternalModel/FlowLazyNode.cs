/*
 * Models one node on the flow canvas. It holds the node's canvas bounds, WPF visual and thumbnail,
 * selection, highlight and dimming state, its name and tooltip, and the routes attached to its
 * left, right, middle and association connectors. Moving or resizing goes through ObjectBound,
 * then UpdateConnectorPoint, then the visual, thumbnail and route endpoints. Changes to the left
 * or right route collections re-run GetAllLinkedMixerBlocks, which records which connector side
 * leads to a mixer block. The mixer-block comparison methods depend on those recorded sides.
 * Property changes reach the view model through RefreshUI and NotifyToGUI.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.Helpers;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Manager;
using FlowView.Manager.FVEffect;
using FlowView.Manager.FVObjectSize;
using FlowView.Utilities;
using FlowView.ViewModel;
using RmrProtocol_V10;

namespace FlowView.InternalModel
{
    /// <summary>
    /// A node objectified
    /// </summary>
    [DebuggerDisplay("{FlowID,nq}")]
    public abstract class FlowLazyNode : SimpleViewModelBase, IFlowItem, IFlowIdAble, IMovable, IFlowSelectable,
                                                               IFlowVisual, IFlowHighlightable, ISizable,
                                                               IFlowRoutable, IFlowTooltipable, IFlowRenamable,
                                                               IFocusable, IFlowDesign, IFlowLocation
    {
        #region ========== Field ==========
        /// <summary>
        /// Holds the outer bound, body bound and margin bound. Every location property below reads
        /// from it, and every move writes to it.
        /// </summary>
        protected ObjectBound _objectBound;
        protected FlowTypes _flowType;
        protected uint _id;
        /// <summary>
        /// Set from the id and flow type in the constructor. ChangeFlowIDViolate and UpdateFlowID
        /// can replace it, while _rootFlowID keeps the first value.
        /// </summary>
        protected string _flowID; //a unique ID being used in the system
        protected UIElement _visual;
        protected ERoutableType _routableType;
        /// <summary>
        /// Receives property-change notifications only if it implements IFlowPropertyChanged. The
        /// Depth setter, however, reads the _visual field, not this.
        /// </summary>
        protected IFlowVisual _viewModel;
        protected bool _isMoving; //this flow node is being moved
        protected bool _isSelected; //this flow node is selected
        protected bool _isOnCollisionMode; //this flow node is overlapping on the another node
        /// <summary>
        /// Starts equal to _thumbnailDepth. The Depth setter keeps the two in step only while a
        /// visual exists.
        /// </summary>
        protected int _depth = 4;
        /// <summary>
        /// A value of exactly 1 means "not dimmed" for IsDimed. Highlight and Unhighlight reset it
        /// to 1.
        /// </summary>
        protected double _opacityLevel = 1.0;
        protected UIElement _thumbnail;
        protected int _thumbnailDepth = 4;
        /// <summary>
        /// The constructor subscribes to changes on this collection and on the right one. Any add
        /// or remove recomputes the mixer-block connector sides.
        /// </summary>
        protected ObservableCollection<FlowRoute> _leftRouteCollection = new(); //route that connect this node's LEFT-CONNECTOR to the connector of another Node (absolute ownership)
        protected ObservableCollection<FlowRoute> _rightRouteCollection = new(); //route that connect ths node's RIGHT-CONNECTOR to the connector of another Node (absolute ownership)
        /// <summary>
        /// Nothing subscribes to changes on this collection. UpdateName scans it for membership
        /// routes.
        /// </summary>
        protected ObservableCollection<FlowRoute> _middleRouteCollection = new(); //link to this node's LEFT-CONNECTOR (relative ownership)
        /// <summary>
        /// Lines to a BMA360SR association partner. UpdateConnectorAndRelatedRoutePoint decides
        /// which end to move by comparing the route's InputId and OutputId with this node's ID.
        /// </summary>
        protected ObservableCollection<FlowRoute> _associationLineCollection = new();
        protected string _originalName; //name that is given originally by user, be used to display label
        protected string _physCompName; //hardware alias name be used on SS
        protected bool _isNameInEditMode;
        protected string _tooltipInfo;
        protected string _hardwareAddress;
        protected uint _idOfDevice;
        protected uint _subroomID;
        protected bool _isShowBMA360SRAssociation;
        protected bool _isHidingRelatedRoutes;
        protected bool _isThisViolationNode;
        protected bool _isThisNodeHaveDuplicateVersion;
        #endregion

        #region ========== Property ==========
        public virtual bool IsVisible { get; set; } = true;
        public bool IsUniqueNode { get; set; } = true;

        #endregion

        /// <summary>
        /// The assignment order matters. _flowID needs _id and _flowType. _rootFlowID copies the
        /// first FlowID. GeneratePhysicalComponentName gets a node whose id, type, name and FlowID
        /// are already set. GenerateTooltipInfo reads _originalName, so the name must be assigned
        /// first.
        /// </summary>
        public FlowLazyNode(uint id, string name, FlowTypes flowType, ERoutableType routableType,
                            uint subroomID, string hardwareAddress = "", uint idOfDevice = 0)
        {
            _id = id;
            _routableType = routableType;
            _flowType = flowType;

            _originalName = name;
            _flowID = FlowViewID.GenerateFlowID(_id, _flowType);
            // Keeps the first generated ID so it stays available after a violation rename through
            // ChangeFlowIDViolate or UpdateFlowID.
            _rootFlowID = _flowID;
            _physCompName = NamingHelper.GeneratePhysicalComponentName(this);
            _hardwareAddress = hardwareAddress;
            _tooltipInfo = GenerateTooltipInfo(_hardwareAddress);
            _idOfDevice = idOfDevice;
            _subroomID = subroomID;
            // Only the left and right collections are subscribed. Middle and association route
            // changes do not refresh LinkToMixerBlockByConnector.
            LeftRouteCollection.CollectionChanged += LeftRouteCollection_CollectionChanged;
            RightRouteCollection.CollectionChanged += RightRouteCollection_CollectionChanged;
            // Runs last and is virtual, so subclasses can override the movability and
            // selectability defaults.
            SetInterfaceAbility();
        }


        /// <summary>
        /// The list returned by GetAllLinkedMixerBlocks is discarded. The call is made for its side
        /// effect of updating LinkToMixerBlockByConnector and LinkToOtherNodeByConnector. Mixer
        /// blocks skip this.
        /// </summary>
        private void RightRouteCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this is not FlowLazyMixerBlock)
            {
                GetAllLinkedMixerBlocks();
            }
        }

        private void LeftRouteCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this is not FlowLazyMixerBlock)
            {
                GetAllLinkedMixerBlocks();
            }
        }

        #region ========== Bound And Location Implementation ==========

        /// <summary>
        /// Found the object related data
        /// </summary>
        public ObjectBound ObjectBound => _objectBound;
        /// <summary>
        /// Found the object boundary
        /// </summary>
        public Rect Bound => ObjectBound.Bound;
        /// <summary>
        /// Found the object body boundary
        /// </summary>
        public Rect BodyBound => ObjectBound.BodyBound;
        /// <summary>
        /// Found the object margin boundary
        /// </summary>
        public Rect MarginBound => ObjectBound.MarginBound;
        //All position is the coordinate represented in Canvas.
        public double X => CanvasLocation.X;
        /// <summary>
        /// X and Y are the top-left of the outer Bound, which includes the margin. They are not the
        /// body position.
        /// </summary>
        public double Y => CanvasLocation.Y;
        public Point CanvasLocation => _objectBound.Bound.TopLeft;
        /// <summary>
        /// Top-left of the body bound, without margin. BodyX and BodyY read from here, whereas X
        /// and Y read from CanvasLocation.
        /// </summary>
        public Point DataLocation => _objectBound.BodyBound.TopLeft;

        #endregion
        #region ---------- Move Implementation ----------
        #region ========== Property - Hardware Related ==========

        /// <summary>
        /// Setting this rebuilds the tooltip from the current name and the new address, and
        /// notifies the GUI through ObjectToolTipInfo.
        /// </summary>
        public string HardwareAddress
        {
            get => _hardwareAddress;
            set
            {
                _hardwareAddress = value;
                ObjectToolTipInfo = GenerateTooltipInfo(_hardwareAddress);
            }
        }

        #endregion
        /// <summary>
        /// The setter moves only the body along X and recomputes connector points. Unlike Move, it
        /// does not reposition the visual, the thumbnail or the attached route endpoints.
        /// </summary>
        public double BodyX
        {
            set
            {
                _objectBound.MoveBodyX(value);
                UpdateConnectorPoint();
            }
            get => DataLocation.X;
        }
        public double BodyY
        {
            set
            {
                _objectBound.MoveBodyY(value);
                UpdateConnectorPoint();
            }
            get => DataLocation.Y;
        }

        #endregion
        #region ---------- Depth Related ----------
        /// <summary>
        /// The new depth is stored even when no visual exists. In that case the Z-index and
        /// ThumbnailDepth are not updated, so the thumbnail depth can drift from Depth until the
        /// next change made while a visual exists.
        /// </summary>
        public int Depth
        {
            set
            {
                if (_depth != value)
                {
                    _depth = value;
                    if (_visual != null)
                    {
                        Canvas.SetZIndex(_visual, _depth);
                        ThumbnailDepth = value;
                    }
                }
            }
            get => _depth;
        }
        #endregion
        #region ========== Property ==========
        public uint SubroomID
        {
            get => _subroomID;
            set => _subroomID = value;
        }
        /// <summary>
        /// Only the flow node which connected to a mixer blocks have this property.
        /// 
        /// This property be used for routing connection. For those left only display relationship object don't have this.
        /// 
        /// </summary>
        public ConnectorPosition LinkToMixerBlockByConnector { get; set; }
        /// <summary>
        /// Only the flow node which connected to a mixer blocks have this property.
        /// 
        /// This property be used for routing connection. For those left only display relationship object don't have this.
        /// 
        /// </summary>
        public ConnectorPosition LinkToOtherNodeByConnector { get; set; }
        #endregion

        #region  ========== Interface - IFlowIdentifier Implementation ==========

        public string FlowID => _flowID;
        public uint ID => _id;
        public FlowTypes FlowType => _flowType;
        public uint IDOfDevice => _idOfDevice;

        #endregion

        #region  ========== Interface - IMovable Implementation ==========
        public bool CanMove { get; set; }
        /// <summary>
        /// The setter raises a notification only on an actual change. RefreshUI's caller name makes
        /// the notification name "IsMoving".
        /// </summary>
        public virtual bool IsMoving
        {
            get => _isMoving;
            set
            {
                if (_isMoving != value)
                {
                    _isMoving = value;
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// The shift is relative: each call adds the vector to the current bound. For example, a
        /// shift of (5, -3) from a top-left of (100, 40) moves the node to (105, 37). Connectors
        /// are recomputed before the visual is placed. Attached route points are not updated here.
        /// </summary>
        public virtual void Move(Vector shiftVector)
        {
            //the shift vector is a vector located from where the mouse left button is clicked and pressed.
            //it represents how many pixels on X and Y axis moved on the canvas.
            _objectBound.Move(shiftVector);
            UpdateConnectorPoint();

            if (Visual != null)
            {
                Canvas.SetLeft(Visual, X);
                Canvas.SetTop(Visual, Y);
            }

            MoveThumbnail();
        }

        /// <summary>
        /// Absolute move. The body's top-left is placed at the given Point, and the visual follows
        /// to the outer Bound's top-left. Null or non-Point arguments are silently ignored.
        /// </summary>
        public virtual void Move(object senderPoint)
        {
            if (senderPoint != null)
            {
                if (senderPoint is Point point)
                {
                    _objectBound.MoveBodyBound(point);
                    UpdateConnectorPoint();

                    if (Visual != null)
                    {
                        Canvas.SetLeft(Visual, X);
                        Canvas.SetTop(Visual, Y);
                    }

                    MoveThumbnail();
                }
            }
        }

        /// <summary>
        /// Uses the same X and Y as the main visual. Nothing happens unless both the thumbnail and
        /// the visual exist.
        /// </summary>
        public virtual void MoveThumbnail()
        {
            // the thumbnail appears in the area control (on the left bottom), coordinates are not the same as the canvas
            if (_thumbnail != null && _visual != null)
            {
                Canvas.SetLeft(_thumbnail, X);
                Canvas.SetTop(_thumbnail, Y);
            }
        }

        /// <summary>
        /// Only toggles visibility from IsVisible. It does not create the thumbnail, so it does
        /// nothing before CreateThumbnail.
        /// </summary>
        public void DisplayThumbnail()
        {
            if (_thumbnail != null)
            {
                _thumbnail.Visibility = IsVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion
        #region  ========== Interface - IFlowSelectable Implementation ==========
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RefreshUI();
                }
            }
        }
        /// <summary>
        /// Unlike IsSelected, this setter notifies even when the value does not change.
        /// </summary>
        public virtual bool IsShowBMA360SRAssociation
        {
            get => _isShowBMA360SRAssociation;
            set
            {
                _isShowBMA360SRAssociation = value;
                RefreshUI();
            }
        }

        public virtual void Select()
        {
            IsSelected = true;
        }

        public virtual void Deselect()
        {
            IsSelected = false;
        }

        #endregion

        #region  ========== Interface - IFlowVisual Implementation ==========
        public UIElement Visual => _visual;
        /// <summary>
        /// Only acts when a WPF Application is running and a visual exists. The cast requires the
        /// visual to be a FrameworkElement. The context menu is detached before the reference is
        /// dropped.
        /// </summary>
        public void DisposeVisual()
        {
            if (Application.Current != null && _visual != null)
            {
                ((FrameworkElement)_visual).ContextMenu = null;
                _visual = null;
            }
        }

        /// <summary>
        /// Goes through the private Opacity setter, so a repeated identical level raises no
        /// notification.
        /// </summary>
        public void Dim(double opacityLevel)
        {
            Opacity = opacityLevel;
        }

        public abstract UIElement CreateVisual();

        #endregion

        #region  ========== Interface - IFlowHighlightable Implementation ==========

        public bool IsUnmarkedHighlighted { get; set; }
        public bool IsMarkedHighlighted { get; set; }

        /// <summary>
        /// A sticky highlight sets the marked flag, otherwise the unmarked flag is set. Both flags
        /// can end up true together. Opacity is always restored to 1, which undoes any earlier Dim.
        /// </summary>
        public virtual void Highlight(bool stick)
        {
            if (stick)
            {
                IsMarkedHighlighted = true;
            }
            else
            {
                IsUnmarkedHighlighted = true;
            }

            Opacity = 1;
            FVCanvasExtension.UpdateDepthEffect(this, false);
        }

        /// <summary>
        /// Clears both highlight kinds together, and refreshes the depth effect only if something
        /// was highlighted. Opacity returns to 1 either way.
        /// </summary>
        public virtual void Unhighlight()
        {
            if (IsHighlighted())
            {
                IsUnmarkedHighlighted = false;
                IsMarkedHighlighted = false;
                FVCanvasExtension.UpdateDepthEffect(this, false);
            }
            Opacity = 1;
        }

        public bool IsHighlighted()
        {
            return IsUnmarkedHighlighted || IsMarkedHighlighted;
        }

        /// <summary>
        /// is dimmed with the other items
        /// </summary>
        public double Opacity
        {
            get => _opacityLevel;
            // Private, so changes come only through Dim, Highlight and Unhighlight. The
            // notification fires only on a change.
            private set
            {
                if (_opacityLevel != value)
                {
                    _opacityLevel = value;
                    RefreshUI();
                }
            }
        }
        public bool IsDimed()
        {
            // Exact comparison: any level other than 1.0, including values above it, counts as
            // dimmed.
            return _opacityLevel != 1;
        }

        /// <summary>
        /// Determine is marked highlighted
        /// </summary>
        public bool IsHighlightedAs(bool marked)
        {
            if (marked)
            {
                return IsMarkedHighlighted;
            }

            return IsUnmarkedHighlighted;
        }

        /// <summary>
        /// Delegates to CanDisplay, which is true here but virtual, so subclasses decide.
        /// </summary>
        public bool IsHighlightable()
        {
            return CanDisplay;
        }

        #endregion

        #region  ========== Interface - ISizable Implementation ==========

        /// <summary>
        /// This sizable means the object's size can be adjusted individually.
        /// If not, while size unit is changed, the object size would be changed as the related.
        /// </summary>
        public bool Sizable { get; set; }

        #endregion

        #region  ========== Interface - IFlowRoutable Implementation ==========

        public bool HasInputConnector { get; protected set; }
        public bool HasLeftContent { get; protected set; }
        public bool SupportGatingGroup { get; protected set; }
        public bool SupportMicReference { get; protected set; }
        public bool HasRightContent { get; protected set; }
        public bool HasOutputConnector { get; protected set; }

        public ERoutableType RoutableType
        {
            get => _routableType;
            set
            {
                if (_routableType != value)
                {
                    _routableType = value;
                    // The design is redrawn before the change notification, so listeners see the
                    // visual already updated for the new type. The thumbnail colour is not
                    // refreshed here.
                    UpdateVisualDesign();
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// Returns a new list: left routes first, then right. Middle and association routes are
        /// left out.
        /// </summary>
        public List<FlowRoute> GetRoutes()
        {
            List<FlowRoute> routes = new();
            routes.AddRange(LeftRouteCollection);
            routes.AddRange(RightRouteCollection);
            return routes;
        }

        /// <summary>
        /// Besides returning the mixer blocks reached through member-line routes, this overwrites
        /// the two connector-side properties. For each route, the property is set to Left when the
        /// route is in LeftRouteCollection and to Right otherwise. The last matching route decides
        /// the value. With no matching routes, the properties keep their earlier values. The same
        /// block can appear twice in the result.
        /// </summary>
        internal List<FlowLazyMixerBlock> GetAllLinkedMixerBlocks()
        {
            List<FlowLazyMixerBlock> linkedMixerBlocks = new();
            foreach (FlowRoute route in GetRoutes())
            {
                if (route is IFlowRouteMemberLine memberLine)
                {
                    LinkToMixerBlockByConnector = LeftRouteCollection.Contains(route) ? ConnectorPosition.Left : ConnectorPosition.Right;
                    linkedMixerBlocks.Add(memberLine.MixerBlock);
                }
                else
                {
                    LinkToOtherNodeByConnector = LeftRouteCollection.Contains(route) ? ConnectorPosition.Left : ConnectorPosition.Right;
                }
            }

            return linkedMixerBlocks;
        }

        /// <summary>
        /// Mixer blocks never count as sharing a mixer block. For other nodes, both sides' linked
        /// blocks are recomputed, which also refreshes each side's connector properties, and then
        /// intersected using default equality.
        /// </summary>
        internal bool CheckBelongToTheSameMixerBlockForRefine(FlowLazyNode otherNode)
        {
            if (this is FlowLazyMixerBlock)
            {
                return false;
            }

            if (otherNode is FlowLazyMixerBlock)
            {
                return false;
            }

            List<FlowLazyMixerBlock> sameMixerBlocks = GetAllLinkedMixerBlocks().Intersect(otherNode.GetAllLinkedMixerBlocks()).ToList();
            return sameMixerBlocks.Count() > 0;
        }

        /// <summary>
        /// Same as the refine variant, with one extra exclusion. The in/out connector check runs
        /// first, on the connector sides stored before this call recomputes them.
        /// </summary>
        internal bool CheckBelongToTheSameMixerBlockForDisplay(FlowLazyNode otherNode)
        {
            if (this is FlowLazyMixerBlock)
            {
                return false;
            }

            if (otherNode is FlowLazyMixerBlock)
            {
                return false;
            }

            if (this.InOutNodeLinkToMxbByOtherConnector(otherNode))
            {
                return false;
            }

            List<FlowLazyMixerBlock> sameMixerBlocks = GetAllLinkedMixerBlocks().Intersect(otherNode.GetAllLinkedMixerBlocks()).ToList();
            return sameMixerBlocks.Count() > 0;
        }

        /// <summary>
        /// Applies only if either node is an in/out channel or group. If this node has an input or
        /// output type and the other is in/out, the match holds when this node's mixer side is set
        /// and equals either of the other node's recorded sides. If both are in/out, only equal
        /// mixer sides match. A side of None never matches.
        /// </summary>
        internal bool InOutNodeLinkToMxbByOtherConnector(FlowLazyNode otherNode)
        {
            if (this.IsInOutChannel() || this.IsInOutGroup() || otherNode.IsInOutChannel() || otherNode.IsInOutGroup())
            {
                if ((RoutableType.IsMatchedOutputFlowType() || RoutableType.IsMatchedInputFlowType())
                    && otherNode.RoutableType.IsMatchedInOutFlowType())
                {
                    if (LinkToMixerBlockByConnector != ConnectorPosition.None
                        && (LinkToMixerBlockByConnector == otherNode.LinkToMixerBlockByConnector
                            || LinkToMixerBlockByConnector == otherNode.LinkToOtherNodeByConnector))
                    {
                        return true;
                    }
                }
                else if (RoutableType.IsMatchedInOutFlowType() && otherNode.RoutableType.IsMatchedInOutFlowType())
                {
                    //just be matched when on the same connector
                    if (LinkToMixerBlockByConnector != ConnectorPosition.None && LinkToMixerBlockByConnector == otherNode.LinkToMixerBlockByConnector)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The order of the two intersected lists follows this node's linked blocks. Duplicates are
        /// dropped by Intersect. As a side effect, both nodes' connector sides are refreshed.
        /// </summary>
        internal List<FlowLazyMixerBlock> GetMixerBlockRelatedWith(FlowLazyNode otherNode)
        {
            return GetAllLinkedMixerBlocks().Intersect(otherNode.GetAllLinkedMixerBlocks()).ToList();
        }

        #endregion

        #region  ========== Interface - IFlowTooltipable Implementation ==========

        public string ObjectToolTipInfo
        {
            get => _tooltipInfo;
            // The setter notifies even when the text is unchanged.
            protected set
            {
                _tooltipInfo = value;
                RefreshUI();
            }
        }

        #endregion

        #region  ========== Interface - IFlowDesign Implementation ==========
        public bool CanAreaSelectable { get; set; }
        public bool CanMouseClickSelectable { get; set; }
        public virtual bool CanDisplay => true; //Just the nodes belong to the chain or generated from the mixer block can display
        public virtual bool CanRoute => true; //Just the nodes belong to the chain or generated from the mixer block can route

        #endregion


        public bool IsOnCollisionMode
        {
            get => _isOnCollisionMode;
            set
            {
                if (_isOnCollisionMode != value)
                {
                    _isOnCollisionMode = value;
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// Also raises the two hidden-route icon properties, so bindings that depend on this flag
        /// are re-read.
        /// </summary>
        public bool IsHidingRelatedRoutes
        {
            get => _isHidingRelatedRoutes;
            set
            {
                _isHidingRelatedRoutes = value;
                RefreshUI("IsHidingRelatedRoutes");
                RefreshUI("CanShowHiddenRoutesIconInput");
                RefreshUI("CanShowHiddenRoutesIconOutput");
            }
        }



        /// <summary>
        /// A virtual entry point that goes through the HardwareAddress setter, so the tooltip is
        /// rebuilt on every update.
        /// </summary>
        public virtual void UpdateHardwareAddress(string hardwareAddress)
        {
            HardwareAddress = hardwareAddress;
        }

        /// <summary>
        /// Edit mode is left first. The old name is captured before the OriginalName setter, which
        /// rebuilds the tooltip, route tooltips and physical name. Membership routes then propagate
        /// the rename. A renamed channel re-sorts any gating or control group feeding it. A renamed
        /// gating group tells each member channel the old and new names.
        /// </summary>
        public virtual void UpdateName(string newName)
        {
            IsNameInEditMode = false;

            string oldName = OriginalName;
            OriginalName = newName;

            foreach (FlowRoute route in MiddleRouteCollection)
            {
                if (route is FlowRouteMembership)
                {
                    if (this is FlowLazyChannel channel)
                    {
                        if (route.InputNode is FlowLazyGatingGroup || route.InputNode is FlowLazyControlGroup)
                        {
                            ((FlowLazyGroup)route.InputNode).SortMembersAlphabetically();
                        }
                    }
                    else if (this is FlowLazyGatingGroup gatingGroup)
                    {
                        if (route.OutputNode is FlowLazyChannel channel2)
                        {
                            channel2.GatingGroupNameChanged(gatingGroup,oldName, newName);
                        }
                    }
                }
            }
        }

        #region  ========== Refresh UI Mechanism Implementation ==========
        /// <summary>
        /// With no argument, CallerMemberName supplies the calling property's name. Setters that
        /// call RefreshUI() therefore notify their own property, and explicit names are passed for
        /// other properties such as LowerCaseOriginalName. Names matched by IsEffectToDepth also
        /// refresh the depth effect before notifying.
        /// </summary>
        public void RefreshUI([CallerMemberName] string propertyName = "")
        {
            if (propertyName.IsEffectToDepth())
            {
                FVCanvasExtension.UpdateDepthEffect(this, false);
            }
            NotifyToGUI(propertyName);
        }

        protected void NotifyToGUI(string propertyName)
        {
            // If the view model does not implement IFlowPropertyChanged, the notification is
            // silently dropped.
            if (_viewModel is IFlowPropertyChanged propertyChagned)
            {
                propertyChagned.RaiseFlowPropertyChanged(propertyName);
            }
        }

        #endregion
        /// <summary>
        /// Builds the name, then a newline and the address when the address differs from
        /// string.Empty. For a node named "Mic" with address "A1", the tooltip has two lines: "Mic"
        /// and "A1". It is virtual and is called from the constructor.
        /// </summary>
        public virtual string GenerateTooltipInfo(string hardwareAddress)
        {
            string info = _originalName;
            if (hardwareAddress != string.Empty)
            {
                info += "\n" + hardwareAddress;
            }
            return info;
        }

        public void RefreshTooltip()
        {
            ObjectToolTipInfo = GenerateTooltipInfo(_hardwareAddress);
        }

        /// <summary>
        /// Copies both collections into one list. Only mixer-block member lines refresh their
        /// tooltips, because they may include this node's name.
        /// </summary>
        private void UpdateTooltipForRoutes()
        {
            List<FlowRoute> allRoutes = new(_leftRouteCollection);
            allRoutes.AddRange(_rightRouteCollection);
            foreach (FlowRoute route in allRoutes)
            {
                if (route.FlowType == FlowTypes.MixerBlockMemberLine)
                {
                    route.UpdateTooltipInfo();
                }
            }
        }

        #region  ========== Abstract Method ==========
        /// <summary>
        /// Defaults: the node can be moved, area-selected and click-selected.
        /// </summary>
        protected virtual void SetInterfaceAbility()
        {
            CanMove = true;
            CanAreaSelectable = true;
            CanMouseClickSelectable = true;
        }

        /// <summary>
        /// Update connector for drawing line to link together
        /// </summary>
        /// <returns>return connector coordinate of item</returns>
        public abstract Point GetConnector();
        public abstract Point GetConnector(ConnectorPosition connectorSide);
        public abstract void UpdateConnectorPoint();

        /// <summary>
        /// Connector points are sampled before and after UpdateConnectorPoint, and only sides that
        /// changed touch their routes. Left routes end at this node, so their last point is
        /// replaced. Right routes start here, so index 0 is replaced. For example, a 3-point left
        /// route gets index 2 set to the new left connector. Routes with no points are skipped.
        /// </summary>
        public virtual void UpdateConnectorAndRelatedRoutePoint()
        {
            Point leftPointOld = GetConnector(ConnectorPosition.Left);
            Point rightPointOld = GetConnector(ConnectorPosition.Right);
            Point inoutPointOld = GetConnector(ConnectorPosition.BMA360SRAssociation);
            UpdateConnectorPoint();  //Get new point
            Point leftPointNew = GetConnector(ConnectorPosition.Left);
            Point rightPointNew = GetConnector(ConnectorPosition.Right);
            Point inoutPointNew = GetConnector(ConnectorPosition.BMA360SRAssociation);

            if (leftPointNew != leftPointOld)
            {
                foreach (FlowRoute flowRoute in this.LeftRouteCollection)
                {
                    if (flowRoute.PointList.Count > 0)
                    {
                        int at = flowRoute.PointList.Count - 1;  //Found the index for the new point
                        // A copy is edited and passed to UpdateDataAndVisual, rather than changing
                        // PointList in place.
                        List<Point> newPoints = new(flowRoute.PointList) { [at] = leftPointNew };
                        flowRoute.UpdateDataAndVisual(newPoints);
                    }
                }
            }

            if (rightPointNew != rightPointOld)
            {
                foreach (FlowRoute flowRoute in this.RightRouteCollection)
                {
                    if (flowRoute.PointList.Count > 0)
                    {
                        int at = 0;  //Found the index for the new point
                        List<Point> newPoints = new(flowRoute.PointList) { [at] = rightPointNew };
                        flowRoute.UpdateDataAndVisual(newPoints);
                    }
                }
            }

            if(inoutPointNew != inoutPointOld)
            {
                foreach (FlowRoute flowRoute in AssociationLineCollection)
                {
                    if (flowRoute.PointList.Count > 0)
                    {
                        // An association line can start or end at this node. The input end is its
                        // first point and the output end is its last. If both ids match, only the
                        // first point moves.
                        if (flowRoute.InputId == this.ID)
                        {
                            List<Point> newPoints = new(flowRoute.PointList) { [0] = inoutPointNew };
                            flowRoute.UpdateDataAndVisual(newPoints);
                        }
                        else if (flowRoute.OutputId == this.ID)
                        {
                            int at = flowRoute.PointList.Count - 1;  //Found the index for the new point
                            List<Point> newPoints = new(flowRoute.PointList) { [at] = inoutPointNew };
                            flowRoute.UpdateDataAndVisual(newPoints);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw visual effect of the item.
        /// </summary>
        public abstract void UpdateVisualDesign();

        #endregion

        #region  ========== Interface - IFlowRenamable Implementation ==========

        /// <summary>
        /// Display the original name label
        /// </summary>
        public string OriginalName
        {
            get => _originalName;
            // The order matters. The tooltip and the member-line route tooltips pick up the new
            // name, and then the physical name is regenerated from it, which replaces any manually
            // set PhysCompName. No equality check is made, so setting the same name still
            // regenerates everything.
            set
            {
                _originalName = value;
                ObjectToolTipInfo = GenerateTooltipInfo(_hardwareAddress);
                UpdateTooltipForRoutes();
                PhysCompName = NamingHelper.GeneratePhysicalComponentName(this);
                RefreshUI("LowerCaseOriginalName");
                RefreshUI("OriginalName");
            }
        }

        /// <summary>
        /// Display the physical name, it could be set manually, but still needs to keep unique mechanism
        /// </summary>
        public string PhysCompName
        {
            get => _physCompName;
            set
            {
                // Does not regenerate the tooltip. Only the two name properties are notified.
                _physCompName = value;
                RefreshUI("LowerCasePhysCompName");
                RefreshUI("PhysCompName");
            }
        }

        /// <summary>
        /// The default name editing mode is in original name mode, if this changed, the editting name would be updated too.
        /// </summary>
        public bool IsNameInEditMode
        {
            get => _isNameInEditMode;
            set
            {
                // On every toggle, whether entering or leaving edit mode, a FlowNodeVMBase view
                // model gets the current physical name as its editing name. Then EditingName and
                // IsNameInEditMode are notified.
                if (_isNameInEditMode != value)
                {
                    _isNameInEditMode = value;
                    if (_viewModel is FlowNodeVMBase nodeVM)
                    {
                        nodeVM.UpdateEditingName(_physCompName);
                    }
                    RefreshUI("EditingName");
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// While the name editing mode is changed, it has the action handle for all side effects.
        /// </summary>
        /// <param name="isNameInEditMode"></param>
        public void OnNamingMode(bool isNameInEditMode)
        {
            IsNameInEditMode = isNameInEditMode;
        }

        #endregion

        #region  ========== Interface - IThumbnailable Implementation ==========
        public UIElement Thumbnail => _thumbnail;



        public int ThumbnailDepth
        {
            get => _thumbnailDepth;
            set
            {
                if (_thumbnailDepth != value)
                {
                    _thumbnailDepth = value;
                    if (_thumbnail != null)
                    {
                        Canvas.SetZIndex(_thumbnail, _thumbnailDepth);
                    }
                }
            }
        }
        public bool HasFocus { get; set; }

        /// <summary>
        /// Created lazily and once: later calls return the same Border, sized to the outer Bound at
        /// creation time and coloured by RoutableType. Later size or type changes need
        /// UpdateThumbnailSize or UpdateThumbnailColor.
        /// </summary>
        public virtual UIElement CreateThumbnail()
        {
            if (_thumbnail == null)
            {
                _thumbnail = new Border()
                {
                    Width = _objectBound.Bound.Width,
                    Height = _objectBound.Bound.Height,
                    Background = FlowItemBrushHelper.GetThumnailBrush(this.RoutableType),
                };
                DisplayThumbnail();
            }
            return _thumbnail;
        }

        /// <summary>
        /// Needs both a thumbnail and a visual. The cast assumes the Border made by
        /// CreateThumbnail, and a different element type would cause a null dereference here.
        /// </summary>
        public void UpdateThumbnailSize()
        {
            if (_thumbnail != null && _visual != null)
            {
                (_thumbnail as Border).Width = _objectBound.Bound.Width;
                (_thumbnail as Border).Height = _objectBound.Bound.Height;
            }
        }

        public void UpdateThumbnailColor()
        {
            if (_thumbnail != null && _visual != null)
            {
                (_thumbnail as Border).Background = FlowItemBrushHelper.GetThumnailBrush(this.RoutableType);
            }
        }

        /// <summary>
        /// Only drops the reference. A later CreateThumbnail builds a new Border.
        /// </summary>
        public void DisposeThumbnail()
        {
            _thumbnail = null;
        }

        #endregion

        #region ========== Route ==========
        public ObservableCollection<FlowRoute> LeftRouteCollection => _leftRouteCollection;
        public ObservableCollection<FlowRoute> RightRouteCollection => _rightRouteCollection;
        public ObservableCollection<FlowRoute> MiddleRouteCollection => _middleRouteCollection;
        public ObservableCollection<FlowRoute> AssociationLineCollection => _associationLineCollection;
        #endregion
        #region  ========== Violation Rule Related  ==========
        public bool IsThisViolationNode
        {
            get => _isThisViolationNode;
            set => _isThisViolationNode = value;
        }
        public bool IsThisNodeHaveDuplicateVersion
        {
            get => _isThisNodeHaveDuplicateVersion;
            set => _isThisNodeHaveDuplicateVersion = value;
        }
        public bool IsThisNormalNode
        {
            // True only when the node is neither a violation node nor has a duplicate version.
            get
            {
                return !IsThisNodeHaveDuplicateVersion && !IsThisViolationNode;
            }
        }

        /// <summary>
        /// Rebuilds FlowID with an instance index so duplicate instances of the same id and type
        /// get distinct IDs. RootFlowID is left unchanged.
        /// </summary>
        public void ChangeFlowIDViolate(int indexOfInstance)
        {
            _flowID = FlowViewID.GenerateFlowID(_id, indexOfInstance, _flowType);
        }
        /// <summary>
        /// Replaces FlowID as given, with no uniqueness check. RootFlowID is left unchanged.
        /// </summary>
        public void UpdateFlowID(string flowID)
        {
            _flowID = flowID;
        }

        protected string _rootFlowID;
        public string RootFlowID
        {
            get => _rootFlowID;
            set => _rootFlowID = value;
        }

        public bool IsActivatingViolationRuleMode { get; set; }
        #endregion
    }
}
