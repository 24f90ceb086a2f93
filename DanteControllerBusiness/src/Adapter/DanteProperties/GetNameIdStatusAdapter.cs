/*
 * Parses semicolon-separated key:value pairs and stores device_id and process_id in the device's
 * instance id; other keys are ignored.
 */
using DanteController.Business.Event;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.EventLog;
using DanteController.Storage;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    internal class GetNameIdStatusAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {

            //format data with id,process_id
            try
            {
                string[] idAndProcessId = data.ToString().Split(';');
                foreach (string id in idAndProcessId)
                {
                    // For 'device_id:a1;process_id:7' this sets DeviceId to a1 and ProcessId to 7.
                    // A matching key with no value throws at index 1, and the empty catch abandons
                    // the rest.
                    string[] pairKeyValue = id.Split(':');
                    if (pairKeyValue[0].Equals("device_id"))
                    {
                        d.DeviceInfo.InstanceId.DeviceId = pairKeyValue[1];
                    }
                    if (pairKeyValue[0].Equals("process_id"))
                    {
                        d.DeviceInfo.InstanceId.ProcessId = pairKeyValue[1];
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
