using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
	/// <summary>
	/// Holds one logical component's settings, serializes them as payload type 76 and finds itself
	/// by location path. The setters and IsValid* methods use literal limits, not the *_Max and
	/// *_Min properties above, so a limit must be changed in both places.
	/// </summary>
	public class CLogicalComponent : ILogicalComponent, INotifyPropertyChanged
	{
		#region Range_Limit_Attributes

		/// <summary>
		/// Maximum value of the Name property.
		/// </summary>
			public static uint	Name_Max { get { return 	256; }}
		
		/// <summary>
		/// Minimum value of the Name property.
		/// </summary>
			public static uint	Name_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the Name property.
		/// </summary>
			public static uint	Name_Default { get { return 	1; }}

		/// <summary>
		/// Increment value of the Name property.
		/// </summary>
			public static uint	Name_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the Name property.
		/// </summary>
			public static byte	Name_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the Name property.
		/// </summary>
			public static bool	Name_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the Name property.
		/// </summary>
			public static uint	Name_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the Name property.
		/// </summary>		
			public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; }}

		/// <summary>
		/// PropertyID of the Name property.
		/// </summary>
			public static uint Name_PropertyID { get { return 0; }}
		
		/// <summary>
		/// Maximum value of the ID property.
		/// </summary>
			public static uint	ID_Max { get { return 	4294967000; }}
		
		/// <summary>
		/// Minimum value of the ID property.
		/// </summary>
			public static uint	ID_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the ID property.
		/// </summary>
			public static uint	ID_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the ID property.
		/// </summary>
			public static uint	ID_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the ID property.
		/// </summary>
			public static byte	ID_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the ID property.
		/// </summary>
			public static bool	ID_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the ID property.
		/// </summary>
			public static uint	ID_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the ID property.
		/// </summary>		
			public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; }}

		/// <summary>
		/// PropertyID of the ID property.
		/// </summary>
			public static uint ID_PropertyID { get { return 154; }}
		
		/// <summary>
		/// Maximum value of the IsEnabled property.
		/// </summary>
			public static bool	IsEnabled_Max { get { return 	true; }}
		
		/// <summary>
		/// Minimum value of the IsEnabled property.
		/// </summary>
			public static bool	IsEnabled_Min { get { return 	false; }}
		
		/// <summary>
		/// Default value of the IsEnabled property.
		/// </summary>
			public static bool	IsEnabled_Default { get { return 	true; }}

		/// <summary>
		/// Increment value of the IsEnabled property.
		/// </summary>
			public static bool	IsEnabled_Increment { get { return 	true; }}
		
		/// <summary>
		/// Precision value of the IsEnabled property.
		/// </summary>
			public static byte	IsEnabled_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the IsEnabled property.
		/// </summary>
			public static bool	IsEnabled_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the IsEnabled property.
		/// </summary>
			public static uint	IsEnabled_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the IsEnabled property.
		/// </summary>		
			public static string IsEnabled_Description { get { return "IsEnabled will state whether the object is enabled or disabled."; }}

		/// <summary>
		/// PropertyID of the IsEnabled property.
		/// </summary>
			public static uint IsEnabled_PropertyID { get { return 184; }}
		
		/// <summary>
		/// Maximum value of the PhysicalComponentID property.
		/// </summary>
			public static uint	PhysicalComponentID_Max { get { return 	4294967000; }}
		
		/// <summary>
		/// Minimum value of the PhysicalComponentID property.
		/// </summary>
			public static uint	PhysicalComponentID_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the PhysicalComponentID property.
		/// </summary>
			public static uint	PhysicalComponentID_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the PhysicalComponentID property.
		/// </summary>
			public static uint	PhysicalComponentID_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the PhysicalComponentID property.
		/// </summary>
			public static byte	PhysicalComponentID_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the PhysicalComponentID property.
		/// </summary>
			public static bool	PhysicalComponentID_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the PhysicalComponentID property.
		/// </summary>
			public static uint	PhysicalComponentID_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the PhysicalComponentID property.
		/// </summary>		
			public static string PhysicalComponentID_Description { get { return "PhysicalComponentID is the id of the related physical component"; }}

		/// <summary>
		/// PropertyID of the PhysicalComponentID property.
		/// </summary>
			public static uint PhysicalComponentID_PropertyID { get { return 65753; }}
		
		/// <summary>
		/// Maximum value of the DanteConnectorNumber property.
		/// </summary>
			public static short	DanteConnectorNumber_Max { get { return 	255; }}
		
		/// <summary>
		/// Minimum value of the DanteConnectorNumber property.
		/// </summary>
			public static short	DanteConnectorNumber_Min { get { return 	1; }}
		
		/// <summary>
		/// Default value of the DanteConnectorNumber property.
		/// </summary>
			public static short	DanteConnectorNumber_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the DanteConnectorNumber property.
		/// </summary>
			public static short	DanteConnectorNumber_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the DanteConnectorNumber property.
		/// </summary>
			public static byte	DanteConnectorNumber_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the DanteConnectorNumber property.
		/// </summary>
			public static bool	DanteConnectorNumber_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the DanteConnectorNumber property.
		/// </summary>
			public static uint	DanteConnectorNumber_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the DanteConnectorNumber property.
		/// </summary>		
			public static string DanteConnectorNumber_Description { get { return "DanteConnectorNumber is the number of the Dante connector"; }}

		/// <summary>
		/// PropertyID of the DanteConnectorNumber property.
		/// </summary>
			public static uint DanteConnectorNumber_PropertyID { get { return 65754; }}
		
		/// <summary>
		/// Maximum value of the LogicalComponentType property.
		/// </summary>
			public static ushort	LogicalComponentType_Max { get { return 	65535; }}
		
		/// <summary>
		/// Minimum value of the LogicalComponentType property.
		/// </summary>
			public static ushort	LogicalComponentType_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the LogicalComponentType property.
		/// </summary>
			public static ushort	LogicalComponentType_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the LogicalComponentType property.
		/// </summary>
			public static ushort	LogicalComponentType_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the LogicalComponentType property.
		/// </summary>
			public static byte	LogicalComponentType_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the LogicalComponentType property.
		/// </summary>
			public static bool	LogicalComponentType_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the LogicalComponentType property.
		/// </summary>
			public static uint	LogicalComponentType_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the LogicalComponentType property.
		/// </summary>		
			public static string LogicalComponentType_Description { get { return "Enumeration"; }}

		/// <summary>
		/// PropertyID of the LogicalComponentType property.
		/// </summary>
			public static uint LogicalComponentType_PropertyID { get { return 65755; }}
		
		/// <summary>
		/// Maximum value of the DeviceType property.
		/// </summary>
			public static ushort	DeviceType_Max { get { return 	65535; }}
		
		/// <summary>
		/// Minimum value of the DeviceType property.
		/// </summary>
			public static ushort	DeviceType_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the DeviceType property.
		/// </summary>
			public static ushort	DeviceType_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the DeviceType property.
		/// </summary>
			public static ushort	DeviceType_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the DeviceType property.
		/// </summary>
			public static byte	DeviceType_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the DeviceType property.
		/// </summary>
			public static bool	DeviceType_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the DeviceType property.
		/// </summary>
			public static uint	DeviceType_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the DeviceType property.
		/// </summary>		
			public static string DeviceType_Description { get { return "Device Type of the owning Physical Component object"; }}

		/// <summary>
		/// PropertyID of the DeviceType property.
		/// </summary>
			public static uint DeviceType_PropertyID { get { return 65853; }}
		
		/// <summary>
		/// Maximum value of the DeviceDID property.
		/// </summary>
			public static byte	DeviceDID_Max { get { return 	255; }}
		
		/// <summary>
		/// Minimum value of the DeviceDID property.
		/// </summary>
			public static byte	DeviceDID_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the DeviceDID property.
		/// </summary>
			public static byte	DeviceDID_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the DeviceDID property.
		/// </summary>
			public static byte	DeviceDID_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the DeviceDID property.
		/// </summary>
			public static byte	DeviceDID_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the DeviceDID property.
		/// </summary>
			public static bool	DeviceDID_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the DeviceDID property.
		/// </summary>
			public static uint	DeviceDID_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the DeviceDID property.
		/// </summary>		
			public static string DeviceDID_Description { get { return "DID of the owning object"; }}

		/// <summary>
		/// PropertyID of the DeviceDID property.
		/// </summary>
			public static uint DeviceDID_PropertyID { get { return 65855; }}
		
		/// <summary>
		/// Maximum value of the DeviceConnectorIndex property.
		/// </summary>
			public static ushort	DeviceConnectorIndex_Max { get { return 	65535; }}
		
		/// <summary>
		/// Minimum value of the DeviceConnectorIndex property.
		/// </summary>
			public static ushort	DeviceConnectorIndex_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the DeviceConnectorIndex property.
		/// </summary>
			public static ushort	DeviceConnectorIndex_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the DeviceConnectorIndex property.
		/// </summary>
			public static ushort	DeviceConnectorIndex_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the DeviceConnectorIndex property.
		/// </summary>
			public static byte	DeviceConnectorIndex_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the DeviceConnectorIndex property.
		/// </summary>
			public static bool	DeviceConnectorIndex_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the DeviceConnectorIndex property.
		/// </summary>
			public static uint	DeviceConnectorIndex_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the DeviceConnectorIndex property.
		/// </summary>		
			public static string DeviceConnectorIndex_Description { get { return "Index of the connector on the Device"; }}

		/// <summary>
		/// PropertyID of the DeviceConnectorIndex property.
		/// </summary>
			public static uint DeviceConnectorIndex_PropertyID { get { return 65856; }}
		
		/// <summary>
		/// Maximum value of the DanteIndex property.
		/// </summary>
			public static ushort	DanteIndex_Max { get { return 	65535; }}
		
		/// <summary>
		/// Minimum value of the DanteIndex property.
		/// </summary>
			public static ushort	DanteIndex_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the DanteIndex property.
		/// </summary>
			public static ushort	DanteIndex_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the DanteIndex property.
		/// </summary>
			public static ushort	DanteIndex_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the DanteIndex property.
		/// </summary>
			public static byte	DanteIndex_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the DanteIndex property.
		/// </summary>
			public static bool	DanteIndex_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the DanteIndex property.
		/// </summary>
			public static uint	DanteIndex_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the DanteIndex property.
		/// </summary>		
			public static string DanteIndex_Description { get { return ""; }}

		/// <summary>
		/// PropertyID of the DanteIndex property.
		/// </summary>
			public static uint DanteIndex_PropertyID { get { return 65877; }}
		
		/// <summary>
		/// Maximum value of the SecondaryName property.
		/// </summary>
			public static uint	SecondaryName_Max { get { return 	64; }}
		
		/// <summary>
		/// Minimum value of the SecondaryName property.
		/// </summary>
			public static uint	SecondaryName_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the SecondaryName property.
		/// </summary>
			public static uint	SecondaryName_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the SecondaryName property.
		/// </summary>
			public static uint	SecondaryName_Increment { get { return 	0; }}
		
		/// <summary>
		/// Precision value of the SecondaryName property.
		/// </summary>
			public static byte	SecondaryName_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the SecondaryName property.
		/// </summary>
			public static bool	SecondaryName_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the SecondaryName property.
		/// </summary>
			public static uint	SecondaryName_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the SecondaryName property.
		/// </summary>		
			public static string SecondaryName_Description { get { return "Secondary name of object--initially used for Dante assigned names but made large enough to support other name types if needed."; }}

		/// <summary>
		/// PropertyID of the SecondaryName property.
		/// </summary>
			public static uint SecondaryName_PropertyID { get { return 65900; }}
		
		/// <summary>
		/// Maximum value of the CardID property.
		/// </summary>
			public static uint	CardID_Max { get { return 	4294967000; }}
		
		/// <summary>
		/// Minimum value of the CardID property.
		/// </summary>
			public static uint	CardID_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the CardID property.
		/// </summary>
			public static uint	CardID_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the CardID property.
		/// </summary>
			public static uint	CardID_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the CardID property.
		/// </summary>
			public static byte	CardID_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the CardID property.
		/// </summary>
			public static bool	CardID_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the CardID property.
		/// </summary>
			public static uint	CardID_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the CardID property.
		/// </summary>		
			public static string CardID_Description { get { return "ID of the device Card"; }}

		/// <summary>
		/// PropertyID of the CardID property.
		/// </summary>
			public static uint CardID_PropertyID { get { return 65914; }}
		
		/// <summary>
		/// Maximum value of the CardIndex property.
		/// </summary>
			public static ushort	CardIndex_Max { get { return 	65535; }}
		
		/// <summary>
		/// Minimum value of the CardIndex property.
		/// </summary>
			public static ushort	CardIndex_Min { get { return 	0; }}
		
		/// <summary>
		/// Default value of the CardIndex property.
		/// </summary>
			public static ushort	CardIndex_Default { get { return 	0; }}

		/// <summary>
		/// Increment value of the CardIndex property.
		/// </summary>
			public static ushort	CardIndex_Increment { get { return 	1; }}
		
		/// <summary>
		/// Precision value of the CardIndex property.
		/// </summary>
			public static byte	CardIndex_Precision { get { return 	1; }}
		
		/// <summary>
		/// ReadOnly value of the CardIndex property.
		/// </summary>
			public static bool	CardIndex_ReadOnly { get { return 	false; }}
		
		/// <summary>
		/// ArrayCount value of the CardIndex property.
		/// </summary>
			public static uint	CardIndex_ArrayCount { get { return 	0; }}
				
		/// <summary>
		/// Description of the CardIndex property.
		/// </summary>		
			public static string CardIndex_Description { get { return "Index on the card"; }}

		/// <summary>
		/// PropertyID of the CardIndex property.
		/// </summary>
			public static uint CardIndex_PropertyID { get { return 65915; }}
		
		#endregion //Range_Limit_Attributes
		#region Local_Members

		/// <summary>
		/// The field order here is the same as the wire order in GetPayloadData and SetPayloadData.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SLogicalComponent
		{
			public string	Name;
			public uint		ID;
			public bool		IsEnabled;
			public uint		PhysicalComponentID;
			public short	DanteConnectorNumber;
			public ushort	LogicalComponentType;
			public ushort	DeviceType;
			public byte		DeviceDID;
			public ushort	DeviceConnectorIndex;
			public ushort	DanteIndex;
			public string	SecondaryName;
			public uint		CardID;
			public ushort	CardIndex;
		}

		private SLogicalComponent	_LogicalComponent = new SLogicalComponent();
		private CLocationID			_LocationID = new CLocationID();
		/// <summary>
		/// Cleared by SetPayloadData when asked not to notify. While it is false, OnPropertyChanged
		/// raises nothing.
		/// </summary>
		private bool				_SendNotification = true;

		#endregion Local_Members
		#region Constructors / Destructors
		/// <summary>
		/// This is the default constructor for the CLogicalComponent class.
		/// </summary>
		public CLogicalComponent()
			: base ()
		{

			// Both strings are set before SetDefaultValues because that method is virtual. An
			// override in a derived class runs before the derived constructor body and could read
			// Name or SecondaryName, which would otherwise still be null.
			_LogicalComponent.Name = string.Empty;
			
			_LogicalComponent.SecondaryName = string.Empty;
			
			// Field initializers have already created _LocationID, so SetDefaultValues can reset
			// it here. Each setter raises PropertyChanged, but no handler can be attached yet.
			this.SetDefaultValues();

		} // End of the CLogicalComponent() constructor.

	
		public CLogicalComponent(CLogicalComponent logicalcomponent) : this()
		{
			// Copies through the setters after this() has applied the defaults, so the source's
			// values are clamped and checked again. A null argument throws NullReferenceException.
			this.SetValues(logicalcomponent);
		}

		/// <summary>
		/// This is the default destructor for the CLogicalComponent class.
		/// </summary>
		~CLogicalComponent()
		{

		} // End of the CLogicalComponent() destructor.

		#endregion Constructors / Destructors
		#region Properties
		
		public string Name
		{
			get 
			{	
				return _LogicalComponent.Name;
			}

			// A null name or one over 256 characters is dropped silently: no exception, no event,
			// and the old name stays.
			set 
			{	
				string location_value = value;

				if (IsValidName(location_value))
				{
					_LogicalComponent.Name = location_value;
					// The event fires on every accepted assignment, even when the value is
					// unchanged.
					this.OnPropertyChanged("Name");
				}
			}	
		} // End of Name property
		
		public uint ID
		{
			get 
			{	
				return _LogicalComponent.ID;
			}

			set 
			{	
				uint location_value = value;

				// Values above 4294967000 are pulled down to it, so 4294967295 is stored as
				// 4294967000.
				if (location_value > 4294967000)
				{
					location_value = 4294967000;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidID(location_value))
				{
					_LogicalComponent.ID = location_value;
					this.OnPropertyChanged("ID");
				}
			}	
		} // End of ID property
		
		public bool IsEnabled
		{
			get 
			{	
				return _LogicalComponent.IsEnabled;
			}

			set 
			{	
				bool location_value = value;

				if (IsValidIsEnabled(location_value))
				{
					_LogicalComponent.IsEnabled = location_value;
					this.OnPropertyChanged("IsEnabled");
				}
			}	
		} // End of IsEnabled property
		
		/// <summary>
		/// PhysicalComponentID is the id of the related physical component
		/// </summary>
		public uint PhysicalComponentID
		{
			get 
			{	
				return _LogicalComponent.PhysicalComponentID;
			}

			set 
			{	
				uint location_value = value;

				if (location_value > 4294967000)
				{
					location_value = 4294967000;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidPhysicalComponentID(location_value))
				{
					_LogicalComponent.PhysicalComponentID = location_value;
					this.OnPropertyChanged("PhysicalComponentID");
				}
			}	
		} // End of PhysicalComponentID property
		
		/// <summary>
		/// DanteConnectorNumber is the number of the Dante connector
		/// </summary>
		public short DanteConnectorNumber
		{
			get 
			{	
				return _LogicalComponent.DanteConnectorNumber;
			}

			set 
			{	
				short location_value = value;

				// Out-of-range numbers are clamped rather than rejected: 300 is stored as 255, and
				// 0 or -5 as 1.
				if (location_value > 255)
				{
					location_value = 255;
				}

				if (location_value < 1)
				{
					location_value = 1;
				}

				if (IsValidDanteConnectorNumber(location_value))
				{
					_LogicalComponent.DanteConnectorNumber = location_value;
					this.OnPropertyChanged("DanteConnectorNumber");
				}
			}	
		} // End of DanteConnectorNumber property
		
		/// <summary>
		/// Enumeration
		/// </summary>
		public ushort LogicalComponentType
		{
			get 
			{	
				return _LogicalComponent.LogicalComponentType;
			}

			set 
			{	
				ushort location_value = value;

				if (location_value > 65535)
				{
					location_value = 65535;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidLogicalComponentType(location_value))
				{
					_LogicalComponent.LogicalComponentType = location_value;
					this.OnPropertyChanged("LogicalComponentType");
				}
			}	
		} // End of LogicalComponentType property
		
		/// <summary>
		/// Device Type of the owning Physical Component object
		/// </summary>
		public ushort DeviceType
		{
			get 
			{	
				return _LogicalComponent.DeviceType;
			}

			set 
			{	
				ushort location_value = value;

				if (location_value > 65535)
				{
					location_value = 65535;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidDeviceType(location_value))
				{
					_LogicalComponent.DeviceType = location_value;
					this.OnPropertyChanged("DeviceType");
				}
			}	
		} // End of DeviceType property
		
		/// <summary>
		/// DID of the owning object
		/// </summary>
		public byte DeviceDID
		{
			get 
			{	
				return _LogicalComponent.DeviceDID;
			}

			set 
			{	
				byte location_value = value;

				if (location_value > 255)
				{
					location_value = 255;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidDeviceDID(location_value))
				{
					_LogicalComponent.DeviceDID = location_value;
					this.OnPropertyChanged("DeviceDID");
				}
			}	
		} // End of DeviceDID property
		
		/// <summary>
		/// Index of the connector on the Device
		/// </summary>
		public ushort DeviceConnectorIndex
		{
			get 
			{	
				return _LogicalComponent.DeviceConnectorIndex;
			}

			set 
			{	
				ushort location_value = value;

				if (location_value > 65535)
				{
					location_value = 65535;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidDeviceConnectorIndex(location_value))
				{
					_LogicalComponent.DeviceConnectorIndex = location_value;
					this.OnPropertyChanged("DeviceConnectorIndex");
				}
			}	
		} // End of DeviceConnectorIndex property
		
		public ushort DanteIndex
		{
			get 
			{	
				return _LogicalComponent.DanteIndex;
			}

			set 
			{	
				ushort location_value = value;

				if (location_value > 65535)
				{
					location_value = 65535;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidDanteIndex(location_value))
				{
					_LogicalComponent.DanteIndex = location_value;
					this.OnPropertyChanged("DanteIndex");
				}
			}	
		} // End of DanteIndex property
		
		/// <summary>
		/// Secondary name of object--initially used for Dante assigned names but made large enough to support other name types if needed.
		/// </summary>
		public string SecondaryName
		{
			get 
			{	
				return _LogicalComponent.SecondaryName;
			}

			// Same rule as Name, with a 64-character limit.
			set 
			{	
				string location_value = value;

				if (IsValidSecondaryName(location_value))
				{
					_LogicalComponent.SecondaryName = location_value;
					this.OnPropertyChanged("SecondaryName");
				}
			}	
		} // End of SecondaryName property
		
		/// <summary>
		/// ID of the device Card
		/// </summary>
		public uint CardID
		{
			get 
			{	
				return _LogicalComponent.CardID;
			}

			set 
			{	
				uint location_value = value;

				if (location_value > 4294967000)
				{
					location_value = 4294967000;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidCardID(location_value))
				{
					_LogicalComponent.CardID = location_value;
					this.OnPropertyChanged("CardID");
				}
			}	
		} // End of CardID property
		
		/// <summary>
		/// Index on the card
		/// </summary>
		public ushort CardIndex
		{
			get 
			{	
				return _LogicalComponent.CardIndex;
			}

			set 
			{	
				ushort location_value = value;

				if (location_value > 65535)
				{
					location_value = 65535;
				}

				if (location_value < 0)
				{
					location_value = 0;
				}

				if (IsValidCardIndex(location_value))
				{
					_LogicalComponent.CardIndex = location_value;
					this.OnPropertyChanged("CardIndex");
				}
			}	
		} // End of CardIndex property

		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}

			set
			{
				// Stores the given reference as is, with no copy and no event, so the object is
				// shared with whoever else holds it.
				_LocationID = value;
			}
		}

		#endregion Properties
		#region Methods
		#region Commands
		/// <summary>
		/// This method will return all properties to their default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.Name = "";
			
			this.ID = 0;
			
			this.IsEnabled = true;
			
			this.PhysicalComponentID = 0;
			
			// The setter raises 0 to the minimum of 1, so after defaults this field holds 1 and
			// DanteConnectorNumber_Default (0) is never stored. A 0 read from a payload ends up as
			// 1 the same way.
			this.DanteConnectorNumber = 0;
			
			this.LogicalComponentType = 0;
			
			this.DeviceType = 0;
			
			this.DeviceDID = 0;
			
			this.DeviceConnectorIndex = 0;
			
			this.DanteIndex = 0;
			
			this.SecondaryName = "";
			
			this.CardID = 0;
			
			this.CardIndex = 0;

			// Resets the current location object in place rather than replacing it, so anyone
			// holding that reference sees the reset.
			this.LocationID.SetDefaultValues();
		}
		
		public void SetValues(CLogicalComponent logicalcomponent)
		{
			// Each assignment raises its own PropertyChanged, thirteen in all, unless
			// notifications are off. A null argument throws on this first read.
			this.Name = logicalcomponent.Name;

			this.ID = logicalcomponent.ID;

			this.IsEnabled = logicalcomponent.IsEnabled;

			this.PhysicalComponentID = logicalcomponent.PhysicalComponentID;

			this.DanteConnectorNumber = logicalcomponent.DanteConnectorNumber;

			this.LogicalComponentType = logicalcomponent.LogicalComponentType;

			this.DeviceType = logicalcomponent.DeviceType;

			this.DeviceDID = logicalcomponent.DeviceDID;

			this.DeviceConnectorIndex = logicalcomponent.DeviceConnectorIndex;

			this.DanteIndex = logicalcomponent.DanteIndex;

			this.SecondaryName = logicalcomponent.SecondaryName;

			this.CardID = logicalcomponent.CardID;

			this.CardIndex = logicalcomponent.CardIndex;

			// A new CLocationID is built from the source's, so the two objects do not share one
			// instance. No event is raised for it.
			this.LocationID = new CLocationID(logicalcomponent.LocationID);
		}
		
		public override bool Equals(Object other)
		{
			// A null or any other type gives false. String fields compare by ordinal content, and
			// the location is compared through CLocationID.Equals.
			if(!(other is CLogicalComponent))
			{
				return false;
			}

			return ((_LogicalComponent.Name == ((CLogicalComponent)other)._LogicalComponent.Name) &&
				(_LogicalComponent.ID == ((CLogicalComponent)other)._LogicalComponent.ID) &&
				(_LogicalComponent.IsEnabled == ((CLogicalComponent)other)._LogicalComponent.IsEnabled) &&
				(_LogicalComponent.PhysicalComponentID == ((CLogicalComponent)other)._LogicalComponent.PhysicalComponentID) &&
				(_LogicalComponent.DanteConnectorNumber == ((CLogicalComponent)other)._LogicalComponent.DanteConnectorNumber) &&
				(_LogicalComponent.LogicalComponentType == ((CLogicalComponent)other)._LogicalComponent.LogicalComponentType) &&
				(_LogicalComponent.DeviceType == ((CLogicalComponent)other)._LogicalComponent.DeviceType) &&
				(_LogicalComponent.DeviceDID == ((CLogicalComponent)other)._LogicalComponent.DeviceDID) &&
				(_LogicalComponent.DeviceConnectorIndex == ((CLogicalComponent)other)._LogicalComponent.DeviceConnectorIndex) &&
				(_LogicalComponent.DanteIndex == ((CLogicalComponent)other)._LogicalComponent.DanteIndex) &&
				(_LogicalComponent.SecondaryName == ((CLogicalComponent)other)._LogicalComponent.SecondaryName) &&
				(_LogicalComponent.CardID == ((CLogicalComponent)other)._LogicalComponent.CardID) &&
				(_LogicalComponent.CardIndex == ((CLogicalComponent)other)._LogicalComponent.CardIndex) &&
				(_LocationID.Equals(((CLogicalComponent)other)._LocationID)));
		}
		
		public override int GetHashCode() 
		{
			return _LogicalComponent.ID.GetHashCode();
		}

		public override string ToString()
		{
			string	name = "";
			
				name = this.Name;

			// Name can be empty here but not null, since the setter refuses null. An unnamed
			// component prints the type's full name from object.ToString.
			if (name == string.Empty)
			{
			  name = base.ToString();
			}
			return name;
		} // End of CLogicalComponent ToString
		
		/// <summary>
		/// This method will determine if all of the properties are in a valid range.
		/// </summary>
		public virtual bool IsValid()
		{

			return (IsValidName(_LogicalComponent.Name) && 
			IsValidID(_LogicalComponent.ID) && 
			IsValidIsEnabled(_LogicalComponent.IsEnabled) && 
			IsValidPhysicalComponentID(_LogicalComponent.PhysicalComponentID) && 
			IsValidDanteConnectorNumber(_LogicalComponent.DanteConnectorNumber) && 
			IsValidLogicalComponentType(_LogicalComponent.LogicalComponentType) && 
			IsValidDeviceType(_LogicalComponent.DeviceType) && 
			IsValidDeviceDID(_LogicalComponent.DeviceDID) && 
			IsValidDeviceConnectorIndex(_LogicalComponent.DeviceConnectorIndex) && 
			IsValidDanteIndex(_LogicalComponent.DanteIndex) && 
			IsValidSecondaryName(_LogicalComponent.SecondaryName) && 
			IsValidCardID(_LogicalComponent.CardID) && 
			IsValidCardIndex(_LogicalComponent.CardIndex));

		} // End of IsValid method.

		/// <summary>
		/// This method will transform data properties into a byte array.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool retflag = true;
			// Type 76 is the value SetPayloadData requires before reading anything, so change both
			// together. payload is assigned here so the out parameter holds a value even when a
			// later step throws.
			C1Packet.InitPayload(out payload, 76, 3);
			try
			{
					// Both strings and the location are serialized first so that their lengths are
					// known before the buffer is sized.
					C1Packet.SPayload Name_payload = C1Packet.CreateStringPayload(this._LogicalComponent.Name,0);
					C1Packet.SPayload SecondaryName_payload = C1Packet.CreateStringPayload(this._LogicalComponent.SecondaryName,0);
					C1Packet.SPayload LocationID_payload;
					this._LocationID.GetPayloadData(out LocationID_payload);
				uint index = 0;
				// The fixed-size fields add 20 bytes between the two names (4+1+4+2+2+2+1+2+2) and
				// 6 after the second name (4+2). For example, a 10-byte Name payload, a 5-byte
				// SecondaryName payload and a 30-byte location payload give a buffer of
				// 10+20+5+6+30 = 71 bytes.
				uint payloadLength = Name_payload.Header.PayloadLength + 
					sizeof(UInt32) + 
					sizeof(Boolean) + 
					sizeof(UInt32) + 
					sizeof(Int16) + 
					sizeof(UInt16) + 
					sizeof(UInt16) + 
					sizeof(Byte) + 
					sizeof(UInt16) + 
					sizeof(UInt16) + 
					SecondaryName_payload.Header.PayloadLength + 
					sizeof(UInt32) + 
					sizeof(UInt16) +
					LocationID_payload.Header.PayloadLength; 
				payload.Payload = new byte[payloadLength]; 	
				
				// Fields are written in the same order SetPayloadData reads them. Adding, removing
				// or resizing one here without the matching change there shifts every later
				// offset. Each sub-payload's byte array must be exactly Header.PayloadLength long,
				// since that one value both sized the buffer and advances index.
				C1Packet.PayloadToByteArray(Name_payload).CopyTo(payload.Payload, index);
				index += Name_payload.Header.PayloadLength;
				// BitConverter writes in the machine's byte order, which is little-endian on x86
				// and x64. SetPayloadData reads back with the same convention.
				BitConverter.GetBytes(this._LogicalComponent.ID).CopyTo(payload.Payload, index); 
				index += sizeof(UInt32); 	
				BitConverter.GetBytes(this._LogicalComponent.IsEnabled).CopyTo(payload.Payload, index); 
				index += sizeof(Boolean); 	
				BitConverter.GetBytes(this._LogicalComponent.PhysicalComponentID).CopyTo(payload.Payload, index); 
				index += sizeof(UInt32); 	
				BitConverter.GetBytes(this._LogicalComponent.DanteConnectorNumber).CopyTo(payload.Payload, index); 
				index += sizeof(Int16); 	
				BitConverter.GetBytes(this._LogicalComponent.LogicalComponentType).CopyTo(payload.Payload, index); 
				index += sizeof(UInt16); 	
				BitConverter.GetBytes(this._LogicalComponent.DeviceType).CopyTo(payload.Payload, index); 
				index += sizeof(UInt16); 	
				// DeviceDID is one byte, so it is stored directly and the post-increment advances
				// index.
				payload.Payload[index++] = this._LogicalComponent.DeviceDID; 
				BitConverter.GetBytes(this._LogicalComponent.DeviceConnectorIndex).CopyTo(payload.Payload, index); 
				index += sizeof(UInt16); 	
				BitConverter.GetBytes(this._LogicalComponent.DanteIndex).CopyTo(payload.Payload, index); 
				index += sizeof(UInt16); 	
				C1Packet.PayloadToByteArray(SecondaryName_payload).CopyTo(payload.Payload, index);
				index += SecondaryName_payload.Header.PayloadLength;
				BitConverter.GetBytes(this._LogicalComponent.CardID).CopyTo(payload.Payload, index); 
				index += sizeof(UInt32); 	
				BitConverter.GetBytes(this._LogicalComponent.CardIndex).CopyTo(payload.Payload, index); 
				index += sizeof(UInt16); 	
				C1Packet.PayloadToByteArray(LocationID_payload).CopyTo(payload.Payload, index);
				index += LocationID_payload.Header.PayloadLength;
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, such as a sub-payload longer than the space left, makes the
				// result false. The payload may then hold a partly filled buffer.
				retflag = false;
			}
			return (retflag);
		} // End of GetPayloadData method.
		
		/// <summary>
		/// This method will use a byte array to transform and set properties.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool retflag = true;

			// A payload of any other type is rejected before a single field is touched.
			if (payload.Header.PayloadType != 76)
			{
				retflag = false;
			}
			else
			{
				try
				{
					// When notifications are off, each setter below still validates and clamps but
					// raises no event. A single "LogicalComponent" event follows at the end
					// instead.
					if (sendNotifications == false)
					{
						this._SendNotification = false;
					}

					uint index = 0;
					
						C1Packet.SPayload Name_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						// With isCopy set, this object keeps its own Name, ID and LocationID and
						// takes only the other fields. The Name sub-payload is still parsed so
						// that index lands on the ID bytes.
						if (!isCopy)
						{
							this.Name = Encoding.UTF8.GetString(Name_payload.Payload);
						}
						if (!isCopy)
						{
							this.ID = BitConverter.ToUInt32(payload.Payload, (int)index);
						}
						// The index moves past the four ID bytes even when isCopy skips the
						// assignment, so every later field is still read from its right offset.
						index += sizeof(UInt32);
						// Values go through the public setters, so wire values are clamped or
						// rejected like caller input. A DanteConnectorNumber of 0 becomes 1, and a
						// SecondaryName over 64 characters leaves the old one in place.
						this.IsEnabled = BitConverter.ToBoolean(payload.Payload, (int)index);
						index += sizeof(Boolean);
						this.PhysicalComponentID = BitConverter.ToUInt32(payload.Payload, (int)index);
						index += sizeof(UInt32);
						this.DanteConnectorNumber = BitConverter.ToInt16(payload.Payload, (int)index);
						index += sizeof(Int16);
						this.LogicalComponentType = BitConverter.ToUInt16(payload.Payload, (int)index);
						index += sizeof(UInt16);
						this.DeviceType = BitConverter.ToUInt16(payload.Payload, (int)index);
						index += sizeof(UInt16);
						this.DeviceDID = payload.Payload[index++];
						this.DeviceConnectorIndex = BitConverter.ToUInt16(payload.Payload, (int)index);
						index += sizeof(UInt16);
						this.DanteIndex = BitConverter.ToUInt16(payload.Payload, (int)index);
						index += sizeof(UInt16);
						C1Packet.SPayload SecondaryName_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						this.SecondaryName = Encoding.UTF8.GetString(SecondaryName_payload.Payload);
						this.CardID = BitConverter.ToUInt32(payload.Payload, (int)index);
						index += sizeof(UInt32);
						this.CardIndex = BitConverter.ToUInt16(payload.Payload, (int)index);
						index += sizeof(UInt16);
						C1Packet.SPayload LocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

						if (!isCopy)
						{
							// The nested location reads its own payload with the same isCopy and
							// sendNotifications flags.
							this.LocationID.SetPayloadData(LocationID_payload, isCopy, sendNotifications);
						}

					if (sendNotifications == false)
					{
						// Resume notifications
						this._SendNotification = true;
						this.OnPropertyChanged("LogicalComponent");
					}
				}
				catch
				{
					// A failure part-way leaves every field read before the throw already updated.
					// The result is false, but earlier values are not restored.
					if (sendNotifications == false) { this._SendNotification = true; }
					retflag = false;
				}
			}
			return retflag;
		} // End of the SetPayloadData method.

		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true) 
		{ 

			// With addNode false the location is left untouched. With addNode true, a null nodes
			// array throws NullReferenceException on nodes.Length.
			if (addNode)
			{
				// Get a reference to this node
				CIDNode localNode = new CIDNode();
				// The node captures the ID at call time. Set ID before calling, because a later ID
				// change does not update this node.
				localNode.ObjectID = this.ID;
				localNode.Type = 66;

				// Add localNode
				CIDNode[] tempNodeArray = new CIDNode[nodes.Length + 1];
				// The caller's array is copied, not modified, and this object's node always goes
				// last.
				for (int i = 0; i < nodes.Length; i++)
				{
					tempNodeArray[i] = nodes[i];
				}
				tempNodeArray[tempNodeArray.Length - 1] = localNode;

				// Save to LocationID
				LocationID.VersionNumber = 1;
				// Count is a byte, so with 255 incoming nodes the new array has 256 entries and
				// Count wraps to 0.
				LocationID.Count = (byte)tempNodeArray.Length;
				LocationID.IDNode = tempNodeArray;

				// Calculate the TotalSize
				C1Packet.SPayload tempPayload;
				// TotalSize is measured from a serialized copy of the location. It must come after
				// VersionNumber, Count and IDNode are set, or it would describe the old path.
				LocationID.GetPayloadData(out tempPayload);
				LocationID.TotalSize = tempPayload.Header.PayloadLength;
			}
		} // End of SetLocationNodes method.
	
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object returnval = null;
			CLocationID localLocationID = LocationID;

			// This object's path must be a prefix of the requested one. A shorter request never
			// matches, an equal-length one returns this object, and a longer one is passed to
			// GetLocalObjectFromChild.
			if (localLocationID.Count <= locationid.Count)
			{
				bool matched = true;
				for (ushort i = 0; i < localLocationID.Count; i++)
				{
					 if (!localLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						matched = false;
						break;
					}
				}

				if (matched)
				{
					if (locationid.Count > localLocationID.Count)
					{	
						// The base hook returns null, so without an override a longer path finds
						// nothing.
						returnval = GetLocalObjectFromChild(locationid);
					}
					else
					{ 
						returnval = this;// We are the object
					}
				}
				else 
				{
					// Not found
				}
			}

			return returnval;
		}// End of GetLocalObject method.

		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool bSet = false;
			CLocationID localLocationID = LocationID;

			if (localLocationID.Count <= locationid.Count)
			{
				bool matched = true;
				for (ushort i = 0; i < localLocationID.Count; i++)
				{
					if (!localLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						matched = false;
						break;
					}
				}

				// Is this the comp
				if (matched)
				{
					// At an equal-length path only a CLogicalComponent is copied in through
					// SetValues; any other object leaves the result false.
					if (locationid.Count > localLocationID.Count)
					{	
						// The base hook returns false, so without an override a deeper path is
						// never set.
						bSet = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CLogicalComponent)
					{
						// Set latest config
						this.SetValues((CLogicalComponent)obj);
						bSet = true;
					}
				}
				else 
				{
					// Not found
				}
			}

			return bSet;
		}// End of SetLocalObject method.


		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object returnval = null;

			// Get a reference to our component
			object component = GetLocalObject(locationid);

			// Is this us
			if ((component != null) && (component is CLogicalComponent))
			{
				// The case values are the *_PropertyID numbers declared above, and an unknown
				// property ID returns null. Values come back boxed, so callers must unbox to the
				// property's exact type; a boxed ushort cannot be unboxed as int.
				switch (propertyid)
				{
		 			case 0:
					returnval = Name;
					break;
		 			case 154:
					returnval = ID;
					break;
		 			case 184:
					returnval = IsEnabled;
					break;
		 			case 65753:
					returnval = PhysicalComponentID;
					break;
		 			case 65754:
					returnval = DanteConnectorNumber;
					break;
		 			case 65755:
					returnval = LogicalComponentType;
					break;
		 			case 65853:
					returnval = DeviceType;
					break;
		 			case 65855:
					returnval = DeviceDID;
					break;
		 			case 65856:
					returnval = DeviceConnectorIndex;
					break;
		 			case 65877:
					returnval = DanteIndex;
					break;
		 			case 65900:
					returnval = SecondaryName;
					break;
		 			case 65914:
					returnval = CardID;
					break;
		 			case 65915:
					returnval = CardIndex;
					break;
				}
			}

			return returnval;
		} // End of GetValue method.

		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool bSet = false;

			// Get a reference to our component
			object component = GetLocalObject(locationid);

			// Is this us
			if ((component != null) && (component is CLogicalComponent))
			{
				// Convert exceptions are not caught here. "abc" for an ID throws FormatException,
				// and 70000 for DeviceType throws OverflowException. Convert.ToString of null
				// gives an empty string, so a null Name clears the name.
				switch (propertyid)
				{
		 			case 0:
						Name = Convert.ToString(value);
					break;
		 			case 154:
						ID = Convert.ToUInt32(value);
					break;
		 			case 184:
						IsEnabled = Convert.ToBoolean(value);
					break;
		 			case 65753:
						PhysicalComponentID = Convert.ToUInt32(value);
					break;
		 			case 65754:
						DanteConnectorNumber = Convert.ToInt16(value);
					break;
		 			case 65755:
						LogicalComponentType = Convert.ToUInt16(value);
					break;
		 			case 65853:
						DeviceType = Convert.ToUInt16(value);
					break;
		 			case 65855:
						DeviceDID = Convert.ToByte(value);
					break;
		 			case 65856:
						DeviceConnectorIndex = Convert.ToUInt16(value);
					break;
		 			case 65877:
						DanteIndex = Convert.ToUInt16(value);
					break;
		 			case 65900:
						SecondaryName = Convert.ToString(value);
					break;
		 			case 65914:
						CardID = Convert.ToUInt32(value);
					break;
		 			case 65915:
						CardIndex = Convert.ToUInt16(value);
					break;
				}
				// True means the path matched, not that the value was stored. An unknown property
				// ID, or a value the setter rejects, still returns true.
				bSet = true;
			}
			return bSet;
		} // End of SetValue method.
		#endregion Commands

		#region Member_Validation

		/// <summary>
		/// Null fails; lengths from 0 to 256 characters pass, so an empty name is valid.
		/// </summary>
		protected bool IsValidName(string name)
		{
			bool retflag = true;

			if (name == null || name.Length < 0 || name.Length > 256)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidName()

		protected bool IsValidID(uint id)
		{
			bool retflag = true;

			if (id < 0 || id > 4294967000)
			{
				retflag = false;
			}
			else if ((id % 1 != 0) && id != 4294967000)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidID()

		/// <summary>
		/// Either value is accepted.
		/// </summary>
		protected bool IsValidIsEnabled(bool isenabled)
		{
			bool retflag = true;

			return (retflag);
		} // End of IsValidIsEnabled()

		protected bool IsValidPhysicalComponentID(uint physicalcomponentid)
		{
			bool retflag = true;

			if (physicalcomponentid < 0 || physicalcomponentid > 4294967000)
			{
				retflag = false;
			}
			else if ((physicalcomponentid % 1 != 0) && physicalcomponentid != 4294967000)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidPhysicalComponentID()

		protected bool IsValidDanteConnectorNumber(short danteconnectornumber)
		{
			bool retflag = true;

			// Zero and negative numbers fail here, though the setter clamps them to 1 before
			// calling this.
			if (danteconnectornumber < 1 || danteconnectornumber > 255)
			{
				retflag = false;
			}
			else if (((danteconnectornumber - 1) % 1 != 0) && danteconnectornumber != 255)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidDanteConnectorNumber()

		protected bool IsValidLogicalComponentType(ushort logicalcomponenttype)
		{
			bool retflag = true;

			if (logicalcomponenttype < 0 || logicalcomponenttype > 65535)
			{
				retflag = false;
			}
			else if ((logicalcomponenttype % 1 != 0) && logicalcomponenttype != 65535)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidLogicalComponentType()

		protected bool IsValidDeviceType(ushort devicetype)
		{
			bool retflag = true;

			if (devicetype < 0 || devicetype > 65535)
			{
				retflag = false;
			}
			else if ((devicetype % 1 != 0) && devicetype != 65535)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidDeviceType()

		protected bool IsValidDeviceDID(byte devicedid)
		{
			bool retflag = true;

			if (devicedid < 0 || devicedid > 255)
			{
				retflag = false;
			}
			else if ((devicedid % 1 != 0) && devicedid != 255)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidDeviceDID()

		protected bool IsValidDeviceConnectorIndex(ushort deviceconnectorindex)
		{
			bool retflag = true;

			if (deviceconnectorindex < 0 || deviceconnectorindex > 65535)
			{
				retflag = false;
			}
			else if ((deviceconnectorindex % 1 != 0) && deviceconnectorindex != 65535)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidDeviceConnectorIndex()

		protected bool IsValidDanteIndex(ushort danteindex)
		{
			bool retflag = true;

			if (danteindex < 0 || danteindex > 65535)
			{
				retflag = false;
			}
			else if ((danteindex % 1 != 0) && danteindex != 65535)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidDanteIndex()

		protected bool IsValidSecondaryName(string secondaryname)
		{
			bool retflag = true;

			if (secondaryname == null || secondaryname.Length < 0 || secondaryname.Length > 64)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidSecondaryName()

		protected bool IsValidCardID(uint cardid)
		{
			bool retflag = true;

			if (cardid < 0 || cardid > 4294967000)
			{
				retflag = false;
			}
			else if ((cardid % 1 != 0) && cardid != 4294967000)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidCardID()

		protected bool IsValidCardIndex(ushort cardindex)
		{
			bool retflag = true;

			if (cardindex < 0 || cardindex > 65535)
			{
				retflag = false;
			}
			else if ((cardindex % 1 != 0) && cardindex != 65535)
			{
				retflag = false;
			}

			return (retflag);
		} // End of IsValidCardIndex()

		#endregion Member_Validation

		public bool LocationIDEquals(CLocationID other)
		{
			return (_LocationID.Equals(other));
		}

		/// <summary>
		/// Override to resolve paths deeper than this object's own; the base class has no children.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null; 
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{ 
			return false; 
		}

		#region User_Code
		#endregion User_Code
		#endregion Methods

		#region Notifications
		/// <summary>
		/// This event gets raised anytime a change is made to this class.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(String name)
		{
			// Events go out only while someone is subscribed and notifications are on. The name
			// passed is the property's own, or "LogicalComponent" after a quiet payload read.
			if( PropertyChanged!=null && this._SendNotification)
			  PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion Notifications
	} // End of our CLogicalComponent class.
}
