/*
 * Choices offered when imported templates clash with existing ones.
 */
namespace Templates.View {
    public enum EConflictResolve {
        Cancel = 0,
        Skip,
        Replace,
        MakeCopy
    }
}
