/*
 * Represents the line drawn between a channel node and a mixer block, with its direction set by
 * the side of the block the channel attaches to. On the left side the channel is the input and the
 * block the output, and on the right side it is the reverse. The constructor registers the line in
 * the input's right route collection and the output's left route collection, computes its two end
 * points, and builds its flow id from the input and output ids. Highlight, unhighlight and dim
 * first style the line through the base class and then ask the mixer block to mirror that state on
 * the matching connector.
 */
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Resources;
using FlowView.Route.FlowLine.View;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FlowView.ChannelViewModel
{
	public class FlowRouteMemberLineVM : FlowRoute, IFlowRouteMemberLine
	{
		public FlowRouteMemberLineVM(FlowLazyMixerBlock mixerBlock, FlowLazyChannel member, ConnectorPosition pos)
			: base(FlowTypes.MixerBlockMemberLine)
		{
			Node = member;
			MixerBlock = mixerBlock;
			// Only Left and Right assign the input and output nodes that the following lines rely
			// on.
			switch (pos)
			{
				case ConnectorPosition.Left:
					_inputNode = member;
					_outputNode = mixerBlock;
					break;
				case ConnectorPosition.Right:
					_inputNode = mixerBlock;
					_outputNode = member;
					break;
				case ConnectorPosition.NA:
				default:
					break;
			}

			// Must be set before CalculatePointList is called below, because that method switches
			// on it; with the value unset, the point list would come back empty.
			ConnectorPosition = pos;

			_inputNode.RightRouteCollection.Add(this);
			_outputNode.LeftRouteCollection.Add(this);

			List<Point> pointlist = CalculatePointList(_inputNode, _outputNode);

			UpdateDataAndVisual(pointlist);

			// Built only after both nodes are known, from the input id, the output id and the flow
			// type; the root id copies it.
			_flowID = Utilities.FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, _flowType);
			_rootFlowID = _flowID;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			MixerBlock = null;
			Node = null;
		}

		/// <summary>
		/// Returns 0 once Node has been cleared by UnRoute or Dispose.
		/// </summary>
		public uint ChannelID
		{
			get
			{
				if (Node != null)
				{
					return Node.ID;
				}
				return 0;
			}
		}

		public uint MixerBlockID
		{
			get
			{
				if (MixerBlock != null)
				{
					return MixerBlock.ID;
				}
				return 0;
			}
		}

		public ConnectorPosition ConnectorPosition { get; private set; }

		/// <summary>
		/// This is the channel id, not the mixer block id.
		/// </summary>
		public uint MixerID => ChannelID;

		/// <summary>
		/// False once MixerBlock has been cleared; otherwise the block decides for this channel on
		/// this side.
		/// </summary>
		public bool IsLastController => MixerBlock != null && MixerBlock.IsLastConnector(MixerID, ConnectorPosition);

		public FlowLazyMixerBlock MixerBlock { get; private set; }

		public FlowLazyNode Node { get; private set; }

		/// <summary>
		/// The line leaves both route collections and drops all four references, so it can be
		/// unrouted only once.
		/// </summary>
		internal override void UnRoute()
		{
			_inputNode.RightRouteCollection.Remove(this);
			_outputNode.LeftRouteCollection.Remove(this);
			MixerBlock = null;
			Node = null;
			_inputNode = null;
			_outputNode = null;
		}

		/// <summary>
		/// Names appear in input-to-output order, so for a left-side member the channel name comes
		/// first; the tooltip argument is ignored.
		/// </summary>
		public override string GenerateTooltipInfo(string tooltip = "")
		{
			string inputNodeName = _inputNode.OriginalName;
			string outputNodeName = _outputNode.OriginalName;

			return inputNodeName + " -> " + outputNodeName;
		}

		protected override void GenerateDefaultSetting(FlowLineView route)
		{
			route.Stroke = FlowStyle.MIXERBLOCKMEMBERLINE;
			route.StrokeThickness = 1;
			route.Opacity = 1;
		}

		public override void Display()
		{
			base.Display();

			List<Point> newPointlist = CalculatePointList(_inputNode, _outputNode);

			List<Point> list = PointList;

			// Interior points are kept unchanged, so bends of a routed group survive redisplay.
			if (list.Count > 2)
			{
				//Update the head and the tail of this list
				//because we may route a group; therefore, we need to extend the flow line to the left connector or right connector of MixerBlock.
				list[0] = newPointlist.First();
				list[list.Count - 1] = newPointlist.Last();
			}
			else
			{
				list = newPointlist;
			}

			UpdateDataAndVisual(list);
		}

		public override Point GetConnector(ConnectorPosition position)
		{
			// Not in use, only to be implemented since IFlowRoute must implement this method 
			throw new System.NotSupportedException();
		}

		public override Point GetConnector()
		{
			// Not in use, only to be implemented since IFlowRoute must implement this method 
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Ignores its parameters and uses Node and MixerBlock, always ordering points from input
		/// to output. On the Left side this is the channel's connector opposite Left, then the
		/// block's connector for that channel; on the Right side it is the block's connector, then
		/// the channel's connector opposite Right. NA gives an empty list.
		/// </summary>
		public override List<Point> CalculatePointList(FlowLazyNode input, FlowLazyNode output)
		{
			List<Point> pointlist = new List<Point>();

			switch (ConnectorPosition)
			{
				case ConnectorPosition.Left:
					pointlist.Add(Node.GetConnector(ConnectorPosition.Left.Opposite()));
					pointlist.Add(MixerBlock.GetConnectorOfChannel(Node.ID, ConnectorPosition));
					break;
				case ConnectorPosition.Right:
					pointlist.Add(MixerBlock.GetConnectorOfChannel(Node.ID, ConnectorPosition));
					pointlist.Add(Node.GetConnector(ConnectorPosition.Right.Opposite()));
					break;
				case ConnectorPosition.NA:
				default:
					break;
			}

			return pointlist;
		}

		protected override void UpdateColor(FlowLineView flowLine)
		{
			if (flowLine != null)
			{
				flowLine.Stroke = FlowStyle.MIXERBLOCKMEMBERLINE;
			}

		}

		public override void Unhighlight()
		{
			base.Unhighlight();
			// After the base styling, the mixer block raises its highlight event for this
			// channel's connector on this side.
			MixerBlock.UnhighlightConnector(ChannelID, ConnectorPosition);
		}

		public override void Highlight(bool sticked)
		{
			base.Highlight(sticked);
			MixerBlock.HighlightConnector(ChannelID, ConnectorPosition);
		}

		public override void Dim(double opacityLevel)
		{
			base.Dim(opacityLevel);
			MixerBlock.DimConnector(ChannelID, ConnectorPosition, opacityLevel);
		}
	}
}
