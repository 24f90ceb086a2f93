/*
 * Computes the layout rectangles of diagram objects: a central body, content and connector strips
 * to its left and right, an overall bound and a margin bound. Per-type sizes come from the
 * Generate*Size methods, and CreateBoundInfo and RecalculateBound lay them out around a body
 * placed at the origin. The Get*Bound methods cache these templates in static dictionaries and
 * hand out clones. The Calculate* and Tile methods move those clones to positions, stack them
 * downward and union them into one bound for a column or group. A separate per-instance cache
 * records the last corrected position of each box, so a caller can turn an absolute position into
 * a shift.
 */
using FlowView.InternalModel;
using FlowView.Extension;
using FlowView.Manager.FVObjectSize;
using FlowView.Resources;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.Manager.MgrResources
{
    public class ObjectBoundHelper
    {
        #region Member Variables

        /// <summary>
        /// Lock object for building and reading the default-bound caches in GetDefaultBound,
        /// GetDefaultControlGroupBound and GetDefaultColoredBoxBound.
        /// </summary>
        private readonly object _synchronize = new object();
        /// <summary>
        /// Last position given for each box ID, stored with X holding the top and Y holding the
        /// left, as CorrectShiftedLocationBox writes it.
        /// </summary>
        private Dictionary<uint, Point> _shiftedBoxCache = new Dictionary<uint, Point>();

        #endregion Member Variables

        #region Static Default Object Bounds

        /// <summary>
        /// Default templates shared by every instance of the helper, one per routable type, each
        /// filled on first request: channels, groups, members, and coloured boxes (the box cache
        /// only ever uses the ControlGroup key).
        /// </summary>
        private static readonly Dictionary<ERoutableType, ObjectBound> _defaultChannelBound = new Dictionary<ERoutableType, ObjectBound>();
        private static readonly Dictionary<ERoutableType, ObjectBound> _defaultGroupBound = new Dictionary<ERoutableType, ObjectBound>();
        private static readonly Dictionary<ERoutableType, ObjectBound> _defaultMemberBound = new Dictionary<ERoutableType, ObjectBound>();
        private static readonly Dictionary<ERoutableType, ObjectBound> _defaultBoxBound = new Dictionary<ERoutableType, ObjectBound>();

        #endregion Static Default Object Bounds

        #region Internal Methods

        /// <summary>
        /// Returns how far a box has moved since the last call for the same ID, and stores the new
        /// position. For example, a first call with (10, 20) returns (10, 20), and a later call
        /// with (15, 25) returns (5, 5).
        /// </summary>
        internal Point CorrectShiftedLocationBox(uint boxID, double correctTop, double correctLeft)
        {
            Point lastLocation;

            if (_shiftedBoxCache.TryGetValue(boxID, out lastLocation))
            {
                // X of the cached point is the previous top and Y is the previous left, matching
                // how the point is stored below.
                var top = correctTop - lastLocation.X;
                var left = correctLeft - lastLocation.Y;
                _shiftedBoxCache[boxID] = new Point(correctTop, correctLeft);

                return new Point(top, left);
            }
            else
            {
                // The first call for a box has no earlier position, so the full position is
                // returned as the shift.
                _shiftedBoxCache[boxID] = new Point(correctTop, correctLeft);
                return new Point(correctTop, correctLeft);
            }
        }

        /// <summary>
        /// Sets the stored position of a known box back to (0, 0), so the next correction returns
        /// the full position again. IDs that were never cached stay absent.
        /// </summary>
        internal void ResetCacheShiftedLocationBox(uint boxID)
        {
            Point lastLocation;

            if (_shiftedBoxCache.TryGetValue(boxID, out lastLocation))
            {
                _shiftedBoxCache[boxID] = default(Point);
            }
        }

        /// <summary>
        /// Returns a copy of the default bound for a type, placed with its body at the origin.
        /// Group bounds and channel bounds are cached in separate dictionaries. MixerBlock channels
        /// take their own body size.
        /// </summary>
        public ObjectBound GetDefaultBound(ERoutableType routableType, bool isGroup = false, bool isLineInput = false)
        {
            lock (_synchronize)
            {
                ObjectBound objBound;

                if (isGroup)
                {
                    if (_defaultGroupBound.TryGetValue(routableType, out objBound))
                    {
                        // The cached template is never returned directly, so callers that move the
                        // result do not shift the template.
                        return objBound.Clone();
                    }
                    else
                    {
                        var defaultSize = GenerateGroupSize(routableType);
                        objBound = CreateBoundInfo(defaultSize);
                        _defaultGroupBound[routableType] = objBound;
                    }
                }
                else if (!_defaultChannelBound.TryGetValue(routableType, out objBound) || isLineInput)
                {
                    var defaultSize = routableType == ERoutableType.MixerBlock ? GenerateMixerBlockSize() : GenerateChannelSize(routableType, isLineInput);
                    objBound = CreateBoundInfo(defaultSize);
                    if (isLineInput)
                    {
                        // Returning here keeps a line-input layout out of _defaultChannelBound.
                        return objBound.Clone();
                    }
                    _defaultChannelBound[routableType] = objBound;
                }

                return objBound.Clone();
            }
        }

        /// <summary>
        /// Returns a copy of the control-group bound: a 200x30 body with no content or connector
        /// sizes set here, stored in the group cache under the ControlGroup key.
        /// </summary>
        public ObjectBound GetDefaultControlGroupBound()
        {
            lock (_synchronize)
            {
                ObjectBound objBound;

                if (_defaultGroupBound.TryGetValue(ERoutableType.ControlGroup, out objBound))
                {
                    return objBound.Clone();
                }
                else
                {
                    var defaultSize = GenerateControlGroupSize();
                    objBound = CreateBoundInfo(defaultSize);
                    _defaultGroupBound[ERoutableType.ControlGroup] = objBound;
                }

                return objBound.Clone();
            }
        }

        /// <summary>
        /// Returns a copy of the coloured-box bound. Its body size comes from FlowStyle, and it is
        /// cached in _defaultBoxBound under the ControlGroup key.
        /// </summary>
        public ObjectBound GetDefaultColoredBoxBound()
        {
            lock (_synchronize)
            {
                ObjectBound objBound;

                if (_defaultBoxBound.TryGetValue(ERoutableType.ControlGroup, out objBound))
                {
                    return objBound.Clone();
                }
                else
                {
                    var defaultSize = GenerateColoredBoxSize();
                    objBound = CreateBoundInfo(defaultSize);
                    _defaultBoxBound[ERoutableType.ControlGroup] = objBound;
                }

                return objBound.Clone();
            }
        }

        /// <summary>
        /// Same cache-then-clone pattern for member channels, using FlowStyle sizes from
        /// GenerateMemberChannelSize. This method does not take the lock.
        /// </summary>
        public ObjectBound GetDefaultMemberBound(ERoutableType routableType)
        {
            ObjectBound objBound;
            if (!_defaultMemberBound.TryGetValue(routableType, out objBound))
            {
                objBound = new ObjectBound();
                var defaultSize = GenerateMemberChannelSize(routableType);
                objBound = CreateBoundInfo(defaultSize);
                _defaultMemberBound[routableType] = objBound;
            }

            return objBound.Clone();
        }

        /// <summary>
        /// Replaces the body height and all four side sizes, keeps the body width, then lays the
        /// object out again from its current body top-left. For example, a 200x30 body at (50, 80)
        /// given height 60 becomes 200x60 at (50, 80), and the side strips, Bound and MarginBound
        /// are rebuilt around it.
        /// </summary>
        public void UpdateSize(ObjectBound objBound, double bodyNewHeight, Size newLeftSize, Size newRightSize, Size leftConnectorSize, Size rightConnectorSize)
        {
            objBound.ObjectSize.BodySize = new Size(objBound.ObjectSize.BodySize.Width, bodyNewHeight);
            objBound.ObjectSize.LeftContentSize = newLeftSize;
            objBound.ObjectSize.RightContentSize = newRightSize;
            objBound.ObjectSize.LeftConnectorSize = leftConnectorSize;
            objBound.ObjectSize.RightConnectorSize = rightConnectorSize;

            RecalculateBound(objBound, objBound.BodyBound.TopLeft);
        }

        /// <summary>
        /// Same as above, but the connector sizes already in ObjectSize are kept.
        /// </summary>
        public void UpdateSize(ObjectBound objBound, double bodyNewHeight, Size newLeftSize, Size newRightSize)
        {
            objBound.ObjectSize.BodySize = new Size(objBound.ObjectSize.BodySize.Width, bodyNewHeight);
            objBound.ObjectSize.LeftContentSize = newLeftSize;
            objBound.ObjectSize.RightContentSize = newRightSize;

            RecalculateBound(objBound, objBound.BodyBound.TopLeft);
        }

        /// <summary>
        /// Replaces both body dimensions and the content sizes, keeps the connectors, and re-lays
        /// out from the current body top-left.
        /// </summary>
        public void UpdateSize(ObjectBound objBound, double bodyNewHeight, double bodyNewWidth, Size newLeftSize, Size newRightSize)
        {
            objBound.ObjectSize.BodySize = new Size(bodyNewWidth, bodyNewHeight);
            objBound.ObjectSize.LeftContentSize = newLeftSize;
            objBound.ObjectSize.RightContentSize = newRightSize;

            RecalculateBound(objBound, objBound.BodyBound.TopLeft);
        }

        /// <summary>
        /// Replaces the body size (a coloured box's) and keeps the content sizes.
        /// </summary>
        public void UpdateSize(ObjectBound objBound, double bodyNewHeight, double bodyNewWidth)
        {
            UpdateSize(objBound, bodyNewHeight, bodyNewWidth, objBound.ObjectSize.LeftContentSize, objBound.ObjectSize.RightContentSize);
        }

        /// <summary>
        /// Builds the combined bound of a column of default-sized objects stacked downward from
        /// basePosition, each separated by objMargin. basePosition is a struct copy, so advancing
        /// it does not affect the caller.
        /// </summary>
        internal ObjectBound CalculateChannelDefaultBound(IEnumerable<ERoutableType> resourceRoutableTypes, Point basePosition, double objMargin, double shiftSecondColumn = 0, bool isAllocatingColoredBox = false)
        {
            // Every part starts as Rect.Empty, so the first Union adopts the first object's
            // rectangle and an empty input leaves all parts empty.
            var resultObjectBound = new ObjectBound
            {
                Bound = Rect.Empty,
                BodyBound = Rect.Empty,
                LeftSideBound = Rect.Empty,
                RightSideBound = Rect.Empty,
                LeftConnectorBound = Rect.Empty,
                RightConnectorBound = Rect.Empty,
                LeftContentBound = Rect.Empty,
                RightContentBound = Rect.Empty
            };

            foreach (var routableType in resourceRoutableTypes)
            {
                var objBound = new ObjectBound();
                // A ControlGroup entry uses the coloured-box template only when
                // isAllocatingColoredBox is set; otherwise it uses the channel template.
                if (routableType == ERoutableType.ControlGroup && isAllocatingColoredBox)
                {
                    objBound = GetDefaultColoredBoxBound();
                }
                else
                {
                    objBound = GetDefaultBound(routableType, false);
                }

                objBound.MoveBound(basePosition);

                // Only the body is shifted by shiftSecondColumn; connectors and content keep their
                // unshifted positions.
                objBound.BodyBound.Y += shiftSecondColumn;

                resultObjectBound.BodyBound.Union(objBound.BodyBound);
                resultObjectBound.LeftConnectorBound.Union(objBound.LeftConnectorBound);
                resultObjectBound.RightConnectorBound.Union(objBound.RightConnectorBound);
                resultObjectBound.LeftContentBound.Union(objBound.LeftContentBound);
                resultObjectBound.RightContentBound.Union(objBound.RightContentBound);

                // An AutoMixer takes two slots: its own margin height plus objMargin, counted
                // twice. For example, a 40-high margin bound with objMargin 10 advances the next
                // object by 100 instead of 50.
                if (routableType == ERoutableType.AutoMixer)
                {
                    basePosition.Y += (objBound.MarginBound.Height + objMargin) * 2;
                }
                else
                {
                    basePosition.Y += objBound.MarginBound.Height + objMargin;
                }
            }

            // The side and overall bounds are rebuilt from the unioned parts, not unioned from
            // each object's own Bound.
            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftConnectorBound);
            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftContentBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightConnectorBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightContentBound);

            resultObjectBound.Bound.Union(resultObjectBound.BodyBound);
            resultObjectBound.Bound.Union(resultObjectBound.LeftSideBound);
            resultObjectBound.Bound.Union(resultObjectBound.RightSideBound);
            // Inflating by zero copies Bound, so the combined result has no extra margin, unlike a
            // single object, whose margin is inflated by ObjectSize.Margin.
            resultObjectBound.MarginBound = Rect.Inflate(resultObjectBound.Bound, 0, 0);

            return resultObjectBound;
        }

        /// <summary>
        /// Like CalculateChannelDefaultBound, but for actual channel nodes: each slot uses the
        /// default layout for the node's type and line-input flag, combined with the node's own
        /// current content sizes. Each node is read as a FlowLazyChannel for its LineInput flag.
        /// </summary>
        internal ObjectBound CalculateChannelBound(IEnumerable<FlowLazyNode> resourceChannels, Point basePosition, double objMargin)
        {
            var resultObjectBound = new ObjectBound
            {
                Bound = Rect.Empty,
                BodyBound = Rect.Empty,
                LeftSideBound = Rect.Empty,
                RightSideBound = Rect.Empty,
                LeftConnectorBound = Rect.Empty,
                RightConnectorBound = Rect.Empty,
                LeftContentBound = Rect.Empty,
                RightContentBound = Rect.Empty
            };

            foreach (var resource in resourceChannels)
            {
                var objBound = GetDefaultBound(resource.RoutableType, false, (resource as FlowLazyChannel).LineInput);

                objBound.MoveBound(basePosition);

                resultObjectBound.BodyBound.Union(objBound.BodyBound);
                resultObjectBound.LeftConnectorBound.Union(objBound.LeftConnectorBound);
                resultObjectBound.RightConnectorBound.Union(objBound.RightConnectorBound);
                // The node's left content keeps its own size but is right-aligned to the default
                // left content's right edge, which meets the body. For example, with a default
                // left content from x = -61 to 0 and a real width of 40, the rect starts at -61,
                // and the offset of 21 moves it to span -40 to 0.
                var realLeftContent = new Rect(objBound.LeftContentBound.TopLeft, resource.ObjectBound.LeftContentBound.Size);
                realLeftContent.Offset(objBound.LeftContentBound.TopRight - realLeftContent.TopRight);
                resultObjectBound.LeftContentBound.Union(realLeftContent);

                // Right content is left-aligned at the body's right edge, so no offset is needed.
                var realRightContent = new Rect(objBound.RightContentBound.TopLeft, resource.ObjectBound.RightContentBound.Size);
                resultObjectBound.RightContentBound.Union(realRightContent);

                basePosition.Y += objBound.MarginBound.Height + objMargin;
            }

            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftConnectorBound);
            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftContentBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightConnectorBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightContentBound);

            resultObjectBound.Bound.Union(resultObjectBound.BodyBound);
            resultObjectBound.Bound.Union(resultObjectBound.LeftSideBound);
            resultObjectBound.Bound.Union(resultObjectBound.RightSideBound);
            resultObjectBound.MarginBound = Rect.Inflate(resultObjectBound.Bound, 0, 0);

            return resultObjectBound;
        }

        /// <summary>
        /// Places a default group template (isGroup: true) with its body top-left at basePosition.
        /// </summary>
        internal ObjectBound CalculateGroupBound(ERoutableType routableType, Point basePosition)
        {
            var objBound = GetDefaultBound(routableType, true);

            objBound.MoveBound(basePosition);
            return objBound;
        }

        /// <summary>
        /// Moves each bound in the list in place, stacking them downward from basePosition with
        /// objMargin between margin bounds. The list itself is not replaced.
        /// </summary>
        internal void TileObjectBounds(ref List<ObjectBound> defaultObjectBounds, Point basePosition, double objMargin)
        {
            var count = defaultObjectBounds.Count();
            for (int i = 0; i < count; i++)
            {
                var bnd = defaultObjectBounds[i];
                bnd.MoveBound(basePosition);
                basePosition.Y += bnd.MarginBound.Height + objMargin;
            }
        }

        /// <summary>
        /// Unions already-placed bounds into one combined bound. The shift is added to each input's
        /// BodyBound.Y, so the caller's objects are changed as well.
        /// </summary>
        internal ObjectBound CalculateBound(IEnumerable<ObjectBound> objectBounds, double shiftSecondColumn = 0)
        {
            var resultObjectBound = new ObjectBound
            {
                Bound = Rect.Empty,
                BodyBound = Rect.Empty,
                LeftSideBound = Rect.Empty,
                RightSideBound = Rect.Empty,
                LeftConnectorBound = Rect.Empty,
                RightConnectorBound = Rect.Empty,
                LeftContentBound = Rect.Empty,
                RightContentBound = Rect.Empty
            };

            foreach (var objBound in objectBounds)
            {
                objBound.BodyBound.Y += shiftSecondColumn;
                resultObjectBound.BodyBound.Union(objBound.BodyBound);
                resultObjectBound.LeftConnectorBound.Union(objBound.LeftConnectorBound);
                resultObjectBound.RightConnectorBound.Union(objBound.RightConnectorBound);
                resultObjectBound.LeftContentBound.Union(objBound.LeftContentBound);
                resultObjectBound.RightContentBound.Union(objBound.RightContentBound);
            }

            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftConnectorBound);
            resultObjectBound.LeftSideBound.Union(resultObjectBound.LeftContentBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightConnectorBound);
            resultObjectBound.RightSideBound.Union(resultObjectBound.RightContentBound);

            resultObjectBound.Bound.Union(resultObjectBound.BodyBound);
            resultObjectBound.Bound.Union(resultObjectBound.LeftSideBound);
            resultObjectBound.Bound.Union(resultObjectBound.RightSideBound);
            resultObjectBound.MarginBound = Rect.Inflate(resultObjectBound.Bound, 0, 0);

            return resultObjectBound;
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Wraps a size set in a new ObjectBound and lays it out with the body at (0, 0).
        /// </summary>
        private static ObjectBound CreateBoundInfo(ObjectSize objSize)
        {
            return RecalculateBound(new ObjectBound { ObjectSize = objSize });
        }

        /// <summary>
        /// Lays the parts out from left to right: left connector, left content, body, right
        /// content, right connector, all top-aligned with the body at location. Each strip is built
        /// at the origin and then offset. With a 200x30 body at (0, 0), 61-wide left content and
        /// 14-wide connectors, the left connector spans -75 to -61, the left content -61 to 0, the
        /// right content 200 to 218 (when 18 wide) and the right connector 218 to 232.
        /// </summary>
        private static ObjectBound RecalculateBound(ObjectBound objBound, Point location = default(Point))
        {
            objBound.BodyBound = new Rect(location, objBound.ObjectSize.BodySize);

            // The left content's right edge meets the body's left edge, so its X is the body's
            // left minus its width.
            objBound.LeftContentBound = new Rect(objBound.ObjectSize.LeftContentSize);
            objBound.LeftContentBound.Offset(objBound.BodyBound.TopLeft.X - objBound.ObjectSize.LeftContentSize.Width, objBound.BodyBound.TopLeft.Y);

            objBound.LeftConnectorBound = new Rect(objBound.ObjectSize.LeftConnectorSize);
            objBound.LeftConnectorBound.Offset(objBound.LeftContentBound.TopLeft.X - objBound.ObjectSize.LeftConnectorSize.Width, objBound.LeftContentBound.TopLeft.Y);

            // A zero-size strip is a degenerate Rect, not Rect.Empty, so it still adds its corner
            // point to the unions below.
            Rect leftSideBound = Rect.Empty;
            leftSideBound.Union(objBound.LeftConnectorBound);
            leftSideBound.Union(objBound.LeftContentBound);
            objBound.LeftSideBound = leftSideBound;

            objBound.RightContentBound = new Rect(objBound.ObjectSize.RightContentSize);
            objBound.RightContentBound.Offset(objBound.BodyBound.TopRight.X, objBound.BodyBound.TopRight.Y);

            objBound.RightConnectorBound = new Rect(objBound.ObjectSize.RightConnectorSize);
            objBound.RightConnectorBound.Offset(objBound.RightContentBound.TopRight.X, objBound.RightContentBound.TopRight.Y);

            Rect rightSideBound = Rect.Empty;
            rightSideBound.Union(objBound.RightContentBound);
            rightSideBound.Union(objBound.RightConnectorBound);
            objBound.RightSideBound = rightSideBound;

            Rect boundingBoundBound = Rect.Empty;
            boundingBoundBound.Union(objBound.BodyBound);
            boundingBoundBound.Union(objBound.LeftSideBound);
            boundingBoundBound.Union(objBound.RightSideBound);
            objBound.Bound = boundingBoundBound;

            // MarginBound extends Bound by ObjectSize.Margin on all four sides. The stacking
            // methods advance by the height of this rect.
            objBound.MarginBound = Rect.Inflate(objBound.Bound, ObjectSize.Margin);

            return objBound;
        }

        /// <summary>
        /// Group layout: 14x30 connectors where the type has them, and a 200x30 body. Left content,
        /// if any, grows with each supported feature and then by 2x2.
        /// </summary>
        private ObjectSize GenerateGroupSize(ERoutableType routableType)
        {
            var objSize = new ObjectSize(routableType);

            if (objSize.HasInputConnector) objSize.LeftConnectorSize = new Size(14, 30);
            if (objSize.HasOutputConnector) objSize.RightConnectorSize = new Size(14, 30);

            if (objSize.HasLeftContent)
            {
                // Left content starts at 0x0, so a type with neither feature still gets only the
                // 2x2 increase.
                Size leftContent = default(Size);

                if (objSize.SupportGatingGroup)
                {
                    leftContent = leftContent.Increase(new Size(20, 30));
                }

                if (objSize.SupportMicReference)
                {
                    leftContent = leftContent.Increase(new Size(14, 30));
                }

                leftContent = leftContent.Increase(2, 2);
                objSize.LeftContentSize = leftContent;
            }
            objSize.BodySize = new Size(200, 30);

            return objSize;
        }

        private ObjectSize GenerateControlGroupSize()
        {

            ObjectSize objSize = new ObjectSize(ERoutableType.ControlGroup);
            objSize.BodySize = new Size(200, 30);

            return objSize;
        }

        /// <summary>
        /// Channel layout uses the same connector and body sizes as groups but larger feature
        /// widths, plus an 18x30 right content strip where the type has one.
        /// </summary>
        private ObjectSize GenerateChannelSize(ERoutableType routableType, bool isLineInput)
        {
            var objSize = new ObjectSize(routableType);

            if (objSize.HasInputConnector) objSize.LeftConnectorSize = new Size(14, 30);
            if (objSize.HasOutputConnector) objSize.RightConnectorSize = new Size(14, 30);

            if (objSize.HasLeftContent)
            {
                Size leftContent = default(Size);

                // For line inputs the left content stays at 0x0 and the 2x2 increase is skipped,
                // while the left-content flag still decides whether the size is assigned.
                if (!isLineInput)
                {
                    if (objSize.SupportGatingGroup)
                    {
                        leftContent = leftContent.Increase(new Size(35, 30));
                    }

                    if (objSize.SupportMicReference)
                    {
                        leftContent = leftContent.Increase(new Size(24, 30));
                    }
                    leftContent = leftContent.Increase(2, 2);
                }

                objSize.LeftContentSize = leftContent;
            }

            if (objSize.HasRightContent)
            {
                objSize.RightContentSize = new Size(18, 30);
            }

            objSize.BodySize = new Size(200, 30);

            return objSize;
        }

        /// <summary>
        /// A MixerBlock gets only a FlowStyle body size; connector and content sizes are not set
        /// here.
        /// </summary>
        private ObjectSize GenerateMixerBlockSize()
        {
            var objSize = new ObjectSize(ERoutableType.MixerBlock);

            objSize.BodySize = FlowStyle.MIXERBLOCK_DEFAULT_SIZE;

            return objSize;
        }

        /// <summary>
        /// A coloured box is built as a ControlGroup with only a FlowStyle body size.
        /// </summary>
        private ObjectSize GenerateColoredBoxSize()
        {
            var objSize = new ObjectSize(ERoutableType.ControlGroup);

            objSize.BodySize = FlowStyle.COLORED_BOX_DEFAULT_SIZE;

            return objSize;
        }

        /// <summary>
        /// Member-channel layout mirrors GenerateChannelSize but takes every size from FlowStyle
        /// constants.
        /// </summary>
        private ObjectSize GenerateMemberChannelSize(ERoutableType routableType)
        {
            var objSize = new ObjectSize(routableType);

            if (objSize.HasInputConnector) objSize.LeftConnectorSize = FlowStyle.MEMBER_CHANNEL_INPUT_CONNECTOR_SIZE;
            if (objSize.HasOutputConnector) objSize.RightConnectorSize = FlowStyle.MEMBER_CHANNEL_OUTPUT_CONNECTOR_SIZE;

            if (objSize.HasLeftContent)
            {
                Size leftContent = default(Size);

                if (objSize.SupportGatingGroup)
                {
                    leftContent = leftContent.Increase(FlowStyle.MEMBER_CHANNEL_GATING_GROUP_ICON_SIZE);
                }

                if (objSize.SupportMicReference)
                {
                    leftContent = leftContent.Increase(FlowStyle.MEMBER_CHANNEL_MIC_REF_DEFAUT_SIZE);
                }
                leftContent = leftContent.Increase(FlowStyle.MEMBER_CHANNEL_LEFT_CONTENT_BORDER_THICKNESS_SIZE);

                objSize.LeftContentSize = leftContent;
            }
            if (objSize.HasRightContent)
            {
                objSize.RightContentSize = FlowStyle.MEMBER_CHANNEL_RIGHT_CONTENT_DEFAULT_SIZE;

                // Right content is widened to at least RIGHT_CONTENT_MIN_WIDTH, and its height is
                // kept.
                if (objSize.RightContentSize.Width < FlowStyle.RIGHT_CONTENT_MIN_WIDTH)
                {
                    objSize.RightContentSize = new Size(FlowStyle.RIGHT_CONTENT_MIN_WIDTH, objSize.RightContentSize.Height);
                }
            }

            objSize.BodySize = FlowStyle.MEMBER_CHANNEL_BODY_SIZE;

            return objSize;
        }

        #endregion Private Methods

    }
}
