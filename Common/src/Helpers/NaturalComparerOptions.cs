/*
 * Flags for a comparer. Default and None are both 0, so by default no flag is set.
 */
using System;

namespace Common.Helpers
{
	[Flags()]
	public enum NaturalComparerOptions
	{
		None = 0x0,
		RomanNumbers = 0x1,
		Default = 0x0
	}
}
