using System;
using System.Collections.Generic;
using MibeVel.Resource;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;

namespace MibeVel.ChannelView
{
    public class FlowLine : Canvas
    {
        /// <summary>
        /// _content is the drawn line, _background carries the same geometry with a transparent
        /// stroke, and _endPoint draws the end marker.
        /// </summary>
        private Path _content = new Path();
        private Path _background = new Path();
        private Path _endPoint = new Path();

        private double _mergePointSize = FlowStyle.DEFAULT_MERGEPOINT_SIZE;


        private List<Point> _mergingPoints = new List<Point>();                   //匯流點座標集合
        private List<Point> _bridgePoints = new List<Point>();                //跨接點座標集合
        private List<Point> _pointList = new List<Point>();                        //點集合



        public FlowLine()
        {
            // The background line is never visible; it only widens the area that takes hits.
            _background.Stroke = Brushes.Transparent;

            this.Children.Add(_content);
            this.Children.Add(_background);
            this.Children.Add(_endPoint);

        }

        #region Properties


        public List<Point> PointList
        {
            get
            {
                return _pointList;

            }
            set
            {
                if (_pointList != value)
                {
                    _pointList = value;

                    // Assigning a new list redraws at once, but changing the current list in place
                    // does not; UpdatePath must then be called by hand.
                    UpdatePath();
                    

                }
            }
        }

        /// <summary>
        /// 匯流點座標集合
        /// </summary>
        public List<Point> MergingPoints
        {
            get
            {
                return _mergingPoints;

            }
            set
            {
                if (_mergingPoints != value)
                {
                    // Setting merge or bridge points does not redraw; they only take effect on the
                    // next UpdatePath.
                    _mergingPoints = value;
                    
                }
            }
        }

        /// <summary>
        /// 跨接點座標集合
        /// </summary>
        public List<Point> BridgePoints
        {
            get
            {
                return _bridgePoints;

            }
            set
            {
                if (_bridgePoints != value)
                {
                    _bridgePoints = value;
                }
            }
        }

        public Brush Stroke
        {
            get
            {
                return _content.Stroke;
            }

            set
            {
                _content.Stroke = value;
                // The end marker uses the line's brush for both outline and fill, so it always
                // matches the line color.
                _endPoint.Stroke = value;
                _endPoint.Fill = value;

                
            }
        }

        public double StrokeThickness
        {
            get
            {
                return _content.StrokeThickness;
            }

            set
            {
                _content.StrokeThickness = _endPoint.StrokeThickness = value;
                // A thickness of 4 keeps the hit line at 4; any other value doubles it, so 2 gives
                // a hit line of 4 and 3 gives 6.
                if (value == 4)
                {
                    _background.StrokeThickness = value ;
                }
                else
                {
                    _background.StrokeThickness = 2 * value;
                }

            }
        }

        public DoubleCollection StrokeDashArray
        {
            get
            {
                return _content.StrokeDashArray;
            }

            set
            {
                _content.StrokeDashArray = value;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// 最早期更新開始到結束的座標集合(代名詞為LinePointCollection)
        /// 在PointList被被付值以後會直接更新Path，因此此為控制項中暫存PointList的函數
        /// 結合UpdatePath就不會產生線略有偏移的情況。
        /// </summary>
        public void UpdateData(PointCollection points)
        {
            // Fields are set directly so PointList's setter does not redraw before the merge and
            // bridge points are in place; the list is a copy, so later edits to points do not
            // change it.
            _pointList = new List<Point>(points);

        }

        /// <summary>
        /// 更新Path: the straight segments through the points, a dot on each merging point (where
        /// routes join); a path with any infinite coordinate is skipped and the previous geometry
        /// stays on screen.
        /// </summary>
        public void UpdatePath()
        {
            foreach (Point p in _pointList)
            {
                if (Double.IsInfinity(p.X) || Double.IsInfinity(p.Y))
                {
                    return;
                }
            }

            PathGeometry line = new PathGeometry();
            if (_pointList.Count > 0)
            {
                PathFigure figure = new PathFigure() { StartPoint = _pointList[0], IsFilled = false };
                for (int i = 1; i < _pointList.Count; i++)
                {
                    figure.Segments.Add(new LineSegment(_pointList[i], true));
                }
                line.Figures.Add(figure);
            }
            _content.Data = line;                                     //content為實際內容的線
            _background.Data = line;                                  //background為背景線，其使用與content相同的資料，但設定背景線為透明，

            GeometryGroup dots = new GeometryGroup();
            foreach (Point p in _mergingPoints)
            {
                dots.Children.Add(new EllipseGeometry(p, _mergePointSize / 2, _mergePointSize / 2));
            }
            _endPoint.Data = dots;
        }
        #endregion
    }

    public class RouteDataCollection
    {
        public PointCollection Points { get; set; } = new PointCollection();
        public List<Point> BridgePoints { get; set; } = new List<Point>();
        public List<Point> MergingPoints { get; set; } = new List<Point>();

        /// <summary>
        /// The constructor copies all three inputs, so later changes to the caller's collections do
        /// not affect this object.
        /// </summary>
        public RouteDataCollection(PointCollection points, List<Point> bridgePoints, List<Point> mergingPoints)
        {
            this.Points = new PointCollection(points);
            this.BridgePoints = new List<Point>(bridgePoints);
            this.MergingPoints = new List<Point>(mergingPoints);
        }
    }
}
