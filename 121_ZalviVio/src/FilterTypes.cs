using System.ComponentModel;

namespace ZalviVio
{
  /// <summary>
  /// Filter Types
  /// </summary>
	public enum FilterTypes
  {
    /// <summary>
    /// Members are listed alphabetically but numbers are explicit and unordered; keep each value
    /// fixed, since reordering lines is harmless but renumbering is not.
    /// </summary>
    [Description("--None--")]
    None = 0,
    [Description("AllPass")]
	  AllPass = 1,
    /// <summary>
    /// Description text drops the Crossover suffix, so display names differ from member names.
    /// </summary>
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
  }

}
