namespace MibeVel.Manager {
    /// <summary>
    /// Members prefixed Sub name submenu actions; the others name top-level menu entries or
    /// standalone commands.
    /// </summary>
    internal enum MenuType {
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
        SubUnroute,
        ShowMiniMatrix,
        SelectAllMembers
    }
}
