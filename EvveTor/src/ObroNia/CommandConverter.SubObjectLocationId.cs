/*
 * Turns a location ID plus two numbers, bn and pn, into the location ID of one component inside
 * the object at that location, such as a gate, filter, equalizer band or beamforming zone.
 * GetLocIDForSubObject fetches the object from Kernel and picks a branch by the object's exact
 * runtime class name. For most classes it then asks E2RCommon.GetObjectFromEPA which data type bn
 * and pn select, passing a first argument fixed per class. That data type picks the child whose
 * LocationID is wrapped in a new CLocationID, and data types with no case fall back to the parent
 * object's own LocationID. When no branch assigns a result, the failure goes to
 * E2RCommon.ThrowNotImplementedException before the method returns.
 */
using System;
using Slf;
using RmrProtocol_V10;
using EDataType = RmrProtocol_V10.Constants.EDataType;


namespace ObroNia
{
    public partial class CommandConverter
    {
        #region Support

        /// <summary>
        /// Returns a new CLocationID for the child that bn and pn address inside the object at
        /// locId. bn goes unchanged into the EPA lookup and, for filters, into
        /// GetFilterIndexFromBlockNumber. In several branches pn also selects an equalizer band or
        /// a beamforming zone directly. The result stays null only when no branch assigns it: an
        /// unlisted class name, a gate with pn 5, a pn outside a band or zone table, or no matching
        /// Telco device. Each of these passes through the failure report at the end.
        /// </summary>
        private CLocationID GetLocIDForSubObject(CLocationID locId, decimal bn, ushort pn)
        {
            // Starts as null so the check after the switch can tell that a request went
            // unresolved; every successful branch overwrites it.
            CLocationID subLocID = null;
            // The object must exist, because a null return here would make the GetType call on the
            // next line throw NullReferenceException before any branch runs.
            object locObj = Kernel.GetLocalObject(locId);
            // Cases compare the exact runtime class name, not the type hierarchy, so a subclass or
            // a renamed class matches no case and falls through to the failure report. Each case
            // casts locObj back to the class whose name it matched.
            string objType = locObj.GetType().Name;
            switch (objType)
            {
                // For CMicrophone the lookup uses 1 as its first argument. Gate, Filter, AGC,
                // NoiseCancellation, SignalGenerator and MicDelay each have a case, and any other
                // data type resolves to the microphone itself.
                case "CMicrophone":
                    // GetObjectFromEPA returns a tuple, and only its second element, the
                    // EDataType, is used to choose the child.
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_GATE:
                            // A gate request with pn 5 is deliberately left unresolved. The break
                            // leaves the inner switch with subLocID still null, so the check after
                            // the outer switch reports it instead of returning the Gate's ID.
                            // Every gate case in this method applies the same pn 5 rule.
                            if (pn == 5) { break; }
                            // The caller receives a new CLocationID object built from the gate's
                            // ID, not the gate's own LocationID instance, and every other branch
                            // below builds its result the same way.
                            subLocID = new CLocationID(((CMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                // The filter slot is computed from bn alone, using the same first
                                // argument as the lookup above. The returned number indexes the
                                // Filter collection directly, so it has to fall inside that
                                // collection's bounds.
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        case EDataType.EDT_MIC_DELAY:
                            subLocID = new CLocationID(((CMicrophone)locObj).MicDelay.LocationID);
                            break;
                        default:
                            // Any data type without its own case resolves to the microphone's own
                            // LocationID, so such requests succeed rather than reaching the
                            // failure report.
                            subLocID = new CLocationID(((CMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                // CStandardMicrophone follows the CMicrophone pattern with the same first argument
                // 1, but it has no noise cancellation case. That data type therefore falls to the
                // default and resolves to the microphone itself.
                case "CStandardMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CStandardMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        case EDataType.EDT_MIC_DELAY:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).MicDelay.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CDialogMicrophone":
                    // CDialogMicrophone separates out only the gate, using 28 as the lookup
                    // argument, and every other data type resolves to the microphone.
                    switch (E2RCommon.GetObjectFromEPA(28, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_GATE:
                            // Same pn 5 rule as the other gates: the gate ID is not returned and
                            // the request ends in the failure report.
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CDialogMicrophone)locObj).Gate.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CDialogMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                    
                // COutput and CSpeakerOutput have the same set of children and the same pn
                // handling. They differ only in the first argument, 7 and 8, passed to both the
                // lookup and the filter index.
                case "COutput":
                    switch (E2RCommon.GetObjectFromEPA(7, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            // A delay data type resolves to the Delay child. CProcBlock below
                            // names the equivalent child DelayObject instead.
                            subLocID = new CLocationID(((COutput)locObj).Delay.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(7, bn);
                                subLocID = new CLocationID(((COutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            // EDT_LIMITER selects the Compressor child, while EDT_OUTPUT_GATE
                            // further down selects the Limiter child. Data type names and property
                            // names do not line up one to one, so edits must keep these exact
                            // pairings.
                            subLocID = new CLocationID(((COutput)locObj).Compressor.LocationID);
                            break;
                        case EDataType.EDT_EQUALIZER:
                            // Inside the graphic equalizer, pn picks the target. pn 1 is the
                            // equalizer object itself, and pn 2 through 11 are bands 0 through 9,
                            // so band = pn - 2; for example, pn 7 gives EQBand[5]. Any other pn
                            // leaves subLocID null and is reported after the switch.
                            switch (pn)
                            {
                                case 1:
                                    // pn 1 addresses the whole equalizer, so its own LocationID is
                                    // used rather than any band's.
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            // EDT_OUTPUT_GATE resolves to the Limiter child, not to a property
                            // named after a gate.
                            subLocID = new CLocationID(((COutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            // Data types with no case here, including the output's own settings,
                            // map to the output's LocationID.
                            subLocID = new CLocationID(((COutput)locObj).LocationID);
                            break;
                    }
                    break;
                // CSpeakerOutput uses the same children and pn mapping as COutput, with 8 as the
                // argument for both the lookup and the filter index.
                case "CSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(8, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Delay.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(8, bn);
                                subLocID = new CLocationID(((CSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Compressor.LocationID);
                            break;
                        case EDataType.EDT_EQUALIZER:
                            // Bands work as in COutput: pn 3 gives EQBand[1], pn 11 gives
                            // EQBand[9], and pn 0 or 12 resolves nothing.
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                // The CT speaker output resolves only filters to a separate child, using 47 for
                // both calls, and every other data type maps to the output itself.
                case "CCTSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(47, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(47, bn);
                                subLocID = new CLocationID(((CCTSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        default:
                            subLocID = new CLocationID(((CCTSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                // Same shape as the CT speaker output, with 51 as the argument for both the lookup
                // and the filter index.
                case "CCTHSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(51, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(51, bn);
                                subLocID = new CLocationID(((CCTHSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        default:
                            subLocID = new CLocationID(((CCTHSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                case "CTelcoReceive":
                    // CTelcoReceive uses 3 as the lookup argument. Two data types share its
                    // NoiseCancellation child, and the echo suppression filter is resolved outside
                    // this object altogether.
                    switch (E2RCommon.GetObjectFromEPA(3, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_NOISE_CANCELLATION:
                        // The two stacked labels share one body, so either data type returns the
                        // NoiseCancellation ID.
                        case EDataType.EDT_TELCONOSECANCEL:
                            subLocID = new CLocationID(((CTelcoReceive)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_ECHOSUPPRESSIONFILTER:
                            // The echo suppression filter's ID comes from a device-level object
                            // rather than from the receive object. The code searches
                            // Kernel.TimpDevicePropObjs for the device on the same node as locId.
                            if (Kernel != null)
                            {
                                foreach (var device in Kernel.TimpDevicePropObjs)
                                {
                                    // Devices are matched only on the first IDNode entry, compared
                                    // with the first entry of locId. The first match wins and the
                                    // loop stops, so later devices with the same first node are
                                    // never examined. If nothing matches, subLocID stays null and
                                    // the request is reported after the switch.
                                    if (!device.LocationID.IDNode[0].Equals(locId.IDNode[0]))
                                    {
                                        continue;
                                    }

                                    // The ID is taken from that device's TelcoConfig child, not
                                    // from the device itself.
                                    subLocID = new CLocationID(device.TelcoConfig.LocationID);
                                    break;
                                }
                            }
                            else
                            {
                                // With no Kernel the result is set to null explicitly, which again
                                // leads to the failure report.
                                subLocID = null;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CTelcoReceive)locObj).LocationID);
                            break;
                    }
                    break;
                // The endpoint classes from here through CUsbTransmitExp have no children to
                // select. Each still runs the lookup with its class's argument, but every data
                // type it returns resolves to the object's own LocationID. The Voip and USB
                // receive classes pass 5, and every transmit class passes 4.
                case "CTelcoTransmit":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CTelcoTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CVoipReceive":
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CVoipReceive)locObj).LocationID);
                            break;
                    }
                    break;
                case "CVoipTransmit":
                    // CVoipTransmit passes 4, the same lookup argument as CTelcoTransmit and the
                    // USB transmit classes.
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CVoipTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbReceive":
                    // Like CVoipReceive, the USB receive classes pass 5 and resolve only to
                    // themselves.
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbReceive)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbTransmit":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbReceiveExp":
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbReceiveExp)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbTransmitExp":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbTransmitExp)locObj).LocationID);
                            break;
                    }
                    break;
                case "CProcBlock":
                    // CProcBlock uses 9 for both the lookup and the filter index. Its compressor
                    // and delay children are exposed as CompressorObject and DelayObject, unlike
                    // the Compressor and Delay properties of the output classes, and it adds a
                    // FeedbackElimination child.
                    switch (E2RCommon.GetObjectFromEPA(9, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                subLocID = new CLocationID(((CProcBlock)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            // EDT_LIMITER again selects the compressor child, here under the name
                            // CompressorObject.
                            subLocID = new CLocationID(((CProcBlock)locObj).CompressorObject.LocationID);
                            break;
                        case EDataType.EDT_FEEDBACK_ELIMINATION:
                            subLocID = new CLocationID(((CProcBlock)locObj).FeedbackElimination.LocationID);
                            break;
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CProcBlock)locObj).DelayObject.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CProcBlock)locObj).LocationID);
                            break;
                    }
                    break;
                // A fader has no children here, so every data type from the lookup with argument
                // 10 resolves to the fader itself.
                case "CFader":
                    switch (E2RCommon.GetObjectFromEPA(10, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CFader)locObj).LocationID);
                            break;
                    }
                    break;
                // CBeamFormingMicrophone uses 13 for both calls. Besides filter, gate and noise
                // cancellation, it resolves beamforming zones from pn.
                case "CBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(13, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(13, bn);
                                subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            // Zones start at pn 5: pn 5 through 10 give BFZone[0] through
                            // BFZone[5], so zone = pn - 5; for example, pn 8 gives BFZone[3]. Any
                            // pn below 5 or above 10 resolves nothing and is reported after the
                            // switch.
                            switch (pn)
                            {
                                case 5:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                // CCTBeamFormingMicrophone uses 45 for both calls and has the same children, but
                // its zones are numbered from a lower pn.
                case "CCTBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(45, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(45, bn);
                                subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            // Here pn 1 means the microphone itself, and pn 2 through 7 give
                            // BFZone[0] through BFZone[5], so zone = pn - 2; for example, pn 4
                            // gives BFZone[2]. In CBeamFormingMicrophone above, the first zone is
                            // pn 5 instead.
                            switch (pn)
                            {
                                case 1:
                                    // pn 1 gives the same result as the default branch of the
                                    // outer switch: the microphone's own ID.
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                // CCTHBeamFormingMicrophone matches the CT variant exactly, including the
                // pn-to-zone mapping, with 50 as the argument.
                case "CCTHBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(50, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(50, bn);
                                subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                // This case skips the lookup entirely, so the object's own LocationID is used
                // whatever bn and pn are.
                case "CCP2USBExpanderDeviceProps":
                    subLocID = new CLocationID(((CCP2USBExpanderDeviceProps)locObj).LocationID);
                    break;
                // Every lookup from here on passes true as the fourth argument, where all the
                // lookups above pass false.
                case "CHuddleMicrophone":
                    // The lookup uses 38, while the filter index below is computed with 1, the
                    // value CMicrophone uses. The children match CMicrophone apart from having no
                    // MicDelay case.
                    switch (E2RCommon.GetObjectFromEPA(38, bn, pn, true).Item2)
                    {

                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CHuddleMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                // A huddle line input exposes only its signal generator, and every other data type
                // from the lookup with 2 resolves to the input itself.
                case "CHuddleLineInput":
                    switch (E2RCommon.GetObjectFromEPA(2, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CHuddleLineInput)locObj).SignalGenerator.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleLineInput)locObj).LocationID);
                            break;
                    }
                    break;

                // CHuddleProcBlock looks up with 39 and computes the filter index with 9, the
                // CProcBlock value. EDT_HUDDLE_COMPRESSOR selects HuddleCompressor and EDT_DELAY
                // selects DelayObject.
                case "CHuddleProcBlock":
                    switch (E2RCommon.GetObjectFromEPA(39, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).DelayObject.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                subLocID = new CLocationID(((CHuddleProcBlock)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_HUDDLE_COMPRESSOR:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).HuddleCompressor.LocationID);
                            break;

                        default:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).LocationID);
                            break;
                    }
                    break;

                // CHuddleOutput, with lookup argument 40, has only two children here. The
                // equalizer uses the same pn-to-band mapping as COutput, and EDT_OUTPUT_GATE gives
                // the Limiter.
                case "CHuddleOutput":
                    switch (E2RCommon.GetObjectFromEPA(40, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_EQUALIZER:
                            // As in COutput, pn 1 is the equalizer itself and pn 2 through 11 map
                            // to EQBand[pn - 2]; other pn values resolve nothing.
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((CHuddleOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleOutput)locObj).LocationID);
                            break;
                    }
                    break;

                // CHuddleSpeakerOutput repeats CHuddleOutput with 41 as the lookup argument; for
                // example, pn 2 gives the first band, EQBand[0].
                case "CHuddleSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(41, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_EQUALIZER:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            // EDT_OUTPUT_GATE resolves to the Limiter child here as well.
                            subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;

                // The remaining classes resolve every data type to the object itself. All of them
                // except CSerialPort and CVoipPhone still run the lookup, each with its own
                // argument.
                case "CDialog20DeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(33, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CDialog20DeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                case "CCP2GPIOExpanderDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(35, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CCP2GPIOExpanderDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCP2USBxpanderDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(34, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CCP2USBExpanderDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                // A serial port is mapped without any lookup, so bn and pn have no effect on the
                // result.
                case "CSerialPort":
                    subLocID = new CLocationID(((CSerialPort)locObj).LocationID);
                    break;

                // The huddle aux receive and transmit objects use 36 and 37 and have no children
                // to select.
                case "CHuddleAuxReceive":
                    switch (E2RCommon.GetObjectFromEPA(36, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CHuddleAuxReceive)locObj).LocationID);
                            break;
                    }
                    break;

                case "CHuddleAuxTransmit":
                    switch (E2RCommon.GetObjectFromEPA(37, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CHuddleAuxTransmit)locObj).LocationID);
                            break;
                    }
                    break;

                         

                // The Bluetooth device, receive and transmit objects use 44, 42 and 43
                // respectively and resolve only to themselves.
                case "CBluetoothDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(44, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                case "CBluetoothReceive":
                    switch (E2RCommon.GetObjectFromEPA(42, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothReceive)locObj).LocationID);
                            break;
                    }
                    break;

                case "CBluetoothTransmit":
                    switch (E2RCommon.GetObjectFromEPA(43, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothTransmit)locObj).LocationID);
                            break;
                    }
                    break;

                // A VoIP phone, like the serial port, skips the lookup and always maps to its own
                // LocationID.
                case "CVoipPhone":
                    subLocID = new CLocationID(((CVoipPhone)locObj).LocationID);
                    break;

                // Any class name not listed leaves subLocID null, so the check below reports it.
                default:
                    {
                        break;
                    }
            }

            // Every unresolved path ends here, whatever its cause, so the report cannot say which
            // case failed. It names only the data type of locId's last node.
            if (subLocID == null)
            {
                // The last IDNode's Type is cast to int and then to EDataType, so ToString prints
                // the enum member's name, or the bare number when the value is not a defined
                // member. The report is raised with LogLevel.Fatal.
                E2RCommon.ThrowNotImplementedException("GetLocIDForSubObject", "Could not find LocationID for subobject " + ((EDataType)(int)locId.IDNode[locId.IDNode.Length - 1].Type).ToString(), LogLevel.Fatal);
            }

            // If ThrowNotImplementedException returns rather than throwing, callers receive null
            // here for an unresolved request.
            return subLocID;
        }

        #endregion
    }
}
