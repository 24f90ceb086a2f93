/*
 * Represents a coloured box on the flow canvas whose border and label colours are derived from its
 * background colour. The constructor stores the box's bounds and then calls SetBoxVisualValue,
 * which decodes the stored label position, derives the colours, raises the size notifications and
 * pushes the values to the view model. CreateVisual builds a FlowColoredBoxVM once and caches the
 * visual it returns. GetLabelPositionToSave and ConvertLabelPositionToLoad are a matching pair: a
 * negative coordinate is saved as its magnitude plus FORCE_MINUS_NUMBER, and on load it is turned
 * back into a negative value.
 */
using FlowView.ChannelViewModel;
using FlowView.Helpers;
using FlowView.InternalEnumerations;
using FlowView.Interfaces;
using FlowView.Manager;
using RmrProtocol_V10;
using System.Windows;
using System;

namespace FlowView.InternalModel
{
    public class FlowLazyColoredBox : FlowLazyNode, IFLowLockable
    {
        public FlowLazyColoredBox(uint id, string name, FlowTypes flowType, uint subroomID,
            Manager.FVObjectSize.ObjectBound objectBound, string backgroundColor, double opacity, Point labelPosition)
            : base(id, name, flowType, ERoutableType.Unknown, subroomID, "", 0)
        {
            UpdateVisualDesign();
            // This assignment must come before SetBoxVisualValue, because that method raises
            // BoxHeight and BoxWidth notifications, and those properties read
            // _objectBound.BodyBound.
            _objectBound = objectBound;
            // True makes SetBoxVisualValue decode the label position given here, since it arrives
            // in the saved, offset form.
            SetBoxVisualValue(backgroundColor, opacity, labelPosition, true);
        }

        /// <summary>
        /// Border and label colors are always derived from the background: the border is darkened
        /// by 0.3 and the label is brightened by 0.6. The colour dialog's previews leave the label
        /// where it stands.
        /// </summary>
        public void SetBoxVisualValue(string backgroundColor, double opacity, Point labelPosition, bool needToRefreshLabelPosition = false)
        {
            Opacity = opacity;
            BackgroundColor = backgroundColor;

            if (needToRefreshLabelPosition)
            {
                LabelPosition = ConvertLabelPositionToLoad(labelPosition);
            }

            BorderColor = ColorHelper.ConvertToBrightnessHexFromHex(BackgroundColor, -0.3f);
            LabelColor = ColorHelper.ConvertToBrightnessHexFromHex(BackgroundColor, 0.6f);

            RefreshWidthHeight();
            UpdateVisual();
        }

        /// <summary>
        /// Reverses the encoding done by GetLabelPositionToSave. For example, a saved X of 20035
        /// becomes -35, while an X of 35 stays 35 because it is not above 20000. The point (0,0) is
        /// returned unchanged. Point is a struct, so changing the parameter does not affect the
        /// caller's value.
        /// </summary>
        private Point ConvertLabelPositionToLoad(Point labelPosition)
        {
            if (!labelPosition.Equals(new Point(0, 0)))
            {
                if (labelPosition.X > FORCE_MINUS_NUMBER)
                {
                    labelPosition.X = -(labelPosition.X - FORCE_MINUS_NUMBER);
                }
                if (labelPosition.Y > FORCE_MINUS_NUMBER)
                {
                    labelPosition.Y = -(labelPosition.Y - FORCE_MINUS_NUMBER);
                }
            }

            return labelPosition;
        }

        /// <summary>
        /// Releases the view model if it is IDisposable, then the visual and the thumbnail, and
        /// only after that hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_viewModel != null)
                {
                    (_viewModel as IDisposable)?.Dispose();
                    _viewModel = null;
                }

                DisposeVisual();
                DisposeThumbnail();
            }

            base.Dispose(disposing);
        }

        public double BoxHeight
        {
            get
            {
                return _objectBound.BodyBound.Height;
            }
        }
        public double BoxWidth
        {
            get
            {
                return _objectBound.BodyBound.Width;
            }
        }
        public string BackgroundColor { get; set; }
        public string BorderColor { get; set; }
        public string LabelColor { get; set; }
        public double Opacity { get; set; }
        public Point LabelPosition { get; set; }
        /// <summary>
        /// Offset added to the magnitude of a negative label coordinate when it is saved, so the
        /// saved value is positive and above this number.
        /// </summary>
        public const int FORCE_MINUS_NUMBER = 20000;

        private bool _isLocking;
        public bool IsLocking
        {
            get => _isLocking;
            set
            {
                // Locking a box also clears its selection. Both IsLocking and IsEnable
                // notifications are raised so that bindings on either property update.
                if (value)
                {
                    IsSelected = false;
                }

                _isLocking = value;
                RefreshUI("IsLocking");
                RefreshUI("IsEnable");
            }
        }

        public override void Select()
        {
            IsSelected = true;
        }

        public override void Deselect()
        {
            IsSelected = false;
        }

        public override void Move(Vector shiftVector)
        {
            base.Move(shiftVector);
        }

        public override void Move(object senderPoint)
        {
            base.Move(senderPoint);
        }

        public override void UpdateName(string newName)
        {
            base.UpdateName(newName);
        }

        /// <summary>
        /// Raises change notifications only, so bindings re-read BoxHeight and BoxWidth from the
        /// current body bound.
        /// </summary>
        public void RefreshWidthHeight()
        {
            RefreshUI("BoxHeight");
            RefreshUI("BoxWidth");
        }
        private readonly object _syncObject = new object();
        /// <summary>
        /// The lock makes sure concurrent callers create the view model and visual only once. The
        /// first call primes the view model with UpdateVisual(true), and later calls return the
        /// cached visual.
        /// </summary>
        public override UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    _viewModel = new FlowColoredBoxVM(this);
                    (_viewModel as FlowColoredBoxVM)?.UpdateVisual(true);
                    _visual = _viewModel.CreateVisual();
                }

                return _visual;
            }
        }

        /// <summary>
        /// Does nothing while no FlowColoredBoxVM exists, that is, before CreateVisual has run.
        /// </summary>
        public void UpdateVisual()
        {
            (_viewModel as FlowColoredBoxVM)?.UpdateVisual(false);
        }

        /// <summary>
        /// Returns the view model's label location, or (0,0) when no FlowColoredBoxVM exists yet.
        /// </summary>
        public Point GetLabelPosition()
        {
            if (_viewModel is FlowColoredBoxVM vm)
            {
                return new Point(vm.LabelTopLocation, vm.LabelLeftLocation);
            }

            return new Point();
        }

        /// <summary>
        /// Also caches the current label location in LabelPosition. Each negative coordinate is
        /// encoded, so (-35, 12) is saved as (20035, 12), and zero or positive values are left
        /// unchanged.
        /// </summary>
        public Point GetLabelPositionToSave()
        {
            LabelPosition = new Point(GetLabelPosition().X, GetLabelPosition().Y);

            var xPos = GetLabelPosition().X;
            var yPos = GetLabelPosition().Y;

            if (xPos < 0)
            {
                xPos = -xPos + FORCE_MINUS_NUMBER;
            }
            if (yPos < 0)
            {
                yPos = -yPos + FORCE_MINUS_NUMBER;
            }

            return new Point(xPos, yPos);
        }

        public override Point GetConnector()
        {
            throw new NotImplementedException();
        }

        public override Point GetConnector(ConnectorPosition connectorSide)
        {
            throw new NotImplementedException();
        }

        public override void UpdateConnectorPoint()
        {

        }

        public override void UpdateVisualDesign()
        {
        }
    }
}
