/*
 * Fills the lookup tables that translate between the program's identifiers for audio endpoints and
 * components: numeric endpoint codes to their text names, logical component types to object data
 * types, and object data types to routable types together with the reverse. Each Init method
 * empties the tables it owns before refilling them, so calling it again rebuilds the same contents
 * instead of adding to earlier entries. No method here reads another's table, so their relative
 * call order does not matter.
 */
using static Common.Utahsystem;
using static EPATimp2RoomR_V1.Constants;


namespace EPATimp2RoomR_V1
{
    internal partial class EPPT2RoomRCommon
    {
        private void InitEPTTextToEPTMapping()
        {
            _EPTTextToEPTMapping.Clear();

            // Keys are the enum values cast to ushort, so a lookup must pass the raw numeric
            // endpoint code, not the enum itself. Each text value is the enum member name without
            // its EPT_ prefix; for example, the code of EPT_VIRTUAL_REF yields "VIRTUAL_REF".
            _EPTTextToEPTMapping.Add((ushort) eEPT.EPT_MIC, "MIC");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_INPUT, "INPUT");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_TELCO_RX, "TELCO_RX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_TELCO_TX, "TELCO_TX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_VOIP_RX, "VOIP_RX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_VOIP_TX, "VOIP_TX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_OUTPUT, "OUTPUT");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_SPEAKER, "SPEAKER");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_PROC, "PROC");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_FADER, "FADER");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_DANTE, "DANTE");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_BFM, "BFM");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_USB_RX, "USB_RX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_USB_TX, "USB_TX");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_VIRTUAL_REF, "VIRTUAL_REF");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_AEC_REF, "AEC_REF");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_PLINKIN, "PLINKIN");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_PLINKOUT, "PLINKOUT");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_UA, "UA");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_GPIO, "GPIO");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_SGEN, "SGEN");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_PLINK_REF, "PLINK_REF");
            _EPTTextToEPTMapping.Add((ushort)eEPT.EPT_SRMIC, "SRMIC");
        }

        internal void InitLogicalToObjectMapping()
        {
            _LogicalToObjectMapping.Clear();

            // Every logical type except side tone maps to an object type that
            // InitObjectToRoutableMapping also maps on to a routable type. For example, logical
            // eMIC gives eObjTypeEMic, which gives routable eMIC. This lets a logical component be
            // resolved to a routable one in two lookups.
            _LogicalToObjectMapping.Add(LogicalComponentType.eMIC, EDataType.eObjTypeEMic);
            _LogicalToObjectMapping.Add(LogicalComponentType.eINPUT, EDataType.eObjTypeEInput);
            _LogicalToObjectMapping.Add(LogicalComponentType.eDANTE, EDataType.eObjTypeDante);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSOFT_RX, EDataType.eObjTypeSoftRx);
            _LogicalToObjectMapping.Add(LogicalComponentType.eOUTPUT, EDataType.eObjTypeOutput);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSPK, EDataType.eObjTypeSpeaker);
            _LogicalToObjectMapping.Add(LogicalComponentType.eTELCO_RX, EDataType.eObjTypeTelcoRx);
            _LogicalToObjectMapping.Add(LogicalComponentType.eDANTE_SPK, EDataType.eObjTypeDanteSpk);
            _LogicalToObjectMapping.Add(LogicalComponentType.eBFM, EDataType.eObjTypeBfm);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSHARE_RX, EDataType.eObjTypeShareRx);

            // These six transmit and reference types form a separate group from the ten receive,
            // input and output types above. Each of the six has a matching pair in the routable
            // tables.
            _LogicalToObjectMapping.Add(LogicalComponentType.eTELCO_TX, EDataType.eObjTypeTelcoTx);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSOFT_TX, EDataType.eObjTypeSoftTx);
            _LogicalToObjectMapping.Add(LogicalComponentType.eDANTE_SPK_REF, EDataType.eObjTypeDanteSpkRef);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSOFT_REF, EDataType.eObjTypeSoftRef);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSHARE_TX, EDataType.eObjTypeShareTx);
            _LogicalToObjectMapping.Add(LogicalComponentType.eSHARE_REF, EDataType.eObjTypeShareRef);

            // Side tone is the only logical type paired with eObjTypeNone. The routable tables
            // instead pair eMIC_SIDE_TONE with eObjTypeSideTone, so a side-tone lookup gives a
            // different object type depending on which table is used.
            _LogicalToObjectMapping.Add(LogicalComponentType.eMIC_SIDE_TONE, EDataType.eObjTypeNone);
            
        }

        // Dictate Mapping between RoutableType and EDataType 
        internal void InitObjectToRoutableMapping()
        {
          // Both directions are cleared together, and each pair below adds the forward and reverse
          // entry side by side. This keeps the two tables inverse of each other for every type
          // listed once. A new type needs both lines added in the same way.
          _ObjectToRoutableMapping.Clear();
          _RoutableToObjectMapping.Clear();

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeEMic,RoutableType.eMIC);
            _RoutableToObjectMapping.Add(RoutableType.eMIC, EDataType.eObjTypeEMic);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeEInput, RoutableType.eINPUT);
            _RoutableToObjectMapping.Add(RoutableType.eINPUT, EDataType.eObjTypeEInput);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeDante, RoutableType.eDANTE);
            _RoutableToObjectMapping.Add(RoutableType.eDANTE, EDataType.eObjTypeDante);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSoftRx, RoutableType.eSOFT_RX);
            _RoutableToObjectMapping.Add(RoutableType.eSOFT_RX, EDataType.eObjTypeSoftRx);

            // Signal generator has a pair in the routable tables but no logical type maps to
            // eObjTypeSgen. It can therefore be reached from a routable or object type, not from a
            // logical one.
            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSgen, RoutableType.eSGEN);
            _RoutableToObjectMapping.Add(RoutableType.eSGEN, EDataType.eObjTypeSgen);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeOutput, RoutableType.eOUTPUT);
            _RoutableToObjectMapping.Add(RoutableType.eOUTPUT , EDataType.eObjTypeOutput);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSpeaker, RoutableType.eSPK);
            _RoutableToObjectMapping.Add(RoutableType.eSPK, EDataType.eObjTypeSpeaker);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeTelcoRx, RoutableType.eTELCO_RX);
            _RoutableToObjectMapping.Add(RoutableType.eTELCO_RX, EDataType.eObjTypeTelcoRx);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeDanteSpk, RoutableType.eDANTE_SPK);
            _RoutableToObjectMapping.Add(RoutableType.eDANTE_SPK, EDataType.eObjTypeDanteSpk);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSideTone, RoutableType.eMIC_SIDE_TONE);
            _RoutableToObjectMapping.Add(RoutableType.eMIC_SIDE_TONE, EDataType.eObjTypeSideTone);

            // Both eREF and eREF_DANTE map to eObjTypeAdvanced, but eObjTypeAdvanced is added to
            // the forward table only once, with eREF. A round trip from eREF_DANTE therefore gives
            // eREF_DANTE, then eObjTypeAdvanced, then eREF. This also leaves the reverse table
            // with 20 entries against 19 forward.
            _ObjectToRoutableMapping.Add(EDataType.eObjTypeAdvanced, RoutableType.eREF);
            _RoutableToObjectMapping.Add(RoutableType.eREF, EDataType.eObjTypeAdvanced);
            _RoutableToObjectMapping.Add(RoutableType.eREF_DANTE, EDataType.eObjTypeAdvanced);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeBfm, RoutableType.eBFM);
            _RoutableToObjectMapping.Add(RoutableType.eBFM, EDataType.eObjTypeBfm);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeShareRx, RoutableType.eSHARE_RX);
            _RoutableToObjectMapping.Add(RoutableType.eSHARE_RX, EDataType.eObjTypeShareRx);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeTelcoTx, RoutableType.eTELCO_TX);
            _RoutableToObjectMapping.Add(RoutableType.eTELCO_TX, EDataType.eObjTypeTelcoTx);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSoftTx, RoutableType.eSOFT_TX);
            _RoutableToObjectMapping.Add(RoutableType.eSOFT_TX, EDataType.eObjTypeSoftTx);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeDanteSpkRef, RoutableType.eDANTE_SPK_REF);
            _RoutableToObjectMapping.Add(RoutableType.eDANTE_SPK_REF, EDataType.eObjTypeDanteSpkRef);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeSoftRef, RoutableType.eSOFT_REF);
            _RoutableToObjectMapping.Add(RoutableType.eSOFT_REF, EDataType.eObjTypeSoftRef);

            _ObjectToRoutableMapping.Add(EDataType.eObjTypeShareTx, RoutableType.eSHARE_TX);
            _RoutableToObjectMapping.Add(RoutableType.eSHARE_TX, EDataType.eObjTypeShareTx);

            // Share reference ends the transmit and reference group, matching the order used in
            // InitLogicalToObjectMapping.
            _ObjectToRoutableMapping.Add(EDataType.eObjTypeShareRef, RoutableType.eSHARE_REF);
            _RoutableToObjectMapping.Add(RoutableType.eSHARE_REF, EDataType.eObjTypeShareRef);
         
        }

    }

}
