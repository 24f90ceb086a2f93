/*
 * Translates a preset between the V6 model (NorvaVex) and the V7 model (RmrProtocol_V7) in both
 * directions, as extension methods on each version's CPreset. Each direction builds a new preset
 * of the other version, gives every array field a fresh array of the source's length, and fills it
 * slot by slot through the ConvertUp or ConvertDown overload that matches the element's type. ID
 * and Name are assigned directly, while LocationID goes through a single conversion call. The two
 * methods visit the same fields in the same order, which keeps the two directions symmetric.
 */
namespace VellaRel
{
    using V6 = NorvaVex;
    using V7 = RmrProtocol_V7;

    public static partial class RmrConversion
    {
        /// <summary>
        /// Extension on the V6 preset that returns a new V7 preset and only reads the source. A
        /// null obj reaches the body as a null parameter, and the first obj.AECRefs access throws
        /// NullReferenceException; a null array field throws the same way when its Length is read.
        /// Fields are filled one after another, so an exception from any element conversion escapes
        /// before Out is returned, and no partly converted preset reaches the caller.
        /// </summary>
        public static V7.CPreset ConvertUp(this V6.CPreset obj)
        {
            // The fully qualified RmrProtocol_V7.CPreset names the same type as the V7 alias. Only
            // AECRefs is sized inside the initializer; every other array is assigned afterwards,
            // with the same result.
            V7.CPreset Out = new RmrProtocol_V7.CPreset()
            {
                AECRefs = new V7.COutputRef[obj.AECRefs.Length],
            };

            // Each output array has exactly the source's length, so index i lines up one to one: a
            // source with 3 AEC references yields a 3-slot array filled at 0, 1 and 2. An empty
            // source gives a zero-length array and no conversion call. The overload that runs is
            // picked at compile time from the element's V6 type.
            for (int i = 0; i < Out.AECRefs.Length; ++i)
                Out.AECRefs[i] = ConvertUp(obj.AECRefs[i]);

            Out.BasicMicrophones = new V7.CBasicMicrophone[obj.BasicMicrophones.Length];
            // Unlike its neighbours, this loop is bounded by the source length rather than Out's.
            // Both are equal because the array was just created with obj.BasicMicrophones.Length
            // slots.
            for (int i = 0; i < obj.BasicMicrophones.Length; ++i)
                Out.BasicMicrophones[i] = ConvertUp(obj.BasicMicrophones[i]);

            Out.BeamFormingMicrophones = new V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < Out.BeamFormingMicrophones.Length; ++i)
                Out.BeamFormingMicrophones[i] = ConvertUp(obj.BeamFormingMicrophones[i]);

            Out.ConvergeMatrixEvents = new V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < Out.ConvergeMatrixEvents.Length; ++i)
                Out.ConvergeMatrixEvents[i] = ConvertUp(obj.ConvergeMatrixEvents[i]);

            Out.Crosspoints = new V7.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < Out.Crosspoints.Length; ++i)
                Out.Crosspoints[i] = ConvertUp(obj.Crosspoints[i]);

            // DanteInput and DanteOutput are arrays despite their singular names and are handled
            // like every other array field.
            Out.DanteInput = new V7.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < Out.DanteInput.Length; ++i)
                Out.DanteInput[i] = ConvertUp(obj.DanteInput[i]);

            Out.DanteOutput = new V7.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < Out.DanteOutput.Length; ++i)
                Out.DanteOutput[i] = ConvertUp(obj.DanteOutput[i]);

            // DeviceResourceIDs, GatingGroupIDs, GPIOIDs, LogicalComponentIDs and TimerIDs all
            // share the CIDList element type, so they all go through the same CIDList overload,
            // each into its own new array.
            Out.DeviceResourceIDs = new V7.CIDList[obj.DeviceResourceIDs.Length];
            for (int i = 0; i < Out.DeviceResourceIDs.Length; ++i)
                Out.DeviceResourceIDs[i] = ConvertUp(obj.DeviceResourceIDs[i]);

            Out.EventActions = new V7.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < Out.EventActions.Length; ++i)
                Out.EventActions[i] = ConvertUp(obj.EventActions[i]);

            Out.Faders = new V7.CFader[obj.Faders.Length];
            for (int i = 0; i < Out.Faders.Length; ++i)
                Out.Faders[i] = ConvertUp(obj.Faders[i]);

            Out.GatingGroupIDs = new V7.CIDList[obj.GatingGroupIDs.Length];
            for (int i = 0; i < Out.GatingGroupIDs.Length; ++i)
                Out.GatingGroupIDs[i] = ConvertUp(obj.GatingGroupIDs[i]);

            Out.GatingGroupPropsObjs = new V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < Out.GatingGroupPropsObjs.Length; ++i)
                Out.GatingGroupPropsObjs[i] = ConvertUp(obj.GatingGroupPropsObjs[i]);

            Out.GPIOIDs = new V7.CIDList[obj.GPIOIDs.Length];
            for (int i = 0; i < Out.GPIOIDs.Length; ++i)
                Out.GPIOIDs[i] = ConvertUp(obj.GPIOIDs[i]);

            // ID is assigned as-is with no conversion call, so its type has to be assignable
            // between the two versions for this line to compile.
            Out.ID = obj.ID;

            Out.Inputs = new V7.CInput[obj.Inputs.Length];
            for (int i = 0; i < Out.Inputs.Length; ++i)
                Out.Inputs[i] = ConvertUp(obj.Inputs[i]);

            // LocationID is a single value rather than an array, so it gets one conversion call
            // with no length handling; which overload runs depends on its V6 type.
            Out.LocationID = ConvertUp(obj.LocationID);

            Out.LogicalComponentIDs = new V7.CIDList[obj.LogicalComponentIDs.Length];
            for (int i = 0; i < Out.LogicalComponentIDs.Length; ++i)
                Out.LogicalComponentIDs[i] = ConvertUp(obj.LogicalComponentIDs[i]);

            Out.Microphones = new V7.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < Out.Microphones.Length; ++i)
                Out.Microphones[i] = ConvertUp(obj.Microphones[i]);

            // Name is also assigned directly rather than converted.
            Out.Name = obj.Name;

            Out.OutputGRs = new V7.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < Out.OutputGRs.Length; ++i)
                Out.OutputGRs[i] = ConvertUp(obj.OutputGRs[i]);

            // OutputRefCustomPropsArray and OutputRefPropsArray are separate arrays with separate
            // element types, each converted on its own; the code does not compare their lengths.
            Out.OutputRefCustomPropsArray = new V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < Out.OutputRefCustomPropsArray.Length; ++i)
                Out.OutputRefCustomPropsArray[i] = ConvertUp(obj.OutputRefCustomPropsArray[i]);

            Out.OutputRefPropsArray = new V7.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < Out.OutputRefPropsArray.Length; ++i)
                Out.OutputRefPropsArray[i] = ConvertUp(obj.OutputRefPropsArray[i]);

            Out.Outputs = new V7.COutput[obj.Outputs.Length];
            for (int i = 0; i < Out.Outputs.Length; ++i)
                Out.Outputs[i] = ConvertUp(obj.Outputs[i]);

            Out.ProcBlocks = new V7.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < Out.ProcBlocks.Length; ++i)
                Out.ProcBlocks[i] = ConvertUp(obj.ProcBlocks[i]);

            // SpeakerOutput and StandardMicrophone are arrays despite their singular names, sized
            // and filled like the rest.
            Out.SpeakerOutput = new V7.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < Out.SpeakerOutput.Length; ++i)
                Out.SpeakerOutput[i] = ConvertUp(obj.SpeakerOutput[i]);

            Out.StandardMicrophone = new V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < Out.StandardMicrophone.Length; ++i)
                Out.StandardMicrophone[i] = ConvertUp(obj.StandardMicrophone[i]);

            Out.TelcoReceives = new V7.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < Out.TelcoReceives.Length; ++i)
                Out.TelcoReceives[i] = ConvertUp(obj.TelcoReceives[i]);

            Out.TelcoTransmits = new V7.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < Out.TelcoTransmits.Length; ++i)
                Out.TelcoTransmits[i] = ConvertUp(obj.TelcoTransmits[i]);

            Out.TimerIDs = new V7.CIDList[obj.TimerIDs.Length];
            for (int i = 0; i < Out.TimerIDs.Length; ++i)
                Out.TimerIDs[i] = ConvertUp(obj.TimerIDs[i]);

            Out.UsbReceives = new V7.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < Out.UsbReceives.Length; ++i)
                Out.UsbReceives[i] = ConvertUp(obj.UsbReceives[i]);

            Out.UsbTransmits = new V7.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < Out.UsbTransmits.Length; ++i)
                Out.UsbTransmits[i] = ConvertUp(obj.UsbTransmits[i]);

            Out.VoipReceives = new V7.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < Out.VoipReceives.Length; ++i)
                Out.VoipReceives[i] = ConvertUp(obj.VoipReceives[i]);

            Out.VoipTransmits = new V7.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < Out.VoipTransmits.Length; ++i)
                Out.VoipTransmits[i] = ConvertUp(obj.VoipTransmits[i]);

            // Out is returned only after every field has been set. The output arrays are new, so
            // resizing or replacing slots in them leaves the source preset's arrays untouched.
            return Out;
        }

        /// <summary>
        /// Mirror of ConvertUp that reads a V7 preset and builds a new V6 one, visiting the same
        /// fields in the same order and using the ConvertDown overload for each element type. The
        /// same null rules apply: a null obj or a null array field throws NullReferenceException at
        /// its first Length read.
        /// </summary>
        public static V6.CPreset ConvertDown(this V7.CPreset obj)
        {
            // new NorvaVex.CPreset() is the V6 type written without the alias.
            V6.CPreset Out = new NorvaVex.CPreset()
            {
                AECRefs = new V6.COutputRef[obj.AECRefs.Length],
            };

            for (int i = 0; i < Out.AECRefs.Length; ++i)
                Out.AECRefs[i] = ConvertDown(obj.AECRefs[i]);

            Out.BasicMicrophones = new V6.CBasicMicrophone[obj.BasicMicrophones.Length];
            // As in ConvertUp, this loop reads the source length; it matches Out's length because
            // the array was sized from it on the line above.
            for (int i = 0; i < obj.BasicMicrophones.Length; ++i)
                Out.BasicMicrophones[i] = ConvertDown(obj.BasicMicrophones[i]);

            Out.BeamFormingMicrophones = new V6.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < Out.BeamFormingMicrophones.Length; ++i)
                Out.BeamFormingMicrophones[i] = ConvertDown(obj.BeamFormingMicrophones[i]);

            Out.ConvergeMatrixEvents = new V6.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < Out.ConvergeMatrixEvents.Length; ++i)
                Out.ConvergeMatrixEvents[i] = ConvertDown(obj.ConvergeMatrixEvents[i]);

            Out.Crosspoints = new V6.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < Out.Crosspoints.Length; ++i)
                Out.Crosspoints[i] = ConvertDown(obj.Crosspoints[i]);

            Out.DanteInput = new V6.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < Out.DanteInput.Length; ++i)
                Out.DanteInput[i] = ConvertDown(obj.DanteInput[i]);

            Out.DanteOutput = new V6.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < Out.DanteOutput.Length; ++i)
                Out.DanteOutput[i] = ConvertDown(obj.DanteOutput[i]);

            // The five CIDList fields convert down through one shared CIDList overload, each into
            // its own new array.
            Out.DeviceResourceIDs = new V6.CIDList[obj.DeviceResourceIDs.Length];
            for (int i = 0; i < Out.DeviceResourceIDs.Length; ++i)
                Out.DeviceResourceIDs[i] = ConvertDown(obj.DeviceResourceIDs[i]);

            Out.EventActions = new V6.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < Out.EventActions.Length; ++i)
                Out.EventActions[i] = ConvertDown(obj.EventActions[i]);

            Out.Faders = new V6.CFader[obj.Faders.Length];
            for (int i = 0; i < Out.Faders.Length; ++i)
                Out.Faders[i] = ConvertDown(obj.Faders[i]);

            Out.GatingGroupIDs = new V6.CIDList[obj.GatingGroupIDs.Length];
            for (int i = 0; i < Out.GatingGroupIDs.Length; ++i)
                Out.GatingGroupIDs[i] = ConvertDown(obj.GatingGroupIDs[i]);

            Out.GatingGroupPropsObjs = new V6.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < Out.GatingGroupPropsObjs.Length; ++i)
                Out.GatingGroupPropsObjs[i] = ConvertDown(obj.GatingGroupPropsObjs[i]);

            Out.GPIOIDs = new V6.CIDList[obj.GPIOIDs.Length];
            for (int i = 0; i < Out.GPIOIDs.Length; ++i)
                Out.GPIOIDs[i] = ConvertDown(obj.GPIOIDs[i]);

            // ID, LocationID and Name are the only non-array fields: ID and Name pass through
            // unchanged, while LocationID is converted down on its own.
            Out.ID = obj.ID;

            Out.Inputs = new V6.CInput[obj.Inputs.Length];
            for (int i = 0; i < Out.Inputs.Length; ++i)
                Out.Inputs[i] = ConvertDown(obj.Inputs[i]);

            Out.LocationID = ConvertDown(obj.LocationID);

            Out.LogicalComponentIDs = new V6.CIDList[obj.LogicalComponentIDs.Length];
            for (int i = 0; i < Out.LogicalComponentIDs.Length; ++i)
                Out.LogicalComponentIDs[i] = ConvertDown(obj.LogicalComponentIDs[i]);

            Out.Microphones = new V6.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < Out.Microphones.Length; ++i)
                Out.Microphones[i] = ConvertDown(obj.Microphones[i]);

            Out.Name = obj.Name;

            Out.OutputGRs = new V6.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < Out.OutputGRs.Length; ++i)
                Out.OutputGRs[i] = ConvertDown(obj.OutputGRs[i]);

            Out.OutputRefCustomPropsArray = new V6.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < Out.OutputRefCustomPropsArray.Length; ++i)
                Out.OutputRefCustomPropsArray[i] = ConvertDown(obj.OutputRefCustomPropsArray[i]);

            Out.OutputRefPropsArray = new V6.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < Out.OutputRefPropsArray.Length; ++i)
                Out.OutputRefPropsArray[i] = ConvertDown(obj.OutputRefPropsArray[i]);

            Out.Outputs = new V6.COutput[obj.Outputs.Length];
            for (int i = 0; i < Out.Outputs.Length; ++i)
                Out.Outputs[i] = ConvertDown(obj.Outputs[i]);

            Out.ProcBlocks = new V6.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < Out.ProcBlocks.Length; ++i)
                Out.ProcBlocks[i] = ConvertDown(obj.ProcBlocks[i]);

            Out.SpeakerOutput = new V6.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < Out.SpeakerOutput.Length; ++i)
                Out.SpeakerOutput[i] = ConvertDown(obj.SpeakerOutput[i]);

            Out.StandardMicrophone = new V6.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < Out.StandardMicrophone.Length; ++i)
                Out.StandardMicrophone[i] = ConvertDown(obj.StandardMicrophone[i]);

            Out.TelcoReceives = new V6.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < Out.TelcoReceives.Length; ++i)
                Out.TelcoReceives[i] = ConvertDown(obj.TelcoReceives[i]);

            Out.TelcoTransmits = new V6.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < Out.TelcoTransmits.Length; ++i)
                Out.TelcoTransmits[i] = ConvertDown(obj.TelcoTransmits[i]);

            Out.TimerIDs = new V6.CIDList[obj.TimerIDs.Length];
            for (int i = 0; i < Out.TimerIDs.Length; ++i)
                Out.TimerIDs[i] = ConvertDown(obj.TimerIDs[i]);

            Out.UsbReceives = new V6.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < Out.UsbReceives.Length; ++i)
                Out.UsbReceives[i] = ConvertDown(obj.UsbReceives[i]);

            Out.UsbTransmits = new V6.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < Out.UsbTransmits.Length; ++i)
                Out.UsbTransmits[i] = ConvertDown(obj.UsbTransmits[i]);

            Out.VoipReceives = new V6.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < Out.VoipReceives.Length; ++i)
                Out.VoipReceives[i] = ConvertDown(obj.VoipReceives[i]);

            Out.VoipTransmits = new V6.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < Out.VoipTransmits.Length; ++i)
                Out.VoipTransmits[i] = ConvertDown(obj.VoipTransmits[i]);

            // The returned V6 preset has one slot per source element in every array, in the same
            // order, so an element at a given position in a V7 array keeps that position after
            // conversion.
            return Out;
        }
    }
}
