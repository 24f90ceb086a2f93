/*
 * Parses a semicolon-separated list of key:value pairs and copies manufacturer_id and
 * manufacturer_name into the device's manufacturer, ignoring other keys.
 */
using DanteController.Business.Event;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Storage;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    internal class GetManfNameAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {
            try
            {
                string[] valuesManufName = data.ToString().Split(';');
                foreach (string value in valuesManufName)
                {
                    // For 'manufacturer_id:7;manufacturer_name:Y' this sets Id to 7 and Name to Y.
                    // A matching key with no value throws at index 1, and the empty catch skips
                    // the rest.
                    string[] pairKeyValue = value.Split(':');
                    if (pairKeyValue[0].Equals("manufacturer_id"))
                    {
                        d.DeviceInfo.DeviceInformation.Manufacturer.Id = pairKeyValue[1];
                    }
                    if (pairKeyValue[0].Equals("manufacturer_name"))
                    {
                        d.DeviceInfo.DeviceInformation.Manufacturer.Name = pairKeyValue[1];
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
