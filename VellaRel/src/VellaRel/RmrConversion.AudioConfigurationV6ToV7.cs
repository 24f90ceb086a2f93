/*
 * Translates an audio configuration between the NorvaVex model and the RmrProtocol_V7 model in
 * both directions. ConvertUp and ConvertDown each build a fresh target object. They then walk the
 * source's collections one at a time: each gets a target array, which they fill slot by slot with
 * that element's own ConvertUp or ConvertDown result, so element order is kept. ID and Name are
 * assigned directly, while LocationID goes through its own conversion. The one asymmetry is
 * EventActions: going up, actions whose Cmd equals string.Empty are dropped, while going down
 * every action is carried over, so a round trip can shorten that list.
 */
namespace VellaRel
{
    public static partial class RmrConversion
    {

        /// <summary>
        /// Extension method, so callers write config.ConvertUp(). Every collection on obj is read
        /// through .Length, so each must be non-null. An empty source array yields an empty,
        /// non-null target array rather than null.
        /// </summary>
        public static RmrProtocol_V7.CAudioConfiguration ConvertUp(this NorvaVex.CAudioConfiguration obj)
        {
            // The result starts as a default V7 object, and each property set below overwrites
            // that default.
            var res = new RmrProtocol_V7.CAudioConfiguration();

            // The pattern repeated for each collection: size the target to the source, then
            // convert index n into index n, so entry n of the result always comes from entry n of
            // the source.
            res.AECRefs = new RmrProtocol_V7.COutputRef[obj.AECRefs.Length];
            for (int n = 0; n < obj.AECRefs.Length; n++)
            {
                res.AECRefs[n] = obj.AECRefs[n].ConvertUp();
            }

            res.BasicMicrophones = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int n = 0; n < obj.BasicMicrophones.Length; n++)
            {
                res.BasicMicrophones[n] = obj.BasicMicrophones[n].ConvertUp();
            }

            res.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int n = 0; n < obj.BeamFormingMicrophones.Length; n++)
            {
                res.BeamFormingMicrophones[n] = obj.BeamFormingMicrophones[n].ConvertUp();
            }

            res.ConvergeMatrixEvents = new RmrProtocol_V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int n = 0; n < obj.ConvergeMatrixEvents.Length; n++)
            {
                res.ConvergeMatrixEvents[n] = obj.ConvergeMatrixEvents[n].ConvertUp();
            }


            // Crosspoints follow the same length-and-order rule as every other array here; no
            // entry is skipped or merged.
            res.Crosspoints = new RmrProtocol_V7.CCrosspoint[obj.Crosspoints.Length];
            for (int n = 0; n < obj.Crosspoints.Length; n++)
            {
                res.Crosspoints[n] = obj.Crosspoints[n].ConvertUp();
            }

            res.DanteInput = new RmrProtocol_V7.CDanteInput[obj.DanteInput.Length];
            for (int n = 0; n < obj.DanteInput.Length; n++)
            {
                res.DanteInput[n] = obj.DanteInput[n].ConvertUp();
            }


            res.DanteOutput = new RmrProtocol_V7.CDanteOutput[obj.DanteOutput.Length];
            for (int n = 0; n < obj.DanteOutput.Length; n++)
            {
                res.DanteOutput[n] = obj.DanteOutput[n].ConvertUp();
            }


            // ValidActionCount supplies the length of the compacted array. The loop below writes
            // one slot for each action whose Cmd is not string.Empty, so the count it returns must
            // agree with that same test for every slot to be filled exactly once.
            var actCount = ValidActionCount(obj.EventActions);
            res.EventActions = new RmrProtocol_V7.CEventAction[actCount];
            // o is the write cursor into the compacted array and advances only when an action is
            // kept, while n walks every source action.
            int o = 0;
            for (int n = 0; n < obj.EventActions.Length; n++)
            {
                // Compared with !=, so an action whose Cmd is null is kept; only an exact empty
                // string is dropped. Example: five actions where those at source indexes 1 and 3
                // have an empty Cmd give three V7 actions, taken from source indexes 0, 2 and 4 in
                // that order.
                if (obj.EventActions[n].Cmd != string.Empty)
                {
                    // The post-increment stores into slot o and then moves the cursor, so kept
                    // actions are packed from index 0 with no gaps.
                    res.EventActions[o++] = obj.EventActions[n].ConvertUp();
                }
            }


            res.Faders = new RmrProtocol_V7.CFader[obj.Faders.Length];
            for (int n = 0; n < obj.Faders.Length; n++)
            {
                res.Faders[n] = obj.Faders[n].ConvertUp();
            }

            res.GatingGroupPropsObjs = new RmrProtocol_V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int n = 0; n < obj.GatingGroupPropsObjs.Length; n++)
            {
                res.GatingGroupPropsObjs[n] = obj.GatingGroupPropsObjs[n].ConvertUp();
            }


            // ID is assigned, not converted, so the V7 object carries the same value as the
            // source.
            res.ID = obj.ID;


            res.Inputs = new RmrProtocol_V7.CInput[obj.Inputs.Length];
            for (int n = 0; n < obj.Inputs.Length; n++)
            {
                res.Inputs[n] = obj.Inputs[n].ConvertUp();
            }

            // LocationID is a single object rather than an array, so it is converted once with no
            // length handling.
            res.LocationID = obj.LocationID.ConvertUp();

            res.Microphones = new RmrProtocol_V7.CMicrophone[obj.Microphones.Length];
            for (int n = 0; n < obj.Microphones.Length; n++)
            {
                res.Microphones[n] = obj.Microphones[n].ConvertUp();
            }

            // Name is copied by plain assignment; since strings are immutable, sharing the
            // reference with the source is harmless.
            res.Name = obj.Name;


            res.OutputGRs = new RmrProtocol_V7.COutputGR[obj.OutputGRs.Length];
            for (int n = 0; n < obj.OutputGRs.Length; n++)
            {
                res.OutputGRs[n] = obj.OutputGRs[n].ConvertUp();
            }


            // OutputRefCustomPropsArray and OutputRefPropsArray are converted as separate arrays;
            // nothing here ties their lengths together or pairs their entries.
            res.OutputRefCustomPropsArray = new RmrProtocol_V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int n = 0; n < obj.OutputRefCustomPropsArray.Length; n++)
            {
                res.OutputRefCustomPropsArray[n] = obj.OutputRefCustomPropsArray[n].ConvertUp();
            }


            res.OutputRefPropsArray = new RmrProtocol_V7.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int n = 0; n < obj.OutputRefPropsArray.Length; n++)
            {
                res.OutputRefPropsArray[n] = obj.OutputRefPropsArray[n].ConvertUp();
            }


            res.Outputs = new RmrProtocol_V7.COutput[obj.Outputs.Length];
            for (int n = 0; n < obj.Outputs.Length; n++)
            {
                res.Outputs[n] = obj.Outputs[n].ConvertUp();
            }


            res.ProcBlocks = new RmrProtocol_V7.CProcBlock[obj.ProcBlocks.Length];
            for (int n = 0; n < obj.ProcBlocks.Length; n++)
            {
                res.ProcBlocks[n] = obj.ProcBlocks[n].ConvertUp();
            }

            res.SpeakerOutput = new RmrProtocol_V7.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int n = 0; n < obj.SpeakerOutput.Length; n++)
            {
                res.SpeakerOutput[n] = obj.SpeakerOutput[n].ConvertUp();
            }

            res.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int n = 0; n < obj.StandardMicrophone.Length; n++)
            {
                res.StandardMicrophone[n] = obj.StandardMicrophone[n].ConvertUp();
            }

            res.TelcoReceives = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceives.Length];
            for (int n = 0; n < obj.TelcoReceives.Length; n++)
            {
                res.TelcoReceives[n] = obj.TelcoReceives[n].ConvertUp();
            }

            res.TelcoTransmits = new RmrProtocol_V7.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int n = 0; n < obj.TelcoTransmits.Length; n++)
            {
                res.TelcoTransmits[n] = obj.TelcoTransmits[n].ConvertUp();
            }

            res.UsbReceives = new RmrProtocol_V7.CUsbReceive[obj.UsbReceives.Length];
            for (int n = 0; n < obj.UsbReceives.Length; n++)
            {
                res.UsbReceives[n] = obj.UsbReceives[n].ConvertUp();
            }

            res.UsbTransmits = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmits.Length];
            for (int n = 0; n < obj.UsbTransmits.Length; n++)
            {
                res.UsbTransmits[n] = obj.UsbTransmits[n].ConvertUp();
            }

            res.VoipReceives = new RmrProtocol_V7.CVoipReceive[obj.VoipReceives.Length];
            for (int n = 0; n < obj.VoipReceives.Length; n++)
            {
                res.VoipReceives[n] = obj.VoipReceives[n].ConvertUp();
            }

            res.VoipTransmits = new RmrProtocol_V7.CVoipTransmit[obj.VoipTransmits.Length];
            for (int n = 0; n < obj.VoipTransmits.Length; n++)
            {
                res.VoipTransmits[n] = obj.VoipTransmits[n].ConvertUp();
            }


            // res is returned fully populated; obj is only read and never modified.
            return res;
        }

        /// <summary>
        /// Reverse of ConvertUp, setting the same fields. Unlike ConvertUp it keeps every event
        /// action, so only the upward direction can change the EventActions count.
        /// </summary>
        public static NorvaVex.CAudioConfiguration ConvertDown(this RmrProtocol_V7.CAudioConfiguration obj)
        {
            var res = new NorvaVex.CAudioConfiguration();

            // Each collection is rebuilt the same way as in ConvertUp: same length, same order,
            // element-wise ConvertDown.
            res.AECRefs = new NorvaVex.COutputRef[obj.AECRefs.Length];
            for (int n = 0; n < obj.AECRefs.Length; n++)
            {
                res.AECRefs[n] = obj.AECRefs[n].ConvertDown();
            }

            res.BasicMicrophones = new NorvaVex.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int n = 0; n < obj.BasicMicrophones.Length; n++)
            {
                res.BasicMicrophones[n] = obj.BasicMicrophones[n].ConvertDown();
            }

            res.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int n = 0; n < obj.BeamFormingMicrophones.Length; n++)
            {
                res.BeamFormingMicrophones[n] = obj.BeamFormingMicrophones[n].ConvertDown();
            }

            res.ConvergeMatrixEvents = new NorvaVex.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int n = 0; n < obj.ConvergeMatrixEvents.Length; n++)
            {
                res.ConvergeMatrixEvents[n] = obj.ConvergeMatrixEvents[n].ConvertDown();
            }


            res.Crosspoints = new NorvaVex.CCrosspoint[obj.Crosspoints.Length];
            for (int n = 0; n < obj.Crosspoints.Length; n++)
            {
                res.Crosspoints[n] = obj.Crosspoints[n].ConvertDown();
            }

            res.DanteInput = new NorvaVex.CDanteInput[obj.DanteInput.Length];
            for (int n = 0; n < obj.DanteInput.Length; n++)
            {
                res.DanteInput[n] = obj.DanteInput[n].ConvertDown();
            }


            res.DanteOutput = new NorvaVex.CDanteOutput[obj.DanteOutput.Length];
            for (int n = 0; n < obj.DanteOutput.Length; n++)
            {
                res.DanteOutput[n] = obj.DanteOutput[n].ConvertDown();
            }

            // No Cmd filter here: the NorvaVex array has exactly the V7 length, including any
            // actions with an empty or null Cmd, and ValidActionCount is not consulted.
            res.EventActions = new NorvaVex.CEventAction[obj.EventActions.Length];
            for (int n = 0; n < obj.EventActions.Length; n++)
            {
                res.EventActions[n] = obj.EventActions[n].ConvertDown();
            }


            res.Faders = new NorvaVex.CFader[obj.Faders.Length];
            for (int n = 0; n < obj.Faders.Length; n++)
            {
                res.Faders[n] = obj.Faders[n].ConvertDown();
            }

            res.GatingGroupPropsObjs = new NorvaVex.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int n = 0; n < obj.GatingGroupPropsObjs.Length; n++)
            {
                res.GatingGroupPropsObjs[n] = obj.GatingGroupPropsObjs[n].ConvertDown();
            }


            // ID and Name go back by plain assignment, matching ConvertUp, so they survive a round
            // trip unchanged.
            res.ID = obj.ID;

            res.Inputs = new NorvaVex.CInput[obj.Inputs.Length];
            for (int n = 0; n < obj.Inputs.Length; n++)
            {
                res.Inputs[n] = obj.Inputs[n].ConvertDown();
            }

            // LocationID is converted down through its own ConvertDown, the counterpart of the
            // ConvertUp call used going up.
            res.LocationID = obj.LocationID.ConvertDown();

            res.Microphones = new NorvaVex.CMicrophone[obj.Microphones.Length];
            for (int n = 0; n < obj.Microphones.Length; n++)
            {
                res.Microphones[n] = obj.Microphones[n].ConvertDown();
            }

            res.Name = obj.Name;

            res.OutputGRs = new NorvaVex.COutputGR[obj.OutputGRs.Length];
            for (int n = 0; n < obj.OutputGRs.Length; n++)
            {
                res.OutputGRs[n] = obj.OutputGRs[n].ConvertDown();
            }


            res.OutputRefCustomPropsArray = new NorvaVex.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int n = 0; n < obj.OutputRefCustomPropsArray.Length; n++)
            {
                res.OutputRefCustomPropsArray[n] = obj.OutputRefCustomPropsArray[n].ConvertDown();
            }


            res.OutputRefPropsArray = new NorvaVex.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int n = 0; n < obj.OutputRefPropsArray.Length; n++)
            {
                res.OutputRefPropsArray[n] = obj.OutputRefPropsArray[n].ConvertDown();
            }


            res.Outputs = new NorvaVex.COutput[obj.Outputs.Length];
            for (int n = 0; n < obj.Outputs.Length; n++)
            {
                res.Outputs[n] = obj.Outputs[n].ConvertDown();
            }


            res.ProcBlocks = new NorvaVex.CProcBlock[obj.ProcBlocks.Length];
            for (int n = 0; n < obj.ProcBlocks.Length; n++)
            {
                res.ProcBlocks[n] = obj.ProcBlocks[n].ConvertDown();
            }

            res.SpeakerOutput = new NorvaVex.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int n = 0; n < obj.SpeakerOutput.Length; n++)
            {
                res.SpeakerOutput[n] = obj.SpeakerOutput[n].ConvertDown();
            }

            res.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int n = 0; n < obj.StandardMicrophone.Length; n++)
            {
                res.StandardMicrophone[n] = obj.StandardMicrophone[n].ConvertDown();
            }

            res.TelcoReceives = new NorvaVex.CTelcoReceive[obj.TelcoReceives.Length];
            for (int n = 0; n < obj.TelcoReceives.Length; n++)
            {
                res.TelcoReceives[n] = obj.TelcoReceives[n].ConvertDown();
            }

            res.TelcoTransmits = new NorvaVex.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int n = 0; n < obj.TelcoTransmits.Length; n++)
            {
                res.TelcoTransmits[n] = obj.TelcoTransmits[n].ConvertDown();
            }

            res.UsbReceives = new NorvaVex.CUsbReceive[obj.UsbReceives.Length];
            for (int n = 0; n < obj.UsbReceives.Length; n++)
            {
                res.UsbReceives[n] = obj.UsbReceives[n].ConvertDown();
            }

            res.UsbTransmits = new NorvaVex.CUsbTransmit[obj.UsbTransmits.Length];
            for (int n = 0; n < obj.UsbTransmits.Length; n++)
            {
                res.UsbTransmits[n] = obj.UsbTransmits[n].ConvertDown();
            }

            res.VoipReceives = new NorvaVex.CVoipReceive[obj.VoipReceives.Length];
            for (int n = 0; n < obj.VoipReceives.Length; n++)
            {
                res.VoipReceives[n] = obj.VoipReceives[n].ConvertDown();
            }

            // The last collection; as with the others, its length is taken from the V7 source.
            res.VoipTransmits = new NorvaVex.CVoipTransmit[obj.VoipTransmits.Length];
            for (int n = 0; n < obj.VoipTransmits.Length; n++)
            {
                res.VoipTransmits[n] = obj.VoipTransmits[n].ConvertDown();
            }

            // Returns a new NorvaVex object; the V7 input is left untouched.
            return res;
        }
    }
}
