/*
 * Seven on/off flags for the flow's item kinds (microphone, line input, aux, Bluetooth, processing
 * block, output and USB), all set to true when an instance is created.
 */
using Common;

using BelveZa.Properties;
using BelveZa.Container;
using BelveZa.Manager;
using BelveZa.ViewModel;
using BelveZa.PropertyUC.View;
using BelveZa.Enumerations;

using Model;

namespace BelveZa.PropertyUC.ViewModel
{
    public class FlowFilterModel
    {
        public bool HuddleMicrophone { get; set; }
        public bool HuddleLineInput { get; set; }
        public bool HuddleAux { get; set; }
        public bool Bluetooth { get; set; }
        public bool HuddleProcblock { get; set; }
        public bool HuddleOutput { get; set; }
        public bool HuddleUSB { get; set; }

        /// <summary>
        /// Each of the seven flags starts as true, so a new instance has every category switched
        /// on.
        /// </summary>
        public FlowFilterModel()
        {
            HuddleMicrophone = true;
            HuddleLineInput = true;
            HuddleAux = true;
            Bluetooth = true;
            HuddleProcblock = true;
            HuddleOutput = true;
            HuddleUSB = true;
        }
    }
}
