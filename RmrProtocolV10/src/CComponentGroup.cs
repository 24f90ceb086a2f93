using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CComponentGroup : IRRoomRObj, INotifyPropertyChanged
    {
        #region Internal Class and Structures
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SComponentGroup
        {
            /// NAME Property - User defined name that will be given to the object referenced.
            /// Max = 256
            /// Min = 0
            /// Default = 1
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 0
            /// Description = Name is the user defined name that will be given to an object.
            public string Name;

            /// ID Property - Uniquely identifies an object.
            /// Max = 4294967295
            /// Min = 0
            /// Default = 0
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 154
            /// Description = ID is a value that will uniquely identify an object.
            public uint ID;

            /// PROPERTYID Property - Holds the enumeration for a property or overridden property.
            /// Max = 4294967295
            /// Min = 0
            /// Default = 0
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 158
            /// Description = PropertyID will hold the enumeration for a property or overridden property.
            public uint PropertyID;

            /// ISSELECTED Property - States whether or not the object is currently selected
            /// Max = True
            /// Min = False
            /// Default = False
            /// Increment = True
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 162
            /// Description = IsSelected will tell if the object is selected
            [MarshalAs(UnmanagedType.U1)]
            public bool IsSelected;

            /// SUBROOMID Property - ID for the SubRoom object.
            /// Max = 4294967295
            /// Min = 0
            /// Default = 0
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 264
            /// Description = ID of a Subroom
            public uint SubroomID;

            /// CONTROLGROUP Property - States whether or not a group will be used only for control.
            /// Max = True
            /// Min = False
            /// Default = False
            /// Increment = True
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 265
            /// Description = ControlGroup will state whether or not a group will be used only for control.
            [MarshalAs(UnmanagedType.U1)]
            public bool ControlGroup;

            /// ROUTABLECOMPONENTGRPTYPE Property - Enumeration of Routable Type now, no longer logical component
            /// Max = 4294967295
            /// Min = 0
            /// Default = 0
            /// Precision = 1
            /// ReadOnly Values = False
            /// Array Count = 0
            /// Property ID = 65752
            /// Description = Enumeration of Routable Type now, no longer logical component
            public uint RoutableComponentGrpType;
        }
        #endregion
        #region Constants

        /// NAME Property - User defined name that will be given to the object referenced.
        /// Max = 256
        /// Min = 0
        /// Default = 1
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 0
        /// Description = Name is the user defined name that will be given to an object.

        /// <summary>
        /// NAME Property Maximum.
        /// </summary>
        public static uint Name_Max
        {
            get
            {
                 return 256;
            }
        }

        /// <summary>
        /// NAME Property Minimum.
        /// </summary>
        public static uint Name_Min
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// NAME Property Default.
        /// </summary>
        public static string Name_Default
        {
            get
            {
                 return "1";
            }
        }

        /// <summary>
        /// NAME Property Increment.
        /// </summary>
        public static uint Name_Increment
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// NAME Property Precision.
        /// </summary>
        public static byte Name_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// NAME Property ReadOnly.
        /// </summary>
        public static bool Name_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// NAME Property ArrayCount.
        /// </summary>
        public static uint Name_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// NAME Property Description.
        /// </summary>
        public static string Name_Description
        {
            get
            {
                 return "Name is the user defined name that will be given to an object.";
            }
        }

        /// <summary>
        /// NAME Property Property ID.
        /// </summary>
        public static uint Name_PropertyID
        {
            get
            {
                 return 0;
            }
        }


        /// ID Property - Uniquely identifies an object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 154
        /// Description = ID is a value that will uniquely identify an object.

        /// <summary>
        /// ID Property Maximum.
        /// </summary>
        public static uint ID_Max
        {
            get
            {
                 return 4294967295;
            }
        }

        /// <summary>
        /// ID Property Minimum.
        /// </summary>
        public static uint ID_Min
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ID Property Default.
        /// </summary>
        public static uint ID_Default
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ID Property Increment.
        /// </summary>
        public static uint ID_Increment
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// ID Property Precision.
        /// </summary>
        public static byte ID_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// ID Property ReadOnly.
        /// </summary>
        public static bool ID_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// ID Property ArrayCount.
        /// </summary>
        public static uint ID_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ID Property Description.
        /// </summary>
        public static string ID_Description
        {
            get
            {
                 return "ID is a value that will uniquely identify an object.";
            }
        }

        /// <summary>
        /// ID Property Property ID.
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                 return 154;
            }
        }


        /// PROPERTYID Property - Holds the enumeration for a property or overridden property.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 158
        /// Description = PropertyID will hold the enumeration for a property or overridden property.

        /// <summary>
        /// PROPERTYID Property Maximum.
        /// </summary>
        public static uint PropertyID_Max
        {
            get
            {
                 return 4294967295;
            }
        }

        /// <summary>
        /// PROPERTYID Property Minimum.
        /// </summary>
        public static uint PropertyID_Min
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// PROPERTYID Property Default.
        /// </summary>
        public static uint PropertyID_Default
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// PROPERTYID Property Increment.
        /// </summary>
        public static uint PropertyID_Increment
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// PROPERTYID Property Precision.
        /// </summary>
        public static byte PropertyID_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// PROPERTYID Property ReadOnly.
        /// </summary>
        public static bool PropertyID_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// PROPERTYID Property ArrayCount.
        /// </summary>
        public static uint PropertyID_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// PROPERTYID Property Description.
        /// </summary>
        public static string PropertyID_Description
        {
            get
            {
                 return "PropertyID will hold the enumeration for a property or overridden property.";
            }
        }

        /// <summary>
        /// PROPERTYID Property Property ID.
        /// </summary>
        public static uint PropertyID_PropertyID
        {
            get
            {
                 return 158;
            }
        }


        /// ISSELECTED Property - States whether or not the object is currently selected
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 162
        /// Description = IsSelected will tell if the object is selected

        /// <summary>
        /// ISSELECTED Property Maximum.
        /// </summary>
        public static bool IsSelected_Max
        {
            get
            {
                 return true;
            }
        }

        /// <summary>
        /// ISSELECTED Property Minimum.
        /// </summary>
        public static bool IsSelected_Min
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// ISSELECTED Property Default.
        /// </summary>
        public static bool IsSelected_Default
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// ISSELECTED Property Increment.
        /// </summary>
        public static bool IsSelected_Increment
        {
            get
            {
                 return true;
            }
        }

        /// <summary>
        /// ISSELECTED Property Precision.
        /// </summary>
        public static byte IsSelected_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// ISSELECTED Property ReadOnly.
        /// </summary>
        public static bool IsSelected_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// ISSELECTED Property ArrayCount.
        /// </summary>
        public static uint IsSelected_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ISSELECTED Property Description.
        /// </summary>
        public static string IsSelected_Description
        {
            get
            {
                 return "IsSelected will tell if the object is selected";
            }
        }

        /// <summary>
        /// ISSELECTED Property Property ID.
        /// </summary>
        public static uint IsSelected_PropertyID
        {
            get
            {
                 return 162;
            }
        }


        /// SUBROOMID Property - ID for the SubRoom object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 264
        /// Description = ID of a Subroom

        /// <summary>
        /// SUBROOMID Property Maximum.
        /// </summary>
        public static uint SubroomID_Max
        {
            get
            {
                 return 4294967295;
            }
        }

        /// <summary>
        /// SUBROOMID Property Minimum.
        /// </summary>
        public static uint SubroomID_Min
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// SUBROOMID Property Default.
        /// </summary>
        public static uint SubroomID_Default
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// SUBROOMID Property Increment.
        /// </summary>
        public static uint SubroomID_Increment
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// SUBROOMID Property Precision.
        /// </summary>
        public static byte SubroomID_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// SUBROOMID Property ReadOnly.
        /// </summary>
        public static bool SubroomID_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// SUBROOMID Property ArrayCount.
        /// </summary>
        public static uint SubroomID_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// SUBROOMID Property Description.
        /// </summary>
        public static string SubroomID_Description
        {
            get
            {
                 return "ID of a Subroom";
            }
        }

        /// <summary>
        /// SUBROOMID Property Property ID.
        /// </summary>
        public static uint SubroomID_PropertyID
        {
            get
            {
                 return 264;
            }
        }


        /// CONTROLGROUP Property - States whether or not a group will be used only for control.
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 265
        /// Description = ControlGroup will state whether or not a group will be used only for control.

        /// <summary>
        /// CONTROLGROUP Property Maximum.
        /// </summary>
        public static bool ControlGroup_Max
        {
            get
            {
                 return true;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Minimum.
        /// </summary>
        public static bool ControlGroup_Min
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Default.
        /// </summary>
        public static bool ControlGroup_Default
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Increment.
        /// </summary>
        public static bool ControlGroup_Increment
        {
            get
            {
                 return true;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Precision.
        /// </summary>
        public static byte ControlGroup_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property ReadOnly.
        /// </summary>
        public static bool ControlGroup_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property ArrayCount.
        /// </summary>
        public static uint ControlGroup_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Description.
        /// </summary>
        public static string ControlGroup_Description
        {
            get
            {
                 return "ControlGroup will state whether or not a group will be used only for control.";
            }
        }

        /// <summary>
        /// CONTROLGROUP Property Property ID.
        /// </summary>
        public static uint ControlGroup_PropertyID
        {
            get
            {
                 return 265;
            }
        }


        /// ROUTABLECOMPONENTGRPTYPE Property - Enumeration of Routable Type now, no longer logical component
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 65752
        /// Description = Enumeration of Routable Type now, no longer logical component

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Maximum.
        /// </summary>
        public static uint RoutableComponentGrpType_Max
        {
            get
            {
                 return 4294967295;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Minimum.
        /// </summary>
        public static uint RoutableComponentGrpType_Min
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Default.
        /// </summary>
        public static uint RoutableComponentGrpType_Default
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Increment.
        /// </summary>
        public static uint RoutableComponentGrpType_Increment
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Precision.
        /// </summary>
        public static byte RoutableComponentGrpType_Precision
        {
            get
            {
                 return 1;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property ReadOnly.
        /// </summary>
        public static bool RoutableComponentGrpType_ReadOnly
        {
            get
            {
                 return false;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property ArrayCount.
        /// </summary>
        public static uint RoutableComponentGrpType_ArrayCount
        {
            get
            {
                 return 0;
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Description.
        /// </summary>
        public static string RoutableComponentGrpType_Description
        {
            get
            {
                 return "Enumeration of Routable Type now, no longer logical component";
            }
        }

        /// <summary>
        /// ROUTABLECOMPONENTGRPTYPE Property Property ID.
        /// </summary>
        public static uint RoutableComponentGrpType_PropertyID
        {
            get
            {
                 return 65752;
            }
        }

        #endregion
        #region Fields
        private SComponentGroup _ComponentGroup;

        private CLocationID _LocationID = new CLocationID();
        private CIDList[] _MemberIDs;
        private uint _MemberIDsCount;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        private bool _SendNotification = true;


        #region Constructors and Finalizer
        public CComponentGroup()
        {
            //Initialize all of the Name Variables...
            _ComponentGroup.Name = string.Empty;

            //Initialize all of the Array Counts...
            _MemberIDsCount = 0;
            _MemberIDs = new CIDList[_MemberIDsCount];

            //Set all of the Default values as defined in RmV9-RoomR_V1.xml
            SetDefaultValues();
        }

        public CComponentGroup(CComponentGroup componentgroup)
            : this()
        {
            SetValues(componentgroup);
        }

        public CComponentGroup(C1Packet.SPayload payload)
            : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CComponentGroup(byte[] data)
            : this()
        {
            UInt32 sourceindex = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref sourceindex);

            SetPayloadData(payload, false, true);
        }
        ~CComponentGroup()
        {
        }
        #endregion
        #region Public Methods
        #region Property Setters and Getters
        /// NAME Property - User defined name that will be given to the object referenced.
        /// Max = 256
        /// Min = 0
        /// Default = 1
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 0
        /// Description = Name is the user defined name that will be given to an object.

        /// <summary>
        /// Name will hold the user defined name that will be given to the object referenced.
        /// </summary>
        public string Name
        {
            get
            {
                 return _ComponentGroup.Name;
            }
            set
            {

                string val = value;

                if (IsValidName(val))
                {
                    _ComponentGroup.Name = val;  
                    OnPropertyChanged("Name");
                }
            }
        }

        /// ID Property - Uniquely identifies an object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 154
        /// Description = ID is a value that will uniquely identify an object.

        /// <summary>
        /// ID will hold a value that will uniquely identify an object.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                 return _ComponentGroup.ID;
            }
            set
            {

                UInt32 val = value;
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidID(val))
                {
                    _ComponentGroup.ID = val;  
                    OnPropertyChanged("ID");
                }
            }
        }

        /// PROPERTYID Property - Holds the enumeration for a property or overridden property.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 158
        /// Description = PropertyID will hold the enumeration for a property or overridden property.

        /// <summary>
        /// PropertyID will hold the enumeration for a property or overridden property.
        /// </summary>
        public UInt32 PropertyID
        {
            get
            {
                 return _ComponentGroup.PropertyID;
            }
            set
            {

                UInt32 val = value;
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidPropertyID(val))
                {
                    _ComponentGroup.PropertyID = val;  
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        /// ISSELECTED Property - States whether or not the object is currently selected
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 162
        /// Description = IsSelected will tell if the object is selected

        /// <summary>
        /// IsSelected will tell if the object is selected
        /// </summary>
        public bool IsSelected
        {
            get
            {
                 return _ComponentGroup.IsSelected;
            }
            set
            {

                bool val = value;

                if (IsValidIsSelected(val))
                {
                    _ComponentGroup.IsSelected = val;  
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// SUBROOMID Property - ID for the SubRoom object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 264
        /// Description = ID of a Subroom

        /// <summary>
        /// SubroomID will hold the ID for the SubRoom object.
        /// </summary>
        public UInt32 SubroomID
        {
            get
            {
                 return _ComponentGroup.SubroomID;
            }
            set
            {

                UInt32 val = value;
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidSubroomID(val))
                {
                    _ComponentGroup.SubroomID = val;  
                    OnPropertyChanged("SubroomID");
                }
            }
        }

        /// CONTROLGROUP Property - States whether or not a group will be used only for control.
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 265
        /// Description = ControlGroup will state whether or not a group will be used only for control.

        /// <summary>
        /// ControlGroup will state whether or not a group will be used only for control.
        /// </summary>
        public bool ControlGroup
        {
            get
            {
                 return _ComponentGroup.ControlGroup;
            }
            set
            {

                bool val = value;

                if (IsValidControlGroup(val))
                {
                    _ComponentGroup.ControlGroup = val;  
                    OnPropertyChanged("ControlGroup");
                }
            }
        }

        /// ROUTABLECOMPONENTGRPTYPE Property - Enumeration of Routable Type now, no longer logical component
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 65752
        /// Description = Enumeration of Routable Type now, no longer logical component

        /// <summary>
        /// RoutableComponentGrpType will hold the Enumeration of Routable Type now, no longer logical component
        /// </summary>
        public UInt32 RoutableComponentGrpType
        {
            get
            {
                 return _ComponentGroup.RoutableComponentGrpType;
            }
            set
            {

                UInt32 val = value;
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidRoutableComponentGrpType(val))
                {
                    _ComponentGroup.RoutableComponentGrpType = val;  
                    OnPropertyChanged("RoutableComponentGrpType");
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
                _LocationID = value;
            }
        }

        /// <summary>
        /// MemberIDs will hold the array of CIDList.
        /// </summary>
        public CIDList[] MemberIDs
        {
            get
            {
                 return _MemberIDs;
            }
            set
            {
                 _MemberIDs = value;
                _MemberIDsCount = (UInt32)value.Length;
            }
        }
        #endregion


        #region Serialization methods

        /// <summary>
        /// Set the variables to their default values as defined in RmV9-RoomR_V1.xml
        /// </summary>
        public virtual void SetDefaultValues()
        {
             Name = "";
             ID = 0;
             PropertyID = 0;
             IsSelected = false;
             SubroomID = 0;
             ControlGroup = false;
             RoutableComponentGrpType = 0;
            LocationID.SetDefaultValues();
             _MemberIDsCount = 0;
                MemberIDs = new CIDList[_MemberIDsCount];
             for (int i = 0; i < _MemberIDs.Length; i++)
             {
                 MemberIDs[i] = new CIDList();
                 MemberIDs[i].ID = (UInt32)i;
             }


        }

        /// <summary>
        /// Sets the values of this object from another object of the same type.
        /// </summary>
        /// <param name="componentgroup"></param>
        public void SetValues(CComponentGroup componentgroup)
        {
                 this.Name = componentgroup.Name;
                 this.ID = componentgroup.ID;
                 this.PropertyID = componentgroup.PropertyID;
                 this.IsSelected = componentgroup.IsSelected;
                 this.SubroomID = componentgroup.SubroomID;
                 this.ControlGroup = componentgroup.ControlGroup;
                 this.RoutableComponentGrpType = componentgroup.RoutableComponentGrpType;
            this.LocationID = new CLocationID(componentgroup.LocationID);
                 this.MemberIDs = new CIDList[componentgroup.MemberIDs.Length];
             for (int i = 0; i < this.MemberIDs.Length; i++)
             {
                 this.MemberIDs[i] = new CIDList(componentgroup.MemberIDs[i]);
             }


        }
        #endregion


        #region Overridden Methods
        public override bool Equals(object other)
        {
            return other is CComponentGroup 
                  && _ComponentGroup.Name == ((CComponentGroup)other)._ComponentGroup.Name
                  && _ComponentGroup.ID == ((CComponentGroup)other)._ComponentGroup.ID
                  && _ComponentGroup.PropertyID == ((CComponentGroup)other)._ComponentGroup.PropertyID
                  && _ComponentGroup.IsSelected == ((CComponentGroup)other)._ComponentGroup.IsSelected
                  && _ComponentGroup.SubroomID == ((CComponentGroup)other)._ComponentGroup.SubroomID
                  && _ComponentGroup.ControlGroup == ((CComponentGroup)other)._ComponentGroup.ControlGroup
                  && _ComponentGroup.RoutableComponentGrpType == ((CComponentGroup)other)._ComponentGroup.RoutableComponentGrpType
                  && _LocationID.Equals(((CComponentGroup)other)._LocationID)
                  && MemberIDsEquals(((CComponentGroup)other)._MemberIDs);

        }

        public override int GetHashCode()
        {
            return _ComponentGroup.ID.GetHashCode();
        }

        public override string ToString()
        {
             var type = Name;
             if (type == string.Empty)
             {
                 type = base.ToString();
             }
             return type;
        }
        #endregion


        #region IValid Methods
        /// <summary>
        /// Is this object valid?
        /// </summary>
        /// <returns>True if all of the props are valid</returns>
        public virtual bool IsValid()
        {
            return IsValidName(_ComponentGroup.Name)
                  && IsValidID(_ComponentGroup.ID)
                  && IsValidPropertyID(_ComponentGroup.PropertyID)
                  && IsValidIsSelected(_ComponentGroup.IsSelected)
                  && IsValidSubroomID(_ComponentGroup.SubroomID)
                  && IsValidControlGroup(_ComponentGroup.ControlGroup)
                  && IsValidRoutableComponentGrpType(_ComponentGroup.RoutableComponentGrpType);
        }
        #endregion


        #region IPayload Methods
        /// <summary>
        /// Create the payload for this ComponentGroup object.
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool result = true;

            C1Packet.InitPayload(out payload, 1065, 9);

            try
            {
                 //Create the array of bytes for the object.  This will be attached to the payload at the end of this method.
                    C1Packet.SPayload payloadname = C1Packet.CreateStringPayload(_ComponentGroup.Name, 0);
                    C1Packet.SPayload payloadlocationid;
                result &= _LocationID.GetPayloadData(out payloadlocationid);
                    UInt32 totalchildsize = 0;
                C1Packet.SPayload[] tempmemberids = new C1Packet.SPayload[_MemberIDs.Length];
                       for(int i=0; i<_MemberIDs.Length; i++)
                 {
                     result &= _MemberIDs[i].GetPayloadData(out tempmemberids[i]);
                     totalchildsize += tempmemberids[i].Header.PayloadLength;
                }

                    UInt32 index = 0;
                    UInt32 packetsize = payloadname.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt32) + sizeof(Byte) + sizeof(UInt32) + sizeof(Byte) + sizeof(UInt32) + payloadlocationid.Header.PayloadLength + sizeof(UInt32) + totalchildsize;

                    payload.Payload = new Byte[packetsize];
                    //Convert the array of bytes to an array of chars to store into Payload for sending.
                    //Also the index is incremented by the array size to set the offset for the next object.
                     C1Packet.PayloadToByteArray(payloadname).CopyTo(payload.Payload, index); index += payloadname.Header.PayloadLength;

                BitConverter.GetBytes(_ComponentGroup.ID).CopyTo(payload.Payload, index); index += sizeof(UInt32);
                BitConverter.GetBytes(_ComponentGroup.PropertyID).CopyTo(payload.Payload, index); index += sizeof(UInt32);
                BitConverter.GetBytes(_ComponentGroup.IsSelected).CopyTo(payload.Payload, index); index += sizeof(Byte);
                BitConverter.GetBytes(_ComponentGroup.SubroomID).CopyTo(payload.Payload, index); index += sizeof(UInt32);
                BitConverter.GetBytes(_ComponentGroup.ControlGroup).CopyTo(payload.Payload, index); index += sizeof(Byte);
                BitConverter.GetBytes(_ComponentGroup.RoutableComponentGrpType).CopyTo(payload.Payload, index); index += sizeof(UInt32);
                     C1Packet.PayloadToByteArray(payloadlocationid).CopyTo(payload.Payload, index); index += payloadlocationid.Header.PayloadLength;

                    BitConverter.GetBytes(_MemberIDsCount).CopyTo(payload.Payload, index); index += sizeof(UInt32);
                       for(int i=0; i<tempmemberids.Length; i++)
                  {
                         C1Packet.PayloadToByteArray(tempmemberids[i]).CopyTo(payload.Payload, index); index += tempmemberids[i].Header.PayloadLength;
                }
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                 result = false;
            }
            return result;
        }

        /// <summary>
        /// Set the data from a C1Payload type object to thiis ComponentGroup object.
        /// </summary>
        /// <param name="payload">C1Payload type object to copy from</param>
        /// <returns>bool - Success</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;
            if (payload.Header.PayloadType == 1065)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    UInt32 index = 0;
                    C1Packet.SPayload payloadname = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

                    if (!isCopy)
                    {
                        Name = Encoding.UTF8.GetString(payloadname.Payload);
                    }
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (Int32)index); 
                    }
                    index += sizeof(UInt32);

                    PropertyID = BitConverter.ToUInt32(payload.Payload, (Int32)index); 
                    index += sizeof(UInt32);

                    IsSelected = BitConverter.ToBoolean(payload.Payload, (Int32)index); 
                    index += sizeof(Byte);

                    SubroomID = BitConverter.ToUInt32(payload.Payload, (Int32)index); 
                    index += sizeof(UInt32);

                    ControlGroup = BitConverter.ToBoolean(payload.Payload, (Int32)index); 
                    index += sizeof(Byte);

                    RoutableComponentGrpType = BitConverter.ToUInt32(payload.Payload, (Int32)index); 
                    index += sizeof(UInt32);
                    C1Packet.SPayload payloadlocationid = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(payloadlocationid, isCopy, sendNotifications); 
                    }
                    UInt32 memberidscount = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += sizeof(UInt32);
                    if (memberidscount > payload.Payload.Length - index)
                    {
                        result = false;
                    }
                    else
                    {
                        _MemberIDsCount = memberidscount;
                        _MemberIDs = new CIDList[_MemberIDsCount];
                        for(UInt32 i=0; i<_MemberIDsCount; i++)
                        {
                                C1Packet.SPayload payloadmemberids = C1Packet.ByteArrayToPayload(payload.Payload, ref index); 
                            MemberIDs[i] = new CIDList();
                            if (!MemberIDs[i].SetPayloadData(payloadmemberids, isCopy, sendNotifications)) 
                            {
                                 result = false;
                                break;
                            }
                        }
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true; OnPropertyChanged("ComponentGroup");
                    }
                }
                catch
                {
                    result = false;
                    if (!sendNotifications) { _SendNotification = true; }
                }
            }
            else
            {
                 result = false;
            }

            return result;
        }
        #endregion


        #region Locations methods
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = ID;
                thisNode.Type = 1065;

                CIDNode[] locationIDNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    locationIDNodes[i] = nodes[i];
                }
                locationIDNodes[locationIDNodes.Length - 1] = thisNode;

                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)locationIDNodes.Length;
                LocationID.IDNode = locationIDNodes;

                C1Packet.SPayload tempLocationIDPayload;
                LocationID.GetPayloadData(out tempLocationIDPayload);
                LocationID.TotalSize = tempLocationIDPayload.Header.PayloadLength;
            }
            foreach (var id in _MemberIDs)
                id.SetLocationNodes(LocationID.IDNode, true);
        }
        #endregion


        #region RecursiveLookup Methods
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object returnObj = null;
            CLocationID myLocationID = this.LocationID;
            if (myLocationID.Count <= locationid.Count)
            {
                Boolean match = true;
                for (UInt16 i = 0; i < myLocationID.Count; i++)
                {
                    if (!myLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;          //no match return.
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > myLocationID.Count)
                    {
                        returnObj = GetLocalObjectFromChild(locationid);            //This is not the object you are looking for, send the data down the chain.
                    }
                    else
                    {
                        returnObj = this;                                    //This is the object you are looking for, return it up the chain.
                    }
                }
            }

            return returnObj;
        }

        public virtual Boolean SetLocalObject(CLocationID locationid, object obj)
        {
            Boolean returnVal = false;
            CLocationID myLocationID = this.LocationID;
            if (myLocationID.Count <= locationid.Count)
            {
                Boolean match = true;
                for (UInt16 i = 0; i < myLocationID.Count; i++)
                {
                    if (myLocationID.IDNode[i] != locationid.IDNode[i])
                    {
                        match = false;          //no match return.
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > myLocationID.Count)
                    {
                        returnVal = SetLocalObjectToChild(locationid, obj);         //This is not the object you are looking for, send the data down the chain.
                    }
                    else if (obj is CComponentGroup)                        //Set the data here.
                    {
                        this.SetValues(obj as CComponentGroup);
                        returnVal = true;
                    }
                }
            }
            return returnVal;
        }

        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object returnVal = null;

            dynamic obj = GetLocalObject(locationid);

            if (obj != null)
            {
                if (obj is CComponentGroup)     //The local object is mine so convert it.
                {
                    switch (propertyid)
                    {
                        case 0:
                            {
                                returnVal = this.Name;
                                break;
                            }
                        case 154:
                            {
                                returnVal = this.ID;
                                break;
                            }
                        case 158:
                            {
                                returnVal = this.PropertyID;
                                break;
                            }
                        case 162:
                            {
                                returnVal = this.IsSelected;
                                break;
                            }
                        case 264:
                            {
                                returnVal = this.SubroomID;
                                break;
                            }
                        case 265:
                            {
                                returnVal = this.ControlGroup;
                                break;
                            }
                        case 65752:
                            {
                                returnVal = this.RoutableComponentGrpType;
                                break;
                            }
                    }
                }
                else    //The local object is not this type so call down the tree.
                {
                    returnVal = obj.GetValue(locationid, propertyid);
                }
            }
            return returnVal;
        }

        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            Boolean returnVal = false;

            dynamic obj = GetLocalObject(locationid);

            if (obj != null)
            {
                if (obj is CComponentGroup)     //The local object is mine so convert it.
                {
                    switch (propertyid)
                    {
                        case 0:
                            {
                                Name = Convert.ToString(value);
                                break;
                            }
                        case 154:
                            {
                                ID = Convert.ToUInt32(value);
                                break;
                            }
                        case 158:
                            {
                                PropertyID = Convert.ToUInt32(value);
                                break;
                            }
                        case 162:
                            {
                                IsSelected = Convert.ToBoolean(value);
                                break;
                            }
                        case 264:
                            {
                                SubroomID = Convert.ToUInt32(value);
                                break;
                            }
                        case 265:
                            {
                                ControlGroup = Convert.ToBoolean(value);
                                break;
                            }
                        case 65752:
                            {
                                RoutableComponentGrpType = Convert.ToUInt32(value);
                                break;
                            }
                    }
                    returnVal = true;
                }
                else    //The local object is not this type so call down the tree.
                {
                    returnVal = obj.SetValue(locationid, propertyid, value);
                }
            }
            return returnVal;
        }
        #endregion


        #region XML methods
        /// <summary>
        /// Write this object to Xml.
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool result = true;

            try
            {
                XElement mainNode = new XElement((name == "" ? "ComponentGroup" : name+"_ComponentGroup"));
                mainNode.SetAttributeValue("XmlArrayIndex", index);
                mainNode.SetAttributeValue("Name", _ComponentGroup.Name);
                mainNode.SetAttributeValue("ID", _ComponentGroup.ID);
                mainNode.SetAttributeValue("PropertyID", _ComponentGroup.PropertyID);
                mainNode.SetAttributeValue("IsSelected", _ComponentGroup.IsSelected);
                mainNode.SetAttributeValue("SubroomID", _ComponentGroup.SubroomID);
                mainNode.SetAttributeValue("ControlGroup", _ComponentGroup.ControlGroup);
                mainNode.SetAttributeValue("RoutableComponentGrpType", _ComponentGroup.RoutableComponentGrpType);
                foreach(var unknownattrib in _UnknownAttributes)
                {
                    mainNode.SetAttributeValue(unknownattrib.Name, unknownattrib.Value);
                }
                result = _LocationID.ToXml(ref mainNode, "LocationID");
                if (!result) return result;
 
                mainNode.SetAttributeValue("_MemberIDsCount", _MemberIDsCount);
                XElement MemberIDsNode = new XElement("MemberIDs");
                for(UInt32 i=0; i<_MemberIDsCount; i++) 
                {
                    result = MemberIDs[i].ToXml(ref MemberIDsNode, "MemberIDs", i);
                    if (!result) return result;
                }
                mainNode.Add(MemberIDsNode);
                foreach (var unknownnode in _UnknownNodes)
                {
                    mainNode.Add(unknownnode);
                }

                rootNode.Add(mainNode);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parse the Xml data for this object.
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;
            UInt32 XmlArrayIndex = 0;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {
            foreach (var prop in rootNode.Attributes())
            {
                string localName = prop.Name.LocalName;
                switch(localName)
                {
                    case "Name":
                        if (!isCopy)
                         Name = Convert.ToString(prop.Value);
                        break;
                    case "ID":
                        if (!isCopy)
                         ID = Convert.ToUInt32(prop.Value);
                        break;
                    case "PropertyID":
                         PropertyID = Convert.ToUInt32(prop.Value);
                        break;
                    case "IsSelected":
                        IsSelected = Convert.ToBoolean(prop.Value);
                        break;
                    case "SubroomID":
                         SubroomID = Convert.ToUInt32(prop.Value);
                        break;
                    case "ControlGroup":
                        ControlGroup = Convert.ToBoolean(prop.Value);
                        break;
                    case "RoutableComponentGrpType":
                         RoutableComponentGrpType = Convert.ToUInt32(prop.Value);
                        break;
                    case "_MemberIDsCount":
                        _MemberIDsCount = Convert.ToUInt32(prop.Value);
                        break;
                    case "XmlArrayIndex":
                        XmlArrayIndex = Convert.ToUInt32(prop.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(prop);
                        break;
                }
            }
            foreach (XElement node in rootNode.Elements())
            {
                string localName = node.Name.LocalName;
                switch(localName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                        result = _LocationID.FromXml(node, "");
                        if (!result) { _SendNotification = true; return result; }
                        continue;
                }
                if (localName == "MemberIDs" || localName == "MemberIDs_IDList")
                {
                    if(MemberIDs.Length != _MemberIDsCount)
                    {
                        MemberIDs = new CIDList[_MemberIDsCount];
                    }
                    foreach (XElement childNode in node.Elements())
                    {
                        localName = childNode.Name.LocalName;
                        if (localName == "MemberIDs" || localName == "MemberIDs_IDList")
                        {
                            XmlArrayIndex = Convert.ToUInt32(childNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                            if (MemberIDs[XmlArrayIndex] == null) { MemberIDs[XmlArrayIndex] = new CIDList(); }
                            result = MemberIDs[XmlArrayIndex].FromXml(childNode, "", isCopy, sendNotifications);
                            if (!result) { _SendNotification = true; return result; }
                        }
                        else
                        {
                            _UnknownNodes.Add(childNode);
                        }
                    }
                    continue;
                }
                _UnknownNodes.Add(node);
            }
            }
            catch
            {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true; OnPropertyChanged("ComponentGroup");
            }


            return result;
        }
        #endregion


        #region Valid methods
        /// NAME Property - User defined name that will be given to the object referenced.
        /// Max = 256
        /// Min = 0
        /// Default = 1
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 0
        /// Description = Name is the user defined name that will be given to an object.

        /// <summary>
        /// Will test if the proposed value for NAME is valid within the Max, Min, and Precision values.
        /// 
        /// Max = 256
        /// Min = 0
        /// Default = 1
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 0
        /// Description = Name is the user defined name that will be given to an object
        /// </summary>
        /// <param name="name">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidName(String name)
        {
            bool result = true;

            if ((name == null) || (name.Length < 0) || (name.Length > 256))
            {
                result = false;
            }

            return result;
        }

        /// ID Property - Uniquely identifies an object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 154
        /// Description = ID is a value that will uniquely identify an object.

        /// <summary>
        /// Will test if the proposed value for ID is valid within the Max, Min, and Precision values.
        /// 
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 154
        /// Description = ID is a value that will uniquely identify an object
        /// </summary>
        /// <param name="id">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidID(UInt32 id)
        {
            bool result = true;

            if ((id < 0) || (id > UInt32.MaxValue))
            {
                result = false;
            }
            else if (((id % 1) != 0) && (id != UInt32.MaxValue))
            {
                result = false;
            }

            return result;
        }

        /// PROPERTYID Property - Holds the enumeration for a property or overridden property.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 158
        /// Description = PropertyID will hold the enumeration for a property or overridden property.

        /// <summary>
        /// Will test if the proposed value for PROPERTYID is valid within the Max, Min, and Precision values.
        /// 
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 158
        /// Description = PropertyID will hold the enumeration for a property or overridden property
        /// </summary>
        /// <param name="propertyid">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidPropertyID(UInt32 propertyid)
        {
            bool result = true;

            if ((propertyid < 0) || (propertyid > UInt32.MaxValue))
            {
                result = false;
            }
            else if (((propertyid % 1) != 0) && (propertyid != UInt32.MaxValue))
            {
                result = false;
            }

            return result;
        }

        /// ISSELECTED Property - States whether or not the object is currently selected
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 162
        /// Description = IsSelected will tell if the object is selected

        /// <summary>
        /// Will test if the proposed value for ISSELECTED is valid within the Max, Min, and Precision values.
        /// 
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 162
        /// Description = IsSelected will tell if the object is selected
        /// </summary>
        /// <param name="isselected">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidIsSelected(bool isselected)
        {
            bool result = true;

            return result;
        }

        /// SUBROOMID Property - ID for the SubRoom object.
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 264
        /// Description = ID of a Subroom

        /// <summary>
        /// Will test if the proposed value for SUBROOMID is valid within the Max, Min, and Precision values.
        /// 
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 264
        /// Description = ID of a Subroom
        /// </summary>
        /// <param name="subroomid">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidSubroomID(UInt32 subroomid)
        {
            bool result = true;

            if ((subroomid < 0) || (subroomid > UInt32.MaxValue))
            {
                result = false;
            }
            else if (((subroomid % 1) != 0) && (subroomid != UInt32.MaxValue))
            {
                result = false;
            }

            return result;
        }

        /// CONTROLGROUP Property - States whether or not a group will be used only for control.
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 265
        /// Description = ControlGroup will state whether or not a group will be used only for control.

        /// <summary>
        /// Will test if the proposed value for CONTROLGROUP is valid within the Max, Min, and Precision values.
        /// 
        /// Max = True
        /// Min = False
        /// Default = False
        /// Increment = True
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 265
        /// Description = ControlGroup will state whether or not a group will be used only for control.
        /// </summary>
        /// <param name="controlgroup">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidControlGroup(bool controlgroup)
        {
            bool result = true;

            return result;
        }

        /// ROUTABLECOMPONENTGRPTYPE Property - Enumeration of Routable Type now, no longer logical component
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 65752
        /// Description = Enumeration of Routable Type now, no longer logical component

        /// <summary>
        /// Will test if the proposed value for ROUTABLECOMPONENTGRPTYPE is valid within the Max, Min, and Precision values.
        /// 
        /// Max = 4294967295
        /// Min = 0
        /// Default = 0
        /// Precision = 1
        /// ReadOnly Values = False
        /// Array Count = 0
        /// Property ID = 65752
        /// Description = Enumeration of Routable Type now, no longer logical component
        /// </summary>
        /// <param name="routablecomponentgrptype">value to test.</param>
        /// <returns>bool indicating valid.</returns>
        protected bool IsValidRoutableComponentGrpType(UInt32 routablecomponentgrptype)
        {
            bool result = true;

            if ((routablecomponentgrptype < 0) || (routablecomponentgrptype > UInt32.MaxValue))
            {
                result = false;
            }
            else if (((routablecomponentgrptype % 1) != 0) && (routablecomponentgrptype != UInt32.MaxValue))
            {
                result = false;
            }

            return result;
        }
        #endregion
        #endregion
        #region Private Methods
        private void SetMemberIDsArray()
        {
                _MemberIDs = new CIDList[_MemberIDsCount];
            for (int i = 0; i < _MemberIDsCount; i++)
            {
                _MemberIDs[i] = new CIDList();
            }
        }
        #endregion

        #region Equals methods
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        public bool MemberIDsEquals(CIDList[] other)
        {
            bool result = true;
            if (_MemberIDs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                result = _MemberIDs[i].Equals(other[i]);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        #endregion

        #region Child Look-Up Methods
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object returnObj = null;
            if (returnObj == null)
            {
                for (int i = 0; i < _MemberIDs.Length; i++)
                {
                    returnObj = _MemberIDs[i].GetLocalObject(locationid);
                    if (returnObj != null)
                    {
                        break;
                    }
                }
            }

            return returnObj;
        }

        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            Boolean returnVal = false;
            if (returnVal == false)
            {
                for (int i = 0; i < _MemberIDs.Length; i++)
                {
                    returnVal = _MemberIDs[i].SetLocalObject(locationid, obj);
                    if (returnVal == true)
                    {
                        break;
                    }
                }
            }
            return returnVal;
        }
        #endregion

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
