/*
 * Wraps one smart-queue command together with a one-byte command ID, and decides when two such
 * items count as the same entry. Items are built either from an IRCommand, whose payload type
 * supplies the ID, or from an explicit ID and any command object; the copy constructor and
 * SetValues follow the same rule. Equals first requires matching IDs, then picks a comparison by
 * payload type. That comparison ranges from the command's own equality down to matching only the
 * target location, property, crosspoint or group. GetHashCode returns the ID alone, which stays
 * consistent with every equality rule here.
 */
namespace RoomRSmartQ
{
    using System;
    using System.Linq;

    using RmrProtocol_V10;
    using static RmrProtocol_V10.Constants;

    /// <summary>
    /// Class object containing data relevant to items within smart queue
    /// </summary>
    internal class RoomRSmartQueueItem
    {
        /// <summary>
        /// Command ID of a command item
        /// </summary>
        public byte CommandID { get; set; }

        /// <summary>
        /// Command object of a command item
        /// </summary>
        public object Command { get; set; }

        /// <summary>
        /// Binary command of a command item
        /// </summary>
        public IRCommand BinaryCommand { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomRSmartQueueItem"/> class.
        /// </summary>
        public RoomRSmartQueueItem()
        {
            // Defaults give ID 0 and a non-null placeholder command, so ToString on a default item
            // yields "System.Object" rather than throwing.
            this.CommandID = 0x00;
            this.Command = new object();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomRSmartQueueItem"/> class.
        /// </summary>
        /// <param name="binCmd">Binary command for WelsaTro</param>
        public RoomRSmartQueueItem(IRCommand binCmd)
            : this()
        {
            // The ID is taken from the command's payload type, so Equals can later switch on it as
            // an EPayloadType.
            this.CommandID = (byte)binCmd.PayloadType;
            this.Command = binCmd;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomRSmartQueueItem"/> class.
        /// </summary>
        /// <param name="id">Command ID from SMLite</param>
        /// <param name="command">SMLite command</param>
        public RoomRSmartQueueItem(byte id, object command)
            : this()
        {
            // The ID is stored as given and is not checked against the command. Equals relies on
            // it to choose the comparison, so a mismatched pair falls into the wrong case.
            this.CommandID = id;
            this.Command = command;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomRSmartQueueItem"/> class.
        /// </summary>
        /// <param name="other">Item to copy.</param>
        public RoomRSmartQueueItem(RoomRSmartQueueItem other)
            : this()
        {
            // Goes through SetValues, so copying an item that holds an IRCommand re-derives the ID
            // from that command instead of copying the source's ID.
            this.SetValues(other);
        }

        /// <summary>
        /// Sets the values of this class to be a copy of another.
        /// </summary>
        /// <param name="other">Other.</param>
        public void SetValues(RoomRSmartQueueItem other)
        {
            // other must not be null; reading other.Command on a null reference throws
            // NullReferenceException.
            var otherRmrCmd = other.Command as IRCommand;
            if (otherRmrCmd != null)
            {
                // The ID is re-derived from the payload type and any differing stored ID is
                // discarded. The command reference is shared, not cloned, so both items point at
                // the same command object.
                this.CommandID = (byte)otherRmrCmd.PayloadType;
                this.Command = other.Command;
            }
            else
            {
                this.CommandID = other.CommandID;
                this.Command = other.Command;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.Boolean"/> value representing if this instance is equal to the specified <see cref="System.Object"/>
        /// </summary>
        /// <returns><c>true</c>, if this instance is equal to the specified <see cref="System.Object"/>, <c>false</c> otherwise.</returns>
        /// <param name="obj">Object to make the comparison with.</param>
        public override bool Equals(object obj)
        {
            // A null argument or an object of another type leaves equal false, so Equals returns
            // false for it.
            var other = obj as RoomRSmartQueueItem;
            var equal = false;

            // Different IDs are never equal. This is why GetHashCode can return the ID alone.
            if (other != null && this.CommandID == other.CommandID)
            {
                // The byte is cast straight to EPayloadType; an ID with no declared member lands
                // in the default case and compares unequal.
                switch ((EPayloadType)this.CommandID)
                {                    
                    // For these types, equality is whatever the command object's own Equals
                    // decides, with no field-level fallback.
                    case EPayloadType.RoutingSetXptCmd:
                    case EPayloadType.PingCmd:
                    case EPayloadType.PingResp:
                    case EPayloadType.AckResp:
                    case EPayloadType.SystemRst:
                    case EPayloadType.GetNumOfXPointsCmd:
                    case EPayloadType.GetRoutingCmd:
                    case EPayloadType.RoutingGetXptCmd:
                    case EPayloadType.ConfigGetSignalCmd:
                    case EPayloadType.ConfigGetAllSignalsCmd:
                    case EPayloadType.ConfigGetSumGainCmd:
                    case EPayloadType.GetMixerCrosspointGainCmd:
                    case EPayloadType.GetGainCmd:
                    case EPayloadType.ConfigGetSignalNameCmd:
                    case EPayloadType.GetRoutableCmd:
                    case EPayloadType.GetSignalCmd:
                    case EPayloadType.GetAllLocationCmd:
                    case EPayloadType.ResetPanelCmd:
                        equal = this.Command.Equals(other.Command);
                        break;
                    case EPayloadType.GetLevelCmd:
                        // Both commands must be CGetValue, or the result stays false. Failing the
                        // full comparison, two requests still match when they read the same
                        // PropertyID at the same LocationID.
                        var getValueCmd = this.Command as CGetValue;
                        var rhsGetValueCmd = other.Command as CGetValue;
                        if (getValueCmd != null && rhsGetValueCmd != null)
                        {
                            equal = getValueCmd.Equals(rhsGetValueCmd);
                            if (!equal && getValueCmd.LocationID.Equals(rhsGetValueCmd.LocationID)
                                && getValueCmd.PropertyID == rhsGetValueCmd.PropertyID)
                            {
                                equal = true;
                            }
                        }
                        break;
                    // Any two items with these IDs are equal whatever their command contents, so
                    // only one of each kind is ever told apart.
                    case EPayloadType.GetRoutingSigCmdForConfig:
                    case EPayloadType.GetSourceLabelCmd:
                        equal = true;
                        break;
                    case EPayloadType.GetMatrixCrosspointCmd:
                        var matCmd = this.Command as CMatrixCmd;
                        var rhsMatCmd = other.Command as CMatrixCmd;
                        if (matCmd != null && rhsMatCmd != null)
                        {
                            equal = matCmd.Equals(rhsMatCmd);
                            // The fallback treats two requests as one when the crosspoint's input
                            // and output channel IDs, both routable types and both group names all
                            // agree; other fields are ignored.
                            if (!equal && matCmd.Crosspoint.InputChannelID == rhsMatCmd.Crosspoint.InputChannelID
                                && matCmd.Crosspoint.OutputChannelID == rhsMatCmd.Crosspoint.OutputChannelID
                                && matCmd.Crosspoint.InputRoutableType == rhsMatCmd.Crosspoint.InputRoutableType
                                && matCmd.Crosspoint.OutputRoutableType == rhsMatCmd.Crosspoint.OutputRoutableType
                                && matCmd.InputGroupName == rhsMatCmd.InputGroupName
                                && matCmd.OutputGroupName == rhsMatCmd.OutputGroupName)
                            {
                                equal = true;
                            }
                        }

                        break;
                    // ConfigGetLocationCmd is compared as CSetValue too. A command of any other
                    // class leaves the result false, while two CSetValue commands match on
                    // LocationID and PropertyID alone.
                    case EPayloadType.ConfigGetLocationCmd:
                    case EPayloadType.SetLevelCmd:
                        var setValueCmd = this.Command as CSetValue;
                        var rhsSetValueCmd = other.Command as CSetValue;
                        if (setValueCmd != null && rhsSetValueCmd != null)
                        {
                            equal = setValueCmd.Equals(rhsSetValueCmd);
                            if (!equal && setValueCmd.LocationID.Equals(rhsSetValueCmd.LocationID)
                                && setValueCmd.PropertyID == rhsSetValueCmd.PropertyID)
                            {
                                equal = true;
                            }
                        }

                        break;
                    case EPayloadType.SetSignalCmd:
                    case EPayloadType.SetMixerCrosspointCmd:
                    case EPayloadType.SetSourceLabelCmd:
                    case EPayloadType.SetGainCmd:
                        var resCmd = this.Command as IRCommand;
                        var rhsResCommand = other.Command as IRCommand;
                        if (resCmd != null && rhsResCommand != null)
                        {
                            // First tries full command equality; if that fails, falls back to
                            // matching target location and group.
                            equal = resCmd.Equals(rhsResCommand);
                            if (!equal)
                            {
                                // The fallback only succeeds when both commands implement
                                // ISingleOperandGroupCommand; otherwise the two stay unequal.
                                equal = this.CompareLocationIDAndGroup(resCmd, rhsResCommand);
                            }
                        }

                        break;
                    case EPayloadType.SetCrossoverFilterCmd:
                        var cmdCFCmd = this.Command as CCrossoverFilterCmd;
                        var cmd2CFCmd = other.Command as CCrossoverFilterCmd;
                        if (cmdCFCmd != null && cmd2CFCmd != null)
                        {
                            equal = cmdCFCmd.Equals(cmd2CFCmd);
                            if (!equal)
                            {
                                // The location and group match alone is not enough here: the
                                // filter Type must also agree, so two crossover filters of
                                // different Type at the same location stay distinct.
                                equal = this.CompareLocationIDAndGroup(this.Command as IRCommand, other.Command as IRCommand) 
                                    && cmdCFCmd.Type == cmd2CFCmd.Type;
                            }
                        }

                        break;
                    case EPayloadType.SetPassFilterCmd:
                        var cmdPFCmd = this.Command as CPassFilterCmd;
                        var cmd2PFCmd = other.Command as CPassFilterCmd;
                        if (cmdPFCmd != null && cmd2PFCmd != null)
                        {
                            // Command-level Equals is never called. Two pass-filter commands with
                            // different values still match if location, filter Type and group name
                            // agree.
                            equal = cmdPFCmd.LocationID.Equals(cmd2PFCmd.LocationID)
                                && cmdPFCmd.Type == cmd2PFCmd.Type
                                && cmdPFCmd.GroupName == cmd2PFCmd.GroupName;
                        }

                        break;
                    case EPayloadType.SetShelvingFilterCmd:
                        var cmdSFCmd = this.Command as CShelvingFilterCmd;
                        var cmd2SFCmd = other.Command as CShelvingFilterCmd;
                        if (cmdSFCmd != null && cmd2SFCmd != null)
                        {
                            // Same rule as pass filters: location, Type and group name decide, and
                            // all other fields are ignored.
                            equal = cmdSFCmd.LocationID.Equals(cmd2SFCmd.LocationID)
                                && cmdSFCmd.Type == cmd2SFCmd.Type
                                && cmdSFCmd.GroupName == cmd2SFCmd.GroupName;
                        }

                        break;
                    case EPayloadType.FeedbackCmd:
                        var cmdFB = this.Command as CFeedbackControl;
                        var cmdRHSFB = other.Command as CFeedbackControl;
                        if (cmdFB != null && cmdRHSFB != null)
                        {
                            // Every condition is joined with AND. The extra LocationID and
                            // FeedbackCommand checks can only narrow full equality, never widen
                            // it.
                            equal = cmdFB.Equals(cmdRHSFB) && 
                                cmdFB.LocationID.Equals(cmdRHSFB.LocationID) &&
                                cmdFB.FeedbackCommand == cmdRHSFB.FeedbackCommand;
                        }

                        break;
                    case EPayloadType.SetRelativeLevelCmd:
                        var cmdProp = this.Command as CSetRelativeValue;
                        var cmdRHSProp = other.Command as CSetRelativeValue;
                        if (cmdProp != null && cmdRHSProp != null)
                        {
                            // As with feedback, full equality must hold and location and
                            // PropertyID must also agree, so no two differing relative-level
                            // commands are merged.
                            equal = cmdProp.Equals(cmdRHSProp) && 
                                cmdProp.LocationID.Equals(cmdRHSProp.LocationID) &&
                                cmdProp.PropertyID == cmdRHSProp.PropertyID;
                        }

                        break;
                    case EPayloadType.RampCmd:
                        var cmdRampCmd = this.Command as CRamp;
                        var cmdRampRHSCmd = other.Command as CRamp;

                        if (cmdRampCmd != null && cmdRampRHSCmd != null)
                        {
                            // Requires full equality plus the same LocationID; the extra check
                            // only narrows the result.
                            equal = cmdRampCmd.Equals(cmdRampRHSCmd) && 
                                cmdRampCmd.LocationID.Equals(cmdRampRHSCmd.LocationID);
                        }

                        break;
                    case EPayloadType.RFScanCmd:
                        var cmdRFScanCmd = this.Command as CRFScanCmd;
                        var cmdRFScanRHS = other.Command as CRFScanCmd;
                        if (cmdRFScanCmd != null && cmdRFScanRHS != null)
                        {
                            // Same narrowing pattern as ramps: full equality and the same
                            // LocationID.
                            equal = cmdRFScanCmd.Equals(cmdRFScanRHS) &&
                                cmdRFScanCmd.LocationID.Equals(cmdRFScanRHS.LocationID);
                        }

                        break;
                    case EPayloadType.CommitChangesCmd:
                        var cmdCommitChangeCmd = this.Command as CCommitChangesCmd;
                        var cmdCommitChangeRHS = other.Command as CCommitChangesCmd;
                        if (cmdCommitChangeCmd != null && cmdCommitChangeRHS != null)
                        {
                            // Relies solely on the commit command's own Equals.
                            equal = cmdCommitChangeCmd.Equals(cmdCommitChangeRHS);
                        }

                        break;
                    default:
                        // A payload type with no case of its own (meter, audio and gate presence,
                        // heartbeat ...) is never merged: each such command is queued as it comes.
                        break;
                }
            }

            return equal;
        }

        private bool CompareLocationIDAndGroup(IRCommand binaryCommand1, IRCommand binaryCommand2)
        {
            // Either argument may be null or of a type that does not implement
            // ISingleOperandGroupCommand. In both cases the cast yields null.
            var binCmd = binaryCommand1 as ISingleOperandGroupCommand;
            var binCmdRHS = binaryCommand2 as ISingleOperandGroupCommand;
            // res guards the && chain below, so LocationID and GroupName are only read when both
            // casts succeeded. Otherwise the method returns false.
            var res = binCmd != null && binCmdRHS != null;

            return res && binCmd.LocationID.Equals(binCmdRHS.LocationID) &&
                  binCmd.GroupName == binCmdRHS.GroupName;
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="RoomRSmartQueueItem"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // Hash codes fall in 0 to 255. Items sharing an ID hash alike even when unequal; for
            // example, two SetLevelCmd items at different locations share a bucket.
            return this.CommandID;
        }

        /// <summary>
        /// Returns type of class the command is
        /// </summary>
        /// <returns>Type of class the command is as string</returns>
        public override string ToString()
        {
            // Gives the runtime type's full name of the stored command, not its contents. A
            // command set to null makes this call throw.
            return this.Command.GetType().ToString();
        }
    }
}
