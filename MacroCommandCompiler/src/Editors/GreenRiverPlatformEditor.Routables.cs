using RmrProtocol_V10;

namespace MacroCommandCompiler.Editors
{
	internal partial class GreenRiverPlatformEditor
	{
		/// <summary>
		/// The kinds of signal a GreenRiver matrix routes: audio, video or both.
		/// </summary>
		private static ERoutableType[] GreenRiverRoutables()
		{
			return new[] { ERoutableType.Audio, ERoutableType.Video, ERoutableType.Both };
		}
	}
}
