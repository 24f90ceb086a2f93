namespace VellaRel
{
    public static partial class RmrConversion
    {



        #region V7 V6 converter methods
        /// <summary>
        /// This steps one version down, from V7 to V6. Every array must be non-null, because each
        /// one's Length is read before anything is copied, and a null array throws
        /// NullReferenceException. An empty array gives an empty array of the same length, and
        /// items keep their index.
        /// </summary>
        public static NorvaVex.CConfig ConvertDown(this RmrProtocol_V7.CConfig obj)
        {
            // V7 arrays that are never assigned here are not carried to V6: AuxReceives,
            // AuxTransmits, DialogMicrophones, SkypeReceives, SkypeTransmits, UsbReceiveExps and
            // UsbTransmitExps. Their contents are absent from the result.
            NorvaVex.CConfig retObj = new NorvaVex.CConfig();
            retObj.AECRefs = new NorvaVex.COutputRef[obj.AECRefs.Length];
            for (int i = 0; i < obj.AECRefs.Length; i++)
            {
                // Each element goes through the ConvertDown overload chosen at compile time by its
                // V7 type. A new array member therefore needs its own overload for that element
                // type, or the build fails.
                retObj.AECRefs[i] = ConvertDown(obj.AECRefs[i]);
            }

            retObj.BasicMicrophones = new NorvaVex.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                retObj.BasicMicrophones[i] = ConvertDown(obj.BasicMicrophones[i]);
            }

            retObj.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                retObj.BeamFormingMicrophones[i] = ConvertDown(obj.BeamFormingMicrophones[i]);
            }

            retObj.ConvergeMatrixEvents = new NorvaVex.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                retObj.ConvergeMatrixEvents[i] = ConvertDown(obj.ConvergeMatrixEvents[i]);
            }

            retObj.Crosspoints = new NorvaVex.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                retObj.Crosspoints[i] = ConvertDown(obj.Crosspoints[i]);
            }

            retObj.DanteInput = new NorvaVex.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                retObj.DanteInput[i] = ConvertDown(obj.DanteInput[i]);
            }

            retObj.DanteOutput = new NorvaVex.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                retObj.DanteOutput[i] = ConvertDown(obj.DanteOutput[i]);
            }

            retObj.EventActions = new NorvaVex.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                retObj.EventActions[i] = ConvertDown(obj.EventActions[i]);
            }

            retObj.Faders = new NorvaVex.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                retObj.Faders[i] = ConvertDown(obj.Faders[i]);
            }

            retObj.GatingGroupPropsObjs = new NorvaVex.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                retObj.GatingGroupPropsObjs[i] = ConvertDown(obj.GatingGroupPropsObjs[i]);
            }

            // ID and Name are assigned directly rather than converted, so the result holds the
            // same values as the source. LocationID goes through its own overload instead.
            retObj.ID = obj.ID;
            retObj.Inputs = new NorvaVex.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                retObj.Inputs[i] = ConvertDown(obj.Inputs[i]);
            }

            retObj.LocationID = ConvertDown(obj.LocationID);
            retObj.Microphones = new NorvaVex.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                retObj.Microphones[i] = ConvertDown(obj.Microphones[i]);
            }

            retObj.Name = obj.Name;
            retObj.OutputGRs = new NorvaVex.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                retObj.OutputGRs[i] = ConvertDown(obj.OutputGRs[i]);
            }

            retObj.OutputRefCustomPropsArray = new NorvaVex.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                retObj.OutputRefCustomPropsArray[i] = ConvertDown(obj.OutputRefCustomPropsArray[i]);
            }

            retObj.OutputRefPropsArray = new NorvaVex.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                retObj.OutputRefPropsArray[i] = ConvertDown(obj.OutputRefPropsArray[i]);
            }

            retObj.Outputs = new NorvaVex.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                retObj.Outputs[i] = ConvertDown(obj.Outputs[i]);
            }

            retObj.ProcBlocks = new NorvaVex.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                retObj.ProcBlocks[i] = ConvertDown(obj.ProcBlocks[i]);
            }

            retObj.SpeakerOutput = new NorvaVex.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                retObj.SpeakerOutput[i] = ConvertDown(obj.SpeakerOutput[i]);
            }

            retObj.StandardMicrophone = new NorvaVex.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                retObj.StandardMicrophone[i] = ConvertDown(obj.StandardMicrophone[i]);
            }

            retObj.TelcoReceives = new NorvaVex.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                retObj.TelcoReceives[i] = ConvertDown(obj.TelcoReceives[i]);
            }

            retObj.TelcoTransmits = new NorvaVex.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                retObj.TelcoTransmits[i] = ConvertDown(obj.TelcoTransmits[i]);
            }

            retObj.UsbReceives = new NorvaVex.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < obj.UsbReceives.Length; i++)
            {
                retObj.UsbReceives[i] = ConvertDown(obj.UsbReceives[i]);
            }

            retObj.UsbTransmits = new NorvaVex.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                retObj.UsbTransmits[i] = ConvertDown(obj.UsbTransmits[i]);
            }

            retObj.VoipReceives = new NorvaVex.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < obj.VoipReceives.Length; i++)
            {
                retObj.VoipReceives[i] = ConvertDown(obj.VoipReceives[i]);
            }

            retObj.VoipTransmits = new NorvaVex.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                retObj.VoipTransmits[i] = ConvertDown(obj.VoipTransmits[i]);
            }

            return retObj;

        }
        #endregion

        #region V7 V8 converter methods
        /// <summary>
        /// This steps one version up, from V7 to V8. Every source array must be non-null, because
        /// Length is read on each one. Every V8 array is set, so lengths and item order match the
        /// source one for one.
        /// </summary>
        public static BradeTia.CConfig ConvertUp(this RmrProtocol_V7.CConfig obj)
        {

            BradeTia.CConfig retObj = new BradeTia.CConfig();
            retObj.AECRefs = new BradeTia.COutputRef[obj.AECRefs.Length];
            for (int i = 0; i < obj.AECRefs.Length; i++)
            {
                retObj.AECRefs[i] = ConvertUp(obj.AECRefs[i]);
            }
            retObj.AuxReceives = new BradeTia.CAuxReceive[obj.AuxReceives.Length];
            for (int i = 0; i < obj.AuxReceives.Length; i++)
            {
                retObj.AuxReceives[i] = ConvertUp(obj.AuxReceives[i]);
            }

            retObj.AuxTransmits = new BradeTia.CAuxTransmit[obj.AuxTransmits.Length];
            for (int i = 0; i < obj.AuxTransmits.Length; i++)
            {
                retObj.AuxTransmits[i] = ConvertUp(obj.AuxTransmits[i]);
            }

            retObj.BasicMicrophones = new BradeTia.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                retObj.BasicMicrophones[i] = ConvertUp(obj.BasicMicrophones[i]);
            }

            retObj.BeamFormingMicrophones = new BradeTia.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                retObj.BeamFormingMicrophones[i] = ConvertUp(obj.BeamFormingMicrophones[i]);
            }

            retObj.ConvergeMatrixEvents = new BradeTia.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                retObj.ConvergeMatrixEvents[i] = ConvertUp(obj.ConvergeMatrixEvents[i]);
            }

            retObj.Crosspoints = new BradeTia.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                retObj.Crosspoints[i] = ConvertUp(obj.Crosspoints[i]);
            }

            retObj.DanteInput = new BradeTia.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                retObj.DanteInput[i] = ConvertUp(obj.DanteInput[i]);
            }

            retObj.DanteOutput = new BradeTia.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                retObj.DanteOutput[i] = ConvertUp(obj.DanteOutput[i]);
            }

            retObj.DialogMicrophones = new BradeTia.CDialogMicrophone[obj.DialogMicrophones.Length];
            for (int i = 0; i < obj.DialogMicrophones.Length; i++)
            {
                retObj.DialogMicrophones[i] = ConvertUp(obj.DialogMicrophones[i]);
            }

            retObj.EventActions = new BradeTia.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                retObj.EventActions[i] = ConvertUp(obj.EventActions[i]);
            }

            retObj.Faders = new BradeTia.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                retObj.Faders[i] = ConvertUp(obj.Faders[i]);
            }

            retObj.GatingGroupPropsObjs = new BradeTia.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                retObj.GatingGroupPropsObjs[i] = ConvertUp(obj.GatingGroupPropsObjs[i]);
            }

            retObj.ID = obj.ID;
            retObj.Inputs = new BradeTia.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                retObj.Inputs[i] = ConvertUp(obj.Inputs[i]);
            }

            retObj.LocationID = ConvertUp(obj.LocationID);
            retObj.Microphones = new BradeTia.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                retObj.Microphones[i] = ConvertUp(obj.Microphones[i]);
            }

            retObj.Name = obj.Name;
            retObj.OutputGRs = new BradeTia.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                retObj.OutputGRs[i] = ConvertUp(obj.OutputGRs[i]);
            }

            retObj.OutputRefCustomPropsArray = new BradeTia.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                retObj.OutputRefCustomPropsArray[i] = ConvertUp(obj.OutputRefCustomPropsArray[i]);
            }

            retObj.OutputRefPropsArray = new BradeTia.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                retObj.OutputRefPropsArray[i] = ConvertUp(obj.OutputRefPropsArray[i]);
            }

            retObj.Outputs = new BradeTia.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                retObj.Outputs[i] = ConvertUp(obj.Outputs[i]);
            }

            retObj.ProcBlocks = new BradeTia.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                retObj.ProcBlocks[i] = ConvertUp(obj.ProcBlocks[i]);
            }

            // SkypeReceives and SkypeTransmits use the same V8 element types as VoipReceives and
            // VoipTransmits, so they convert through the same per-item overloads.
            retObj.SkypeReceives = new BradeTia.CVoipReceive[obj.SkypeReceives.Length];
            for (int i = 0; i < obj.SkypeReceives.Length; i++)
            {
                retObj.SkypeReceives[i] = ConvertUp(obj.SkypeReceives[i]);
            }

            retObj.SkypeTransmits = new BradeTia.CVoipTransmit[obj.SkypeTransmits.Length];
            for (int i = 0; i < obj.SkypeTransmits.Length; i++)
            {
                retObj.SkypeTransmits[i] = ConvertUp(obj.SkypeTransmits[i]);
            }

            retObj.SpeakerOutput = new BradeTia.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                retObj.SpeakerOutput[i] = ConvertUp(obj.SpeakerOutput[i]);
            }

            retObj.StandardMicrophone = new BradeTia.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                retObj.StandardMicrophone[i] = ConvertUp(obj.StandardMicrophone[i]);
            }

            retObj.TelcoReceives = new BradeTia.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                retObj.TelcoReceives[i] = ConvertUp(obj.TelcoReceives[i]);
            }

            retObj.TelcoTransmits = new BradeTia.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                retObj.TelcoTransmits[i] = ConvertUp(obj.TelcoTransmits[i]);
            }

            retObj.UsbReceiveExps = new BradeTia.CUsbReceiveExp[obj.UsbReceiveExps.Length];
            for (int i = 0; i < obj.UsbReceiveExps.Length; i++)
            {
                retObj.UsbReceiveExps[i] = ConvertUp(obj.UsbReceiveExps[i]);
            }

            retObj.UsbReceives = new BradeTia.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < obj.UsbReceives.Length; i++)
            {
                retObj.UsbReceives[i] = ConvertUp(obj.UsbReceives[i]);
            }

            retObj.UsbTransmitExps = new BradeTia.CUsbTransmitExp[obj.UsbTransmitExps.Length];
            for (int i = 0; i < obj.UsbTransmitExps.Length; i++)
            {
                retObj.UsbTransmitExps[i] = ConvertUp(obj.UsbTransmitExps[i]);
            }

            retObj.UsbTransmits = new BradeTia.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                retObj.UsbTransmits[i] = ConvertUp(obj.UsbTransmits[i]);
            }

            retObj.VoipReceives = new BradeTia.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < obj.VoipReceives.Length; i++)
            {
                retObj.VoipReceives[i] = ConvertUp(obj.VoipReceives[i]);
            }

            retObj.VoipTransmits = new BradeTia.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                retObj.VoipTransmits[i] = ConvertUp(obj.VoipTransmits[i]);
            }

            return retObj;


        }

        /// <summary>
        /// This steps one version down, from V8 to V7, and assigns the same set of arrays as
        /// ConvertUp for V7 to V8. An up and down pass therefore keeps every array length, and what
        /// survives per item depends on the item overloads.
        /// </summary>
        public static RmrProtocol_V7.CConfig ConvertDown(this BradeTia.CConfig obj)
        {
            RmrProtocol_V7.CConfig retObj = new RmrProtocol_V7.CConfig();
            // A null source array throws on Length before anything is copied. The result is then
            // never returned, and nothing partial reaches the caller.
            retObj.AECRefs = new RmrProtocol_V7.COutputRef[obj.AECRefs.Length];
            for (int i = 0; i < obj.AECRefs.Length; i++)
            {
                retObj.AECRefs[i] = ConvertDown(obj.AECRefs[i]);
            }
            retObj.AuxReceives = new RmrProtocol_V7.CAuxReceive[obj.AuxReceives.Length];
            for (int i = 0; i < obj.AuxReceives.Length; i++)
            {
                retObj.AuxReceives[i] = ConvertDown(obj.AuxReceives[i]);
            }

            retObj.AuxTransmits = new RmrProtocol_V7.CAuxTransmit[obj.AuxTransmits.Length];
            for (int i = 0; i < obj.AuxTransmits.Length; i++)
            {
                retObj.AuxTransmits[i] = ConvertDown(obj.AuxTransmits[i]);
            }

            retObj.BasicMicrophones = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                retObj.BasicMicrophones[i] = ConvertDown(obj.BasicMicrophones[i]);
            }

            retObj.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                retObj.BeamFormingMicrophones[i] = ConvertDown(obj.BeamFormingMicrophones[i]);
            }

            retObj.ConvergeMatrixEvents = new RmrProtocol_V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                retObj.ConvergeMatrixEvents[i] = ConvertDown(obj.ConvergeMatrixEvents[i]);
            }

            retObj.Crosspoints = new RmrProtocol_V7.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                retObj.Crosspoints[i] = ConvertDown(obj.Crosspoints[i]);
            }

            retObj.DanteInput = new RmrProtocol_V7.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                retObj.DanteInput[i] = ConvertDown(obj.DanteInput[i]);
            }

            retObj.DanteOutput = new RmrProtocol_V7.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                retObj.DanteOutput[i] = ConvertDown(obj.DanteOutput[i]);
            }

            retObj.DialogMicrophones = new RmrProtocol_V7.CDialogMicrophone[obj.DialogMicrophones.Length];
            for (int i = 0; i < obj.DialogMicrophones.Length; i++)
            {
                retObj.DialogMicrophones[i] = ConvertDown(obj.DialogMicrophones[i]);
            }

            retObj.EventActions = new RmrProtocol_V7.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                retObj.EventActions[i] = ConvertDown(obj.EventActions[i]);
            }

            retObj.Faders = new RmrProtocol_V7.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                retObj.Faders[i] = ConvertDown(obj.Faders[i]);
            }

            retObj.GatingGroupPropsObjs = new RmrProtocol_V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                retObj.GatingGroupPropsObjs[i] = ConvertDown(obj.GatingGroupPropsObjs[i]);
            }

            retObj.ID = obj.ID;
            retObj.Inputs = new RmrProtocol_V7.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                retObj.Inputs[i] = ConvertDown(obj.Inputs[i]);
            }

            retObj.LocationID = ConvertDown(obj.LocationID);
            retObj.Microphones = new RmrProtocol_V7.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                retObj.Microphones[i] = ConvertDown(obj.Microphones[i]);
            }

            retObj.Name = obj.Name;
            retObj.OutputGRs = new RmrProtocol_V7.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                retObj.OutputGRs[i] = ConvertDown(obj.OutputGRs[i]);
            }

            retObj.OutputRefCustomPropsArray = new RmrProtocol_V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                retObj.OutputRefCustomPropsArray[i] = ConvertDown(obj.OutputRefCustomPropsArray[i]);
            }

            retObj.OutputRefPropsArray = new RmrProtocol_V7.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                retObj.OutputRefPropsArray[i] = ConvertDown(obj.OutputRefPropsArray[i]);
            }

            retObj.Outputs = new RmrProtocol_V7.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                retObj.Outputs[i] = ConvertDown(obj.Outputs[i]);
            }

            retObj.ProcBlocks = new RmrProtocol_V7.CProcBlock[obj.ProcBlocks.Length];
            for (int i = 0; i < obj.ProcBlocks.Length; i++)
            {
                retObj.ProcBlocks[i] = ConvertDown(obj.ProcBlocks[i]);
            }

            retObj.SkypeReceives = new RmrProtocol_V7.CVoipReceive[obj.SkypeReceives.Length];
            for (int i = 0; i < obj.SkypeReceives.Length; i++)
            {
                retObj.SkypeReceives[i] = ConvertDown(obj.SkypeReceives[i]);
            }

            retObj.SkypeTransmits = new RmrProtocol_V7.CVoipTransmit[obj.SkypeTransmits.Length];
            for (int i = 0; i < obj.SkypeTransmits.Length; i++)
            {
                retObj.SkypeTransmits[i] = ConvertDown(obj.SkypeTransmits[i]);
            }

            retObj.SpeakerOutput = new RmrProtocol_V7.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                retObj.SpeakerOutput[i] = ConvertDown(obj.SpeakerOutput[i]);
            }

            retObj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                retObj.StandardMicrophone[i] = ConvertDown(obj.StandardMicrophone[i]);
            }

            retObj.TelcoReceives = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                retObj.TelcoReceives[i] = ConvertDown(obj.TelcoReceives[i]);
            }

            retObj.TelcoTransmits = new RmrProtocol_V7.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                retObj.TelcoTransmits[i] = ConvertDown(obj.TelcoTransmits[i]);
            }

            retObj.UsbReceiveExps = new RmrProtocol_V7.CUsbReceiveExp[obj.UsbReceiveExps.Length];
            for (int i = 0; i < obj.UsbReceiveExps.Length; i++)
            {
                retObj.UsbReceiveExps[i] = ConvertDown(obj.UsbReceiveExps[i]);
            }

            retObj.UsbReceives = new RmrProtocol_V7.CUsbReceive[obj.UsbReceives.Length];
            for (int i = 0; i < obj.UsbReceives.Length; i++)
            {
                retObj.UsbReceives[i] = ConvertDown(obj.UsbReceives[i]);
            }

            retObj.UsbTransmitExps = new RmrProtocol_V7.CUsbTransmitExp[obj.UsbTransmitExps.Length];
            for (int i = 0; i < obj.UsbTransmitExps.Length; i++)
            {
                retObj.UsbTransmitExps[i] = ConvertDown(obj.UsbTransmitExps[i]);
            }

            retObj.UsbTransmits = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmits.Length];
            for (int i = 0; i < obj.UsbTransmits.Length; i++)
            {
                retObj.UsbTransmits[i] = ConvertDown(obj.UsbTransmits[i]);
            }

            retObj.VoipReceives = new RmrProtocol_V7.CVoipReceive[obj.VoipReceives.Length];
            for (int i = 0; i < obj.VoipReceives.Length; i++)
            {
                retObj.VoipReceives[i] = ConvertDown(obj.VoipReceives[i]);
            }

            retObj.VoipTransmits = new RmrProtocol_V7.CVoipTransmit[obj.VoipTransmits.Length];
            for (int i = 0; i < obj.VoipTransmits.Length; i++)
            {
                retObj.VoipTransmits[i] = ConvertDown(obj.VoipTransmits[i]);
            }
            return retObj;
        }
        #endregion

        /// <summary>
        /// The two newest versions are not copied field by field. The whole object goes through
        /// XML, so any field that ToXml does not write, or that FromXml does not read, is lost in
        /// the step.
        /// </summary>
        public static RmrProtocol_V10.CConfig ConvertUp(this WelsaTro.CConfig obj)
        {
            RmrProtocol_V10.CConfig retObj = new RmrProtocol_V10.CConfig();
           
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CConfig");
            // The object writes itself beneath a fresh "CConfig" wrapper. The wrapper only holds
            // the output, and its own name is never read back, so the V9 and V10 layouts must
            // agree in their XML form for this round trip to carry the data.
            obj.ToXml(ref element, "", 0u);

            // Only the first child of the wrapper is read back, so the data must sit in the first
            // node that ToXml appends. If that node is not an element, the "as" cast yields null
            // and null is what FromXml receives.
            retObj.FromXml(element.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return retObj;
          
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CConfig ConvertDown(this RmrProtocol_V10.CConfig obj)
        {
            WelsaTro.CConfig retObj = new WelsaTro.CConfig();
            
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CConfig");
            obj.ToXml(ref element, "", 0u);

            // This mirrors ConvertUp for V9 to V10 with the roles swapped. V10 writes the XML and
            // V9 reads the first child element, so both directions rely on the same XML shape.
            retObj.FromXml(element.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return retObj;
            
        }
        #endif

        

    }
}
