using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace PropertyChannels.Helpers
{
    /// <summary>
    /// A class to describe an adorner placed on a user interface component
    /// that utilizes a PropertyAdornerControl to render itself. This adorner
    /// provides properties that specify position and origin to facilitate
    /// storage as a standard BindableDependencyProperty
    /// </summary>
    public class PropertyAdorner : Adorner
   {
        /// <summary>
        /// Specifies how an X or Y coordinate will be calculated relative
        /// to a specific element.
        /// </summary>
      public enum ERelativeOrigin
      {
            /// <summary>
            /// The offset must be set manually using the AdornerOffsetAdjustment property
            /// </summary>
         Manual,

            /// <summary>
            /// The offset will start in the upper left corner of the element
            /// </summary>
         TopLeft,

            /// <summary>
            /// The offset will start in the center of the upper edge of the element
            /// </summary>
         TopCenter,

            /// <summary>
            /// The offset will start in the upper right corner of the element
            /// </summary>
         TopRight,

            /// <summary>
            /// The offset will start in the lower left corner of the element
            /// </summary>
         BottomLeft,

            /// <summary>
            /// The offset will start in the center of the lower edge of the element
            /// </summary>
         BottomCenter,

            /// <summary>
            /// The offset will start in the lower right corner of the element
            /// </summary>
         BottomRight,

            /// <summary>
            /// The offset will start in the middle of the left edge of the element
            /// </summary>
         LeftCenter,

            /// <summary>
            /// The offset will start in the middle of the right edge of the element
            /// </summary>
         RightCenter,

            /// <summary>
            /// The offset will start in the geometric center of the element
            /// </summary>
         Center
      }
      #region private fields

      private Control _child;
      /// <summary>
      /// This value is used only as a render translation in GetDesiredTransform and never enters
      /// the layout position calculation.
      /// </summary>
      private Point _adornerOffsetAdjustment = new Point( 0, 0 );
      private ERelativeOrigin _adornedElementOrigin;
      private ERelativeOrigin _adornerOrigin;
      private Point _positionDelta = new Point( 0, 0 );
      private UIElement _adornedUIElement;
      private UIElement _locationElement;

      #endregion

      #region constructors

      /// <summary>
      /// Default constructor creates an adorner whose position is based on a
      /// control in the window. The offset will be set to the bottom left of the
      /// adorned element, and the origin will be placed in the upper right of
      /// the Adorner control.
      /// </summary>
      /// <param name="adornedElement">Element upon which to place the PropertyAdornerControl</param>
      /// <param name="locationElement">Reference element that will be used in calculating the position of the adorner</param>
      public PropertyAdorner( UIElement adornedElement, UIElement locationElement )
         : base( adornedElement )
      {
         // The adorned and location elements can differ: the anchor is measured on the location
         // element and expressed in the adorned element's coordinates.
         _adornedUIElement = adornedElement;
         _locationElement = locationElement;
         // The defaults anchor the adorner's top-right corner on the location element's
         // bottom-left corner, so the adorner hangs down to the left. No child is set here, so
         // Child must be assigned before the first layout pass.
         _adornedElementOrigin = ERelativeOrigin.BottomLeft;
         _adornerOrigin = ERelativeOrigin.TopRight;
         _positionDelta = new Point( 0, 0 );
         _adornerOffsetAdjustment = new Point( 0, 0 );
      }

      /// <summary>
      /// Constructs the adorner with a specified PropertyAdornerControl control.
      /// The offset values will be 0. The offset is calculated from the right side
      /// and bottom of the adorned control.
      /// </summary>
      /// <param name="adornedElement">Element upon which we are building an adorner.</param>
      /// <param name="locationElement">Another element that gets used in calculating the adorner position</param>
      /// <param name="adornerControl">You must construct the PropertyAdornerControl and pass it to this function.</param>
      public PropertyAdorner( UIElement adornedElement, UIElement locationElement, Control adornerControl )
         : base( adornedElement )
      {
         _adornedUIElement = adornedElement;
         _locationElement = locationElement;
         this.Child = adornerControl;
         // Both origins are BottomRight, so with no delta the adorner's bottom-right corner lines
         // up with the location element's bottom-right corner.
         _adornedElementOrigin = ERelativeOrigin.BottomRight;
         _adornerOrigin = ERelativeOrigin.BottomRight;
         _positionDelta = new Point( 0, 0 );
         _adornerOffsetAdjustment = new Point( 0, 0 );
      }

      /// <summary>
      /// Constructs the adorner with a specified PropertyAdornerControl control.
      /// Allows you to set the origin from which offsets are calculated.
      /// </summary>
      /// <param name="adornedElement">Element upon which we are building an adorner.</param>
      /// <param name="locationElement">Another element that gets used in calculating the adorner position</param>
      /// <param name="adornerControl">Passed-in PropertyAdornerControl used to render the adorner to the adorned element.</param>
      /// <param name="adornedElementOrigin">Specifies from which reference point an offset will be calculated</param>
      /// <param name="adornerOrigin">Specifies from which reference point an adorner offset will be calculated</param>
      public PropertyAdorner( UIElement adornedElement, UIElement locationElement, Control adornerControl, ERelativeOrigin adornedElementOrigin, ERelativeOrigin adornerOrigin )
         : base( adornedElement )
      {
         _adornedUIElement = adornedElement;
         _locationElement = locationElement;
         Child = adornerControl;
         _adornedElementOrigin = adornedElementOrigin;
         _adornerOrigin = adornerOrigin;
         _positionDelta = new Point( 0, 0 );
         _adornerOffsetAdjustment = new Point( 0, 0 );
      }

      /// <summary>
      /// Constructs the adorner with a specified PropertyAdornerControl control.
      /// </summary>
      /// <param name="adornedElement">Element upon which we are building an adorner.</param>
      /// <param name="locationElement">Another element that gets used in calculating the adorner position</param>
      /// <param name="adornerControl">Passed-in PropertyAdornerControl used to render the adorner to the adorned element.</param>
      /// <param name="adornedElementOrigin">Specifies from which reference point an offset will be calculated</param>
      /// <param name="adornerOrigin">Specifies from which reference point an adorner offset will be calculated</param>
      /// <param name="positionDelta">Position differential</param>
      public PropertyAdorner( UIElement adornedElement, UIElement locationElement, Control adornerControl, ERelativeOrigin adornedElementOrigin, ERelativeOrigin adornerOrigin, Point positionDelta )
         : base( adornedElement )
      {
         _adornedUIElement = adornedElement;
         _locationElement = locationElement;
         Child = adornerControl;
         _adornedElementOrigin = adornedElementOrigin;
         _adornerOrigin = adornerOrigin;
         // PositionDelta is added after the origin alignment. Positive X moves the adorner right
         // and positive Y moves it down.
         _positionDelta = positionDelta;
         _adornerOffsetAdjustment = new Point( 0, 0 );
      }

      #endregion

      #region Adorner overrides

      /// <summary>
      /// Overriden to return the visual child count
      /// </summary>
      protected override int VisualChildrenCount
      {
         get
         {
            // The count is fixed at one even when no child is set, so GetVisualChild(0) can return
            // null.
            return 1;
         }
      }

      /// <summary>
      /// Overriden to return the visual child at a specific index
      /// </summary>
      protected override Visual GetVisualChild( int index )
      {
         // Only index 0 is valid, which matches the single child reported by VisualChildrenCount.
         if ( index != 0 )
         {
            throw new ArgumentOutOfRangeException();
         }
         return _child;
      }

      /// <summary>
      /// Overriden to handle the change in size of the adorned element.
      /// </summary>
      protected override Size MeasureOverride( Size constraint )
      {
         // This throws if no child has been set; only the constructors that take a control assign
         // one.
         _child.Measure( constraint );
         return _child.DesiredSize;
      }

      /// <summary>
      /// Overriden to handle the XY positioning.
      /// </summary>
      /// <param name="finalSize">Final size that needs to be coded for.</param>
      protected override Size ArrangeOverride( Size finalSize )
      {
         // The child is first arranged at the final size so that its RenderSize is current, then
         // placed at the computed anchor, which relies on that RenderSize.
         _child.Arrange( new Rect( finalSize ) );
         _child.Arrange( new Rect( AdornerRelativePosition(), finalSize ) );
         return new Size( _child.ActualWidth, _child.ActualHeight );
      }


      #endregion

      #region public overrides

      /// <summary>
      /// Overriden to get the transformations applied to the PropertyAdornerControl
      /// </summary>
      /// <param name="transform">Base transform reference.</param>
      public override GeneralTransform GetDesiredTransform( GeneralTransform transform )
      {
         GeneralTransformGroup transformGroup = new GeneralTransformGroup();
         transformGroup.Children.Add( base.GetDesiredTransform( transform ) );
         // The manual adjustment is a render translation applied after the layer's transform. It
         // moves the drawn adorner without changing the position worked out in ArrangeOverride.
         transformGroup.Children.Add( new TranslateTransform( _adornerOffsetAdjustment.X, _adornerOffsetAdjustment.Y ) );

         return transformGroup;
      }

      #endregion

      #region protected methods

      /// <summary>
      /// Returns the position at which to render the adorner based
      /// upon the Top, Bottom, Left, Right, TopLeft, BottomRight, TopRight
      /// </summary> 
      protected Point AdornerRelativePosition()
      {
         // The anchor point is taken on the location element and then translated into the adorned
         // element's coordinates, because the adorner layer arranges the child relative to the
         // adorned element.
         Point adornedElementRelativeCoords = GetElementOrigin( _locationElement, AdornedElementOrigin );
         Point originInUIElementCoords = _locationElement.TranslatePoint( adornedElementRelativeCoords, _adornedUIElement );
         // Subtracting the child's own origin puts the chosen point of the adorner on the anchor.
         // PositionDelta is then added on top. Example: anchor at (100, 40), child 30x20 with
         // TopRight origin (30, 0), delta (5, 2): the result is (100-30+5, 40-0+2) = (75, 42).
         Point adornerOffsetPoint = GetElementOrigin( _child, AdornerOrigin );
         originInUIElementCoords.X = originInUIElementCoords.X - ( adornerOffsetPoint.X - PositionDelta.X );
         originInUIElementCoords.Y = originInUIElementCoords.Y - ( adornerOffsetPoint.Y - PositionDelta.Y );

         return originInUIElementCoords;
      }

      #endregion

      #region public properties

      /// <summary>
      /// PropertyAdornerControl for display
      /// </summary>
      public Control Child
      {
         get
         {
            return _child;
         }

         set
         {
            // The old child is detached before the new one is attached, so a control is never
            // registered twice as a visual child of this adorner.
            if ( _child != null )
            {
               RemoveVisualChild( _child );
            }
            _child = value;
            if ( _child != null )
            {
               AddVisualChild( _child );
            }
         }
      }

      /// <summary>
      /// Gets or sets the adjustment values for when you want to manually
      /// move the adorner.
      /// </summary>
      public Point AdornerOffsetAdjustment
      {
         get
         {
            return _adornerOffsetAdjustment;
         }

         set
         {
            _adornerOffsetAdjustment = value;
            UpdatePosition();
         }
      }

      /// <summary>
      /// Gets or sets the adorned element relative point.
      /// </summary>
      public ERelativeOrigin AdornedElementOrigin
      {
         get
         {
            return _adornedElementOrigin;
         }

         set
         {
            _adornedElementOrigin = value;
            UpdatePosition();
         }
      }

      /// <summary>
      /// Gets or sets the adorner relative point
      /// </summary>
      public ERelativeOrigin AdornerOrigin
      {
         get
         {
            return _adornerOrigin;
         }

         set
         {
            _adornerOrigin = value;
            UpdatePosition();
         }
      }

      /// <summary>
      /// Gets or sets the position offset of an existing adorner.
      /// </summary>
      public Point PositionDelta
      {
         get
         {
            return _positionDelta;
         }

         set
         {
            _positionDelta = value;
            UpdatePosition();
         }
      }

      /// <summary>
      /// Gets or sets the element to which we are adding the adrner.
      /// </summary>
      public UIElement AdornedUIElement
      {
         get
         {
            return _adornedUIElement;
         }

         set
         {
            _adornedUIElement = value;
            UpdatePosition();
         }
      }

      /// <summary>
      /// Gets or sets the element to use as the reference location
      /// for the adorner.
      /// </summary>
      public UIElement LocationElement
      {
         get
         {
            return _locationElement;
         }

         set
         {
            _locationElement = value;
            UpdatePosition();
         }
      }

      #endregion

      #region private methods

      /// <summary>
      /// Called when one of the properties of PropertyAdorner is changed,
      /// triggers the repositioning of the adorner.
      /// </summary>
      void UpdatePosition()
      {
         // Parent is null until the adorner has been added to an AdornerLayer. Until then a
         // property change only stores the value, and the new position takes effect on the next
         // layout.
         AdornerLayer layer = (AdornerLayer)Parent;

         if ( layer != null )
         {
            layer.Update( AdornedUIElement );
         }
      }

      /// <summary>
      /// Static function to remove the PropertyAdorner from an given element
      /// </summary>
      public static void RemovePropertyAdorner( UIElement adornedControl )
      {
         // GetAdornerLayer returns null when the element has no adorner layer above it, and the
         // next line then throws. Every adorner on the element is removed, not only
         // PropertyAdorners.
         AdornerLayer layer = AdornerLayer.GetAdornerLayer( adornedControl );
         Adorner[] adorners = layer.GetAdorners( adornedControl );
         if ( adorners != null )
         {
            foreach ( Adorner adorner in adorners )
            {
               layer.Remove( adorner );
            }
         }
      }

      /// <summary>
      /// Static function to get the element-relative X/Y given an ERelativeOrigin
      /// </summary>
      /// <param name="element">The element to which we are applying the ERelativeOrigin</param>
      /// <param name="relativeOrigin">the ERelativOrigin selected</param>
      public static Point GetElementOrigin( UIElement element, ERelativeOrigin relativeOrigin )
      {
         // A null element, or the Manual origin, gives (0, 0). That makes the anchor the element's
         // top-left corner, and only the offsets move it.
         if ( element != null )
         {
            switch ( relativeOrigin )
            {
               case ERelativeOrigin.BottomCenter:
                  // These offsets use RenderSize, which stays 0x0 until the element has been laid
                  // out. Before that every origin collapses to (0, 0).
                  return new Point( element.RenderSize.Width / 2, element.RenderSize.Height );
               case ERelativeOrigin.BottomLeft:
                  return new Point( 0, element.RenderSize.Height );
               case ERelativeOrigin.BottomRight:
                  return new Point( element.RenderSize.Width, element.RenderSize.Height );
               case ERelativeOrigin.TopCenter:
                  return new Point( element.RenderSize.Width / 2, 0 );
               case ERelativeOrigin.TopLeft:
                  return new Point( 0, 0 );
               case ERelativeOrigin.TopRight:
                  return new Point( element.RenderSize.Width, 0 );
               case ERelativeOrigin.LeftCenter:
                  return new Point( 0, element.RenderSize.Height / 2 );
               case ERelativeOrigin.RightCenter:
                  return new Point( element.RenderSize.Width, element.RenderSize.Height / 2 );
               case ERelativeOrigin.Center:
                  return new Point( element.RenderSize.Width / 2, element.RenderSize.Height / 2 );
               default:
                  break;
            }
         }

         return new Point( 0, 0 );
      }
      #endregion
   }
}
