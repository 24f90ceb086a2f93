using System;

namespace Common.Enumerations
{
    /// <summary>
    /// The product workspaces of the suite. Each product is one bit, so a set of allowed or active
    /// products is their OR; None and _None both name the empty set.
    /// </summary>
    [Flags]
    public enum EActiveProduct
    {
        None = 0,
        _None = None,
        ConvergeMatrix = 0x01,
        TimpNR = 0x02,
        Huddle = 0x04,
        Dialog360 = 0x08,
        // Selection: the names the start screen gives the products its files and devices
        // belong to (.PCCMX, .PCCP2X, .PCHDLX, .PCD360), as CommonMethods pairs files and products
        Converge = ConvergeMatrix,
        Matrix = TimpNR,
        Hdl = Huddle,
        Ceiling = Dialog360,
        // LocatorUtils: the product sets the locator service's client finds devices for
        Apps = 0x10,
        AP2_Apps = 0x20,
        ManageHD = 0x40,
        VSM2 = 0x80,
        All = 0xFF,
        // Selection: the RoomR products whose devices the discovery agent asks for
        RoomR = 0x100,
        RoomReady = 0x200,
        LecternReady = 0x400,
        // ProductUpdateViewer: the names its file list gives Huddle and TimpNR (ConsoleName
        // names them so), and the products whose update files the touch-panel installer (DialerInstallerUtility)
        // and the transmitter updater (Dialog20Updater) list
        ConvergeHuddle = Huddle,
        ConvergePro2 = TimpNR,
        touchpanel = 0x800,
        Transmitter = 0x1000,
        // DeviceProps: the non-modular products, whose devices have no SIP port for the
        // communication test; no workspace here is one (the project's own bit)
        NonModular = 0x2000,
        // PropertyChannels: the older room products whose gating-group limits the flow view's
        // gating-group panel names; no workspace here is one (the project's own bits)
        RoomR16 = 0x4000,
        RoomR32 = 0x8000,
        RoomR64Server = 0x10000,
        RoomR64Remote = 0x20000,
        VRS = 0x40000,
        FreeSpeakII = 0x80000,
        Amplifier = 0x100000,
        VRPTtouch = 0x200000,
        // DanteControllerMain: the Dante controller's product and the audio-video product
        // its start screen finds devices for (the project's own bits)
        DANTE = 0x400000,
        AUDIO_VIDEO = 0x800000,
        // SDAppMain: the system product whose documents the SD start screen's New and Open
        // ask for; no workspace here is one (the project's own bit)
        System = 0x1000000
    }
}
