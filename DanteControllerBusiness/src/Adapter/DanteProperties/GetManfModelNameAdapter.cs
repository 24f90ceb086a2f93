/*
 * Parses a semicolon-separated list of key:value pairs and copies model_id and model_name into the
 * device's product type, ignoring other keys.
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
    class GetManfModelNameAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {
            try
            {
                string[] valuesModelName = data.ToString().Split(';');
                foreach (string value in valuesModelName)
                {
                    // For 'model_id:12;model_name:X' this sets Id to 12 and Name to X. A matching
                    // key with no value makes index 1 throw, and the empty catch drops the
                    // remaining pairs.
                    string[] pairKeyValue = value.Split(':');
                    if (pairKeyValue[0].Equals("model_id"))
                    {
                        d.DeviceInfo.DeviceInformation.ProductType.Id = pairKeyValue[1];
                    }
                    if (pairKeyValue[0].Equals("model_name"))
                    {
                        d.DeviceInfo.DeviceInformation.ProductType.Name = pairKeyValue[1];
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
