/*
 * Turns a WAIT command packet into a CMacroDelay command object and looks up a microphone's model
 * ID by its channel name. The WAIT path parses the packet payload into a CWAITCmd, copies it
 * across with CopyEPACmdToRoomRCmd, then records the packet status. The model ID lookup walks the
 * Kernel room hierarchy and stops at the first channel-name match. A debug helper formats a
 * location ID's nodes and passes them to E2RCommon at Info level.
 */
using System;
using Slf;
using RmrProtocol_V10;
using DaldaVan;


namespace RenroNor
{
    public partial class CommandConverter
    {
		// Building Logical Messages
		private bool GetSPacketForWAITCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			// Both out values are set before the try block, so the catch path returns with irobj
			// null and commandNotSupported false.
			commandNotSupported = false;
			irobj = null;
			bool commandfound;
			try
			{
				CWAITCmd cmd = new CWAITCmd();
				cmd.SetEPACommandPayload(packet.PayloadData);

				CMacroDelay macroDelay = new CMacroDelay();
				// CopyEPACmdToRoomRCmd fills macroDelay, sets commandNotSupported and returns
				// whether the command was found.
				commandfound = CopyEPACmdToRoomRCmd(cmd, ref macroDelay, out commandNotSupported);
				// Only a status of exactly 1 counts as success; 0 or 2 both give false. This runs
				// even when the command was not found.
				macroDelay.SuccessStatus = (packet.Status == 1);

				if (commandfound)
				{
					// When the command is not found, irobj stays null and the method returns
					// false.
					irobj = macroDelay;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForWAITCmd", ex.Message, LogLevel.Fatal);
				// This line runs only if the call above returns, so the caller gets false with
				// irobj null.
				commandfound = false;
			}
			return commandfound;
		}

		#region Rmr methods
		/// <summary>
		/// Searches physical rooms, then subrooms, then audio configurations, then each microphone
		/// list in the fixed order below. The first match wins, so a CMicrophone named the same as
		/// a CHuddleMicrophone returns the CMicrophone's ID. The == comparison is ordinal and
		/// case-sensitive.
		/// </summary>
		private string GetModelIdFromName(string name)
        {
            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sub in pr.Subrooms)
                {
                    foreach (CAudioConfiguration ac in sub.AudioConfigurations)
                    {
                        foreach (CMicrophone mics in ac.Microphones)
                        {
                            if(mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CStandardMicrophone mics in ac.StandardMicrophone)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CBeamFormingMicrophone mics in ac.BeamFormingMicrophones)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CCTBeamFormingMicrophone mics in ac.CTBeamformingMicrophones)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CCT2BeamFormingMicrophone mics in ac.CT2BeamFormingMicrophone)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CCTHBeamFormingMicrophone mics in ac.CTHBeamformingMicrophones)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CDialog360Microphone mics in ac.Dialog360Microphone)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CDialogMicrophone mics in ac.DialogMicrophones)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CVoiceLift mics in ac.VoiceLifts)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }

                        foreach (CHuddleMicrophone mics in ac.HuddleMicrophones)
                        {
                            if (mics.ChannelName == name)
                                return mics.ModelID.ToString();
                        }
                    }
                }
            }
            // No channel matched. If this call returns, the caller gets an empty string.
            E2RCommon.ThrowNotImplementedException("GetModelIdFromName", String.Format("Could not find channel with name {0}", name), LogLevel.Fatal);
            return string.Empty;
        }

        private void OutputDebugLocId(CLocationID locationID, string method)
        {
            string modelID = string.Empty;
                        
            for (int index = 0; index < locationID.IDNode.Length; index++)
            {
                // Each node adds "ObjectID:Type " with a trailing space. The cast makes Type print
                // as its EDataType name, or as the plain number when the value is not defined in
                // that enum.
                modelID += string.Format("{0}:{1} ",locationID.IDNode[index].ObjectID,(RmrProtocol_V10.Constants.EDataType)locationID.IDNode[index].Type);
            }
            // The method argument names the caller, and the text goes to E2RCommon at Info level.
            E2RCommon.ThrowNotImplementedException(method, modelID, LogLevel.Info);
                     
        }

        #endregion



    }
}
