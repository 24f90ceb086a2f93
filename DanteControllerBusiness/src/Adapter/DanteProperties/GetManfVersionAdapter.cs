/*
 * Copies manufacturer, product and version strings from a native manufacturer-version property
 * into the device's information, then raises a static event with the updated device.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Business.Wrapper;
    using DanteController.Model;
    using System;

    public class GetManfVersionAdapter : IDantePropertyAdapter
    {
        internal static readonly uint PROPERTY_GROUP_TYPE = 6;

        public static event DeviceInfoChangeNotifyToRightPannelDelegate DeviceInfoChangedToNotifyRightPannel;

        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            // data must be the native property pointer boxed as IntPtr; nothing here catches a
            // failed cast or native call.
            IntPtr propertyPointer = (IntPtr)data;
            d.DeviceInfo.DeviceInformation.Manufacturer.Name = NativeMethod.DeviceManfVersionPropertyWrapper_GetManufacturerNameWrapper(propertyPointer);
            d.DeviceInfo.DeviceInformation.Manufacturer.Id = NativeMethod.DeviceManfVersionPropertyWrapper_GetManufacturerIdWrapper(propertyPointer);
            d.DeviceInfo.DeviceInformation.ProductType.Name = NativeMethod.DeviceManfVersionPropertyWrapper_GetModelNameWrapper(propertyPointer);
            d.DeviceInfo.DeviceInformation.FirmwareVersion = NativeMethod.DeviceManfVersionPropertyWrapper_GetFirmwareVersionWrapper(propertyPointer);
            d.DeviceInfo.DeviceInformation.ProductVersion = NativeMethod.DeviceManfVersionPropertyWrapper_GetModelVersionWrapper(propertyPointer);
            // The event fires only after all five fields are written, so handlers see the complete
            // set.
            DeviceInfoChangedToNotifyRightPannel.Invoke(d);
        }

        public delegate void DeviceInfoChangeNotifyToRightPannelDelegate(DanteController.Model.Device d);
    }
}
