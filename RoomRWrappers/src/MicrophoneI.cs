/*
 * Wraps one output-reference record from the RmrProtocol_V10 layer, either the reference-based
 * COutputRefProps or the custom COutputRefCustomProps, and exposes its microphone-reference and
 * exclusion crosspoints as observable lists of OutRefCrosspoint. Each constructor copies the
 * record's crosspoint arrays into those lists, and from then on the lists are the working copy.
 * The OutputRefProps and OutputRefCustomProps getters write the lists back into the wrapped record
 * before returning it. The add and delete methods edit the lists, send a CMatrixCmd through the
 * ICommandConsumer when sending is allowed, and raise PropertyChanged with the affected input ID
 * as the property name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Helper;
using RmrProtocol_V10;
using Common.Helper;
using static RmrProtocol_V10.Constants;
using Common.Interfaces;
using System.Xml.Linq;

namespace RoomRWrappers
{    
    public class WOutputReferenceProps : INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Each constructor sets only one of these two fields. Every accessor below tests
        /// _cOutputRefPropsObj for null to decide which record to read or write.
        /// </summary>
        RmrProtocol_V10.COutputRefProps _cOutputRefPropsObj;
        RmrProtocol_V10.COutputRefCustomProps _cOutputRefCustomPropsObj;
        /// <summary>
        /// May be null. Command paths check it before calling SendChangedMatrixCommand, which does
        /// not check it itself.
        /// </summary>
        private ICommandConsumer _commandConsumer;
        #endregion
        #region constructors
        /// <summary>
        /// Reference-based form. It fills only MicRefList, so ExclusionList stays null, which is
        /// why several methods below test it for null.
        /// </summary>
        public WOutputReferenceProps(RmrProtocol_V10.COutputRefProps cOutputRefPropsObj, ICommandConsumer commandConsumer = null)
        {
            this.OutputRefType = Common.Utahsystem.OutputRefType.OutputRefType_ReferenceBased;
            _commandConsumer = commandConsumer;
            AllowSendingCommands = true;
            _cOutputRefPropsObj = cOutputRefPropsObj;
            this.MicRefList = new ObservableCollection<OutRefCrosspoint>();
            foreach (RmrProtocol_V10.COutputRefCpt cpt in cOutputRefPropsObj.MicRefOutputRefCpts)
            {
                // The protocol stores the routable type as a number and it is cast straight to the
                // enum, so an unlisted value passes through as an unnamed enum value.
                this.MicRefList.Add(new OutRefCrosspoint(cpt.InputChannelID, (Common.Utahsystem.RoutableType)cpt.InputRoutableType ));
            }
        }

        /// <summary>
        /// Custom form. It fills both MicRefList and ExclusionList from the record's two crosspoint
        /// arrays.
        /// </summary>
        public WOutputReferenceProps(RmrProtocol_V10.COutputRefCustomProps cOutputRefCustomPropsObj, ICommandConsumer commandConsumer = null)
        {
            this.OutputRefType = Common.Utahsystem.OutputRefType.OutputRefType_Custom;
            _commandConsumer = commandConsumer;
            AllowSendingCommands = true;
            _cOutputRefCustomPropsObj = cOutputRefCustomPropsObj;
            this.MicRefList = new ObservableCollection<OutRefCrosspoint>();
            this.ExclusionList = new ObservableCollection<OutRefCrosspoint>();
            foreach (RmrProtocol_V10.COutputRefCpt cpt in cOutputRefCustomPropsObj.MicRefOutputRefCpts)
            {
                this.MicRefList.Add(new OutRefCrosspoint(cpt.InputChannelID, (Common.Utahsystem.RoutableType)cpt.InputRoutableType ));
            }
            foreach (RmrProtocol_V10.COutputRefCpt cpt in cOutputRefCustomPropsObj.ExclusionOutputRefCpts)
            {
                this.ExclusionList.Add(new OutRefCrosspoint(cpt.InputChannelID, (Common.Utahsystem.RoutableType)cpt.InputRoutableType ));
            }
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion IDisposable
        #region Member Methods
        /// <summary>
        /// Builds a matrix command for a single crosspoint and sends its packet data at once. The
        /// crosspoint type is written twice, as MatrixCmdType and as OutputRefCrosspointType.
        /// createRoute becomes the Route flag: true when adding, false when removing. The caller
        /// must make sure _commandConsumer is not null.
        /// </summary>
        private void SendChangedMatrixCommand(OutRefCrosspoint outRefCpt, Common.Utahsystem.OutputRefCrosspointType cptType, bool createRoute)
        {
            CMatrixCmd command = new CMatrixCmd();

            command.MatrixCmdType = (byte)cptType;

            COutputRefCpt OutputRefCptObj = new COutputRefCpt();
            OutputRefCptObj.InputChannelID = outRefCpt.InputID
            ;
            OutputRefCptObj.InputRoutableType = (short)outRefCpt.InputRoutableType;
            OutputRefCptObj.Route = createRoute;
            OutputRefCptObj.OutputRefCrosspointType = (ushort)((byte)cptType);

            // The crosspoint is tied to the wrapped record through its location ID, taken from
            // whichever record this instance holds.
            if (_cOutputRefPropsObj != null)
            {
                OutputRefCptObj.OutputRefPropsLocID = this._cOutputRefPropsObj.LocationID;
            }
            else
            {
                OutputRefCptObj.OutputRefPropsLocID = this._cOutputRefCustomPropsObj.LocationID;
            }
            command.OutputRefCpt = OutputRefCptObj;

            this._commandConsumer.SendCommand(command.GetPacketData());
        }
        #endregion
        #region public properties
        /// <summary>
        /// Both constructors set this to true. When false, list edits still happen locally and
        /// still raise PropertyChanged, but no matrix command is sent.
        /// </summary>
        public bool AllowSendingCommands { get; set; }
        public string Name
        {
            get
            {
                if (_cOutputRefPropsObj != null)
                {
                    return _cOutputRefPropsObj.Name;
                }
                else
                {
                    return _cOutputRefCustomPropsObj.Name;
                }
            }
            set
            {
                if (_cOutputRefPropsObj != null)
                {
                    _cOutputRefPropsObj.Name = value;
                }
                else
                {
                    _cOutputRefCustomPropsObj.Name = value;
                }
            }
        }
        /// <summary>
        /// Returns null unless this wraps the reference-based record. Otherwise each read first
        /// overwrites the record's MicRefOutputRefCpts with a fresh array built from MicRefList, so
        /// the returned object reflects the current list.
        /// </summary>
        public COutputRefProps OutputRefProps
        {
            get
            {
                if (this.OutputRefType != Common.Utahsystem.OutputRefType.OutputRefType_ReferenceBased)
                {
                    return null;
                }

                _cOutputRefPropsObj.MicRefOutputRefCpts = GetMicRefCrosspointArray();
                return _cOutputRefPropsObj;
            }
        }
        public COutputRefCustomProps OutputRefCustomProps
        {
            get
            {
                if (this.OutputRefType != Common.Utahsystem.OutputRefType.OutputRefType_Custom)
                {
                    return null;
                }

                // Rebuilds the exclusion array from ExclusionList in list order. Each entry gets
                // Route true and the exclusion-list type. In custom mode _cOutputRefPropsObj is
                // null, so the custom record's location ID is used.
                int i = 0;
                COutputRefCpt[] outputRefCptArray = new COutputRefCpt[ExclusionList.Count];
                foreach (OutRefCrosspoint OutRefCpt in ExclusionList)
                {
                    outputRefCptArray[i] = new COutputRefCpt();
                    outputRefCptArray[i].InputChannelID = OutRefCpt.InputID;
                    outputRefCptArray[i].InputRoutableType = (short)OutRefCpt.InputRoutableType;
                    outputRefCptArray[i].Route = true;
                    outputRefCptArray[i].OutputRefCrosspointType = (ushort)Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_ExclusionList;
                    if (_cOutputRefPropsObj != null)
                    {
                        outputRefCptArray[i].OutputRefPropsLocID = this._cOutputRefPropsObj.LocationID;
                    }
                    else
                    {
                        outputRefCptArray[i].OutputRefPropsLocID = this._cOutputRefCustomPropsObj.LocationID;
                    }
                    i ++;
                }

                // Both arrays on the wrapped record are replaced, so each read mutates the record
                // to mirror the two lists.
                _cOutputRefCustomPropsObj.ExclusionOutputRefCpts = outputRefCptArray;
                _cOutputRefCustomPropsObj.MicRefOutputRefCpts = GetMicRefCrosspointArray();
                return _cOutputRefCustomPropsObj;
            }
        }

        /// <summary>
        /// Converts MicRefList into protocol crosspoints, one per entry in list order, each with
        /// Route true and the mic-reference type. A list holding inputs 3 and 8 yields two elements
        /// with InputChannelIDs 3 and 8. An empty list yields an empty array, not null.
        /// </summary>
        private COutputRefCpt[] GetMicRefCrosspointArray()
        {
            int i = 0;
            COutputRefCpt[] outputRefCptArray = new COutputRefCpt[MicRefList.Count];
            foreach (OutRefCrosspoint OutRefCpt in MicRefList)
            {
                outputRefCptArray[i] = new COutputRefCpt();
                outputRefCptArray[i].InputChannelID = OutRefCpt.InputID;
                outputRefCptArray[i].InputRoutableType = (short)OutRefCpt.InputRoutableType;
                outputRefCptArray[i].Route = true;
                outputRefCptArray[i].OutputRefCrosspointType = (ushort)Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_MicRef;
                if (_cOutputRefPropsObj != null)
                {
                    outputRefCptArray[i].OutputRefPropsLocID = this._cOutputRefPropsObj.LocationID;
                }
                else
                {
                    outputRefCptArray[i].OutputRefPropsLocID = this._cOutputRefCustomPropsObj.LocationID;
                }
                i ++;
            }
            return outputRefCptArray;
        }
        public CLocationID OutputChannelLocationID 
        { 
            get  
            { 
                if (_cOutputRefPropsObj != null)
                {
                    return _cOutputRefPropsObj.OutputChannelLocationID;
                }
                else
                {
                    return _cOutputRefCustomPropsObj.OutputChannelLocationID;
                }
           } 
        }
        public uint OutputRefID { 
            get  
            { 
                if (_cOutputRefPropsObj != null)
                {
                    return _cOutputRefPropsObj.OutputRefID;
                }
                else
                {
                    return  _cOutputRefCustomPropsObj.OutputRefID;
                }
            } 
        }
        public ObservableCollection<OutRefCrosspoint> MicRefList { get; set; }
        public ObservableCollection<OutRefCrosspoint> ExclusionList { get; set; }
        public Common.Utahsystem.OutputRefType OutputRefType { get; }

        public CLocationID LocationID
        {
            get
            {
                if (_cOutputRefPropsObj != null)
                {
                    return _cOutputRefPropsObj.LocationID;
                }
                else
                {
                    return _cOutputRefCustomPropsObj.LocationID;
                }
            }
        }
        /// <summary>
        /// Returns only the input IDs, in list order, without their routable types.
        /// </summary>
        public List<uint> GetMicRefList()
        {
            List<uint> ids = new List<uint>();
            foreach (OutRefCrosspoint outRefCpt in this.MicRefList)
            {
                ids.Add(outRefCpt.InputID);
            }
            return ids;
        }
        public List<uint> GetExclusionIDList()
        {
            List<uint> ids = new List<uint>();
            foreach (OutRefCrosspoint outRefCpt in this.ExclusionList)
            {
                ids.Add(outRefCpt.InputID);
            }
            return ids;
        }
        #endregion

        #region MicRefList methods
        /// <summary>
        /// Duplicates are matched by input ID alone, so adding an existing ID with a different
        /// routable type is skipped with no command and no event. A new entry is appended first. A
        /// route-creating mic-reference command is then sent if sending is allowed and a consumer
        /// exists. Finally PropertyChanged fires with the ID as text, for example "12".
        /// </summary>
        public void AddMicrophoneRef(uint logicalCompMicID,  Common.Utahsystem.RoutableType micRoutableType)
        {
            bool exists = false;
            foreach (OutRefCrosspoint crossPt in this.MicRefList)
            {
                if (crossPt.InputID == logicalCompMicID)
                {
                    exists = true;
                    break;
                }
            }
            if (false == exists)
            {
                OutRefCrosspoint OutRefCpt = new OutRefCrosspoint(logicalCompMicID, micRoutableType);
                this.MicRefList.Add(OutRefCpt);

                if (this.AllowSendingCommands)
                {
                    if (_commandConsumer != null)
                    {
                        SendChangedMatrixCommand(OutRefCpt, Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_MicRef, true);
                    }
                }

                RaisePropertyChanged(logicalCompMicID);
            }
        }

        /// <summary>
        /// Removes only the first entry with this ID, and an unknown ID does nothing. Passing
        /// sendMessage as false suppresses the command, but PropertyChanged is still raised.
        /// </summary>
        public void DeleteMicrophoneRef(uint logicalCompMicID, bool sendMessage = true)
        {
            foreach (OutRefCrosspoint crossPt in this.MicRefList)
            {
                if (crossPt.InputID == logicalCompMicID)
                {
                    MyDebug.WriteLine("WOutputReferenceProps", "DeleteMicrophoneRef", string.Format("Removing output ref {0}", crossPt), Slf.LogLevel.Info);
                    this.MicRefList.Remove(crossPt);

                    if (sendMessage && this.AllowSendingCommands)
                    {
                        if (_commandConsumer != null)
                        {
                            MyDebug.WriteLine("WOutputReferenceProps", "DeleteMicrophoneRef", "Sending SendChangedMatrixCommand for " + crossPt.ToString(), Slf.LogLevel.Info);
                            SendChangedMatrixCommand(crossPt, Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_MicRef, false);
                        }
                    }

                    RaisePropertyChanged(logicalCompMicID);

                    // The loop must stop right after Remove, because continuing to enumerate a
                    // collection that has just been changed throws InvalidOperationException.
                    break;
                }
            }
        }
        #endregion

        #region ExclusionList methods
        /// <summary>
        /// Follows the same rules as AddMicrophoneRef, but works on ExclusionList and sends the
        /// exclusion-list crosspoint type.
        /// </summary>
        public void AddExclusionListItem(uint logicalCompID, Common.Utahsystem.RoutableType routableType)
        {
            bool exists = false;
            foreach (OutRefCrosspoint crossPt in this.ExclusionList)
            {
                if (crossPt.InputID == logicalCompID )
                {
                    exists = true;
                    break;
                }
            }
            if (false == exists)
            {
                OutRefCrosspoint OutRefCpt = new OutRefCrosspoint(logicalCompID, routableType);
                this.ExclusionList.Add(OutRefCpt);

                if (this.AllowSendingCommands && (_commandConsumer != null))
                {
                    SendChangedMatrixCommand(OutRefCpt, Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_ExclusionList, true);
                }

                RaisePropertyChanged(logicalCompID);
            }
        }

        /// <summary>
        /// A null list or an unknown ID is a no-op. Otherwise the first match is removed, a
        /// route-removing command goes out when allowed, and PropertyChanged is raised.
        /// </summary>
        public void DeleteExclusionListItem(uint logicalCompID)
        {
            if (this.ExclusionList != null)
            {
                foreach (OutRefCrosspoint crossPt in this.ExclusionList)
                {
                    if (crossPt.InputID == logicalCompID )
                    {
                        MyDebug.WriteLine("WOutputReferenceProps", "DeleteMicrophoneRef", string.Format("Removing exclusion list item {0}", crossPt), Slf.LogLevel.Info);
                        this.ExclusionList.Remove(crossPt);

                        if (this.AllowSendingCommands && (_commandConsumer != null))
                        {
                            SendChangedMatrixCommand(crossPt, Common.Utahsystem.OutputRefCrosspointType.OutputRefCrosspoint_ExclusionList, false);
                        }

                        RaisePropertyChanged(logicalCompID);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Clears both lists locally only. No matrix commands are sent and this class raises no
        /// PropertyChanged, though each collection raises its own change notification.
        /// </summary>
        public void DeleteAllMicRefAndExclusionListRefs()
        {
            if (this.ExclusionList != null)
            {
                this.ExclusionList.Clear();
            }
            if (this.MicRefList != null)
            {
                this.MicRefList.Clear();
            }
        }

        #endregion
        #region general methods
        /// <summary>
        /// Returns false when ExclusionList is null or empty. Otherwise it searches a freshly built
        /// list of IDs.
        /// </summary>
        public bool ContainsExclusionListID(uint logicalInputComponentID)
        {
            bool bRet = false;
            if (this.ExclusionList != null && this.ExclusionList.Count > 0)
            {
                bRet = this.GetExclusionIDList().Contains(logicalInputComponentID);
            }
            return bRet;
        }
        /// <summary>
        /// Copies an existing source entry under a new ID into each list that holds the source,
        /// keeping the source's routable type. For example, if MicRefList holds input 5 and the
        /// call is (5, 9), an entry for 9 with 5's routable type is appended. Unlike the add
        /// methods, this sends no command, raises no PropertyChanged and does not check whether
        /// destChannelID is already present.
        /// </summary>
        public void AddCrosspointIfSourceExists(uint sourceChannelID, uint destChannelID)
        {
            OutRefCrosspoint outRefCpt = (from crossPt in this.MicRefList where crossPt.InputID == sourceChannelID select crossPt).FirstOrDefault();
            if (outRefCpt != null)
            {
                this.MicRefList.Add(new OutRefCrosspoint(destChannelID, outRefCpt.InputRoutableType ));
            }
            if (this.ExclusionList != null)
            {
                outRefCpt = (from crossPt in this.ExclusionList where crossPt.InputID == sourceChannelID select crossPt).FirstOrDefault();
                if (outRefCpt != null)
                {
                    this.ExclusionList.Add(new OutRefCrosspoint(destChannelID, outRefCpt.InputRoutableType));
                }
            }
        }
        /// <summary>
        /// Reads MicRefList.Count directly, relying on both constructors having created the list.
        /// </summary>
        public bool ContainsMicRefID(uint micID)
        {
            bool bRet = false;
            if (this.MicRefList.Count > 0)
            {
                bRet = this.GetMicRefList().Contains(micID);
            }
            return bRet;
        }
        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event's property name is the input ID as decimal text rather than a member name, so
        /// listeners must treat it as an ID.
        /// </summary>
        protected void RaisePropertyChanged(uint inputChannelID)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(inputChannelID.ToString()));
        }
        #endregion INotifyPropertyChanged

        #region ToString

        /// <summary>
        /// When Name is empty, falls back to object.ToString, which gives the type name.
        /// </summary>
        public override string ToString()
        {
            if (Name.Length > 0)
                return Name;

            return base.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Immutable pair of an input ID and its routable type. It serves as one entry in either list.
    /// </summary>
    public class OutRefCrosspoint
    {
        public uint InputID { get;  }
        public Common.Utahsystem.RoutableType InputRoutableType { get;  }
        public OutRefCrosspoint(uint inputID, Common.Utahsystem.RoutableType routableType)
        {
            this.InputID = inputID;
            this.InputRoutableType = routableType;
        }
        public override string ToString()
        {
            // Produces the enum name, a colon and the ID, for example the routable type's name
            // followed by ":7" for ID 7.
            return string.Format("{0}:{1}", InputRoutableType.ToString(), InputID);
        }
    }
}
