/*
 * Maps a location ID plus the bn and pn values of a request to the location ID of the sub-object
 * that request addresses, and rewrites some telco and Dialog20 location IDs before use.
 * GetLocIDForSubObject fetches the local object for locId from Kernel and branches on the exact
 * name of its runtime class. It then asks E2RCommon.GetObjectFromEPA which data type bn and pn
 * address and returns the LocationID of the matching member, falling back to the object's own
 * LocationID where the class has no case for that data type. Combinations with no target leave the
 * result null and are reported through E2RCommon.ThrowNotImplementedException. AdjustLocationId
 * redirects certain ept, epn and bn combinations to a TelcoConfig or a Dialog20Transmitter
 * location, and IsEmptyLocId tests a location for having no ID nodes.
 */
using RmrProtocol_V10;
using Slf;
using System;

namespace CyviVia
{
    partial class CommandConverter
    {
       
        /// <summary>
        /// Resolves locId to the LocationID of the sub-object selected by bn and pn. The local
        /// object is looked up once to read its class name and again in every branch to reach its
        /// members, so each branch casts to the exact class named in its case. The result is either
        /// a member's LocationID, the object's own LocationID, or null, and null always leads to
        /// the error report before returning.
        /// </summary>
        private CLocationID GetLocIDForSubObject(CLocationID locId, decimal bn, ushort pn)
        {
            // Starts as null, and every path that finds no target leaves it that way, which is
            // what triggers the error report after the switch.
            CLocationID locationIDForSubObject = null;
            // GetLocalObject must return an object for locId; a null here makes GetType throw a
            // NullReferenceException before any mapping is tried.
            Type type = this.Kernel.GetLocalObject(locId).GetType();
            string name = type.Name;
            if (name != null)
            {
                // Filled by each case from its own GetObjectFromEPA call, so the same bn and pn
                // can yield different data types for different classes because the first argument
                // differs per class.
                Constants.EDataType dataType;
                // Cases match the exact runtime class name, so a class not listed here, including
                // a subclass with its own name, reaches no case and leaves the result null.
                switch (name)
                {
                    // For CMicrophone the lookup uses 1M, and the data type picks the gate, one of
                    // the filters, AGC, noise cancellation, signal generator or delay member; any
                    // other data type resolves to the microphone itself.
                    case "CMicrophone":
                        // Only Item2 of the returned tuple, the data type, is used. The final
                        // argument is false for this and the other classes up to
                        // CCP2USBExpanderDeviceProps, and true for the huddle, Dialog20 and GPIO
                        // expander classes further down.
                        dataType = E2RCommon.GetObjectFromEPA(1M, bn, pn, false).Item2;
                        // bn and pn influence the result only through this data type, the filter
                        // index and the pn 5 gate check.
                        switch (dataType)
                        {
                            case Constants.EDataType.C_1_T_gate:
                                // For the gate data type, pn 5 is not mapped: the result stays
                                // null, so the request ends in the error report rather than at the
                                // gate or the microphone.
                                if (pn != (ushort)5)
                                {
                                    locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).Gate.LocationID;
                                    break;
                                }
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                // bn, not pn, selects which filter is used:
                                // GetFilterIndexFromBlockNumber turns bn into an index into the
                                // Filter collection, with 1 as its first argument here.
                                int filterIndexFromBlockNumber1 = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber1].LocationID;
                                break;
                            case Constants.EDataType.C_1_T_AGC:
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).AGC.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_NoiseCancellationFIR:
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).NoiseCancellation.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_signalgenerator:
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).SignalGenerator.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_mic_delay:
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).MicDelay.LocationID;
                                break;
                            default:
                                // Every data type other than the listed ones lands here, so for
                                // this class the only way to reach the error report is a gate
                                // request with pn 5.
                                locationIDForSubObject = ((CMicrophone)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Same 1M lookup and mapping as CMicrophone, except that there is no noise
                    // cancellation case; that data type falls to the default and resolves to the
                    // microphone itself.
                    case "CStandardMicrophone":
                        dataType = E2RCommon.GetObjectFromEPA(1M, bn, pn, false).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_1_T_AGC:
                                locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).AGC.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber2 = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber2].LocationID;
                                break;
                            case Constants.EDataType.C_1_T_gate:
                                // The same pn 5 rule as for CMicrophone applies: a gate request
                                // with pn 5 leaves the result null.
                                if (pn != (ushort)5)
                                {
                                    locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).Gate.LocationID;
                                    break;
                                }
                                break;
                            case Constants.EDataType.C_1_T_signalgenerator:
                                locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).SignalGenerator.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_mic_delay:
                                locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).MicDelay.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CStandardMicrophone)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 28M for the lookup and distinguishes only the gate data type, with no
                    // nested switch. The break inside the if leaves the outer switch, so the
                    // assignment below runs only for non-gate data types, and a gate request with
                    // pn 5 stays null.
                    case "CDialogMicrophone":
                        if (E2RCommon.GetObjectFromEPA(28M, bn, pn, false).Item2 == Constants.EDataType.C_1_T_gate)
                        {
                            if (pn != (ushort)5)
                            {
                                locationIDForSubObject = ((CDialogMicrophone)this.Kernel.GetLocalObject(locId)).Gate.LocationID;
                                break;
                            }
                            break;
                        }
                        locationIDForSubObject = ((CDialogMicrophone)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    // Uses 7M for the lookup and maps delay, filter, compressor, graphic equalizer
                    // and limiter data types to their members; any other data type resolves to the
                    // output itself.
                    case "COutput":
                        dataType = E2RCommon.GetObjectFromEPA(7M, bn, pn, false).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_delay:
                                locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).Delay.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                // The filter index for this class is derived with 7, the same
                                // value as its lookup argument; CSpeakerOutput uses 8 for both.
                                int filterIndexFromBlockNumber3 = E2RCommon.GetFilterIndexFromBlockNumber(7, bn);
                                locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber3].LocationID;
                                break;
                            case Constants.EDataType.C_7_T_compressor:
                                locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).Compressor.LocationID;
                                break;
                            case Constants.EDataType.C_7_T_eqbands:
                                // For the equalizer data type pn picks the target: pn 1 is the
                                // GraphicEqualizer as a whole, and pn 2 to 11 are EQBand[pn - 2],
                                // so pn 4 resolves to EQBand[2]. Any other pn matches no case and
                                // leaves the result null.
                                switch (pn)
                                {
                                    case 1:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.LocationID;
                                        break;
                                    case 2:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[0].LocationID;
                                        break;
                                    case 3:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[1].LocationID;
                                        break;
                                    case 4:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[2].LocationID;
                                        break;
                                    case 5:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[3].LocationID;
                                        break;
                                    case 6:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[4].LocationID;
                                        break;
                                    case 7:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[5].LocationID;
                                        break;
                                    case 8:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[6].LocationID;
                                        break;
                                    case 9:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[7].LocationID;
                                        break;
                                    case 10:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[8].LocationID;
                                        break;
                                    case 11:
                                        locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[9].LocationID;
                                        break;
                                }
                                // Leaves the data-type switch after the pn switch; an unmatched pn
                                // arrives here with the result still null and is reported after
                                // the outer switch.
                                break;
                            case Constants.EDataType.C_7_T_limiter:
                                locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).Limiter.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((COutput)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Same structure as COutput, but with 8M as the lookup argument and 8 for the
                    // filter index.
                    case "CSpeakerOutput":
                        dataType = E2RCommon.GetObjectFromEPA(8M, bn, pn, false).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_delay:
                                locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).Delay.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber4 = E2RCommon.GetFilterIndexFromBlockNumber(8, bn);
                                locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber4].LocationID;
                                break;
                            case Constants.EDataType.C_7_T_compressor:
                                locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).Compressor.LocationID;
                                break;
                            case Constants.EDataType.C_7_T_eqbands:
                                // Same pn scheme as COutput: 1 is the equalizer itself, and 2 to
                                // 11 are EQBand[0] to EQBand[9], so pn 11 gives EQBand[9]; other
                                // values leave the result null.
                                switch (pn)
                                {
                                    case 1:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.LocationID;
                                        break;
                                    case 2:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[0].LocationID;
                                        break;
                                    case 3:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[1].LocationID;
                                        break;
                                    case 4:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[2].LocationID;
                                        break;
                                    case 5:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[3].LocationID;
                                        break;
                                    case 6:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[4].LocationID;
                                        break;
                                    case 7:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[5].LocationID;
                                        break;
                                    case 8:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[6].LocationID;
                                        break;
                                    case 9:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[7].LocationID;
                                        break;
                                    case 10:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[8].LocationID;
                                        break;
                                    case 11:
                                        locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[9].LocationID;
                                        break;
                                }
                                break;
                            case Constants.EDataType.C_7_T_limiter:
                                locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).Limiter.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CSpeakerOutput)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 3M for the lookup. Two data types, the FIR noise cancellation type
                    // shared with the microphones and this class's own noise cancellation type,
                    // both resolve to the NoiseCancellation member.
                    case "CTelcoReceive":
                        dataType = E2RCommon.GetObjectFromEPA(3M, bn, pn, false).Item2;
                        if (dataType == Constants.EDataType.C_1_T_NoiseCancellationFIR || dataType == Constants.EDataType.C_3_T_NoiseCancellation)
                        {
                            locationIDForSubObject = ((CTelcoReceive)this.Kernel.GetLocalObject(locId)).NoiseCancellation.LocationID;
                            break;
                        }
                        // The TelcoConfig location is not read from the CTelcoReceive object. It
                        // comes from the entry in Kernel.TimpDevicePropObjs whose first ID node
                        // equals the first ID node of locId.
                        if (dataType == Constants.EDataType.TelcoConfig)
                        {
                            if (this.Kernel != null)
                            {
                                foreach (CTimpDeviceProps telcoConfig in this.Kernel.TimpDevicePropObjs)
                                {
                                    // The first match wins. The break leaves only the foreach, and
                                    // the break after the if block then leaves the switch. With no
                                    // match the result stays null and the error report runs.
                                    if (telcoConfig.LocationID.IDNode[0].Equals(locId.IDNode[0]))
                                    {
                                        locationIDForSubObject = telcoConfig.TelcoConfig.LocationID;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                        // Any other data type resolves to the receive object itself.
                        locationIDForSubObject = ((CTelcoReceive)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    // This class and the VoIP and USB receive and transmit classes below resolve
                    // to their own LocationID for every bn and pn, so they never reach the error
                    // report. Their lookup arguments are 4M for the transmit classes and 5M for
                    // the receive classes.
                    case "CTelcoTransmit":
                        dataType = E2RCommon.GetObjectFromEPA(4M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CTelcoTransmit)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CVoipReceive":
                        dataType = E2RCommon.GetObjectFromEPA(5M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CVoipReceive)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CVoipTransmit":
                        dataType = E2RCommon.GetObjectFromEPA(4M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CVoipTransmit)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CUsbReceive":
                        dataType = E2RCommon.GetObjectFromEPA(5M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CUsbReceive)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CUsbTransmit":
                        dataType = E2RCommon.GetObjectFromEPA(4M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CUsbTransmit)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CUsbReceiveExp":
                        dataType = E2RCommon.GetObjectFromEPA(5M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CUsbReceiveExp)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CUsbTransmitExp":
                        dataType = E2RCommon.GetObjectFromEPA(4M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CUsbTransmitExp)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    // Uses 9M for the lookup. Delay and compressor map to the DelayObject and
                    // CompressorObject members, and the filter index is derived with 9. The
                    // FeedbackElimination data type maps to that member, and any other data type
                    // resolves to the block itself.
                    case "CProcBlock":
                        dataType = E2RCommon.GetObjectFromEPA(9M, bn, pn, false).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_delay:
                                locationIDForSubObject = ((CProcBlock)this.Kernel.GetLocalObject(locId)).DelayObject.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber5 = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                locationIDForSubObject = ((CProcBlock)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber5].LocationID;
                                break;
                            case Constants.EDataType.C_7_T_compressor:
                                locationIDForSubObject = ((CProcBlock)this.Kernel.GetLocalObject(locId)).CompressorObject.LocationID;
                                break;
                            case Constants.EDataType.FeedbackElimination:
                                locationIDForSubObject = ((CProcBlock)this.Kernel.GetLocalObject(locId)).FeedbackElimination.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CProcBlock)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 10M for the lookup but resolves to the fader's own LocationID for every
                    // bn and pn.
                    case "CFader":
                        dataType = E2RCommon.GetObjectFromEPA(10M, bn, pn, false).Item2;
                        locationIDForSubObject = ((CFader)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    // Uses 13M for the lookup and 13 for the filter index. The gate keeps the same
                    // pn 5 rule as the other microphones, and noise cancellation maps to its
                    // member. Any data type without a case resolves to the microphone itself.
                    case "CBeamFormingMicrophone":
                        dataType = E2RCommon.GetObjectFromEPA(13M, bn, pn, false).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber6 = E2RCommon.GetFilterIndexFromBlockNumber(13, bn);
                                locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber6].LocationID;
                                break;
                            case Constants.EDataType.C_1_T_gate:
                                if (pn != (ushort)5)
                                {
                                    locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).Gate.LocationID;
                                    break;
                                }
                                break;
                            case Constants.EDataType.C_1_T_NoiseCancellationFIR:
                                locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).NoiseCancellation.LocationID;
                                break;
                            case Constants.EDataType.BFZone:
                                // For BFZone data types, pn 5 to 10 select BFZone[pn - 5], so pn 8
                                // gives BFZone[3]. Any other pn matches no case and leaves the
                                // result null.
                                switch (pn)
                                {
                                    case 5:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[0].LocationID;
                                        break;
                                    case 6:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[1].LocationID;
                                        break;
                                    case 7:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[2].LocationID;
                                        break;
                                    case 8:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[3].LocationID;
                                        break;
                                    case 9:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[4].LocationID;
                                        break;
                                    case 10:
                                        locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).BFZone[5].LocationID;
                                        break;
                                }
                                break;
                            default:
                                locationIDForSubObject = ((CBeamFormingMicrophone)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // This class and CVoipPhone resolve to their own LocationID without calling
                    // GetObjectFromEPA, so bn and pn have no effect on them.
                    case "CCP2USBExpanderDeviceProps":
                        locationIDForSubObject = ((CCP2USBExpanderDeviceProps)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    // Uses 38M with the final argument true. The mapping follows CMicrophone
                    // except that there is no delay case, so the delay data type resolves to the
                    // microphone itself. The filter index is derived with 1, the same argument
                    // CMicrophone uses.
                    case "CHuddleMicrophone":
                        dataType = E2RCommon.GetObjectFromEPA(38M, bn, pn, true).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_1_T_gate:
                                // The same pn 5 rule applies: a gate request with pn 5 leaves the
                                // result null.
                                if (pn != (ushort)5)
                                {
                                    locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).Gate.LocationID;
                                    break;
                                }
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber7 = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber7].LocationID;
                                break;
                            case Constants.EDataType.C_1_T_AGC:
                                locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).AGC.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_NoiseCancellationFIR:
                                locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).NoiseCancellation.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_signalgenerator:
                                locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).SignalGenerator.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CHuddleMicrophone)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 39M with the final argument true. Delay and filter mirror CProcBlock,
                    // including a filter index derived with 9, and the HuddleCompressor data type
                    // maps to that member. The compressor and FeedbackElimination data types used
                    // by CProcBlock have no case here and resolve to the block itself.
                    case "CHuddleProcBlock":
                        dataType = E2RCommon.GetObjectFromEPA(39M, bn, pn, true).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_delay:
                                locationIDForSubObject = ((CHuddleProcBlock)this.Kernel.GetLocalObject(locId)).DelayObject.LocationID;
                                break;
                            case Constants.EDataType.C_1_T_filter1:
                                int filterIndexFromBlockNumber8 = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                locationIDForSubObject = ((CHuddleProcBlock)this.Kernel.GetLocalObject(locId)).Filter[filterIndexFromBlockNumber8].LocationID;
                                break;
                            case Constants.EDataType.C_39_T_HuddleCompressor:
                                locationIDForSubObject = ((CHuddleProcBlock)this.Kernel.GetLocalObject(locId)).HuddleCompressor.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CHuddleProcBlock)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 40M with the final argument true. Only the equalizer and the limiter
                    // are mapped, with the same pn 1 to 11 scheme as COutput. Delay, filter and
                    // compressor data types resolve to the output itself.
                    case "CHuddleOutput":
                        dataType = E2RCommon.GetObjectFromEPA(40M, bn, pn, true).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_eqbands:
                                // pn 1 is the equalizer itself and pn 2 to 11 are EQBand[pn - 2];
                                // any other pn leaves the result null.
                                switch (pn)
                                {
                                    case 1:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.LocationID;
                                        break;
                                    case 2:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[0].LocationID;
                                        break;
                                    case 3:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[1].LocationID;
                                        break;
                                    case 4:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[2].LocationID;
                                        break;
                                    case 5:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[3].LocationID;
                                        break;
                                    case 6:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[4].LocationID;
                                        break;
                                    case 7:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[5].LocationID;
                                        break;
                                    case 8:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[6].LocationID;
                                        break;
                                    case 9:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[7].LocationID;
                                        break;
                                    case 10:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[8].LocationID;
                                        break;
                                    case 11:
                                        locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[9].LocationID;
                                        break;
                                }
                                break;
                            case Constants.EDataType.C_7_T_limiter:
                                locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).Limiter.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CHuddleOutput)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 41M with the final argument true, and the same equalizer and limiter
                    // mapping as CHuddleOutput.
                    case "CHuddleSpeakerOutput":
                        dataType = E2RCommon.GetObjectFromEPA(41M, bn, pn, true).Item2;
                        switch (dataType)
                        {
                            case Constants.EDataType.C_7_T_eqbands:
                                // The same pn mapping as CHuddleOutput: pn 3 gives EQBand[1], and
                                // a pn outside 1 to 11 leaves the result null.
                                switch (pn)
                                {
                                    case 1:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.LocationID;
                                        break;
                                    case 2:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[0].LocationID;
                                        break;
                                    case 3:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[1].LocationID;
                                        break;
                                    case 4:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[2].LocationID;
                                        break;
                                    case 5:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[3].LocationID;
                                        break;
                                    case 6:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[4].LocationID;
                                        break;
                                    case 7:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[5].LocationID;
                                        break;
                                    case 8:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[6].LocationID;
                                        break;
                                    case 9:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[7].LocationID;
                                        break;
                                    case 10:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[8].LocationID;
                                        break;
                                    case 11:
                                        locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).GraphicEqualizer.EQBand[9].LocationID;
                                        break;
                                }
                                break;
                            case Constants.EDataType.C_7_T_limiter:
                                locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).Limiter.LocationID;
                                break;
                            default:
                                locationIDForSubObject = ((CHuddleSpeakerOutput)this.Kernel.GetLocalObject(locId)).LocationID;
                                break;
                        }
                        break;
                    // Uses 33M for the lookup but resolves to the device object's own LocationID
                    // for every bn and pn; the GPIO expander below behaves the same with 35M.
                    case "CDialog20DeviceProps":
                        dataType = E2RCommon.GetObjectFromEPA(33M, bn, pn, true).Item2;
                        locationIDForSubObject = ((CDialog20DeviceProps)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CCP2GPIOExpanderDeviceProps":
                        dataType = E2RCommon.GetObjectFromEPA(35M, bn, pn, true).Item2;
                        locationIDForSubObject = ((CCP2GPIOExpanderDeviceProps)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                    case "CVoipPhone":
                        locationIDForSubObject = ((CVoipPhone)this.Kernel.GetLocalObject(locId)).LocationID;
                        break;
                }
            }
            // Reached with null for a class name not listed in the switch, a gate request with pn
            // 5, an equalizer or zone pn outside its range, and a TelcoConfig request with no
            // matching device entry.
            if (locationIDForSubObject == null)
            {
                EPPT2RoomRCommon commonLib = this.E2RCommon;
                string srcFunc = "GetLocIDForSubObject";
                // The message names the Type of locId's last ID node cast to EDataType, not the
                // data type that GetObjectFromEPA returned. A Type value with no enum member
                // prints as its number.
                string msg = "Could not find LocationID for subobject " + ((Constants.EDataType)(int)locId.IDNode[locId.IDNode.Length - 1].Type).ToString();
                commonLib.ThrowNotImplementedException(srcFunc, msg, LogLevel.Error);
            }
            // If the error call returns instead of throwing, the caller receives null here.
            return locationIDForSubObject;
        }
        /// <summary>
        /// The result depends only on whether IDNode has length zero, since the other two terms
        /// cannot be true when that one is false. A null locationID or a null IDNode throws a
        /// NullReferenceException rather than counting as empty.
        /// </summary>
        private bool IsEmptyLocId(CLocationID locationID)
        {
            if (locationID.IDNode.Length == 0 || locationID.IDNode.Length == 0 || locationID.IDNode.Length != locationID.IDNode.Length)
                return true;
            return false;
        }
        /// <summary>
        /// Redirects locId for two groups of ept, epn and bn values and otherwise returns it
        /// unchanged. Both groups look up the room object for locId through
        /// E2RCommon.GetRoomRObjectFromLocationId. When that returns null or an object of another
        /// type, the is-pattern fails and locId is left as passed in.
        /// </summary>
        private CLocationID AdjustLocationId(CLocationID locId, decimal ept, decimal epn, decimal bn)
        {
            if (ept == 3M)
            {
                // Under ept 3, bn 2 redirects for any epn, while bn 1 redirects only for epn 5 or
                // 6. For example, ept 3, bn 1, epn 6 with a CTimpDeviceProps found returns its
                // TelcoConfig location, and the same call with epn 4 returns locId unchanged.
                if (bn == 2M)
                {
                    // The redirect target is the TelcoConfig of the CTimpDeviceProps found for
                    // locId.
                    if (this.E2RCommon.GetRoomRObjectFromLocationId(locId, this.Kernel, true, 1) is CTimpDeviceProps roomRobjectFromLocationId1 && roomRobjectFromLocationId1 != null)
                        locId = roomRobjectFromLocationId1.TelcoConfig.LocationID;
                }
                else if (bn == 1M && (epn == 5M || epn == 6M) && this.E2RCommon.GetRoomRObjectFromLocationId(locId, this.Kernel, true, 1) is CTimpDeviceProps roomRobjectFromLocationId2 && roomRobjectFromLocationId2 != null)
                    locId = roomRobjectFromLocationId2.TelcoConfig.LocationID;
            }
            else if (ept == 28M && bn == 8M && locId.IDNode[locId.IDNode.Length - 1].Type == 1137U && this.E2RCommon.GetRoomRObjectFromLocationId(locId, this.Kernel, true, 1) is CDialog20DeviceProps roomRobjectFromLocationId && roomRobjectFromLocationId != null)
            {
                // The ept 28 branch runs only when bn is 8, the last ID node of locId has Type
                // 1137U, and the room object is a CDialog20DeviceProps. The transmitter is then
                // chosen from the text of epn.
                string str = epn.ToString();
                string s = str.Substring(str.Length - 1);
                // A final digit of 1, 3 or 5 picks Dialog20Transmitter[0] and anything else picks
                // Dialog20Transmitter[1]. So epn 13 ends in 3 and gives index 0, while epn 12 or 7
                // gives index 1. A decimal that carries scale, such as 5.0M, prints with a
                // trailing 0 and therefore gives index 1.
                if (s == "1" || s == "3" || s == "5")
                    locId = roomRobjectFromLocationId.Dialog20Transmitter[0].LocationID;
                else
                    locId = roomRobjectFromLocationId.Dialog20Transmitter[1].LocationID;
            }
            // Returns the redirected location, or the original locId when no rule applied or the
            // room object lookup did not yield the expected class.
            return locId;
        }
    }
}
