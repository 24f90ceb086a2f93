/*
 * Positions flow nodes on a canvas by stacking them in vertical columns, and works out the offset
 * that places a new layout next to an existing one. CorrectPosition groups nodes by routable type
 * through Split, walks the types in the fixed order from InitDefaultOrders, and hands each group
 * to PlaceNodes, which asks GetNextPosition for one point per node. Column X positions, Y cursors
 * and sub-column counts live on the instance returned by StaticLayout. X positions and counts
 * carry over between CorrectPosition calls, while Y cursors are reset after each one. ShiftLayout
 * and FindSpaceToPlaceNewLayout let callers move that state and choose where the next batch goes.
 */
using FlowView;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Resources;
using RmrProtocol_V10;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace FlowView.Manager.MgrResources
{
    /// <summary>
    /// Column state is keyed by the five FlowTypes in orderXColumn. A column whose X equals
    /// DEFAULT_POSITION_X has not received a node yet.
    /// </summary>
    internal class Layout
    {
        /// <summary>
        /// Only the height is read, as the vertical step between consecutive nodes in one column.
        /// </summary>
        readonly Size NODE_BOUND_SIZE = new Size(NODE_WIDTH, NODE_HEIGHT);

        /// <summary>
        /// Gaps that FindSpaceToPlaceNewLayout leaves between an old and a new layout.
        /// </summary>
        private const double SEPARATE_Y_SPACE = 10;
        private const double SEPARATE_X_SPACE = 100;
        /// <summary>
        /// Sentinel X meaning the column is not inserted. It is compared by exact equality, so a
        /// real column that landed on this value would count as not inserted.
        /// </summary>
        private const double DEFAULT_POSITION_X = -0.5;

        private const double NODE_WIDTH = 500;
        /// <summary>
        /// Width the None column reserves per sub-column when a column to its right is inserted,
        /// used there in place of NODE_WIDTH.
        /// </summary>
        private const double GATING_GROUP_WIDTH = 280;
        private const double NODE_HEIGHT = 40;

        /// <summary>
        /// Left edge of each column's first sub-column, or the sentinel.
        /// </summary>
        private Dictionary<FlowTypes, double> columnXPosition;
        /// <summary>
        /// Next free Y in each column. GatingGroup and InOut start 20 lower than the others.
        /// </summary>
        private Dictionary<FlowTypes, double> columnYPosition;
        /// <summary>
        /// Number of sub-columns each column spans. It is 0 until the column is inserted and grows
        /// by one each time the column wraps past MAIN_CONTENT_SIZE.
        /// </summary>
        private Dictionary<FlowTypes, int> columnCount;
        /// <summary>
        /// Order in which routable types are placed. Earlier types get the upper slots of their
        /// column.
        /// </summary>
        private IEnumerable<ERoutableType> orders;
        /// <summary>
        /// Left-to-right order of the columns, used to find neighbours when a column is inserted or
        /// widened.
        /// </summary>
        private List<FlowTypes> orderXColumn;

        static private Layout STATIC_LAYOUT;

        /// <summary>
        /// Returns the shared instance, building a fresh one on first use or when reset is true.
        /// Without a reset, column positions and counts from earlier layouts keep affecting new
        /// placements.
        /// </summary>
        internal static Layout StaticLayout(bool reset = false)
        {

            if (reset || STATIC_LAYOUT == null)
            {
                STATIC_LAYOUT = new Layout
                {
                    columnXPosition = new Dictionary<FlowTypes, double>
                    {
                        { FlowTypes.None, DEFAULT_POSITION_X },
                        { FlowTypes.GatingGroup, DEFAULT_POSITION_X },
                        { FlowTypes.Input, DEFAULT_POSITION_X },
                        { FlowTypes.InOut, DEFAULT_POSITION_X },
                        { FlowTypes.Output, DEFAULT_POSITION_X }
                    },

                    columnYPosition = new Dictionary<FlowTypes, double>
                    {
                        { FlowTypes.None, 0 },
                        { FlowTypes.GatingGroup, 20 },
                        { FlowTypes.Input, 0 },
                        { FlowTypes.InOut, 20 },
                        { FlowTypes.Output, 0 }
                    },

                    columnCount = new Dictionary<FlowTypes, int>
                    {
                        { FlowTypes.None, 0 },
                        { FlowTypes.GatingGroup, 0 },
                        { FlowTypes.Input, 0 },
                        { FlowTypes.InOut, 0 },
                        { FlowTypes.Output, 0 }
                    },

                    orders = InitDefaultOrders(),
                    orderXColumn = InitOrderXColumn(),
                };
            }

            return STATIC_LAYOUT;

        }

        internal void CorrectPosition(IEnumerable<FlowLazyNode> allNode)
        {
            // Iteration follows orders, so a type with no bucket is skipped, and a bucket whose
            // type is not in orders is never placed.
            var splitte = Split(allNode);
            foreach (var type in orders)
            {
                if (splitte.TryGetValue(type, out var outNodes))
                {
                    PlaceNodes(outNodes, type.ConvertToFlowType());
                }
            }
            // Y cursors return to their start values so the next call fills columns from the top
            // again. X positions and counts are kept.
            ResetYColumn();
        }

        private void PlaceNodes(IEnumerable<FlowLazyNode> nodes, FlowTypes flowType)
        {

            // MixerBlock and Camera are folded into InOut and GatingGroup, which have entries in
            // the column dictionaries.
            if (flowType == FlowTypes.MixerBlock)
            {
                flowType = FlowTypes.InOut;
            }
            else if (flowType == FlowTypes.Camera)
            {
                flowType = FlowTypes.GatingGroup;
            }

            foreach (var obj in nodes)
            {
                // Dependent objects get no slot of their own.
                if (obj.IsDependentObject()) continue;

                var position = GetNextPosition(flowType);
                obj.Move(position);
            }

        }

        private static List<ERoutableType> InitDefaultOrders()
        {
            var result = new List<ERoutableType>();

            result.Add(ERoutableType.RoutingGroup);
            result.Add(ERoutableType.Camera);

            result.Add(ERoutableType.Source);
            result.Add(ERoutableType.RouterSourceInput);
            result.Add(ERoutableType.RouterInput);
            result.Add(ERoutableType.RouterInputConnector);
            result.Add(ERoutableType.RouterWirelessInput);
            result.Add(ERoutableType.RouterSDI2VideoInput);
            result.Add(ERoutableType.SyncGeneratorLocation);

            result.Add(ERoutableType.Processor);

            result.Add(ERoutableType.RouterSourceOutput);
            result.Add(ERoutableType.RouterOutput);
            result.Add(ERoutableType.RouterOutputConnector);
            result.Add(ERoutableType.RouterWirelessOutput);
            result.Add(ERoutableType.RouterSDI2VideoOutput);
            result.Add(ERoutableType.RouterDestination);
            result.Add(ERoutableType.RouterDestinationOutput);
            result.Add(ERoutableType.RouterDestinationInput);

            result.Add(ERoutableType.MixerEffectBlock);
            result.Add(ERoutableType.MixerBlock);

            result.Add(ERoutableType.MixerMEBlock);
            result.Add(ERoutableType.MixerMEBackgroundSource);
            result.Add(ERoutableType.MixerMEForegroundSource);
            result.Add(ERoutableType.MixerAuxSource);

            result.Add(ERoutableType.RouterLocation);
            result.Add(ERoutableType.Sensor);

            result.Add(ERoutableType.RouterDestinationGroup);
            result.Add(ERoutableType.RouterSourceGroup);
            result.Add(ERoutableType.RouterLevelAndGroup);

            result.Add(ERoutableType.RouterWirelessGroup);
            result.Add(ERoutableType.RouterSDI2VideoGroup);
            result.Add(ERoutableType.WirelessTransceivers);

            result.Add(ERoutableType.Recorder);
            result.Add(ERoutableType.Monitor);
            result.Add(ERoutableType.Multiviewer);
            result.Add(ERoutableType.Converter);
            result.Add(ERoutableType.Encoder);
            result.Add(ERoutableType.Decoder);
            result.Add(ERoutableType.AudioEmbedder);
            result.Add(ERoutableType.AudioDeembedder);
            result.Add(ERoutableType.Intercom);
            result.Add(ERoutableType.Tally);
            result.Add(ERoutableType.TimecodeGenerator);
            result.Add(ERoutableType.Storage);
            return result;
        }

        private static List<FlowTypes> InitOrderXColumn()
        {
            var result = new List<FlowTypes>();

            result.Add(FlowTypes.None);
            result.Add(FlowTypes.GatingGroup);
            result.Add(FlowTypes.Input);
            result.Add(FlowTypes.InOut);
            result.Add(FlowTypes.Output);

            return result;
        }

        private Point GetNextPosition(FlowTypes flowType)
        {
            var x = columnXPosition[flowType];

            // First node for this column: InsertColumn sets its X and pushes inserted columns on
            // its right further over.
            if (x == DEFAULT_POSITION_X) //column has not been inserted
            {
                InsertColumn(flowType, out x);
            }
            else if (columnYPosition[flowType] >= FlowStyle.MAIN_CONTENT_SIZE)
            {
                // The column is full, so a new sub-column starts at Y 0 and every inserted column
                // to the right moves one node width. For example, Input at X 500 with count 1
                // wraps to count 2, so its next node lands at X 1000, and an inserted Output
                // column moves 500 to the right.
                columnCount[flowType]++;
                columnYPosition[flowType] = 0;
                for (int i = orderXColumn.IndexOf(flowType) + 1; i < orderXColumn.Count; i++)
                {
                    if (columnXPosition[orderXColumn[i]] != DEFAULT_POSITION_X)
                    {
                        columnXPosition[orderXColumn[i]] += NODE_WIDTH;
                    }
                }
            }

            // Sub-columns sit NODE_WIDTH apart, so count 1 gives X = x and count 3 gives X = x +
            // 1000.
            Point result = new Point
            {
                X = x + (columnCount[flowType] - 1) * NODE_WIDTH,
                Y = columnYPosition[flowType],
            };

            // Advances the cursor by 40, so consecutive nodes sit at Y 0, 40, 80 and so on.
            columnYPosition[flowType] += NODE_BOUND_SIZE.Height;

            return result;


        }

        private void InsertColumn(FlowTypes flowType, out double x)
        {
            // Counts the column as one sub-column wide before the neighbour shift below reads that
            // count.
            columnCount[flowType]++;
            int indexOfInsertedColumn = orderXColumn.IndexOf(flowType);
            bool beginColumn = true;
            // The nearest inserted column to the left decides the new X: its X plus its width
            // times its sub-column count.
            for (int i = indexOfInsertedColumn - 1; i >= 0; i--)
            {
                if (columnXPosition[orderXColumn[i]] != DEFAULT_POSITION_X)
                {

                    if (orderXColumn[i] == FlowTypes.None)
                    {  //handle none node as a special case
                        // None sub-columns are GATING_GROUP_WIDTH wide. With None at 0 and count
                        // 1, the next column starts at 280.
                        columnXPosition[flowType] = columnXPosition[orderXColumn[i]] + GATING_GROUP_WIDTH * columnCount[orderXColumn[i]];
                        beginColumn = false;
                        break;
                    }

                    columnXPosition[flowType] = columnXPosition[orderXColumn[i]] + NODE_WIDTH * columnCount[orderXColumn[i]];
                    beginColumn = false;
                    break;
                }
            }

            // No inserted column lies to the left, so this column starts at 0.
            if (beginColumn)
            {
                columnXPosition[flowType] = 0;
            }

            // Each inserted column to the right moves over by the new column's width. For example,
            // with Input alone at 0, inserting GatingGroup puts it at 0 and moves Input to 500.
            for (int i = indexOfInsertedColumn + 1; i < orderXColumn.Count; i++)
            {
                if (columnXPosition[orderXColumn[i]] != DEFAULT_POSITION_X)
                {
                    columnXPosition[orderXColumn[i]] += NODE_WIDTH * columnCount[flowType];
                }
            }

            x = columnXPosition[flowType];
        }

        /// <summary>
        /// Restores the same start values StaticLayout uses, which also undoes any Y offset from
        /// ShiftLayout.
        /// </summary>
        private void ResetYColumn()
        {
            //reset Y
            columnYPosition = new Dictionary<FlowTypes, double>
            {
                { FlowTypes.None, 0 },
                { FlowTypes.GatingGroup, 20 },
                { FlowTypes.Input, 0 },
                { FlowTypes.InOut, 20},
                { FlowTypes.Output, 0 }
            };

        }


        /// <summary>
        /// Buckets nodes by routable type and skips nodes already in a bucket. Routing groups
        /// without members go into the RoutingGroup bucket. A dependent object is replaced by the
        /// routing groups of its type whose first member has the same FlowID, so that group is
        /// placed in the object's slot.
        /// </summary>
        private Dictionary<ERoutableType, List<FlowLazyNode>> Split(IEnumerable<FlowLazyNode> allNode)
        {
            Dictionary<ERoutableType, List<FlowLazyNode>> result = new Dictionary<ERoutableType, List<FlowLazyNode>>();
            // Sorting by FlowType fixes the order within each bucket. ToList materializes the
            // result so the inner queries below do not re-sort on each pass.
            allNode = allNode.OrderBy(node => node.FlowType).ToList();

            foreach (FlowLazyNode node in allNode)
            {
                if (node.IsRoutingGroup()
                    && !((FlowLazyRoutingGroup)node).Members.Any())
                {
                    if (result.TryGetValue(ERoutableType.RoutingGroup, out var nodes))
                    {
                        if (!nodes.Contains(node))
                        {
                            nodes.Add(node);
                        }
                    }
                    else
                    {
                        result[ERoutableType.RoutingGroup] = new List<FlowLazyNode> { node };
                    }
                    continue;
                }

                if (result.TryGetValue(node.RoutableType, out var items))
                {

                    if (node.IsDependentObject())
                    {
                        // Matching routing groups are appended to the bucket this type already
                        // has.
                        allNode.Where(group => group.IsRoutingGroup() && group.RoutableType == node.RoutableType)
                            .Cast<FlowLazyRoutingGroup>()
                            .ToList()
                            .ForEach(group =>
                            {
                                if (group.Members.Any() && group.Members.First().FlowID.Equals(node.FlowID))
                                {
                                    items.Add(group);
                                }
                            });
                    }
                    else if (!items.Contains(node))
                    {
                        items.Add(node);
                    }
                }
                else
                {
                    if (node.IsDependentObject())
                    {
                        allNode.Where(group => group.IsRoutingGroup() && group.RoutableType == node.RoutableType)
                            .Cast<FlowLazyRoutingGroup>()
                            .ToList()
                            .ForEach(group =>
                            {
                                if (group.Members.Any() && group.Members.First().FlowID.Equals(node.FlowID))
                                {
                                    // Each match assigns a new one-item list, so with several
                                    // matches the last one remains. With no match, no bucket is
                                    // created and the next node of this type starts it.
                                    result[node.RoutableType] = new List<FlowLazyNode> { group };
                                }
                            });
                    }
                    else
                    {
                        result[node.RoutableType] = new List<FlowLazyNode> { node };
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// shift all column positions by vector
        /// </summary>
        /// <param name="vector">offset to apply</param>
        internal void ShiftLayout(Vector vector)
        {
            // Columns still at DEFAULT_POSITION_X keep the sentinel and still count as not
            // inserted. The Y shift lasts only until the next CorrectPosition, which resets Y.
            foreach (var flowtype in columnXPosition.Keys.ToList())
            {
                if (columnXPosition[flowtype] != DEFAULT_POSITION_X)
                {
                    columnXPosition[flowtype] += vector.X;
                }
                // Y is shifted for every column, including columns that are not yet inserted.
                columnYPosition[flowtype] += vector.Y;
            }
        }

        /// <summary>
        /// generate new vector to place a new layout near [oldLayout]
        /// </summary>
        /// <param name="oldLayout">old layout</param>
        /// <param name="newLayout">new layout in right orientation</param>
        /// <param name="vector">vector to apply to new layout</param>
        public void FindSpaceToPlaceNewLayout(Rect oldLayout, Rect newLayout, out Vector vector)
        {
            // Keeping the current corner gives a zero vector when no side fits.
            Point left_top = newLayout.TopLeft;

            // Sides are tried in the order bottom, right, top, left, and the first one that fits
            // is used.
            if (CanPlaceAtBottom(oldLayout, newLayout))
            {
                // Aligns to the old left edge 10 below it. An old layout with bottom 400 and left
                // 0 gives a corner at (0, 410).
                left_top = new Point(oldLayout.Left, oldLayout.Bottom + SEPARATE_Y_SPACE);
            }
            else if (CanPlaceAtRight(oldLayout, newLayout))
            {
                // Placed 100 to the right of the old layout, with the top edges aligned.
                left_top = new Point(oldLayout.Right + SEPARATE_X_SPACE, oldLayout.Y);
            }
            else if (CanPlaceAtTop(oldLayout, newLayout))
            {
                left_top = new Point(oldLayout.Left, oldLayout.Top - newLayout.Height - SEPARATE_Y_SPACE);
            }
            else if (CanPlaceAtLeft(oldLayout, newLayout))
            {
                left_top = new Point(oldLayout.Left - newLayout.Width - SEPARATE_X_SPACE, oldLayout.Top);
            }

            // Offset from the current corner to the chosen one. A target of (0, 410) from (200,
            // 50) gives (-200, 360).
            vector = left_top - newLayout.TopLeft;
        }

        private bool CanPlaceAtBottom(Rect oldLayout, Rect newLayout)
        {
            // Bottom fits when the new layout, stacked SEPARATE_Y_SPACE below the old one and
            // aligned to its left edge, stays within MAIN_CONTENT_SIZE in both directions.
            return oldLayout.Bottom + newLayout.Height + SEPARATE_Y_SPACE <= FlowStyle.MAIN_CONTENT_SIZE
                && oldLayout.Left + newLayout.Width <= FlowStyle.MAIN_CONTENT_SIZE;

        }

        private bool CanPlaceAtRight(Rect oldLayout, Rect newLayout)
        {
            // Only the horizontal extent is checked here. The new layout keeps the old layout's
            // top.
            return oldLayout.Right + newLayout.Width + SEPARATE_X_SPACE <= FlowStyle.MAIN_CONTENT_SIZE;

        }
        private bool CanPlaceAtTop(Rect oldLayout, Rect newLayout)
        {
            // Top fits when the new layout above the old one stays at Y 0 or more and its width
            // fits from the old left edge.
            return oldLayout.Top - newLayout.Height - SEPARATE_Y_SPACE >= 0
                && oldLayout.Left + newLayout.Width <= FlowStyle.MAIN_CONTENT_SIZE;

        }

        private bool CanPlaceAtLeft(Rect oldLayout, Rect newLayout)
        {
            // Left fits when the new layout plus the X gap stays at X 0 or more. Its vertical
            // extent is not checked.
            return oldLayout.Left - newLayout.Width - SEPARATE_X_SPACE >= 0;
        }

    }


}
