/*
 * Carries a selector payload plus optional custom data to the navigator, both fixed at
 * construction. SelectorPayloadType and CustomDataType fall back to None when the matching object
 * is null, so a caller can test the kind before casting SelectorPayload or CustomData to a
 * concrete class such as NavViewSelectorPayload or NavConfigurationData.
 */
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// Object holds navigation data, which is associated for the data transport
    /// for the Navigator
    /// </summary>
    public class NavDataObject
    {
        readonly INavSelectorPayload _selectorPayload;
        readonly INavCustomData _customData;

        #region Constructors
        /// <summary>
        /// Leaves CustomData null, so CustomDataType reports None.
        /// </summary>
        public NavDataObject(INavSelectorPayload selectorPayload)
        {
            _selectorPayload = selectorPayload;
        }

        public NavDataObject(INavSelectorPayload selectorPayload, INavCustomData customData)
        {
            _selectorPayload = selectorPayload;
            _customData = customData;
        }
        #endregion


        public INavSelectorPayload SelectorPayload
        {
            get
            {
                return _selectorPayload;
            }
        }

        /// <summary>
        /// Returns None for a null payload instead of dereferencing it.
        /// </summary>
        public ESelectorPayloadType SelectorPayloadType
        {
            get
            {
                if (SelectorPayload != null)
                    return SelectorPayload.SelectorPayloadType;

                return ESelectorPayloadType.None;
            }
        }


        public INavCustomData CustomData
        {
            get
            {
                return _customData;
            }
        }

        /// <summary>
        /// Same fallback as SelectorPayloadType: a null CustomData gives None.
        /// </summary>
        public ENavCustomDataType CustomDataType
        {
            get
            {
                if (CustomData != null)
                    return CustomData.CustomDataType;

                return ENavCustomDataType.None;
            }
        }
    }



    public interface INavCustomData
    {
        ENavCustomDataType CustomDataType { get; }
    }

    /// <summary>
    /// Object holds Configuration data
    /// </summary>
    public class NavConfigurationData : INavCustomData
    {
        /// <summary>
        /// CustomDataType is fixed to ConfigData here and cannot be set from outside;
        /// IsDefaultConfig stays publicly settable.
        /// </summary>
        public NavConfigurationData(bool isDefaultConfig)
        {
            CustomDataType = ENavCustomDataType.ConfigData;
            IsDefaultConfig = isDefaultConfig;
        }


        public ENavCustomDataType CustomDataType { get; private set; }
        public bool IsDefaultConfig { get; set; }
    }
}
