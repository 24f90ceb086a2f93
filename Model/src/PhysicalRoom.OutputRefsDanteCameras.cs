/*
 * Keeps the room's output references, Dante channel components, mic-to-Dante links and camera
 * presets consistent with the subrooms that use them. The methods share the room's dictionaries of
 * output refs, physical and logical components, device resources, room channels and camera
 * presets. A physical component belongs to a subroom when that subroom's ContainsPoint accepts the
 * component's X and Y, and several methods use that test to decide which subrooms to notify or
 * search. Removal and device-switch methods first copy the matching keys into a list, because they
 * change the dictionary they would otherwise still be enumerating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Model.Interfaces;
using Model.Utilities;
using RmrProtocol_V10;
using Common;
using Common.Extensions;
using Common.Interfaces;
using static Common.Utahsystem;
using Slf;

namespace Model
{
	public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
	{
		/// <summary>
		/// Copies output-ref settings in two steps: it first maps old logical component IDs to new
		/// ones for each old-to-new physical pair in physCompDictionary, then syncs the refs of
		/// each key in speakerOutputPairs with those of its paired component in every subroom that
		/// contains the key component's position. Each physical ID on both sides is expected to
		/// have one or two logical components, and Dictionary.Add throws if an old logical ID gets
		/// paired twice.
		/// </summary>
		internal void SyncOutputRefProperties(Dictionary<UInt32, UInt32> speakerOutputPairs, Dictionary<uint, uint> physCompDictionary, Dictionary<uint, uint> devResourceDictionary)
		{
			Dictionary<uint, uint> logicalComponentPairs = new Dictionary<uint, uint>();
			foreach (uint oldPhysID in physCompDictionary.Keys)
			{
				List<LogicalComponent> logCompsOld = GetAllLogicalComponentsByPhysCompID(oldPhysID);
				List<LogicalComponent> logCompsNew = GetAllLogicalComponentsByPhysCompID(physCompDictionary[oldPhysID]);

				// With one logical component per side the two are simply paired; otherwise exactly
				// two per side are assumed.
				if (logCompsOld.Count == 1)
				{
					logicalComponentPairs.Add(logCompsOld[0].ID, logCompsNew[0].ID);
				}
				else
				{
					// Two components are matched by type. For example, old [A, B] and new [B', A']
					// have different first types, so the pairs are crossed: old A to A' and old B
					// to B'.
					if (logCompsOld[0].LogicalComponentType == logCompsNew[0].LogicalComponentType)
					{
						logicalComponentPairs.Add(logCompsOld[0].ID, logCompsNew[0].ID);
						logicalComponentPairs.Add(logCompsOld[1].ID, logCompsNew[1].ID);
					}
					else
					{
						logicalComponentPairs.Add(logCompsOld[0].ID, logCompsNew[1].ID);
						logicalComponentPairs.Add(logCompsOld[1].ID, logCompsNew[0].ID);
					}
				}
			}

			foreach (uint speakerID in speakerOutputPairs.Keys)
			{
				// Both lists are sorted by ref type and then by custom index, so the i-th entry on
				// each side is meant to be the counterpart of the other. The second list must hold
				// at least as many refs as the first.
				List<OutputRef> speakerOutRefs = _outputRefs.Values.Where(outRef => outRef.OutputLogicalCompID == GetLogicalComponentByPhysCompID(speakerID).ID).OrderBy(outRef => outRef.OutputRefType).ThenBy(outRef => outRef.CustomRefIndex).ToList();
				List<OutputRef> micOutRefs = _outputRefs.Values.Where(outRef => outRef.OutputLogicalCompID == GetLogicalComponentByPhysCompID(speakerOutputPairs[speakerID]).ID).OrderBy(outRef => outRef.OutputRefType).ThenBy(outRef => outRef.CustomRefIndex).ToList();
				foreach (Subroom subroom in Subrooms.Values)
				{
					if (subroom.ContainsPoint(_physicalComponents[speakerID].X, _physicalComponents[speakerID].Y))
					{
						for (int i = 0; i < speakerOutRefs.Count; i++)
						{
							subroom.SyncOutputRefPropertyObjects(speakerOutRefs[i].ID, micOutRefs[i].ID, logicalComponentPairs, devResourceDictionary);
						}
					}
				}
			}
		}

		internal void RemoveOutputRef(uint id)
		{
			// Unknown IDs are ignored, so calling this twice for the same ref is harmless.
			if (!_outputRefs.ContainsKey(id))
			{
				return;
			}

			foreach (KeyValuePair<uint, Subroom> kvp in Subrooms)
			{
				// Subrooms are notified before the ref leaves _outputRefs, because finding the
				// output channel's position needs the ref still in the dictionary.
				if (kvp.Value.ContainsPoint(_physicalComponents[_outputRefs[id].OutputPhysCompID].X, _physicalComponents[_outputRefs[id].OutputPhysCompID].Y))
				{
					kvp.Value.HandleRemovedOutputRef(id);
				}
			}

			MyDebug.WriteLine(nameof(PhysicalRoom), nameof(RemoveOutputRef), $"Removing output ref {_outputRefs[id]}", LogLevel.DebugOnly);
			_outputRefs.Remove(id);
		}

		internal void RemoveOutputRefByChannel(UInt32 outputPhysicalCompID)
		{
			// The matches are copied to a list first, because RemoveOutputRef removes entries from
			// _outputRefs while this loop runs.
			List<OutputRef> outputRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == outputPhysicalCompID).Select(pair => pair.Value).ToList(); 
			if (outputRefs != null)
			{
				foreach (OutputRef outputRef in outputRefs)
				{
					MyDebug.WriteLine(nameof(PhysicalRoom), nameof(RemoveOutputRefByChannel), $"Removing output ref {outputRef}", LogLevel.DebugOnly);
					RemoveOutputRef(outputRef.ID);
				}
			}
		}

		internal List<string> GetAllOutputRefNames()
		{
			return _outputRefs.Select(pair => pair.Value.Name).ToList();
		}

		public List<IRoutable> GetOutputRefExclusionListCandidates(uint subroomID)
		{
			// Candidates are the subroom's logical components of the routable types listed here,
			// followed by its Gen2200 AV input and output device resources, all returned as
			// IRoutable.
			List<IRoutable> exclusionList = GetLogicalComponentsForSubroom(subroomID, ELogicalComponentType.ALL).Where(logComp => logComp.LogicalComponentType == ELogicalComponentType.SOURCE || logComp.LogicalComponentType == ELogicalComponentType.DEVICE || logComp.LogicalComponentType == ELogicalComponentType.DELIVERY || logComp.LogicalComponentType == ELogicalComponentType.RECORDER || logComp.LogicalComponentType == ELogicalComponentType.VIRTUAL_DELIVERY || logComp.LogicalComponentType == ELogicalComponentType.VIRTUAL_SOURCE || logComp.LogicalComponentType == ELogicalComponentType.VIRTUAL_RECORDER || logComp.LogicalComponentType == ELogicalComponentType.VOLUME || logComp.LogicalComponentType == ELogicalComponentType.CARD_IN || logComp.LogicalComponentType == ELogicalComponentType.CARD_OUT || logComp.LogicalComponentType == ELogicalComponentType.MIC || logComp.LogicalComponentType == ELogicalComponentType.VIRTUAL_DEVICE).ToList<IRoutable>();
			List<DeviceResource> deviceResoucrsList = new List<DeviceResource>();
			deviceResoucrsList.AddRange(GetDeviceResources(EModelResourceType.Gen2200_av_in, subroomID));
			deviceResoucrsList.AddRange(GetDeviceResources(EModelResourceType.Gen2200_av_out, subroomID));
			exclusionList.AddRange(deviceResoucrsList);
			return exclusionList;
		}

		public bool IsStandardReferenceAssigned(uint channelID)
		{
			List<OutputRef> outputRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == channelID && pair.Value.OutputRefType == EOutputRefType.eSTANDARD_REFERENCE).Select(pair => pair.Value).ToList();
			return outputRefs.Count > 0;
		}

		public string GetStandardReferenceName(uint channelID)
		{
			// Returns null when the channel has no standard reference.
			string name = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == channelID && pair.Value.OutputRefType == EOutputRefType.eSTANDARD_REFERENCE).Select(pair => pair.Value.Name).FirstOrDefault();
			return name;
		}

		public OutputRef GetStandardReference(uint channelID)
		{
			// Returns the first standard reference found for the channel, or null when there is
			// none.
			OutputRef outputRef = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == channelID && pair.Value.OutputRefType == EOutputRefType.eSTANDARD_REFERENCE).Select(pair => pair.Value).FirstOrDefault();
			return outputRef;
		}

		public List<OutputRef> GetAssignedCustomReferences(uint channelID)
		{
			List<OutputRef> outputRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == channelID && pair.Value.OutputRefType == EOutputRefType.eCUSTOM_REFERENCE).Select(pair => pair.Value).ToList();
			return outputRefs;
		}

		public List<OutputRef> GetAssignedReferences(uint channelID)
		{
			List<OutputRef> outputRefs = _outputRefs.Where(pair => pair.Value.OutputPhysCompID == channelID).Select(pair => pair.Value).ToList();
			return outputRefs;
		}

		public void DisableDanteChannels(int start, int end, bool areCardChannels)
		{
			// The DanteIndex range is inclusive: start 1 and end 4 affect indices 1 through 4.
			// Only enabled speakers, input mics and output mics with a nonzero CardID are
			// affected; components are disabled, not removed.
			List<PhysicalComponent> audioDevicePhysCompsWithCardID = _physicalComponents.Values.Where(physComp => physComp.IsEnabled && physComp.CardID != 0 && physComp.DanteIndex >= start && physComp.DanteIndex <= end && (physComp.PhysicalComponentType == EPhysicalComponentType.SPEAKER || physComp.PhysicalComponentType == EPhysicalComponentType.IN_MIC || physComp.PhysicalComponentType == EPhysicalComponentType.OUT_MIC)).ToList();
			foreach (PhysicalComponent physComp in audioDevicePhysCompsWithCardID)
			{
				physComp.IsEnabled = false;
			}

			List<uint> allPhysCompIDsGettingDisabled = audioDevicePhysCompsWithCardID.Select(x => x.ID).ToList();
			// Logical components built on the disabled physical components are disabled too, so
			// they stay in step with their channels.
			List<LogicalComponent> logCompsTiedToRemovedPhysComps = _logicalComponents.Values.Where(comp => allPhysCompIDsGettingDisabled.Any(x => x == comp.PhysicalComponentID)).ToList();
			foreach (LogicalComponent logComp in logCompsTiedToRemovedPhysComps)
			{
				logComp.IsEnabled = false;
			}
		}

		public uint GetDanteChannelPhysicalComponentID(bool isDeviceDante, EPhysicalComponentType physCompType, int index)
		{
			uint physicalCompID = 0;
			// CardID 0 marks a channel on the device itself, and any nonzero CardID marks a card
			// channel.
			if (isDeviceDante)
			{
				// FirstOrDefault on a uint gives 0 when nothing matches, so 0 means "not found".
				physicalCompID = _physicalComponents.Where(pair => pair.Value.CardID == 0 && pair.Value.DanteIndex == index && pair.Value.PhysicalComponentType == physCompType).Select(pair => pair.Value.ID).FirstOrDefault();
			}
			else
			{
				physicalCompID = _physicalComponents.Where(pair => pair.Value.CardID != 0 && pair.Value.DanteIndex == index && pair.Value.PhysicalComponentType == physCompType).Select(pair => pair.Value.ID).FirstOrDefault();
			}

			return physicalCompID;
		}

		public PhysicalComponent GetDanteChannelPhysicalComponent(bool isDeviceDante, EPhysicalComponentType physCompType, int index)
		{
			PhysicalComponent physComp = null;
			if (isDeviceDante)
			{
				// Returns null when no channel of that kind, type and index exists.
				physComp = _physicalComponents.Where(pair => pair.Value.CardID == 0 && pair.Value.DanteIndex == index && pair.Value.PhysicalComponentType == physCompType).Select(pair => pair.Value).FirstOrDefault();
			}
			else
			{
				physComp = _physicalComponents.Where(pair => pair.Value.CardID != 0 && pair.Value.DanteIndex == index && pair.Value.PhysicalComponentType == physCompType).Select(pair => pair.Value).FirstOrDefault();
			}

			return physComp;
		}

		/// <summary>
		/// Get copy of the dictionary of physcial component IDs of microphones with values of physical component IDs of the dante channels they are tied to
		/// </summary>
		/// <returns>Copy of a dictionary of mic physical component IDs keyed to dante channel physical component IDs</returns>
		public Dictionary<uint, uint> GetMicDanteLinkingDictionary()
		{
			if (_micDanteLinking != null)
			{
				// A copy is returned, so callers cannot change the room's links through it. An
				// empty dictionary is returned when no link was ever added.
				return new Dictionary<uint, uint>(_micDanteLinking);
			}
			else
			{
				return new Dictionary<uint, uint>();
			}
		}

		public void AddMicDanteLink(uint microphonePhysicalID, uint dantePhysicalID)
		{
			// The dictionary is created on first use.
			if (_micDanteLinking == null)
			{
				_micDanteLinking = new Dictionary<uint, uint>();
			}

			// The first link for a microphone wins, and later calls for the same mic are ignored
			// instead of replacing it. Call RemoveMicDanteLink first to change a link.
			if (!_micDanteLinking.ContainsKey(microphonePhysicalID))
			{
				_micDanteLinking.Add(microphonePhysicalID, dantePhysicalID);
			}
		}

		public void RemoveMicDanteLink(uint microphonePhysicalID)
		{
			// Removing a microphone that has no link does nothing.
			if (_micDanteLinking != null && _micDanteLinking.ContainsKey(microphonePhysicalID))
			{
				_micDanteLinking.Remove(microphonePhysicalID);
			}
		}

		public List<uint> GetChannelsForSourceOrDeliveryRouting(uint logicalComponentID, uint subroomID)
		{
			// Both IDs must exist, or the dictionary indexers throw. For an amplifier the result
			// is the speaker logical components inside the subroom on the same device (same
			// IDofDevice).
			if (_logicalComponents[logicalComponentID].LogicalComponentType == ELogicalComponentType.AMPLIFIER)
			{
				return _logicalComponents.Where(logComp => logComp.Value.LogicalComponentType == ELogicalComponentType.SPEAKER && Subrooms[subroomID].ContainsPoint(_physicalComponents[logComp.Value.PhysicalComponentID].X, _physicalComponents[logComp.Value.PhysicalComponentID].Y) && logComp.Value.IDofDevice == _logicalComponents[logicalComponentID].IDofDevice).Select(logComp => logComp.Value.ID).ToList();
			}

			// For any other type, the result is the source, device, delivery and virtual-source
			// components inside the subroom on the same device.
			return _logicalComponents.Where(logComp => (logComp.Value.LogicalComponentType == ELogicalComponentType.SOURCE || logComp.Value.LogicalComponentType == ELogicalComponentType.DEVICE || logComp.Value.LogicalComponentType == ELogicalComponentType.DELIVERY || logComp.Value.LogicalComponentType == ELogicalComponentType.VIRTUAL_SOURCE) && Subrooms[subroomID].ContainsPoint(_physicalComponents[logComp.Value.PhysicalComponentID].X, _physicalComponents[logComp.Value.PhysicalComponentID].Y) && logComp.Value.IDofDevice == _logicalComponents[logicalComponentID].IDofDevice).Select(logComp => logComp.Value.ID).ToList();
		}

		public void AddCameraPreset(CameraPreset cameraPreset)
		{
			// Presets are keyed by LocationID, and a second preset at the same location is
			// ignored.
			if (!_cameraPresets.ContainsKey(cameraPreset.LocationID))
			{
				_cameraPresets.Add(cameraPreset.LocationID, cameraPreset);
			}
		}

		public bool RemoveCameraPreset(CLocationID camPresetLocation)
		{
			return _cameraPresets.Remove(camPresetLocation);
		}

		public void RemoveCameraPresetsOfCamera(CLocationID camLocation)
		{
			// Selects presets whose IDNode gives a ConsecutiveIntersectCount of 3 against the
			// camera's IDNode. The keys are copied first because removal changes _cameraPresets.
			List<CLocationID> presetsToRemove = _cameraPresets.Keys.ToList().Where(x => x.IDNode.ConsecutiveIntersectCount(camLocation.IDNode) == 3).ToList();
			foreach (CLocationID presetID in presetsToRemove)
			{
				RemoveCameraPreset(presetID);
			}
		}

		public void SwitchCameraPresetDevice(CIDNode[] oldDeviceID, CIDNode[] newDeviceID)
		{
			// Selects presets whose IDNode gives a ConsecutiveIntersectCount of 2 against the old
			// device ID.
			List<CLocationID> presetsToSwitch = _cameraPresets.Keys.ToList().Where(x => x.IDNode.ConsecutiveIntersectCount(oldDeviceID) == 2).ToList();
			foreach (CLocationID presetID in presetsToSwitch)
			{
				CameraPreset cameraPreset = _cameraPresets[presetID];
				// The preset is taken out before its IDNode changes and added back afterwards, so
				// its dictionary key reflects the new device. If a preset already exists at the
				// new location, AddCameraPreset keeps that one and this preset is not re-added.
				RemoveCameraPreset(presetID);
				// Overwrites only the first two nodes of the preset's IDNode with the new device
				// ID and leaves the remaining nodes unchanged.
				Array.Copy(newDeviceID, cameraPreset.LocationID.IDNode, 2);
				AddCameraPreset(cameraPreset);

				// The subrooms' audio configurations and presets are updated inside the per-preset
				// loop. They are updated once for each matching preset, and not at all when no
				// preset matches.
				foreach (Subroom s in Subrooms.Values)
				{
					foreach (AudioConfiguration audioConfiguration in s.AudioConfigs.Values)
					{
						audioConfiguration.SwitchCameraPresetDevice(oldDeviceID, newDeviceID);
					}

					foreach (Preset preset in s.Presets.Values)
					{
						preset.SwitchCameraPresetDevice(oldDeviceID, newDeviceID);
					}
				}
			}
		}

		public DeviceResource GetDeviceResource(uint deviceResourceID)
		{
			// Returns null instead of throwing when the ID is unknown.
			if (_deviceResources.ContainsKey(deviceResourceID))
			{
				return _deviceResources[deviceResourceID];
			}

			return null;
		}

		public IRoutable GetIRoutableObject(uint iRoutableID)
		{
			// Lookup order is logical components, then device resources, then room channels; the
			// first dictionary holding the ID wins, and null is returned when none does.
			if (_logicalComponents.ContainsKey(iRoutableID))
			{
				return _logicalComponents[iRoutableID];
			}
			else if (_deviceResources.ContainsKey(iRoutableID))
			{
				return _deviceResources[iRoutableID];
			}
			else if (_roomChannels.ContainsKey(iRoutableID))
			{
				return _roomChannels[iRoutableID];
			}
			else
			{
				return null;
			}
		}
	}
}
