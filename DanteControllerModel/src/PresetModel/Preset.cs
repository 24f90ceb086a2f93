using System;
using System.Collections.Generic;

namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// A preset file: the devices saved with the settings chosen for each, as XML.
    /// </summary>
    [Serializable]
    public class Preset
    {
        public Preset()
        {
            Devices = new List<Device>();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public List<Device> Devices { get; set; }
    }
}
