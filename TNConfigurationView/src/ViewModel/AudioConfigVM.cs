using Model;
using TNCommMgr;
using TNKernelManager;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// One audio configuration button of the run-macros screen: LiveControlVM's PresetVM, which
    /// asks the unit to load this configuration into its subroom.
    /// </summary>
    public class AudioConfigVM : PresetVM
    {
        public AudioConfigVM(AudioConfiguration audioConfiguration, Subroom subroom, TNCommunicationManager commMgr, KernelMgr kernelMgr)
            : base(audioConfiguration, subroom, commMgr)
        {
        }
    }
}
