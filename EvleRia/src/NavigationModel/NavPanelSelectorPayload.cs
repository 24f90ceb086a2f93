/*
 * Selector payload for choosing a panel by ID and URL; SelectorPayloadType is always
 * PanelSelector, so NavDataObject reports that kind for it.
 */
using Common.Interfaces;
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// Selector Payload used for all Panels being selected
    /// </summary>
    public class NavPanelSelectorPayload : INavSelectorPayload
    {
        #region Constructors
        /// <summary>
        /// All values are fixed here; private setters keep the payload unchanged afterwards.
        /// </summary>
        public NavPanelSelectorPayload(uint id, string url)
        {
            SelectorPayloadType = ESelectorPayloadType.PanelSelector;
            ID = id;
            URL = url;
        }

        #endregion

        #region INavSelectorPayload Interface members
        public ESelectorPayloadType SelectorPayloadType
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// page unique ID
        /// </summary>
        public uint ID
        {
            get;
            private set;
        }

        public string URL
        {
            get;
            private set;
        }


    }
}
