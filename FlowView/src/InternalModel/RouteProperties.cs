/*
 * Plain holder for a route's attenuation, mute flag and crosspoint type, with no logic.
 */
using static Common.Utahsystem;

namespace FlowView.InternalModel
{
    public class RouteProperties
    {
        public decimal Attenation {
            get;
            set;
        }

        public bool IsMute {
            get;
            set;
        }

        public CrosspointType CrosspointType {
            get;
            set;
        }
    }
}
