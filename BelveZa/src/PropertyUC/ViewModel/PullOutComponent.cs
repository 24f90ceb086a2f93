/*
 * Parts of the property pull-out: the pull-out itself, FilterUC, SortUC, RouteOptionUC and
 * HoverDimmingUC.
 */
namespace BelveZa.PropertyUC.ViewModel {
    public enum PullOutComponent {
        PullOut, FilterUC, SortUC, RouteOptionUC, HoverDimmingUC
    }
}
