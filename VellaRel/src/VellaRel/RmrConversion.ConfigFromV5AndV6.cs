/*
 * Converts a whole configuration object between four versioned model namespaces by building a new
 * target object and filling it member by member from the source. SellaLin configs convert down to
 * RmrProtocol_V4 and up to NorvaVex, and NorvaVex configs convert down to SellaLin and up to
 * RmrProtocol_V7, so a caller can move a config one step at a time along RmrProtocol_V4, SellaLin,
 * NorvaVex, RmrProtocol_V7. Each array member is rebuilt as a new array of the same length, and
 * each element goes through the ConvertDown or ConvertUp overload for its type. ID and Name are
 * assigned directly, and LocationID goes through a single-object conversion. The methods keep no
 * state of their own and can be called in any order.
 */
namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Returns a new RmrProtocol_V4 config whose arrays match the source arrays in length and
        /// element order, with each element converted by its own ConvertDown overload. A null obj,
        /// or a null array member, makes the first Length read on it throw NullReferenceException.
        /// Every array member of the source must therefore be set, even if only to an empty array.
        /// </summary>
        public static RmrProtocol_V4.CConfig ConvertDown(this SellaLin.CConfig obj)
        {
            // The target starts from its parameterless constructor, so any member of
            // RmrProtocol_V4.CConfig that this method does not assign keeps whatever that
            // constructor leaves in it.
            var newObj = new RmrProtocol_V4.CConfig();
            // Sizing the target to the source length lets the loop below fill every slot. A source
            // with 3 references gives a 3-slot array holding converted items 0, 1 and 2. An empty
            // source gives an empty array with no loop passes, never a null.
            newObj.AECRefs = new RmrProtocol_V4.COutputRef[obj.AECRefs.Length];
            // The bound is read from the source array, which has the same length as the target
            // just allocated, so the index cannot run past either array.
            for(int i = 0; i < obj.AECRefs.Length; i++)
            {
                // The compiler picks the ConvertDown overload from the element's static type, so
                // this call turns a SellaLin.COutputRef into a RmrProtocol_V4.COutputRef. Writing
                // the result to index i keeps the source order: position 2 in the source is
                // position 2 in the result.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertDown();
            }
            newObj.BasicMicrophones = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophones.Length];
            for(int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
            }
            newObj.BeamFormingMicrophones = new RmrProtocol_V4.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for(int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
            }
            // Every array member from here on follows the same allocate-then-fill pattern. Only
            // the element type changes, and with it the overload the compiler selects.
            newObj.ConvergeMatrixEvents = new RmrProtocol_V4.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for(int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
            }
            newObj.Crosspoints = new RmrProtocol_V4.CCrosspoint[obj.Crosspoints.Length];
            for(int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
            }
            newObj.DanteInput = new RmrProtocol_V4.CDanteInput[obj.DanteInput.Length];
            for(int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertDown();
            }
            newObj.DanteOutput = new RmrProtocol_V4.CDanteOutput[obj.DanteOutput.Length];
            for(int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
            }
            // Event actions are converted element by element like the rest. This method neither
            // reorders nor renumbers them, so their positions match the source exactly.
            newObj.EventActions = new RmrProtocol_V4.CEventAction[obj.EventActions.Length];
            for(int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertDown();
            }
            newObj.Faders = new RmrProtocol_V4.CFader[obj.Faders.Length];
            for(int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertDown();
            }
            newObj.GatingGroupPropsObjs = new RmrProtocol_V4.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for(int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
            }
            // ID is assigned directly with no conversion call, unlike LocationID below. This
            // compiles only because the two ID members have assignable types.
            newObj.ID = obj.ID;
            newObj.Inputs = new RmrProtocol_V4.CInput[obj.Inputs.Length];
            for(int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertDown();
            }
            // LocationID is a single object rather than an array, so it gets one conversion call
            // instead of a loop. Because ConvertDown is an extension method, a null LocationID
            // reaches that overload as its argument instead of failing on this line; what happens
            // next is up to that overload.
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Microphones = new RmrProtocol_V4.CMicrophone[obj.Microphones.Length];
            for(int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertDown();
            }
            // Name, like ID, is assigned without any conversion step.
            newObj.Name = obj.Name;
            newObj.OutputGRs = new RmrProtocol_V4.COutputGR[obj.OutputGRs.Length];
            for(int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
            }
            // OutputRefCustomPropsArray and OutputRefPropsArray are converted independently. This
            // method does not check that their lengths match each other or the Outputs array; each
            // simply keeps its own source length.
            newObj.OutputRefCustomPropsArray = new RmrProtocol_V4.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for(int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
            }
            newObj.OutputRefPropsArray = new RmrProtocol_V4.COutputRefProps[obj.OutputRefPropsArray.Length];
            for(int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
            }
            newObj.Outputs = new RmrProtocol_V4.COutput[obj.Outputs.Length];
            for(int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertDown();
            }
            newObj.ProcBlocks = new RmrProtocol_V4.CProcBlock[obj.ProcBlocks.Length];
            for(int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
            }
            // RoomLocationID is converted only in this method; the other three conversions here
            // never assign it. A RmrProtocol_V4 result is therefore the only target that takes it
            // from the source.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.SpeakerOutput = new RmrProtocol_V4.CSpeakerOutput[obj.SpeakerOutput.Length];
            for(int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
            }
            newObj.StandardMicrophone = new RmrProtocol_V4.CStandardMicrophone[obj.StandardMicrophone.Length];
            for(int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            }
            // The telco, USB and VoIP receive and transmit arrays are each converted on their own,
            // in the same index order as their source arrays.
            newObj.TelcoReceives = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceives.Length];
            for(int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
            }
            newObj.TelcoTransmits = new RmrProtocol_V4.CTelcoTransmit[obj.TelcoTransmits.Length];
            for(int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
            }
            newObj.UsbReceives = new RmrProtocol_V4.CUsbReceive[obj.UsbReceives.Length];
            for(int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
            }
            newObj.UsbTransmits = new RmrProtocol_V4.CUsbTransmit[obj.UsbTransmits.Length];
            for(int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
            }
            newObj.VoipReceives = new RmrProtocol_V4.CVoipReceive[obj.VoipReceives.Length];
            for(int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
            }
            newObj.VoipTransmits = new RmrProtocol_V4.CVoipTransmit[obj.VoipTransmits.Length];
            for(int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
            }
            // The object is returned only after every member conversion has finished. If any
            // element conversion throws, the half-filled newObj stays local and is dropped, so
            // callers never see a partial result.
            return newObj;
        }

        /// <summary>
        /// Builds a new NorvaVex config from a SellaLin config with the same member-by-member
        /// pattern as the downward conversion, but calls ConvertUp for each element. Unlike the
        /// RmrProtocol_V4 conversion, it assigns no RoomLocationID, so the result carries only what
        /// the NorvaVex constructor sets for that member, if it has one.
        /// </summary>
        public static NorvaVex.CConfig ConvertUp(this SellaLin.CConfig obj)
        {
            // The target is a fresh object, and this method itself only reads from obj and writes
            // to newObj.
            var newObj = new NorvaVex.CConfig();
            newObj.AECRefs = new NorvaVex.COutputRef[obj.AECRefs.Length];
            for(int i = 0; i < obj.AECRefs.Length; i++)
            {
                // ConvertUp is chosen by the element's static type, here SellaLin.COutputRef. The
                // NorvaVex result goes into the same index it came from.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertUp();
            }
            newObj.BasicMicrophones = new NorvaVex.CBasicMicrophone[obj.BasicMicrophones.Length];
            for(int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }
            newObj.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for(int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }
            newObj.ConvergeMatrixEvents = new NorvaVex.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for(int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }
            newObj.Crosspoints = new NorvaVex.CCrosspoint[obj.Crosspoints.Length];
            for(int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }
            newObj.DanteInput = new NorvaVex.CDanteInput[obj.DanteInput.Length];
            for(int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }
            newObj.DanteOutput = new NorvaVex.CDanteOutput[obj.DanteOutput.Length];
            for(int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }
            newObj.EventActions = new NorvaVex.CEventAction[obj.EventActions.Length];
            for(int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertUp();
            }
            newObj.Faders = new NorvaVex.CFader[obj.Faders.Length];
            for(int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertUp();
            }
            newObj.GatingGroupPropsObjs = new NorvaVex.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for(int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }
            // ID crosses unchanged, as in the downward direction.
            newObj.ID = obj.ID;
            newObj.Inputs = new NorvaVex.CInput[obj.Inputs.Length];
            for(int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertUp();
            }
            // The one LocationID object is converted up on its own. As an extension call, it hands
            // a null straight to the overload rather than throwing here.
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Microphones = new NorvaVex.CMicrophone[obj.Microphones.Length];
            for(int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertUp();
            }
            newObj.Name = obj.Name;
            // OutputGRs keeps its length: a source with 4 entries gives a 4-entry NorvaVex array
            // whose slot k comes from source slot k.
            newObj.OutputGRs = new NorvaVex.COutputGR[obj.OutputGRs.Length];
            for(int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }
            newObj.OutputRefCustomPropsArray = new NorvaVex.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for(int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
            }
            newObj.OutputRefPropsArray = new NorvaVex.COutputRefProps[obj.OutputRefPropsArray.Length];
            for(int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
            }
            newObj.Outputs = new NorvaVex.COutput[obj.Outputs.Length];
            for(int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertUp();
            }
            newObj.ProcBlocks = new NorvaVex.CProcBlock[obj.ProcBlocks.Length];
            for(int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
            }
            // After ProcBlocks, this direction moves straight on to SpeakerOutput. There is no
            // RoomLocationID step here, as there is in the RmrProtocol_V4 conversion.
            newObj.SpeakerOutput = new NorvaVex.CSpeakerOutput[obj.SpeakerOutput.Length];
            for(int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
            }
            newObj.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
            for(int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            }
            newObj.TelcoReceives = new NorvaVex.CTelcoReceive[obj.TelcoReceives.Length];
            for(int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }
            newObj.TelcoTransmits = new NorvaVex.CTelcoTransmit[obj.TelcoTransmits.Length];
            for(int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }
            newObj.UsbReceives = new NorvaVex.CUsbReceive[obj.UsbReceives.Length];
            for(int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
            }
            newObj.UsbTransmits = new NorvaVex.CUsbTransmit[obj.UsbTransmits.Length];
            for(int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
            }
            newObj.VoipReceives = new NorvaVex.CVoipReceive[obj.VoipReceives.Length];
            for(int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
            }
            newObj.VoipTransmits = new NorvaVex.CVoipTransmit[obj.VoipTransmits.Length];
            for(int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
            }
            // Reached only if every conversion above succeeded; otherwise the exception leaves
            // this method and newObj is discarded.
            return newObj;
        }

        /// <summary>
        /// Turns a NorvaVex config into a SellaLin config, the reverse of the SellaLin-to-NorvaVex
        /// ConvertUp above, over the same members in the same order. A round trip through both
        /// keeps every array's length and element order. Whether each element comes back equal
        /// depends on the element conversions.
        /// </summary>
        public static SellaLin.CConfig ConvertDown(this NorvaVex.CConfig obj)
        {
            // SellaLin.CConfig does have a RoomLocationID, since the RmrProtocol_V4 conversion
            // reads it. This method never assigns it, so the result holds only what the SellaLin
            // constructor puts there.
            var newObj = new SellaLin.CConfig();
            newObj.AECRefs = new SellaLin.COutputRef[obj.AECRefs.Length];
            for(int i = 0; i < obj.AECRefs.Length; i++)
            {
                // Each NorvaVex.COutputRef goes through its ConvertDown overload into the matching
                // slot of the SellaLin array.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertDown();
            }
            newObj.BasicMicrophones = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length];
            for(int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
            }
            newObj.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for(int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
            }
            newObj.ConvergeMatrixEvents = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for(int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
            }
            newObj.Crosspoints = new SellaLin.CCrosspoint[obj.Crosspoints.Length];
            for(int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
            }
            newObj.DanteInput = new SellaLin.CDanteInput[obj.DanteInput.Length];
            for(int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertDown();
            }
            newObj.DanteOutput = new SellaLin.CDanteOutput[obj.DanteOutput.Length];
            for(int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
            }
            newObj.EventActions = new SellaLin.CEventAction[obj.EventActions.Length];
            for(int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertDown();
            }
            newObj.Faders = new SellaLin.CFader[obj.Faders.Length];
            for(int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertDown();
            }
            newObj.GatingGroupPropsObjs = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for(int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
            }
            // ID needs no conversion call here either; it is assigned as is.
            newObj.ID = obj.ID;
            newObj.Inputs = new SellaLin.CInput[obj.Inputs.Length];
            for(int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertDown();
            }
            // LocationID is converted down as one object. Its overload decides how a null or
            // unmatched value is handled.
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.Microphones = new SellaLin.CMicrophone[obj.Microphones.Length];
            for(int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertDown();
            }
            newObj.Name = obj.Name;
            newObj.OutputGRs = new SellaLin.COutputGR[obj.OutputGRs.Length];
            for(int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
            }
            newObj.OutputRefCustomPropsArray = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for(int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertDown();
            }
            // As in the other directions, the two output-ref property arrays are sized from their
            // own sources and not checked against each other.
            newObj.OutputRefPropsArray = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length];
            for(int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertDown();
            }
            newObj.Outputs = new SellaLin.COutput[obj.Outputs.Length];
            for(int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertDown();
            }
            newObj.ProcBlocks = new SellaLin.CProcBlock[obj.ProcBlocks.Length];
            for(int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertDown();
            }
            // SpeakerOutput follows ProcBlocks directly, matching the member order of the
            // SellaLin-to-NorvaVex conversion.
            newObj.SpeakerOutput = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length];
            for(int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertDown();
            }
            newObj.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
            for(int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertDown();
            }
            newObj.TelcoReceives = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length];
            for(int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
            }
            newObj.TelcoTransmits = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length];
            for(int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
            }
            newObj.UsbReceives = new SellaLin.CUsbReceive[obj.UsbReceives.Length];
            for(int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertDown();
            }
            newObj.UsbTransmits = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length];
            for(int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertDown();
            }
            newObj.VoipReceives = new SellaLin.CVoipReceive[obj.VoipReceives.Length];
            for(int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertDown();
            }
            newObj.VoipTransmits = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length];
            for(int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertDown();
            }
            // The finished SellaLin config is returned only after all of its arrays have been
            // filled.
            return newObj;
        }

        /// <summary>
        /// Builds a RmrProtocol_V7 config from a NorvaVex config, the next step up in the chain, by
        /// calling ConvertUp on every array element and on LocationID. Like the other three
        /// methods, it throws NullReferenceException on a null obj or a null array member. An empty
        /// source array yields an empty V7 array.
        /// </summary>
        public static RmrProtocol_V7.CConfig ConvertUp(this NorvaVex.CConfig obj)
        {
            // Only the members assigned below are filled from the source; no RoomLocationID
            // assignment appears in this method.
            var newObj = new RmrProtocol_V7.CConfig();
            newObj.AECRefs = new RmrProtocol_V7.COutputRef[obj.AECRefs.Length];
            for(int i = 0; i < obj.AECRefs.Length; i++)
            {
                // The NorvaVex.COutputRef overload of ConvertUp produces each RmrProtocol_V7
                // element, which is stored at its source index.
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertUp();
            }
            newObj.BasicMicrophones = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophones.Length];
            for(int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }
            newObj.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for(int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }
            newObj.ConvergeMatrixEvents = new RmrProtocol_V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for(int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }
            newObj.Crosspoints = new RmrProtocol_V7.CCrosspoint[obj.Crosspoints.Length];
            for(int i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }
            newObj.DanteInput = new RmrProtocol_V7.CDanteInput[obj.DanteInput.Length];
            for(int i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }
            newObj.DanteOutput = new RmrProtocol_V7.CDanteOutput[obj.DanteOutput.Length];
            for(int i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }
            newObj.EventActions = new RmrProtocol_V7.CEventAction[obj.EventActions.Length];
            for(int i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertUp();
            }
            newObj.Faders = new RmrProtocol_V7.CFader[obj.Faders.Length];
            for(int i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertUp();
            }
            newObj.GatingGroupPropsObjs = new RmrProtocol_V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for(int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }
            // ID is copied by plain assignment, as in every other direction here.
            newObj.ID = obj.ID;
            newObj.Inputs = new RmrProtocol_V7.CInput[obj.Inputs.Length];
            for(int i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertUp();
            }
            // LocationID takes one ConvertUp call. An extension call does not throw on a null
            // receiver, so a null value is left for that overload to deal with.
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.Microphones = new RmrProtocol_V7.CMicrophone[obj.Microphones.Length];
            for(int i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertUp();
            }
            newObj.Name = obj.Name;
            newObj.OutputGRs = new RmrProtocol_V7.COutputGR[obj.OutputGRs.Length];
            for(int i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }
            newObj.OutputRefCustomPropsArray = new RmrProtocol_V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for(int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
            }
            newObj.OutputRefPropsArray = new RmrProtocol_V7.COutputRefProps[obj.OutputRefPropsArray.Length];
            for(int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
            }
            newObj.Outputs = new RmrProtocol_V7.COutput[obj.Outputs.Length];
            for(int i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertUp();
            }
            // With no processing blocks in the source, this allocates a zero-length V7 array and
            // the loop body never runs; the result then holds an empty array rather than null.
            newObj.ProcBlocks = new RmrProtocol_V7.CProcBlock[obj.ProcBlocks.Length];
            for(int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
            }
            newObj.SpeakerOutput = new RmrProtocol_V7.CSpeakerOutput[obj.SpeakerOutput.Length];
            for(int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
            }
            newObj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for(int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            }
            newObj.TelcoReceives = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceives.Length];
            for(int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }
            newObj.TelcoTransmits = new RmrProtocol_V7.CTelcoTransmit[obj.TelcoTransmits.Length];
            for(int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }
            newObj.UsbReceives = new RmrProtocol_V7.CUsbReceive[obj.UsbReceives.Length];
            for(int i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
            }
            newObj.UsbTransmits = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmits.Length];
            for(int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
            }
            newObj.VoipReceives = new RmrProtocol_V7.CVoipReceive[obj.VoipReceives.Length];
            for(int i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
            }
            // VoipTransmits is the last array converted; once it is filled, every member this
            // method handles has been set.
            newObj.VoipTransmits = new RmrProtocol_V7.CVoipTransmit[obj.VoipTransmits.Length];
            for(int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
            }
            // Returns the fully populated V7 config. No partially built object leaves this method,
            // because any failure above exits before this line.
            return newObj;
        }

    }
}
