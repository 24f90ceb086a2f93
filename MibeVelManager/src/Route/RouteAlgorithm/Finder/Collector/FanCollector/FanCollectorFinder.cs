using MibeVel.ChannelViewModel;
using BelveZa.Container;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.ObjectModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder.Collector.FanCollector
{
    /// <summary>
    /// State for one fan beside a target item: blade spacing, the fan rectangle, candidate blade Y
    /// values and the blades placed so far.
    /// </summary>
    public class FanCollector
    {
        public Point RootPoint;
        public IFlowItemVM TargetChannel;
        public int NumberOfBlades;
        public Rect FanRegion;
        public double Distance;
        public double FanWidth;

        public ListThreadSafe<Point> ListBlades = new ListThreadSafe<Point>();

        public double NearDistance;
        public double FarDistance;
        public double FarX;
        public double NearX;
        public double TopY;
        public double BottomY;
        public bool IsRightCollector;

        /// <summary>
        /// CandidateList holds every computed blade Y; AvailableList starts as a copy of it.
        /// </summary>
        public ListThreadSafe<double> CandidateList = new ListThreadSafe<double>();
        public ListThreadSafe<double> AvailableList = new ListThreadSafe<double>();
    }

    public class FanCollectorFactory
    {
        /// <summary>
        /// Single shared instance; the private constructor replaces the field-initialised
        /// dictionary.
        /// </summary>
        private static readonly FanCollectorFactory _instance = new FanCollectorFactory();

        public static FanCollectorFactory Instance
        {
            get { return _instance; }
        }

        private Dictionary<Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection, FanCollectorFinder>
            _fanCollector = new Dictionary
                <Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection, FanCollectorFinder>();

        private FanCollectorFactory()
        {
            _fanCollector = new Dictionary<Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection, FanCollectorFinder>()
                              {
                                  {
                                      Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection.Horizontal, new HorizontalFanCollector()
                                  },
                                  {
                                      Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection.Vertical, new VerticalFanCollector()
                                  },
                                  {
                                      Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection.HorizontalRectangle, 
                                      new RectangleFanning()
                                  },
                              };
        }

        /// <summary>
        /// Returns null for a direction with no registered finder.
        /// </summary>
        public FanCollectorFinder GetFanCollector(Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection direction)
        {
            FanCollectorFinder result = null;
            _fanCollector.TryGetValue(direction, out result);
            return result;
        }

        public IEnumerable<FanCollectorFinder> GetAllFanCollector()
        {
            return _fanCollector.Values;
        }

    }

    public abstract class FanCollectorFinder : ICollector
    {
        protected const double FAN_COLLECTOR_RADIUS = 45;
        protected const double FAN_COLLECTOR_CORNER = 50;//diem gap
        protected const double FAN_DISTANCE = 6;
        protected double maxPropeller; // so lan quat toi da
        protected Dictionary<Point, List<Point>> _fanDictionary = new Dictionary<Point, List<Point>>();

        public FanCollectorFinder()
        {
            maxPropeller = 15;
        }

        public virtual void ClearFanCollector()
        {
            _fanDictionary.Clear();
        }

        /// <summary>
        /// Groups propellers by exact collector point.
        /// </summary>
        protected virtual void AddNewPropeller(Point newPropeller, Point collector)
        {
            if (!_fanDictionary.ContainsKey(collector))
            {
                _fanDictionary.Add(collector, new List<Point>());
            }
            _fanDictionary[collector].Add(newPropeller);
        }

        public abstract ListThreadSafe<Point> Fanning(Point collector, Point nearCollector, FanCollector currentFanCollector, bool isGetFirst);
    }

    public class FanCollectorVM
    {
        public const double DEFAULT_BLADE_DISTANCE = 13.5;
        public const double DEFAULT_FAR_DISTANCE = 50;
        public const double DEFAULT_NEAR_DISTANCE = 40;

        private FanCollector _fanCollector = new FanCollector();

        /// <summary>
        /// Far and near lines sit 50 and 40 units from the root on the chosen side, so FanWidth is
        /// 10. NumberOfBlades starts at 1 here, but ClearFan resets it to 0, after which each
        /// AddFan counts one blade.
        /// </summary>
        public FanCollectorVM(IFlowItemVM target, Point rootCollector, bool isRightCollector = true)
        {
            _fanCollector.TargetChannel = target;
            _fanCollector.RootPoint = rootCollector;
            _fanCollector.Distance = DEFAULT_BLADE_DISTANCE;
            _fanCollector.FarDistance = DEFAULT_FAR_DISTANCE;
            _fanCollector.NearDistance = DEFAULT_NEAR_DISTANCE;
            if (!isRightCollector)
            {
                _fanCollector.FarX = rootCollector.X - _fanCollector.FarDistance;
                _fanCollector.NearX = rootCollector.X - _fanCollector.NearDistance;
            }
            else
            {
                _fanCollector.FarX = rootCollector.X + _fanCollector.FarDistance;
                _fanCollector.NearX = rootCollector.X + _fanCollector.NearDistance;
            }
            _fanCollector.FanWidth = Math.Abs(_fanCollector.FarDistance - _fanCollector.NearDistance);
            _fanCollector.NumberOfBlades = 1;
            _fanCollector.IsRightCollector = isRightCollector;
        }

        public Point RootPoint
        {
            get { return _fanCollector.RootPoint; }
        }

        public ListThreadSafe<Point> Fanning(Point collector, Point pointNearCollector, bool isGetFirst)
        {
            // Always uses the HorizontalRectangle finder, whichever side the collector is on.
            return FanCollectorFactory.Instance.GetFanCollector(Manager.Route.RouteAlgorithm.Finder.Enumeration.CollectorDirection.HorizontalRectangle).Fanning(collector, pointNearCollector, _fanCollector, isGetFirst);
        }

        public void AddFan()
        {
            _fanCollector.NumberOfBlades++;
        }

        /// <summary>
        /// FarX and NearX keep their constructor values. Call this before InitFan again, because
        /// GenerateBladeCandidate appends to CandidateList rather than replacing it.
        /// </summary>
        public void ClearFan()
        {
            _fanCollector.Distance = DEFAULT_BLADE_DISTANCE;
            _fanCollector.FarDistance = DEFAULT_FAR_DISTANCE;
            _fanCollector.NearDistance = DEFAULT_NEAR_DISTANCE;
            _fanCollector.FanWidth = Math.Abs(_fanCollector.FarDistance - _fanCollector.NearDistance);
            _fanCollector.NumberOfBlades = 0;
            _fanCollector.CandidateList.Clear();
            _fanCollector.AvailableList.Clear();
            _fanCollector.ListBlades.Clear();
        }

        public void InitFan(QuadTree<IFlowItemVM> channelQuadTree)
        {
            // Order matters: DefineBladeDistance sets Distance and FanRegion, which
            // GenerateBladeCandidate reads.
            DefineBladeDistance(channelQuadTree);
            GenerateBladeCandidate();
        }

        /// <summary>
        /// Sizes the fan vertically around the root and sets blade spacing so the blades stay
        /// between neighbouring items.
        /// </summary>
        private void DefineBladeDistance(QuadTree<IFlowItemVM> channelQuadTree)
        {
            int numberOfBlades = _fanCollector.NumberOfBlades;
            double distance = _fanCollector.Distance;
            Point rootPoint = _fanCollector.RootPoint;
            double fanWidth = _fanCollector.FanWidth;

            // Window of (blades + 1) × spacing centred on the root Y; with 3 blades and 13.5 that
            // is 54, from root−27 to root+27.
            double influenceRegion = (numberOfBlades + 1) * distance;
            double x = _fanCollector.FarX;//far line
            double yCornerNextX = _fanCollector.NearX;//near line

            double yTop = rootPoint.Y - influenceRegion / 2;
            double yBottom = rootPoint.Y + influenceRegion / 2;
            double topRegionHeight = influenceRegion / 2;
            double bottomRegionHeight = influenceRegion / 2;
            // Keeps the window at y ≥ 0 without changing its height: for root Y 10 the top part
            // becomes 0..10 and the bottom part 10..54.
            if (yTop < 0)
            {
                yBottom = yBottom - yTop;
                topRegionHeight = topRegionHeight + yTop;
                bottomRegionHeight = bottomRegionHeight - yTop;
                yTop = 0;
            }
            // Both probe regions start at the left edge of the fan strip and extend FanWidth to
            // the right.
            Rect topRegion = new Rect(Math.Min(x, yCornerNextX), yTop, fanWidth, topRegionHeight);
            Rect bottomRegion = new Rect(Math.Min(x, yCornerNextX), rootPoint.Y, fanWidth, bottomRegionHeight);
            List<IFlowItemVM> listChannelTop = channelQuadTree.GetNodesInside(topRegion).ToList();
            List<IFlowItemVM> listChannelBottom = channelQuadTree.GetNodesInside(bottomRegion).ToList();

            // The target item itself must not limit its own fan.
            listChannelTop.Remove(_fanCollector.TargetChannel);
            listChannelBottom.Remove(_fanCollector.TargetChannel);
            if ((listChannelTop.Count == 0) && (listChannelBottom.Count == 0))
            {
                _fanCollector.Distance = distance;
            }
            else
            {
                yTop = topRegion.Top;
                yBottom = bottomRegion.Bottom;
                double ytop = GetLargestY(listChannelTop);
                double ybottom = GetSmallestY(listChannelBottom);
                // The helpers return −1 when nothing was found, so only positive edges tighten the
                // window; an edge at exactly 0 is ignored too.
                if (ybottom > 0)
                {
                    yBottom = ybottom;
                }

                if (ytop > 0)
                {
                    yTop = ytop;
                }

                // Spreads the blades evenly between the nearest neighbours: a height of 54 with 2
                // blades gives 18.
                double regionFanHeight = yBottom - yTop;
                if (regionFanHeight > 0)
                    distance = regionFanHeight / (numberOfBlades + 1);
                else
                    distance = 0;
            }
            // Truncates to one decimal, e.g. 13.56 becomes 13.5.
            _fanCollector.Distance = Math.Truncate(distance * 10) / 10;
            _fanCollector.TopY = yTop;
            _fanCollector.BottomY = yBottom;
            // Rect normalises the two corners, so this works for either side.
            _fanCollector.FanRegion = new Rect(new Point(x, yTop), new Point(yCornerNextX, yBottom));
        }

        /// <summary>
        /// The first candidate is the root Y. Others alternate above and below at whole multiples
        /// of Distance and must lie strictly inside FanRegion, until NumberOfBlades values exist.
        /// Example: root 100, spacing 13.5, 4 blades gives 73, 86.5, 100, 113.5 after sorting. With
        /// 0 or 1 blades only the root Y is produced.
        /// </summary>
        private void GenerateBladeCandidate()
        {
            double yTop = _fanCollector.FanRegion.Top;
            double yBottom = _fanCollector.FanRegion.Bottom;
            int n = 1;
            List<double> potentialList = new List<double>();
            potentialList.Add(_fanCollector.RootPoint.Y);
            while (potentialList.Count() < _fanCollector.NumberOfBlades)
            {
                double o1 = _fanCollector.RootPoint.Y - n * _fanCollector.Distance;
                double o2 = _fanCollector.RootPoint.Y + n * _fanCollector.Distance;
                if (o1 > yTop)
                {
                    if (potentialList.Count >= _fanCollector.NumberOfBlades)
                    {
                        break;
                    }
                    potentialList.Add(o1);
                }
                if (o2 < yBottom)
                {
                    if (potentialList.Count >= _fanCollector.NumberOfBlades)
                    {
                        break;
                    }
                    potentialList.Add(o2);
                }
                n++;
            }
            potentialList.Sort();
            _fanCollector.CandidateList.AddRange(potentialList);
            // AvailableList and ListBlades are replaced with new instances, so references taken
            // before this call no longer see updates.
            _fanCollector.AvailableList = new ListThreadSafe<double>();
            _fanCollector.AvailableList.AddRange(_fanCollector.CandidateList);
            _fanCollector.ListBlades = new ListThreadSafe<Point>();
        }

        /// <summary>
        /// Smallest Bounds.Top among the items, or −1 when there are none.
        /// </summary>
        private double GetSmallestY(IEnumerable<IFlowItemVM> source)
        {
            if (source.Count() > 0)
            {
                double res = source.First().Bounds.Top;
                foreach (var item in source)
                {
                    if (item.Bounds.Top < res)
                    {
                        res = item.Bounds.Top;
                    }
                }

                return res;
            }
            return -1;
        }

        /// <summary>
        /// Largest Bounds.Bottom among the items, or −1 when there are none.
        /// </summary>
        private double GetLargestY(IEnumerable<IFlowItemVM> source)
        {
            if (source.Count() > 0)
            {
                double res = source.First().Bounds.Bottom;
                foreach (var item in source)
                {
                    if (item.Bounds.Bottom > res)
                    {
                        res = item.Bounds.Bottom;
                    }
                }

                return res;
            }
            return -1;
        }
    }
}
