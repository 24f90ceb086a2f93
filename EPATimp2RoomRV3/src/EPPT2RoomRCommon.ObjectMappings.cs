/*
 * Fills lookup tables held as fields of the partial class EPPT2RoomRCommon: integer codes to short
 * endpoint labels, logical component types to EDataType values, and EDataType to RoutableType in
 * both directions. Each Init method clears its tables before adding entries, so calling it again
 * rebuilds the same contents instead of stacking entries on top of old ones. The methods take no
 * arguments and touch only the tables they fill, so they can run in any order. The forward and
 * reverse routable tables are filled mostly in matched pairs, with a few deliberate asymmetries
 * noted below.
 */
using static RmrProtocol_V10.Constants;
using static Common.Utahsystem;
using LogicalComponentType = Common.Utahsystem.ELogicalComponentType;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Keys are integer endpoint codes and values are their text labels. Codes 11 and 12 have
        /// no entry, so a lookup for them finds nothing, while 25 and 26 are added out of numeric
        /// order.
        /// </summary>
        private void InitEPTTextToEPTMapping()
        {
            // Clearing first lets this method run more than once: with Add, entries left from an
            // earlier call would collide with the same keys being added again.
            _EPTTextToEPTMapping.Clear();
            _EPTTextToEPTMapping.Add(1, "MIC");
            _EPTTextToEPTMapping.Add(2, "INPUT");
            _EPTTextToEPTMapping.Add(3, "TELCO_RX");
            _EPTTextToEPTMapping.Add(4, "TELCO_TX");
            _EPTTextToEPTMapping.Add(5, "VOIP_RX");
            _EPTTextToEPTMapping.Add(6, "VOIP_TX");
            _EPTTextToEPTMapping.Add(7, "OUTPUT");
            _EPTTextToEPTMapping.Add(8, "SPEAKER");
            _EPTTextToEPTMapping.Add(9, "PROC");
            _EPTTextToEPTMapping.Add(10, "FADER");
            _EPTTextToEPTMapping.Add(25, "DANTE_RX");
            _EPTTextToEPTMapping.Add(26, "DANTE_TX");
            _EPTTextToEPTMapping.Add(13, "BFM");
            _EPTTextToEPTMapping.Add(14, "USB_RX");
            _EPTTextToEPTMapping.Add(15, "USB_TX");
            _EPTTextToEPTMapping.Add(16, "VIRTUAL_REF");
            _EPTTextToEPTMapping.Add(17, "AEC_REF");
            _EPTTextToEPTMapping.Add(18, "PLINKIN");
            _EPTTextToEPTMapping.Add(19, "PLINKOUT");
            _EPTTextToEPTMapping.Add(20, "UA");
            _EPTTextToEPTMapping.Add(21, "GPIO");
            _EPTTextToEPTMapping.Add(22, "SGEN");
            _EPTTextToEPTMapping.Add(23, "PLINK_REF");
            _EPTTextToEPTMapping.Add(24, "SRMIC");
        }

        /// <summary>
        /// Maps each logical component type to the EDataType used for objects. Most pairs share a
        /// name, but PROCESS maps to PROC and AIC maps to MIC.
        /// </summary>
        internal void InitLogicalToObjectMapping()
        {
            // Cleared so that repeat calls rebuild the table instead of re-adding existing keys.
            _LogicalToObjectMapping.Clear();

            _LogicalToObjectMapping.Add(LogicalComponentType.INPUT, EDataType.INPUT);
            _LogicalToObjectMapping.Add(LogicalComponentType.OUTPUT, EDataType.OUTPUT);

            _LogicalToObjectMapping.Add(LogicalComponentType.AECREF, EDataType.AECREF);
            _LogicalToObjectMapping.Add(LogicalComponentType.MNRI, EDataType.MNRI);

            // The mapping of: AIC => MIC seems... questionable...
            _LogicalToObjectMapping.Add(LogicalComponentType.AIC, EDataType.MIC);

            _LogicalToObjectMapping.Add(LogicalComponentType.SPEAKER, EDataType.SPEAKER);
            _LogicalToObjectMapping.Add(LogicalComponentType.AVC, EDataType.AVC);

            _LogicalToObjectMapping.Add(LogicalComponentType.VREF, EDataType.VREF);

            _LogicalToObjectMapping.Add(LogicalComponentType.GPIO, EDataType.GPIO);
            _LogicalToObjectMapping.Add(LogicalComponentType.SGEN, EDataType.SGEN);

            _LogicalToObjectMapping.Add(LogicalComponentType.TELCOTX, EDataType.TELCOTX);
            _LogicalToObjectMapping.Add(LogicalComponentType.TELCORX, EDataType.TELCORX);

            _LogicalToObjectMapping.Add(LogicalComponentType.PROCESS, EDataType.PROC);
            _LogicalToObjectMapping.Add(LogicalComponentType.BFM, EDataType.BFM);

            _LogicalToObjectMapping.Add(LogicalComponentType.USBRX, EDataType.USBRX);
            _LogicalToObjectMapping.Add(LogicalComponentType.USBTX, EDataType.USBTX);

            // OTHER maps to default(EDataType), the enum's zero value, so a lookup for OTHER
            // succeeds. A caller cannot tell this result apart from a real mapping to whichever
            // EDataType member has value zero.
            _LogicalToObjectMapping.Add(LogicalComponentType.OTHER, default(EDataType));
        }

        /// <summary>
        /// Builds the forward table (EDataType to RoutableType) and the reverse table (RoutableType
        /// to EDataType) together, adding each pair right after the other so the two stay
        /// consistent.
        /// </summary>
        internal void InitObjectToRoutableMapping()
        {
            // Both tables are cleared together so neither keeps entries the other has lost.
            _ObjectToRoutableMapping.Clear();
            _RoutableToObjectMapping.Clear();

            _ObjectToRoutableMapping.Add(EDataType.INPUT, RoutableType.INPUT);
            _RoutableToObjectMapping.Add(RoutableType.INPUT, EDataType.INPUT);
            _ObjectToRoutableMapping.Add(EDataType.OUTPUT, RoutableType.OUTPUT);
            _RoutableToObjectMapping.Add(RoutableType.OUTPUT, EDataType.OUTPUT);

            _ObjectToRoutableMapping.Add(EDataType.AECREF, RoutableType.AECREF);
            _RoutableToObjectMapping.Add(RoutableType.AECREF, EDataType.AECREF);
            _ObjectToRoutableMapping.Add(EDataType.MNRI, RoutableType.MNRI);
            _RoutableToObjectMapping.Add(RoutableType.MNRI, EDataType.MNRI);

            // Unlike the logical table, AIC and MIC each keep their own routable type here.
            _ObjectToRoutableMapping.Add(EDataType.AIC, RoutableType.AIC);
            _RoutableToObjectMapping.Add(RoutableType.AIC, EDataType.AIC);
            _ObjectToRoutableMapping.Add(EDataType.MIC, RoutableType.MIC);
            _RoutableToObjectMapping.Add(RoutableType.MIC, EDataType.MIC);

            _ObjectToRoutableMapping.Add(EDataType.SPEAKER, RoutableType.SPEAKER);
            _RoutableToObjectMapping.Add(RoutableType.SPEAKER, EDataType.SPEAKER);
            _ObjectToRoutableMapping.Add(EDataType.AVC, RoutableType.AVC);
            _RoutableToObjectMapping.Add(RoutableType.AVC, EDataType.AVC);

            _ObjectToRoutableMapping.Add(EDataType.VREF, RoutableType.VREF);
            _RoutableToObjectMapping.Add(RoutableType.VREF, EDataType.VREF);

			_ObjectToRoutableMapping.Add(EDataType.CSC, RoutableType.CSC);
			_RoutableToObjectMapping.Add(RoutableType.CSC, EDataType.CSC);

            // PLINK is asymmetric: the forward entry goes only to PLINKIN, while both PLINKIN and
            // PLINKOUT map back to PLINK. A round trip from PLINKOUT therefore comes back as
            // PLINKIN.
            _ObjectToRoutableMapping.Add(EDataType.PLINK, RoutableType.PLINKIN);
            _RoutableToObjectMapping.Add(RoutableType.PLINKIN, EDataType.PLINK);
            _RoutableToObjectMapping.Add(RoutableType.PLINKOUT, EDataType.PLINK);

            _ObjectToRoutableMapping.Add(EDataType.GPIO, RoutableType.GPIO);
            _RoutableToObjectMapping.Add(RoutableType.GPIO, EDataType.GPIO);
            _ObjectToRoutableMapping.Add(EDataType.SGEN, RoutableType.SGEN);
            _RoutableToObjectMapping.Add(RoutableType.SGEN, EDataType.SGEN);

            _ObjectToRoutableMapping.Add(EDataType.TELCOTX, RoutableType.TELCOTX);
            _RoutableToObjectMapping.Add(RoutableType.TELCOTX, EDataType.TELCOTX);
            _ObjectToRoutableMapping.Add(EDataType.TELCORX, RoutableType.TELCORX);
            _RoutableToObjectMapping.Add(RoutableType.TELCORX, EDataType.TELCORX);

            // The object side uses PROC and the routable side uses PROCESS, matching the PROCESS
            // to PROC naming in the logical table.
            _ObjectToRoutableMapping.Add(EDataType.PROC, RoutableType.PROCESS);
            _RoutableToObjectMapping.Add(RoutableType.PROCESS, EDataType.PROC);
            _ObjectToRoutableMapping.Add(EDataType.BFM, RoutableType.BFM);
            _RoutableToObjectMapping.Add(RoutableType.BFM, EDataType.BFM);

            // USBRX routes as USBMEDIA rather than a same-named routable type. The reverse entry
            // maps USBMEDIA back to USBRX, so a round trip from either side returns its starting
            // value.
            _ObjectToRoutableMapping.Add(EDataType.USBRX, RoutableType.USBMEDIA);
            _RoutableToObjectMapping.Add(RoutableType.USBMEDIA, EDataType.USBRX);
            _ObjectToRoutableMapping.Add(EDataType.USBTX, RoutableType.USBTX);
            _RoutableToObjectMapping.Add(RoutableType.USBTX, EDataType.USBTX);
        }

    }


}
