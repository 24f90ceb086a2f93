using Common;
using Common.Interfaces;
using Model.Utilities;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Common.Utahsystem;

namespace Model
{
	/// <summary>
	/// Generic component group, holds a name and a routable type,
	/// a list of related IDs for member components, and booleans as well.
	/// </summary>
	public class ComponentGroup : ModelNotifyChanged, IRoutable, IPropObjectContainerBase, INameableObject
	{
		#region Private Members
		private string _name;
		private List<uint> _memberIDs;


		#endregion

		#region Construction and Initialization
		/// <summary>
		/// Chains to the default constructor so the member list exists before any other field is
		/// set.
		/// </summary>
		public ComponentGroup( string groupName, uint subroomID, ERoutableType type, uint compGroupID, bool controlGroup = false ):
			this()
		{
			_name = groupName;
			RoutableType = type;
			SubroomID = subroomID;
			ID = compGroupID;
			IsEnabled = true;
			ControlGroup = controlGroup;
		}


		/// <summary>
		/// Everything except IsEnabled comes from the protocol object. IsEnabled is always true
		/// here. Member IDs keep their wire order.
		/// </summary>
		public ComponentGroup( CComponentGroup cCompGrp )
		{
			/// They are fully formed when they come to us except for the rmrgroup name.
			_name							= cCompGrp.Name;
			// The wire value is a uint and is cast straight to the enum, so unknown values are not
			// checked.
			RoutableType					= (ERoutableType)cCompGrp.RoutableComponentGrpType;
			// When they come in, they'll have an ID assigned
			ID								= cCompGrp.ID;
			// Init member array
			_memberIDs						= new List<uint>();
			// Protocol held enable
			IsEnabled						= true;
			SubroomID						= cCompGrp.SubroomID;
			ControlGroup					= cCompGrp.ControlGroup;
			Expanded = cCompGrp.Expanded;
			foreach ( CIDList id in cCompGrp.MemberIDs )
			{
				_memberIDs.Add( id.ID );
			}
		}

		/// <summary>
		/// Default construction
		/// </summary>
		public ComponentGroup()
		{
			_memberIDs				= new List<uint>();
			ControlGroup			= false;
		}

		/// <summary>
		/// Copy construction with own insides.
		/// </summary>
		public ComponentGroup( ComponentGroup copyGroup )
		{
			// In theory, you could copy this up to the derived class.
			RoutableType = copyGroup.RoutableType;
			// Copies the list, so changes to the new group's members do not reach the source
			// group.
			_memberIDs = copyGroup.MemberIDs.ToList();
		}

		#endregion

		#region INameableObject component, used by dropdown codes
		public string Name
		{
			get => _name; set
			{
				_name = value;
				RaisePropertyChanged( "Name" );
			}
		}

		public string SecondaryName { get => ""; }
		#endregion

		#region IRoutable members

		/// <summary>
		/// This can only be changed through SetRoutableType, which is internal.
		/// </summary>
		public ERoutableType RoutableType { get; private set; }


		public uint ID { get; internal set; }
		public uint SubroomID { get; set; }
		public bool IsSelected { get; set; }
		public uint PhysicalComponentID
		{
			get => 0;
		}

		public bool IsEnabled { get; set; }
		public uint IDofDevice
		{
			get => 0;
		}

		public ERoutableType RoutableGroupType
		{
			get
			{
				return RoutableType;
			}
		}
		#endregion

		#region public properties
		/// <summary>
		/// Returns a fresh copy each call, so callers cannot change the group through it. Use
		/// AddComponent and RemoveComponent instead.
		/// </summary>
		public List<uint> MemberIDs
		{
			get
			{
				return new List<uint>( _memberIDs );
			}
		}

		/// <summary>
		/// Control group means it controls change.
		/// If you drill down to get functional components,
		/// change will be blocked.
		/// </summary>
		/// <remarks>
		/// Routable components like mics and spkrs, separated
		/// for convenience, can be defined as control groups or not.
		/// </remarks>
		public bool ControlGroup { get; set; }


		public bool Expanded { get; set; }

		public uint NameableID
		{
			get
			{
				return ID;
			}
		}
		/// <summary>
		/// Keeps member IDs unique. Adding a duplicate returns false and raises no notification.
		/// </summary>
		public bool AddComponent(uint ID )
		{
			if ( !_memberIDs.Contains( ID ) )
			{
				_memberIDs.Add( ID );

				RaisePropertyChanged( "MemberIDs" );
				return true;
			}
			return false;
		}

		public bool RemoveComponent( uint ID )
		{
			if ( _memberIDs.Contains( ID ) )
			{
				MyDebug.WriteLine( "ComponentGroup", "RemoveComponent", string.Format( "Removing member id: {0} from {1}", ID,  Name ) );
				_memberIDs.Remove( ID );
				RaisePropertyChanged( "MemberIDs" );
				return true;
			}
			return false;
		}

		public ENameableObjectType NameableObjectType
		{
			get
			{
				return ENameableObjectType.RmrGroupType_ComponentGroup;
			}
		}
		public bool HasMembers()
		{
			return _memberIDs.Count != 0;
		}

		/// <summary>
		/// Needed for ComponentConfig in the Id &gt; 0 case.
		/// </summary>
		public ERoutableType GetRoutableGroupType()
		{
			return RoutableType;
		}

		public bool ContainsComponentID( uint ComponentID )
		{
			return _memberIDs.Contains( ComponentID );
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			// Falls back to the type name when Name is null or empty.
			if ( Name != null && Name.Length > 0 )
			{
				return Name;
			}
			else
			{
				return base.ToString();
			}
		}

		internal CComponentGroup GetRmrObject()
		{
			CComponentGroup cGroup = new CComponentGroup()
			{
				ID = ID,
				Name = _name,
				SubroomID = SubroomID,
				RoutableComponentGrpType = (uint) RoutableType,
				ControlGroup = ControlGroup,
				Expanded = Expanded
			};

			// The array order matches the member order, so any reordering done by ReorderMember
			// reaches the wire object.
			CIDList[] ids = new CIDList[_memberIDs.Count];

			// Add members to array
			int index = 0;
			foreach ( uint id in _memberIDs )
			{
				CIDList iDList = new CIDList() { ID = id };

				ids[index++] = iDList;
			}

			// Add member array.
			cGroup.MemberIDs = ids;

			return cGroup;
		}
		#endregion

		#region methods
		
		internal void SetRoutableType(ERoutableType newRoutableType)
		{
			RoutableType = newRoutableType;
		}

		/// <summary>
		/// Swaps a member with its neighbour in the member list.
		/// </summary>
		internal bool ReorderMember( uint memberID, bool isMovedUp, out int oldIndex, out int newIndex )
		{
			oldIndex = _memberIDs.IndexOf( memberID );
			newIndex = ( isMovedUp ) ? oldIndex - 1 : oldIndex + 1;

			// Moving the first member up or the last member down returns false, and the list stays
			// unchanged.
			if ( isMovedUp && oldIndex == 0 )
			{
				// can't do anything
				return false;
			}
			if ( !isMovedUp && oldIndex == ( _memberIDs.Count - 1 ) )
			{
				return false;
			}
			uint IDTemp;
			IDTemp = _memberIDs[newIndex];
			_memberIDs[newIndex] = _memberIDs[oldIndex];
			_memberIDs[oldIndex] = IDTemp;

			return true;
		}
		#endregion

		/// <summary>
		/// Whether the component is a member of the group.
		/// </summary>
		public bool HasComponent(uint componentID)
		{
			return ContainsComponentID(componentID);
		}
	}
}
