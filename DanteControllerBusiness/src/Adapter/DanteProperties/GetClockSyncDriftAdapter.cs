/*
 * Stores a clock frequency offset received as text on the device and feeds a scaled integer copy
 * to the device's offset counter.
 */
using DanteController.Model;
using System;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetClockSyncDriftAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {

            try
            {
                // This is assigned before parsing, so the raw text is kept even when the parse
                // below fails. For example, "12345" reaches the counter as 12 and "-1500" as -1,
                // because integer division truncates toward zero. Text that is not an integer
                // makes int.Parse throw, and the empty catch swallows the exception.
                d.ClockStatus.FrequencyOffset = ((string)data).ToString();
                d.ClockStatus.IncreaseClockFrequencyOffsetCountant(int.Parse((string)data) / 1000);
            }
            catch (Exception)
            {

            }


        }
    }
}
