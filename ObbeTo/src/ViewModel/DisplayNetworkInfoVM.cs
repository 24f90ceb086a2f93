/*
 * Wraps a Hardware device for display. The constructor marks its first Ethernet network entry, if
 * there is one, as available and leaves the other entries unchanged.
 */
using RmrProtocol_V10;
using System.Linq;
using ObbeTo.MarriageModel;
using ViewModelSupport;
using HDLCommMgr.LocalModel;

namespace ObbeTo.ViewModel
{
    public class DisplayNetworkInfoVM : ViewModelBase
    {
        public Hardware Device { get; set; }

        public DisplayNetworkInfoVM(Hardware device)
        {
            var result = device.NetworkInfo.Where(r => r.NetworkType == NetworkData.NetworkTypeEnum.Ethernet).FirstOrDefault();
            if (result is not null)
                result.IsNetworkAvailable = true;

            Device = device;
        }
    }
}
