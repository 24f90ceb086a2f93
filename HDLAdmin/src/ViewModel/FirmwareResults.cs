/*
 * Carries one firmware check's push decision and target device; ToString writes both for the log
 * entry made before sending.
 */
using System;

namespace HDLAdmin.ViewModel
{
    public class FirmwareResults
    {
        /// <summary>
        /// These numeric values become the command's FirmwareType, so renumbering changes what is
        /// sent.
        /// </summary>
        public enum RecievingDevice : int
        {
            FirmwareBundle = 7,
            Beamformer = 11,
            UsbExpander = 13,
            GPIOExpander = 14,
            D20 = 12,
            CTBeamformer = 16,
            Bluetooth = 18,
            CTHBeamformer = 19,
            CT2Beamformer = 20
        }

        /// <summary>
        /// DoNotPush comes first, so it is also a new instance's default Result.
        /// </summary>
        public enum FirmwareVersionResults
        {
            DoNotPush,
            PushFactoryDefault,
            PushReset
        }

        public FirmwareVersionResults Result { get; set; }
        public RecievingDevice ToDeviceType { get; set; }
        public String Version { get; set; }
        
        public override string ToString()
        {
            return String.Format("Result={0}, Device={1}", Result, ToDeviceType);
        }
    }
}
