/*
 * Converts a preset between the RmrProtocol_V4 shape and the SellaLin shape, in both directions,
 * as extension methods, so a caller can write v4Preset.ConvertUp() or sellaPreset.ConvertDown().
 * Both methods take the same two steps. First, an object initializer allocates every collection at
 * the source's length and copies or converts the single-valued members. Then one loop per
 * collection fills each new array by converting the matching source element. Element work goes to
 * the ConvertUp and ConvertDown overloads of this partial class, chosen by the element's static
 * type, so these two methods handle only shape and length.
 */
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Builds a new SellaLin preset from a V4 preset and leaves obj unchanged. Every collection
        /// on obj must be non-null. The initializer reads .Length on each one, so a null array
        /// raises NullReferenceException before any element is converted, and a null obj fails the
        /// same way. If any element conversion throws, the exception escapes and the partly built
        /// preset is dropped, because it is only returned at the end.
        /// </summary>
        public static SellaLin.CPreset ConvertUp(this RmrProtocol_V4.CPreset obj)
        {
            // Each array is created here with every slot null and is sized exactly to the source.
            // That lets each later loop use the target length as its bound and still index obj in
            // range. ID and Name are assigned as they are, so a string Name is the same reference
            // in both presets. LocationID and RoomLocationID go through their own ConvertUp
            // overloads. Any member of SellaLin.CPreset not named here keeps its type's default
            // value.
            var preset = new SellaLin.CPreset
            {
                AECRefs                     = new SellaLin.COutputRef[obj.AECRefs.Length],
                BasicMicrophones            = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length],
                BeamFormingMicrophones      = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length],
                ConvergeMatrixEvents        = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length],
                Crosspoints                 = new SellaLin.CCrosspoint[obj.Crosspoints.Length],
                DanteInput                  = new SellaLin.CDanteInput[obj.DanteInput.Length],
                DanteOutput                 = new SellaLin.CDanteOutput[obj.DanteOutput.Length],
                DeviceResourceIDs           = new SellaLin.CIDList[obj.DeviceResourceIDs.Length],
                EventActions                = new SellaLin.CEventAction[obj.EventActions.Length],
                Faders                      = new SellaLin.CFader[obj.Faders.Length],
                GatingGroupIDs              = new SellaLin.CIDList[obj.GatingGroupIDs.Length],
                GatingGroupPropsObjs        = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length],
                GPIOIDs                     = new SellaLin.CIDList[obj.GPIOIDs.Length],
                ID                          = obj.ID,
                Inputs                      = new SellaLin.CInput[obj.Inputs.Length],
                LocationID                  = ConvertUp(obj.LocationID),
                LogicalComponentIDs         = new SellaLin.CIDList[obj.LogicalComponentIDs.Length],
                Microphones                 = new SellaLin.CMicrophone[obj.Microphones.Length],
                Name                        = obj.Name,
                OutputGRs                   = new SellaLin.COutputGR[obj.OutputGRs.Length],
                OutputRefCustomPropsArray   = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length],
                OutputRefPropsArray         = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length],
                Outputs                     = new SellaLin.COutput[obj.Outputs.Length],
                ProcBlocks                  = new SellaLin.CProcBlock[obj.ProcBlocks.Length],
                RoomLocationID              = ConvertUp(obj.RoomLocationID),
                SpeakerOutput               = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length],
                StandardMicrophone          = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length],
                TelcoReceives               = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length],
                TelcoTransmits              = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length],
                TimerIDs                    = new SellaLin.CIDList[obj.TimerIDs.Length],
                UsbReceives                 = new SellaLin.CUsbReceive[obj.UsbReceives.Length],
                UsbTransmits                = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length],
                VoipReceives                = new SellaLin.CVoipReceive[obj.VoipReceives.Length],
                VoipTransmits               = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length],
            };

            // Example: if obj holds three AEC references, AECRefs is a three-slot array of nulls
            // after the initializer. This loop runs i = 0, 1, 2 and fills each slot with the
            // converted element. With zero references the body never runs, and the result keeps an
            // empty array rather than null.
            for (int i = 0; i < preset.AECRefs.Length; i++)
                preset.AECRefs[i] = ConvertUp(obj.AECRefs[i]);
            for (int i = 0; i < preset.BasicMicrophones.Length; i++)
                preset.BasicMicrophones[i] = ConvertUp(obj.BasicMicrophones[i]);
            for (int i = 0; i < preset.BeamFormingMicrophones.Length; i++)
                preset.BeamFormingMicrophones[i] = ConvertUp(obj.BeamFormingMicrophones[i]);
            for (int i = 0; i < preset.ConvergeMatrixEvents.Length; i++)
                preset.ConvergeMatrixEvents[i] = ConvertUp(obj.ConvergeMatrixEvents[i]);
            for (int i = 0; i < preset.Crosspoints.Length; i++)
                preset.Crosspoints[i] = ConvertUp(obj.Crosspoints[i]);
            // Each loop writes only its own target array and reads only the source array of the
            // same name. A new collection therefore needs one initializer entry plus one loop.
            // Without the loop, that array would stay full of nulls.
            for (int i = 0; i < preset.DanteInput.Length; i++)
                preset.DanteInput[i] = ConvertUp(obj.DanteInput[i]);
            for (int i = 0; i < preset.DanteOutput.Length; i++)
                preset.DanteOutput[i] = ConvertUp(obj.DanteOutput[i]);
            for (int i = 0; i < preset.DeviceResourceIDs.Length; i++)
                preset.DeviceResourceIDs[i] = ConvertUp(obj.DeviceResourceIDs[i]);
            for (int i = 0; i < preset.EventActions.Length; i++)
                preset.EventActions[i] = ConvertUp(obj.EventActions[i]);
            for (int i = 0; i < preset.Faders.Length; i++)
                preset.Faders[i] = ConvertUp(obj.Faders[i]);
            // GatingGroupIDs, DeviceResourceIDs, GPIOIDs, LogicalComponentIDs and TimerIDs all
            // hold CIDList entries, so all five loops resolve to the same CIDList overload of
            // ConvertUp.
            for (int i = 0; i < preset.GatingGroupIDs.Length; i++)
                preset.GatingGroupIDs[i] = ConvertUp(obj.GatingGroupIDs[i]);
            for (int i = 0; i < preset.GatingGroupPropsObjs.Length; i++)
                preset.GatingGroupPropsObjs[i] = ConvertUp(obj.GatingGroupPropsObjs[i]);
            for (int i = 0; i < preset.GPIOIDs.Length; i++)
                preset.GPIOIDs[i] = ConvertUp(obj.GPIOIDs[i]);
            // Element i of the result is converted from element i of the source, so order and
            // count are preserved and no entry is dropped, merged or reordered.
            for (int i = 0; i < preset.Inputs.Length; i++)
                preset.Inputs[i] = ConvertUp(obj.Inputs[i]);
            for (int i = 0; i < preset.LogicalComponentIDs.Length; i++)
                preset.LogicalComponentIDs[i] = ConvertUp(obj.LogicalComponentIDs[i]);
            for (int i = 0; i < preset.Microphones.Length; i++)
                preset.Microphones[i] = ConvertUp(obj.Microphones[i]);
            for (int i = 0; i < preset.OutputGRs.Length; i++)
                preset.OutputGRs[i] = ConvertUp(obj.OutputGRs[i]);
            for (int i = 0; i < preset.OutputRefCustomPropsArray.Length; i++)
                preset.OutputRefCustomPropsArray[i] = ConvertUp(obj.OutputRefCustomPropsArray[i]);
            for (int i = 0; i < preset.OutputRefPropsArray.Length; i++)
                preset.OutputRefPropsArray[i] = ConvertUp(obj.OutputRefPropsArray[i]);
            for (int i = 0; i < preset.Outputs.Length; i++)
                preset.Outputs[i] = ConvertUp(obj.Outputs[i]);
            // The element overload decides what a null entry becomes. This loop passes
            // obj.ProcBlocks[i] through without a check.
            for (int i = 0; i < preset.ProcBlocks.Length; i++)
                preset.ProcBlocks[i] = ConvertUp(obj.ProcBlocks[i]);
            for (int i = 0; i < preset.SpeakerOutput.Length; i++)
                preset.SpeakerOutput[i] = ConvertUp(obj.SpeakerOutput[i]);
            for (int i = 0; i < preset.StandardMicrophone.Length; i++)
                preset.StandardMicrophone[i] = ConvertUp(obj.StandardMicrophone[i]);
            for (int i = 0; i < preset.TelcoReceives.Length; i++)
                preset.TelcoReceives[i] = ConvertUp(obj.TelcoReceives[i]);
            for (int i = 0; i < preset.TelcoTransmits.Length; i++)
                preset.TelcoTransmits[i] = ConvertUp(obj.TelcoTransmits[i]);
            for (int i = 0; i < preset.TimerIDs.Length; i++)
                preset.TimerIDs[i] = ConvertUp(obj.TimerIDs[i]);
            for (int i = 0; i < preset.UsbReceives.Length; i++)
                preset.UsbReceives[i] = ConvertUp(obj.UsbReceives[i]);
            for (int i = 0; i < preset.UsbTransmits.Length; i++)
                preset.UsbTransmits[i] = ConvertUp(obj.UsbTransmits[i]);
            for (int i = 0; i < preset.VoipReceives.Length; i++)
                preset.VoipReceives[i] = ConvertUp(obj.VoipReceives[i]);
            // After this last loop, every slot in every array has been assigned from its source
            // element.
            for (int i = 0; i < preset.VoipTransmits.Length; i++)
                preset.VoipTransmits[i] = ConvertUp(obj.VoipTransmits[i]);

            // The returned preset owns freshly allocated arrays, so resizing or replacing its
            // entries does not touch obj's arrays. Whether the element objects share state with
            // obj depends on the element overloads.
            return preset;
        }

        /// <summary>
        /// Mirrors ConvertUp: builds a V4 preset from a SellaLin preset with the same member list,
        /// lengths and order, and carries the same rule that no collection on obj may be null. Any
        /// SellaLin.CPreset member that the initializer does not read is not carried into the V4
        /// result. Keep the member lists of the two methods in step, so that every collection
        /// converted up is also converted back down.
        /// </summary>
        public static RmrProtocol_V4.CPreset ConvertDown(this SellaLin.CPreset obj)
        {
            // Same two-phase layout: arrays are allocated here at the source length and filled in
            // the loops below. ID and Name are copied directly, and the two location IDs use their
            // ConvertDown overloads.
            var preset = new RmrProtocol_V4.CPreset
            {
                AECRefs = new RmrProtocol_V4.COutputRef[obj.AECRefs.Length],
                BasicMicrophones = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophones.Length],
                BeamFormingMicrophones = new RmrProtocol_V4.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length],
                ConvergeMatrixEvents = new RmrProtocol_V4.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length],
                Crosspoints = new RmrProtocol_V4.CCrosspoint[obj.Crosspoints.Length],
                DanteInput = new RmrProtocol_V4.CDanteInput[obj.DanteInput.Length],
                DanteOutput = new RmrProtocol_V4.CDanteOutput[obj.DanteOutput.Length],
                DeviceResourceIDs = new RmrProtocol_V4.CIDList[obj.DeviceResourceIDs.Length],
                EventActions = new RmrProtocol_V4.CEventAction[obj.EventActions.Length],
                Faders = new RmrProtocol_V4.CFader[obj.Faders.Length],
                GatingGroupIDs = new RmrProtocol_V4.CIDList[obj.GatingGroupIDs.Length],
                GatingGroupPropsObjs = new RmrProtocol_V4.CGatingGroupProps[obj.GatingGroupPropsObjs.Length],
                GPIOIDs = new RmrProtocol_V4.CIDList[obj.GPIOIDs.Length],
                ID = obj.ID,
                Inputs = new RmrProtocol_V4.CInput[obj.Inputs.Length],
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentIDs = new RmrProtocol_V4.CIDList[obj.LogicalComponentIDs.Length],
                Microphones = new RmrProtocol_V4.CMicrophone[obj.Microphones.Length],
                Name = obj.Name,
                OutputGRs = new RmrProtocol_V4.COutputGR[obj.OutputGRs.Length],
                OutputRefCustomPropsArray = new RmrProtocol_V4.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length],
                OutputRefPropsArray = new RmrProtocol_V4.COutputRefProps[obj.OutputRefPropsArray.Length],
                Outputs = new RmrProtocol_V4.COutput[obj.Outputs.Length],
                ProcBlocks = new RmrProtocol_V4.CProcBlock[obj.ProcBlocks.Length],
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                SpeakerOutput = new RmrProtocol_V4.CSpeakerOutput[obj.SpeakerOutput.Length],
                StandardMicrophone = new RmrProtocol_V4.CStandardMicrophone[obj.StandardMicrophone.Length],
                TelcoReceives = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceives.Length],
                TelcoTransmits = new RmrProtocol_V4.CTelcoTransmit[obj.TelcoTransmits.Length],
                TimerIDs = new RmrProtocol_V4.CIDList[obj.TimerIDs.Length],
                UsbReceives = new RmrProtocol_V4.CUsbReceive[obj.UsbReceives.Length],
                UsbTransmits = new RmrProtocol_V4.CUsbTransmit[obj.UsbTransmits.Length],
                VoipReceives = new RmrProtocol_V4.CVoipReceive[obj.VoipReceives.Length],
                VoipTransmits = new RmrProtocol_V4.CVoipTransmit[obj.VoipTransmits.Length],
            };

            // Overload resolution picks ConvertDown by the SellaLin element type. Here a
            // SellaLin.COutputRef yields an RmrProtocol_V4.COutputRef that matches the target
            // array.
            for (int i = 0; i < preset.AECRefs.Length; i++)
                preset.AECRefs[i] = ConvertDown(obj.AECRefs[i]);
            for (int i = 0; i < preset.BasicMicrophones.Length; i++)
                preset.BasicMicrophones[i] = ConvertDown(obj.BasicMicrophones[i]);
            for (int i = 0; i < preset.BeamFormingMicrophones.Length; i++)
                preset.BeamFormingMicrophones[i] = ConvertDown(obj.BeamFormingMicrophones[i]);
            for (int i = 0; i < preset.ConvergeMatrixEvents.Length; i++)
                preset.ConvergeMatrixEvents[i] = ConvertDown(obj.ConvergeMatrixEvents[i]);
            for (int i = 0; i < preset.Crosspoints.Length; i++)
                preset.Crosspoints[i] = ConvertDown(obj.Crosspoints[i]);
            for (int i = 0; i < preset.DanteInput.Length; i++)
                preset.DanteInput[i] = ConvertDown(obj.DanteInput[i]);
            for (int i = 0; i < preset.DanteOutput.Length; i++)
                preset.DanteOutput[i] = ConvertDown(obj.DanteOutput[i]);
            for (int i = 0; i < preset.DeviceResourceIDs.Length; i++)
                preset.DeviceResourceIDs[i] = ConvertDown(obj.DeviceResourceIDs[i]);
            for (int i = 0; i < preset.EventActions.Length; i++)
                preset.EventActions[i] = ConvertDown(obj.EventActions[i]);
            // Example: a SellaLin preset with two faders yields a V4 Faders array of length 2,
            // with slot 0 converted from obj.Faders[0] and slot 1 from obj.Faders[1].
            for (int i = 0; i < preset.Faders.Length; i++)
                preset.Faders[i] = ConvertDown(obj.Faders[i]);
            for (int i = 0; i < preset.GatingGroupIDs.Length; i++)
                preset.GatingGroupIDs[i] = ConvertDown(obj.GatingGroupIDs[i]);
            for (int i = 0; i < preset.GatingGroupPropsObjs.Length; i++)
                preset.GatingGroupPropsObjs[i] = ConvertDown(obj.GatingGroupPropsObjs[i]);
            for (int i = 0; i < preset.GPIOIDs.Length; i++)
                preset.GPIOIDs[i] = ConvertDown(obj.GPIOIDs[i]);
            // As in ConvertUp, the loops are independent of one another, so their order does not
            // affect the result.
            for (int i = 0; i < preset.Inputs.Length; i++)
                preset.Inputs[i] = ConvertDown(obj.Inputs[i]);
            for (int i = 0; i < preset.LogicalComponentIDs.Length; i++)
                preset.LogicalComponentIDs[i] = ConvertDown(obj.LogicalComponentIDs[i]);
            for (int i = 0; i < preset.Microphones.Length; i++)
                preset.Microphones[i] = ConvertDown(obj.Microphones[i]);
            for (int i = 0; i < preset.OutputGRs.Length; i++)
                preset.OutputGRs[i] = ConvertDown(obj.OutputGRs[i]);
            for (int i = 0; i < preset.OutputRefCustomPropsArray.Length; i++)
                preset.OutputRefCustomPropsArray[i] = ConvertDown(obj.OutputRefCustomPropsArray[i]);
            for (int i = 0; i < preset.OutputRefPropsArray.Length; i++)
                preset.OutputRefPropsArray[i] = ConvertDown(obj.OutputRefPropsArray[i]);
            for (int i = 0; i < preset.Outputs.Length; i++)
                preset.Outputs[i] = ConvertDown(obj.Outputs[i]);
            for (int i = 0; i < preset.ProcBlocks.Length; i++)
                preset.ProcBlocks[i] = ConvertDown(obj.ProcBlocks[i]);
            for (int i = 0; i < preset.SpeakerOutput.Length; i++)
                preset.SpeakerOutput[i] = ConvertDown(obj.SpeakerOutput[i]);
            for (int i = 0; i < preset.StandardMicrophone.Length; i++)
                preset.StandardMicrophone[i] = ConvertDown(obj.StandardMicrophone[i]);
            for (int i = 0; i < preset.TelcoReceives.Length; i++)
                preset.TelcoReceives[i] = ConvertDown(obj.TelcoReceives[i]);
            for (int i = 0; i < preset.TelcoTransmits.Length; i++)
                preset.TelcoTransmits[i] = ConvertDown(obj.TelcoTransmits[i]);
            // TimerIDs and the other CIDList collections all resolve to the single CIDList
            // overload of ConvertDown.
            for (int i = 0; i < preset.TimerIDs.Length; i++)
                preset.TimerIDs[i] = ConvertDown(obj.TimerIDs[i]);
            for (int i = 0; i < preset.UsbReceives.Length; i++)
                preset.UsbReceives[i] = ConvertDown(obj.UsbReceives[i]);
            for (int i = 0; i < preset.UsbTransmits.Length; i++)
                preset.UsbTransmits[i] = ConvertDown(obj.UsbTransmits[i]);
            for (int i = 0; i < preset.VoipReceives.Length; i++)
                preset.VoipReceives[i] = ConvertDown(obj.VoipReceives[i]);
            // After this last loop, no slot in the V4 arrays is left at its initial null unless
            // the element conversion itself returned null.
            for (int i = 0; i < preset.VoipTransmits.Length; i++)
                preset.VoipTransmits[i] = ConvertDown(obj.VoipTransmits[i]);

            // The caller receives a V4 preset whose arrays are new. An exception in any element
            // conversion would have escaped before this point and left no partial result behind.
            return preset;
        }
    }
}
