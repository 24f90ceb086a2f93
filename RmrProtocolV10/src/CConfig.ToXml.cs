/*
 * Serializes a configuration object and all of the collections it owns into a LINQ to XML element,
 * then appends that element to an element the caller supplies. The single ToXml method writes the
 * object's own scalar fields as attributes and writes back any attributes it kept aside. For each
 * collection it then records the count as an attribute and builds a container element of the same
 * name, filled by calling ToXml on each entry in index order. A Boolean success flag is passed
 * along the whole walk: the first entry that reports failure ends it, and any exception is turned
 * into false. The finished element is attached to the parent only at the very end, so a failed
 * call leaves the parent as it was.
 */
namespace RmrProtocol_V10
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using System.ComponentModel;

    public partial class CConfig 
        : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true only when the whole element was built and appended to rootNode, and false
        /// otherwise. rootNode is only used to call Add, so passing it by ref never replaces the
        /// caller's element. The name and index come from a parent that serializes this object as
        /// one entry of an array, the same way this method serializes its own children below. The
        /// index is stored as decimal text, so index 4 becomes XmlArrayIndex="4" and the top-level
        /// default of 0 becomes "0". Because the method is virtual, a derived class can replace the
        /// whole layout.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", uint index = 0)
        {           
           // Starts as true so that a configuration whose collections are all empty, and whose
           // LocationID and AddNewerXml steps succeed, falls through to the final return with
           // true.
           Boolean success = true;
           
           // Every step below runs inside this block, including indexing into the collections and
           // the children's own ToXml calls. An exception anywhere is therefore reported to the
           // caller as false and does not propagate.
           try
           {
               // An empty name gives the plain element name Config; any other name becomes a
               // prefix, so a parent passing Main yields Main_Config. A null name is not equal to
               // the empty string and concatenates as empty, giving _Config. The element is
               // created detached and stays detached until the end, which keeps a half-built tree
               // out of rootNode.
               XElement node = new XElement((name == "")?"Config":name + "_Config");
               
               // Record where in the array it came from
               node.SetAttributeValue("XmlArrayIndex", index);
               
               // LINQ to XML drops an attribute whose value is null, so a null Name leaves no Name
               // attribute at all rather than an empty one. ID and IsActive are converted with XML
               // formatting, which writes a Boolean as lowercase true or false.
               node.SetAttributeValue("Name", this._Config.Name);
               node.SetAttributeValue("ID", this._Config.ID);
               node.SetAttributeValue("IsActive", this._Config.IsActive);
               
               // Write out unknown attributes
               foreach (XAttribute unknownValue in _UnknownAttributes)
               {
                  // SetAttributeValue replaces an existing attribute of the same name. An unknown
                  // attribute called Name or ID therefore overwrites the value written just above,
                  // and a count attribute written later with the same name as an unknown one
                  // overwrites that in turn. Only the name and value are taken; the attribute
                  // objects themselves stay in _UnknownAttributes. Writing them out here means
                  // attributes this layout does not name still appear in the output.
                  node.SetAttributeValue(unknownValue.Name, unknownValue.Value);
               }
               
               // _InputsCount
               node.SetAttributeValue("_InputsCount",this._InputsCount);
               
               // The count attribute and the container are produced for every collection whatever
               // its size. With an _InputsCount of 0 the loop body never runs, but an empty Inputs
               // element is still added, so each container name is present even when the
               // collection is empty.
               XElement elementInputs = new XElement("Inputs");
               // Inputs - CInput
               for (uint n = 0; n < this._InputsCount; n++)
               {
                  // The loop bound comes from the count field, not from the collection itself, so
                  // the two must agree. With a count of 3 the calls are Inputs[0], Inputs[1] and
                  // Inputs[2], each given the container by ref, the collection name and its
                  // position n. Any exception from reading an entry is caught below and turned
                  // into false.
                  success = this.Inputs[n].ToXml(ref elementInputs, "Inputs", n);
                  
                  // Each child reports failure through its return value. success is overwritten on
                  // every call, so only the latest result decides whether the walk goes on.
                  if (!success)
                  {
                     // Returning here abandons node before it is attached, so rootNode gains
                     // nothing, and any children already written into elementInputs are discarded
                     // with it.
                     return success;
                  }
               }
               // A container is attached only after all its entries succeed, so the containers
               // appear in node in the order of these blocks.
               node.Add(elementInputs);
               
               // _MicrophonesCount
               node.SetAttributeValue("_MicrophonesCount",this._MicrophonesCount);
               
               // Same pattern as Inputs. With _MicrophonesCount of 2, node gets
               // _MicrophonesCount="2" and a Microphones element holding whatever Microphones[0]
               // and Microphones[1] add to it.
               XElement elementMicrophones = new XElement("Microphones");
               // Microphones - CMicrophone
               for (uint n = 0; n < this._MicrophonesCount; n++)
               {
                  // Each entry writes into elementMicrophones, not into node. An entry that
                  // appends nothing still counts as success as long as it returns true.
                  success = this.Microphones[n].ToXml(ref elementMicrophones, "Microphones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementMicrophones);
               
               // _OutputsCount
               node.SetAttributeValue("_OutputsCount",this._OutputsCount);
               
               // LINQ to XML keeps attributes and child elements in separate ordered lists, so
               // interleaving SetAttributeValue and Add does not mix them. Every count attribute
               // sits on node's start tag, in block order after XmlArrayIndex, Name, ID, IsActive
               // and the unknown attributes, while the containers follow as child elements.
               XElement elementOutputs = new XElement("Outputs");
               // Outputs - COutput
               for (uint n = 0; n < this._OutputsCount; n++)
               {
                  success = this.Outputs[n].ToXml(ref elementOutputs, "Outputs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementOutputs);
               
               // _TelcoReceivesCount
               node.SetAttributeValue("_TelcoReceivesCount",this._TelcoReceivesCount);
               
               // Each block reads its own count field and its own collection. A new collection
               // needs both a count and a block, and the block must be placed where its container
               // should appear among node's children.
               XElement elementTelcoReceives = new XElement("TelcoReceives");
               // TelcoReceives - CTelcoReceive
               for (uint n = 0; n < this._TelcoReceivesCount; n++)
               {
                  success = this.TelcoReceives[n].ToXml(ref elementTelcoReceives, "TelcoReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementTelcoReceives);
               
               // _TelcoTransmitsCount
               node.SetAttributeValue("_TelcoTransmitsCount",this._TelcoTransmitsCount);
               
               XElement elementTelcoTransmits = new XElement("TelcoTransmits");
               // TelcoTransmits - CTelcoTransmit
               for (uint n = 0; n < this._TelcoTransmitsCount; n++)
               {
                  // Receive and transmit collections are separate blocks and need not be adjacent.
                  // TelcoReceives and TelcoTransmits follow each other, while UsbTransmits and
                  // UsbReceives are split by ProcBlocks and Faders.
                  success = this.TelcoTransmits[n].ToXml(ref elementTelcoTransmits, "TelcoTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementTelcoTransmits);
               
               // _SkypeTransmitsCount
               node.SetAttributeValue("_SkypeTransmitsCount",this._SkypeTransmitsCount);
               
               XElement elementSkypeTransmits = new XElement("SkypeTransmits");
               // SkypeTransmits - CVoipTransmit
               for (uint n = 0; n < this._SkypeTransmitsCount; n++)
               {
                  // The Skype and Voip transmit collections each get their own count attribute and
                  // container, so an entry's index counts only within its own collection.
                  success = this.SkypeTransmits[n].ToXml(ref elementSkypeTransmits, "SkypeTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementSkypeTransmits);
               
               // _VoipTransmitsCount
               node.SetAttributeValue("_VoipTransmitsCount",this._VoipTransmitsCount);
               
               XElement elementVoipTransmits = new XElement("VoipTransmits");
               // VoipTransmits - CVoipTransmit
               for (uint n = 0; n < this._VoipTransmitsCount; n++)
               {
                  success = this.VoipTransmits[n].ToXml(ref elementVoipTransmits, "VoipTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementVoipTransmits);
               
               // _UsbTransmitsCount
               node.SetAttributeValue("_UsbTransmitsCount",this._UsbTransmitsCount);
               
               XElement elementUsbTransmits = new XElement("UsbTransmits");
               // UsbTransmits - CUsbTransmit
               for (uint n = 0; n < this._UsbTransmitsCount; n++)
               {
                  success = this.UsbTransmits[n].ToXml(ref elementUsbTransmits, "UsbTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementUsbTransmits);
               
               // _ProcBlocksCount
               node.SetAttributeValue("_ProcBlocksCount",this._ProcBlocksCount);
               
               // A failing ProcBlocks entry stops the walk here. None of the later collections,
               // LocationID, AddNewerXml or the unknown elements are visited in that call.
               XElement elementProcBlocks = new XElement("ProcBlocks");
               // ProcBlocks - CProcBlock
               for (uint n = 0; n < this._ProcBlocksCount; n++)
               {
                  success = this.ProcBlocks[n].ToXml(ref elementProcBlocks, "ProcBlocks", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementProcBlocks);
               
               // _FadersCount
               node.SetAttributeValue("_FadersCount",this._FadersCount);
               
               XElement elementFaders = new XElement("Faders");
               // Faders - CFader
               for (uint n = 0; n < this._FadersCount; n++)
               {
                  // If Faders[1] returns false with a count of 3, Faders[2] is never called, and
                  // the Faders container, already holding Faders[0]'s output, is discarded along
                  // with node.
                  success = this.Faders[n].ToXml(ref elementFaders, "Faders", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementFaders);
               
               // _UsbReceivesCount
               node.SetAttributeValue("_UsbReceivesCount",this._UsbReceivesCount);
               
               XElement elementUsbReceives = new XElement("UsbReceives");
               // UsbReceives - CUsbReceive
               for (uint n = 0; n < this._UsbReceivesCount; n++)
               {
                  // UsbReceives follows the same count-then-container pattern, with its entries
                  // numbered from 0 independently of UsbTransmits.
                  success = this.UsbReceives[n].ToXml(ref elementUsbReceives, "UsbReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementUsbReceives);
               
               // _SkypeReceivesCount
               node.SetAttributeValue("_SkypeReceivesCount",this._SkypeReceivesCount);
               
               XElement elementSkypeReceives = new XElement("SkypeReceives");
               // SkypeReceives - CVoipReceive
               for (uint n = 0; n < this._SkypeReceivesCount; n++)
               {
                  success = this.SkypeReceives[n].ToXml(ref elementSkypeReceives, "SkypeReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementSkypeReceives);
               
               // _VoipReceivesCount
               node.SetAttributeValue("_VoipReceivesCount",this._VoipReceivesCount);
               
               XElement elementVoipReceives = new XElement("VoipReceives");
               // VoipReceives - CVoipReceive
               for (uint n = 0; n < this._VoipReceivesCount; n++)
               {
                  success = this.VoipReceives[n].ToXml(ref elementVoipReceives, "VoipReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementVoipReceives);
               
               // _SpeakerOutputCount
               node.SetAttributeValue("_SpeakerOutputCount",this._SpeakerOutputCount);
               
               XElement elementSpeakerOutput = new XElement("SpeakerOutput");
               // SpeakerOutput - CSpeakerOutput
               for (uint n = 0; n < this._SpeakerOutputCount; n++)
               {
                  // Despite its singular name, SpeakerOutput is walked like the plural
                  // collections, indexed from 0 up to _SpeakerOutputCount - 1. With a count of 0
                  // the first test 0 < 0 fails at once, so the unsigned loop variable never has to
                  // go below zero.
                  success = this.SpeakerOutput[n].ToXml(ref elementSpeakerOutput, "SpeakerOutput", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementSpeakerOutput);
               
               // _BeamFormingMicrophonesCount
               node.SetAttributeValue("_BeamFormingMicrophonesCount",this._BeamFormingMicrophonesCount);
               
               XElement elementBeamFormingMicrophones = new XElement("BeamFormingMicrophones");
               // BeamFormingMicrophones - CBeamFormingMicrophone
               for (uint n = 0; n < this._BeamFormingMicrophonesCount; n++)
               {
                  success = this.BeamFormingMicrophones[n].ToXml(ref elementBeamFormingMicrophones, "BeamFormingMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementBeamFormingMicrophones);
               
               // _GatingGroupPropsObjsCount
               node.SetAttributeValue("_GatingGroupPropsObjsCount",this._GatingGroupPropsObjsCount);
               
               XElement elementGatingGroupPropsObjs = new XElement("GatingGroupPropsObjs");
               // GatingGroupPropsObjs - CGatingGroupProps
               for (uint n = 0; n < this._GatingGroupPropsObjsCount; n++)
               {
                  // The index passed is the loop variable, so each collection is numbered from 0
                  // on its own; GatingGroupPropsObjs[0] and Crosspoints[0] both receive index 0.
                  success = this.GatingGroupPropsObjs[n].ToXml(ref elementGatingGroupPropsObjs, "GatingGroupPropsObjs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementGatingGroupPropsObjs);
               
               // _CrosspointsCount
               node.SetAttributeValue("_CrosspointsCount",this._CrosspointsCount);
               
               XElement elementCrosspoints = new XElement("Crosspoints");
               // Crosspoints - CCrosspoint
               for (uint n = 0; n < this._CrosspointsCount; n++)
               {
                  // For a Crosspoints count of 5 the last call passes index 4. A count larger than
                  // the number of entries actually held makes the indexer fail, which the catch
                  // below reports as false.
                  success = this.Crosspoints[n].ToXml(ref elementCrosspoints, "Crosspoints", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementCrosspoints);
               
               // _BasicMicrophonesCount
               node.SetAttributeValue("_BasicMicrophonesCount",this._BasicMicrophonesCount);
               
               XElement elementBasicMicrophones = new XElement("BasicMicrophones");
               // BasicMicrophones - CBasicMicrophone
               for (uint n = 0; n < this._BasicMicrophonesCount; n++)
               {
                  success = this.BasicMicrophones[n].ToXml(ref elementBasicMicrophones, "BasicMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementBasicMicrophones);
               
               // LocationID - CLocationID
               success = this.LocationID.ToXml(ref node, "LocationID", 0);
               
               // LocationID, serialized just above, is a single object rather than a collection.
               // It gets no count attribute and no container and writes directly into node with
               // index 0, so its output lands between the BasicMicrophones and DanteInput
               // containers. Like a collection entry, its failure abandons node.
               if (!success)
               {
                  return success;
               }
               
               // _DanteInputCount
               node.SetAttributeValue("_DanteInputCount",this._DanteInputCount);
               
               XElement elementDanteInput = new XElement("DanteInput");
               // DanteInput - CDanteInput
               for (uint n = 0; n < this._DanteInputCount; n++)
               {
                  // DanteInput entries go into their own container after LocationID. The matching
                  // DanteOutput collection appears much later, after ConvergeMatrixEvents.
                  success = this.DanteInput[n].ToXml(ref elementDanteInput, "DanteInput", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementDanteInput);
               
               // _AECRefsCount
               node.SetAttributeValue("_AECRefsCount",this._AECRefsCount);
               
               XElement elementAECRefs = new XElement("AECRefs");
               // AECRefs - COutputRef
               for (uint n = 0; n < this._AECRefsCount; n++)
               {
                  success = this.AECRefs[n].ToXml(ref elementAECRefs, "AECRefs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementAECRefs);
               
               // _EventActionsCount
               node.SetAttributeValue("_EventActionsCount",this._EventActionsCount);
               
               XElement elementEventActions = new XElement("EventActions");
               // EventActions - CEventAction
               for (uint n = 0; n < this._EventActionsCount; n++)
               {
                  // EventActions uses the same fail-fast loop. A false from any entry returns
                  // before the remaining collections are visited.
                  success = this.EventActions[n].ToXml(ref elementEventActions, "EventActions", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementEventActions);
               
               // _OutputGRsCount
               node.SetAttributeValue("_OutputGRsCount",this._OutputGRsCount);
               
               XElement elementOutputGRs = new XElement("OutputGRs");
               // OutputGRs - COutputGR
               for (uint n = 0; n < this._OutputGRsCount; n++)
               {
                  success = this.OutputGRs[n].ToXml(ref elementOutputGRs, "OutputGRs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementOutputGRs);
               
               // _ConvergeMatrixEventsCount
               node.SetAttributeValue("_ConvergeMatrixEventsCount",this._ConvergeMatrixEventsCount);
               
               XElement elementConvergeMatrixEvents = new XElement("ConvergeMatrixEvents");
               // ConvergeMatrixEvents - CConvergeMatrixEvent
               for (uint n = 0; n < this._ConvergeMatrixEventsCount; n++)
               {
                  success = this.ConvergeMatrixEvents[n].ToXml(ref elementConvergeMatrixEvents, "ConvergeMatrixEvents", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementConvergeMatrixEvents);
               
               // _DanteOutputCount
               node.SetAttributeValue("_DanteOutputCount",this._DanteOutputCount);
               
               XElement elementDanteOutput = new XElement("DanteOutput");
               // DanteOutput - CDanteOutput
               for (uint n = 0; n < this._DanteOutputCount; n++)
               {
                  success = this.DanteOutput[n].ToXml(ref elementDanteOutput, "DanteOutput", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementDanteOutput);
               
               // _StandardMicrophoneCount
               node.SetAttributeValue("_StandardMicrophoneCount",this._StandardMicrophoneCount);
               
               XElement elementStandardMicrophone = new XElement("StandardMicrophone");
               // StandardMicrophone - CStandardMicrophone
               for (uint n = 0; n < this._StandardMicrophoneCount; n++)
               {
                  success = this.StandardMicrophone[n].ToXml(ref elementStandardMicrophone, "StandardMicrophone", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementStandardMicrophone);
               
               // _OutputRefCustomPropsArrayCount
               node.SetAttributeValue("_OutputRefCustomPropsArrayCount",this._OutputRefCustomPropsArrayCount);
               
               XElement elementOutputRefCustomPropsArray = new XElement("OutputRefCustomPropsArray");
               // OutputRefCustomPropsArray - COutputRefCustomProps
               for (uint n = 0; n < this._OutputRefCustomPropsArrayCount; n++)
               {
                  // The container name is the collection name used as it stands, here
                  // OutputRefCustomPropsArray, and the same string is passed to each entry as its
                  // name argument.
                  success = this.OutputRefCustomPropsArray[n].ToXml(ref elementOutputRefCustomPropsArray, "OutputRefCustomPropsArray", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementOutputRefCustomPropsArray);
               
               // _OutputRefPropsArrayCount
               node.SetAttributeValue("_OutputRefPropsArrayCount",this._OutputRefPropsArrayCount);
               
               XElement elementOutputRefPropsArray = new XElement("OutputRefPropsArray");
               // OutputRefPropsArray - COutputRefProps
               for (uint n = 0; n < this._OutputRefPropsArrayCount; n++)
               {
                  success = this.OutputRefPropsArray[n].ToXml(ref elementOutputRefPropsArray, "OutputRefPropsArray", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementOutputRefPropsArray);
               
               // _DialogMicrophonesCount
               node.SetAttributeValue("_DialogMicrophonesCount",this._DialogMicrophonesCount);
               
               XElement elementDialogMicrophones = new XElement("DialogMicrophones");
               // DialogMicrophones - CDialogMicrophone
               for (uint n = 0; n < this._DialogMicrophonesCount; n++)
               {
                  success = this.DialogMicrophones[n].ToXml(ref elementDialogMicrophones, "DialogMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementDialogMicrophones);
               
               // _UsbReceiveExpsCount
               node.SetAttributeValue("_UsbReceiveExpsCount",this._UsbReceiveExpsCount);
               
               XElement elementUsbReceiveExps = new XElement("UsbReceiveExps");
               // UsbReceiveExps - CUsbReceiveExp
               for (uint n = 0; n < this._UsbReceiveExpsCount; n++)
               {
                  // UsbReceiveExps and UsbTransmitExps are separate collections from UsbReceives
                  // and UsbTransmits, each with its own count attribute and container.
                  success = this.UsbReceiveExps[n].ToXml(ref elementUsbReceiveExps, "UsbReceiveExps", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementUsbReceiveExps);
               
               // _UsbTransmitExpsCount
               node.SetAttributeValue("_UsbTransmitExpsCount",this._UsbTransmitExpsCount);
               
               XElement elementUsbTransmitExps = new XElement("UsbTransmitExps");
               // UsbTransmitExps - CUsbTransmitExp
               for (uint n = 0; n < this._UsbTransmitExpsCount; n++)
               {
                  success = this.UsbTransmitExps[n].ToXml(ref elementUsbTransmitExps, "UsbTransmitExps", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementUsbTransmitExps);
               
               // _HuddleAuxReceivesCount
               node.SetAttributeValue("_HuddleAuxReceivesCount",this._HuddleAuxReceivesCount);
               
               XElement elementHuddleAuxReceives = new XElement("HuddleAuxReceives");
               // HuddleAuxReceives - CHuddleAuxReceive
               for (uint n = 0; n < this._HuddleAuxReceivesCount; n++)
               {
                  // The Huddle collections from HuddleAuxReceives through HuddleSpeakerOutputs are
                  // written as one run. HuddleProcBlocks is separated from them by the two
                  // Bluetooth collections.
                  success = this.HuddleAuxReceives[n].ToXml(ref elementHuddleAuxReceives, "HuddleAuxReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleAuxReceives);
               
               // _HuddleAuxTransmitsCount
               node.SetAttributeValue("_HuddleAuxTransmitsCount",this._HuddleAuxTransmitsCount);
               
               XElement elementHuddleAuxTransmits = new XElement("HuddleAuxTransmits");
               // HuddleAuxTransmits - CHuddleAuxTransmit
               for (uint n = 0; n < this._HuddleAuxTransmitsCount; n++)
               {
                  success = this.HuddleAuxTransmits[n].ToXml(ref elementHuddleAuxTransmits, "HuddleAuxTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleAuxTransmits);
               
               // _HuddleMicrophonesCount
               node.SetAttributeValue("_HuddleMicrophonesCount",this._HuddleMicrophonesCount);
               
               XElement elementHuddleMicrophones = new XElement("HuddleMicrophones");
               // HuddleMicrophones - CHuddleMicrophone
               for (uint n = 0; n < this._HuddleMicrophonesCount; n++)
               {
                  success = this.HuddleMicrophones[n].ToXml(ref elementHuddleMicrophones, "HuddleMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleMicrophones);
               
               // _HuddleOutputsCount
               node.SetAttributeValue("_HuddleOutputsCount",this._HuddleOutputsCount);
               
               XElement elementHuddleOutputs = new XElement("HuddleOutputs");
               // HuddleOutputs - CHuddleOutput
               for (uint n = 0; n < this._HuddleOutputsCount; n++)
               {
                  success = this.HuddleOutputs[n].ToXml(ref elementHuddleOutputs, "HuddleOutputs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleOutputs);
               
               // _HuddleLineInputsCount
               node.SetAttributeValue("_HuddleLineInputsCount",this._HuddleLineInputsCount);
               
               XElement elementHuddleLineInputs = new XElement("HuddleLineInputs");
               // HuddleLineInputs - CHuddleLineInput
               for (uint n = 0; n < this._HuddleLineInputsCount; n++)
               {
                  success = this.HuddleLineInputs[n].ToXml(ref elementHuddleLineInputs, "HuddleLineInputs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleLineInputs);
               
               // _HuddleSpeakerOutputsCount
               node.SetAttributeValue("_HuddleSpeakerOutputsCount",this._HuddleSpeakerOutputsCount);
               
               XElement elementHuddleSpeakerOutputs = new XElement("HuddleSpeakerOutputs");
               // HuddleSpeakerOutputs - CHuddleSpeakerOutput
               for (uint n = 0; n < this._HuddleSpeakerOutputsCount; n++)
               {
                  success = this.HuddleSpeakerOutputs[n].ToXml(ref elementHuddleSpeakerOutputs, "HuddleSpeakerOutputs", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleSpeakerOutputs);
               
               // _BluetoothReceivesCount
               node.SetAttributeValue("_BluetoothReceivesCount",this._BluetoothReceivesCount);
               
               XElement elementBluetoothReceives = new XElement("BluetoothReceives");
               // BluetoothReceives - CBluetoothReceive
               for (uint n = 0; n < this._BluetoothReceivesCount; n++)
               {
                  success = this.BluetoothReceives[n].ToXml(ref elementBluetoothReceives, "BluetoothReceives", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementBluetoothReceives);
               
               // _BluetoothTransmitsCount
               node.SetAttributeValue("_BluetoothTransmitsCount",this._BluetoothTransmitsCount);
               
               XElement elementBluetoothTransmits = new XElement("BluetoothTransmits");
               // BluetoothTransmits - CBluetoothTransmit
               for (uint n = 0; n < this._BluetoothTransmitsCount; n++)
               {
                  // BluetoothTransmits follows BluetoothReceives directly. Each keeps its own
                  // count, so a receive count of 2 and a transmit count of 0 give one filled
                  // container and one empty one.
                  success = this.BluetoothTransmits[n].ToXml(ref elementBluetoothTransmits, "BluetoothTransmits", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementBluetoothTransmits);
               
               // _HuddleProcBlocksCount
               node.SetAttributeValue("_HuddleProcBlocksCount",this._HuddleProcBlocksCount);
               
               XElement elementHuddleProcBlocks = new XElement("HuddleProcBlocks");
               // HuddleProcBlocks - CHuddleProcBlock
               for (uint n = 0; n < this._HuddleProcBlocksCount; n++)
               {
                  success = this.HuddleProcBlocks[n].ToXml(ref elementHuddleProcBlocks, "HuddleProcBlocks", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementHuddleProcBlocks);
               
               // _CTBeamformingMicrophonesCount
               node.SetAttributeValue("_CTBeamformingMicrophonesCount",this._CTBeamformingMicrophonesCount);
               
               XElement elementCTBeamformingMicrophones = new XElement("CTBeamformingMicrophones");
               // CTBeamformingMicrophones - CCTBeamFormingMicrophone
               for (uint n = 0; n < this._CTBeamformingMicrophonesCount; n++)
               {
                  // XML names are case-sensitive, and this container uses the spelling
                  // CTBeamformingMicrophones, distinct from the earlier BeamFormingMicrophones
                  // container in more than its prefix.
                  success = this.CTBeamformingMicrophones[n].ToXml(ref elementCTBeamformingMicrophones, "CTBeamformingMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementCTBeamformingMicrophones);
               
               // _CTDBeamformingMicrophonesCount
               node.SetAttributeValue("_CTDBeamformingMicrophonesCount",this._CTDBeamformingMicrophonesCount);
               
               XElement elementCTDBeamformingMicrophones = new XElement("CTDBeamformingMicrophones");
               // CTDBeamformingMicrophones - CCTDBeamFormingMicrophone
               for (uint n = 0; n < this._CTDBeamformingMicrophonesCount; n++)
               {
                  success = this.CTDBeamformingMicrophones[n].ToXml(ref elementCTDBeamformingMicrophones, "CTDBeamformingMicrophones", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementCTDBeamformingMicrophones);
               
               // _MixerBlockCount
               node.SetAttributeValue("_MixerBlockCount",this._MixerBlockCount);
               
               XElement elementMixerBlock = new XElement("MixerBlock");
               // MixerBlock - CMixerBlock
               for (uint n = 0; n < this._MixerBlockCount; n++)
               {
                  // MixerBlock entries are written before CTSpeakerOutput, and MixerBlockGroup
                  // comes after both, so the group container is the last one this method lays out
                  // itself.
                  success = this.MixerBlock[n].ToXml(ref elementMixerBlock, "MixerBlock", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementMixerBlock);
               
               // _CTSpeakerOutputCount
               node.SetAttributeValue("_CTSpeakerOutputCount",this._CTSpeakerOutputCount);
               
               XElement elementCTSpeakerOutput = new XElement("CTSpeakerOutput");
               // CTSpeakerOutput - CCTSpeakerOutput
               for (uint n = 0; n < this._CTSpeakerOutputCount; n++)
               {
                  success = this.CTSpeakerOutput[n].ToXml(ref elementCTSpeakerOutput, "CTSpeakerOutput", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementCTSpeakerOutput);
               
               // _MixerBlockGroupCount
               node.SetAttributeValue("_MixerBlockGroupCount",this._MixerBlockGroupCount);
               
               XElement elementMixerBlockGroup = new XElement("MixerBlockGroup");
               // MixerBlockGroup - CMixerBlockGroup
               for (uint n = 0; n < this._MixerBlockGroupCount; n++)
               {
                  success = this.MixerBlockGroup[n].ToXml(ref elementMixerBlockGroup, "MixerBlockGroup", n);
                  
                  if (!success)
                  {
                     return success;
                  }
               }
               node.Add(elementMixerBlockGroup);
               
               // AddNewerXml runs after every known collection and receives the still-detached
               // node, so whatever it adds follows the MixerBlockGroup container. A false return
               // abandons node exactly as a failing entry does, leaving rootNode unchanged.
               if (!AddNewerXml(node)) { return false; }
               // Write out unknown elements
               foreach (XElement unknownValue in _UnknownNodes)
               {
                  // Unknown elements are appended last, after the known containers and anything
                  // AddNewerXml added. They keep their order among themselves but never sit
                  // between the known containers.
                  node.Add(unknownValue);
               }
               
              // This is the only change made to rootNode, and it happens only after every step
              // above succeeded, so the caller sees either the complete element or nothing. A null
              // rootNode throws here and is reported as false, after all the work above.
              rootNode.Add(node);
           }
           catch (Exception)
           {
              // Any exception ends up here, whether from an entry, an indexer or the XML API. For
              // example, a name argument that makes an invalid XML element name, such as one
              // containing a space, throws from the XElement constructor. The exception itself is
              // discarded, so callers learn only that serialization failed.
              success = false;
           }
              
           // Reached with true only when every step succeeded, or with false from the catch.
           // Earlier failures return before this line.
           return success;
        }
    }
}
