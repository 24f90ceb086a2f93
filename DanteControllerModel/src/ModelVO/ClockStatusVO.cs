using System;

namespace DanteController.Model.ModelVO
{
    /// <summary>
    /// One row of the clock status view.
    /// </summary>
    public class ClockStatusVO
    {
        public String DeviceName { get; set; }

        public bool Sync { get; set; }

        public bool Mute { get; set; }

        public String ClockSource { get; set; }

        public String PrimaryStatus { get; set; }

        public String SecondaryStatus { get; set; }

        public String AES67Status { get; set; }

        public bool PreferredMaster { get; set; }

        public bool EnableSyncToExternal { get; set; }
    }
}
