/*
 * Holds the show/hide flags that decide which resources a view lists: groups, microphone inputs,
 * output GR, and one Dante connector, along with the device product ID. A new filter starts with
 * every flag on. Copies are made with the copy constructor or CopyViewFilter, compared with
 * FilterIsDifferent, reset with ClearViewFilter and checked with IsValid. IsValid returns an empty
 * string when the combination is acceptable and a resource message otherwise.
 */
using RmrProtocol_V10;

namespace GRViewFilterProj.ViewModel
{
    /// <summary>
    ///   Provides the core value and logic for defining which resources will be filtered in or out for any requesting View
    /// </summary>    

    public class GRViewFilter
    {
        /// <summary>
        /// Three-way summary meant for a tri-state checkbox; GetDanteFilterState only ever returns
        /// allFiltered or allUnFiltered.
        /// </summary>
        public enum GRFilterState
        {
            allFiltered, allUnFiltered, mixed
        }

        /// <summary>
        /// Device product ID given at construction; CopyViewFilter copies it only when the flags
        /// differ.
        /// </summary>
        private RmrProtocol_V10.DeviceInfo.ProductID _devType;

        /// <summary>
        /// Starts with everything shown: groups, microphone and output GR are set here, and Dante1
        /// is set by InitDanteConnectorsBasedOnDeviceType.
        /// </summary>
        public GRViewFilter(RmrProtocol_V10.DeviceInfo.ProductID deviceType)
        {
            _devType = deviceType;
            ShowGroups = true;
            IN_Mic = true;
            OUT_OutputGR = true;
            InitDanteConnectorsBasedOnDeviceType();
        }

        /// <summary>
        /// The new object's flags all start false, so CopyViewFilter copies from the source
        /// whenever any source flag is true.
        /// </summary>
        public GRViewFilter(GRViewFilter vif)
        {
            CopyViewFilter(vif);
        }

        public DeviceInfo.ProductID DeviceType
        {
            get { return _devType; }
        }

        public bool ShowGroups { get; set; }
        public bool IN_Mic { get; set; }
        public bool OUT_OutputGR { get; set; }
        public bool Dante1 { get; set; }

        #region ViewFilter public methods
        /// <summary>
        /// Returns true only when all four flags are on; a single false flag means something is
        /// hidden.
        /// </summary>
        public bool NoItemsFiltered()
        {
            if (!ShowGroups ||
                !IN_Mic ||
                !OUT_OutputGR ||
                !Dante1)
            {
                return false;
            }
            return true;
        }
        public GRFilterState GetDanteFilterState()
        {
            if (!Dante1)
            {
                return GRFilterState.allFiltered;
            }

            return GRFilterState.allUnFiltered;
        }
        /// <summary>
        /// Returns whether anything was copied, so a caller can skip notifying when nothing
        /// changed. When the flags differ, the device type is copied along with all four flags.
        /// </summary>
        public bool CopyViewFilter(GRViewFilter sourceVIF)
        {
            bool ret = false;
            if (FilterIsDifferent(sourceVIF))
            {
                ret = true;
                _devType = sourceVIF._devType;
                ShowGroups = sourceVIF.ShowGroups;
                IN_Mic = sourceVIF.IN_Mic;
                OUT_OutputGR = sourceVIF.OUT_OutputGR;
                Dante1 = sourceVIF.Dante1;
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Compares only the four flags; the device type plays no part in the result.
        /// </summary>
        public bool FilterIsDifferent(GRViewFilter vif)
        {
            bool ret = false;

            if ((ShowGroups != vif.ShowGroups) ||
                (IN_Mic != vif.IN_Mic) ||
                (OUT_OutputGR != vif.OUT_OutputGR) ||
                (Dante1 != vif.Dante1))
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Turns every flag back on and returns true only if at least one was off beforehand. For
        /// example, with only IN_Mic false, it returns true and all flags end up true.
        /// </summary>
        public bool ClearViewFilter()
        {
            bool ret = false;
            if (!ShowGroups ||
                !IN_Mic ||
                !OUT_OutputGR ||
                !Dante1)
            {
                ret = true;
                ShowGroups = true;
                IN_Mic = true;
                OUT_OutputGR = true;
                InitDanteConnectorsBasedOnDeviceType();
            }
            return ret;
        }
        /// <summary>
        /// With ShowGroups on, the result is always empty. With ShowGroups off and IN_Mic,
        /// OUT_OutputGR and Dante1 all off, nothing would be shown, so the error text is returned.
        /// </summary>
        public string IsValid()
        {
            string ret = "";
            if (ShowGroups)
            {
                return ret;
            }
            if (!IN_Mic && !OUT_OutputGR && !Dante1)
            {
                ret = Properties.Resources.ViewFilterClassCantFilterAllItems;
            }
            return ret;
        }

        /// <summary>
        /// Initialize the dante filter based on the defined device being used.
        /// </summary>
        public void InitDanteConnectorsBasedOnDeviceType()
        {
            Dante1 = true;
        }

        #endregion ViewFilter public methods
        /// <summary>
        /// Returns Dante1 for any connector number.
        /// </summary>
        public bool DanteConnectorActive(int connectorNumber)
        {
            return Dante1;
        }

    }
}
