/*
 * Records one flow line from an input node to an output node, each given by an ID and a routable
 * type. It also holds elbow points keyed by an unsigned number. The endpoints are fixed after
 * construction, while the elbow-point dictionary starts empty and callers can fill it or replace
 * it.
 */
using System.Collections.Generic;
using System.Windows;
using RmrProtocol_V10;

namespace Model
{
    public class FlowLineData
    {
        public FlowLineData(string flowID, uint inputNodeID, ERoutableType inputNodeRoutableType, uint outputNodeID, ERoutableType outputNodeRoutableType)
        {
            FlowID = flowID;
            InputNodeID = inputNodeID;
            OutputNodeID = outputNodeID;
            InputNodeRoutableType = inputNodeRoutableType;
            OutputNodeRoutableType = outputNodeRoutableType;
        }

        public string FlowID { get; private set; }
        public uint InputNodeID { get; private set; }
        public uint OutputNodeID { get; private set; }
        public ERoutableType InputNodeRoutableType { get; private set; }
        public ERoutableType OutputNodeRoutableType { get; private set; }
        public Dictionary<uint, Point> ElbowPoints { get; set; } = new Dictionary<uint, Point>();
    }
}
