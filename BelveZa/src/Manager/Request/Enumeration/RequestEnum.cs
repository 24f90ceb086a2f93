/*
 * Request kinds, each top-level kind followed by its Sub-prefixed variants, with None last.
 */
namespace BelveZa.Manager.Request.Enumeration {
    public enum RequestEnum {
        Route, SubAddRoute, SubDeleteRoute, SubModifyRoute, SubDeleteAllRoute,
        UpdatePosition, SubUpdatePositionAfterMove, 
        ChangeLayout, SubRelayout,
        SubSort,
        None
    }
}
