/*
 * Reads the current and maximum receive-flow counts from a native property handle and stores them
 * on the device as one pair.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class AdapterGetRxFlow : IDantePropertyAdapter
    {
        public static readonly uint PROPERTY_GROUP_TYPE = 0x12; //18
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(Device d, object data)
        {
            IntPtr addr = (IntPtr)data;
            // Current Receiver-Multicast connection count
            UInt16 currentRx = NativeMethod.RxFlowWrapper_GetNumRxFlows(addr);
            // Receiver-Multicast connection max count
            UInt16 maxRx = NativeMethod.RxFlowWrapper_GetMaxRxFlows(addr);
            // Key holds the current count and Value the maximum. For example, 3 flows in use out
            // of 8 gives (3, 8). Both UInt16 values widen to int without loss.
            d.RxFlowInfo = new KeyValuePair<int, int>(Convert.ToInt32(currentRx), Convert.ToInt32(maxRx));
        }
    }

}
