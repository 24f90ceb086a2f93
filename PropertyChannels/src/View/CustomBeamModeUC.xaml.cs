namespace PropertyChannels.View
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using PropertyChannels.ViewModel;

    /// <summary>
    /// Interaction logic for CustomBeamModeUC.xaml
    /// </summary>
    public partial class CustomBeamModeUC : UserControl
    {
        #region Dependency 

        /// <summary> ShowControls </summary>
        public static readonly DependencyProperty ShowControlsProperty = DependencyProperty.Register(
            "ShowControls",
            typeof(bool),
            typeof(CustomBeamModeUC),
            new UIPropertyMetadata(true, new PropertyChangedCallback(OnShowControlsChange)));

        /// <summary>
        /// Gets or sets when flag is true, controls are visible
        /// </summary>
        public bool ShowExtraSettings { get; set; } = false;

        /// <summary>
        /// Gets or sets when flag is true, controls are visible
        /// </summary>
        public bool ShowControls
        {
            get => (bool)GetValue(ShowControlsProperty);
            set => SetValue(ShowControlsProperty, value);
        }

        /// <summary>
        /// Event handler for showing and hiding controls
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnShowControlsChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var baseBeam = (CustomBeamModeUC)sender;
            if (baseBeam.ShowControls == false)
            {
                baseBeam.TopControlsStackPanel.Visibility = Visibility.Collapsed;
                baseBeam.BottomControlsStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                baseBeam.TopControlsStackPanel.Visibility = Visibility.Visible;
                baseBeam.BottomControlsStackPanel.Visibility = Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// Current grid size, all line depends on tghis
        /// </summary>
        private EBeamPrintGridSize _currentGridSize = EBeamPrintGridSize.Medium;

        /// <summary>
        /// default scale
        /// </summary>
        private double defaultScale = 3.6;

        /// <summary>
        /// Stores MouseOriginPoint, need to use for box select
        /// </summary>
        Point _mouseLeftDownPosition;
        Point _mouseCenterDownPosition;

        private bool _isPanningViewport = false;
        private bool _isBoxSelecting = false;

        #region Initialize
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBeamModeUC"/> class.
        /// </summary>
        public CustomBeamModeUC()
        {
            this.InitializeComponent();
        }



        /// <summary>
        /// Event handler for scrollviewer change
        /// It helps to scroll rulers when user scrolls the layout
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ScrollChangedEventArgs</param>
        private void svMain_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Update the rulers when the viewbox scrolls...
            this.svRulerX.ScrollToHorizontalOffset(this.svMain.HorizontalOffset);
            // Only the matching axis is synced. Each ruler scrolls on just one axis, with its
            // other scroll bar disabled.
            this.svRulerY.ScrollToVerticalOffset(this.svMain.VerticalOffset);
        }
        #endregion

        #region ZoomAndPan Events

        /// <summary>
        /// Event Handlers for Scroll
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseWheelEventArgs</param>
        private void ZoomAndPanControl_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var args = e;

            var mouseWheelPosition = args.GetPosition(this.BaseBeamPrintCanvas);

            if (args.Delta < 0)
            {
                // Each wheel notch changes the scale by 0.1 around the cursor position in canvas
                // coordinates. The sign of Delta alone sets the direction, so one event changes
                // the scale by 0.1 however large Delta is.
                this.ZAP.ZoomAboutPoint(ZAP.ContentScale - 0.1, mouseWheelPosition);
            }
            else if (args.Delta > 0)
            {
                this.ZAP.ZoomAboutPoint(ZAP.ContentScale + 0.1, mouseWheelPosition);
            }
        }

        private void ZAP_ContentOffsetXChanged(object sender, EventArgs e)
        {
            Console.WriteLine($"Current OffsetX : {Math.Round(this.ZAP.ContentOffsetX,2)}");
        }

        private void ZAP_ContentOffsetYChanged(object sender, EventArgs e)
        {
            Console.WriteLine($"Current OffsetY : {Math.Round(this.ZAP.ContentOffsetY, 2)}");
        }

        /// <summary>
        /// Triggers when zooming occurred using mouse wheel or double click
        /// </summary>
        private void ZAP_ContentScaleChanged(object sender, EventArgs e)
        {
            Console.WriteLine($"Current ZAP_ContentScaleChanged : {ZAP.ContentScale}");

            // The rulers are redrawn on every scale change, while the grid brushes are redrawn
            // only when the grid size band changes.
            RerenderRulers();

            if (ValidateCurrentGridSize() == true)
            {
                this.DrawIndicatorLineForRulerX();
                this.DrawIndicatorLineForRulerY();
                this.DrawGridLinesBackground();
            }

        }

        /// <summary>
        /// Checks if current grid size is valid. If there is a change in grid size return true
        /// </summary>
        /// <returns>Returns boolean flag</returns>
        private bool ValidateCurrentGridSize()
        {
            // determine the current grid size
            var gridSize = EBeamPrintGridSize.Small;
            // Larger content scale gives a finer grid. Below 2.2 is Large, from 2.2 up to below
            // 4.1 is Medium, and 4.1 or more is Small. The default scale of 3.6 therefore falls in
            // Medium.
            if (this.ZAP.ContentScale < 2.2)
            {
                gridSize = EBeamPrintGridSize.Large;
            }
            else if (this.ZAP.ContentScale < 4.1)
            {
                gridSize = EBeamPrintGridSize.Medium;
            }
            else
            {
                gridSize = EBeamPrintGridSize.Small;
            }

            // Returns true only on a change between bands. Callers redraw the brushes only then,
            // so zooming within one band keeps the existing brushes.
            if (this._currentGridSize != gridSize)
            {
                this._currentGridSize = gridSize;
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Draws Grid Lines for main beam canvas 
        /// </summary>
        private void DrawGridLinesBackground()
        {
            // Draw Main grid lines 
            // Draw a rectangle
            double r = (int)this._currentGridSize;
            var rectangleGeometry = new RectangleGeometry();
            rectangleGeometry.Rect = new Rect(0, 0, r, r);

            var geometryDrawing = new GeometryDrawing();
            geometryDrawing.Pen = new Pen((Brush)System.Windows.Application.Current.Resources["FlowView.Grid.LineBrush"], 0.3);

            geometryDrawing.Geometry = rectangleGeometry;

            // Paint the drawing with a tiled drawing brush.
            var drawingBrush = new DrawingBrush();
            drawingBrush.Drawing = geometryDrawing;
            // The absolute viewport tiles one r by r cell repeatedly across the 1200 by 1200 grid.
            // The cell's stroke forms the grid lines.
            drawingBrush.Viewport = new Rect(0, 0, r, r);
            drawingBrush.ViewportUnits = BrushMappingMode.Absolute;
            drawingBrush.TileMode = TileMode.Tile;

            // finally, set the Drawable background to this brush
            this.MainBeamPrintGrid.Background = drawingBrush;
        }

        /// <summary>
        /// Draws indicator line for Ruler X , So that it matches with grid lines
        /// </summary>
        private void DrawIndicatorLineForRulerX()
        {
            // Draw indicator line for Ruler X 
            // Draw a rectangle
            double r = (int)this._currentGridSize;
            var rectangleGeometry = new RectangleGeometry();
            rectangleGeometry.Rect = new Rect(0, 0, r, r);

            var geometryDrawing = new GeometryDrawing();
            geometryDrawing.Pen = new Pen((Brush)System.Windows.Application.Current.Resources["FlowView.Grid.LineBrush"], 0.3);

            geometryDrawing.Geometry = rectangleGeometry;

            // Paint the drawing with a tiled drawing brush.
            var drawingBrush = new DrawingBrush();
            drawingBrush.Drawing = geometryDrawing;
            // The tile is r wide and about zero tall, so only the vertical edges of the rectangle
            // appear, one every r units. This lines the ruler ticks up with the main grid's
            // vertical lines.
            drawingBrush.Viewport = new Rect(0, 0, r, 0.00001);
            drawingBrush.ViewportUnits = BrushMappingMode.Absolute;
            drawingBrush.TileMode = TileMode.Tile;

            this.IndicatorLineGridX.Background = drawingBrush;
        }

        /// <summary>
        /// Draws indicator line for Ruler Y , So that it matches with grid lines
        /// </summary>
        private void DrawIndicatorLineForRulerY()
        {
            // Draw indicator line for Ruler Y
            // Draw a rectangle
            double r = (int)this._currentGridSize;
            var rectangleGeometry = new RectangleGeometry();
            rectangleGeometry.Rect = new Rect(0, 0, r, r);

            var geometryDrawing = new GeometryDrawing();
            geometryDrawing.Pen = new Pen((Brush)System.Windows.Application.Current.Resources["FlowView.Grid.LineBrush"], 0.3);

            geometryDrawing.Geometry = rectangleGeometry;

            // Paint the drawing with a tiled drawing brush.
            var drawingBrush = new DrawingBrush();
            drawingBrush.Drawing = geometryDrawing;
            // Same trick for Ruler Y: the tile is about zero pixels wide and r tall, so only the
            // horizontal edges of each cell show, one every r units, matching the horizontal grid
            // lines.
            drawingBrush.Viewport = new Rect(0, 0, 0.00001, r);
            drawingBrush.ViewportUnits = BrushMappingMode.Absolute;
            drawingBrush.TileMode = TileMode.Tile;

            this.IndicatorLineGridY.Background = drawingBrush;
        }
        #endregion

        #region Loaded Events


        /// <summary>
        /// Event BHandler for loaded Event occurres when this page is loaded
        /// </summary>
        /// <param name="sender">sender </param>
        /// <param name="e">RoutedEventArgs </param>
        private void ZAP_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
            {
                dc.View = this;
            }

            // The return value is ignored here. The call only syncs _currentGridSize to the
            // starting scale before the three brushes are drawn from it.
            this.ValidateCurrentGridSize();
            this.DrawIndicatorLineForRulerX();
            this.DrawIndicatorLineForRulerY();
            this.DrawGridLinesBackground();
            this.SetViewPortToCenter();

            // When ShowExtraSettings is false, the whole beam print grid ignores hit testing. That
            // disables both clicking on prints and box selection.
            if (ShowExtraSettings == false)
            {
                this.MainBeamPrintGrid.IsHitTestVisible = false;
            }
            else
            {
                this.MainBeamPrintGrid.IsHitTestVisible = true;
            }

            // This repeats the centering done just above. It has an effect only when the
            // DataContext is CT2BeamFormerCustomBeamSettingsVM.
            ResetViewPortToCenter();
        }

        /// <summary>
        /// Requied only if you want, Keep the area tp center of the screen
        /// </summary>
        private void ResetViewPortToCenter()
        {
            if (this.DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
            {
                // Centers the 1200-unit content in the viewport. For example, a viewport 400 units
                // wide gives an offset of (1200 - 400) / 2 = 400. A viewport wider than the
                // content gives a negative offset.
                this.ZAP.ContentOffsetX = (1200 - this.ZAP.ContentViewportWidth) / 2;
                this.ZAP.ContentOffsetY = (1200 - this.ZAP.ContentViewportHeight) / 2; ;
            }
        }

        /// <summary>
        /// Required only if you want, Keep the area tp center of the screen
        /// </summary>
        private void SetViewPortToCenter()
        {
            if (this.DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
            {
                this.ZAP.ContentOffsetX = (1200 - this.ZAP.ContentViewportWidth) / 2;
                this.ZAP.ContentOffsetY = (1200 - this.ZAP.ContentViewportHeight) / 2; ;
            }
        }

        #endregion

        #region Beam Selection

        /// <summary>
        /// This is to select a beam print. It is very important to use preview to get lesser dely
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ZAP_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press point is recorded in the preview phase, before ZAP_MouseLeftButtonDown
            // reads it as the box anchor. Canvas coordinates match those used by the selection box
            // and by SelectBeamPrintByBound.
            _mouseLeftDownPosition = e.GetPosition(this.BaseBeamPrintCanvas);
        }

        /// <summary>
        /// This is to select a beam print. It is very important to use preview to get lesser dely
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ZAP_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isBoxSelecting)
            {
                _isBoxSelecting = false;
                // Capture is taken when box selection starts, so the button-up event reaches here
                // even if the cursor has left the control.
                this.ZAP.ReleaseMouseCapture();

                selectionBox.Visibility = Visibility.Collapsed;

                var nowPoint = e.GetPosition(this.BaseBeamPrintCanvas);
                // Rect normalizes two corner points, so dragging in any direction gives a
                // positive-size bound.
                var rect = new Rect(_mouseLeftDownPosition, nowPoint);

                if (DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
                {
                    dc.SelectBeamPrintByBound(rect);
                }
            }
        }

        /// <summary>
        /// Event handler for Panning or selecting beam print  (Panning(Split selection Left lick) and Beam print selecting by drawing a rectangle)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void ZAP_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isPanningViewport)
            {
                Cursor = Cursors.Hand;
                // Both points are in BaseBeamPrintCanvas space, which moves along with the content
                // offset. Subtracting the whole vector shifts the point under the cursor back
                // toward the press point, so the content follows the mouse while the middle button
                // is held.
                var vector = Mouse.GetPosition(BaseBeamPrintCanvas) - _mouseCenterDownPosition;
                this.ZAP.ContentOffsetX -= vector.X;
                this.ZAP.ContentOffsetY -= vector.Y;
            }
            else if (_isBoxSelecting && e.LeftButton == MouseButtonState.Pressed)
            {
                var nowPoint = e.GetPosition(this.BaseBeamPrintCanvas);

                // Canvas widths cannot be negative, so the left edge and width come from whichever
                // X value is smaller. The Y values below are handled the same way.
                if (_mouseLeftDownPosition.X < nowPoint.X)
                {
                    Canvas.SetLeft(selectionBox, _mouseLeftDownPosition.X);
                    selectionBox.Width = nowPoint.X - _mouseLeftDownPosition.X;
                }
                else
                {
                    Canvas.SetLeft(selectionBox, nowPoint.X);
                    selectionBox.Width = _mouseLeftDownPosition.X - nowPoint.X;
                }

                if (_mouseLeftDownPosition.Y < nowPoint.Y)
                {
                    Canvas.SetTop(selectionBox, _mouseLeftDownPosition.Y);
                    selectionBox.Height = nowPoint.Y - _mouseLeftDownPosition.Y;
                }
                else
                {
                    Canvas.SetTop(selectionBox, nowPoint.Y);
                    selectionBox.Height = _mouseLeftDownPosition.Y - nowPoint.Y;
                }
            }
        }

        /// <summary>
        /// Validate if clicked on the beam print and select it
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
            {
                // Tag is read without a null check. Only elements from the item template, which
                // set Tag to "BeamPrintObject", are expected to reach this handler.
                if (sender is FrameworkElement compo && compo.Tag.Equals("BeamPrintObject"))
                {
                    if (compo.DataContext is BeamPrintVM bp)
                    {
                        // Ctrl passes the press to PressedOnBeamPrint. With no modifier the
                        // selection is replaced by this single print. With Shift alone no
                        // selection call is made here, but the event is still handled.
                        if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
                        {
                            dc.PressedOnBeamPrint(bp.BeamNumber, false, false);
                        }
                        else if ((Keyboard.Modifiers & ModifierKeys.Shift) == 0)
                        {
                            dc.DeselectAllAndSelectSingleBeamPrint(bp.BeamNumber);
                        }

                        // Marks the event handled so it does not go on to ZAP_MouseLeftButtonDown.
                        // That way a click on a print does not deselect everything or start a box.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Every click on ZAP control will trigger this, need to deal with Drag
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ZAP_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click whose source is not a DraggableContentControl counts as empty space. It
            // clears the selection and may begin box selection.
            if ((e.OriginalSource is DraggableContentControl) == false)
            {
                Console.WriteLine("Clicked on Empty space");

                if (DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
                {
                    dc.DeselectAllBeamPrint();
                }

                // Box selection does not start while panning or when a box is already in progress,
                // and needs ShowExtraSettings.
                if (_isPanningViewport == false && 
                    _isBoxSelecting == false &&
                    ShowExtraSettings == true &&
                    (e.OriginalSource is DraggableContentControl) == false)
                {
                    _isBoxSelecting = true;
                    this.ZAP.CaptureMouse();

                    Canvas.SetLeft(selectionBox, _mouseLeftDownPosition.X);
                    Canvas.SetTop(selectionBox, _mouseLeftDownPosition.Y);

                    // The box starts at zero size at the anchor. PreviewMouseMove grows it from
                    // there.
                    selectionBox.Width = 0;
                    selectionBox.Height = 0;
                    selectionBox.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion

        #region ZAP_RulerX Events

        /// <summary>
        /// Currently not using , It is just a side effect of using this control.
        /// </summary>
        private void ZAP_RulerX_ContentScaleChanged(object sender, EventArgs e)
        {
            Console.WriteLine($"ZAP_RulerX_ContentScaleChanged : {ZAP_RulerX.ContentScale}");
        }
        #endregion

        /// <summary>
        /// Event handler to keep the designed layout centered for user
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void CenterButton_Click(object sender, RoutedEventArgs e)
        {
            this.SetViewPortToCenter();
        }

        /// <summary>
        /// Rerendering both rulers
        /// </summary>
        public void RerenderRulers()
        {
            this.RulerX.InvalidateVisual();
            this.RulerY.InvalidateVisual();
        }


        /// <summary>
        /// Event handler for deleting a beam print
        /// Currently ony Beam prints are able to delete
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">DeleteBeamSelected</param>
        private void ZAP_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key==Key.Delete)
            {
                if (DataContext is CT2BeamFormerCustomBeamSettingsVM dc)
                {
                    dc.DeleteBeamSelected();
                }
            }

            // Every key-up is marked handled, not only Delete.
            e.Handled = true;
        }

        /// <summary>
        /// Keyboard focus on ZAP to get key delete event 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ZAP_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // ZAP is focusable, and focusing it after a click lets the control's PreviewKeyUp
            // receive Delete.
            Keyboard.Focus(sender as FrameworkElement);
        }

        /// <summary>
        /// This region handels middle mouse button click to pan the viewport
        /// </summary>
        private void ZAP_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                _mouseCenterDownPosition = e.GetPosition(this.BaseBeamPrintCanvas);

                _isPanningViewport = true;
                // Capture keeps mouse moves and the middle-button up event coming here while the
                // cursor is dragged outside the control.
                this.ZAP.CaptureMouse();
            }
        }

        private void ZAP_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                _isPanningViewport = false;
                // Restores the arrow cursor, since PreviewMouseMove sets a hand cursor during
                // panning.
                Cursor = Cursors.Arrow;
                this.ZAP.ReleaseMouseCapture();
            }
        }

    }
}
