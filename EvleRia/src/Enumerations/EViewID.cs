namespace EvleRia.Enumerations
{
    public enum EViewID
    {
        /// <summary>
        /// Default no selection condition
        /// </summary>
        Null = 0,

        /// <summary>
        /// Does hit testing on a FlowCanvas or FlowView to determine what is being targeted.  For example,
        /// when FriendlyNames are selected and activated by a middle mouse button click, this view is displayed.
        /// </summary>
        Select,

        /// <summary>
        /// Allows showing and editing the properties of a selected project
        /// </summary>
        ProjectProperties,

        /// <summary>
        /// Project Flow View
        /// </summary>
        Rooms,

        /// <summary>
        /// is shown when a DES-facing device is added to the project.  It displays the firmware version with a "flash" button.
        /// </summary>
        Firmware,

        /// <summary>
        /// Specifies the mathod used when loading projects.
        /// </summary>
        ProjectLoad,

        /// <summary>
        /// Online
        /// </summary>
        OnlineNetwork,

        /// <summary>
        /// accurately offline or accurately represents online.
        /// </summary>
        OnlineEquipment,

        StackSettings,

        RoomTimers,

        /// <summary>
        /// Used to record UCIRS
        /// </summary>
        MacroRecorder,

        Macros,

        ChannelProperties,
        ChannelPropertiesLive,

        /// <summary>
        /// Used to program Converge Pro events
        /// </summary>
        ConvergeProEvents,

        /// <summary>
        /// Used to select an output action for GPIO events
        /// </summary>
        GPIOOutputActions,

        /// <summary>
        /// Used to select a timer action for room timer events
        /// </summary>
        TimerActions,
        MatrixTabView,
        MatrixTabViewLive,

        OpenCanvasFlowView,
        OpenCanvasFlowViewLive,
        StackSettingsLive,

        /// <summary>
        /// Used for any administration needs of the TNToolbox
        /// </summary>
        ToolboxAdmin,
        Configuration,
    }
}
