using System;
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The channel strip of Dialog360SpeakerOutputVM: meter, filter status, mute, gain, polarity and the channel's name.
    /// </summary>
    public partial class Dialog360SpeakerOutput : UserControl, IDisposable
    {
        public Dialog360SpeakerOutput()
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
