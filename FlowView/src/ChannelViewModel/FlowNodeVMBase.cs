/*
 * Provides a flow node view model that takes its identity, geometry, visuals and much of its state
 * from the IFlowItem it wraps, so a node reports whatever that item reports at the moment of each
 * read. The parent reference is the only shared state. It is set by the constructor and can be
 * swapped through Parent, after which every forwarding getter reads the new item. A few flags,
 * such as CanMove, EditingName and the selection and naming switches, are kept on the node itself
 * instead of being forwarded. Derived classes supply CreateVisual, and RaiseFlowPropertyChanged
 * routes change notices through the base view model's RaisePropertyChanged.
 */
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.ViewModel;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace FlowView.ChannelViewModel
{
    #region Class FlowNodeVMBase
    /// <summary>
    /// Each forwarding member dereferences parent on every read, so those reads need a non-null
    /// parent at the time they run.
    /// </summary>
    public abstract class FlowNodeVMBase :
        SimpleViewModelBase,

        IFlowIdAble,
        ISizable,

        IFlowHighlightable,
        IFlowSelectable,
        IFlowVisual,
        IFlowPropertyChanged,
        IMovable
    {
        #region Define Fields

        /// <summary>
        /// The wrapped item behind every forwarding getter. It can be replaced at any time through
        /// Parent.
        /// </summary>
        private IFlowItem parent;

        #endregion

        #region Define Constructor

        /// <summary>
        /// Stores the item as given with no check, so a null only shows up when a forwarding getter
        /// is first read.
        /// </summary>
        public FlowNodeVMBase(IFlowItem parent)
        {
            this.parent = parent;
        }

        #endregion

        #region IFlowIdAble Members

        /// <summary>
        /// FlowID, ID and FlowType are never cached here. They are read from the parent on each
        /// access, so the node and its current parent always report the same identity.
        /// </summary>
        public string FlowID
        {
            get
            {
                return parent.FlowID;
            }
        }

        public uint ID
        {
            get
            {
                return parent.ID;
            }
        }

        public FlowTypes FlowType
        {
            get
            {
                return parent.FlowType;
            }
        }

        #endregion

        #region ISizable Members
        /// <summary>
        /// Bound, BodyBound and MarginBound return the parent's rectangles. Rect is a struct, so
        /// callers receive a copy, and changing that copy does not affect the parent.
        /// </summary>
        public Rect Bound
        {
            get
            {
                return parent.Bound;
            }
        }

        public Rect BodyBound
        {
            get
            {
                return parent.BodyBound;
            }
        }

        public Rect MarginBound
        {
            get
            {
                return parent.MarginBound;
            }
        }

        #endregion

        #region IFlowVisual Members

        /// <summary>
        /// Opacity, IsSelected, Visual, Thumbnail and ThumbnailDepth all come from the parent, so a
        /// change of appearance must be made on the parent to show up here.
        /// </summary>
        public double Opacity
        {
            get
            {
                return parent.Opacity;
            }
        }

        public bool IsSelected
        {
            get
            {
                return parent.IsSelected;
            }
        }

        public UIElement Visual
        {
            get
            {
                return parent.Visual;
            }
        }

        public UIElement Thumbnail
        {
            get
            {
                return parent.Thumbnail;
            }
        }

        public int ThumbnailDepth
        {
            get
            {
                return parent.ThumbnailDepth;
            }
        }

        #endregion

        #region IMovable Members

        /// <summary>
        /// Stored on this node and not forwarded, so it is false until something sets it.
        /// </summary>
        public bool CanMove
        {
            get;
            set;
        }

        /// <summary>
        /// Reading gives the parent's moving state; the node keeps no copy of its own.
        /// </summary>
        public bool IsMoving
        {
            get
            {
                return parent.IsMoving;
            }
            set 
            {
                throw new NotImplementedException();
            }
        }

        public int Depth
        {
            get
            {
                return parent.Depth;
            }
            set 
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// A plain auto-property that raises no property change when assigned.
        /// </summary>
        public string EditingName { get; set; }

        /// <summary>
        /// Tooltip text is read from the parent on each access.
        /// </summary>
        public string ObjectToolTipInfo
        {
            get { return parent.ObjectToolTipInfo; }
        }

        /// <summary>
        /// IsAvailableToTurnOnNamingMode, CanAreaSelectable and CanMouseClickSelectable are local
        /// flags that start as false.
        /// </summary>
        public bool IsAvailableToTurnOnNamingMode
        {
            get;
            set;
        }

        public bool CanAreaSelectable
        {
            get;
            set;
        }

        public bool CanMouseClickSelectable
        {
            get;
            set;
        }

        public bool IsOnCollisionMode
        {
            get
            {
                return parent.IsOnCollisionMode;
            }
            set 
            {
                throw new NotImplementedException();
            }
        }

        public bool CanDisplay
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsVisible
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IFlowHighlightable
        public bool IsThisViolationNode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool IsMarkedHighlighted
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool IsUnmarkedHighlighted
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IFlowChain

        /// <summary>
        /// Swapping the item here changes what every forwarding getter returns but raises no
        /// property change, so bound views keep the old values until a notice is raised.
        /// </summary>
        public IFlowItem Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }
        #endregion

        /// <summary>
        /// Each derived node decides how it is drawn. Nothing in this class calls this method.
        /// </summary>
        public abstract UIElement CreateVisual();

        public UIElement CreateThumbnail()
        {
            throw new NotImplementedException();
        }

        public void Deselect()
        {
            throw new NotImplementedException();
        }

        public void Dim(double opacityLevel)
        {
            throw new NotImplementedException();
        }

        public void DisposeThumbnail()
        {
            throw new NotImplementedException();
        }

        public void DisposeVisual()
        {
            throw new NotImplementedException();
        }

        public void Select()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so a call made
        /// inside the setter of a property named Foo raises a change for Foo. Passing an explicit
        /// name overrides this.
        /// </summary>
        public void RaiseFlowPropertyChanged([CallerMemberName]string propertyName = "")
        {
            RaisePropertyChanged(propertyName);
        }

        public void Move(Vector shiftVector)
        {
            throw new NotImplementedException();
        }

        public void Move(object sender)
        {
            throw new NotImplementedException();
        }

        public void Unhighlight()
        {
            throw new NotImplementedException();
        }

        public void RefreshUI([CallerMemberName]string propertyName = "")
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// For canvas naming
        /// </summary>
        public void UpdateEditingName(string name)
        {
            // The value is assigned through the auto-property, so a binding on EditingName
            // refreshes only if the caller then raises a notice, for example
            // RaiseFlowPropertyChanged(nameof(EditingName)).
            this.EditingName = name;
        }

        public bool IsHighlighted()
        {
            throw new NotImplementedException();
        }

        public bool IsHighlightedAs(bool marked)
        {
            throw new NotImplementedException();
        }

        public bool IsHighlightable()
        {
            throw new NotImplementedException();
        }

        public void Highlight(bool sticked)
        {
            throw new NotImplementedException();
        }

        public bool IsDimed()
        {
            throw new NotImplementedException();
        }
    }
    #endregion
}
