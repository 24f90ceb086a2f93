/*
 * Three grid sizes whose underlying values are 10, 20 and 50.
 */
namespace PropertyChannels.View {
    public enum EBeamPrintGridSize {
        Small = 10,
        Medium = 20,
        Large = 50,
    }
}
