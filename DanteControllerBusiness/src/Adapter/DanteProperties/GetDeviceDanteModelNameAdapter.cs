/*
 * Pulls the Dante model id and name out of a semicolon-separated key:value list into the device's
 * Dante information; other keys are ignored.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model;
    using System;

    public class GetDeviceDanteModelNameAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                string[] entries = data.ToString().Split(new char[] { ';' });
                for (int i = 0; i < entries.Length; i++)
                {
                    string[] keyValue = entries[i].Split(new char[] { ':' });
                    if (keyValue[0].Equals("dante_model_id"))
                    {
                        // Only the text up to a second colon is kept, so "dante_model_name:A:B"
                        // stores "A". A matching key with no colon throws and stops the remaining
                        // entries.
                        d.DeviceInfo.DanteInformation.Model.Id = keyValue[1];
                    }
                    if (keyValue[0].Equals("dante_model_name"))
                    {
                        d.DeviceInfo.DanteInformation.Model.Name = keyValue[1];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
