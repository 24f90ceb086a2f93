/*
 * Writes signal levels from a native metering property onto a device's receivers and transmitters,
 * on the UI thread, matching each channel's list position to the meter index. Any exception,
 * including one from the dispatcher call, is logged and swallowed.
 */
using DanteController.Business.Event;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class RxMeteringAdapter : IDantePropertyAdapter
    {
        public static readonly UInt32 PROPERTY_GROUP_TYPE = 15;
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(Device d, object data)
        {
            try
            {
                var pWrapper = (IntPtr)data;
                Application.Current.Dispatcher.Invoke(() =>
                {
                    int NumOfSampleRate = d.Receivers.Count();

                    for (int index = 0; index < NumOfSampleRate; index++)
                    {
                        // Receivers without a link get NO_SIGNAL and the meter is not read, so an
                        // unsubscribed channel never shows activity.
                        if (string.IsNullOrEmpty(d.Receivers[index].ConnectTostring))
                        {
                            d.Receivers[index].Signal = SignalEnum.NO_SIGNAL;
                            continue;
                        }
                        // The meter index equals the position in Receivers, so the native list has
                        // to be in the same order as the channel lists built by the channel
                        // adapters.
                        d.Receivers[index].Signal = (SignalEnum)NativeMethod.MeteringPropertyWrapper_GetRxItem(pWrapper, index);
                    }
                    NumOfSampleRate = d.Transmitters.Count();
                    for (int index = 0; index < NumOfSampleRate; index++)
                    {
                        // Transmitters are always read from the meter, with no link check.
                        d.Transmitters[index].Signal = (SignalEnum)NativeMethod.MeteringPropertyWrapper_GetTxItem(pWrapper, index);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
