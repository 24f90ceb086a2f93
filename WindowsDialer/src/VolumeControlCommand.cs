/*
 * One volume command: its type, press and release command strings, and the slider-changed
 * notification text.
 */
using WindowsDialer.Utils;

namespace WindowsDialer
{
	public class VolumeControlCommand
	{
		public VolumeCommandType CmdType { get; set; }
		public string VolumeCommandPress { get; set; }
		public string VolumeCommandRelease { get; set; }
		public string VolumeSliderChangedNotification { get; set; }
	}
}
