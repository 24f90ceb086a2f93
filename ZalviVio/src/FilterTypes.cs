/*
 * Defines the filter kinds as integer values, each primary kind carrying a Description attribute
 * with its display text, which for the crossovers drops the word Crossover. Kinds 1 to 11 are
 * fixed numbers listed out of numeric order, and every later member either aliases one of them or
 * counts up from 8300.
 */
using System.ComponentModel;

namespace ZalviVio
{
  /// <summary>
  /// Filter Types
  /// </summary>
	public enum FilterTypes
  {
    [Description("--None--")]
    None = 0,
    [Description("AllPass")]
	  AllPass = 1,
    [Description("Bessel")]
    BesselCrossover = 8,
    [Description("Butterworth")]
    ButterworthCrossover = 9,
    [Description("CDHorn")]
    CDHorn = 7,
    [Description("HighPass")]
    HighPass = 3,
    [Description("HighShelving")]
    HighShelving = 5,
    [Description("LinkwitzRiley")]
    LinkwitzRileyCrossover = 10,
    [Description("LowPass")]
    LowPass = 2,
    [Description("LowShelving")]
    LowShelving = 4,
    [Description("Notch")]
    Notch = 11,
    [Description("PEQ")]
	  PEQ = 6,
    // MacroCommandCompiler: the names its compiler and platform editors give the filters; those
    // of the kinds above are theirs, the band-pass, crossover, dynamics and GreenRiver video
    // filters have values of their own
    NONE_FILTER = None,
    /// <summary>
    /// Each alias shares its target's value, so turning a value back into a name may yield either
    /// name, and the alias has no Description of its own.
    /// </summary>
    FilterOff = None,
    Lowpass = LowPass,
    LOWPASS_FILTER = LowPass,
    Highpass = HighPass,
    HIGHPASS_FILTER = HighPass,
    HIGHSHELF_FILTER = HighShelving,
    SHELF_FILTER = LowShelving,
    HornFilter = CDHorn,
    HORN_FILTER = CDHorn,
    NotchFilter = Notch,
    NOTCH_FILTER = Notch,
    PeqFilter = PEQ,
    PEQ_FILTER = PEQ,
    LR_FILTER = LinkwitzRileyCrossover,
    [Description("BandPass")]
    BandPass = 8300,
    Bandpass = BandPass,
    BANDPASS_FILTER = BandPass,
    /// <summary>
    /// With no initializer this takes one more than the member before it, BANDPASS_FILTER at 8300,
    /// so it is 8301, and each following member adds one more, ending at 8316; inserting a member
    /// above shifts every later value.
    /// </summary>
    [Description("PassFilter")]
    PASS_FILTER,
    [Description("LowPass2")]
    LOWPASS2_FILTER,
    [Description("LowPassCrossover")]
    LowPassCrossover,
    [Description("HighPassCrossover")]
    HighPassCrossover,
    [Description("BandPassCrossover")]
    BandPassCrossover,
    [Description("Compressor")]
    Compressor,
    [Description("Limiter")]
    Limiter,
    [Description("Av2Ip")]
    Av2Ip,
    [Description("Hdbt")]
    Hdbt,
    [Description("Ip2Av")]
    Ip2Av,
    [Description("Unuz")]
    Unuz,
    [Description("Uzun")]
    Uzun,
    [Description("DmIn")]
    DmIn,
    [Description("HdmiHDCP14")]
    HdmiHDCP14,
    [Description("HdmiHDCP14ToDmIn")]
    HdmiHDCP14ToDmIn,
    [Description("Unknown")]
    Unknowon
  }

}
