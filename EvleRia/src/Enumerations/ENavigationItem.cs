/*
 * Identifies each entry of the navigation menu and attaches its display text: a fixed English
 * Description and a LocalizableDescription resource key looked up in the application's resources.
 * NavigationData and ViewPayload store these values to tell entries apart. Values run from 0 to 19
 * in declaration order and do not line up with ENavigationCommand, where for example NewDocument
 * is 1 rather than 3.
 */
using System.ComponentModel;
using CommonResources;
using Common.Attributes;

namespace EvleRia.Enumerations
{
    public enum ENavigationItem
    {
        None = 0,
        // ********* File Menu **********
        Separator = 1,
        /// <summary>
        /// Separator and SubMenu carry no Description or LocalizableDescription, unlike every
        /// member below them; NavigationData's sub-menu constructor takes its label as a plain
        /// string instead.
        /// </summary>
        SubMenu = 2,

        /// <summary>
        /// Description holds the fixed text. LocalizableDescription gives the resource key in
        /// EvleRia.Properties.Resources, and the key can differ from the member name.
        /// </summary>
        [Description("New")]
        [LocalizableDescription("NewDocument", typeof(EvleRia.Properties.Resources))]
        NewDocument = 3,

        [Description("Open")]
        [LocalizableDescription("OpenDocument", typeof(EvleRia.Properties.Resources))]
        OpenDocument = 4,

        /// <summary>
        /// The member is OpenStack but its resource key is the literal OpenStackFile, so renaming
        /// the member leaves the looked-up text unchanged.
        /// </summary>
        [Description("OpenStack")]
        [LocalizableDescription("OpenStackFile", typeof(EvleRia.Properties.Resources))]
        OpenStack = 5,

        [Description("Close")]
        [LocalizableDescription("CloseDocument", typeof(EvleRia.Properties.Resources))]
        CloseDocument = 6,

        [Description("Save")]
        [LocalizableDescription("SaveDocument", typeof(EvleRia.Properties.Resources))]
        SaveDocument = 7,

        [Description("Save As")]
        [LocalizableDescription("SaveAsDocument", typeof(EvleRia.Properties.Resources))]
        SaveAsDocument = 8,

        // ********* Help Menu **********
        [Description("About...")]
        [LocalizableDescription("About", typeof(EvleRia.Properties.Resources))]
        About = 9,

        /// <summary>
        /// Commit reads its text from the CommitSDF key; keep the key in step with the resource
        /// file, not with the member name.
        /// </summary>
        [Description("Commit")]
        [LocalizableDescription("CommitSDF", typeof(EvleRia.Properties.Resources))]
        Commit = 10,

        [Description("SaveCopyToLocal")]
        [LocalizableDescription("SaveCopyToLocal", typeof(EvleRia.Properties.Resources))]
        SaveCopyToLocal = 11,

        // ********* Tools Menu **********
        [Description("Connect")]
        [LocalizableDescription("Connect", typeof(EvleRia.Properties.Resources))]
        Connect = 12,

        [Description("Disconnect")]
        [LocalizableDescription("Disconnect", typeof(EvleRia.Properties.Resources))]
        Disconnect = 13,

        [Description("Locale")]
        [LocalizableDescription("Locale", typeof(EvleRia.Properties.Resources))]
        Locale = 14,

        /// <summary>
        /// The locale entries cover only three cultures, while ENavigationCommand also defines
        /// Japanese and simplified Chinese locale commands.
        /// </summary>
        [Description("en-US")]
        [LocalizableDescription("Locale_en_US", typeof(EvleRia.Properties.Resources))]
        Locale_en_US = 15,

        [Description("fr-FR")]
        [LocalizableDescription("Locale_fr_FR", typeof(EvleRia.Properties.Resources))]
        Locale_fr_FR = 16,

        [Description("es-ES")]
        [LocalizableDescription("Locale_es_ES", typeof(EvleRia.Properties.Resources))]
        Locale_es_ES = 17,
        
        [Description("Help")]
        [LocalizableDescription("Help", typeof(EvleRia.Properties.Resources))]
        Help = 18,

        [Description("Exit")]
        [LocalizableDescription("ExitApp", typeof(EvleRia.Properties.Resources))]
        ExitApp = 19,


    }
}
