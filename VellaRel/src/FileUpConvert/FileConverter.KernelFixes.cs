/*
 * Fix-up passes that run on a deserialized project object held in a dynamic reference and edit its
 * kernel in place. Each pass first tests whether the object is a file container or a bare kernel
 * of the protocol type it handles, and leaves any other object untouched. Most passes use
 * RmrProtocol_V10 types; the beam-former pass uses BradeTia types and calls
 * VellaRel.RmrConversion.UpdateBeamFormers before it renames devices. The location-ID repair walks
 * every audio configuration and device property set, rewrites node type codes and pushes each
 * parent's node array down to its child objects through SetLocationNodes. It sets the FixApplied
 * member to true whenever it touches something and never resets it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VellaRel;
using RmrProtocol_V10;
using SellaLin;
using BradeTia;
using System.Linq;
using RmrProtocol_V7;


namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Returns true only when d holds a V10 container or kernel and ClearExtraNodes was called
        /// on it, and false for any other object. d is passed by ref but never reassigned here, so
        /// the caller's reference stays the same.
        /// </summary>
        private bool CleanExtraNodes(ref dynamic d)
        {
            if (d is RmrProtocol_V10.CFileContainer)
            {
                // Putting the dynamic Kernel into a typed local makes the call below bind at
                // compile time to the CKernel overload rather than to this dynamic one.
                RmrProtocol_V10.CKernel kernel = d.Kernel;
                return CleanExtraNodes(kernel);
            }

            if (d is RmrProtocol_V10.CKernel)
            {
                // The implicit conversion from dynamic to CKernel cannot fail here, because the is
                // test above has already confirmed the type.
                RmrProtocol_V10.CKernel kernel = d;
                return CleanExtraNodes(kernel);
            }
            return false;
        }

        /// <summary>
        /// Always reports true, so a true result from the dynamic overload only means that a V10
        /// kernel was found and cleared.
        /// </summary>
        private bool CleanExtraNodes(RmrProtocol_V10.CKernel kernel)
        {
            kernel.ClearExtraNodes();
            return true;
        }

        /// <summary>
        /// Normalizes OperationMode on a V10 container or kernel. The subroom test runs before the
        /// zero test, so a stored 0 with several subrooms ends as 2, not 1. Examples: stored 0 with
        /// one subroom becomes 1; stored 0 with three subrooms becomes 2; stored 3 with one subroom
        /// stays 3.
        /// </summary>
        private void AssignOperationMode(ref dynamic d)
        {
            if (d is RmrProtocol_V10.CFileContainer)
            {
                RmrProtocol_V10.CFileContainer fileContainer = d as RmrProtocol_V10.CFileContainer;
                // Only the first physical room is examined (a GR project has none); more than one
                // subroom forces mode 2 regardless of what was stored.
                if (fileContainer.Kernel.PhysicalRooms.Length > 0 && fileContainer.Kernel.PhysicalRooms[0].Subrooms.Length > 1)
                {
                    fileContainer.Kernel.OperationMode = 2;
                }
                // Zero is treated as unset and becomes 1; any other stored value that the subroom
                // rule did not replace is kept.
                if (fileContainer.Kernel.OperationMode == 0)
                {
                    fileContainer.Kernel.OperationMode = 1;
                }
            }
            else if (d is RmrProtocol_V10.CKernel)
            {
                // Same two rules as the container branch, in the same order, applied to a bare
                // kernel.
                RmrProtocol_V10.CKernel kernel = d as RmrProtocol_V10.CKernel;
                if (kernel.PhysicalRooms.Length > 0 && kernel.PhysicalRooms[0].Subrooms.Length > 1)
                {
                    kernel.OperationMode = 2;
                }
                if (kernel.OperationMode == 0)
                {
                    kernel.OperationMode = 1;
                }
            }
            return;
        }

        /// <summary>
        /// Passes the V10 kernel, from a container or given directly, to SyncNTP together with
        /// originalVersion; objects of any other type are left unchanged.
        /// </summary>
        private void CopyUseNetworkTime(ref dynamic d, int originalVersion)
        {
            if (d is RmrProtocol_V10.CFileContainer)
            {
                RmrProtocol_V10.CFileContainer fileContainer = d as RmrProtocol_V10.CFileContainer;
                RmrProtocol_V10.CKernel kernel = fileContainer.Kernel;
                SyncNTP(originalVersion, kernel);
            }
            else if (d is RmrProtocol_V10.CKernel)
            {
                RmrProtocol_V10.CKernel kernel = d as RmrProtocol_V10.CKernel;
                SyncNTP(originalVersion, kernel);
            }
        }

        /// <summary>
        /// Makes UseNetworkTime and NtpClockMaster agree. Below version 10 the flag decides and the
        /// master name is derived from it; at version 10 or above the stored master name decides
        /// and the flag is derived from it.
        /// </summary>
        private void SyncNTP(int originalVersion, RmrProtocol_V10.CKernel k)
        {
            // Stays empty unless the stored master name matches the Name of one of the Timp
            // devices, so a name that matches no device counts as having no master.
            string ntpClockMaster = string.Empty;
            // Exact name comparison; when several devices share the name, the first one is taken.
            RmrProtocol_V10.CTimpDeviceProps master = k.TimpDevicePropObjs.FirstOrDefault(x => x.Name == k.StackSettingsObj.NtpClockMaster);
            if (master != null)
            {
                ntpClockMaster = master.Name;
            }

            // Example: a version 7 file with UseNetworkTime true and devices "A" and "B" gets
            // master "A", whatever name was stored. The ntpClockMaster computed above is not used
            // on this branch.
            if (originalVersion < 10)
            {
                if (k.StackSettingsObj.UseNetworkTime)
                {
                    // Picks the first Timp device as master; a stack without Timp devices (a
                    // version 3 GreenRiver stack) has no master to name.
                    k.StackSettingsObj.NtpClockMaster = k.TimpDevicePropObjs.Select(x => x.Name).FirstOrDefault() ?? string.Empty;
                }
                else
                {
                    // With network time off, any stored master name is dropped, so a later load at
                    // version 10 or above will keep the flag off.
                    k.StackSettingsObj.NtpClockMaster = string.Empty;
                }
            }
            else
            {
                // Example: a version 10 file naming master "X" with no device called "X" gets
                // UseNetworkTime false. The stored name itself is left as it was.
                if (ntpClockMaster == string.Empty)
                {
                    k.StackSettingsObj.UseNetworkTime = false;
                }
                else
                {
                    k.StackSettingsObj.UseNetworkTime = true;
                }
            }
        }

        /// <summary>
        /// Acts only on BradeTia kernels or containers that have at least one BeamForm2 device. It
        /// updates the beam formers, collects the beam-forming microphones, then copies each
        /// microphone's channel name onto every device whose first two location nodes match that
        /// microphone's.
        /// </summary>
        private void FixBfmBug(ref dynamic d)
        {
            if (d is BradeTia.CKernel || d is BradeTia.CFileContainer)
            {
                BradeTia.CKernel k;
                if (d is BradeTia.CKernel)
                {
                    k = d;
                }
                else
                {
                    // Reads the kernel from the container; the same kernel object is then used for
                    // the rest of the method.
                    k = d.Kernel;
                }

                if (k.BeamForm2DeviceProps.Length > 0)
                {
                    // Runs before the collection below, so the microphones gathered are the ones
                    // the kernel holds after this call; k is passed by ref, and the rest of the
                    // method uses whatever k holds once the call returns.
                    VellaRel.RmrConversion.UpdateBeamFormers(ref k);
                    // Each microphone goes into the list once, as judged by Contains, so a
                    // microphone reached through several subrooms is not added twice and does not
                    // repeat the renaming below.
                    List<BradeTia.CBeamFormingMicrophone> bfms = new List<BradeTia.CBeamFormingMicrophone>();
                    foreach (var pr in k.PhysicalRooms)
                    {
                        foreach (var subroom in pr.Subrooms)
                        {
                            // Only the first audio configuration of each subroom is read, so every
                            // subroom must have at least one configuration.
                            foreach (var bfm in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                            {
                                if (!bfms.Contains(bfm))
                                {
                                    bfms.Add(bfm);
                                }
                            }
                        }
                    }
                    // Every device is compared with every collected microphone. When more than one
                    // microphone matches a device, the last match in list order sets the name;
                    // when none matches, the device keeps its name.
                    foreach (var bfd in k.BeamForm2DeviceProps)
                    {
                        foreach (var bfm in bfms)
                        {
                            // Only the first two location nodes are compared, using Equals on the
                            // node objects, so deeper nodes can differ and the pair still counts
                            // as a match.
                            if (bfd.LocationID.IDNode[0].Equals(bfm.LocationID.IDNode[0]) && bfd.LocationID.IDNode[1].Equals(bfm.LocationID.IDNode[1]))
                            {
                                bfd.Name = bfm.ChannelName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repairs location IDs in a V10 file container; a bare V10 kernel or any other object
        /// returns unchanged. The audio channels are fixed first, then Timp and huddle device
        /// properties.
        /// </summary>
        private void FixLocationIdCorruption(ref dynamic newKernel) 
        {
            if (!(newKernel is RmrProtocol_V10.CFileContainer))
            {
                return;
            }
            #region Fix the audio configs

            // Each channel category below follows one pattern: first node type 60008 becomes 60016
            // and 60009 becomes 60017, then the last node is forced to the category's own type
            // code. Categories that own processing children also resync those children when either
            // end is rewritten.
            foreach(RmrProtocol_V10.CPhysicalRoom pr in newKernel.Kernel.PhysicalRooms) 
            {
                foreach (RmrProtocol_V10.CSubroom subroom in pr.Subrooms) 
                {
                    foreach (RmrProtocol_V10.CAudioConfiguration ac in subroom.AudioConfigurations) 
                    {
                        #region Fix BeamFormingMicrophones
                        // Unlike the channel categories below, a head remap alone does not trigger
                        // a child resync here; the zones, filters, gate and noise cancellation are
                        // resynced only when the tail is 1116.
                        foreach (RmrProtocol_V10.CBeamFormingMicrophone bfm in ac.BeamFormingMicrophones) 
                        {
                            //Check Last Location Node and make sure it is set as BFM type
                            if (bfm.LocationID.IDNode[0].Type == 60008) 
                            {
                                bfm.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (bfm.LocationID.IDNode[0].Type == 60009)
                            {
                                bfm.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (bfm.LocationID.IDNode[bfm.LocationID.IDNode.Length - 1].Type == 1116) 
                            {
                                bfm.LocationID.IDNode[bfm.LocationID.IDNode.Length - 1].Type = 1029;
                                //Now fix BFZones, Filters, Gate audio parameter and Noise Cancellation
                                foreach (RmrProtocol_V10.CBFZone bfz in bfm.BFZone) 
                                {
                                    // Each zone receives the microphone's node array after its
                                    // tail was rewritten, so the call sees the new 1029 tail.
                                    bfz.SetLocationNodes(bfm.LocationID.IDNode, true);
                                }
                                foreach (RmrProtocol_V10.CFilter filter in bfm.Filter) 
                                {
                                    filter.SetLocationNodes(bfm.LocationID.IDNode, true);
                                }
                                bfm.Gate.SetLocationNodes(bfm.LocationID.IDNode, true);
                                bfm.NoiseCancellation.SetLocationNodes(bfm.LocationID.IDNode, true);
                                FixApplied = true;
                            }
                        }
                        #endregion

                        #region Fix Faders
                        // Faders have no children to resync. Any tail that is not 1013 is
                        // overwritten; for example, a fader tail of 1004 becomes 1013.
                        foreach (RmrProtocol_V10.CFader fader in ac.Faders) 
                        {
                            if (fader.LocationID.IDNode[0].Type == 60008)
                            {
                                fader.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (fader.LocationID.IDNode[0].Type == 60009)
                            {
                                fader.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].Type != 1013) 
                            {
                                fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].Type = 1013;
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix Mics
                        foreach (RmrProtocol_V10.CMicrophone mic in ac.Microphones) 
                        {
                            // Records a head remap so the block below runs, and the children are
                            // resynced, even when the tail is already 1004.
                            bool micHeadFixed = false;
                            if (mic.LocationID.IDNode[0].Type == 60008)
                            {
                                mic.LocationID.IDNode[0].Type = 60016;
                                micHeadFixed = true;
                                FixApplied = true;
                            }
                            else if (mic.LocationID.IDNode[0].Type == 60009)
                            {
                                mic.LocationID.IDNode[0].Type = 60017;
                                micHeadFixed = true;
                                FixApplied = true;
                            }
                            // Microphones end in 1004; when the first node or the tail is
                            // rewritten, every processing child is resynced so it follows the
                            // new path.
                            if (micHeadFixed || mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].Type != 1004) 
                            {
                                // Example: head 60009 and tail 1004 give head 60017; the tail is
                                // written again with the same 1004, and AGC, compressor, filters,
                                // gate, noise cancellation and signal generator all receive the
                                // updated nodes.
                                mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].Type = 1004;
                                mic.AGC.SetLocationNodes(mic.LocationID.IDNode, true);
                                mic.Compressor.SetLocationNodes(mic.LocationID.IDNode, true);
                                foreach (RmrProtocol_V10.CFilter filter in mic.Filter) 
                                {
                                    filter.SetLocationNodes(mic.LocationID.IDNode, true);
                                }
                                mic.Gate.SetLocationNodes(mic.LocationID.IDNode, true);
                                mic.NoiseCancellation.SetLocationNodes(mic.LocationID.IDNode, true);
                                mic.SignalGenerator.SetLocationNodes(mic.LocationID.IDNode, true);
                                FixApplied = true;
                            }

                        }
                        #endregion
                        #region Fix Outputs
                        // Outputs use the same head-flag pattern as microphones, with tail code
                        // 1005 and their own set of processing children.
                        foreach (RmrProtocol_V10.COutput output in ac.Outputs) 
                        {
                            bool outputHeadFixed = false;
                            if (output.LocationID.IDNode[0].Type == 60008)
                            {
                                output.LocationID.IDNode[0].Type = 60016;
                                outputHeadFixed = true;
                                FixApplied = true;
                            }
                            else if (output.LocationID.IDNode[0].Type == 60009)
                            {
                                output.LocationID.IDNode[0].Type = 60017;
                                outputHeadFixed = true;
                                FixApplied = true;
                            }

                            // Outputs end in 1005; when the first node or the tail is rewritten,
                            // their processing children are resynced in the same step.
                            if (outputHeadFixed || output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].Type != 1005) 
                            {
                                // The tail is written before any child is resynced, so each child
                                // receives the node array with both ends corrected.
                                output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].Type = 1005;
                                output.Compressor.SetLocationNodes(output.LocationID.IDNode, true);
                                output.Delay.SetLocationNodes(output.LocationID.IDNode, true);
                                foreach (RmrProtocol_V10.CFilter filter in output.Filter) 
                                {
                                    filter.SetLocationNodes(output.LocationID.IDNode, true);
                                }
                                output.GraphicEqualizer.SetLocationNodes(output.LocationID.IDNode, true);
                                output.Limiter.SetLocationNodes(output.LocationID.IDNode, true);
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix ProcBlocks
                        // Processing blocks use the same head-flag pattern, with tail code 1012
                        // and their own processing children.
                        foreach (RmrProtocol_V10.CProcBlock pb in ac.ProcBlocks) 
                        {
                            bool pbHeadFixed = false;
                            if (pb.LocationID.IDNode[0].Type == 60008)
                            {
                                pb.LocationID.IDNode[0].Type = 60016;
                                pbHeadFixed = true;
                                FixApplied = true;
                            }
                            else if (pb.LocationID.IDNode[0].Type == 60009)
                            {
                                pb.LocationID.IDNode[0].Type = 60017;
                                pbHeadFixed = true;
                                FixApplied = true;
                            }
                            // Processing blocks end in 1012; when the first node or the tail is
                            // rewritten, their children are resynced in the same step.
                            if (pbHeadFixed || pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].Type != 1012) 
                            {
                                pb.LocationID.IDNode[pb.LocationID.IDNode.Length - 1].Type = 1012;
                                pb.CompressorObject.SetLocationNodes(pb.LocationID.IDNode, true);
                                pb.DelayObject.SetLocationNodes(pb.LocationID.IDNode, true);
                                pb.FeedbackElimination.SetLocationNodes(pb.LocationID.IDNode, true);
                                foreach (RmrProtocol_V10.CFilter filter in pb.Filter) {
                                    filter.SetLocationNodes(pb.LocationID.IDNode, true);
                                }
                                FixApplied = true;
                            }
                        }

                        #endregion
                        #region Fix TelcoReceives
                        // Telco receives use the head-flag pattern with tail code 1006 and a
                        // single child.
                        foreach (RmrProtocol_V10.CTelcoReceive tcr in ac.TelcoReceives) 
                        {
                            bool tcrHeadFixed = false;
                            if (tcr.LocationID.IDNode[0].Type == 60008)
                            {
                                tcr.LocationID.IDNode[0].Type = 60016;
                                tcrHeadFixed = true;
                                FixApplied = true;
                            }
                            else if (tcr.LocationID.IDNode[0].Type == 60009)
                            {
                                tcr.LocationID.IDNode[0].Type = 60017;
                                tcrHeadFixed = true;
                                FixApplied = true;
                            }
                            // Telco receives end in 1006; when the first node or the tail is
                            // rewritten, only their noise cancellation child is resynced.
                            if (tcrHeadFixed || tcr.LocationID.IDNode[tcr.LocationID.IDNode.Length - 1].Type != 1006) 
                            {
                                tcr.LocationID.IDNode[tcr.LocationID.IDNode.Length - 1].Type = 1006;
                                tcr.NoiseCancellation.SetLocationNodes(tcr.LocationID.IDNode, true);
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix TelcoTransmits
                        // Telco transmits have no children, so there is no head flag: each end is
                        // fixed on its own, and the tail is forced to 1007.
                        foreach (RmrProtocol_V10.CTelcoTransmit tct in ac.TelcoTransmits) 
                        {
                            if (tct.LocationID.IDNode[0].Type == 60008)
                            {
                                tct.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (tct.LocationID.IDNode[0].Type == 60009)
                            {
                                tct.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (tct.LocationID.IDNode[tct.LocationID.IDNode.Length - 1].Type != 1007) 
                            {
                                tct.LocationID.IDNode[tct.LocationID.IDNode.Length - 1].Type = 1007;
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix UsbReceives
                        // USB receives follow the same two independent checks, with tail code
                        // 1015.
                        foreach (RmrProtocol_V10.CUsbReceive usbr in ac.UsbReceives) 
                        {
                            if (usbr.LocationID.IDNode[0].Type == 60008)
                            {
                                usbr.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (usbr.LocationID.IDNode[0].Type == 60009)
                            {
                                usbr.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (usbr.LocationID.IDNode[usbr.LocationID.IDNode.Length - 1].Type != 1015) 
                            {
                                usbr.LocationID.IDNode[usbr.LocationID.IDNode.Length - 1].Type = 1015;
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix UsbTransmits
                        // USB transmits follow the same two independent checks, with tail code
                        // 1009.
                        foreach (RmrProtocol_V10.CUsbTransmit usbt in ac.UsbTransmits) 
                        {
                            if (usbt.LocationID.IDNode[0].Type == 60008)
                            {
                                usbt.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (usbt.LocationID.IDNode[0].Type == 60009)
                            {
                                usbt.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (usbt.LocationID.IDNode[usbt.LocationID.IDNode.Length - 1].Type != 1009) 
                            {
                                usbt.LocationID.IDNode[usbt.LocationID.IDNode.Length - 1].Type = 1009;
                                FixApplied = true;
                            }
                        }
                        #endregion
                        #region Fix VoipReceives
                        // VoIP receives follow the same two independent checks, with tail code
                        // 1016.
                        foreach (RmrProtocol_V10.CVoipReceive vipr in ac.VoipReceives) 
                        {
                            if (vipr.LocationID.IDNode[0].Type == 60008)
                            {
                                vipr.LocationID.IDNode[0].Type = 60016;
                                FixApplied = true;
                            }
                            else if (vipr.LocationID.IDNode[0].Type == 60009)
                            {
                                vipr.LocationID.IDNode[0].Type = 60017;
                                FixApplied = true;
                            }
                            if (vipr.LocationID.IDNode[vipr.LocationID.IDNode.Length - 1].Type != 1016) 
                            {
                                vipr.LocationID.IDNode[vipr.LocationID.IDNode.Length - 1].Type = 1016;
                                FixApplied = true;
                            }
                        }
                        #endregion

                        #region Fix OutputRefCustomProps
                        // A reference whose output channel tail type is 60000 or above is relinked
                        // by name. The first channel whose ChannelName occurs inside refProps.Name
                        // is looked up in outputs, speaker outputs, huddle outputs, huddle speaker
                        // outputs and CT2 beam-forming microphones, in that order. Every match
                        // overwrites the previous one, so the last collection that matches wins.
                        // Example: with output "Out 1" and huddle output "Out 1 L", the name "Out
                        // 1 Left" ends up pointing at the huddle output.
                        foreach (RmrProtocol_V10.COutputRefCustomProps refProps in ac.OutputRefCustomPropsArray) 
                        {
                            // The tail is tested before any relinking, so a reference that is
                            // relinked to a channel whose own tail is below 60000 is no longer
                            // picked up by this test.
                            if (refProps.OutputChannelLocationID.IDNode[refProps.OutputChannelLocationID.IDNode.Length - 1].Type >= 60000)
                            {
                                RmrProtocol_V10.COutput output = ac.Outputs.FirstOrDefault(x => refProps.Name.Contains(x.ChannelName));
                                if (output != null)
                                {
                                    // Assigns a newly built CLocationID instead of the output's
                                    // own LocationID instance.
                                    refProps.OutputChannelLocationID = new RmrProtocol_V10.CLocationID(output.LocationID);
                                    FixApplied = true;
                                }
                                RmrProtocol_V10.CSpeakerOutput speakerOutput = ac.SpeakerOutput.FirstOrDefault(x => refProps.Name.Contains(x.ChannelName));
                                if (speakerOutput != null)
                                {
                                    refProps.OutputChannelLocationID = new RmrProtocol_V10.CLocationID(speakerOutput.LocationID);
                                    FixApplied = true;
                                }
                                RmrProtocol_V10.CHuddleOutput huddleOutput = ac.HuddleOutputs.FirstOrDefault(x => refProps.Name.Contains(x.ChannelName));
                                if (huddleOutput != null)
                                {
                                    refProps.OutputChannelLocationID = new RmrProtocol_V10.CLocationID(huddleOutput.LocationID);
                                    FixApplied = true;
                                }
                                RmrProtocol_V10.CHuddleSpeakerOutput huddleSpkOutput = ac.HuddleSpeakerOutputs.FirstOrDefault(x => refProps.Name.Contains(x.ChannelName));
                                if (huddleSpkOutput != null)
                                {
                                    refProps.OutputChannelLocationID = new RmrProtocol_V10.CLocationID(huddleSpkOutput.LocationID);
                                    FixApplied = true;
                                }
                                RmrProtocol_V10.CCT2BeamFormingMicrophone cT2BeamFormingMicrophone = ac.CT2BeamFormingMicrophone.FirstOrDefault(x => refProps.Name.Contains(x.ChannelName));
                                if (cT2BeamFormingMicrophone != null)
                                {
                                    refProps.OutputChannelLocationID = new RmrProtocol_V10.CLocationID(cT2BeamFormingMicrophone.LocationID);
                                    FixApplied= true;
                                }
                            }
                        }

                        #endregion
                    }
                }
            }

            #endregion
            #region Fix TimpDevicePropObjs property to their own sub nodes since most were copies of parent ones
            // Every Timp device has all of its child objects resynced to its own node array, and
            // FixApplied is set for each device whether or not anything differed. As a result, any
            // container with at least one Timp or huddle device reports a fix.
            foreach (RmrProtocol_V10.CTimpDeviceProps tdp in newKernel.Kernel.TimpDevicePropObjs) 
            {
                foreach (RmrProtocol_V10.CEthernetValues ethVal in tdp.EthernetValues) 
                {
                    ethVal.SetLocationNodes(tdp.LocationID.IDNode, true);
                }
                foreach (RmrProtocol_V10.CGPIOPin gpio in tdp.GPIOPin) 
                {
                    gpio.SetLocationNodes(tdp.LocationID.IDNode, true);
                }
                tdp.SerialPort.SetLocationNodes(tdp.LocationID.IDNode, true);
                tdp.DanteCardInfo.SetLocationNodes(tdp.LocationID.IDNode, true);
                tdp.VoipBase.SetLocationNodes(tdp.LocationID.IDNode, true);
                tdp.TelcoConfig.SetLocationNodes(tdp.LocationID.IDNode, true);
                tdp.VoipVlan.SetLocationNodes(tdp.LocationID.IDNode, true);
                tdp.CommunicationTestProps.SetLocationNodes(tdp.LocationID.IDNode, true);
                FixApplied = true;
            }

            #endregion

            #region Fix HuddleDeviceProps to have their own sub nodes
            // Huddle devices get the same treatment for their Ethernet values and communication
            // test properties, and each one also sets FixApplied unconditionally.
            foreach (RmrProtocol_V10.CHuddleDeviceProps hdp in newKernel.Kernel.HuddleDeviceProps) 
            {
                foreach (RmrProtocol_V10.CEthernetValues ethVal in hdp.EthernetValues) 
                {
                    ethVal.SetLocationNodes(hdp.LocationID.IDNode, true);
                }
                hdp.CommunicationTestProps.SetLocationNodes(hdp.LocationID.IDNode, true);
                FixApplied = true;
            }
            #endregion


        }
    }
}
