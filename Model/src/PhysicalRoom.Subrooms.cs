/*
 * Manages the subrooms of a physical room: creating and naming them, unsubscribing and removing
 * them, and building the set of combined subrooms that a new vertical divider produces. It also
 * finds which dividers and subrooms depend on a divider, and checks whether microphones and
 * speakers share a device link. Shared state is the Subrooms collection, the NextSubroomID
 * counter, _dividers, _logicalComponents and _physicalComponents. Each new subroom gets a default
 * audio configuration and has its change event wired to this room, so removal must unhook that
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Common;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.DeviceInfo;
using static Common.Utahsystem;

namespace Model
{
	public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
	{
		/// <summary>
		/// A routable ID of 0 means the whole component group is used; otherwise only that single
		/// component is used. Each logical component is mapped to its physical component, and the
		/// result is true when any microphone and any speaker share a PLinkDevID.
		/// </summary>
		public bool HasBFCTMicrophoneSpeakerOverlap(ComponentGroup inputComponentGroup, UInt32 inputComponentRoutableID, ComponentGroup outputComponentGroup, UInt32 outputComponentRoutableID)
		{
			bool retVal = false;

			// single source and single receiver
			if (inputComponentRoutableID != 0 && outputComponentRoutableID != 0)
			{
				UInt32 micPmac = _logicalComponents[inputComponentRoutableID].PhysicalComponentID;
				UInt32 speakerPmac = _logicalComponents[outputComponentRoutableID].PhysicalComponentID;

				return _physicalComponents[micPmac].PLinkDevID == _physicalComponents[speakerPmac].PLinkDevID;
			}
			// multiple sources and single receiver
			else if (inputComponentRoutableID == 0 && outputComponentRoutableID != 0)
			{
				List<UInt32> micPLinks = new List<uint>();
				foreach (UInt32 micLC in inputComponentGroup.MemberIDs)
				{
					UInt32 micPmac = _logicalComponents[micLC].PhysicalComponentID;
					micPLinks.Add(_physicalComponents[micPmac].PLinkDevID);
				}

				LogicalComponent speakerLC = _logicalComponents[outputComponentRoutableID];
				PhysicalComponent speakerPmac = _physicalComponents[speakerLC.PhysicalComponentID];


				return micPLinks.Contains(speakerPmac.PLinkDevID);
			}
			// single source and multiple receivers
			else if (inputComponentRoutableID != 0 && outputComponentRoutableID == 0)
			{
				List<UInt32> speakerPLinks = new List<uint>();
				foreach (UInt32 speakerLC in outputComponentGroup.MemberIDs)
				{
					UInt32 speakerPmac = _logicalComponents[speakerLC].PhysicalComponentID;
					speakerPLinks.Add(_physicalComponents[speakerPmac].PLinkDevID);
				}

				LogicalComponent micLC = _logicalComponents[inputComponentRoutableID];
				PhysicalComponent micPmac = _physicalComponents[micLC.PhysicalComponentID];

				return speakerPLinks.Contains(micPmac.PLinkDevID);
			}
			// multiple sources and multiple receivers
			else if (inputComponentRoutableID == 0 && outputComponentRoutableID == 0)
			{
				List<UInt32> micPLinks = new List<uint>();
				foreach (UInt32 micLC in inputComponentGroup.MemberIDs)
				{
					UInt32 micPmac = _logicalComponents[micLC].PhysicalComponentID;
					micPLinks.Add(_physicalComponents[micPmac].PLinkDevID);
				}

				List<UInt32> speakerPLinks = new List<uint>();
				foreach (UInt32 speakerLC in outputComponentGroup.MemberIDs)
				{
					UInt32 speakerPmac = _logicalComponents[speakerLC].PhysicalComponentID;
					speakerPLinks.Add(_physicalComponents[speakerPmac].PLinkDevID);
				}

				// True when the two lists share at least one PLinkDevID, for example mics on links
				// {5, 7} and speakers on {7} overlap on 7; an empty group yields false.
				return micPLinks.Intersect(speakerPLinks).Count() > 0;
			}

			return retVal;
		}

		public string GetRoomName(UInt32 roomId)
		{
			// Yields null when no subroom has the given key, since FirstOrDefault on strings
			// defaults to null.
			return Subrooms.Where(s => roomId == s.Key).Select(s => s.Value.Name).FirstOrDefault();
		}


		public IEnumerable<RoomChannel> GetRoomChannels(ERoomChannelType channelType)
		{
			return GetRoomChannels(channelType, true);
		}

		public IEnumerable<GatingGroup> GetGatingGroups()
		{
			return from r in _gatingGroups select r.Value;
		}

		public ProductID GetFirstPhysicalCompDeviceType()
		{
			// Uses whichever key the collection enumerates first, so the result depends on that
			// collection's ordering.
			UInt32 firstKey = _physicalComponents.Keys.FirstOrDefault();
			return _physicalComponents[firstKey].ProductID;
		}

		public override string ToString()
		{
			// An empty name falls back to the base class text.
			if (Name != String.Empty)
			{
				return Name;
			}
			return base.ToString();
		}

		/// <summary>
		/// Room ID 10000 always gets subroom 10001; other rooms take NextSubroomID and advance it.
		/// The event is raised here only when the caller says nobody else will raise it.
		/// </summary>
		private void AddSubroom(Point topLeft, Point bottomRight, string subroomName, bool isBaseSubroom = false, bool isEventHandledElsewhere = true)
		{
			UInt32 newSubroomID = 0;

			// bftc only allows 1 subroom so use a seed number 
			if (10000u == this.ID)
			{
				newSubroomID = 10001u;
			}
			else
			{
				newSubroomID = NextSubroomID++;
			}

			// A null name is derived by appending a number starting at the new ID and rising until
			// no existing name matches case-insensitively; e.g. room "Hall", ID 3, existing "hall
			// 3" gives "Hall 4".
			if (subroomName == null)
			{
				subroomName = _name;
				List<string> allNames = Subrooms.Select(pair => pair.Value.Name).ToList();
				List<string> lwAllNames = new List<string>();
				foreach (string s in allNames)
				{
					lwAllNames.Add(s.ToLower());
				}
				UInt32 newIx = newSubroomID;
				do
				{
					subroomName = _name + " " + newIx++;
				} while (lwAllNames.Contains(subroomName.ToLower()));
			}

			Subroom newSubroom = new Subroom(newSubroomID, subroomName, topLeft, bottomRight, isBaseSubroom, this);
			Subrooms.Add(newSubroom.ID, newSubroom);
			// add default AudioConfig(already shipped systems would have stored presets in pmacs).
			AddAudioConfiguration(newSubroom.ID, String.Empty, true, false);
			newSubroom.SubroomChangedEvent += this.SRm_SubroomChangedEvent;
			if (null != PhysRoomChangedEvent && !isEventHandledElsewhere)
			{
				PhysRoomChangedEvent(this.ID, newSubroomID, 0, PhysicalRoom.PhysRoomModifiedEventType.SubroomAdded);
			}
		}

		private void RemoveSubroom(UInt32 rmID)
		{
			if (this.Subrooms.ContainsKey(rmID))
			{
				// The handler is detached before removal so the removed subroom no longer reaches
				// this room; an unknown ID is ignored.
				this.Subrooms[rmID].SubroomChangedEvent -= this.SRm_SubroomChangedEvent;
				this.Subrooms.Remove(rmID);
			}
		}

		/// <summary>
		/// Adds the new partition from the divider to the room's bottom-right, then one widening
		/// subroom per divider to its left, then a new base subroom covering the whole room.
		/// </summary>
		private void AddSubroomsForVerticalDivider(double offset, Divider depDivTL, Divider depDivBR, Point divTopLeft, Point divBotRight, UInt32 newDividerID, String newPartitionName)
		{
			Point BottomRight = new Point(Width, Height);

			if (String.IsNullOrEmpty(newPartitionName))
			{
				newPartitionName = GetUniquePartitionName();
			}

			AddSubroom(divTopLeft, BottomRight, newPartitionName, false, false);

			// Get all of the atomic subrooms so their names can be used for the name of the new subrooms.
			// This results in a new subroom name that describes the existing atomic subrooms plus the newly
			// added partition
			List<String> AtomicSubroomNames = GetAtomicSubroomNameList();
			// Create a list of all of the dependent dividers and the ones they touch by adding new partitions
			List<Divider> DDList = _dividers
					.Where(pair => pair.Value.TopLeft.X < divTopLeft.X)
					.OrderByDescending(pair => pair.Value.TopLeft.X)
					.Select(pair => pair.Value)
					.ToList();

			String PartitionName = newPartitionName;
			// With names [A, B, C, RoomName] and two dividers, the loop uses C then B, building
			// "C_X" then "B_C_X" for new partition X, with the seed prefix stripped.
			int AtomicNameIx = AtomicSubroomNames.Count() - 2;  // Iteration through the atomic subroom names shouldn't include the default subroom name that matches the room name
			foreach (Divider div in DDList)
			{
				PartitionName = AtomicSubroomNames[AtomicNameIx--] + "_" + PartitionName.Replace(NEW_BASE_PARTITION_SEED, "");
				AddSubroom(div.TopLeft, BottomRight, PartitionName, false, true);
			}

			// Unset the isBaseSubroom flag so only the new base subroom is set
			var baseSubroom = Subrooms
					.Where(pair => pair.Value.IsBaseSubroom == true)
					.Select(pair => pair.Value)
					.FirstOrDefault();
			if (null != baseSubroom)
			{
				baseSubroom.IsBaseSubroom = false;
			}

			// Skips one ID value before the base subroom takes the next one.
			NextSubroomID++;

			// Create the base subroom name
			string BaseName = string.Empty;
			// Joins every atomic name with "_", stripping the seed prefix from all but the first,
			// e.g. [A, B] gives "A_B".
			foreach (String n in AtomicSubroomNames)
			{
				if (BaseName.Length > 0)
				{
					BaseName = BaseName + "_" + n.Replace(NEW_BASE_PARTITION_SEED, "");
				}
				else
				{
					BaseName = n;
				}
			}
			AddSubroom(new Point(0, 0), BottomRight, BaseName, true, true);
		}

		/// <summary>
		/// First tries seeded names from the list, starting at the index equal to the current
		/// atomic subroom count, taking the first name not already used (a case-sensitive check).
		/// </summary>
		private string GetUniquePartitionName()
		{
			string uniqueName = string.Empty;
			List<string> existingSubroomNames = Subrooms
					.Select(pair => pair.Value.Name)
					.ToList();

			string candidateName = string.Empty;
			for (int i = GetAtomicSubroomList().Count(); i < NEW_BASE_PARTITION_NAMES.Count(); i++)
			{
				candidateName = NEW_BASE_PARTITION_SEED + NEW_BASE_PARTITION_NAMES[i];
				if (!existingSubroomNames.Contains(candidateName))
				{
					uniqueName = candidateName;
					break;
				}
			}

			int ix = Subrooms.Count();
			// Fallback when every seeded name is taken: "Partition_n" with n starting at the
			// subroom count, e.g. three subrooms with "Partition_3" used gives "Partition_4".
			if (uniqueName == "")
			{
				while (existingSubroomNames.Contains("Partition_" + ix.ToString()))
				{
					ix++;
				}

				uniqueName = "Partition_" + ix.ToString();
			}

			return uniqueName;
		}

		/// <summary>
		/// Collects dividers that name this divider as their top-left or bottom-right dependent,
		/// recursing into each; deeper dependents are inserted at the front, so they come before
		/// the divider that led to them.
		/// </summary>
		private List<Divider> GetDependentDividers(Divider div)
		{
			uint mDividerId = div.ID;
			List<Divider> depDividers = new List<Divider>();

			foreach (var pair in _dividers)
			{
				if ((pair.Value.DependentDividerBottomRightID == mDividerId) || (pair.Value.DependentDividerTopLeftID == mDividerId))
				{
					if (!depDividers.Contains(pair.Value))
					{
						depDividers.Add(pair.Value);
						List<Divider> moreDepDividers = GetDependentDividers(pair.Value);
						depDividers.InsertRange(0, moreDepDividers);
					}
				}
			}

			return depDividers;
		}

		/// <summary>
		/// Returns each subroom ID once, in the order found, for every subroom with a wall on any
		/// given divider's line.
		/// </summary>
		private List<UInt32> GetDependentSubrooms(List<Divider> divs)
		{
			List<UInt32> subrooms = new List<uint>();

			foreach (var divider in divs)
			{
				foreach (var pair in Subrooms)
				{
					if (!subrooms.Contains(pair.Value.ID) && pair.Value.HasWallOnLine(divider.TopLeft, divider.BottomRight))
					{
						subrooms.Add(pair.Value.ID);
					}
				}
			}


			return subrooms;
		}
	}
}
