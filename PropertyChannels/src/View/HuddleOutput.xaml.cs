using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The channel strip of HuddleOutputVM: meter, mute, gain, polarity and the channel's name.
    /// </summary>
    public partial class HuddleOutput : UserControl, IDisposable
    {
        public HuddleOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds nothing to release; owners dispose every channel view alike.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
