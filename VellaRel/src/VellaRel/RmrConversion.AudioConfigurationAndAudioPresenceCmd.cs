namespace VellaRel
{
    using RmrProtocol_V10;
    using BradeTia;
    using RmrProtocol_V7;
    using NorvaVex;
    using SellaLin;
    using RmrProtocol_V4;
    using IxteLix;

    /// <summary>
    /// Utility methods for conversion of configurations and presence between protocol versions
    /// </summary>
    public static partial class RmrConversion
    {
        #region V8 to V7

        /// <summary>
        /// Builds a new V7 configuration and leaves the V8 source untouched. Each array is
        /// allocated to the source length and filled element by element through that element's own
        /// ConvertDown, so order and count are kept. A null array or a null element in the source
        /// throws NullReferenceException before anything is returned.
        /// </summary>
        public static RmrProtocol_V7.CAudioConfiguration ConvertDown(this BradeTia.CAudioConfiguration obj)
        {
            RmrProtocol_V7.CAudioConfiguration newObj = new RmrProtocol_V7.CAudioConfiguration();

            newObj.AECRefs = new RmrProtocol_V7.COutputRef[obj.AECRefs.Length];
            for (int jj = 0; jj < obj.AECRefs.Length; jj++)
            {
                newObj.AECRefs[jj] = obj.AECRefs[jj].ConvertDown();
            }
            newObj.AuxReceives = new RmrProtocol_V7.CAuxReceive[obj.AuxReceives.Length];
            for (int jj = 0; jj < obj.AuxReceives.Length; jj++)
            {
                newObj.AuxReceives[jj] = obj.AuxReceives[jj].ConvertDown();
            }
            newObj.AuxTransmits = new RmrProtocol_V7.CAuxTransmit[obj.AuxTransmits.Length];
            for (int jj = 0; jj < obj.AuxTransmits.Length; jj++)
            {
                newObj.AuxTransmits[jj] = obj.AuxTransmits[jj].ConvertDown();
            }
            newObj.BasicMicrophones = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int jj = 0; jj < obj.BasicMicrophones.Length; jj++)
            {
                newObj.BasicMicrophones[jj] = obj.BasicMicrophones[jj].ConvertDown();
            }
            newObj.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int jj = 0; jj < obj.BeamFormingMicrophones.Length; jj++)
            {
                newObj.BeamFormingMicrophones[jj] = obj.BeamFormingMicrophones[jj].ConvertDown();
            }
            newObj.ConvergeMatrixEvents = new RmrProtocol_V7.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int jj = 0; jj < obj.ConvergeMatrixEvents.Length; jj++)
            {
                newObj.ConvergeMatrixEvents[jj] = obj.ConvergeMatrixEvents[jj].ConvertDown();
            }
            newObj.Crosspoints = new RmrProtocol_V7.CCrosspoint[obj.Crosspoints.Length];
            for (int jj = 0; jj < obj.Crosspoints.Length; jj++)
            {
                newObj.Crosspoints[jj] = obj.Crosspoints[jj].ConvertDown();
            }
            newObj.DanteInput = new RmrProtocol_V7.CDanteInput[obj.DanteInput.Length];
            for (int jj = 0; jj < obj.DanteInput.Length; jj++)
            {
                newObj.DanteInput[jj] = obj.DanteInput[jj].ConvertDown();
            }
            newObj.DanteOutput = new RmrProtocol_V7.CDanteOutput[obj.DanteOutput.Length];
            for (int jj = 0; jj < obj.DanteOutput.Length; jj++)
            {
                newObj.DanteOutput[jj] = obj.DanteOutput[jj].ConvertDown();
            }
            newObj.DialogMicrophones = new RmrProtocol_V7.CDialogMicrophone[obj.DialogMicrophones.Length];
            for (int jj = 0; jj < obj.DialogMicrophones.Length; jj++)
            {
                newObj.DialogMicrophones[jj] = obj.DialogMicrophones[jj].ConvertDown();
            }
            newObj.EventActions = new RmrProtocol_V7.CEventAction[obj.EventActions.Length];
            for (int jj = 0; jj < obj.EventActions.Length; jj++)
            {
                newObj.EventActions[jj] = obj.EventActions[jj].ConvertDown();
            }
            newObj.Faders = new RmrProtocol_V7.CFader[obj.Faders.Length];
            for (int jj = 0; jj < obj.Faders.Length; jj++)
            {
                newObj.Faders[jj] = obj.Faders[jj].ConvertDown();
            }
            newObj.GatingGroupPropsObjs = new RmrProtocol_V7.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int jj = 0; jj < obj.GatingGroupPropsObjs.Length; jj++)
            {
                newObj.GatingGroupPropsObjs[jj] = obj.GatingGroupPropsObjs[jj].ConvertDown();
            }

            // ID and Name are assigned directly, so the V7 object shares these values with the
            // source.
            newObj.ID = obj.ID;
            newObj.Inputs = new RmrProtocol_V7.CInput[obj.Inputs.Length];
            for (int jj = 0; jj < obj.Inputs.Length; jj++)
            {
                newObj.Inputs[jj] = obj.Inputs[jj].ConvertDown();
            }

            // LocationID is one value converted on its own, so a null LocationID throws here.
            newObj.LocationID = obj.LocationID.ConvertDown();

            newObj.Microphones = new RmrProtocol_V7.CMicrophone[obj.Microphones.Length];
            for (int jj = 0; jj < obj.Microphones.Length; jj++)
            {
                newObj.Microphones[jj] = obj.Microphones[jj].ConvertDown();
            }

            newObj.Name = obj.Name;
            newObj.OutputGRs = new RmrProtocol_V7.COutputGR[obj.OutputGRs.Length];
            for (int jj = 0; jj < obj.OutputGRs.Length; jj++)
            {
                newObj.OutputGRs[jj] = obj.OutputGRs[jj].ConvertDown();
            }
            newObj.OutputRefCustomPropsArray = new RmrProtocol_V7.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (int jj = 0; jj < obj.OutputRefCustomPropsArray.Length; jj++)
            {
                newObj.OutputRefCustomPropsArray[jj] = obj.OutputRefCustomPropsArray[jj].ConvertDown();
            }
            newObj.OutputRefPropsArray = new RmrProtocol_V7.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (int jj = 0; jj < obj.OutputRefPropsArray.Length; jj++)
            {
                newObj.OutputRefPropsArray[jj] = obj.OutputRefPropsArray[jj].ConvertDown();
            }
            newObj.Outputs = new RmrProtocol_V7.COutput[obj.Outputs.Length];
            for (int jj = 0; jj < obj.Outputs.Length; jj++)
            {
                newObj.Outputs[jj] = obj.Outputs[jj].ConvertDown();
            }
            // The Skype arrays become V7 Voip receive and transmit elements. That is the element
            // type these V7 arrays take, so they hold the same element types as VoipReceives and
            // VoipTransmits.
            newObj.SkypeReceives = new RmrProtocol_V7.CVoipReceive[obj.SkypeReceives.Length];
            for (int jj = 0; jj < obj.SkypeReceives.Length; jj++)
            {
                newObj.SkypeReceives[jj] = obj.SkypeReceives[jj].ConvertDown();
            }
            newObj.SkypeTransmits = new RmrProtocol_V7.CVoipTransmit[obj.SkypeTransmits.Length];
            for (int jj = 0; jj < obj.SkypeTransmits.Length; jj++)
            {
                newObj.SkypeTransmits[jj] = obj.SkypeTransmits[jj].ConvertDown();
            }
            newObj.ProcBlocks = new RmrProtocol_V7.CProcBlock[obj.ProcBlocks.Length];
            for (int jj = 0; jj < obj.ProcBlocks.Length; jj++)
            {
                newObj.ProcBlocks[jj] = obj.ProcBlocks[jj].ConvertDown();
            }
            newObj.SpeakerOutput = new RmrProtocol_V7.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (int jj = 0; jj < obj.SpeakerOutput.Length; jj++)
            {
                newObj.SpeakerOutput[jj] = obj.SpeakerOutput[jj].ConvertDown();
            }
            newObj.StandardMicrophone = new RmrProtocol_V7.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int jj = 0; jj < obj.StandardMicrophone.Length; jj++)
            {
                newObj.StandardMicrophone[jj] = obj.StandardMicrophone[jj].ConvertDown();
            }
            newObj.TelcoReceives = new RmrProtocol_V7.CTelcoReceive[obj.TelcoReceives.Length];
            for (int jj = 0; jj < obj.TelcoReceives.Length; jj++)
            {
                newObj.TelcoReceives[jj] = obj.TelcoReceives[jj].ConvertDown();
            }
            newObj.TelcoTransmits = new RmrProtocol_V7.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int jj = 0; jj < obj.TelcoTransmits.Length; jj++)
            {
                newObj.TelcoTransmits[jj] = obj.TelcoTransmits[jj].ConvertDown();
            }
            newObj.UsbReceiveExps = new RmrProtocol_V7.CUsbReceiveExp[obj.UsbReceiveExps.Length];
            for (int jj = 0; jj < obj.UsbReceiveExps.Length; jj++)
            {
                newObj.UsbReceiveExps[jj] = obj.UsbReceiveExps[jj].ConvertDown();
            }
            newObj.UsbReceives = new RmrProtocol_V7.CUsbReceive[obj.UsbReceives.Length];
            for (int jj = 0; jj < obj.UsbReceives.Length; jj++)
            {
                newObj.UsbReceives[jj] = obj.UsbReceives[jj].ConvertDown();
            }
            newObj.UsbTransmitExps = new RmrProtocol_V7.CUsbTransmitExp[obj.UsbTransmitExps.Length];
            for (int jj = 0; jj < obj.UsbTransmitExps.Length; jj++)
            {
                newObj.UsbTransmitExps[jj] = obj.UsbTransmitExps[jj].ConvertDown();
            }
            newObj.UsbTransmits = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmits.Length];
            for (int jj = 0; jj < obj.UsbTransmits.Length; jj++)
            {
                newObj.UsbTransmits[jj] = obj.UsbTransmits[jj].ConvertDown();
            }
            newObj.VoipReceives = new RmrProtocol_V7.CVoipReceive[obj.VoipReceives.Length];
            for (int jj = 0; jj < obj.VoipReceives.Length; jj++)
            {
                newObj.VoipReceives[jj] = obj.VoipReceives[jj].ConvertDown();
            }
            newObj.VoipTransmits = new RmrProtocol_V7.CVoipTransmit[obj.VoipTransmits.Length];
            for (int jj = 0; jj < obj.VoipTransmits.Length; jj++)
            {
                newObj.VoipTransmits[jj] = obj.VoipTransmits[jj].ConvertDown();
            }

            // Every array of the result has the same length as its source. An empty source array
            // gives an empty, non-null array.
            return newObj;
        }

        #endregion


        /// <summary>
        /// Steps a V9 configuration up to V10 by writing it to XML and reading that back, not by
        /// copying each part. Any member that the V9 ToXml and the V10 FromXml both handle under
        /// the same element carries over.
        /// </summary>
        public static RmrProtocol_V10.CAudioConfiguration ConvertUp(this WelsaTro.CAudioConfiguration obj)
        {
            RmrProtocol_V10.CAudioConfiguration output = new RmrProtocol_V10.CAudioConfiguration();
            // The wrapper element only holds what ToXml writes. Its name is not what FromXml
            // reads.
            System.Xml.Linq.XElement mainXmlElement = new System.Xml.Linq.XElement("CAudioConfiguration");
            ((WelsaTro.CConfig)obj).ToXml(ref mainXmlElement, string.Empty, 0);
            ((RmrProtocol_V10.CConfig)output).FromXml(mainXmlElement.FirstNode as System.Xml.Linq.XElement, string.Empty, false, true);
            return output;
        }


        #region V9 to V8

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Steps a V10 configuration down to V9 by the same XML round trip as the V9 to V10 step.
        /// Only the source and target types are swapped.
        /// </summary>
        public static WelsaTro.CAudioConfiguration ConvertDown(this RmrProtocol_V10.CAudioConfiguration obj)
        {
            WelsaTro.CAudioConfiguration output = new WelsaTro.CAudioConfiguration();
            System.Xml.Linq.XElement mainXmlElement = new System.Xml.Linq.XElement("CAudioConfiguration");
            ((RmrProtocol_V10.CConfig)obj).ToXml(ref mainXmlElement, string.Empty, 0);
            ((WelsaTro.CConfig)output).FromXml(mainXmlElement.FirstNode as System.Xml.Linq.XElement, string.Empty, false, true);
            return output;
        }
        #endif

        /// <summary>
        /// Converts in place: the same instance is changed and returned, so a caller holding the
        /// original sees it altered. The arrays are kept and only their elements are replaced, so
        /// every length stays as it was.
        /// </summary>
        public static WelsaTro.CAudioConfiguration ConvertDown(this WelsaTro.CAudioConfiguration newObj)
        {
            // LocationID is converted first and separately because it is a single value, not an
            // array.
            newObj.LocationID = newObj.LocationID.ConvertDown();

            for (int jj = 0; jj < newObj.AECRefs.Length; jj++)
            {
                newObj.AECRefs[jj] = newObj.AECRefs[jj].ConvertDown();
            }

            for (int jj = 0; jj < newObj.BasicMicrophones.Length; jj++)
            {
                newObj.BasicMicrophones[jj] = newObj.BasicMicrophones[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.BeamFormingMicrophones.Length; jj++)
            {
                newObj.BeamFormingMicrophones[jj] = newObj.BeamFormingMicrophones[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.ConvergeMatrixEvents.Length; jj++)
            {
                newObj.ConvergeMatrixEvents[jj] = newObj.ConvergeMatrixEvents[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.Crosspoints.Length; jj++)
            {
                newObj.Crosspoints[jj] = newObj.Crosspoints[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.DanteInput.Length; jj++)
            {
                newObj.DanteInput[jj] = newObj.DanteInput[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.DanteOutput.Length; jj++)
            {
                newObj.DanteOutput[jj] = newObj.DanteOutput[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.DialogMicrophones.Length; jj++)
            {
                newObj.DialogMicrophones[jj] = newObj.DialogMicrophones[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.EventActions.Length; jj++)
            {
                newObj.EventActions[jj] = newObj.EventActions[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.Faders.Length; jj++)
            {
                newObj.Faders[jj] = newObj.Faders[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.GatingGroupPropsObjs.Length; jj++)
            {
                newObj.GatingGroupPropsObjs[jj] = newObj.GatingGroupPropsObjs[jj].ConvertDown();
            }

            for (int jj = 0; jj < newObj.Inputs.Length; jj++)
            {
                newObj.Inputs[jj] = newObj.Inputs[jj].ConvertDown();
            }

            for (int jj = 0; jj < newObj.Microphones.Length; jj++)
            {
                newObj.Microphones[jj] = newObj.Microphones[jj].ConvertDown();
            }

            for (int jj = 0; jj < newObj.OutputGRs.Length; jj++)
            {
                newObj.OutputGRs[jj] = newObj.OutputGRs[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.OutputRefCustomPropsArray.Length; jj++)
            {
                newObj.OutputRefCustomPropsArray[jj] = newObj.OutputRefCustomPropsArray[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.OutputRefPropsArray.Length; jj++)
            {
                newObj.OutputRefPropsArray[jj] = newObj.OutputRefPropsArray[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.Outputs.Length; jj++)
            {
                newObj.Outputs[jj] = newObj.Outputs[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.SkypeReceives.Length; jj++)
            {
                newObj.SkypeReceives[jj] = newObj.SkypeReceives[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.SkypeTransmits.Length; jj++)
            {
                newObj.SkypeTransmits[jj] = newObj.SkypeTransmits[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.ProcBlocks.Length; jj++)
            {
                newObj.ProcBlocks[jj] = newObj.ProcBlocks[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.SpeakerOutput.Length; jj++)
            {
                newObj.SpeakerOutput[jj] = newObj.SpeakerOutput[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.StandardMicrophone.Length; jj++)
            {
                newObj.StandardMicrophone[jj] = newObj.StandardMicrophone[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.TelcoReceives.Length; jj++)
            {
                newObj.TelcoReceives[jj] = newObj.TelcoReceives[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.TelcoTransmits.Length; jj++)
            {
                newObj.TelcoTransmits[jj] = newObj.TelcoTransmits[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.UsbReceiveExps.Length; jj++)
            {
                newObj.UsbReceiveExps[jj] = newObj.UsbReceiveExps[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.UsbReceives.Length; jj++)
            {
                newObj.UsbReceives[jj] = newObj.UsbReceives[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.UsbTransmitExps.Length; jj++)
            {
                newObj.UsbTransmitExps[jj] = newObj.UsbTransmitExps[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.UsbTransmits.Length; jj++)
            {
                newObj.UsbTransmits[jj] = newObj.UsbTransmits[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.VoipReceives.Length; jj++)
            {
                newObj.VoipReceives[jj] = newObj.VoipReceives[jj].ConvertDown();
            }
            for (int jj = 0; jj < newObj.VoipTransmits.Length; jj++)
            {
                newObj.VoipTransmits[jj] = newObj.VoipTransmits[jj].ConvertDown();
            }

            return newObj;
        }

        #endregion

        #region V7 to V6

        /// <summary>
        /// Counts the event actions whose Cmd is not the empty string. Entries with an empty Cmd
        /// are left out of the count. For example, Cmds "", "A", "" give 1.
        /// </summary>
        private static int ValidActionCount(SellaLin.CEventAction[] eventActions)
        {
            // An empty array gives 0.
            int count = 0;
            for (int ii = 0; ii < eventActions.Length; ii++)
                if (eventActions[ii].Cmd != string.Empty)
                    count++;
            return count;
        }


        #endregion

        #region V6 to V5

        /// <summary>
        /// Same count as for V5 actions, taken over V6 event actions: only a Cmd equal to the empty
        /// string is left out.
        /// </summary>
        private static int ValidActionCount(NorvaVex.CEventAction[] eventActions)
        {
            int count = 0;
            for (int ii = 0; ii < eventActions.Length; ii++)
                if (eventActions[ii].Cmd != string.Empty)
                    count++;
            return count;
        }

        #endregion


        #region V5 to V4
        /// <summary>
        /// Same count taken over V7 event actions. With Cmds "X", "", "Y" it returns 2.
        /// </summary>
        private static int ValidActionCount(this RmrProtocol_V7.CEventAction[] eventActions)
        {
            int count = 0;
            for (int ii = 0; ii < eventActions.Length; ii++)
                if (eventActions[ii].Cmd != string.Empty)
                    count++;
            return count;
        }

        #endregion

        #region Presence V3 to V4
        /// <summary>
        /// Steps a V3 presence command up to V4. Each presence entry is converted by its own
        /// ConvertUp, and Enable, Message and SuccessStatus are copied as they are.
        /// </summary>
        public static RmrProtocol_V4.CAudioPresenceCmd ConvertUp(this IxteLix.CAudioPresenceCmd obj)
        {
            RmrProtocol_V4.CAudioPresenceCmd newObj = new RmrProtocol_V4.CAudioPresenceCmd();

            newObj.AudioPresence = new RmrProtocol_V4.CAudioPresence[obj.AudioPresence.Length];
            // The loop bound is the new array's length. It was just set to the source length, so
            // the two match and every source entry is visited.
            for (int jj = 0; jj < newObj.AudioPresence.Length; jj++)
            {
                newObj.AudioPresence[jj] = obj.AudioPresence[jj].ConvertUp();
            }

            newObj.Enable = obj.Enable;
            newObj.Message = obj.Message;
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        #endregion

        #region Presence V4 to V3
        /// <summary>
        /// Steps a V4 presence command down to V3. The entry count and order are kept, and the
        /// three scalar fields are copied directly.
        /// </summary>
        public static IxteLix.CAudioPresenceCmd ConvertDown(this RmrProtocol_V4.CAudioPresenceCmd obj)
        {
            IxteLix.CAudioPresenceCmd newObj = new IxteLix.CAudioPresenceCmd();

            // A null AudioPresence array on the source throws NullReferenceException here. An
            // empty one gives an empty V3 array.
            newObj.AudioPresence = new IxteLix.CAudioPresence[obj.AudioPresence.Length];
            for (int jj = 0; jj < obj.AudioPresence.Length; jj++)
            {
                newObj.AudioPresence[jj] = obj.AudioPresence[jj].ConvertDown();
            }

            newObj.Enable = obj.Enable;
            newObj.Message = obj.Message;
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        #endregion

        #region Presence V4 to V5
        /// <summary>
        /// Steps a V4 presence command up to V5 in the same way as the V3 to V4 step: each entry is
        /// converted and the scalar fields are copied.
        /// </summary>
        public static SellaLin.CAudioPresenceCmd ConvertUp(this RmrProtocol_V4.CAudioPresenceCmd obj)
        {
            SellaLin.CAudioPresenceCmd newObj = new SellaLin.CAudioPresenceCmd();

            newObj.AudioPresence = new SellaLin.CAudioPresence[obj.AudioPresence.Length];
            // Bounded by the new array, which has the source length, so no entry is skipped.
            for (int jj = 0; jj < newObj.AudioPresence.Length; jj++)
            {
                newObj.AudioPresence[jj] = obj.AudioPresence[jj].ConvertUp();
            }

            newObj.Enable = obj.Enable;
            newObj.Message = obj.Message;
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        #endregion

        #region Presence V5 to V4

        /// <summary>
        /// Steps a V5 presence command down to V4. The result is a new object and the source is not
        /// modified.
        /// </summary>
        public static RmrProtocol_V4.CAudioPresenceCmd ConvertDown(this SellaLin.CAudioPresenceCmd obj)
        {
            RmrProtocol_V4.CAudioPresenceCmd newObj = new RmrProtocol_V4.CAudioPresenceCmd();

            newObj.AudioPresence = new RmrProtocol_V4.CAudioPresence[obj.AudioPresence.Length];
            for (int jj = 0; jj < obj.AudioPresence.Length; jj++)
            {
                newObj.AudioPresence[jj] = obj.AudioPresence[jj].ConvertDown();
            }

            newObj.Enable = obj.Enable;
            newObj.Message = obj.Message;
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }
        #endregion

        #region Presence V5 to V6

        /// <summary>
        /// Steps a V5 presence command up to V6. Entries are converted one by one in their original
        /// order.
        /// </summary>
        public static NorvaVex.CAudioPresenceCmd ConvertUp(this SellaLin.CAudioPresenceCmd obj)
        {
            NorvaVex.CAudioPresenceCmd newObj = new NorvaVex.CAudioPresenceCmd();

            newObj.AudioPresence = new NorvaVex.CAudioPresence[obj.AudioPresence.Length];
            // The new array has the source length, so bounding by it covers every source entry.
            for (int jj = 0; jj < newObj.AudioPresence.Length; jj++)
            {
                newObj.AudioPresence[jj] = obj.AudioPresence[jj].ConvertUp();
            }

            // Enable, Message and SuccessStatus are copied unchanged. Only the presence entries
            // differ between these versions in this method.
            newObj.Enable = obj.Enable;
            newObj.Message = obj.Message;
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        #endregion
    }
}
