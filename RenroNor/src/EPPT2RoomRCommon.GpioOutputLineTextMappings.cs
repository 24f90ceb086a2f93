/*
 * Builds two lookup tables that turn numbers into names. One maps an element type and a block
 * number to a block name. The other maps an element type, a block name and a parameter number to a
 * parameter name. Parameter keys hold the block's name rather than its number, so a lookup first
 * resolves the block and then reuses that text. Each block string here must therefore match,
 * character for character, the string in its parameter keys. GPIO and LEVEL entries are filled by
 * two separate methods, and both only add to tables shared with the rest of the class.
 */
using System;

namespace RenroNor
{
	public partial class EPPT2RoomRCommon
	{
		/// <summary>
		/// Registers the single GPIO block and its two parameters; every call adds the same keys
		/// again, so it is meant to run once per table.
		/// </summary>
		private void InitGPIOTextMapping()
		{
			// The element type is part of the key, so block 1 here does not clash with block 1 of
			// LEVEL below.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO, 1), "PIN");
			// Tuple keys compare by value, so a later lookup built as a new tuple of (EEPT.GPIO,
			// "PIN", 1) finds this entry. The "PIN" text is compared case-sensitively and must
			// equal the block name added just above.
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO, "PIN", 1), "MODE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO, "PIN", 2), "STATE");
		}

		/// <summary>
		/// Registers LEVEL blocks 1 to 10 and their parameters. Names such as GAIN or ENABLE recur
		/// in many blocks without conflict because the block name differs in each key.
		/// </summary>
		private void InitOutputLineTextMapping()
		{
			// Block 1 is named LEVEL, the same text as the element type, but only this string
			// takes part in the parameter keys that follow.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 1), "LEVEL");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 1), "GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 2), "MUTE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 3), "POLARITY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 4), "MICLINE");
			// Parameter numbers 5 and 6 are not mapped for this block, so lookups for them find no
			// entry here.
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 7), "MAX_GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 8), "MIN_GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LEVEL", 9), "DIG_CPY");


			// Blocks 2 to 5 are four filter sections with the same seven-parameter layout, and
			// block k is named FILTER_(k-1). For example, block 4 gives FILTER_3, and (LEVEL,
			// "FILTER_3", 6) then gives BW.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 2), "FILTER_1");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 1), "TYPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 2), "FCY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 3), "GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 4), "SLOPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 5), "SFT");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 6), "BW");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_1", 7), "ENABLE");

			// Same parameter numbering as FILTER_1; changing the layout of one filter means
			// changing all four blocks to keep them aligned.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 3), "FILTER_2");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 1), "TYPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 2), "FCY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 3), "GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 4), "SLOPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 5), "SFT");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 6), "BW");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_2", 7), "ENABLE");

			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 4), "FILTER_3");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 1), "TYPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 2), "FCY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 3), "GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 4), "SLOPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 5), "SFT");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 6), "BW");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_3", 7), "ENABLE");

			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 5), "FILTER_4");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 1), "TYPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 2), "FCY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 3), "GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 4), "SLOPE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 5), "SFT");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 6), "BW");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "FILTER_4", 7), "ENABLE");

			// Block 6 holds an enable flag plus ten band gains, eleven parameters in all.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 6), "GRAPHICEQ");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 1), "ENABLE");
			// Parameters 2 to 11 are the band gains, so parameter n names GAIN_(n-1); for example,
			// parameter 7 gives GAIN_6.
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 2), "GAIN_1");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 3), "GAIN_2");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 4), "GAIN_3");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 5), "GAIN_4");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 6), "GAIN_5");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 7), "GAIN_6");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 8), "GAIN_7");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 9), "GAIN_8");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 10), "GAIN_9");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "GRAPHICEQ", 11), "GAIN_10");

			// LIMITER and DELAY each place their enable flag at parameter 1 and their single
			// setting at parameter 2.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 7), "LIMITER");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LIMITER", 1), "ENABLE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "LIMITER", 2), "THRESHOLD");

			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 8), "DELAY");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "DELAY", 1), "ENABLE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "DELAY", 2), "VALUE");

			// The compressor block maps nine parameters numbered 1 to 9 with no gaps. Its delay
			// has its own enable flag at 8, separate from the DELAY block above.
			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 9), "COMPRESSOR");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 1), "ENABLE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 2), "GROUP");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 3), "POST_GAIN");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 4), "THRESHOLD");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 5), "ATTACK");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 6), "RATIO");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 7), "RELEASE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 8), "DELAY_ENABLE");
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "COMPRESSOR", 9), "DELAY");

			_BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.LEVEL, 10), "EBUSS");
			// Only parameter 2 is mapped for this block; a lookup for parameter 1 finds no name
			// here.
			_ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.LEVEL, "EBUSS", 2), "REF_CHAN");

		}

	}
}
