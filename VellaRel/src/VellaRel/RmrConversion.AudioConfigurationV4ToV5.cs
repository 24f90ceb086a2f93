/*
 * Translates an audio configuration between the RmrProtocol_V4 shape and the SellaLin shape, in
 * both directions, as extension methods on a partial static class. ConvertUp builds a new
 * SellaLin.CAudioConfiguration from a V4 one, and ConvertDown builds a V4 one from a SellaLin one.
 * Neither method modifies its argument. Each array member is rebuilt as a fresh array of the same
 * length, and its elements come from the element type's own ConvertUp or ConvertDown, so the
 * conversion recurses through the whole object graph. ID and Name are assigned as they are, while
 * LocationID and RoomLocationID each go through their own conversion call.
 */
namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Needs a non-null argument whose array members are all non-null. When obj is null, the
        /// first read of obj.AECRefs.Length throws NullReferenceException, and any null array
        /// member throws at its own .Length read. Members are filled one after another, so an
        /// exception from a later member or element conversion discards the partly built result and
        /// nothing is returned.
        /// </summary>
        public static SellaLin.CAudioConfiguration ConvertUp(this RmrProtocol_V4.CAudioConfiguration obj)
        {
            // Starts from a default-constructed target. Every member set below overwrites its
            // default, and any target member not assigned here keeps whatever the parameterless
            // constructor gives it.
            SellaLin.CAudioConfiguration newObj =
                new SellaLin.CAudioConfiguration();
            // The target array is always newly allocated with the source length, so the result
            // never shares this array with the input. An empty source array yields an empty target
            // array, not null.
            newObj.AECRefs = new SellaLin.COutputRef[obj.AECRefs.Length];
            // Index i in the source maps to index i in the target, so element order is kept. For
            // example, a source with three AECRefs gives a target of length 3, and target element
            // 2 is the converted source element 2.
            for (int i = 0; i < obj.AECRefs.Length; i++)
            {
                // Resolves to the extension overload for the element's V4 type, which turns one
                // element into its SellaLin counterpart. Whatever that overload returns, including
                // null, is stored unchanged at the same index.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertUp();
            }
            newObj.BasicMicrophones = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }
            newObj.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }
            newObj.ConvergeMatrixEvents = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }
            newObj.Crosspoints = new SellaLin.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }
            newObj.DanteInput = new SellaLin.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }
            newObj.DanteOutput = new SellaLin.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }
            newObj.EventActions = new SellaLin.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertUp();
            }
            newObj.Faders = new SellaLin.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertUp();
            }
            newObj.GatingGroupPropsObjs = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }
            // ID is assigned directly with no conversion step, which compiles only because the V4
            // and SellaLin ID members have assignable types.
            newObj.ID = obj.ID;
            newObj.Inputs = new SellaLin.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertUp();
            }
            // LocationID is a single object rather than an array, so it is converted with one call
            // and no loop. Because this is an extension method call, a null LocationID does not
            // throw here; null is passed on to that call.
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Microphones = new SellaLin.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertUp();
            }
            // Name, like ID, is assigned without conversion. If it is a reference type, the source
            // and the result hold the same reference.
            newObj.Name = obj.Name;
            newObj.OutputGRs = new SellaLin.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }
            newObj.OutputRefCustomPropsArray = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
            }
            newObj.OutputRefPropsArray = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
            }
            newObj.Outputs = new SellaLin.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertUp();
            }
            newObj.ProcBlocks = new SellaLin.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
            }
            // RoomLocationID is handled the same way as LocationID: one conversion call, which
            // receives null rather than failing at this line if the source value is null.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
            newObj.SpeakerOutput = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
            }
            newObj.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            }
            newObj.TelcoReceives = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }
            newObj.TelcoTransmits = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }
            newObj.UsbReceives = new SellaLin.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
            }
            newObj.UsbTransmits = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
            }
            newObj.VoipReceives = new SellaLin.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
            }
            newObj.VoipTransmits = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
            }
            // Every member listed above has now been set from the source. The caller receives a
            // new object whose arrays are independent of the input, though values copied by plain
            // assignment may still be shared.
            return newObj;
        }
        /// <summary>
        /// Mirror of ConvertUp that turns a SellaLin.CAudioConfiguration back into the
        /// RmrProtocol_V4 form. It visits the same members in the same order, with the same null
        /// and empty-array behaviour. Each element goes through its own ConvertDown overload, so
        /// whether a value survives a trip up and back depends on those overloads, not on this
        /// method.
        /// </summary>
        public static RmrProtocol_V4.CAudioConfiguration ConvertDown(this SellaLin.CAudioConfiguration obj)
        {
            RmrProtocol_V4.CAudioConfiguration newObj =
                new RmrProtocol_V4.CAudioConfiguration();
            // As in ConvertUp, a fresh V4 array is sized from the source array. A null source
            // array throws NullReferenceException here, before any element is converted.
            newObj.AECRefs = new RmrProtocol_V4.COutputRef[obj.AECRefs.Length];
            for (int i = 0; i < obj.AECRefs.Length; i++)
            {
                // The element here is a SellaLin.COutputRef, so overload resolution picks the
                // ConvertDown defined for that type, which yields an RmrProtocol_V4.COutputRef.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertDown();
            }
            newObj.BasicMicrophones = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
            }
            newObj.BeamFormingMicrophones = new RmrProtocol_V4.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
            }
            newObj.ConvergeMatrixEvents = new RmrProtocol_V4.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
            }
            newObj.Crosspoints = new RmrProtocol_V4.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
            }
            newObj.DanteInput = new RmrProtocol_V4.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertDown();
            }
            newObj.DanteOutput = new RmrProtocol_V4.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
            }
            newObj.EventActions = new RmrProtocol_V4.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertDown();
            }
            newObj.Faders = new RmrProtocol_V4.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertDown();
            }
            newObj.GatingGroupPropsObjs = new RmrProtocol_V4.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
            }
            // ID goes back by plain assignment, matching the ConvertUp side.
            newObj.ID = obj.ID;
            newObj.Inputs = new RmrProtocol_V4.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertDown();
            }
            // LocationID is converted down by a single call; a null value reaches that call
            // instead of throwing at this line.
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Microphones = new RmrProtocol_V4.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertDown();
            }
            newObj.Name = obj.Name;
            newObj.OutputGRs = new RmrProtocol_V4.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
            }
            newObj.OutputRefCustomPropsArray = new RmrProtocol_V4.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
            }
            newObj.OutputRefPropsArray = new RmrProtocol_V4.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
            }
            newObj.Outputs = new RmrProtocol_V4.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertDown();
            }
            newObj.ProcBlocks = new RmrProtocol_V4.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
            }
            // RoomLocationID likewise takes one ConvertDown call rather than a loop.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.SpeakerOutput = new RmrProtocol_V4.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
            }
            newObj.StandardMicrophone = new RmrProtocol_V4.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            }
            newObj.TelcoReceives = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
            }
            newObj.TelcoTransmits = new RmrProtocol_V4.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
            }
            newObj.UsbReceives = new RmrProtocol_V4.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
            }
            newObj.UsbTransmits = new RmrProtocol_V4.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
            }
            newObj.VoipReceives = new RmrProtocol_V4.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
            }
            newObj.VoipTransmits = new RmrProtocol_V4.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
            }
            // Returns the newly built V4 configuration; the SellaLin argument is only read and
            // stays unchanged.
            return newObj;
        }
    }
}
