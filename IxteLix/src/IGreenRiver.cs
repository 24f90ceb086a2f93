using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGreenRiver is the interface extension of the CGreenRiver classes.
	/// </summary>
	public interface IGreenRiver
	{
		/// <summary>
		/// Counts are kept separately from GRDevice. They describe how many microphones, outputs
		/// and Dante channels the unit exposes.
		/// </summary>
		CGRDevice GRDevice { get; set; }
		UInt32 BasicMicrophoneCount { get; set; }
		UInt32 DanteInputCount { get; set; }
		UInt32 OutputGRCount { get; set; }
		UInt32 DanteOutputCount { get; set; }
		UInt32 ExpDanteInputCount { get; set; }
		UInt32 ExpDanteOutputCount { get; set; }
	}
	#endregion Interface
}
