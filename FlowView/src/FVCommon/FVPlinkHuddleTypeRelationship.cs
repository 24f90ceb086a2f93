/*
 * Maps PLink product IDs to fixed integers: the three virtual huddle models to 3 and the presenter
 * net client to 1. Indexing with any other product throws KeyNotFoundException.
 */
using System.Collections.Generic;
using static Common.Devices.PlinkDeviceInfo;
namespace FlowView.FVCommon
{
    public static class FVPlinkHuddleTypeRelationship
    {
        public static readonly Dictionary<PlinkProductID, int> PlinkHuddleTypeRelationship = new Dictionary<PlinkProductID, int>
        {
            { PlinkProductID.MODEL_VIRTUAL_HUDDLE, 3 },
            { PlinkProductID.MODEL_VIRTUAL_HUDDLE_II, 3 },
            { PlinkProductID.MODEL_VIRTUAL_HUDDLE_II_Plus, 3 },
            { PlinkProductID.MODEL_PRESENTER_NET_CLIENT,1 }
        };
    }
}
