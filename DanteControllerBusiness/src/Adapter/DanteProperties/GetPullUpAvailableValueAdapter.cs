/*
 * Copies a native pull-up property into the device: the current pull-up value, the available
 * values, and their friendly names in the same order. The static change event fires only when the
 * current value differs from the value held before the call.
 */
using DanteController.Business.Event;
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetPullUpAvailableValueAdapter : IDantePropertyAdapter
    {
        public static event PullupValuehangeNotifyDelegate OnPullupValueChanged;

        public static readonly UInt32 PROPERTY_GROUP_TYPE = 7; //set static const 7:Pullup Available Values Property
        public void FillValueIntoDevice(Device d, object data)
        {
            // Saved first so the end of the method can tell whether the current pull-up changed;
            // changes to the available lists alone never raise the event.
            var pullupCurrentValue = d.DeviceInfo.PullUp;

            IntPtr pWrapper = (IntPtr)data;
            // A zero pointer returns before anything is cleared, so the previous pull-up value and
            // lists are left in place.
            if ((IntPtr)data == IntPtr.Zero)
                return;
            int value = NativeMethod.PullupPropertyWrapper_GetPullupValue(pWrapper);
            d.DeviceInfo.PullUp = (PullUpEnum)value;
            d.DeviceInfo.PullUps.Clear();
            d.DeviceInfo.PullUpStringList.Clear();
            IntPtr pullupAvailables = NativeMethod.PullupPropertyWrapper_GetPullupAvailables(pWrapper);
            for (int index = 0, size = NativeMethod.PullupPropertyWrapper_GetPullupAvailablesSize(pullupAvailables); index < size; index++)
            {
                int pullupAvailable = NativeMethod.PullupPropertyWrapper_GetPullupAvailablesValue(pullupAvailables, index);
                d.DeviceInfo.PullUps.Add((PullUpEnum)pullupAvailable);
                d.DeviceInfo.PullUpStringList.Add(EnumUtils.GetEnumDescriptionFriendlyName((PullUpEnum)pullupAvailable));
            }

            if (pullupCurrentValue != d.DeviceInfo.PullUp)
            {
                OnPullupValueChanged?.Invoke();
            }
            
        }
        public delegate void PullupValuehangeNotifyDelegate();


    }
}
