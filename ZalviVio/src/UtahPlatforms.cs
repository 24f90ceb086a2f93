namespace ZalviVio
{
    /// <summary>
    /// None is 0, so an unset platform value reads as None.
    /// </summary>
    public enum UtahPlatforms
    {
        None = 0,
        GreenRiver,
        Telvevan,
        Sundance,
        Ideal,
        TimpLite,
        // VellaRel: the platform its file up-converter repairs a file's macros for
        UC300,
        // MacroCommandCompiler: the platforms its compiler and editors name; Timp is the TIMP
        // unit Telvevan (its editor and its matrix and location encoding) and Utah2 the same unit
        // as its matrix text decoder names it, Utah1 GreenRiver; Undefined and Invalid are no
        // platform, the others are the product lines the editors leave on the default tables
        // (the project's own numbers)
        Timp = Telvevan,
        Undefined = None,
        Invalid = -1,
        Touchpanel = 8300,
        RMR,
        Legacy,
        Utah1 = GreenRiver,
        Utah2 = Telvevan,
        Utah3,
        Bohemia,
        Shires,
        Vault,
        RmSeries4Amp,
        RmSeriesV2Amp
    }
}
