/*
 * Resolves the location ID of one part of a kernel object (a filter, gate, AGC, compressor,
 * limiter, delay, graphic-equalizer band, beam-forming zone and so on), or of the object itself,
 * from a location ID and the bn and pn values. Control runs in three steps: Kernel.GetLocalObject
 * fetches the object, a switch on its runtime type name picks a branch, and most branches then
 * call E2RCommon.GetObjectFromEPA with a per-type table value and switch on the EDataType in Item2
 * of its result. Filter parts are chosen with E2RCommon.GetFilterIndexFromBlockNumber, while
 * equalizer bands and beam-forming zones are chosen from pn. A branch that picks nothing leaves
 * the result null, and a single check at the end reports that case at LogLevel.Fatal through
 * E2RCommon.ThrowNotImplementedException. The only shared state read is Kernel.
 */
using Common;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using ICSharpCode.SharpZipLib.Zip;
using Slf;
using System;


namespace RenroNor
{
        public partial class CommandConverter
        {       

            /// <summary>
            /// Returns a new CLocationID built from the LocationID of the part that the bn and pn
            /// pair selects inside the object at locId. If no part matches, the object's own
            /// LocationID is returned. Some specific combinations yield no part at all: a gate data
            /// type with pn 5, a pn outside an equalizer or zone range, a telco configuration with
            /// no matching device, or an unlisted type name. Each of these leaves the result null
            /// and ends in the error call before the return. The types that map to the object alone
            /// ignore bn and pn completely.
            /// </summary>
            private CLocationID GetLocIDForSubObject(CLocationID locId, decimal bn, ushort pn)
            {
                // Stays null until a branch assigns it. Any path through the switches that assigns
                // nothing falls through to the null check at the end, so leaving a case without an
                // assignment turns it into an error rather than a default.
                CLocationID subObjectLocationId = null;

                // Declared as object. Each branch stores its explicit cast here and then casts
                // again at every member access, because members such as Gate or Filter cannot be
                // reached through an object-typed variable. A cast to a class whose name matches
                // but which is a different type throws InvalidCastException.
                object obj;

                // locId must resolve to a non-null object. GetType() on a null result throws
                // NullReferenceException before any branch runs.
                object objTest = Kernel.GetLocalObject(locId);
                // Type.Name is the bare runtime class name with no namespace. A subclass or
                // wrapper with a different name matches no case, leaves the result null, and
                // reaches the error at the end, so every new object type needs its own case here.
                switch (objTest.GetType().Name)
                {
                    // CMicrophone sends the value 1 to both the data-type lookup and the
                    // filter-index lookup. Gate, filter, AGC, noise cancellation, signal generator
                    // and mic delay each map to their own child.
                    case "CMicrophone":
                        obj = (CMicrophone)objTest;
                        // GetObjectFromEPA returns a tuple, and only Item2, an EDataType, is used
                        // to choose the child. The first argument selects the table, and each
                        // microphone or output class passes its own value.
                        switch (E2RCommon.GetObjectFromEPA(1M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceMicrophone:
                                // When pn equals 5, this data type assigns nothing, so the result
                                // stays null and ends in the error call. Every other pn resolves
                                // to the Gate child.
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceFilter:
                                {
                                    // Converts bn into a position in the Filter collection, using
                                    // the same table value passed to GetObjectFromEPA above. An
                                    // index outside the range of Filter fails at the indexer
                                    // instead of reaching the null check.
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                    subObjectLocationId = new CLocationID(((CMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            // AGC, noise cancellation, signal generator and mic delay each have
                            // one child per microphone, so they need neither bn nor pn once the
                            // data type is known.
                            case EDataType.CMAXDeviceAGC:
                                subObjectLocationId = new CLocationID(((CMicrophone)obj).AGC.LocationID);
                                break;
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceSignalGenerator:
                                subObjectLocationId = new CLocationID(((CMicrophone)obj).SignalGenerator.LocationID);
                                break;
                            case EDataType.CMAXDeviceMicDelay:
                                subObjectLocationId = new CLocationID(((CMicrophone)obj).MicDelay.LocationID);
                                break;
                            // Any data type without its own case resolves to the microphone itself
                            // rather than to null, so an unknown parameter never triggers the
                            // error for this type.
                            default:
                                subObjectLocationId = new CLocationID(((CMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CStandardMicrophone uses the same table value 1 as CMicrophone, but it has
                    // no noise-cancellation case. A noise-cancellation data type therefore
                    // resolves through default to the microphone's own location ID.
                    case "CStandardMicrophone":
                        obj = (CStandardMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(1M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceAGC:
                                subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).AGC.LocationID);
                                break;
                            // Same filter indexing as CMicrophone: table 1 converts bn into the
                            // index into Filter.
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                    subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceMicrophone:
                                // Same rule as the other gate cases: when pn is 5, nothing is
                                // assigned and the lookup ends in the error call.
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceSignalGenerator:
                                subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).SignalGenerator.LocationID);
                                break;
                            case EDataType.CMAXDeviceMicDelay:
                                subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).MicDelay.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CStandardMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CDialogMicrophone looks up table 28 and distinguishes only the gate. Every
                    // other data type, including any filter or AGC type the table might return,
                    // resolves to the microphone itself.
                    case "CDialogMicrophone":
                        obj = (CDialogMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(28M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceMicrophone: // Gate parameters
                                // When pn is 5, the gate branch leaves the result null, as it does
                                // for the other microphone types.
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CDialogMicrophone)obj).Gate.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CDialogMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // COutput uses table 7 for both lookups. Note that CMAXDeviceMicDelayItem maps
                    // to the Delay child here, while the microphones use CMAXDeviceMicDelay for
                    // MicDelay.
                    case "COutput":
                        obj = (COutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(7M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceMicDelayItem:
                                subObjectLocationId = new CLocationID(((COutput)obj).Delay.LocationID);
                                break;
                            // The block-scoped braces let each filter case declare its own local
                            // named index without clashing with the same name in other cases of
                            // this switch.
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(7, bn);
                                    subObjectLocationId = new CLocationID(((COutput)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceCompressor:
                                subObjectLocationId = new CLocationID(((COutput)obj).Compressor.LocationID);
                                break;
                            // The graphic equalizer maps by pn alone. A pn of 1 selects the
                            // equalizer object, and a pn of 2 through 11 selects EQBand[pn - 2],
                            // so pn 6 gives EQBand[4].
                            case EDataType.CMAXDeviceGraphicEqualizer:
                                switch (pn)
                                {
                                    // A pn of 1 addresses the equalizer as a whole rather than any
                                    // single band.
                                    case 1:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[5].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[6].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[7].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[8].LocationID);
                                        break;
                                    // A pn of 11 gives EQBand[9], the highest band index any
                                    // branch reads. This assumes EQBand holds at least ten
                                    // entries.
                                    case 11:
                                        subObjectLocationId = new CLocationID(((COutput)obj).GraphicEqualizer.EQBand[9].LocationID);
                                        break;
                                }
                                // A pn of 0 or of 12 and above matches no inner case. The result
                                // then stays null and ends in the error call, instead of falling
                                // back to the output itself.
                                break;
                            // Compressor and limiter are single children, so they are chosen by
                            // data type alone.
                            case EDataType.CMAXDeviceLimiter:
                                subObjectLocationId = new CLocationID(((COutput)obj).Limiter.LocationID);
                                break;
                            // Data types with no case of their own, including gain or mute
                            // parameters, resolve to the output object itself.
                            default:
                                subObjectLocationId = new CLocationID(((COutput)obj).LocationID);
                                break;
                        }
                        break;
                    // CSpeakerOutput mirrors COutput case for case, but it passes table 8 to both
                    // lookups. Any change to the COutput mapping probably needs the same change
                    // here.
                    case "CSpeakerOutput":
                        obj = (CSpeakerOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(8M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceMicDelayItem:
                                subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).Delay.LocationID);
                                break;
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(8, bn);
                                    subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceCompressor:
                                subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).Compressor.LocationID);
                                break;
                            // Same band mapping as COutput: pn 1 selects the equalizer, and pn 2
                            // to 11 selects EQBand[pn - 2]. For example, pn 3 gives EQBand[1].
                            case EDataType.CMAXDeviceGraphicEqualizer:
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[5].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[6].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[7].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[8].LocationID);
                                        break;
                                    case 11:
                                        subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).GraphicEqualizer.EQBand[9].LocationID);
                                        break;
                                }
                                // Out-of-range pn values leave the result null here too, which
                                // leads to the fatal error at the end.
                                break;
                            case EDataType.CMAXDeviceLimiter:
                                subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).Limiter.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CSpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // CCTSpeakerOutput distinguishes only filters, using table 47 for both the
                    // data-type lookup and the filter index. Everything else resolves to the
                    // output itself.
                    case "CCTSpeakerOutput":
                        obj = (CCTSpeakerOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(47M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(47, bn);
                                    subObjectLocationId = new CLocationID(((CCTSpeakerOutput)obj).Filter[index].LocationID);
                                    break;
                                }
                            default:
                                subObjectLocationId = new CLocationID(((CCTSpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // Same shape as CCTSpeakerOutput, with table 49 for both lookups.
                    case "CCT2SpeakerOutput":
                        obj = (CCT2SpeakerOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(49M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(49, bn);
                                    subObjectLocationId = new CLocationID(((CCT2SpeakerOutput)obj).Filter[index].LocationID);
                                    break;
                                }
                            default:
                                subObjectLocationId = new CLocationID(((CCT2SpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // Same shape again, with table 51 for both lookups.
                    case "CCTHSpeakerOutput":
                        obj = (CCTHSpeakerOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(51M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(51, bn);
                                    subObjectLocationId = new CLocationID(((CCTHSpeakerOutput)obj).Filter[index].LocationID);
                                    break;
                                }
                            default:
                                subObjectLocationId = new CLocationID(((CCTHSpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // CTelcoReceive uses table 3. Its telco configuration does not live on the
                    // receive object but on a separate device-props object, which is found below
                    // by searching.
                    case "CTelcoReceive":
                        obj = (CTelcoReceive)objTest;
                        switch (E2RCommon.GetObjectFromEPA(3M, bn, pn).Item2)
                        {
                            // Two distinct EDataType values share this label and both resolve to
                            // the same NoiseCancellation child.
                            case EDataType.CMAXDeviceNoiseCancellation:
                            case EDataType.CMAXNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CTelcoReceive)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXTelcoConfiguration:
                                // The telco configuration is found by scanning the kernel's
                                // TimpDevicePropObjs, not through the receive object itself.
                                if (Kernel != null)
                                {
                                    // An empty array skips the loop, so the result stays null and
                                    // ends in the error call.
                                    var tdAry = Kernel.TimpDevicePropObjs;
                                    for (int i = 0; i < tdAry.Length; i++)
                                    {
                                        // Every element is cast directly. An element of any other
                                        // type throws InvalidCastException instead of being
                                        // skipped.
                                        var td = (CTimpDeviceProps)tdAry[i];
                                        // Matches on the first IDNode only, so any device props
                                        // entry whose first node equals locId's first node
                                        // qualifies, whatever its deeper nodes are.
                                        if (td.LocationID.IDNode[0].Equals(locId.IDNode[0]))
                                        {                                                                                                            
                                            subObjectLocationId = new CLocationID(td.TelcoConfig.LocationID);
                                            // This break exits only the for loop, so the first
                                            // matching entry wins. The switch case then ends at
                                            // the break that follows.
                                            break;
                                        }
                                    }
                                }
                                else
                                    subObjectLocationId = null;

                                break;
                            // Other telco-receive data types resolve to the receive object itself.
                            default:
                                subObjectLocationId = new CLocationID(((CTelcoReceive)obj).LocationID);
                                break;
                        }
                        break;
                    // This type and the transmit, VoIP and USB types that follow do not call
                    // GetObjectFromEPA. Each always resolves to its own location ID, whatever bn
                    // and pn are.
                    case "CTelcoTransmit":
                        obj = (CTelcoTransmit)objTest;
                        subObjectLocationId = new CLocationID(((CTelcoTransmit)obj).LocationID);
                        break;
                    case "CVoipReceive":
                        obj = (CVoipReceive)objTest;
                        subObjectLocationId = new CLocationID(((CVoipReceive)obj).LocationID);
                        break;
                    case "CVoipTransmit":
                        obj = (CVoipTransmit)objTest;
                        subObjectLocationId = new CLocationID(((CVoipTransmit)obj).LocationID);
                        break;
                    case "CUsbReceive":
                        obj = (CUsbReceive)objTest;
                        subObjectLocationId = new CLocationID(((CUsbReceive)obj).LocationID);
                        break;
                    case "CUsbTransmit":
                        obj = (CUsbTransmit)objTest;
                        subObjectLocationId = new CLocationID(((CUsbTransmit)obj).LocationID);
                        break;
                    case "CUsbReceiveExp":
                        obj = (CUsbReceiveExp)objTest;
                        subObjectLocationId = new CLocationID(((CUsbReceiveExp)obj).LocationID);
                        break;
                    case "CUsbTransmitExp":
                        obj = (CUsbTransmitExp)objTest;
                        subObjectLocationId = new CLocationID(((CUsbTransmitExp)obj).LocationID);
                        break;
                    // CProcBlock uses table 9 for both lookups. Its children are reached through
                    // CompressorObject, FeedbackElimination and DelayObject, not through the
                    // Compressor and Delay names that the outputs use.
                    case "CProcBlock":
                        obj = (CProcBlock)objTest;
                        switch (E2RCommon.GetObjectFromEPA(9M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                    subObjectLocationId = new CLocationID(((CProcBlock)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceCompressor:
                                subObjectLocationId = new CLocationID(((CProcBlock)obj).CompressorObject.LocationID);
                                break;
                            // CMAXDeviceDirectFBE resolves to the FeedbackElimination child, a
                            // data type that only this branch handles.
                            case EDataType.CMAXDeviceDirectFBE:
                                subObjectLocationId = new CLocationID(((CProcBlock)obj).FeedbackElimination.LocationID);
                                break;
                            // For processing blocks, the delay data type is
                            // CMAXDeviceMicDelayItem, the same value the outputs use, and it maps
                            // to DelayObject.
                            case EDataType.CMAXDeviceMicDelayItem:
                                subObjectLocationId = new CLocationID(((CProcBlock)obj).DelayObject.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CProcBlock)obj).LocationID);
                                break;
                        }
                        break;
                    // A fader has no sub-objects mapped here, so it always resolves to itself.
                    case "CFader":
                        obj = (CFader)objTest;
                        subObjectLocationId = new CLocationID(((CFader)obj).LocationID);
                        break;
                    // CBeamFormingMicrophone uses table 13 for both lookups. Gate, noise
                    // cancellation and beam-forming zones are handled alongside filters.
                    case "CBeamFormingMicrophone":
                        obj = (CBeamFormingMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(13M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(13, bn);
                                    subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceMicrophone:
                                // The gate rule applies even here: a gate data type with pn 5
                                // leaves the result null. The zone case below also uses pn 5, but
                                // the two are told apart by Item2, not by pn.
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceBFZone:
                                // Zones start at pn 5 for this type: pn 5 through 10 select
                                // BFZone[pn - 5], so pn 7 gives BFZone[2]. A pn below 5 or above
                                // 10 leaves the result null.
                                switch (pn)
                                {
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[0].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[1].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[2].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[3].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[4].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).BFZone[5].LocationID);
                                        break;
                                }
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CBeamFormingMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CCTBeamFormingMicrophone uses table 45. Its zone numbering starts at pn 2,
                    // unlike CBeamFormingMicrophone, where it starts at pn 5.
                    case "CCTBeamFormingMicrophone":
                        obj = (CCTBeamFormingMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(45M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(45, bn);
                                    subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceMicrophone:
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceBFZone:
                                // A pn of 1 resolves to the microphone itself, and pn 2 through 7
                                // select BFZone[pn - 2], so pn 4 gives BFZone[2]. A pn of 8 or
                                // above matches nothing and ends in the error call.
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).BFZone[5].LocationID);
                                        break;
                                }
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CCTBeamFormingMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CCT2BeamFormingMicrophone uses table 48 and addresses twelve zones, not six.
                    case "CCT2BeamFormingMicrophone":
                        obj = (CCT2BeamFormingMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(48M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(48, bn);
                                    subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceMicrophone:
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceBFZone:
                                // A pn of 1 selects the microphone, and pn 2 through 13 select
                                // BFZone[pn - 2], so pn 13 gives BFZone[11]. This assumes BFZone
                                // holds at least twelve entries.
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[5].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[6].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[7].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[8].LocationID);
                                        break;
                                    case 11:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[9].LocationID);
                                        break;
                                    case 12:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[10].LocationID);
                                        break;
                                    case 13:
                                        subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).BFZone[11].LocationID);
                                        break;
                                }
                                // A pn above 13 or equal to 0 leaves the result null and leads to
                                // the error call.
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CCT2BeamFormingMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CCTHBeamFormingMicrophone uses table 50 and the same six-zone layout as
                    // CCTBeamFormingMicrophone: pn 1 selects itself, and pn 2 to 7 select
                    // BFZone[pn - 2].
                    case "CCTHBeamFormingMicrophone":
                        obj = (CCTHBeamFormingMicrophone)objTest;
                        switch (E2RCommon.GetObjectFromEPA(50M, bn, pn).Item2)
                        {
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(50, bn);
                                    subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceMicrophone:
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceBFZone:
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).BFZone[5].LocationID);
                                        break;
                                }
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CCTHBeamFormingMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    case "CDialog360Microphone":
                        obj = (CDialog360Microphone)objTest;
                        // The Dialog 360 microphone looks up its IDs with table 68, and computes
                        // filter indexes with table 68 as well.
                        switch (E2RCommon.GetObjectFromEPA(68M, bn, pn).Item2)
                        {
                            // The filter index and the data-type lookup both use 68, so bn is
                            // converted to the Filter index through the same table that classified
                            // it.
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(68, bn);
                                    subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceBFZone:
                                // Same layout as the CT beam-forming microphones: pn 1 selects the
                                // microphone, and pn 2 to 7 select BFZone[pn - 2], so pn 5 gives
                                // BFZone[3]. There is no gate or noise-cancellation case, so those
                                // data types resolve through default.
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).BFZone[5].LocationID);
                                        break;
                                }
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CDialog360Microphone)obj).LocationID);
                                break;
                        }
                        break;
                    // Expander device props have no sub-objects mapped here, so they always
                    // resolve to their own location ID.
                    case "CCP2USBExpanderDeviceProps":
                        obj = (CCP2USBExpanderDeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CCP2USBExpanderDeviceProps)obj).LocationID);
                        break;
                    // CHuddleMicrophone classifies with table 38, passes true as a fourth
                    // argument, and has no MicDelay case.
                    case "CHuddleMicrophone":
                        obj = (CHuddleMicrophone)objTest;
                        // The Huddle branches pass true as the extra fourth argument to
                        // GetObjectFromEPA, while the other branches use the three-argument form.
                        switch (E2RCommon.GetObjectFromEPA(38M, bn, pn, true).Item2)
                        {
                            case EDataType.CMAXDeviceMicrophone: // Gate parameters
                                if (pn != 5)
                                    subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).Gate.LocationID);
                                break;
                            case EDataType.CMAXDeviceFilter:
                                {
                                    // The filter index here uses table 1, the value CMicrophone
                                    // uses, not the 38 passed to the classification call above. bn
                                    // is therefore converted with CMicrophone's filter layout.
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                    subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).Filter[index].LocationID);
                                    break;
                                }
                            case EDataType.CMAXDeviceAGC:
                                subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).AGC.LocationID);
                                break;
                            // Noise cancellation and signal generator map to single children, as
                            // they do on CMicrophone.
                            case EDataType.CMAXDeviceNoiseCancellation:
                                subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).NoiseCancellation.LocationID);
                                break;
                            case EDataType.CMAXDeviceSignalGenerator:
                                subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).SignalGenerator.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CHuddleMicrophone)obj).LocationID);
                                break;
                        }
                        break;
                    // CHuddleLineInput uses table 2 with the true flag. It distinguishes only the
                    // signal generator, and everything else resolves to the input itself.
                    case "CHuddleLineInput":
                        obj = (CHuddleLineInput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(2M, bn, pn, true).Item2)
                        {
                            case EDataType.CMAXDeviceSignalGenerator:
                                subObjectLocationId = new CLocationID(((CHuddleLineInput)obj).SignalGenerator.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CHuddleLineInput)obj).LocationID);
                                break;
                        }
                        break;
                    // CHuddleProcBlock classifies with table 39 but converts filter block numbers
                    // with table 9, the value CProcBlock uses.
                    case "CHuddleProcBlock":
                        obj = (CHuddleProcBlock)objTest;
                        switch (E2RCommon.GetObjectFromEPA(39M, bn, pn, true).Item2)
                        {
                            case EDataType.CMAXDeviceMicDelayItem:
                                subObjectLocationId = new CLocationID(((CHuddleProcBlock)obj).DelayObject.LocationID);
                                break;
                            case EDataType.CMAXDeviceFilter:
                                {
                                    var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                    subObjectLocationId = new CLocationID(((CHuddleProcBlock)obj).Filter[index].LocationID);
                                    break;
                                }
                            // CMAXDeviceHuddleCompressor resolves to the HuddleCompressor child.
                            // The plain compressor data type has no case here and falls to
                            // default.
                            case EDataType.CMAXDeviceHuddleCompressor:
                                subObjectLocationId = new CLocationID(((CHuddleProcBlock)obj).HuddleCompressor.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CHuddleProcBlock)obj).LocationID);
                                break;
                        }
                        break;
                    // CHuddleOutput uses table 40 with the true flag. It has a graphic equalizer
                    // and a limiter, but no filter, compressor or delay cases.
                    case "CHuddleOutput":
                        obj = (CHuddleOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(40M, bn, pn, true).Item2)
                        {
                            case EDataType.CMAXDeviceGraphicEqualizer:
                                // Same band mapping as the other outputs: pn 1 selects the
                                // equalizer, and pn 2 through 11 select EQBand[pn - 2]. For
                                // example, pn 11 gives EQBand[9].
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[5].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[6].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[7].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[8].LocationID);
                                        break;
                                    case 11:
                                        subObjectLocationId = new CLocationID(((CHuddleOutput)obj).GraphicEqualizer.EQBand[9].LocationID);
                                        break;
                                }

                                // A pn outside 1 to 11 leaves the result null, which leads to the
                                // error call.
                                break;
                            case EDataType.CMAXDeviceLimiter:
                                subObjectLocationId = new CLocationID(((CHuddleOutput)obj).Limiter.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CHuddleOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // CHuddleSpeakerOutput repeats the CHuddleOutput mapping with table 41.
                    case "CHuddleSpeakerOutput":
                        obj = (CHuddleSpeakerOutput)objTest;
                        switch (E2RCommon.GetObjectFromEPA(41M, bn, pn, true).Item2)
                        {
                            case EDataType.CMAXDeviceGraphicEqualizer:
                                // A pn of 1 selects the equalizer, and pn 2 to 11 select EQBand[pn
                                // - 2], so pn 8 gives EQBand[6]. Any other pn leaves the result
                                // null.
                                switch (pn)
                                {
                                    case 1:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.LocationID);
                                        break;
                                    case 2:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[0].LocationID);
                                        break;
                                    case 3:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[1].LocationID);
                                        break;
                                    case 4:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[2].LocationID);
                                        break;
                                    case 5:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[3].LocationID);
                                        break;
                                    case 6:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[4].LocationID);
                                        break;
                                    case 7:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[5].LocationID);
                                        break;
                                    case 8:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[6].LocationID);
                                        break;
                                    case 9:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[7].LocationID);
                                        break;
                                    case 10:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[8].LocationID);
                                        break;
                                    case 11:
                                        subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).GraphicEqualizer.EQBand[9].LocationID);
                                        break;
                                }
                                break;
                            case EDataType.CMAXDeviceLimiter:
                                subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).Limiter.LocationID);
                                break;
                            default:
                                subObjectLocationId = new CLocationID(((CHuddleSpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // The lookup with table 69 still runs, but the switch has only a default case,
                    // so every data type resolves to the speaker output itself.
                    case "CDialog360SpeakerOutput":
                        obj = (CDialog360SpeakerOutput)objTest;
                        var genericID_369SO = E2RCommon.GetObjectFromEPA(69M, bn, pn, true);
                        switch (genericID_369SO.Item2)
                        {
                            default:
                                subObjectLocationId = new CLocationID(((CDialog360SpeakerOutput)obj).LocationID);
                                break;
                        }
                        break;
                    // Device props objects resolve directly to their own location ID without a
                    // data-type lookup.
                    case "CDialog360DeviceProps":
                        obj = (CDialog360DeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CDialog360DeviceProps)obj).LocationID);
                        break;
                    case "CDialog20DeviceProps":
                        obj = (CDialog20DeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CDialog20DeviceProps)obj).LocationID);
                        break;
                    case "CCP2GPIOExpanderDeviceProps":
                        obj = (CCP2GPIOExpanderDeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CCP2GPIOExpanderDeviceProps)obj).LocationID);
                        break;
                    case "CCP2USBxpanderDeviceProps":
                        obj = (CCP2USBExpanderDeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CCP2USBExpanderDeviceProps)obj).LocationID);
                        break;
                    // Serial ports, Huddle aux channels and Bluetooth objects have no mapped
                    // sub-objects, so each resolves to itself, whatever bn and pn are.
                    case "CSerialPort":
                        obj = (CSerialPort)objTest;
                        subObjectLocationId = new CLocationID(((CSerialPort)obj).LocationID);
                        break;
                    case "CHuddleAuxReceive":
                        obj = (CHuddleAuxReceive)objTest;
                        subObjectLocationId = new CLocationID(((CHuddleAuxReceive)obj).LocationID);
                        break;
                    case "CHuddleAuxTransmit":
                        obj = (CHuddleAuxTransmit)objTest;
                        subObjectLocationId = new CLocationID(((CHuddleAuxTransmit)obj).LocationID);
                        break;
                    case "CBluetoothDeviceProps":
                        obj = (CBluetoothDeviceProps)objTest;
                        subObjectLocationId = new CLocationID(((CBluetoothDeviceProps)obj).LocationID);
                        break;
                    case "CBluetoothReceive":
                        obj = (CBluetoothReceive)objTest;
                        subObjectLocationId = new CLocationID(((CBluetoothReceive)obj).LocationID);
                        break;
                    case "CBluetoothTransmit":
                        obj = (CBluetoothTransmit)objTest;
                        subObjectLocationId = new CLocationID(((CBluetoothTransmit)obj).LocationID);
                        break;
                    //Added to implement the Virtual Phone
                    case "CVoipPhone":
                        obj = (CVoipPhone)objTest;
                        subObjectLocationId = new CLocationID(((CVoipPhone)obj).LocationID);
                        break;
                }

                // Reached with null when no case matched the type name or an inner branch assigned
                // nothing. The message names the EDataType cast from the Type of the last IDNode
                // of locId, so locId must have at least one node for the report to be built.
                if (subObjectLocationId == null)
                    E2RCommon.ThrowNotImplementedException("GetLocIDForSubObject", string.Format("Could not find LocationID for subobject {0}", (EDataType)locId.IDNode[locId.IDNode.Length - 1].Type), LogLevel.Fatal);

                // Otherwise this holds a new CLocationID built from the chosen LocationID. If the
                // error call returns instead of throwing, null is returned to the caller.
                return subObjectLocationId;
            }
        }
    }
