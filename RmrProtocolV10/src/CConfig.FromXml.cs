/*
 * Rebuilds a CConfig from an XElement. Every attribute on the root is turned into Name, ID,
 * IsActive or one of the per-collection count fields. Every child element is then matched to a
 * collection, which is resized to its count and filled entry by entry through each entry's own
 * FromXml. Attributes and elements that match nothing are kept in _UnknownAttributes and
 * _UnknownNodes rather than dropped. When asked, notifications are switched off for the load and
 * switched back on on every exit path; a successful quiet load then raises one "Config" change.
 * ReadNewerXml runs last, after all collections are filled.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace RmrProtocol_V10{
	public partial class CConfig : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged{
		/// <summary>
		/// Returns false as soon as any nested FromXml reports failure, or when ReadNewerXml does.
		/// Exceptions from conversions or nested loads are rethrown unchanged. When isCopy is true,
		/// this object keeps its own Name and ID, and isCopy is passed on to every collection
		/// entry.
		/// </summary>
		public virtual bool FromXml(XElement rootNode,string name = "", bool isCopy = false, bool sendNotifications = true){
			// retVal starts true and is only ever ANDed. One false from any entry or from
			// ReadNewerXml makes the whole load false.
			bool retVal = true;
			// Holds the XmlArrayIndex of the element being read. Each indexed child overwrites it
			// just before using it as the array slot.
			UInt32 tmpArrayIndex = 0;
			// Both lists are cleared first, so a repeated load on the same object reports only
			// what this XML could not map, not leftovers from an earlier call.
			_UnknownAttributes.Clear();
			_UnknownNodes.Clear();
			// This only ever turns notifications off. A caller passing true leaves
			// _SendNotification as it was, and a quiet load makes every assignment below happen
			// while it is false.
			if (!sendNotifications){
				_SendNotification = false;
			}
			// The try spans the whole parse. A failed conversion or nested load then still
			// restores _SendNotification in the catch before the exception leaves the method.
			try{
			// All root attributes are processed before any child element is looked at. The element
			// switch depends on this, because the count fields must already hold their new values
			// when the collections are resized.
			foreach(XAttribute att in rootNode.Attributes()){
				string localName = att.Name.LocalName;
				switch(localName){
					case "Name":{
						// A copy keeps its own Name and ID. Only the remaining attributes are
						// taken from the source XML.
						if (!isCopy){
							Name = Convert.ToString(att.Value);
						}
						break;
					}
					case "ID":{
						if (!isCopy){
							// Convert.ToUInt32 throws FormatException for non-numeric text and
							// OverflowException for negative or too-large values, as do all the
							// count cases below. The catch then restores notifications and
							// rethrows.
							ID = Convert.ToUInt32(att.Value);
						}
						break;
					}
					case "IsActive":{
						// Convert.ToBoolean accepts "True" or "False" in any letter case, ignoring
						// surrounding white space. Any other text throws FormatException. IsActive
						// is set even for a copy.
						IsActive = Convert.ToBoolean(att.Value);
						break;
					}
					// Each _...Count attribute is stored as given and later fixes the length of
					// the matching collection. For example, _InputsCount="3" makes Inputs a
					// three-slot array. If a count attribute is absent, the field keeps its value
					// from before this call and the collection is sized from that.
					case "_InputsCount":{
						_InputsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_MicrophonesCount":{
						_MicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_OutputsCount":{
						_OutputsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_TelcoReceivesCount":{
						_TelcoReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_TelcoTransmitsCount":{
						_TelcoTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_SkypeTransmitsCount":{
						// The Skype counts size arrays of the Voip entry types: CVoipTransmit here
						// and CVoipReceive for _SkypeReceivesCount. They stay separate from
						// _VoipTransmitsCount and _VoipReceivesCount.
						_SkypeTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_VoipTransmitsCount":{
						_VoipTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_UsbTransmitsCount":{
						_UsbTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_ProcBlocksCount":{
						_ProcBlocksCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_FadersCount":{
						_FadersCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_UsbReceivesCount":{
						_UsbReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_SkypeReceivesCount":{
						_SkypeReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_VoipReceivesCount":{
						_VoipReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_SpeakerOutputCount":{
						_SpeakerOutputCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_BeamFormingMicrophonesCount":{
						_BeamFormingMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_GatingGroupPropsObjsCount":{
						_GatingGroupPropsObjsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_CrosspointsCount":{
						_CrosspointsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_BasicMicrophonesCount":{
						_BasicMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_DanteInputCount":{
						_DanteInputCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_AECRefsCount":{
						// _AECRefsCount sizes an array of COutputRef entries, not a type of its
						// own.
						_AECRefsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_EventActionsCount":{
						_EventActionsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_OutputGRsCount":{
						_OutputGRsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_ConvergeMatrixEventsCount":{
						_ConvergeMatrixEventsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_DanteOutputCount":{
						_DanteOutputCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_StandardMicrophoneCount":{
						_StandardMicrophoneCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_OutputRefCustomPropsArrayCount":{
						_OutputRefCustomPropsArrayCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_OutputRefPropsArrayCount":{
						_OutputRefPropsArrayCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_DialogMicrophonesCount":{
						_DialogMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_UsbReceiveExpsCount":{
						_UsbReceiveExpsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_UsbTransmitExpsCount":{
						_UsbTransmitExpsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleAuxReceivesCount":{
						_HuddleAuxReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleAuxTransmitsCount":{
						_HuddleAuxTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleMicrophonesCount":{
						_HuddleMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleOutputsCount":{
						_HuddleOutputsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleLineInputsCount":{
						_HuddleLineInputsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleSpeakerOutputsCount":{
						_HuddleSpeakerOutputsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_BluetoothReceivesCount":{
						_BluetoothReceivesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_BluetoothTransmitsCount":{
						_BluetoothTransmitsCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_HuddleProcBlocksCount":{
						_HuddleProcBlocksCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_CTBeamformingMicrophonesCount":{
						_CTBeamformingMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_CTDBeamformingMicrophonesCount":{
						_CTDBeamformingMicrophonesCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_MixerBlockCount":{
						_MixerBlockCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_CTSpeakerOutputCount":{
						_CTSpeakerOutputCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "_MixerBlockGroupCount":{
						_MixerBlockGroupCount = Convert.ToUInt32(att.Value);
						break;
					}
					case "XmlArrayIndex":{
						// XmlArrayIndex on the root is matched here so that it is not recorded as
						// unknown. The first indexed child read below overwrites the value.
						tmpArrayIndex = Convert.ToUInt32(att.Value);
						break;
					}
					default:{
						// Matching uses only the local name, so a namespaced attribute whose local
						// name is, say, ID is treated like a plain ID. Anything unmatched is kept
						// as the XAttribute object itself.
						_UnknownAttributes.Add(att);
						break;
					}
				}
			}
			// Elements() yields only child XElement nodes, so the cast below always succeeds. Text
			// and comment nodes directly under the root are never visited and are not recorded as
			// unknown.
			foreach(XNode node in rootNode.Elements()){
				XElement el = (XElement)node;
				// The inner loops reuse localName for entry names. The switch has already chosen
				// its case, so changing the variable there does not affect which case runs.
				string localName = el.Name.LocalName;
				switch(localName){
					case "Inputs":
					// Each collection accepts two element names: the plain collection name, and
					// that name joined to the entry type with an underscore. Entries inside it
					// accept the same two names.
					case "Inputs_Input":{
						// The array is replaced only when its length differs from the count. If
						// Inputs has 2 slots and _InputsCount is 4, the old array and its CInput
						// objects are dropped for four null slots. If the lengths are equal, the
						// existing objects are kept, and slots the XML does not mention keep their
						// earlier state.
						if (Inputs.Length != (int)_InputsCount){
							// Casting a count above int.MaxValue to int gives a negative length
							// under default unchecked conversion, and creating the array then
							// throws OverflowException, which the catch rethrows.
							Inputs = new CInput[(int)_InputsCount];
						}
						// Entries are matched by name again. Any other child goes into
						// _UnknownNodes together with unmatched top-level elements, so that list
						// mixes both nesting levels.
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="Inputs" || localName=="Inputs_Input"){
								// Entries are placed by their XmlArrayIndex attribute, not by
								// document order. A child with XmlArrayIndex="2" fills Inputs[2]
								// even if it is the first child.
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								// A null slot, from a fresh array or an earlier load, gets a new
								// CInput before it is read. An existing object is reused, so
								// anything already holding that reference sees the new values.
								if (Inputs[(int)tmpArrayIndex] == null){
									Inputs[(int)tmpArrayIndex] = new CInput();
								}
								// The entry is loaded with the same copy and notification settings
								// as this call, and its result is ANDed into retVal.
								retVal &= Inputs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								// Stops at the first failing entry. Entries and collections read
								// before it stay updated, later ones are left as they were, and
								// ReadNewerXml is skipped. _SendNotification is set true even if
								// this call never turned it off, and no "Config" change is raised.
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						// If a second Inputs element appears later in the same document, this case
						// runs again on the same array and overwrites entries with matching
						// indexes.
						break;
					}
					case "Microphones":
					case "Microphones_Microphone":{
						// Only a length mismatch reallocates. Microphones with four slots and a
						// count of 4 is kept, so its CMicrophone objects survive the reload and
						// are updated in place.
						if (Microphones.Length != (int)_MicrophonesCount){
							Microphones = new CMicrophone[(int)_MicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="Microphones" || localName=="Microphones_Microphone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (Microphones[(int)tmpArrayIndex] == null){
									Microphones[(int)tmpArrayIndex] = new CMicrophone();
								}
								retVal &= Microphones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "Outputs":
					case "Outputs_Output":{
						// The same resize rule applies to COutput entries, keyed by _OutputsCount.
						// A reallocation drops every previous output object, not only those beyond
						// the new length.
						if (Outputs.Length != (int)_OutputsCount){
							Outputs = new COutput[(int)_OutputsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="Outputs" || localName=="Outputs_Output"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (Outputs[(int)tmpArrayIndex] == null){
									Outputs[(int)tmpArrayIndex] = new COutput();
								}
								retVal &= Outputs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "TelcoReceives":
					case "TelcoReceives_TelcoReceive":{
						// Entries here are CTelcoReceive. After a resize, only the indexes present
						// in the XML are filled; the rest stay null until a later load names them.
						if (TelcoReceives.Length != (int)_TelcoReceivesCount){
							TelcoReceives = new CTelcoReceive[(int)_TelcoReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="TelcoReceives" || localName=="TelcoReceives_TelcoReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (TelcoReceives[(int)tmpArrayIndex] == null){
									TelcoReceives[(int)tmpArrayIndex] = new CTelcoReceive();
								}
								retVal &= TelcoReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "TelcoTransmits":
					case "TelcoTransmits_TelcoTransmit":{
						// Sized by _TelcoTransmitsCount. The element and entry names are
						// TelcoTransmits or TelcoTransmits_TelcoTransmit, and each slot holds a
						// CTelcoTransmit.
						if (TelcoTransmits.Length != (int)_TelcoTransmitsCount){
							TelcoTransmits = new CTelcoTransmit[(int)_TelcoTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="TelcoTransmits" || localName=="TelcoTransmits_TelcoTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (TelcoTransmits[(int)tmpArrayIndex] == null){
									TelcoTransmits[(int)tmpArrayIndex] = new CTelcoTransmit();
								}
								retVal &= TelcoTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "SkypeTransmits":
					case "SkypeTransmits_VoipTransmit":{
						// The Skype collection uses the CVoipTransmit entry type and the entry
						// name SkypeTransmits_VoipTransmit, but has its own array and count,
						// separate from VoipTransmits.
						if (SkypeTransmits.Length != (int)_SkypeTransmitsCount){
							SkypeTransmits = new CVoipTransmit[(int)_SkypeTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="SkypeTransmits" || localName=="SkypeTransmits_VoipTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (SkypeTransmits[(int)tmpArrayIndex] == null){
									SkypeTransmits[(int)tmpArrayIndex] = new CVoipTransmit();
								}
								retVal &= SkypeTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "VoipTransmits":
					case "VoipTransmits_VoipTransmit":{
						// VoipTransmits shares the CVoipTransmit type with SkypeTransmits, but the
						// two arrays never share entries. Each is indexed from its own children's
						// XmlArrayIndex values.
						if (VoipTransmits.Length != (int)_VoipTransmitsCount){
							VoipTransmits = new CVoipTransmit[(int)_VoipTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="VoipTransmits" || localName=="VoipTransmits_VoipTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (VoipTransmits[(int)tmpArrayIndex] == null){
									VoipTransmits[(int)tmpArrayIndex] = new CVoipTransmit();
								}
								retVal &= VoipTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "UsbTransmits":
					case "UsbTransmits_UsbTransmit":{
						// CUsbTransmit entries sized by _UsbTransmitsCount. The expander variant,
						// UsbTransmitExps, is a separate collection handled further down.
						if (UsbTransmits.Length != (int)_UsbTransmitsCount){
							UsbTransmits = new CUsbTransmit[(int)_UsbTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="UsbTransmits" || localName=="UsbTransmits_UsbTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (UsbTransmits[(int)tmpArrayIndex] == null){
									UsbTransmits[(int)tmpArrayIndex] = new CUsbTransmit();
								}
								retVal &= UsbTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "ProcBlocks":
					case "ProcBlocks_ProcBlock":{
						// CProcBlock entries sized by _ProcBlocksCount. HuddleProcBlocks is a
						// separate array with its own count and type.
						if (ProcBlocks.Length != (int)_ProcBlocksCount){
							ProcBlocks = new CProcBlock[(int)_ProcBlocksCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="ProcBlocks" || localName=="ProcBlocks_ProcBlock"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (ProcBlocks[(int)tmpArrayIndex] == null){
									ProcBlocks[(int)tmpArrayIndex] = new CProcBlock();
								}
								retVal &= ProcBlocks[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "Faders":
					case "Faders_Fader":{
						// CFader entries. An existing fader at an index named in the XML is
						// reloaded in place, not replaced.
						if (Faders.Length != (int)_FadersCount){
							Faders = new CFader[(int)_FadersCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="Faders" || localName=="Faders_Fader"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (Faders[(int)tmpArrayIndex] == null){
									Faders[(int)tmpArrayIndex] = new CFader();
								}
								retVal &= Faders[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "UsbReceives":
					case "UsbReceives_UsbReceive":{
						// CUsbReceive entries sized by _UsbReceivesCount, independent of
						// UsbReceiveExps.
						if (UsbReceives.Length != (int)_UsbReceivesCount){
							UsbReceives = new CUsbReceive[(int)_UsbReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="UsbReceives" || localName=="UsbReceives_UsbReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (UsbReceives[(int)tmpArrayIndex] == null){
									UsbReceives[(int)tmpArrayIndex] = new CUsbReceive();
								}
								retVal &= UsbReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "SkypeReceives":
					case "SkypeReceives_VoipReceive":{
						// SkypeReceives holds CVoipReceive objects and accepts the entry name
						// SkypeReceives_VoipReceive. It is sized by _SkypeReceivesCount, not by
						// the Voip count.
						if (SkypeReceives.Length != (int)_SkypeReceivesCount){
							SkypeReceives = new CVoipReceive[(int)_SkypeReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="SkypeReceives" || localName=="SkypeReceives_VoipReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (SkypeReceives[(int)tmpArrayIndex] == null){
									SkypeReceives[(int)tmpArrayIndex] = new CVoipReceive();
								}
								retVal &= SkypeReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "VoipReceives":
					case "VoipReceives_VoipReceive":{
						// VoipReceives also holds CVoipReceive objects, in an array of its own
						// sized by _VoipReceivesCount.
						if (VoipReceives.Length != (int)_VoipReceivesCount){
							VoipReceives = new CVoipReceive[(int)_VoipReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="VoipReceives" || localName=="VoipReceives_VoipReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (VoipReceives[(int)tmpArrayIndex] == null){
									VoipReceives[(int)tmpArrayIndex] = new CVoipReceive();
								}
								retVal &= VoipReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "SpeakerOutput":
					case "SpeakerOutput_SpeakerOutput":{
						// Here the collection name is singular, so both accepted names are
						// SpeakerOutput and SpeakerOutput_SpeakerOutput. The array is sized by
						// _SpeakerOutputCount.
						if (SpeakerOutput.Length != (int)_SpeakerOutputCount){
							SpeakerOutput = new CSpeakerOutput[(int)_SpeakerOutputCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="SpeakerOutput" || localName=="SpeakerOutput_SpeakerOutput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (SpeakerOutput[(int)tmpArrayIndex] == null){
									SpeakerOutput[(int)tmpArrayIndex] = new CSpeakerOutput();
								}
								retVal &= SpeakerOutput[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "BeamFormingMicrophones":
					case "BeamFormingMicrophones_BeamFormingMicrophone":{
						// CBeamFormingMicrophone entries. Element names are compared
						// case-sensitively, so BeamFormingMicrophones must match this exact
						// spelling.
						if (BeamFormingMicrophones.Length != (int)_BeamFormingMicrophonesCount){
							BeamFormingMicrophones = new CBeamFormingMicrophone[(int)_BeamFormingMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="BeamFormingMicrophones" || localName=="BeamFormingMicrophones_BeamFormingMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (BeamFormingMicrophones[(int)tmpArrayIndex] == null){
									BeamFormingMicrophones[(int)tmpArrayIndex] = new CBeamFormingMicrophone();
								}
								retVal &= BeamFormingMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "GatingGroupPropsObjs":
					case "GatingGroupPropsObjs_GatingGroupProps":{
						// The array is named GatingGroupPropsObjs, but its entry type and element
						// suffix are GatingGroupProps, so the second accepted name is
						// GatingGroupPropsObjs_GatingGroupProps.
						if (GatingGroupPropsObjs.Length != (int)_GatingGroupPropsObjsCount){
							GatingGroupPropsObjs = new CGatingGroupProps[(int)_GatingGroupPropsObjsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="GatingGroupPropsObjs" || localName=="GatingGroupPropsObjs_GatingGroupProps"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (GatingGroupPropsObjs[(int)tmpArrayIndex] == null){
									GatingGroupPropsObjs[(int)tmpArrayIndex] = new CGatingGroupProps();
								}
								retVal &= GatingGroupPropsObjs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "Crosspoints":
					case "Crosspoints_Crosspoint":{
						// CCrosspoint entries sized by _CrosspointsCount. Each is placed at the
						// slot given by its XmlArrayIndex.
						if (Crosspoints.Length != (int)_CrosspointsCount){
							Crosspoints = new CCrosspoint[(int)_CrosspointsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="Crosspoints" || localName=="Crosspoints_Crosspoint"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (Crosspoints[(int)tmpArrayIndex] == null){
									Crosspoints[(int)tmpArrayIndex] = new CCrosspoint();
								}
								retVal &= Crosspoints[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "BasicMicrophones":
					case "BasicMicrophones_BasicMicrophone":{
						// CBasicMicrophone entries. This array is separate from Microphones,
						// StandardMicrophone and the other microphone collections.
						if (BasicMicrophones.Length != (int)_BasicMicrophonesCount){
							BasicMicrophones = new CBasicMicrophone[(int)_BasicMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="BasicMicrophones" || localName=="BasicMicrophones_BasicMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (BasicMicrophones[(int)tmpArrayIndex] == null){
									BasicMicrophones[(int)tmpArrayIndex] = new CBasicMicrophone();
								}
								retVal &= BasicMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "LocationID":
					// LocationID is a single object, not an array. It is loaded from this element
					// directly, with no count and no XmlArrayIndex, and is never created here, so
					// it must already exist. It is always loaded with isCopy false and
					// notifications on, whatever this call received.
					case "LocationID_LocationID":{
						retVal &= LocationID.FromXml(el,"", false, true);
						// As with the arrays, a failure here ends the load at once and turns
						// _SendNotification back on.
						if(!retVal) { _SendNotification = true; return retVal; }
						break;
					}
					case "DanteInput":
					case "DanteInput_DanteInput":{
						// The name is singular: DanteInput or DanteInput_DanteInput, sized by
						// _DanteInputCount.
						if (DanteInput.Length != (int)_DanteInputCount){
							DanteInput = new CDanteInput[(int)_DanteInputCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="DanteInput" || localName=="DanteInput_DanteInput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (DanteInput[(int)tmpArrayIndex] == null){
									DanteInput[(int)tmpArrayIndex] = new CDanteInput();
								}
								retVal &= DanteInput[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "AECRefs":
					case "AECRefs_OutputRef":{
						// AECRefs holds COutputRef entries, with the entry name AECRefs_OutputRef,
						// sized by _AECRefsCount.
						if (AECRefs.Length != (int)_AECRefsCount){
							AECRefs = new COutputRef[(int)_AECRefsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="AECRefs" || localName=="AECRefs_OutputRef"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (AECRefs[(int)tmpArrayIndex] == null){
									AECRefs[(int)tmpArrayIndex] = new COutputRef();
								}
								retVal &= AECRefs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "EventActions":
					case "EventActions_EventAction":{
						// CEventAction entries sized by _EventActionsCount and placed by their
						// XmlArrayIndex.
						if (EventActions.Length != (int)_EventActionsCount){
							EventActions = new CEventAction[(int)_EventActionsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="EventActions" || localName=="EventActions_EventAction"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (EventActions[(int)tmpArrayIndex] == null){
									EventActions[(int)tmpArrayIndex] = new CEventAction();
								}
								retVal &= EventActions[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "OutputGRs":
					case "OutputGRs_OutputGR":{
						// COutputGR entries. The accepted names are OutputGRs and
						// OutputGRs_OutputGR.
						if (OutputGRs.Length != (int)_OutputGRsCount){
							OutputGRs = new COutputGR[(int)_OutputGRsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="OutputGRs" || localName=="OutputGRs_OutputGR"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (OutputGRs[(int)tmpArrayIndex] == null){
									OutputGRs[(int)tmpArrayIndex] = new COutputGR();
								}
								retVal &= OutputGRs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "ConvergeMatrixEvents":
					case "ConvergeMatrixEvents_ConvergeMatrixEvent":{
						// CConvergeMatrixEvent entries sized by _ConvergeMatrixEventsCount.
						if (ConvergeMatrixEvents.Length != (int)_ConvergeMatrixEventsCount){
							ConvergeMatrixEvents = new CConvergeMatrixEvent[(int)_ConvergeMatrixEventsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="ConvergeMatrixEvents" || localName=="ConvergeMatrixEvents_ConvergeMatrixEvent"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (ConvergeMatrixEvents[(int)tmpArrayIndex] == null){
									ConvergeMatrixEvents[(int)tmpArrayIndex] = new CConvergeMatrixEvent();
								}
								retVal &= ConvergeMatrixEvents[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "DanteOutput":
					case "DanteOutput_DanteOutput":{
						// CDanteOutput entries. The name is singular, like DanteInput.
						if (DanteOutput.Length != (int)_DanteOutputCount){
							DanteOutput = new CDanteOutput[(int)_DanteOutputCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="DanteOutput" || localName=="DanteOutput_DanteOutput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (DanteOutput[(int)tmpArrayIndex] == null){
									DanteOutput[(int)tmpArrayIndex] = new CDanteOutput();
								}
								retVal &= DanteOutput[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "StandardMicrophone":
					case "StandardMicrophone_StandardMicrophone":{
						// CStandardMicrophone entries. The name is singular, and the array is
						// sized by _StandardMicrophoneCount.
						if (StandardMicrophone.Length != (int)_StandardMicrophoneCount){
							StandardMicrophone = new CStandardMicrophone[(int)_StandardMicrophoneCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="StandardMicrophone" || localName=="StandardMicrophone_StandardMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (StandardMicrophone[(int)tmpArrayIndex] == null){
									StandardMicrophone[(int)tmpArrayIndex] = new CStandardMicrophone();
								}
								retVal &= StandardMicrophone[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "OutputRefCustomPropsArray":
					case "OutputRefCustomPropsArray_OutputRefCustomProps":{
						// COutputRefCustomProps entries. The array name ends in Array, and the
						// entry suffix is the type name without the leading C.
						if (OutputRefCustomPropsArray.Length != (int)_OutputRefCustomPropsArrayCount){
							OutputRefCustomPropsArray = new COutputRefCustomProps[(int)_OutputRefCustomPropsArrayCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="OutputRefCustomPropsArray" || localName=="OutputRefCustomPropsArray_OutputRefCustomProps"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (OutputRefCustomPropsArray[(int)tmpArrayIndex] == null){
									OutputRefCustomPropsArray[(int)tmpArrayIndex] = new COutputRefCustomProps();
								}
								retVal &= OutputRefCustomPropsArray[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "OutputRefPropsArray":
					case "OutputRefPropsArray_OutputRefProps":{
						// COutputRefProps entries, following the same naming scheme as
						// OutputRefCustomPropsArray.
						if (OutputRefPropsArray.Length != (int)_OutputRefPropsArrayCount){
							OutputRefPropsArray = new COutputRefProps[(int)_OutputRefPropsArrayCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="OutputRefPropsArray" || localName=="OutputRefPropsArray_OutputRefProps"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (OutputRefPropsArray[(int)tmpArrayIndex] == null){
									OutputRefPropsArray[(int)tmpArrayIndex] = new COutputRefProps();
								}
								retVal &= OutputRefPropsArray[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "DialogMicrophones":
					case "DialogMicrophones_DialogMicrophone":{
						// CDialogMicrophone entries sized by _DialogMicrophonesCount.
						if (DialogMicrophones.Length != (int)_DialogMicrophonesCount){
							DialogMicrophones = new CDialogMicrophone[(int)_DialogMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="DialogMicrophones" || localName=="DialogMicrophones_DialogMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (DialogMicrophones[(int)tmpArrayIndex] == null){
									DialogMicrophones[(int)tmpArrayIndex] = new CDialogMicrophone();
								}
								retVal &= DialogMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "UsbReceiveExps":
					case "UsbReceiveExps_UsbReceiveExp":{
						// CUsbReceiveExp entries, separate from UsbReceives, with their own count.
						if (UsbReceiveExps.Length != (int)_UsbReceiveExpsCount){
							UsbReceiveExps = new CUsbReceiveExp[(int)_UsbReceiveExpsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="UsbReceiveExps" || localName=="UsbReceiveExps_UsbReceiveExp"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (UsbReceiveExps[(int)tmpArrayIndex] == null){
									UsbReceiveExps[(int)tmpArrayIndex] = new CUsbReceiveExp();
								}
								retVal &= UsbReceiveExps[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "UsbTransmitExps":
					case "UsbTransmitExps_UsbTransmitExp":{
						// CUsbTransmitExp entries, separate from UsbTransmits, with their own
						// count.
						if (UsbTransmitExps.Length != (int)_UsbTransmitExpsCount){
							UsbTransmitExps = new CUsbTransmitExp[(int)_UsbTransmitExpsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="UsbTransmitExps" || localName=="UsbTransmitExps_UsbTransmitExp"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (UsbTransmitExps[(int)tmpArrayIndex] == null){
									UsbTransmitExps[(int)tmpArrayIndex] = new CUsbTransmitExp();
								}
								retVal &= UsbTransmitExps[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleAuxReceives":
					case "HuddleAuxReceives_HuddleAuxReceive":{
						// CHuddleAuxReceive entries sized by _HuddleAuxReceivesCount.
						if (HuddleAuxReceives.Length != (int)_HuddleAuxReceivesCount){
							HuddleAuxReceives = new CHuddleAuxReceive[(int)_HuddleAuxReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleAuxReceives" || localName=="HuddleAuxReceives_HuddleAuxReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleAuxReceives[(int)tmpArrayIndex] == null){
									HuddleAuxReceives[(int)tmpArrayIndex] = new CHuddleAuxReceive();
								}
								retVal &= HuddleAuxReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleAuxTransmits":
					case "HuddleAuxTransmits_HuddleAuxTransmit":{
						// CHuddleAuxTransmit entries sized by _HuddleAuxTransmitsCount.
						if (HuddleAuxTransmits.Length != (int)_HuddleAuxTransmitsCount){
							HuddleAuxTransmits = new CHuddleAuxTransmit[(int)_HuddleAuxTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleAuxTransmits" || localName=="HuddleAuxTransmits_HuddleAuxTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleAuxTransmits[(int)tmpArrayIndex] == null){
									HuddleAuxTransmits[(int)tmpArrayIndex] = new CHuddleAuxTransmit();
								}
								retVal &= HuddleAuxTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleMicrophones":
					case "HuddleMicrophones_HuddleMicrophone":{
						// CHuddleMicrophone entries, independent of the other microphone arrays.
						if (HuddleMicrophones.Length != (int)_HuddleMicrophonesCount){
							HuddleMicrophones = new CHuddleMicrophone[(int)_HuddleMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleMicrophones" || localName=="HuddleMicrophones_HuddleMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleMicrophones[(int)tmpArrayIndex] == null){
									HuddleMicrophones[(int)tmpArrayIndex] = new CHuddleMicrophone();
								}
								retVal &= HuddleMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleOutputs":
					case "HuddleOutputs_HuddleOutput":{
						// CHuddleOutput entries, independent of Outputs.
						if (HuddleOutputs.Length != (int)_HuddleOutputsCount){
							HuddleOutputs = new CHuddleOutput[(int)_HuddleOutputsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleOutputs" || localName=="HuddleOutputs_HuddleOutput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleOutputs[(int)tmpArrayIndex] == null){
									HuddleOutputs[(int)tmpArrayIndex] = new CHuddleOutput();
								}
								retVal &= HuddleOutputs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleLineInputs":
					case "HuddleLineInputs_HuddleLineInput":{
						// CHuddleLineInput entries sized by _HuddleLineInputsCount.
						if (HuddleLineInputs.Length != (int)_HuddleLineInputsCount){
							HuddleLineInputs = new CHuddleLineInput[(int)_HuddleLineInputsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleLineInputs" || localName=="HuddleLineInputs_HuddleLineInput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleLineInputs[(int)tmpArrayIndex] == null){
									HuddleLineInputs[(int)tmpArrayIndex] = new CHuddleLineInput();
								}
								retVal &= HuddleLineInputs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleSpeakerOutputs":
					case "HuddleSpeakerOutputs_HuddleSpeakerOutput":{
						// CHuddleSpeakerOutput entries, separate from SpeakerOutput and
						// CTSpeakerOutput.
						if (HuddleSpeakerOutputs.Length != (int)_HuddleSpeakerOutputsCount){
							HuddleSpeakerOutputs = new CHuddleSpeakerOutput[(int)_HuddleSpeakerOutputsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleSpeakerOutputs" || localName=="HuddleSpeakerOutputs_HuddleSpeakerOutput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleSpeakerOutputs[(int)tmpArrayIndex] == null){
									HuddleSpeakerOutputs[(int)tmpArrayIndex] = new CHuddleSpeakerOutput();
								}
								retVal &= HuddleSpeakerOutputs[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "BluetoothReceives":
					case "BluetoothReceives_BluetoothReceive":{
						// CBluetoothReceive entries sized by _BluetoothReceivesCount.
						if (BluetoothReceives.Length != (int)_BluetoothReceivesCount){
							BluetoothReceives = new CBluetoothReceive[(int)_BluetoothReceivesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="BluetoothReceives" || localName=="BluetoothReceives_BluetoothReceive"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (BluetoothReceives[(int)tmpArrayIndex] == null){
									BluetoothReceives[(int)tmpArrayIndex] = new CBluetoothReceive();
								}
								retVal &= BluetoothReceives[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "BluetoothTransmits":
					case "BluetoothTransmits_BluetoothTransmit":{
						// CBluetoothTransmit entries sized by _BluetoothTransmitsCount.
						if (BluetoothTransmits.Length != (int)_BluetoothTransmitsCount){
							BluetoothTransmits = new CBluetoothTransmit[(int)_BluetoothTransmitsCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="BluetoothTransmits" || localName=="BluetoothTransmits_BluetoothTransmit"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (BluetoothTransmits[(int)tmpArrayIndex] == null){
									BluetoothTransmits[(int)tmpArrayIndex] = new CBluetoothTransmit();
								}
								retVal &= BluetoothTransmits[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "HuddleProcBlocks":
					case "HuddleProcBlocks_HuddleProcBlock":{
						// CHuddleProcBlock entries, independent of ProcBlocks.
						if (HuddleProcBlocks.Length != (int)_HuddleProcBlocksCount){
							HuddleProcBlocks = new CHuddleProcBlock[(int)_HuddleProcBlocksCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="HuddleProcBlocks" || localName=="HuddleProcBlocks_HuddleProcBlock"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (HuddleProcBlocks[(int)tmpArrayIndex] == null){
									HuddleProcBlocks[(int)tmpArrayIndex] = new CHuddleProcBlock();
								}
								retVal &= HuddleProcBlocks[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "CTBeamformingMicrophones":
					// The collection is spelled Beamforming with a lowercase f, but the entry
					// suffix uses BeamForming. Since comparison is case-sensitive, both spellings
					// must appear exactly as written.
					case "CTBeamformingMicrophones_CTBeamFormingMicrophone":{
						if (CTBeamformingMicrophones.Length != (int)_CTBeamformingMicrophonesCount){
							CTBeamformingMicrophones = new CCTBeamFormingMicrophone[(int)_CTBeamformingMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="CTBeamformingMicrophones" || localName=="CTBeamformingMicrophones_CTBeamFormingMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (CTBeamformingMicrophones[(int)tmpArrayIndex] == null){
									CTBeamformingMicrophones[(int)tmpArrayIndex] = new CCTBeamFormingMicrophone();
								}
								retVal &= CTBeamformingMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "CTDBeamformingMicrophones":
					// The same naming applies for CCTDBeamFormingMicrophone:
					// CTDBeamformingMicrophones or
					// CTDBeamformingMicrophones_CTDBeamFormingMicrophone.
					case "CTDBeamformingMicrophones_CTDBeamFormingMicrophone":{
						if (CTDBeamformingMicrophones.Length != (int)_CTDBeamformingMicrophonesCount){
							CTDBeamformingMicrophones = new CCTDBeamFormingMicrophone[(int)_CTDBeamformingMicrophonesCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="CTDBeamformingMicrophones" || localName=="CTDBeamformingMicrophones_CTDBeamFormingMicrophone"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (CTDBeamformingMicrophones[(int)tmpArrayIndex] == null){
									CTDBeamformingMicrophones[(int)tmpArrayIndex] = new CCTDBeamFormingMicrophone();
								}
								retVal &= CTDBeamformingMicrophones[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "MixerBlock":
					case "MixerBlock_MixerBlock":{
						// CMixerBlock entries. The name is singular, and the array is sized by
						// _MixerBlockCount.
						if (MixerBlock.Length != (int)_MixerBlockCount){
							MixerBlock = new CMixerBlock[(int)_MixerBlockCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="MixerBlock" || localName=="MixerBlock_MixerBlock"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (MixerBlock[(int)tmpArrayIndex] == null){
									MixerBlock[(int)tmpArrayIndex] = new CMixerBlock();
								}
								retVal &= MixerBlock[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "CTSpeakerOutput":
					case "CTSpeakerOutput_CTSpeakerOutput":{
						// CCTSpeakerOutput entries sized by _CTSpeakerOutputCount.
						if (CTSpeakerOutput.Length != (int)_CTSpeakerOutputCount){
							CTSpeakerOutput = new CCTSpeakerOutput[(int)_CTSpeakerOutputCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="CTSpeakerOutput" || localName=="CTSpeakerOutput_CTSpeakerOutput"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (CTSpeakerOutput[(int)tmpArrayIndex] == null){
									CTSpeakerOutput[(int)tmpArrayIndex] = new CCTSpeakerOutput();
								}
								retVal &= CTSpeakerOutput[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					case "MixerBlockGroup":
					case "MixerBlockGroup_MixerBlockGroup":{
						// CMixerBlockGroup entries sized by _MixerBlockGroupCount. It is separate
						// from MixerBlock.
						if (MixerBlockGroup.Length != (int)_MixerBlockGroupCount){
							MixerBlockGroup = new CMixerBlockGroup[(int)_MixerBlockGroupCount];
						}
						foreach(XNode subNode in el.Elements()){
							XElement subEl = (XElement)subNode;
							localName = subEl.Name.LocalName;
							if (localName=="MixerBlockGroup" || localName=="MixerBlockGroup_MixerBlockGroup"){
								tmpArrayIndex = Convert.ToUInt32(subEl.Attributes("XmlArrayIndex").FirstOrDefault().Value);
								if (MixerBlockGroup[(int)tmpArrayIndex] == null){
									MixerBlockGroup[(int)tmpArrayIndex] = new CMixerBlockGroup();
								}
								retVal &= MixerBlockGroup[(int)tmpArrayIndex].FromXml(subEl,"", isCopy, sendNotifications);
								if(!retVal) { _SendNotification = true; return retVal; }
							}else{
								_UnknownNodes.Add(subEl);
							}
						}
						break;
					}
					default:{
						// An unmatched top-level element is stored whole with its subtree, so
						// nothing beneath it is parsed.
						_UnknownNodes.Add(el);
						break;
					}
				}
			}
			// Runs after every attribute and element has been processed, with the same copy and
			// notification flags, and its result is ANDed into retVal. It is inside the try, so an
			// exception from it also restores _SendNotification.
			retVal &= ReadNewerXml(isCopy, sendNotifications);
			}catch{
				// Restores _SendNotification only if this call turned it off, then rethrows with
				// the original stack trace. No "Config" change is raised, and whatever was loaded
				// before the throw stays in place.
				if (!sendNotifications){
					_SendNotification = true;
				}
				throw;
			}
			// After a normal finish, a quiet load turns notifications back on and raises one
			// "Config" change. A load with notifications left on raises nothing extra here.
			// _SendNotification is set before OnPropertyChanged runs.
			if (!sendNotifications){
				_SendNotification = true;
				OnPropertyChanged("Config");
			}
			// True only when every nested FromXml and ReadNewerXml returned true.
			return retVal;
		}
	}
}
