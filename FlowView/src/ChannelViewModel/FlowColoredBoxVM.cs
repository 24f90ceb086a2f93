using System;
using System.Diagnostics.CodeAnalysis;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Utilities;
using RmrProtocol_V10;
using System.Windows;
using System.Windows.Media;
using Slf;
using Common = Common.Utahsystem;
using FlowView.ColoredBox.View;


namespace FlowView.ChannelViewModel
{
    /// <summary>
    /// The view model component for the Flow Colored Box object type.
    /// </summary>
    public class FlowColoredBoxVM : FlowNodeVMBase, IColoredBox
    {
        /// <summary>
        /// The lazy representation of this view- model object.
        /// </summary>
        private FlowLazyColoredBox _lazyParent;

        private Brush _backgroundColor;
        private Brush _borderColor;
        private double _boxHeight;
        private double _boxWidth;
        private double _opacity;
        private Brush _labelBackgroundColor;
        private double _topCoordinate;
        private double _leftCoordinate;
        private double _labelTopLocation;
        private double _labelLeftLocation;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lazyBox"></param>
        public FlowColoredBoxVM(FlowLazyColoredBox lazyBox) : base(lazyBox)
        {
            this._lazyParent = lazyBox;
            this.InitValueData();
        }

        /// <summary>
        /// Gets the name of this colored box.
        /// </summary>
        public string OriginalName
        {
            get
            {
                return this._lazyParent?.OriginalName;
            }
        }

        /// <summary>
        /// Determines whether the colored box is left in edit mode, indicates true if edit mode,
        /// false otherwise.
        /// </summary>
        public bool IsNameInEditMode
        {
            get
            {
                return _lazyParent.IsNameInEditMode;
            }
        }

        /// <summary>
        /// Gets and sets the background color of the flow colored box.
        /// </summary>
        public Brush BackgroundColor
        {
            get
            {
                return this._backgroundColor;
            }
            set
            {
                this._backgroundColor = value;
                this.RaisePropertyChanged(nameof(this.BackgroundColor));
            }
        }

        /// <summary>
        /// Gets and sets the border color of the flow colored box.
        /// </summary>
        public Brush BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.RaisePropertyChanged(nameof(this.BorderColor));
            }
        }

        /// <summary>
        /// Gets and sets the opacity level of the flow colored box.
        /// </summary>
        public double Opacity
        {
            get
            {
                return this._opacity;
            }
            set
            {
                this._opacity = value;
                this.RaisePropertyChanged(nameof(this.Opacity));
            }
        }

        /// <summary>
        /// Create the visual object for the colored box.
        /// </summary>
        /// <returns></returns>
        public override UIElement CreateVisual()
        {
            return new FVColoredBox
            {
                DataContext = this
            };
        }
        /// <summary>
        /// Gets the lazy representation of this view- model object.
        /// </summary>
        public FlowLazyColoredBox LazyParent
        {
            get
            {
                return this._lazyParent;
            }
        }

        /// <summary>
        /// True if the element cannot be interacted with or if changes cannot
        /// be made to it, false if otherwise.
        /// </summary>
        public bool IsLocking
        {
            get
            {
                return this._lazyParent.IsLocking;
            }
        }

        /// <summary>
        /// True if the element is editable, false if otherwise.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                return !this._lazyParent.IsLocking;
            }
        }

        /// <summary>
        /// Update the visual state of this object.
        /// </summary>
        public void UpdateVisual(bool needRefreshLabelPosition)
        {
            // Each colour string from the lazy box is prefixed with "#" before conversion, so it
            // must hold only hex digits; a malformed value makes the converter throw and leaves
            // later brushes unchanged.
            this.BackgroundColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#" + this._lazyParent.BackgroundColor);
            this.BorderColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#" + this._lazyParent.BorderColor);
            this.LabelBackgroundColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#" + this._lazyParent.LabelColor);
            this.Opacity = this._lazyParent.Opacity;
            // Label positions are recalculated only when asked, so a colour-only refresh keeps a
            // label the user has placed.
            if (needRefreshLabelPosition)
            {
                // Corrects the top and left limit within the current body bound
                if (this._lazyParent.LabelPosition.X > this._lazyParent.ObjectBound.BodyBound.Height)
                {
                    // Only the upper limit is clamped; a negative position passes through
                    // unchanged.
                    this.LabelTopLocation = this._lazyParent.ObjectBound.BodyBound.Height;
                }
                else
                {
                    this.LabelTopLocation = this._lazyParent.LabelPosition.X;
                }
                if (this._lazyParent.LabelPosition.Y > this._lazyParent.ObjectBound.BodyBound.Width)
                {
                    this.LabelLeftLocation = this._lazyParent.ObjectBound.BodyBound.Width;
                }
                else
                {
                    this.LabelLeftLocation = this._lazyParent.LabelPosition.Y;
                }
            }
        }

        /// <summary>
        /// Indicates if the component is in focus.
        /// </summary>
        public bool HasFocus
        {
            get
            {
                return this._lazyParent.HasFocus;
            }
            set
            {
                // The getter and the other members reach the lazy box without a null check. Only
                // this setter tolerates a missing parent.
                if (this._lazyParent == null)
                {
                    return;
                }
                this._lazyParent.HasFocus = value;
                // The margin is derived from focus, so the binding must be told to re-read it
                // whenever focus changes.
                RaisePropertyChanged(nameof(this.ColoredBoxMargin));
            }
        }
        /// <summary>
        /// Gets or sets the height of the box.
        /// </summary>
        public double BoxHeight
        {
            // The getter reads from the lazy box while the setter writes a local field. A value
            // set here is never returned and raises no notification.
            get
            {
                return this._lazyParent.BoxHeight;
            }
            set
            {
                this._boxHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the box.
        /// </summary>
        public double BoxWidth
        {
            get
            {
                return this._lazyParent.BoxWidth;
            }
            set
            {
                this._boxWidth = value;
            }
        }

        /// <summary>
        /// Implements logic for changing the point thickness around a channel with Focus.
        /// </summary>
        public double ColoredBoxMargin
        {
            get
            {
                // A focused box gets a 2 pixel margin and an unfocused one gets 0.
                if (this.HasFocus)
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the lower case original name, in order to help cleaning code.
        /// </summary>
        public string LowerCaseOriginalName
        {
            get
            {
                // This throws when there is no parent or no name, because OriginalName then
                // returns null.
                return this.OriginalName.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Gets and sets the label background color of the flow colored box.
        /// </summary>
        public Brush LabelBackgroundColor
        {
            get
            {
                return this._labelBackgroundColor;
            }
            set
            {
                this._labelBackgroundColor = value;
                // Unlike the other brushes, this one is announced through
                // RaiseFlowPropertyChanged.
                this.RaiseFlowPropertyChanged(nameof(this.LabelBackgroundColor));
            }
        }

        /// <summary>
        /// Gets and sets the top location of the label.
        /// </summary>
        public double LabelTopLocation
        {
            get
            {
                return _labelTopLocation;
            }
            set
            {
                // Rounding to whole pixels keeps the label on pixel boundaries. For example, 12.5
                // becomes 12 under banker's rounding.
                this._labelTopLocation = Math.Round(value, 0);
                this.RaisePropertyChanged(nameof(this.LabelTopLocation));
            }
        }

        /// <summary>
        /// Gets and sets the left location of the label.
        /// </summary>
        public double LabelLeftLocation
        {
            get
            {
                return _labelLeftLocation;
            }
            set
            {
                this._labelLeftLocation = Math.Round(value, 0);
                this.RaisePropertyChanged(nameof(this.LabelLeftLocation));
            }
        }

        /// <summary>
        /// Sets the Canvas top with a Y coord in pixels.
        /// </summary>
        public double TopCoordinate
        {
            get
            {
                return this._topCoordinate;
            }

            set
            {
                this._topCoordinate = value;
                this.RaisePropertyChanged(nameof(this.TopCoordinate));
            }
        }

        /// <summary>
        /// Sets the Canvas left with an X coord in pixels.
        /// </summary>
        public double LeftCoordinate
        {
            get
            {
                return this._leftCoordinate;
            }

            set
            {
                this._leftCoordinate = value;
                this.RaisePropertyChanged(nameof(this.LeftCoordinate));
            }
        }

        /// <summary>
        /// Method that initialize data for view model.
        /// </summary>
        private void InitValueData()
        {
            // Setting these through the properties raises change notifications even during
            // construction.
            this.TopCoordinate = 0;
            this.LeftCoordinate = 0;
        }

        /// <summary>
        /// Method that sets the coordinate values to zero.
        /// </summary>
        internal void ResetCoordinateCanvas()
        {
            this.TopCoordinate = 0;
            this.LeftCoordinate = 0;
        }
    }
}
