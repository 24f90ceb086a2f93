using DanteController.Common.Utilities;
using DanteController.Model;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    /// <summary>
    /// Store information about Manufacturing Model Version of a Device when Property is changed 
    /// </summary>
    public class GetManfModelVersionAdapter : IDantePropertyAdapter
    {

        /// <summary>
        /// Store information about Manufacturing Model Version of a Device when Property is changed 
        /// </summary>
        /// <param name="d">device to get this property</param>
        /// <param name="data">return data</param>
        public void FillValueIntoDevice(Device d, object data)
        {
            // Any parse or cast failure leaves the previous product version unchanged.
            try
            {
                // Data must be a string; any other type throws and is swallowed below.
                var versionString = (string)data;
                d.DeviceInfo.DeviceInformation.ProductVersion = VersionUtils.Parse(versionString);
            }
            catch (Exception)
            {

            }
        }
    }
}
