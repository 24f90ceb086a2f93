/*
 * Holds protocol commands in five priority lists, each guarded by its own lock object, and hands
 * them back one at a time from the highest non-empty priority. Commands arrive as typed command
 * objects, as SPacket values rebuilt into command objects, or as IRCommand instances, and are
 * wrapped in RoomRSmartQueueItem with a one-byte payload-type ID. With FilterCommands on, an item
 * equal to one already queued at that priority replaces it in place, further matches are dropped,
 * and each is counted in RemoveCount. GetNextItem turns the dequeued command back into an SPacket,
 * GetNextIRCommand returns it as an IRCommand, and both drain the same lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using static RmrProtocol_V10.C1Packet;
using Slf;

namespace RoomRSmartQ
{
    /// <summary>
    /// Each priority has a separate list and lock, so adds, removals and clears on one priority
    /// never wait on another priority's lock.
    /// </summary>
    public class RoomRSmartQueue : IDisposable
    {
        // Private Members
        ulong _RemoveCount;
        /// <summary>
        /// Items are appended at the end and taken from index 0, so within one priority they leave
        /// in the order they were added, except that a filtered replacement keeps the slot of the
        /// item it overwrote.
        /// </summary>
        List<RoomRSmartQueueItem> _HighestQueue = new List<RoomRSmartQueueItem>();
        /// <summary>
        /// Each list is touched under its paired lock object in the add, clear and get paths;
        /// GetCount reads Count without taking these locks.
        /// </summary>
        Object _HighestQueueSync = new Object();
        List<RoomRSmartQueueItem> _HighQueue = new List<RoomRSmartQueueItem>();
        Object _HighQueueSync = new Object();
        List<RoomRSmartQueueItem> _MediumQueue = new List<RoomRSmartQueueItem>();
        Object _MediumQueueSync = new Object();
        List<RoomRSmartQueueItem> _LowQueue = new List<RoomRSmartQueueItem>();
        Object _LowQueueSync = new Object();
        List<RoomRSmartQueueItem> _LowestQueue = new List<RoomRSmartQueueItem>();
        Object _LowestQueueSync = new Object();

        /// <summary>
        /// Filtering is on by default, so a new queue collapses equal commands unless the caller
        /// sets FilterCommands to false.
        /// </summary>
        public RoomRSmartQueue()
        {
            FilterCommands = true;
        }

        /// <summary>
        /// The finalizer goes through the explicit Dispose, so the only cleanup either one performs
        /// is emptying the five lists and zeroing RemoveCount.
        /// </summary>
        ~RoomRSmartQueue()
        {
            (this as IDisposable).Dispose();
        }

        /// <summary>
        /// Reachable only through an IDisposable reference or the finalizer; it calls
        /// ClearQueue(EPriority.All), and nothing marks the instance as disposed, so later adds
        /// still work.
        /// </summary>
        void IDisposable.Dispose()
        {
            ClearQueue(EPriority.All);
        }

        /// <summary>
        /// The underlying byte runs from Highest = 0 through Lowest = 4, with All = 5; every alias
        /// shares the value of a primary member, so for example EPriority.Normal takes the Medium
        /// case in every switch here. All is accepted by ClearQueue and GetCount, but AddItem
        /// refuses it with false.
        /// </summary>
        public enum EPriority : byte { Highest, High, Medium, Low, Lowest, All,
            // EPADeviceHandler: its names for the default priority and for all of them
            standard = Medium, MEDIUM = Medium, Exit = All,
            // HDLCommMgr and TNCommMgr: their names for the priorities they queue by
            HIGH = High, ALL = All, Normal = Medium }

        /// <summary>
        /// Counts items discarded by filtering since construction or the last ClearQueue call: each
        /// in-place replacement and each extra duplicate deleted in AddToQueue adds one. The
        /// increments happen under whichever list lock the add holds, and any ClearQueue call
        /// zeroes the count, whatever priority it clears.
        /// </summary>
        public ulong RemoveCount
        {
            get { return _RemoveCount; }
        }

        /// <summary>
        /// Read on every add; when false, AddToQueue skips the equality scan and always appends, so
        /// duplicates pile up and RemoveCount does not change.
        /// </summary>
        public bool FilterCommands
        {
            get;
            set;
        }

        /// <summary>
        /// Derives the item's ID from the object's runtime type name through GetCommandID. An
        /// unrecognised type makes GetCommandID throw NotImplementedException, and a null obj fails
        /// on GetType; both are caught here, logged and reported as false instead of propagating.
        /// Unlike the SPacket overload, this one queues a CDiscovery object normally.
        /// </summary>
        public bool AddItem(object obj, EPriority priority = EPriority.Medium)
        {
            bool returnValue = true;
            try
            {
                // GetCommandID runs before the item is built, so an unrecognised type fails before
                // any lock is taken or any list changes.
                RoomRSmartQueueItem itm = new RoomRSmartQueueItem(GetCommandID(obj), obj);
                returnValue = AddToQueue(itm, priority);
            }
            catch (System.Exception ex)
            {
                LoggerService.GetLogger().Error("[RoomrSmartQueue][AddItem] Error {0} ", ex.ToString());
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Rebuilds a command object from the raw packet, so queued packets and queued objects are
        /// stored, compared and dequeued the same way. The item's ID comes straight from the
        /// payload header byte instead of from GetCommandID.
        /// </summary>
        public bool AddItem( SPacket packet, EPriority priority = EPriority.Medium)
        {
            bool returnValue = true;
            try
            {
                // Packets whose header signature differs from the fixed constant, or whose payload
                // type is discover, are refused with false before any object is built; nothing is
                // logged and RemoveCount is untouched.
                if (packet.Header.PacketSignature != 18369618753251835629ul
                    || (byte)packet.Payload.Header.PayloadType == (byte)EPayloadType.EDiscover)
                {
                    return false;
                }

                // GetObjectFromPacket throws NotImplementedException for a payload type it has no
                // case for; the catch below turns that into a logged false and leaves the lists
                // unchanged.
                RoomRSmartQueueItem itm = new RoomRSmartQueueItem((byte)packet.Payload.Header.PayloadType, GetObjectFromPacket(packet));
                returnValue = AddToQueue(itm, priority);
            }
            catch (System.Exception ex)
            {
                LoggerService.GetLogger().Error("[RoomRSmartQueue][AddItem] Error {0} ", ex.ToString());
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the item through the single-argument RoomRSmartQueueItem constructor, so no ID is
        /// derived through GetCommandID here; a null command returns false without logging.
        /// </summary>
        public bool AddItem(IRCommand packet, EPriority priority = EPriority.Medium)
        {
            bool returnValue = true;
            try
            {
                if (packet == null)
                {
                    return false;
                }

                RoomRSmartQueueItem itm = new RoomRSmartQueueItem(packet);
                returnValue = AddToQueue(itm, priority);
            }
            catch (System.Exception ex)
            {
                LoggerService.GetLogger().Error("[RoomRSmartQueue][AddItem] Error {0} ", ex.ToString());
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Each list is emptied under its own lock in turn, not all at once, so with EPriority.All
        /// another thread can add to a list that is already cleared while later lists are still
        /// being cleared.
        /// </summary>
        public void ClearQueue(EPriority priority = EPriority.All)
        {
            switch (priority)
            {
                case EPriority.All:
                    ClearHighQueue();
                    ClearHighestQueue();
                    ClearLowQueue();
                    ClearLowestQueue();
                    ClearMediumQueue();
                    break;
                case EPriority.High:
                    ClearHighQueue();
                    break;
                case EPriority.Highest:
                    ClearHighestQueue();
                    break;
                case EPriority.Low:
                    ClearLowQueue();
                    break;
                case EPriority.Lowest:
                    ClearLowestQueue();
                    break;
                case EPriority.Medium:
                    ClearMediumQueue();
                    break;
            }
            // RemoveCount is zeroed on every call, even when only one priority was cleared, and
            // the reset happens outside any list lock.
            _RemoveCount = 0;
        }

        /// <summary>
        /// Called with no argument it reports only the Medium list, not the total; EPriority.All
        /// sums all five Count values. Because no lock is taken, the figure is a snapshot that a
        /// concurrent add or get can make stale at once.
        /// </summary>
        public int GetCount( EPriority priority = EPriority.Medium )
        {
            int count = 0;
            switch (priority)
            {
                case EPriority.All:
                    count = ( _HighestQueue.Count + _HighQueue.Count + _LowestQueue.Count + _LowQueue.Count + _MediumQueue.Count );
                    break;
                case EPriority.High:
                    count = ( _HighQueue.Count );
                    break;
                case EPriority.Highest:
                    count = ( _HighestQueue.Count );
                    break;
                case EPriority.Low:
                    count = ( _LowQueue.Count );
                    break;
                case EPriority.Lowest:
                    count = ( _LowestQueue.Count );
                    break;
                case EPriority.Medium:
                    count = ( _MediumQueue.Count );
                    break;
            }
            return count;
        }

        /// <summary>
        /// Returns null when all five lists are empty. Otherwise the item leaves its list before
        /// GetPacket runs, so an exception thrown during conversion reaches the caller after the
        /// item has already been dequeued.
        /// </summary>
        public SPacket? GetNextItem()
        {
            return GetNextDictionaryItem();
        }

        /// <summary>
        /// Drains the same five lists as GetNextItem. It returns null when they are empty or when
        /// the dequeued command is not an IRCommand, and in the second case the item has still been
        /// removed from its list.
        /// </summary>
        public IRCommand GetNextIRCommand()
        {
            return GetNextQueueItem();
        }

        /// <summary>
        /// Builds two throwaway items and compares them with RoomRSmartQueueItem.Equals, the same
        /// test AddToQueue uses for filtering, so the result matches whether adding cmd2 at the
        /// same priority would replace a queued cmd1. Unlike AddItem, it does not catch the
        /// NotImplementedException thrown for an unrecognised type.
        /// </summary>
        public static bool AreCommandsEqual( object cmd1, object cmd2 )
        {
            RoomRSmartQueueItem item1 = new RoomRSmartQueueItem(GetCommandID(cmd1), cmd1);
            RoomRSmartQueueItem item2 = new RoomRSmartQueueItem(GetCommandID(cmd2), cmd2);

            return item1.Equals( item2 );
        }

        /// <summary>
        /// Holds the chosen priority's lock for the whole list-level add, so the equality scan, the
        /// replacement and the append happen as one step for every other add, get or clear on that
        /// list. EPriority.All is refused with false because it names no single list.
        /// </summary>
        private bool AddToQueue( RoomRSmartQueueItem item, EPriority priority )
        {
            bool returnValue = true;

            switch (priority)
            {
                case EPriority.All:
                    returnValue = false;
                    break;
                case EPriority.High:
                    lock (_HighQueueSync)
                    {
                        returnValue = AddToQueue( item, _HighQueue );
                    }
                    break;
                case EPriority.Highest:
                    lock (_HighestQueueSync)
                    {
                        returnValue = AddToQueue(item, _HighestQueue);
                    }
                    break;
                case EPriority.Low:
                    lock (_LowQueueSync)
                    {
                        returnValue = AddToQueue(item, _LowQueue);
                    }
                    break;
                case EPriority.Lowest:
                    lock (_LowestQueueSync)
                    {
                        returnValue = AddToQueue(item, _LowestQueue);
                    }
                    break;
                case EPriority.Medium:
                    lock (_MediumQueueSync)
                    {
                        returnValue = AddToQueue(item, _MediumQueue);
                    }
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// The caller must already hold this list's lock. With filtering on, the first item equal
        /// to the new one is overwritten in its slot, so the new version takes over the old queue
        /// position, and later equal items are collected and deleted after the scan. Example: [A1,
        /// B, A2, C, A3] plus A4 equal to A gives [A4, B, C], removing index 4 then index 2, and
        /// RemoveCount grows by 3. With no match the item is appended. The result is always true.
        /// </summary>
        private bool AddToQueue( RoomRSmartQueueItem item, List<RoomRSmartQueueItem> queue )
        {
            bool returnValue = true;

            // Reading Count once is safe because the scan never changes the list length: the
            // replacement removes and inserts at the same index.
            int count = queue.Count;
            bool itemAdded = false;
            // Indexes are gathered in ascending order during the scan and deleted only after it,
            // so the scan's indexes stay valid while it runs.
            System.Collections.Generic.List<int> duplicates = new List<int>();

            if (FilterCommands)
            {
                for( int index = 0; index < count; index++ )
                {
                    // What counts as the same command is decided by RoomRSmartQueueItem.Equals,
                    // not by this method.
                    if( queue[ index ].Equals( item ) )
                    {
                        if( !itemAdded )
                        {
                            // RemoveAt followed by Insert at the same index swaps the stored item
                            // for the new one without moving any other element.
                            queue.RemoveAt(index);
                            queue.Insert(index, item);
                            itemAdded = true;
                            // The overwritten item counts as a removal, so one matching add raises
                            // RemoveCount by one even with no further duplicates.
                            _RemoveCount++;
                        }
                        else
                        {
                            // Only matches after the first are recorded; the first has already
                            // been overwritten and stays where it is.
                            duplicates.Add(index);
                        }
                    }
                }
            }

            // itemAdded is still false here either because filtering is off or because no queued
            // item matched.
            if (!itemAdded)
            {
                queue.Add(item);
            }

            // Deleting from the highest recorded index down keeps the lower indexes pointing at
            // the right elements. In the example above, deleting index 2 first would leave four
            // items, and the following RemoveAt(4) would throw ArgumentOutOfRangeException.
            for (int index = duplicates.Count; index > 0; index-- )
            {
                queue.RemoveAt( duplicates[ index - 1 ] );
                _RemoveCount++;
            }

            return returnValue;
        }

        /// <summary>
        /// Each of the five clear helpers takes only its own list's lock, so clearing one priority
        /// never waits on adds or gets at another.
        /// </summary>
        private void ClearHighQueue()
        {
            lock (_HighQueueSync)
            {
                _HighQueue.Clear();
            }
        }

        private void ClearHighestQueue()
        {
            lock (_HighestQueueSync)
            {
                _HighestQueue.Clear();
            }
        }

        private void ClearLowQueue()
        {
            lock (_LowQueueSync)
            {
                _LowQueue.Clear();
            }
        }

        private void ClearLowestQueue()
        {
            lock (_LowestQueueSync)
            {
                _LowestQueue.Clear();
            }
        }

        private void ClearMediumQueue()
        {
            lock (_MediumQueueSync)
            {
                _MediumQueue.Clear();
            }
        }

        /// <summary>
        /// Maps a command object to its one-byte payload type by comparing the runtime class name
        /// without its namespace. A listed name therefore matches from any namespace, while a
        /// subclass of a listed class has its own name and falls to the default case. The pairs
        /// must agree with GetObjectFromPacket and GetPacket, because a dequeued item is converted
        /// back using this ID.
        /// </summary>
        private static byte GetCommandID( object obj)
        {
            byte commandID = 0;

            // A null obj throws NullReferenceException here, before any case is tested.
            switch( obj.GetType().Name )
            {
                case "CDiscovery":
                    commandID = (byte)EPayloadType.EDiscover;
                    break;
                case "CDisconnect":
                    commandID = (byte)EPayloadType.EDisconnect;
                    break;
                case "CConnect":
                    commandID = (byte)EPayloadType.EConnect;
                    break;
                case "CFirmwareUpdate":
                    commandID = (byte)EPayloadType.EFirmwareUpdate;
                    break;
                case "CFirmwareUpgradeStatus":
                    commandID = (byte)EPayloadType.EFirmwareUpgradeStatus;
                    break;
                // Several class names differ from their payload type names, for example
                // CSystemReset with EBrickDeviceCmd and CSystemShutdown with ERebootCmd; the same
                // pairs appear in the two later tables.
                case "CSystemReset":
                    commandID = (byte)EPayloadType.EBrickDeviceCmd;
                    break;
                case "CMeterCmd":
                    commandID = (byte)EPayloadType.EMeterCmd;
                    break;
                case "CGetValue":
                    commandID = (byte)EPayloadType.EGetValue;
                    break;
                case "CSetValue":
                    commandID = (byte)EPayloadType.ESetValue;
                    break;
                case "CGetLog":
                    commandID = (byte)EPayloadType.EGetLog;
                    break;
                case "CGetSystemFileCmd":
                    commandID = (byte)EPayloadType.EGetSystemFile;
                    break;
                case "CSetSystemFileCmd":
                    commandID = (byte)EPayloadType.ESetSystemFile;
                    break;
                case "CVTableCmd":
                    commandID = (byte)EPayloadType.EVTable;
                    break;
                case "CSystemShutdown":
                    commandID = (byte)EPayloadType.ERebootCmd;
                    break;
                case "CSystemDefault":
                    commandID = (byte)EPayloadType.EDefaultCmd;
                    break;
                case "CMatrixCmd":
                    commandID = (byte)EPayloadType.EMatrixCmd;
                    break;
                case "CVersionCmd":
                    commandID = (byte)EPayloadType.EVersionCmd;
                    break;
                // CMacroDelay and CMacroDelaySec map to two different payload types, ERelayCmd and
                // ERelayCmdSeconds.
                case "CMacroDelay":
                    commandID = (byte)EPayloadType.ERelayCmd;
                    break;
                case "CGetLiveValues":
                    commandID = (byte)EPayloadType.EOutputsAttenMeters;
                    break;
                case "CGpioOutputPinUpdate":
                    commandID = (byte)EPayloadType.EGPIOOutputPinUpdate;
                    break;
                case "CRunCommand":
                    commandID = (byte)EPayloadType.EMacroCmd;
                    break;
                case "CDanteGlobalPortCmd":
                    commandID = (byte)EPayloadType.EDanteGlobalPortCmd;
                    break;
                case "CDeleteFiles":
                    commandID = (byte)EPayloadType.EDeleteFiles;
                    break;
                case "CClearMatrix":
                    commandID = (byte)EPayloadType.EClearMatrix;
                    break;
                case "CTransferFile":
                    commandID = (byte)EPayloadType.ETransferFileCmd;
                    break;
                case "CHeartBeat":
                    commandID = (byte)EPayloadType.EHeartbeat;
                    break;
                case "CFileContainer":
                    commandID = (byte)EPayloadType.EReplyFile;
                    break;
                case "CPassFilterCmd":
                    commandID = (byte)EPayloadType.EAddPassFilter;
                    break;
                case "CShelvingFilterCmd":
                    commandID = (byte)EPayloadType.EAddShelvingFilter;
                    break;
                case "CPeqFilterCmd":
                    commandID = (byte)EPayloadType.EAddPeqFilter;
                    break;
                case "CHornFilterCmd":
                    commandID = (byte)EPayloadType.EAddHornFilter;
                    break;
                case "CCrossoverFilterCmd":
                    commandID = (byte)EPayloadType.EAddCrossoverFilter;
                    break;
                case "CNotchFilterCmd":
                    commandID = (byte)EPayloadType.EAddNotchFilter;
                    break;
                case "CClearFilter":
                    commandID = (byte)EPayloadType.ERemoveFilter;
                    break;
                case "CStackDateTimeCmd":
                    commandID = (byte)EPayloadType.ESetDateTime;
                    break;
                case "CAudioPresenceCmd":
                    commandID = (byte)EPayloadType.EAudioPresenceCmd;
                    break;
                case "CGatePresenceCmd":
                    commandID = (byte)EPayloadType.EGatePresenceCmd;
                    break;
                case "CIdentify":
                    commandID = (byte)EPayloadType.EIndentify;
                    break;
                case "CSystemChecks":
                    commandID = (byte)EPayloadType.ESystemChecks;
                    break;
                case "CSignalGeneratorCmd":
                    commandID = (byte)EPayloadType.ESignalGenerator;
                    break;
                case "CDividerStateChange":
                    commandID = (byte)EPayloadType.EDividerStateChange;
                    break;
                case "CPartitionPresetChange":
                    commandID = (byte)EPayloadType.EPartitionPresetChange;
                    break;
                case "CStackChanged":
                    commandID = (byte)EPayloadType.EStackStatus;
                    break;
                case "CFeedbackControl":
                    commandID = (byte)EPayloadType.EFeedbackControl;
                    break;
                case "CIPAddressChanged":
                    commandID = (byte)EPayloadType.EIPAddressChange;
                    break;
                case "CSetRelativeValue":
                    commandID = (byte)EPayloadType.ESetRelativeValue;
                    break;
                case "CRamp":
                    commandID = (byte)EPayloadType.ERamp;
                    break;
                case "CRFScanCmd":
                    commandID = (byte)EPayloadType.ETestAudio;
                    break;
                case "CGetStackNetworkInfo":
                    commandID = (byte)EPayloadType.EGetStackNetworkInfo;
                    break;
                case "CCommitChangesCmd":
                    commandID = (byte)EPayloadType.ECommitChanges;
                    break;
                case "CMacroDelaySec":
                    commandID = (byte)EPayloadType.ERelayCmdSeconds;
                    break;
                case "CTransferVoipCerts":
                    commandID = (byte)EPayloadType.ETransferVoipCerts;
                    break;
                case "CGatingGroupMembership":
                    commandID = (byte)EPayloadType.ESetGatingGroupMembership;
                    break;
                // An unlisted type throws here; AddItem(object) catches this and returns false,
                // while AreCommandsEqual lets it propagate.
                default:
                    throw new NotImplementedException(String.Format("Command {0} not implemented.", obj.GetType().ToString()));
            }
            return commandID;
        }

        /// <summary>
        /// Checks the lists strictly from Highest to Lowest and stops at the first non-empty one,
        /// so a lower priority is served only when every higher list was empty at the moment it was
        /// checked. Each list is locked on its own, so the choice across priorities is not one
        /// atomic step.
        /// </summary>
        private SPacket? GetNextDictionaryItem()
        {
            SPacket? returnValue = null;

            RoomRSmartQueueItem item = null;
            item = GetFromQueue(_HighestQueue, _HighestQueueSync);
            if (item == null)
            {
                item = GetFromQueue(_HighQueue, _HighQueueSync);
            }

            if (item == null)
            {
                item = GetFromQueue(_MediumQueue, _MediumQueueSync);
            }

            if (item == null)
            {
                item = GetFromQueue(_LowQueue, _LowQueueSync);
            }

            if (item == null)
            {
                item = GetFromQueue(_LowestQueue, _LowestQueueSync);
            }

            // The packet is produced from the stored command object through GetPacket, not kept
            // from the AddItem call, so an SPacket that was queued comes back as whatever its
            // command class's GetPacketData returns.
            if (item != null)
            {
                returnValue = GetPacket(item);
            }

            return returnValue;
        }

        /// <summary>
        /// Uses the same Highest-to-Lowest order as GetNextDictionaryItem, and the two methods
        /// compete for the same items.
        /// </summary>
        private IRCommand GetNextQueueItem()
        {
            RoomRSmartQueueItem item = null;
            item = GetFromQueue(_HighestQueue, _HighestQueueSync);
            if (item == null)
            {
                item = GetFromQueue(_HighQueue, _HighQueueSync);
            }
            if (item == null)
            {
                item = GetFromQueue(_MediumQueue, _MediumQueueSync);
            }
            if (item == null)
            {
                item = GetFromQueue(_LowQueue, _LowQueueSync);
            }
            if (item == null)
            {
                item = GetFromQueue(_LowestQueue, _LowestQueueSync);
            }
            // An item whose Command is null also yields null, after being removed like any other.
            if (item != null && item.Command != null)
            {
                return item.Command as IRCommand;
            }

            return null;
        }

        /// <summary>
        /// Removes and returns the head of the list under the given lock, or returns null when the
        /// list is empty. The caller must pass the lock object that is paired with that list,
        /// because each list is guarded only by its own lock.
        /// </summary>
        private RoomRSmartQueueItem GetFromQueue( List<RoomRSmartQueueItem> queue, Object lockObject )
        {
            RoomRSmartQueueItem item = null;
            lock (lockObject)
            {
                if (queue.Count > 0)
                {
                    // The returned item is a new RoomRSmartQueueItem built from the head before
                    // the head is removed, so the caller does not receive the instance that was
                    // stored in the list.
                    item = new RoomRSmartQueueItem(queue[0]);
                    queue.RemoveAt(0);
                }
            }

            return item;
        }

        /// <summary>
        /// Creates the command class that matches the payload type and has it load itself from the
        /// packet through SetPacketData. The case list mirrors GetCommandID in the other direction;
        /// a payload type missing here makes AddItem(SPacket) return false.
        /// </summary>
        private object GetObjectFromPacket(SPacket packet)
        {
            object tempObj = null;

            EPayloadType commandID = (EPayloadType)packet.Payload.Header.PayloadType;

            // The cast from the header byte to EPayloadType does not check the value, so an
            // undefined byte reaches the default case.
            switch (commandID)
            {
                case EPayloadType.EDiscover:
                    tempObj = new CDiscovery();
                    (tempObj as CDiscovery).SetPacketData(packet);
                    break;
                case EPayloadType.EDisconnect:
                    tempObj = new CDisconnect();
                    (tempObj as CDisconnect).SetPacketData(packet);
                    break;
                case EPayloadType.EConnect:
                    tempObj = new CConnect();
                    (tempObj as CConnect).SetPacketData(packet);
                    break;
                case EPayloadType.EFirmwareUpdate:
                    tempObj = new CFirmwareUpdate();
                    (tempObj as CFirmwareUpdate).SetPacketData(packet);
                    break;
                case EPayloadType.EFirmwareUpgradeStatus:
                    tempObj = new CFirmwareUpgradeStatus();
                    (tempObj as CFirmwareUpgradeStatus).SetPacketData(packet);
                    break;
                case EPayloadType.EBrickDeviceCmd:
                    tempObj = new CSystemReset();
                    (tempObj as CSystemReset).SetPacketData(packet);
                    break;
                case EPayloadType.EMeterCmd:
                    tempObj = new CMeterCmd();
                    (tempObj as CMeterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EGetValue:
                    tempObj = new CGetValue();
                    (tempObj as CGetValue).SetPacketData(packet);
                    break;
                case EPayloadType.ESetValue:
                    tempObj = new CSetValue();
                    (tempObj as CSetValue).SetPacketData(packet);
                    break;
                case EPayloadType.EGetLog:
                    tempObj = new CGetLog();
                    (tempObj as CGetLog).SetPacketData(packet);
                    break;
                case EPayloadType.EGetSystemFile:
                    tempObj = new CGetSystemFileCmd();
                    (tempObj as CGetSystemFileCmd).SetPacketData(packet);
                    break;
                case EPayloadType.ESetSystemFile:
                    tempObj = new CSetSystemFileCmd();
                    (tempObj as CSetSystemFileCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EVTable:
                    tempObj = new CVTableCmd();
                    (tempObj as CVTableCmd).SetPacketData(packet);
                    break;
                case EPayloadType.ERebootCmd:
                    tempObj = new CSystemShutdown();
                    (tempObj as CSystemShutdown).SetPacketData(packet);
                    break;
                case EPayloadType.EDefaultCmd:
                    tempObj = new CSystemDefault();
                    (tempObj as CSystemDefault).SetPacketData(packet);
                    break;
                case EPayloadType.EMatrixCmd:
                    tempObj = new CMatrixCmd();
                    (tempObj as CMatrixCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EVersionCmd:
                    tempObj = new CVersionCmd();
                    (tempObj as CVersionCmd).SetPacketData(packet);
                    break;
                case EPayloadType.ERelayCmd:
                    tempObj = new CMacroDelay();
                    (tempObj as CMacroDelay).SetPacketData(packet);
                    break;
                case EPayloadType.EOutputsAttenMeters:
                    tempObj = new CGetLiveValues();
                    (tempObj as CGetLiveValues).SetPacketData(packet);
                    break;
                case EPayloadType.EGPIOOutputPinUpdate:
                    tempObj = new CGpioOutputPinUpdate();
                    (tempObj as CGpioOutputPinUpdate).SetPacketData(packet);
                    break;
                case EPayloadType.EMacroCmd:
                    tempObj = new CRunCommand();
                    (tempObj as CRunCommand).SetPacketData(packet);
                    break;
                case EPayloadType.EDanteGlobalPortCmd:
                    tempObj = new CDanteGlobalPortCmd();
                    (tempObj as CDanteGlobalPortCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EDeleteFiles:
                    tempObj = new CDeleteFiles();
                    (tempObj as CDeleteFiles).SetPacketData(packet);
                    break;
                case EPayloadType.EClearMatrix:
                    tempObj = new CClearMatrix();
                    (tempObj as CClearMatrix).SetPacketData(packet);
                    break;
                case EPayloadType.ETransferFileCmd:
                    tempObj = new CTransferFile();
                    (tempObj as CTransferFile).SetPacketData(packet);
                    break;
                case EPayloadType.EHeartbeat:
                    tempObj = new CHeartBeat();
                    (tempObj as CHeartBeat).SetPacketData(packet);
                    break;
                case EPayloadType.EReplyFile:
                    tempObj = new CFileContainer();
                    (tempObj as CFileContainer).SetPacketData(packet);
                    break;
                case EPayloadType.EAddPassFilter:
                    tempObj = new CPassFilterCmd();
                    (tempObj as CPassFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAddShelvingFilter:
                    tempObj = new CShelvingFilterCmd();
                    (tempObj as CShelvingFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAddPeqFilter:
                    tempObj = new CPeqFilterCmd();
                    (tempObj as CPeqFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAddHornFilter:
                    tempObj = new CHornFilterCmd();
                    (tempObj as CHornFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAddCrossoverFilter:
                    tempObj = new CCrossoverFilterCmd();
                    (tempObj as CCrossoverFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAddNotchFilter:
                    tempObj = new CNotchFilterCmd();
                    (tempObj as CNotchFilterCmd).SetPacketData(packet);
                    break;
                case EPayloadType.ERemoveFilter:
                    tempObj = new CClearFilter();
                    (tempObj as CClearFilter).SetPacketData(packet);
                    break;
                case EPayloadType.ESetDateTime:
                    tempObj = new CStackDateTimeCmd();
                    (tempObj as CStackDateTimeCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EAudioPresenceCmd:
                    tempObj = new CAudioPresenceCmd();
                    (tempObj as CAudioPresenceCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EGatePresenceCmd:
                    tempObj = new CGatePresenceCmd();
                    (tempObj as CGatePresenceCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EIndentify:
                    tempObj = new CIdentify();
                    (tempObj as CIdentify).SetPacketData(packet);
                    break;
                case EPayloadType.ESystemChecks:
                    tempObj = new CSystemChecks();
                    (tempObj as CSystemChecks).SetPacketData(packet);
                    break;
                case EPayloadType.ESignalGenerator:
                    tempObj = new CSignalGeneratorCmd();
                    (tempObj as CSignalGeneratorCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EDividerStateChange:
                    tempObj = new CDividerStateChange();
                    (tempObj as CDividerStateChange).SetPacketData(packet);
                    break;
                case EPayloadType.EPartitionPresetChange:
                    tempObj = new CPartitionPresetChange();
                    (tempObj as CPartitionPresetChange).SetPacketData(packet);
                    break;
                case EPayloadType.EStackStatus:
                    tempObj = new CStackChanged();
                    (tempObj as CStackChanged).SetPacketData(packet);
                    break;
                case EPayloadType.EFeedbackControl:
                    tempObj = new CFeedbackControl();
                    (tempObj as CFeedbackControl).SetPacketData(packet);
                    break;
                case EPayloadType.EIPAddressChange:
                    tempObj = new CIPAddressChanged();
                    (tempObj as CIPAddressChanged).SetPacketData(packet);
                    break;
                case EPayloadType.ESetRelativeValue:
                    tempObj = new CSetRelativeValue();
                    (tempObj as CSetRelativeValue).SetPacketData(packet);
                    break;
                case EPayloadType.ERamp:
                    tempObj = new CRamp();
                    (tempObj as CRamp).SetPacketData(packet);
                    break;
                case EPayloadType.ETestAudio:
                    tempObj = new CRFScanCmd();
                    (tempObj as CRFScanCmd).SetPacketData(packet);
                    break;
                case EPayloadType.EGetStackNetworkInfo:
                    tempObj = new CGetStackNetworkInfo();
                    (tempObj as CGetStackNetworkInfo).SetPacketData(packet);
                    break;
                case EPayloadType.ECommitChanges:
                    tempObj = new CCommitChangesCmd();
                    (tempObj as CCommitChangesCmd).SetPacketData(packet);
                    break;
                case EPayloadType.ERelayCmdSeconds:
                    tempObj = new CMacroDelaySec();
                    (tempObj as CMacroDelaySec).SetPacketData(packet);
                    break;
                case EPayloadType.ETransferVoipCerts:
                    tempObj = new CTransferVoipCerts();
                    (tempObj as CTransferVoipCerts).SetPacketData(packet);
                    break;
                case EPayloadType.ESetGatingGroupMembership:
                    tempObj = new CGatingGroupMembership();
                    (tempObj as CGatingGroupMembership).SetPacketData(packet);
                    break;
                // The message shows the member name, or the bare number when the byte is not a
                // defined EPayloadType.
                default:
                    throw new NotImplementedException(String.Format("Command {0} not implemented", commandID.ToString()));
            }

            return tempObj;
        }

        /// <summary>
        /// Converts a dequeued item back to an SPacket by casting its Command to the class implied
        /// by CommandID and calling GetPacketData. If CommandID and the stored object's type
        /// disagree, the as cast gives null, the call throws NullReferenceException, and
        /// GetNextItem does not catch it.
        /// </summary>
        private SPacket? GetPacket(RoomRSmartQueueItem qItem)
        {
            SPacket? tempObj = null;

            // CommandID is the byte set when the item was created: from GetCommandID for objects
            // and from the payload header for packets.
            EPayloadType commandID = (EPayloadType)qItem.CommandID;

            switch (commandID)
            {
                case EPayloadType.EDiscover:
                    tempObj = (qItem.Command as CDiscovery).GetPacketData();
                    break;
                case EPayloadType.EDisconnect:
                    tempObj = (qItem.Command as CDisconnect).GetPacketData();
                    break;
                case EPayloadType.EConnect:
                    tempObj = (qItem.Command as CConnect).GetPacketData();
                    break;
                case EPayloadType.EFirmwareUpdate:
                    tempObj = (qItem.Command as CFirmwareUpdate).GetPacketData();
                    break;
                case EPayloadType.EFirmwareUpgradeStatus:
                    tempObj = (qItem.Command as CFirmwareUpgradeStatus).GetPacketData();
                    break;
                case EPayloadType.EBrickDeviceCmd:
                    tempObj = (qItem.Command as CSystemReset).GetPacketData();
                    break;
                case EPayloadType.EMeterCmd:
                    tempObj = (qItem.Command as CMeterCmd).GetPacketData();
                    break;
                case EPayloadType.EGetValue:
                    tempObj = (qItem.Command as CGetValue).GetPacketData();
                    break;
                case EPayloadType.ESetValue:
                    tempObj = (qItem.Command as CSetValue).GetPacketData();
                    break;
                case EPayloadType.EGetLog:
                    tempObj = (qItem.Command as CGetLog).GetPacketData();
                    break;
                case EPayloadType.EGetSystemFile:
                    tempObj = (qItem.Command as CGetSystemFileCmd).GetPacketData();
                    break;
                case EPayloadType.ESetSystemFile:
                    tempObj = (qItem.Command as CSetSystemFileCmd).GetPacketData();
                    break;
                case EPayloadType.EVTable:
                    tempObj = (qItem.Command as CVTableCmd).GetPacketData();
                    break;
                case EPayloadType.ERebootCmd:
                    tempObj = (qItem.Command as CSystemShutdown).GetPacketData();
                    break;
                case EPayloadType.EDefaultCmd:
                    tempObj = (qItem.Command as CSystemDefault).GetPacketData();
                    break;
                case EPayloadType.EMatrixCmd:
                    tempObj = (qItem.Command as CMatrixCmd).GetPacketData();
                    break;
                case EPayloadType.EVersionCmd:
                    tempObj = (qItem.Command as CVersionCmd).GetPacketData();
                    break;
                case EPayloadType.ERelayCmd:
                    tempObj = (qItem.Command as CMacroDelay).GetPacketData();
                    break;
                case EPayloadType.EOutputsAttenMeters:
                    tempObj = (qItem.Command as CGetLiveValues).GetPacketData();
                    break;
                case EPayloadType.EGPIOOutputPinUpdate:
                    tempObj = (qItem.Command as CGpioOutputPinUpdate).GetPacketData();
                    break;
                case EPayloadType.EMacroCmd:
                    tempObj = (qItem.Command as CRunCommand).GetPacketData();
                    break;
                case EPayloadType.EDanteGlobalPortCmd:
                    tempObj = (qItem.Command as CDanteGlobalPortCmd).GetPacketData();
                    break;
                case EPayloadType.EDeleteFiles:
                    tempObj = (qItem.Command as CDeleteFiles).GetPacketData();
                    break;
                case EPayloadType.EClearMatrix:
                    tempObj = (qItem.Command as CClearMatrix).GetPacketData();
                    break;
                case EPayloadType.ETransferFileCmd:
                    tempObj = (qItem.Command as CTransferFile).GetPacketData();
                    break;
                case EPayloadType.EHeartbeat:
                    tempObj = (qItem.Command as CHeartBeat).GetPacketData();
                    break;
                case EPayloadType.EReplyFile:
                    tempObj = (qItem.Command as CFileContainer).GetPacketData();
                    break;
                case EPayloadType.EAddPassFilter:
                    tempObj = (qItem.Command as CPassFilterCmd).GetPacketData();
                    break;
                case EPayloadType.EAddShelvingFilter:
                    tempObj = (qItem.Command as CShelvingFilterCmd).GetPacketData();
                    break;
                case EPayloadType.EAddPeqFilter:
                    tempObj = (qItem.Command as CPeqFilterCmd).GetPacketData();
                    break;
                case EPayloadType.EAddHornFilter:
                    tempObj = (qItem.Command as CHornFilterCmd).GetPacketData();
                    break;
                case EPayloadType.EAddCrossoverFilter:
                    tempObj = (qItem.Command as CCrossoverFilterCmd).GetPacketData();
                    break;
                case EPayloadType.EAddNotchFilter:
                    tempObj = (qItem.Command as CNotchFilterCmd).GetPacketData();
                    break;
                case EPayloadType.ERemoveFilter:
                    tempObj = (qItem.Command as CClearFilter).GetPacketData();
                    break;
                case EPayloadType.ESetDateTime:
                    tempObj = (qItem.Command as CStackDateTimeCmd).GetPacketData();
                    break;
                case EPayloadType.EAudioPresenceCmd:
                    tempObj = (qItem.Command as CAudioPresenceCmd).GetPacketData();
                    break;
                case EPayloadType.EGatePresenceCmd:
                    tempObj = (qItem.Command as CGatePresenceCmd).GetPacketData();
                    break;
                case EPayloadType.EIndentify:
                    tempObj = (qItem.Command as CIdentify).GetPacketData();
                    break;
                case EPayloadType.ESystemChecks:
                    tempObj = (qItem.Command as CSystemChecks).GetPacketData();
                    break;
                case EPayloadType.ESignalGenerator:
                    tempObj = (qItem.Command as CSignalGeneratorCmd).GetPacketData();
                    break;
                case EPayloadType.EDividerStateChange:
                    tempObj = (qItem.Command as CDividerStateChange).GetPacketData();
                    break;
                case EPayloadType.EPartitionPresetChange:
                    tempObj = (qItem.Command as CPartitionPresetChange).GetPacketData();
                    break;
                case EPayloadType.EStackStatus:
                    tempObj = (qItem.Command as CStackChanged).GetPacketData();
                    break;
                case EPayloadType.EFeedbackControl:
                    tempObj = (qItem.Command as CFeedbackControl).GetPacketData();
                    break;
                case EPayloadType.EIPAddressChange:
                    tempObj = (qItem.Command as CIPAddressChanged).GetPacketData();
                    break;
                case EPayloadType.ESetRelativeValue:
                    tempObj = (qItem.Command as CSetRelativeValue).GetPacketData();
                    break;
                case EPayloadType.ERamp:
                    tempObj = (qItem.Command as CRamp).GetPacketData();
                    break;
                case EPayloadType.ETestAudio:
                    tempObj = (qItem.Command as CRFScanCmd).GetPacketData();
                    break;
                case EPayloadType.EGetStackNetworkInfo:
                    tempObj = (qItem.Command as CGetStackNetworkInfo).GetPacketData();
                    break;
                case EPayloadType.ECommitChanges:
                    tempObj = (qItem.Command as CCommitChangesCmd).GetPacketData();
                    break;
                case EPayloadType.ERelayCmdSeconds:
                    tempObj = (qItem.Command as CMacroDelaySec).GetPacketData();
                    break;
                case EPayloadType.ETransferVoipCerts:
                    tempObj = (qItem.Command as CTransferVoipCerts).GetPacketData();
                    break;
                case EPayloadType.ESetGatingGroupMembership:
                    tempObj = (qItem.Command as CGatingGroupMembership).GetPacketData();
                    break;
                // Reached for any ID missing from this table, including a byte that is not a
                // defined EPayloadType.
                default:
                    throw new NotImplementedException(String.Format("Command {0} not implemented", commandID.ToString()));
            }

            return tempObj;
        }
    }
}
