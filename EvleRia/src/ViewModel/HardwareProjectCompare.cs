/*
 * Holds one comparison row: a name, two serial-number strings and two found flags, all as settable
 * auto-properties with no logic.
 */
using System.Xml.Serialization;
using System;

namespace EvleRia.ViewModel
{
    public class HardwareProjectCompare
    {
        /// <summary>
        /// Empty public constructor lets code create a row first and fill in its properties
        /// afterwards.
        /// </summary>
        public HardwareProjectCompare()
        {

        }
        public String Name
        {
            get;
            set;
        }

        public String DeviceSerialNumber
        {
            get;
            set;
        }

        public String SerialNumber
        {
            get;
            set;
        }

        public Boolean IsFoundProject
        {
            get;
            set;
        }

        public Boolean IsFoundHardware
        {
            get;
            set;
        }
    }
}
