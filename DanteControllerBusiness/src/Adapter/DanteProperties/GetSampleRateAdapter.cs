/*
 * Loads a device's available sample rates and its current rate from a native property. If the
 * native list is empty, the method returns and the device is untouched. Otherwise, on the UI
 * thread, it rebuilds the rate list and the friendly-name list, enables rate selection only when
 * more than one rate is offered, sets the current rate, and fires both static notifications, the
 * second one carrying the device.
 */
using DanteController.Business.Wrapper;
using DanteController.Model.Enumeration;
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetSampleRateAdapter : IDantePropertyAdapter
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static readonly UInt32 PROPERTY_GROUP_TYPE = 4; //set static const
        public delegate void SampleRateChangeNotifyDelegate();
        public delegate void SampleRateChangeNotifyToRightPannelDelegate(DanteController.Model.Device d);
        public static event SampleRateChangeNotifyDelegate OnSampleRateChanged;
        public static event SampleRateChangeNotifyToRightPannelDelegate OnSampleRateChangedToNotifyRightPannel;

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            _logger.Error("Sample rate for: " + d.DeviceInfo.Name);
            var propertyWrapper = (IntPtr)data;
            var sampleRates = NativeMethod.DeviceSampleRatePropertyWrapper_GetAvailableList(propertyWrapper);
            var numOfSampleRate = NativeMethod.DeviceSampleRatePropertyWrapper_GetAvailableListSize(sampleRates);
            // An empty list keeps the earlier rates and current value and raises no events.
            if (numOfSampleRate == 0)
                return;
            Application.Current.Dispatcher.Invoke(() =>
            {
                d.DeviceInfo.SampleRates.Clear();
                d.DeviceInfo.SampleRateStringList.Clear();
            
                for (int index = 0; index < numOfSampleRate; index++)
                {
                    d.DeviceInfo.SampleRates.Add((SampleRateEnum)NativeMethod.DeviceSampleRatePropertyWrapper_GetAvailableListValue(sampleRates, index));
                }

                // Names are built from the finished rate list, so both lists keep the same order
                // and length.
                d.DeviceInfo.SampleRates.ToList().ForEach(s => d.DeviceInfo.SampleRateStringList.Add(DanteController.Common.Utilities.EnumUtils.GetEnumDescriptionFriendlyName(s)));
                // For example, a device that offers only one rate has selection disabled, while
                // two or more rates enable it.
                if (d.DeviceInfo.SampleRates.Count() <= 1)
                {
                    d.DeviceInfo.IsSampleRateEnabled = false;
                }
                else
                {
                    d.DeviceInfo.IsSampleRateEnabled = true;
                }

                var sampleRate = NativeMethod.DeviceSampleRatePropertyWrapper_GetCurrentValue(propertyWrapper);
                d.DeviceInfo.SampleRate = (SampleRateEnum)(int)sampleRate;
                OnSampleRateChanged?.Invoke();
                OnSampleRateChangedToNotifyRightPannel?.Invoke(d);
            });

        }
    }
}
