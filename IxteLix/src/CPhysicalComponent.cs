using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using CPayload = IxteLix.C1Packet;

namespace IxteLix
{
    /// <summary>
    /// Holds one physical component's values in a private struct and routes every write through a
    /// setter that clamps, validates and raises PropertyChanged. Setters never throw on a rejected
    /// value: they keep the previous value and raise no notification. The class also reads and
    /// writes its own binary payload and resolves itself by location path.
    /// </summary>
    public class CPhysicalComponent : IPhysicalComponent, INotifyPropertyChanged
    {
        #region Declarations

        /// <summary>
        /// This struct is private and is never marshaled in this class. The wire layout is written
        /// field by field in GetPayloadData and read back in SetPayloadData, so reordering these
        /// fields does not change the payload, but reordering the copy steps there does.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SPhysicalComponent
        {
            public string  Name;
            public uint  ID;
            public decimal  X;
            public decimal  Y;
            public uint  PropertyID;
            public bool  IsEnabled;
            public uint  PLinkDeviceID;
            public short  DanteConnectorNumber;
            public ushort  DanteIndex;
            public ushort  PhysicalComponentType;
            public ushort  DeviceType;
            public byte  DeviceDID;
            public ushort  DeviceConnectorIndex;
            public bool  DanteCard;
            public string  SecondaryName;
            public uint  CardID;
            public ushort  CardIndex;
        }

        /// <summary>
        /// Every field starts zeroed and both strings start null. The constructor replaces the
        /// strings and then runs the defaults.
        /// </summary>
        private SPhysicalComponent _PhysicalComponent = new SPhysicalComponent();

        /// <summary>
        /// This instance is replaced by SetValues and by the LocationID setter, and is changed in
        /// place by SetDefaultValues, SetLocationNodes and SetPayloadData.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Cleared only while SetPayloadData runs with sendNotifications false. It is restored
        /// before that method returns, and on success one summary notification follows.
        /// </summary>
        private bool _SendNotification = true;

        #endregion Declarations
        #region Constructor/Destructor

        /// <summary>
        /// Constructor.
        /// 
        /// </summary>
        public CPhysicalComponent()
        {
            // The struct strings start null. Setting them first keeps Name and SecondaryName
            // non-null even if an override of SetDefaultValues leaves them out. SetDefaultValues
            // is virtual and is called from this constructor, so an override runs before the
            // derived constructor body has executed. No handlers can be attached yet, so no
            // notifications fire here.
            _PhysicalComponent.Name = String.Empty;
            _PhysicalComponent.SecondaryName = String.Empty;
            SetDefaultValues();
        }


        /// <summary>
        /// Copy Constructor.
        /// 
        /// <param name="physicalcomponent"></param>
        /// </summary>

        public CPhysicalComponent(CPhysicalComponent physicalcomponent): this()
        {
            // this() has already applied the defaults. Every field is then overwritten from the
            // source through the setters, so each value is re-checked against the same limits it
            // already passed. A null source throws NullReferenceException.
            SetValues(physicalcomponent);
        }


        /// <summary>
        /// Destructor.
        /// 
        /// </summary>

        ~CPhysicalComponent()
        {
        }

        #endregion Constructor/Destructor
        #region Properties

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>

public string Name
{
    get
    {
        return _PhysicalComponent.Name;
    }
    set
    {
        string val = value;

        // null and strings over 256 characters are dropped silently. An accepted value raises
        // "Name" even when it equals the current one.
        if (IsValidName(val))
        {
                    _PhysicalComponent.Name = val;
            OnPropertyChanged("Name");
        }
    }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>

public uint ID
{
    get
    {
        return _PhysicalComponent.ID;
    }
    set
    {
        uint val = value;

                // Values above the limit are clamped, not rejected. For example, uint.MaxValue
                // 4294967295 becomes 4294967000, and the validator accepts 0..4294967000.
                if (val > 4294967000) val = 4294967000;
                if (val < 0) val = 0;
                    if (IsValidID(val))
        {
                    _PhysicalComponent.ID = val;
            OnPropertyChanged("ID");
        }
    }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>

public decimal X
{
    get
    {
        return _PhysicalComponent.X;
    }
    set
    {
        decimal val = value;

                // Out-of-range values are clamped, so 60000 becomes 50000.00 and -5 becomes 0.00.
                // After clamping, IsValidX rejects any value not on a 0.01 step, and the old X is
                // kept.
                if (val > 50000.00m) val = 50000.00m;
                if (val < 0.00m) val = 0.00m;
                    if (IsValidX(val))
        {
                    _PhysicalComponent.X = val;
            OnPropertyChanged("X");
        }
    }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>

public decimal Y
{
    get
    {
        return _PhysicalComponent.Y;
    }
    set
    {
        decimal val = value;

                // Same clamp and 0.01-step rule as X. For example, 12.345 is dropped and 12.34 is
                // kept.
                if (val > 50000.00m) val = 50000.00m;
                if (val < 0.00m) val = 0.00m;
                    if (IsValidY(val))
        {
                    _PhysicalComponent.Y = val;
            OnPropertyChanged("Y");
        }
    }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>

public uint PropertyID
{
    get
    {
        return _PhysicalComponent.PropertyID;
    }
    set
    {
        uint val = value;

                // Clamped to 4294967000 like ID. This is the stored value of this field, not the
                // PropertyID used by GetValue and SetValue to pick a member.
                if (val > 4294967000) val = 4294967000;
                if (val < 0) val = 0;
                    if (IsValidPropertyID(val))
        {
                    _PhysicalComponent.PropertyID = val;
            OnPropertyChanged("PropertyID");
        }
    }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>

public bool IsEnabled
{
    get
    {
        return _PhysicalComponent.IsEnabled;
    }
    set
    {
        bool val = value;

                    if (IsValidIsEnabled(val))
        {
                    _PhysicalComponent.IsEnabled = val;
            OnPropertyChanged("IsEnabled");
        }
    }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>

public uint PLinkDeviceID
{
    get
    {
        return _PhysicalComponent.PLinkDeviceID;
    }
    set
    {
        uint val = value;

                // Clamped to 4294967000 like the other uint identifiers.
                if (val > 4294967000) val = 4294967000;
                if (val < 0) val = 0;
                    if (IsValidPLinkDeviceID(val))
        {
                    _PhysicalComponent.PLinkDeviceID = val;
            OnPropertyChanged("PLinkDeviceID");
        }
    }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>

public short DanteConnectorNumber
{
    get
    {
        return _PhysicalComponent.DanteConnectorNumber;
    }
    set
    {
        short val = value;

                // A negative number such as -1 is clamped to 0, and 32767 is clamped to 32000. The
                // same clamp applies to values read from a payload.
                if (val > 32000) val = 32000;
                if (val < 0) val = 0;
                    if (IsValidDanteConnectorNumber(val))
        {
                    _PhysicalComponent.DanteConnectorNumber = val;
            OnPropertyChanged("DanteConnectorNumber");
        }
    }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>

public ushort DanteIndex
{
    get
    {
        return _PhysicalComponent.DanteIndex;
    }
    set
    {
        ushort val = value;

                if (val > 65535) val = 65535;
                if (val < 0) val = 0;
                    if (IsValidDanteIndex(val))
        {
                    _PhysicalComponent.DanteIndex = val;
            OnPropertyChanged("DanteIndex");
        }
    }
}

/// <summary>
///         Enumeration
/// </summary>

public ushort PhysicalComponentType
{
    get
    {
        return _PhysicalComponent.PhysicalComponentType;
    }
    set
    {
        ushort val = value;

                if (val > 65535) val = 65535;
                if (val < 0) val = 0;
                    if (IsValidPhysicalComponentType(val))
        {
                    _PhysicalComponent.PhysicalComponentType = val;
            OnPropertyChanged("PhysicalComponentType");
        }
    }
}

/// <summary>
///         Device Type of the owning device
/// </summary>

public ushort DeviceType
{
    get
    {
        return _PhysicalComponent.DeviceType;
    }
    set
    {
        ushort val = value;

                if (val > 65535) val = 65535;
                if (val < 0) val = 0;
                    if (IsValidDeviceType(val))
        {
                    _PhysicalComponent.DeviceType = val;
            OnPropertyChanged("DeviceType");
        }
    }
}

/// <summary>
///         Device DID
/// </summary>

public byte DeviceDID
{
    get
    {
        return _PhysicalComponent.DeviceDID;
    }
    set
    {
        byte val = value;

                if (val > 255) val = 255;
                if (val < 0) val = 0;
                    if (IsValidDeviceDID(val))
        {
                    _PhysicalComponent.DeviceDID = val;
            OnPropertyChanged("DeviceDID");
        }
    }
}

/// <summary>
///         Index of the connector
/// </summary>

public ushort DeviceConnectorIndex
{
    get
    {
        return _PhysicalComponent.DeviceConnectorIndex;
    }
    set
    {
        ushort val = value;

                if (val > 65535) val = 65535;
                if (val < 0) val = 0;
                    if (IsValidDeviceConnectorIndex(val))
        {
                    _PhysicalComponent.DeviceConnectorIndex = val;
            OnPropertyChanged("DeviceConnectorIndex");
        }
    }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>

public bool DanteCard
{
    get
    {
        return _PhysicalComponent.DanteCard;
    }
    set
    {
        bool val = value;

                    if (IsValidDanteCard(val))
        {
                    _PhysicalComponent.DanteCard = val;
            OnPropertyChanged("DanteCard");
        }
    }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>

public string SecondaryName
{
    get
    {
        return _PhysicalComponent.SecondaryName;
    }
    set
    {
        string val = value;

        // null and strings over 64 characters are dropped silently, with the previous value kept.
        if (IsValidSecondaryName(val))
        {
                    _PhysicalComponent.SecondaryName = val;
            OnPropertyChanged("SecondaryName");
        }
    }
}

public uint CardID
{
    get
    {
        return _PhysicalComponent.CardID;
    }
    set
    {
        uint val = value;

                // Clamped to 4294967000 like the other uint identifiers.
                if (val > 4294967000) val = 4294967000;
                if (val < 0) val = 0;
                    if (IsValidCardID(val))
        {
                    _PhysicalComponent.CardID = val;
            OnPropertyChanged("CardID");
        }
    }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>

public ushort CardIndex
{
    get
    {
        return _PhysicalComponent.CardIndex;
    }
    set
    {
        ushort val = value;

                if (val > 65535) val = 65535;
                if (val < 0) val = 0;
                    if (IsValidCardIndex(val))
        {
                    _PhysicalComponent.CardIndex = val;
            OnPropertyChanged("CardIndex");
        }
    }
}

    public CLocationID LocationID
    {
        get
        {
            return _LocationID;
        }
        set
        {
            // Stores the given reference itself, unlike SetValues, which builds a new CLocationID.
            // Changes made through the caller's reference therefore move this component's path
            // too.
            _LocationID = value;
        }
    }

        #endregion Properties
        #region Static Properties

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_Max
{
   get
   {
       // The Name setter's validator hard-codes 256 rather than reading this property, so the two
       // must be changed together.
       return (uint)256;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_Min
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_Default
{
   get
   {
       return (uint)1;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_Increment
{
   get
   {
       return (uint)1;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static byte Name_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static bool Name_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static string Name_Description
{
   get
   {
       return "Name is the user defined name that will be given to an object.";
   }
}

/// <summary>
///         Name is the user defined name that will be given to an object.
/// </summary>
public static uint Name_PropertyID
{
   get
   {
       return (uint)0;
   }
}
/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_Max
{
   get
   {
       // The ID setter and IsValidID hard-code 4294967000. Changing this value alone changes
       // nothing they enforce.
       return (uint)4294967000;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_Min
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_Default
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_Increment
{
   get
   {
       return (uint)1;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static byte ID_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static bool ID_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static string ID_Description
{
   get
   {
       return "ID is a value that will uniquely identify an object.";
   }
}

/// <summary>
///         ID is a value that will uniquely identify an object.
/// </summary>
public static uint ID_PropertyID
{
   get
   {
       return (uint)154;
   }
}
/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static decimal X_Max
{
   get
   {
       // The X setter and IsValidX hard-code 50000.00. Keep them in step with this value.
       return 50000.00m;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static decimal X_Min
{
   get
   {
       return 0.00m;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static decimal X_Default
{
   get
   {
       // SetDefaultValues writes its own literal 1.00m rather than reading this property.
       return 1.00m;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static decimal X_Increment
{
   get
   {
       // Matches the step IsValidX enforces (0.01 × 1000 = 10 in thousandths) and the two decimal
       // places of X_Precision.
       return 0.01m;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static byte X_Precision
{
   get
   {
       return (byte)2;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static bool X_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static uint X_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static string X_Description
{
   get
   {
       return "X is a value that represents the horizontal coordinate point.";
   }
}

/// <summary>
///         X is a value that represents the horizontal coordinate point.
/// </summary>
public static uint X_PropertyID
{
   get
   {
       return (uint)155;
   }
}
/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static decimal Y_Max
{
   get
   {
       return 50000.00m;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static decimal Y_Min
{
   get
   {
       return 0.00m;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static decimal Y_Default
{
   get
   {
       return 1.00m;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static decimal Y_Increment
{
   get
   {
       return 0.01m;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static byte Y_Precision
{
   get
   {
       return (byte)2;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static bool Y_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static uint Y_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static string Y_Description
{
   get
   {
       return "Y is a value that represents the vertical coordinate point.";
   }
}

/// <summary>
///         Y is a value that represents the vertical coordinate point.
/// </summary>
public static uint Y_PropertyID
{
   get
   {
       return (uint)156;
   }
}
/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_Max
{
   get
   {
       return (uint)4294967000;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_Min
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_Default
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_Increment
{
   get
   {
       return (uint)1;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static byte PropertyID_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static bool PropertyID_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static string PropertyID_Description
{
   get
   {
       return "PropertyID will hold the enumeration for a property or overridden property.";
   }
}

/// <summary>
///         PropertyID will hold the enumeration for a property or overridden property.
/// </summary>
public static uint PropertyID_PropertyID
{
   get
   {
       return (uint)158;
   }
}
/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static bool IsEnabled_Max
{
   get
   {
       return true;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static bool IsEnabled_Min
{
   get
   {
       return false;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static bool IsEnabled_Default
{
   get
   {
       // SetDefaultValues writes its own literal true rather than reading this property.
       return true;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static bool IsEnabled_Increment
{
   get
   {
       return true;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static byte IsEnabled_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static bool IsEnabled_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static uint IsEnabled_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static string IsEnabled_Description
{
   get
   {
       return "IsEnabled will state whether the object is enabled or disabled.";
   }
}

/// <summary>
///         IsEnabled will state whether the object is enabled or disabled.
/// </summary>
public static uint IsEnabled_PropertyID
{
   get
   {
       return (uint)184;
   }
}
/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_Max
{
   get
   {
       return (uint)4294967000;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_Min
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_Default
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_Increment
{
   get
   {
       return (uint)1;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static byte PLinkDeviceID_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static bool PLinkDeviceID_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static string PLinkDeviceID_Description
{
   get
   {
       return "PLinkDeviceID is the ID of the PLink device";
   }
}

/// <summary>
///         PLinkDeviceID is the ID of the PLink device
/// </summary>
public static uint PLinkDeviceID_PropertyID
{
   get
   {
       return (uint)65743;
   }
}
/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static short DanteConnectorNumber_Max
{
   get
   {
       // The setter and IsValidDanteConnectorNumber hard-code 32000, independent of this property.
       return (short)32000;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static short DanteConnectorNumber_Min
{
   get
   {
       return (short)0;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static short DanteConnectorNumber_Default
{
   get
   {
       return (short)0;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static short DanteConnectorNumber_Increment
{
   get
   {
       return (short)1;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static byte DanteConnectorNumber_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static bool DanteConnectorNumber_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static uint DanteConnectorNumber_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static string DanteConnectorNumber_Description
{
   get
   {
       return "DanteConnectorNumber is the number of the Dante connector";
   }
}

/// <summary>
///         DanteConnectorNumber is the number of the Dante connector
/// </summary>
public static uint DanteConnectorNumber_PropertyID
{
   get
   {
       return (uint)65744;
   }
}
/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static ushort DanteIndex_Max
{
   get
   {
       return (ushort)65535;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static ushort DanteIndex_Min
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static ushort DanteIndex_Default
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static ushort DanteIndex_Increment
{
   get
   {
       return (ushort)1;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static byte DanteIndex_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static bool DanteIndex_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static uint DanteIndex_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static string DanteIndex_Description
{
   get
   {
       return "Index of the channel in the Dante Connector";
   }
}

/// <summary>
///         Index of the channel in the Dante Connector
/// </summary>
public static uint DanteIndex_PropertyID
{
   get
   {
       return (uint)65745;
   }
}
/// <summary>
///         Enumeration
/// </summary>
public static ushort PhysicalComponentType_Max
{
   get
   {
       return (ushort)65535;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static ushort PhysicalComponentType_Min
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static ushort PhysicalComponentType_Default
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static ushort PhysicalComponentType_Increment
{
   get
   {
       return (ushort)1;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static byte PhysicalComponentType_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static bool PhysicalComponentType_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static uint PhysicalComponentType_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static string PhysicalComponentType_Description
{
   get
   {
       return "Enumeration";
   }
}

/// <summary>
///         Enumeration
/// </summary>
public static uint PhysicalComponentType_PropertyID
{
   get
   {
       return (uint)65746;
   }
}
/// <summary>
///         Device Type of the owning device
/// </summary>
public static ushort DeviceType_Max
{
   get
   {
       return (ushort)65535;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static ushort DeviceType_Min
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static ushort DeviceType_Default
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static ushort DeviceType_Increment
{
   get
   {
       return (ushort)1;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static byte DeviceType_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static bool DeviceType_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static uint DeviceType_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static string DeviceType_Description
{
   get
   {
       return "Device Type of the owning device";
   }
}

/// <summary>
///         Device Type of the owning device
/// </summary>
public static uint DeviceType_PropertyID
{
   get
   {
       return (uint)65849;
   }
}
/// <summary>
///         Device DID
/// </summary>
public static byte DeviceDID_Max
{
   get
   {
       return (byte)255;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static byte DeviceDID_Min
{
   get
   {
       return (byte)0;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static byte DeviceDID_Default
{
   get
   {
       return (byte)0;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static byte DeviceDID_Increment
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static byte DeviceDID_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static bool DeviceDID_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static uint DeviceDID_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Device DID
/// </summary>
public static string DeviceDID_Description
{
   get
   {
       return "Device DID";
   }
}

/// <summary>
///         Device DID
/// </summary>
public static uint DeviceDID_PropertyID
{
   get
   {
       return (uint)65850;
   }
}
/// <summary>
///         Index of the connector
/// </summary>
public static ushort DeviceConnectorIndex_Max
{
   get
   {
       return (ushort)65535;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static ushort DeviceConnectorIndex_Min
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static ushort DeviceConnectorIndex_Default
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static ushort DeviceConnectorIndex_Increment
{
   get
   {
       return (ushort)1;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static byte DeviceConnectorIndex_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static bool DeviceConnectorIndex_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static uint DeviceConnectorIndex_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static string DeviceConnectorIndex_Description
{
   get
   {
       return "Index of the connector";
   }
}

/// <summary>
///         Index of the connector
/// </summary>
public static uint DeviceConnectorIndex_PropertyID
{
   get
   {
       return (uint)65854;
   }
}
/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static bool DanteCard_Max
{
   get
   {
       return true;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static bool DanteCard_Min
{
   get
   {
       return false;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static bool DanteCard_Default
{
   get
   {
       return false;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static bool DanteCard_Increment
{
   get
   {
       return true;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static byte DanteCard_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static bool DanteCard_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static uint DanteCard_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static string DanteCard_Description
{
   get
   {
       return "True if this component represent a physical component on a dante card.";
   }
}

/// <summary>
///         True if this component represent a physical component on a dante card.
/// </summary>
public static uint DanteCard_PropertyID
{
   get
   {
       return (uint)65873;
   }
}
/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_Max
{
   get
   {
       // IsValidSecondaryName hard-codes 64, so change both together.
       return (uint)64;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_Min
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_Default
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_Increment
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static byte SecondaryName_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static bool SecondaryName_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static string SecondaryName_Description
{
   get
   {
       return "Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.";
   }
}

/// <summary>
///         Secondary Name of the object.  Used initially to store the dante assigned name for dante channels.  Dante channel names are max 31--but this field should be able to support other types if needed.
/// </summary>
public static uint SecondaryName_PropertyID
{
   get
   {
       return (uint)65899;
   }
}
public static uint CardID_Max
{
   get
   {
       return (uint)4294967000;
   }
}

public static uint CardID_Min
{
   get
   {
       return (uint)0;
   }
}

public static uint CardID_Default
{
   get
   {
       return (uint)0;
   }
}

public static uint CardID_Increment
{
   get
   {
       return (uint)1;
   }
}

public static byte CardID_Precision
{
   get
   {
       return (byte)1;
   }
}

public static bool CardID_ReadOnly
{
   get
   {
       return false;
   }
}

public static uint CardID_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

public static string CardID_Description
{
   get
   {
       return "";
   }
}

public static uint CardID_PropertyID
{
   get
   {
       return (uint)65906;
   }
}
/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static ushort CardIndex_Max
{
   get
   {
       return (ushort)65535;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static ushort CardIndex_Min
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static ushort CardIndex_Default
{
   get
   {
       return (ushort)0;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static ushort CardIndex_Increment
{
   get
   {
       return (ushort)1;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static byte CardIndex_Precision
{
   get
   {
       return (byte)1;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static bool CardIndex_ReadOnly
{
   get
   {
       return false;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static uint CardIndex_ArrayCount
{
   get
   {
       return (uint)0;
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static string CardIndex_Description
{
   get
   {
       return "Index of the physical component on the card represented by CardID";
   }
}

/// <summary>
///         Index of the physical component on the card represented by CardID
/// </summary>
public static uint CardIndex_PropertyID
{
   get
   {
       return (uint)65907;
   }
}

        #endregion Static Properties
        #region Methods

        /// <summary>
        /// This method will set the default values for this instance.
        /// 
        /// </summary>

        public virtual void SetDefaultValues()
        {
                // Defaults go through the setters, so each one is validated. If handlers are
                // attached when this is called later, each assignment raises its own notification.
                Name = "";
                ID = (uint)0;
                X = 1.00m;
                Y = 1.00m;
                PropertyID = (uint)0;
                IsEnabled = true;
                PLinkDeviceID = (uint)0;
                DanteConnectorNumber = (short)0;
                DanteIndex = (ushort)0;
                PhysicalComponentType = (ushort)0;
                DeviceType = (ushort)0;
                DeviceDID = (byte)0;
                DeviceConnectorIndex = (ushort)0;
                DanteCard = false;
                SecondaryName = "";
                CardID = (uint)0;
                CardIndex = (ushort)0;
            // The existing LocationID is reset in place, so other holders of the same reference
            // see the reset too.
            LocationID.SetDefaultValues();
        }


        /// <summary>
        /// This method will set the values for the structure.
        /// 
        /// <param name="physicalcomponent"></param>
        /// </summary>

        public void SetValues(CPhysicalComponent physicalcomponent)
        {
                // Each value goes through its setter, so every field raises its own
                // PropertyChanged while _SendNotification is true.
                Name = (string)(physicalcomponent.Name);
                ID = (uint)(physicalcomponent.ID);
                X = (decimal)(physicalcomponent.X);
                Y = (decimal)(physicalcomponent.Y);
                PropertyID = (uint)(physicalcomponent.PropertyID);
                IsEnabled = (bool)(physicalcomponent.IsEnabled);
                PLinkDeviceID = (uint)(physicalcomponent.PLinkDeviceID);
                DanteConnectorNumber = (short)(physicalcomponent.DanteConnectorNumber);
                DanteIndex = (ushort)(physicalcomponent.DanteIndex);
                PhysicalComponentType = (ushort)(physicalcomponent.PhysicalComponentType);
                DeviceType = (ushort)(physicalcomponent.DeviceType);
                DeviceDID = (byte)(physicalcomponent.DeviceDID);
                DeviceConnectorIndex = (ushort)(physicalcomponent.DeviceConnectorIndex);
                DanteCard = (bool)(physicalcomponent.DanteCard);
                SecondaryName = (string)(physicalcomponent.SecondaryName);
                CardID = (uint)(physicalcomponent.CardID);
                CardIndex = (ushort)(physicalcomponent.CardIndex);

                // Gets a new CLocationID built from the source's, so later path changes on one
                // instance do not reach the other through a shared reference.
                LocationID = new CLocationID(physicalcomponent.LocationID);

        }

        public override bool Equals(object other)
        {
            // Uses is, so a derived instance can compare equal to a base instance whose fields
            // match. Strings are compared with ==, which is ordinal and case-sensitive. The result
            // compares the backing values directly, without going through the properties.
            if (!(other is CPhysicalComponent))
                return false;

            return
 (_PhysicalComponent.Name == ((CPhysicalComponent)other)._PhysicalComponent.Name)
&&
 (_PhysicalComponent.ID == ((CPhysicalComponent)other)._PhysicalComponent.ID)
&&
 (_PhysicalComponent.X == ((CPhysicalComponent)other)._PhysicalComponent.X)
&&
 (_PhysicalComponent.Y == ((CPhysicalComponent)other)._PhysicalComponent.Y)
&&
 (_PhysicalComponent.PropertyID == ((CPhysicalComponent)other)._PhysicalComponent.PropertyID)
&&
 (_PhysicalComponent.IsEnabled == ((CPhysicalComponent)other)._PhysicalComponent.IsEnabled)
&&
 (_PhysicalComponent.PLinkDeviceID == ((CPhysicalComponent)other)._PhysicalComponent.PLinkDeviceID)
&&
 (_PhysicalComponent.DanteConnectorNumber == ((CPhysicalComponent)other)._PhysicalComponent.DanteConnectorNumber)
&&
 (_PhysicalComponent.DanteIndex == ((CPhysicalComponent)other)._PhysicalComponent.DanteIndex)
&&
 (_PhysicalComponent.PhysicalComponentType == ((CPhysicalComponent)other)._PhysicalComponent.PhysicalComponentType)
&&
 (_PhysicalComponent.DeviceType == ((CPhysicalComponent)other)._PhysicalComponent.DeviceType)
&&
 (_PhysicalComponent.DeviceDID == ((CPhysicalComponent)other)._PhysicalComponent.DeviceDID)
&&
 (_PhysicalComponent.DeviceConnectorIndex == ((CPhysicalComponent)other)._PhysicalComponent.DeviceConnectorIndex)
&&
 (_PhysicalComponent.DanteCard == ((CPhysicalComponent)other)._PhysicalComponent.DanteCard)
&&
 (_PhysicalComponent.SecondaryName == ((CPhysicalComponent)other)._PhysicalComponent.SecondaryName)
&&
 (_PhysicalComponent.CardID == ((CPhysicalComponent)other)._PhysicalComponent.CardID)
&&
 (_PhysicalComponent.CardIndex == ((CPhysicalComponent)other)._PhysicalComponent.CardIndex)
&&
(_LocationID.Equals(((CPhysicalComponent)other)._LocationID));
        }

        public override int GetHashCode()
        {
            return _PhysicalComponent.ID.GetHashCode();
        }

        public override string ToString()
        {
            // An empty Name falls back to object.ToString, which gives the type's full name.
            string s = Name;
            if (s == String.Empty)
                    s = base.ToString();
            return s;
        }


        /// <summary>
        /// This method will determine if this instanceof CPhysicalComponent is valid.
        /// Checks each field to confirm that it is valid.
        /// 
        /// <returns>True if all fields are valid otherwise it returns false</returns>
        /// </summary>

        public virtual bool IsValid()
        {
            return

IsValidName(_PhysicalComponent.Name) &&
IsValidID(_PhysicalComponent.ID) &&
IsValidX(_PhysicalComponent.X) &&
IsValidY(_PhysicalComponent.Y) &&
IsValidPropertyID(_PhysicalComponent.PropertyID) &&
IsValidIsEnabled(_PhysicalComponent.IsEnabled) &&
IsValidPLinkDeviceID(_PhysicalComponent.PLinkDeviceID) &&
IsValidDanteConnectorNumber(_PhysicalComponent.DanteConnectorNumber) &&
IsValidDanteIndex(_PhysicalComponent.DanteIndex) &&
IsValidPhysicalComponentType(_PhysicalComponent.PhysicalComponentType) &&
IsValidDeviceType(_PhysicalComponent.DeviceType) &&
IsValidDeviceDID(_PhysicalComponent.DeviceDID) &&
IsValidDeviceConnectorIndex(_PhysicalComponent.DeviceConnectorIndex) &&
IsValidDanteCard(_PhysicalComponent.DanteCard) &&
IsValidSecondaryName(_PhysicalComponent.SecondaryName) &&
IsValidCardID(_PhysicalComponent.CardID) &&
IsValidCardIndex(_PhysicalComponent.CardIndex);


        }


        /// <summary>
        /// This method will create a byte array of the data stored in
        /// this class instance.
        /// 
        /// <param name="payload">This is the payload that will be initialized and filled with the data stored in this object.</param>
        /// <returns>True if the method is successful otherwise it returns false</returns>
        /// </summary>

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;

            // Mark payload as empty
            CPayload.InitPayload(out payload, (ushort)PayloadTypes.PhysicalComponent, 3);

            // InitPayload runs before the try, so the out parameter is always assigned. On failure
            // the caller still gets a payload of this type whose data may be missing or partly
            // filled.
            try
            {
            // create the fixed-length payloads
            CPayload.SPayload pName = CPayload.CreateStringPayload(_PhysicalComponent.Name, 0);
            // The three nested payloads are built first because their lengths are needed to size
            // the array.
            CPayload.SPayload pSecondaryName = CPayload.CreateStringPayload(_PhysicalComponent.SecondaryName, 0);
            CPayload.SPayload pLocationID;
            // LocationID is serialized from its current state. Whatever path SetLocationNodes last
            // assigned is what goes on the wire.
            _LocationID.GetPayloadData(out pLocationID);

            // determine the needed size of the byte array
            uint offset = 0, length = 4+pName.Header.PayloadLength   + 16 + 16    + 4 + 1 + 4 + 2 + 2 + 2 + 2 + 1 + 2 + 1 + pSecondaryName.Header.PayloadLength + 4 + 2    + pLocationID.Header.PayloadLength;

            // create the byte array
            payload.Payload = new byte[length];

            // copy the data from fixed-length payloads
            CPayload.PayloadToByteArray(pName).CopyTo(payload.Payload, offset);
            // Total size is 63 fixed bytes plus the three nested PayloadLength values. The fixed
            // bytes are 4 for ID, 16 each for X and Y, then 4+1+4+2+2+2+2+1+2+1, then 4 for CardID
            // and 2 for CardIndex. Each nested block moves the offset by its header's
            // PayloadLength, so that value must equal the byte count PayloadToByteArray produces,
            // or every later field lands in the wrong place.
            offset += pName.Header.PayloadLength;

            // copy the data from variable-length data structures
            BitConverter.GetBytes(_PhysicalComponent.ID).CopyTo(payload.Payload, offset);
            // BitConverter writes in host byte order. SetPayloadData reads with BitConverter too,
            // so both ends must share that order.
            offset += sizeof(uint);
            BitConverter.GetBytes((float)_PhysicalComponent.X).CopyTo(payload.Payload, offset);
            // X takes a 16-byte slot but only a 4-byte float is written into it. The remaining 12
            // bytes stay zero because the array is freshly allocated, and the reader takes the
            // float from the same first 4 bytes.
            offset += sizeof(decimal);
            BitConverter.GetBytes((float)_PhysicalComponent.Y).CopyTo(payload.Payload, offset);
            // Same 16-byte slot with a 4-byte float as X.
            offset += sizeof(decimal);
            BitConverter.GetBytes(_PhysicalComponent.PropertyID).CopyTo(payload.Payload, offset);
            offset += sizeof(uint);
            // BitConverter writes a bool as a single byte.
            BitConverter.GetBytes(_PhysicalComponent.IsEnabled).CopyTo(payload.Payload, offset);
            offset += sizeof(bool);
            BitConverter.GetBytes(_PhysicalComponent.PLinkDeviceID).CopyTo(payload.Payload, offset);
            offset += sizeof(uint);
            BitConverter.GetBytes(_PhysicalComponent.DanteConnectorNumber).CopyTo(payload.Payload, offset);
            offset += sizeof(short);
            BitConverter.GetBytes(_PhysicalComponent.DanteIndex).CopyTo(payload.Payload, offset);
            offset += sizeof(ushort);
            BitConverter.GetBytes(_PhysicalComponent.PhysicalComponentType).CopyTo(payload.Payload, offset);
            offset += sizeof(ushort);
            BitConverter.GetBytes(_PhysicalComponent.DeviceType).CopyTo(payload.Payload, offset);
            offset += sizeof(ushort);
            // DeviceDID is copied as one raw byte, and the post-increment moves the offset past
            // it.
            payload.Payload[offset++] = _PhysicalComponent.DeviceDID;
            BitConverter.GetBytes(_PhysicalComponent.DeviceConnectorIndex).CopyTo(payload.Payload, offset);
            offset += sizeof(ushort);
            BitConverter.GetBytes(_PhysicalComponent.DanteCard).CopyTo(payload.Payload, offset);
            offset += sizeof(bool);
            // The nested SecondaryName block sits between DanteCard and CardID. The reader parses
            // it in the same position.
            CPayload.PayloadToByteArray(pSecondaryName).CopyTo(payload.Payload, offset);
            offset += pSecondaryName.Header.PayloadLength;
            BitConverter.GetBytes(_PhysicalComponent.CardID).CopyTo(payload.Payload, offset);
            offset += sizeof(uint);
            BitConverter.GetBytes(_PhysicalComponent.CardIndex).CopyTo(payload.Payload, offset);
            offset += sizeof(ushort);
            // LocationID is always the last block, so its length does not shift any other field.
            CPayload.PayloadToByteArray(pLocationID).CopyTo(payload.Payload, offset);
            offset += pLocationID.Header.PayloadLength;


            // Runs only after every field is copied, so the header reflects the fully filled
            // array.
            CPayload.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception during sizing or copying ends up here and is reported only as
                // false.
                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// This method will extract the data from the byte array that was provided
        /// and fill in the relevant values of this instance.
        /// 
        /// <param name="payload">This is the payload that contains the data for this instance of the class.</param>
        /// <param name="isCopy">This determines if this is a full copy or only partial. Will copy IDs if full copy</param>
        /// <param name="sendNotifications"> </param>
        /// <returns>True if the method is successful otherwise it returns false</returns>
        /// </summary>

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            // A payload of another type is refused before any field is touched.
            if (payload.Header.PayloadType != (ushort)PayloadTypes.PhysicalComponent)
            {
                retVal = false;
                return retVal;
            }
            try
            {
                // With notifications suppressed, the per-field setters below stay silent and one
                // summary notification is raised at the end instead.
                if (!sendNotifications)
                {
                    _SendNotification = false;
                }

                // Fields are read in exactly the order GetPayloadData writes them. Each step
                // advances the offset by the same width that GetPayloadData used.
                uint offset = 0;

                // create the fixed-length payloads
                CPayload.SPayload pName = CPayload.ByteArrayToPayload(payload.Payload, ref offset);


                // fill the local value from variable-length data structures
                if (!isCopy) Name = Encoding.UTF8.GetString(pName.Payload);
                // With isCopy, Name and ID keep their current values. The offset still moves past
                // both so the fields after them stay aligned.
                if (!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                offset += sizeof(uint);
                // The float is read from the first 4 bytes of the 16-byte slot, converted to
                // decimal and passed through the X setter. That setter clamps the value to
                // 0..50000, and a value not on a 0.01 step leaves the old X in place.
                X = (decimal)BitConverter.ToSingle(payload.Payload, (int)offset);
                offset += sizeof(decimal);
                Y = (decimal)BitConverter.ToSingle(payload.Payload, (int)offset);
                offset += sizeof(decimal);
                PropertyID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                offset += sizeof(uint);
                // ToBoolean treats any nonzero byte as true.
                IsEnabled = BitConverter.ToBoolean(payload.Payload, (int)offset);
                offset += sizeof(bool);
                PLinkDeviceID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                offset += sizeof(uint);
                // A negative wire value is clamped to 0 and anything above 32000 to 32000 by the
                // setter.
                DanteConnectorNumber = BitConverter.ToInt16(payload.Payload, (int)offset);
                offset += sizeof(short);
                DanteIndex = BitConverter.ToUInt16(payload.Payload, (int)offset);
                offset += sizeof(ushort);
                PhysicalComponentType = BitConverter.ToUInt16(payload.Payload, (int)offset);
                offset += sizeof(ushort);
                DeviceType = BitConverter.ToUInt16(payload.Payload, (int)offset);
                offset += sizeof(ushort);
                // A single raw byte, matching the writer.
                DeviceDID = payload.Payload[offset++];
                DeviceConnectorIndex = BitConverter.ToUInt16(payload.Payload, (int)offset);
                offset += sizeof(ushort);
                DanteCard = BitConverter.ToBoolean(payload.Payload, (int)offset);
                offset += sizeof(bool);
                // ByteArrayToPayload advances the offset past the whole nested block, so no
                // separate step follows it.
                CPayload.SPayload pSecondaryName = CPayload.ByteArrayToPayload(payload.Payload, ref offset);
                // A decoded string longer than 64 characters is dropped by the setter, and the
                // previous SecondaryName remains.
                SecondaryName = Encoding.UTF8.GetString(pSecondaryName.Payload);
                CardID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                offset += sizeof(uint);
                CardIndex = BitConverter.ToUInt16(payload.Payload, (int)offset);
                offset += sizeof(ushort);
                // Parsed even when isCopy is set. With isCopy the parsed path is discarded and the
                // current LocationID stays.
                CPayload.SPayload pLocationID = CPayload.ByteArrayToPayload(payload.Payload, ref offset);
                // Applied to the existing LocationID instance in place, with the same isCopy and
                // notification choice.
                if (!isCopy) LocationID.SetPayloadData(pLocationID, isCopy, sendNotifications);

                // send notifications if necessary
                if (!sendNotifications)
                {
                    // "PhysicalComponent" matches no property name. Handlers that filter on a
                    // specific property will not react to this summary notification.
                    _SendNotification = true;
                    OnPropertyChanged("PhysicalComponent");
                }

            }
            catch
            {
                // Fields assigned before the exception keep their new values. Nothing is rolled
                // back.
                if (!sendNotifications) { _SendNotification = true; }
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This method will set the LocationID nodes to be the input nodes in the given order,
        /// followed by a node for this instance.
        /// 
        /// <param name="nodes">This is the collection of nodes will be assigned to this instance.</param>
        /// <param name="addNode">This determines if the location nodes will be assigned at all.</param>
        /// </summary>

        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
        // When addNode is false, nothing changes and the current LocationID is kept.
        if (addNode)
        {
            // The new node takes ID at the moment of this call. Changing ID later does not update
            // the path, so ID must be set before this runs.
            CIDNode newnode = new CIDNode();
            newnode.ObjectID = ID;
            // Every node built here gets the fixed Type 63.
            newnode.Type = 63;

            // The caller's nodes are copied in their given order, and this component's node is
            // appended last. A null array throws.
            CIDNode[] temp=new CIDNode[nodes.Length+1];
            for(int i = 0;i<nodes.Length;i++)
            {
                temp[i]=nodes[i];
            }

            // The last node is always this component's own node.
            temp[temp.Length-1]=newnode;

            CPayload.SPayload pIDNode;

            LocationID.VersionNumber = 1;
            // The cast to byte wraps, so 256 or more nodes yield a Count of (nodes + 1) mod 256.
            // For example, 255 input nodes give 256 entries and a Count of 0.
            LocationID.Count = (byte)(temp.Length);
            LocationID.IDNode = temp;
            // The path is serialized after the nodes are assigned, so TotalSize reflects the new
            // node list.
            LocationID.GetPayloadData(out pIDNode);
            LocationID.TotalSize = pIDNode.Header.PayloadLength;
        }

        }


        /// <summary>
        /// This method will retrieve the local object based off the LocationID
        /// that is given in the argument.
        /// 
        /// <param name="locationid">This is the collection of nodes that will be compared and retrieve the local object.</param>
        /// <returns>An instance of an object if it is found otherwise it returns null.</returns>
        /// </summary>

        public virtual object GetLocalObject(CLocationID locationid)
        {
            object returnValue = null;
            CLocationID thisLID = LocationID;
            // A request shorter than this component's path cannot address it and yields null.
            if (thisLID.Count <= locationid.Count)
            {
                bool found = true;
                // Only this component's own path length is compared. Indexing the request is in
                // range because its Count is at least as large.
                for (ushort x = 0; x < thisLID.Count; x++)
                {
                    if (!thisLID.IDNode[x].Equals(locationid.IDNode[x]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    // A longer request that shares this path as a prefix goes to the child hook,
                    // which returns null in this class.
                    if (locationid.Count > thisLID.Count)
                    {
                        returnValue = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        // An exact path match resolves to this instance.
                        returnValue = this;
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// This method will assign the given object based off the LocationID
        /// that is given in the argument.
        /// 
        /// <param name="locationid">This is the collection of nodes that will be compared and assign the object..</param>
        /// <param name="obj">This is the object that will be assigned to the local member.</param>
        /// <returns>True if the object is found and assigned otherwise it returns false.</returns>
        /// </summary>

        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool returnValue = false;
            CLocationID thisLID = LocationID;
            // Uses the same prefix matching as GetLocalObject.
            if (thisLID.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort x = 0; x < thisLID.Count; x++)
                {
                    if (!thisLID.IDNode[x].Equals(locationid.IDNode[x]))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    if (locationid.Count > thisLID.Count)
                    {
                        returnValue = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // An exact match takes values only from a CPhysicalComponent, which
                        // includes derived types. Any other object leaves everything unchanged and
                        // returns false.
                        if (obj is CPhysicalComponent)
                        {
                            // SetValues also replaces LocationID with a copy of obj's, so this
                            // component's path can change as a result of this call.
                            SetValues((CPhysicalComponent)obj);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// This method will retrieve the local member value based off the inputs
        /// LocationID and PropertyID.
        /// 
        /// <param name="locationid">This is the collection of nodes that will be compared and retrieve the value..</param>
        /// <param name="propertyid">This is the unique id to state which member will be retrieved given that the object is found at the specified LocationID.</param>
        /// <returns>The value of the local member if it is found otherwise it returns null.</returns>
        /// </summary>

        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object returnValue = null;
            object localObject = GetLocalObject(locationid);
            if (localObject != null)
            {
                 if (localObject is CPhysicalComponent)
                {
                    // Returns the member boxed in its own type, such as a byte for DeviceDID or a
                    // short for DanteConnectorNumber. Unboxing to any other type throws
                    // InvalidCastException. A propertyid with no matching case returns null.
                    switch (propertyid)
                    {
                        case (uint)PropertyTags._PhysicalComponent_Name:
                        {
                            returnValue = Name;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_ID:
                        {
                            returnValue = ID;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_X:
                        {
                            returnValue = X;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_Y:
                        {
                            returnValue = Y;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PropertyID:
                        {
                            returnValue = PropertyID;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_IsEnabled:
                        {
                            returnValue = IsEnabled;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PLinkDeviceID:
                        {
                            returnValue = PLinkDeviceID;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteConnectorNumber:
                        {
                            returnValue = DanteConnectorNumber;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteIndex:
                        {
                            returnValue = DanteIndex;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PhysicalComponentType:
                        {
                            returnValue = PhysicalComponentType;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceType:
                        {
                            returnValue = DeviceType;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceDID:
                        {
                            returnValue = DeviceDID;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceConnectorIndex:
                        {
                            returnValue = DeviceConnectorIndex;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteCard:
                        {
                            returnValue = DanteCard;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_SecondaryName:
                        {
                            returnValue = SecondaryName;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_CardID:
                        {
                            returnValue = CardID;
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_CardIndex:
                        {
                            returnValue = CardIndex;
                            break;
                        }
                    }
                }
            }
            return returnValue;
        }


        /// <summary>
        /// This method will assign the local member value based off the inputs
        /// LocationID and PropertyID.
        /// 
        /// <param name="locationid">This is the collection of nodes that will be compared and assign the value.</param>
        /// <param name="propertyid">This is the unique id to state which member will be assigned given that the object is found at the specified LocationID.</param>
        /// <returns>True if the value is assigned otherwise it returns false.</returns>
        /// </summary>

        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool returnValue = false;
            object localObject = GetLocalObject(locationid);
            if (localObject != null)
            {
                 if (localObject is CPhysicalComponent)
                {
                    // Conversions run before the setters. An out-of-range value throws
                    // OverflowException instead of being clamped, so Convert.ToByte(300) for
                    // DeviceDID throws. A null value converts to 0, false or an empty string.
                    switch (propertyid)
                    {
                        case (uint)PropertyTags._PhysicalComponent_Name:
                        {
                            Name = Convert.ToString(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_ID:
                        {
                            ID = Convert.ToUInt32(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_X:
                        {
                            X = Convert.ToDecimal(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_Y:
                        {
                            Y = Convert.ToDecimal(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PropertyID:
                        {
                            PropertyID = Convert.ToUInt32(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_IsEnabled:
                        {
                            IsEnabled = Convert.ToBoolean(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PLinkDeviceID:
                        {
                            PLinkDeviceID = Convert.ToUInt32(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteConnectorNumber:
                        {
                            DanteConnectorNumber = Convert.ToInt16(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteIndex:
                        {
                            DanteIndex = Convert.ToUInt16(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_PhysicalComponentType:
                        {
                            PhysicalComponentType = Convert.ToUInt16(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceType:
                        {
                            DeviceType = Convert.ToUInt16(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceDID:
                        {
                            DeviceDID = Convert.ToByte(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DeviceConnectorIndex:
                        {
                            DeviceConnectorIndex = Convert.ToUInt16(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_DanteCard:
                        {
                            DanteCard = Convert.ToBoolean(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_SecondaryName:
                        {
                            SecondaryName = Convert.ToString(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_CardID:
                        {
                            CardID = Convert.ToUInt32(value);
                            break;
                        }
                        case (uint)PropertyTags._PhysicalComponent_CardIndex:
                        {
                            CardIndex = Convert.ToUInt16(value);
                            break;
                        }
                    }
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field Name is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidName(  string name) 
        {
            bool retVal=true;
            // Rejecting null keeps Name non-null, which Equals, ToString and serialization depend
            // on.
            if ((name == null) || (name.Length < 0) || (name.Length > 256))
            {
                retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field ID is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidID(  uint id) 
        {
            bool retVal=true;
            // Accepts 0..4294967000 inclusive. The setter has already clamped anything above that
            // limit.
            if ((id < (uint)0) || (id > (uint)4294967000))
            {
                retVal = false;
            }
            else if ((id%1 != 0) && (id != (uint)4294967000))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field X is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidX(  decimal x) 
        {
            bool retVal=true;
            // Works in thousandths: x × 1000 must lie in 0..50000000 and be a multiple of 10 (0.01
            // × 1000). For example, 12.34 gives 12340, which is accepted. 12.345 gives 12345,
            // whose remainder is 5, so it is rejected. Convert.ToInt64 rounds half to even before
            // these checks. 50000.00 is accepted explicitly.
            if ((Convert.ToInt64(x*(new decimal(1000))) < Convert.ToInt64(0.00m)) || (Convert.ToInt64(x*(new decimal(1000))) > Convert.ToInt64(50000.00m*(new decimal(1000)))))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(x*(new decimal(1000)))%Convert.ToInt64(0.01m*(new decimal(1000))) != 0) && (x != 50000.00m))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field Y is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidY(  decimal y) 
        {
            bool retVal=true;
            // Same thousandths range and 0.01-step rule as IsValidX, applied to Y.
            if ((Convert.ToInt64(y*(new decimal(1000))) < Convert.ToInt64(0.00m)) || (Convert.ToInt64(y*(new decimal(1000))) > Convert.ToInt64(50000.00m*(new decimal(1000)))))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(y*(new decimal(1000)))%Convert.ToInt64(0.01m*(new decimal(1000))) != 0) && (y != 50000.00m))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field PropertyID is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidPropertyID(  uint propertyid) 
        {
            bool retVal=true;
            if ((propertyid < (uint)0) || (propertyid > (uint)4294967000))
            {
                retVal = false;
            }
            else if ((propertyid%1 != 0) && (propertyid != (uint)4294967000))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field IsEnabled is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidIsEnabled(  bool isenabled) 
        {
            // Every bool is accepted. This check exists so IsEnabled follows the same setter
            // pattern as the other fields.
            bool retVal=true;
            

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field PLinkDeviceID is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidPLinkDeviceID(  uint plinkdeviceid) 
        {
            bool retVal=true;
            if ((plinkdeviceid < (uint)0) || (plinkdeviceid > (uint)4294967000))
            {
                retVal = false;
            }
            else if ((plinkdeviceid%1 != 0) && (plinkdeviceid != (uint)4294967000))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DanteConnectorNumber is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDanteConnectorNumber(  short danteconnectornumber) 
        {
            bool retVal=true;
            // Accepts 0..32000. The setter has already clamped values outside that range.
            if ((danteconnectornumber < (short)0) || (danteconnectornumber > (short)32000))
            {
                retVal = false;
            }
            else if ((danteconnectornumber%1 != 0) && (danteconnectornumber != (short)32000))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DanteIndex is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDanteIndex(  ushort danteindex) 
        {
            bool retVal=true;
            if ((danteindex < (ushort)0) || (danteindex > (ushort)65535))
            {
                retVal = false;
            }
            else if ((danteindex%1 != 0) && (danteindex != (ushort)65535))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field PhysicalComponentType is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidPhysicalComponentType(  ushort physicalcomponenttype) 
        {
            bool retVal=true;
            if ((physicalcomponenttype < (ushort)0) || (physicalcomponenttype > (ushort)65535))
            {
                retVal = false;
            }
            else if ((physicalcomponenttype%1 != 0) && (physicalcomponenttype != (ushort)65535))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DeviceType is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDeviceType(  ushort devicetype) 
        {
            bool retVal=true;
            if ((devicetype < (ushort)0) || (devicetype > (ushort)65535))
            {
                retVal = false;
            }
            else if ((devicetype%1 != 0) && (devicetype != (ushort)65535))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DeviceDID is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDeviceDID(  byte devicedid) 
        {
            bool retVal=true;
            if ((devicedid < (byte)0) || (devicedid > (byte)255))
            {
                retVal = false;
            }
            else if ((devicedid%1 != 0) && (devicedid != (byte)255))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DeviceConnectorIndex is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDeviceConnectorIndex(  ushort deviceconnectorindex) 
        {
            bool retVal=true;
            if ((deviceconnectorindex < (ushort)0) || (deviceconnectorindex > (ushort)65535))
            {
                retVal = false;
            }
            else if ((deviceconnectorindex%1 != 0) && (deviceconnectorindex != (ushort)65535))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field DanteCard is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidDanteCard(  bool dantecard) 
        {
            // Every bool is accepted, matching IsValidIsEnabled.
            bool retVal=true;
            

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field SecondaryName is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidSecondaryName(  string secondaryname) 
        {
            bool retVal=true;
            // Accepts null-free strings of 0..64 characters. A decoded string from a payload is
            // checked against the same limit.
            if ((secondaryname == null) || (secondaryname.Length < 0) || (secondaryname.Length > 64))
            {
                retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field CardID is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidCardID(  uint cardid) 
        {
            bool retVal=true;
            if ((cardid < (uint)0) || (cardid > (uint)4294967000))
            {
                retVal = false;
            }
            else if ((cardid%1 != 0) && (cardid != (uint)4294967000))
            {
               retVal = false;
            }

        
            return retVal;
        }

        /// <summary>
        /// This method verifies if this instance of CPhysicalComponent field CardIndex is valid.
        /// 
        /// <returns>True if this field is a valid otherwise it returns false.</returns>
        /// </summary>
        protected bool IsValidCardIndex(  ushort cardindex) 
        {
            bool retVal=true;
            if ((cardindex < (ushort)0) || (cardindex > (ushort)65535))
            {
                retVal = false;
            }
            else if ((cardindex%1 != 0) && (cardindex != (ushort)65535))
            {
               retVal = false;
            }

        
            return retVal;
        }


        /// <summary>
        /// This method will compare one instance of object to another instance of CLocationID.
        /// 
        /// </summary>
            public bool LocationIDEquals(CLocationID other)
            {
                // Compares only the location path. The component's own fields are not part of this
                // comparison.
                return _LocationID.Equals(other);
            }
        /// <summary>
        /// A hook for derived types that own children. Returning null here means a path longer than
        /// this component's never resolves in this class.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }


        /// <summary>
        /// A hook for derived types that own children. Returning false here means an assignment to
        /// a longer path never succeeds in this class.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }


        /// <summary>
        /// PropertyChanged Event
        /// 
        /// </summary>

        public virtual event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Triggers the PropertyChanged event if there are handlers attached
        /// 
        /// <param name="name">The name of the property that changed</param>
        /// </summary>
        /// 
        protected virtual void OnPropertyChanged(string name)
        {
            // Fires only when a handler is attached and notifications are not suppressed. Setters
            // raise it for every accepted assignment, even when the value is unchanged.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Methods
    }

}
