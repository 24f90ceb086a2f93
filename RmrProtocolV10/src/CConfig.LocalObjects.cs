/*
 * Makes a CConfig the root of a tree of objects addressed by location paths. SetLocationNodes
 * builds this object's path by appending its own node to a parent path, then passes that path down
 * to every child collection. GetLocalObject and SetLocalObject test whether this path is a prefix
 * of a requested path, and either answer for this object or hand longer paths to child lookup.
 * GetValue and SetValue resolve the path the same way, then read or write one of three properties
 * here or forward the call to the resolved object through dynamic dispatch. Lookups compare
 * against LocationID as it stands, so the path built here decides what they can match.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace RmrProtocol_V10
{
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        #region Helper functions

        #region SetLocationNodes
        /// <summary>
        /// When addNode is true, nodes is treated as the parent path and a node for this object
        /// (its ID, type 1070) is appended to it. When addNode is false, the existing LocationID is
        /// reused unchanged. For example, a parent path of 2 nodes yields Count 3, with this
        /// object's node at index 2.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode)
            {
                //Add my ID to the array
                CIDNode temp = new CIDNode();
                temp.ObjectID = this.ID;
                temp.Type = 1070u;

                //Update the location ID
                CIDNode[] tempIDs = new CIDNode[nodes.Length + 1];
                // The path is built in a new array one element longer, so the caller's array is
                // not modified; a null nodes argument throws here.
                Array.Copy(nodes, tempIDs, nodes.Length);
                tempIDs[tempIDs.Length - 1] = temp;
                this.LocationID.VersionNumber = 1;
                // Count is a byte, so a path longer than 255 nodes would wrap around.
                this.LocationID.Count = (byte)tempIDs.Length;
                this.LocationID.IDNode = tempIDs;
                // TotalSize is taken from the payload length that GetPayloadData reports, so it
                // has to be read after Count and IDNode have been set.
                C1Packet.SPayload pd;
                LocationID.GetPayloadData(out pd);
                LocationID.TotalSize = pd.Header.PayloadLength;
            }

            // Every child collection below receives this object's path array; when addNode is
            // false, this is whatever LocationID already held.
            foreach (var inputs in this._Inputs)
                inputs.SetLocationNodes(LocationID.IDNode);
            foreach (var microphones in this._Microphones)
                microphones.SetLocationNodes(LocationID.IDNode);
            foreach (var outputs in this._Outputs)
                outputs.SetLocationNodes(LocationID.IDNode);
            foreach (var telcoreceives in this._TelcoReceives)
                telcoreceives.SetLocationNodes(LocationID.IDNode);
            foreach (var telcotransmits in this._TelcoTransmits)
                telcotransmits.SetLocationNodes(LocationID.IDNode);
            foreach (var skypetransmits in this._SkypeTransmits)
                skypetransmits.SetLocationNodes(LocationID.IDNode);
            foreach (var voiptransmits in this._VoipTransmits)
                voiptransmits.SetLocationNodes(LocationID.IDNode);
            foreach (var usbtransmits in this._UsbTransmits)
                usbtransmits.SetLocationNodes(LocationID.IDNode);
            foreach (var procblocks in this._ProcBlocks)
                procblocks.SetLocationNodes(LocationID.IDNode);
            foreach (var faders in this._Faders)
                faders.SetLocationNodes(LocationID.IDNode);
            foreach (var usbreceives in this._UsbReceives)
                usbreceives.SetLocationNodes(LocationID.IDNode);
            foreach(var skypereceives in this._SkypeReceives)
                skypereceives.SetLocationNodes(LocationID.IDNode);
            foreach (var voipreceives in this._VoipReceives)
                voipreceives.SetLocationNodes(LocationID.IDNode);
            foreach (var speakeroutput in this._SpeakerOutput)
                speakeroutput.SetLocationNodes(LocationID.IDNode);
            foreach (var bformmics in this._BeamFormingMicrophones)
                bformmics.SetLocationNodes(LocationID.IDNode);
           foreach (var gategrpprops in this._GatingGroupPropsObjs)
               gategrpprops.SetLocationNodes(LocationID.IDNode);
           foreach (var crosspoints in this._Crosspoints)
             crosspoints.SetLocationNodes(LocationID.IDNode);
           foreach (var basicmic in this._BasicMicrophones)
               basicmic.SetLocationNodes(LocationID.IDNode);
           foreach (var dantein in this._DanteInput)
               dantein.SetLocationNodes(LocationID.IDNode);
           foreach (var aecref in this._AECRefs)
               aecref.SetLocationNodes(LocationID.IDNode);
           foreach (var evact in this._EventActions)
               evact.SetLocationNodes(LocationID.IDNode);
           foreach (var outgr in this._OutputGRs)
               outgr.SetLocationNodes(LocationID.IDNode);
           foreach (var danteout in _DanteOutput)
                danteout.SetLocationNodes(LocationID.IDNode);
           foreach (var stdmic in this._StandardMicrophone)
                stdmic.SetLocationNodes(LocationID.IDNode);
           foreach (var outrefcustprop in this._OutputRefCustomPropsArray)
                outrefcustprop.SetLocationNodes(LocationID.IDNode);
           foreach (var outrefprop in this._OutputRefPropsArray)
               outrefprop.SetLocationNodes(LocationID.IDNode);
           foreach (var dlgmics in this._DialogMicrophones)
               dlgmics.SetLocationNodes(LocationID.IDNode);
           foreach (var usbrxexp in this._UsbReceiveExps)
               usbrxexp.SetLocationNodes(LocationID.IDNode);
           foreach (var usbtxexp in this._UsbTransmitExps)
               usbtxexp.SetLocationNodes(LocationID.IDNode);
            //For Huddle
           foreach(var auxrx in this._HuddleAuxReceives)
               auxrx.SetLocationNodes(LocationID.IDNode);
           foreach (var auxtx in this._HuddleAuxTransmits)
               auxtx.SetLocationNodes(LocationID.IDNode);
           foreach (var hudmic in this._HuddleMicrophones)
               hudmic.SetLocationNodes(LocationID.IDNode);
           foreach (var hudout in this._HuddleOutputs)
               hudout.SetLocationNodes(LocationID.IDNode);
           foreach (var lineinput in this._HuddleLineInputs)
               lineinput.SetLocationNodes(LocationID.IDNode);
           foreach (var spkoutput in this._HuddleSpeakerOutputs)
               spkoutput.SetLocationNodes(LocationID.IDNode);
           foreach (var btrx in this._BluetoothReceives)
               btrx.SetLocationNodes(LocationID.IDNode);
           foreach (var bttx in this._BluetoothTransmits)
               bttx.SetLocationNodes(LocationID.IDNode);
           foreach (var hudprocBlk in this._HuddleProcBlocks)
               hudprocBlk.SetLocationNodes(LocationID.IDNode);
            //For Center Table
           foreach (var ctbfmic in this._CTBeamformingMicrophones)
               ctbfmic.SetLocationNodes(LocationID.IDNode);
           foreach (var ctdbfmic in this._CTDBeamformingMicrophones)
               ctdbfmic.SetLocationNodes(LocationID.IDNode);
           foreach (var mixblk in this._MixerBlock)
               mixblk.SetLocationNodes(LocationID.IDNode);
           foreach (var ctspkoutput in this._CTSpeakerOutput)
               ctspkoutput.SetLocationNodes(LocationID.IDNode);
           foreach (var mixblkgrp in this._MixerBlockGroup)
               mixblkgrp.SetLocationNodes(LocationID.IDNode);
           // Runs after all the collections above have been updated.
           SetNewerLocationNodes();
        }
        #endregion

        #region GetLocalObject
        // This function is provided for the user interface so they can jump around objects easily..
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            // Returns null unless this object's path is a prefix of locationid. With this path
            // [A,B]: [A,B,C] goes to child lookup, [A,B] returns this, and [A,X,C] returns null. A
            // shorter request such as [A] also returns null because of the Count check.
            Object obj = null;
            CLocationID cur_location = this.LocationID;

            if (cur_location.Count <= locationid.Count)
            {
                bool found = true;
                // The loop compares only this object's own nodes; any extra nodes in locationid
                // identify descendants.
                for (ushort i = 0; i < cur_location.Count; i++)
                {
                    if (!cur_location.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)

                {
                    // A request longer than this path can only name a descendant, so the child
                    // search resolves it.
                    if (locationid.Count > cur_location.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }

            return obj;
        }
        #endregion

        #region SetLocalObject
        // This function is provided for the user interface so they can jump around the object and change values
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            // Uses the same prefix match as GetLocalObject. On an exact match, values are copied
            // through SetValues only when obj is a CConfig; any other obj type returns false and
            // changes nothing.
            bool ret = false;
            CLocationID cur_location = this.LocationID;

            if (cur_location.Count <= locationid.Count)
            {
                bool found = true;
                // Might be a child object, walk through the IDs and see if we find them all..

                for (ushort i = 0; i < cur_location.Count; i++)
                {
                    if (!cur_location.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)

                {
                    if (locationid.Count > cur_location.Count)
                    {
                        // The result depends entirely on whether the child search finds and
                        // updates the target.
                        ret = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CConfig)
                    {
                        SetValues((CConfig)(obj));
                        ret = true;
                    }
                }
            }

            return ret;
        }
        #endregion

        #region GetValue
        public virtual Object GetValue(CLocationID locationid, uint propertyid)
        {
            // Resolves the path first; an unmatched path returns null without reading any
            // property.
            Object ret = null;
            Object obj = this.GetLocalObject(locationid);

            if (obj != null)
            {

                if ((obj as CConfig) != null)
                {
                    // Only three ids are handled here: 0x0000 Name, 0x009A ID and 0x00FF IsActive.
                    // Any other id leaves ret null.
                    switch (propertyid)
                    {
                        case 0x0000:
                            ret = this.Name;
                            break;
                        case 0x009A:
                            ret = this.ID;
                            break;
                        case 0x00FF:
                            ret = this.IsActive;
                            break;
                    }
                }
                else
                {
                    // The resolved object is not a CConfig, so GetValue is bound at run time. An
                    // object with no matching GetValue method raises a runtime binder exception
                    // instead of returning null.
                    dynamic thing = obj;
                    ret = thing.GetValue(locationid, propertyid);
                }
            }

            return ret;
        }
        #endregion

        #region SetValue
        public virtual bool SetValue(CLocationID locationid, uint propertyid, Object value)
        {
            bool ret = false;
            // Like GetValue, this returns false for a path that resolves to nothing.
            Object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if ((obj as CConfig) != null)
                {
                    // Its for us...

                    switch (propertyid)
                    {
                        case 0x0000:
                            // Values are converted rather than cast, so for example the string
                            // "42" is accepted for ID. Convert.ToUInt32 throws on a negative or
                            // out-of-range number and on text that does not parse.
                            this.Name = Convert.ToString(value);
                            break;
                        case 0x009A:
                            this.ID = Convert.ToUInt32(value);
                            break;
                        case 0x00FF:
                            this.IsActive = Convert.ToBoolean(value);
                            break;
                    }

                    // Returns true for a CConfig target even when propertyid matches none of the
                    // cases and nothing changed.
                    ret = true;
                }

                else
                {
                    // Not for us, but it exists, keep trying.
                  dynamic  thing =  obj;
                    // Forwarded through dynamic dispatch, so the child's own SetValue decides the
                    // result. A missing method fails at run time.
                    ret = thing.SetValue(locationid, propertyid, value);
                }
            }

            return ret;
        }
        #endregion

        #endregion


    }
}
