/*
 * Plain holder for the route dialog's state: attenuation, chosen crosspoint type and four enable
 * flags, read and written through RouteDlgVM.
 */
using static Common.Utahsystem;

namespace BelveZa.Dialog.ViewModel
{
    public class RouteDlgAtt
    {
        public decimal NewAttenuation;

        public CrosspointType EnumProperty { get; set; }

        public bool EnableGated { get; set; }

        public bool EnableNonGated { get; set; }

        public bool EnablePreAEC { get; set; }

        public bool EnableCrosspoint { get; set; }
    }
}
