/*
 * Identifies menu entries: five top-level items first, then Sub items for group, annotation and
 * route actions.
 */
namespace DanteControllerFlow.Manager
{
    internal enum MenuType
    {
        Group,
        Annotation,
        Route,
        Highlight,
        ShowProperties,
        SubGroup,
        SubUngroup,
        SubDeleteGroup,
        SubAddAnnotation,
        SubEditAnnotation,
        SubDeleteAnnotation,
        SubEnableRoute,
        SubDisableRoute,
        SubRoute,
        SubUnroute
    }
}
