/*
 * Models one subroom: a named, ID-tagged rectangle given by Top, Right, Bottom and Left, plus
 * counters for the next audio configuration and preset IDs, a base-subroom flag, a location path,
 * and child arrays of audio configurations and presets. Each property setter clamps its input into
 * a fixed range, validates it, stores it in the private SSubroom struct and raises PropertyChanged
 * unless notifications are suspended. GetPayloadData and SetPayloadData write and read one binary
 * layout, recursing into LocationID and each child. SetLocationNodes builds the location path that
 * GetLocalObject and SetLocalObject match against, and GetValue and SetValue route through
 * GetLocalObject to reach this object or one of its children.
 */
#region

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

#endregion

namespace IxteLix
{
    /// <summary>
    /// Exposes the subroom through ISubroom and notifies bound listeners through
    /// INotifyPropertyChanged; the child arrays and LocationID are held outside the struct, so only
    /// the scalar fields live in _Subroom.
    /// </summary>
    public class CSubroom : ISubroom, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds every scalar property value in one place; the hex noted beside each field is the
        /// property ID that GetValue, SetValue and the matching static *_PropertyID descriptor use
        /// for that field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SSubroom
        {
            public string Name; //0x00000000
            public uint ID; //0x0000009A
            public decimal Top; //0x000100C8
            public decimal Right; //0x000100C9
            public decimal Bottom; //0x000100CA
            public decimal Left; //0x000100CB
            public uint NextAudioConfigID; //0x000100CC
            public uint NextPresetID; //0x000100CD
            public bool IsBaseSubroom; //0x000100CE
        }

        /// <summary>
        /// Backing storage for all scalar properties; the public setters are the only shown writers
        /// apart from the constructor's initial Name.
        /// </summary>
        private SSubroom _Subroom;
        private CAudioConfiguration[] _AudioConfigurations;
        /// <summary>
        /// Kept equal to _AudioConfigurations.Length by the AudioConfigurations setter and by
        /// SetPayloadData, because GetPayloadData writes this count, not the array length, ahead of
        /// the serialized elements.
        /// </summary>
        private uint _AudioConfigurationsCount;
        private CPreset[] _Presets;
        /// <summary>
        /// Kept equal to _Presets.Length in the same way; GetPayloadData writes it before the
        /// preset payloads.
        /// </summary>
        private uint _PresetsCount;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Gates OnPropertyChanged; SetPayloadData turns it off while it applies many fields and
        /// turns it back on afterwards, including on the exception path.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Builds an object with empty child arrays and then applies the defaults through the
        /// normal setters, so a new instance starts with Top, Right, Bottom and Left at 1.00, IDs
        /// at 0 and an empty name.
        /// </summary>
        public CSubroom()
        {
            // Starts the struct's string as empty rather than null, before any setter or validator
            // reads it.
            _Subroom.Name = string.Empty;
            _AudioConfigurationsCount = 0;
            _AudioConfigurations = new CAudioConfiguration[_AudioConfigurationsCount];
            _PresetsCount = 0;
            _Presets = new CPreset[_PresetsCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first so every field has a value, then deep-copies the
        /// source; a null source throws when SetValues reads it.
        /// </summary>
        public CSubroom(CSubroom subroom) : this()
        {
            SetValues(subroom);
        }

        ~CSubroom()
        {
        }

        public string Name
        {
            get { return _Subroom.Name; }
            // An invalid name is ignored with no event: for example a 300-character string leaves
            // the old name in place, while an empty string is accepted.
            set
            {
                string temp = value;

                if (IsValidName(temp))
                {
                    _Subroom.Name = temp;
                    OnPropertyChanged("Name");
                }
            }
        }

        public uint ID
        {
            get { return _Subroom.ID; }
            set
            {
                uint temp = value;

                // Clamps rather than rejects: assigning 4294967295 stores 4294967000, the same
                // limit as ID_Max.
                if (temp > 4294967000)
                {
                    temp = 4294967000;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                // After clamping, IsValidID accepts every value that reaches it, so the store and
                // the "ID" notification happen on each assignment.
                if (IsValidID(temp))
                {
                    _Subroom.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }

        public decimal Top
        {
            get { return _Subroom.Top; }
            set
            {
                decimal temp = value;

                // Out-of-range input is pulled to the nearest limit: 60000 is stored as 50000.00
                // and -5 as 0.00, matching Top_Max and Top_Min.
                if (temp > 50000.00m)
                {
                    temp = 50000.00m;
                }
                if (temp < 0.00m)
                {
                    temp = 0.00m;
                }

                // Fractional values such as 2.5 pass IsValidTop, so they are stored unchanged.
                if (IsValidTop(temp))
                {
                    _Subroom.Top = temp;
                    OnPropertyChanged("Top");
                }
            }
        }

        public decimal Right
        {
            get { return _Subroom.Right; }
            set
            {
                decimal temp = value;

                // Same clamping to 0.00 through 50000.00 as Top, using Right_Max and Right_Min.
                if (temp > 50000.00m)
                {
                    temp = 50000.00m;
                }
                if (temp < 0.00m)
                {
                    temp = 0.00m;
                }

                if (IsValidRight(temp))
                {
                    _Subroom.Right = temp;
                    OnPropertyChanged("Right");
                }
            }
        }

        public decimal Bottom
        {
            get { return _Subroom.Bottom; }
            set
            {
                decimal temp = value;

                // Same clamping to 0.00 through 50000.00 as Top, using Bottom_Max and Bottom_Min.
                if (temp > 50000.00m)
                {
                    temp = 50000.00m;
                }
                if (temp < 0.00m)
                {
                    temp = 0.00m;
                }

                if (IsValidBottom(temp))
                {
                    _Subroom.Bottom = temp;
                    OnPropertyChanged("Bottom");
                }
            }
        }

        public decimal Left
        {
            get { return _Subroom.Left; }
            set
            {
                decimal temp = value;

                // Same clamping to 0.00 through 50000.00 as Top, using Left_Max and Left_Min.
                if (temp > 50000.00m)
                {
                    temp = 50000.00m;
                }
                if (temp < 0.00m)
                {
                    temp = 0.00m;
                }

                if (IsValidLeft(temp))
                {
                    _Subroom.Left = temp;
                    OnPropertyChanged("Left");
                }
            }
        }

        public uint NextAudioConfigID
        {
            get { return _Subroom.NextAudioConfigID; }
            set
            {
                uint temp = value;

                // Same upper clamp as ID: anything above 4294967000 is stored as 4294967000.
                if (temp > 4294967000)
                {
                    temp = 4294967000;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                if (IsValidNextAudioConfigID(temp))
                {
                    _Subroom.NextAudioConfigID = temp;
                    OnPropertyChanged("NextAudioConfigID");
                }
            }
        }

        public uint NextPresetID
        {
            get { return _Subroom.NextPresetID; }
            set
            {
                uint temp = value;

                // Same upper clamp as ID: anything above 4294967000 is stored as 4294967000.
                if (temp > 4294967000)
                {
                    temp = 4294967000;
                }
                if (temp < 0)
                {
                    temp = 0;
                }

                if (IsValidNextPresetID(temp))
                {
                    _Subroom.NextPresetID = temp;
                    OnPropertyChanged("NextPresetID");
                }
            }
        }

        public bool IsBaseSubroom
        {
            get { return _Subroom.IsBaseSubroom; }
            set
            {
                bool temp = value;

                // IsValidIsBaseSubroom accepts both values, so every assignment stores the flag
                // and raises "IsBaseSubroom".
                if (IsValidIsBaseSubroom(temp))
                {
                    _Subroom.IsBaseSubroom = temp;
                    OnPropertyChanged("IsBaseSubroom");
                }
            }
        }

        /// <summary>
        /// Plain accessor with no notification; SetValues replaces it with a copy, while
        /// SetLocationNodes changes the existing instance in place.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public CAudioConfiguration[] AudioConfigurations
        {
            get { return _AudioConfigurations; }
            // Stores the caller's array itself and updates the count from its length; a null array
            // throws here, and no PropertyChanged event is raised.
            set
            {
                _AudioConfigurations = value;
                _AudioConfigurationsCount = (uint)value.Length;
            }
        }

        public CPreset[] Presets
        {
            get { return _Presets; }
            // Stores the caller's array itself and updates the count from its length; a null array
            // throws here, and no PropertyChanged event is raised.
            set
            {
                _Presets = value;
                _PresetsCount = (uint)value.Length;
            }
        }

        // In Struct SSubroom
        public static uint Name_Max
        {
            // Each SSubroom field has a block of static descriptors: range, default, step,
            // precision, read-only flag, array count, description and property ID. For the numeric
            // fields the Max and Min values equal the limits the setters clamp to, the Defaults
            // equal what SetDefaultValues assigns, and each PropertyID equals the case label used
            // in GetValue and SetValue.
            get { return 256; }
        } // 0x00000000

        public static uint Name_Min
        {
            get { return 0; }
        } // 0x00000000

        public static uint Name_Default
        {
            // Descriptor value only; SetDefaultValues assigns an empty name and does not read this
            // property.
            get { return 0x01; }
        } // 0x00000000

        public static uint Name_Increment
        {
            get { return 1; }
        } // 0x00000000

        public static byte Name_Precision
        {
            get { return 1; }
        } // 0x00000000

        public static bool Name_ReadOnly
        {
            get { return false; }
        } // 0x00000000

        public static uint Name_ArrayCount
        {
            get { return 0; }
        } // 0x00000000

        public static string Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        } // 0x00000000

        public static uint Name_PropertyID
        {
            // Property ID 0x00000000 selects Name in GetValue and SetValue.
            get { return 0x00000000; }
        } // 0x00000000

        public static uint ID_Max
        {
            // Same value as the clamp limit in the ID setter and the upper bound in IsValidID.
            get { return 4294967000; }
        } // 0x0000009A

        public static uint ID_Min
        {
            get { return 0; }
        } // 0x0000009A

        public static uint ID_Default
        {
            get { return 0x00; }
        } // 0x0000009A

        public static uint ID_Increment
        {
            get { return 1; }
        } // 0x0000009A

        public static byte ID_Precision
        {
            get { return 1; }
        } // 0x0000009A

        public static bool ID_ReadOnly
        {
            get { return false; }
        } // 0x0000009A

        public static uint ID_ArrayCount
        {
            get { return 0; }
        } // 0x0000009A

        public static string ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        } // 0x0000009A

        public static uint ID_PropertyID
        {
            get { return 0x0000009A; }
        } // 0x0000009A

        public static decimal Top_Max
        {
            // Shared upper limit for all four rectangle edges; the setters and the IsValid* checks
            // repeat 50000.00 rather than reading this property.
            get { return 50000.00m; }
        } // 0x000100C8

        public static decimal Top_Min
        {
            get { return 0.00m; }
        } // 0x000100C8

        public static decimal Top_Default
        {
            // Matches the 1.00 that SetDefaultValues assigns to Top; Right, Bottom and Left use
            // the same default.
            get { return 1.00m; }
        } // 0x000100C8

        public static decimal Top_Increment
        {
            get { return 1.00m; }
        } // 0x000100C8

        public static byte Top_Precision
        {
            get { return 1; }
        } // 0x000100C8

        public static bool Top_ReadOnly
        {
            get { return false; }
        } // 0x000100C8

        public static uint Top_ArrayCount
        {
            get { return 0; }
        } // 0x000100C8

        public static string Top_Description
        {
            get { return "Top of TopLeft Point"; }
        } // 0x000100C8

        public static uint Top_PropertyID
        {
            get { return 0x000100C8; }
        } // 0x000100C8

        public static decimal Right_Max
        {
            get { return 50000.00m; }
        } // 0x000100C9

        public static decimal Right_Min
        {
            get { return 0.00m; }
        } // 0x000100C9

        public static decimal Right_Default
        {
            get { return 1.00m; }
        } // 0x000100C9

        public static decimal Right_Increment
        {
            get { return 1.00m; }
        } // 0x000100C9

        public static byte Right_Precision
        {
            get { return 1; }
        } // 0x000100C9

        public static bool Right_ReadOnly
        {
            get { return false; }
        } // 0x000100C9

        public static uint Right_ArrayCount
        {
            get { return 0; }
        } // 0x000100C9

        public static string Right_Description
        {
            get { return "Right part of BottomRight point"; }
        } // 0x000100C9

        public static uint Right_PropertyID
        {
            get { return 0x000100C9; }
        } // 0x000100C9

        public static decimal Bottom_Max
        {
            get { return 50000.00m; }
        } // 0x000100CA

        public static decimal Bottom_Min
        {
            get { return 0.00m; }
        } // 0x000100CA

        public static decimal Bottom_Default
        {
            get { return 1.00m; }
        } // 0x000100CA

        public static decimal Bottom_Increment
        {
            get { return 1.00m; }
        } // 0x000100CA

        public static byte Bottom_Precision
        {
            get { return 1; }
        } // 0x000100CA

        public static bool Bottom_ReadOnly
        {
            get { return false; }
        } // 0x000100CA

        public static uint Bottom_ArrayCount
        {
            get { return 0; }
        } // 0x000100CA

        public static string Bottom_Description
        {
            get { return "Bottom part of BottomRight point"; }
        } // 0x000100CA

        public static uint Bottom_PropertyID
        {
            get { return 0x000100CA; }
        } // 0x000100CA

        public static decimal Left_Max
        {
            get { return 50000.00m; }
        } // 0x000100CB

        public static decimal Left_Min
        {
            get { return 0.00m; }
        } // 0x000100CB

        public static decimal Left_Default
        {
            get { return 1.00m; }
        } // 0x000100CB

        public static decimal Left_Increment
        {
            get { return 1.00m; }
        } // 0x000100CB

        public static byte Left_Precision
        {
            get { return 1; }
        } // 0x000100CB

        public static bool Left_ReadOnly
        {
            get { return false; }
        } // 0x000100CB

        public static uint Left_ArrayCount
        {
            get { return 0; }
        } // 0x000100CB

        public static string Left_Description
        {
            get { return "Left part of TopLeft point"; }
        } // 0x000100CB

        public static uint Left_PropertyID
        {
            get { return 0x000100CB; }
        } // 0x000100CB

        public static uint NextAudioConfigID_Max
        {
            get { return 4294967000; }
        } // 0x000100CC

        public static uint NextAudioConfigID_Min
        {
            get { return 0; }
        } // 0x000100CC

        public static uint NextAudioConfigID_Default
        {
            get { return 0x00; }
        } // 0x000100CC

        public static uint NextAudioConfigID_Increment
        {
            get { return 1; }
        } // 0x000100CC

        public static byte NextAudioConfigID_Precision
        {
            get { return 1; }
        } // 0x000100CC

        public static bool NextAudioConfigID_ReadOnly
        {
            get { return false; }
        } // 0x000100CC

        public static uint NextAudioConfigID_ArrayCount
        {
            get { return 0; }
        } // 0x000100CC

        public static string NextAudioConfigID_Description
        {
            get { return "NextAudioConfigID is the ID for the next audio configuration"; }
        } // 0x000100CC

        public static uint NextAudioConfigID_PropertyID
        {
            get { return 0x000100CC; }
        } // 0x000100CC

        public static uint NextPresetID_Max
        {
            get { return 4294967000; }
        } // 0x000100CD

        public static uint NextPresetID_Min
        {
            get { return 0; }
        } // 0x000100CD

        public static uint NextPresetID_Default
        {
            get { return 0x00; }
        } // 0x000100CD

        public static uint NextPresetID_Increment
        {
            get { return 1; }
        } // 0x000100CD

        public static byte NextPresetID_Precision
        {
            get { return 1; }
        } // 0x000100CD

        public static bool NextPresetID_ReadOnly
        {
            get { return false; }
        } // 0x000100CD

        public static uint NextPresetID_ArrayCount
        {
            get { return 0; }
        } // 0x000100CD

        public static string NextPresetID_Description
        {
            get { return "NextPresetID is the ID for the next preset"; }
        } // 0x000100CD

        public static uint NextPresetID_PropertyID
        {
            get { return 0x000100CD; }
        } // 0x000100CD

        /// <summary>
        /// For the boolean field the range descriptors are simply true and false;
        /// IsValidIsBaseSubroom applies no limit.
        /// </summary>
        public static bool IsBaseSubroom_Max
        {
            get { return true; }
        } // 0x000100CE

        public static bool IsBaseSubroom_Min
        {
            get { return false; }
        } // 0x000100CE

        public static bool IsBaseSubroom_Default
        {
            get { return false; }
        } // 0x000100CE

        public static bool IsBaseSubroom_Increment
        {
            get { return true; }
        } // 0x000100CE

        public static byte IsBaseSubroom_Precision
        {
            get { return 1; }
        } // 0x000100CE

        public static bool IsBaseSubroom_ReadOnly
        {
            get { return false; }
        } // 0x000100CE

        public static uint IsBaseSubroom_ArrayCount
        {
            get { return 0; }
        } // 0x000100CE

        public static string IsBaseSubroom_Description
        {
            get { return "Is this the subroom that includes all partitions"; }
        } // 0x000100CE

        public static uint IsBaseSubroom_PropertyID
        {
            get { return 0x000100CE; }
        } // 0x000100CE

        /// <summary>
        /// Resets every property through its setter, so each reset can raise a PropertyChanged
        /// event, then resets LocationID in place and replaces both child arrays. Subclasses may
        /// override it, and it also runs from the constructor.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Name = "";
            ID = 0;
            Top = 1.00m;
            Right = 1.00m;
            Bottom = 1.00m;
            Left = 1.00m;
            NextAudioConfigID = 0;
            NextPresetID = 0;
            IsBaseSubroom = false;
            LocationID.SetDefaultValues();

            // Both loops fill each slot with a new element whose ID equals its index; with the
            // counts at zero they run no times and leave both arrays empty.
            _AudioConfigurationsCount = 0;
            AudioConfigurations = new CAudioConfiguration[_AudioConfigurationsCount];
            for (int i = 0; i < _AudioConfigurations.Length; i++)
            {
                AudioConfigurations[i] = new CAudioConfiguration();
                AudioConfigurations[i].ID = (uint)i;
            }
            _PresetsCount = 0;
            Presets = new CPreset[_PresetsCount];
            for (int i = 0; i < _Presets.Length; i++)
            {
                Presets[i] = new CPreset();
                Presets[i].ID = (uint)i;
            }
        }

        /// <summary>
        /// Copies scalars through the setters, so clamping, validation and notifications apply, and
        /// deep-copies LocationID and every child through their copy constructors, so no array or
        /// child object is shared with the source.
        /// </summary>
        public void SetValues(CSubroom subroom)
        {
            Name = subroom.Name;
            ID = subroom.ID;
            Top = subroom.Top;
            Right = subroom.Right;
            Bottom = subroom.Bottom;
            Left = subroom.Left;
            NextAudioConfigID = subroom.NextAudioConfigID;
            NextPresetID = subroom.NextPresetID;
            IsBaseSubroom = subroom.IsBaseSubroom;
            LocationID = new CLocationID(subroom.LocationID);
            // The AudioConfigurations setter also resets _AudioConfigurationsCount to the source
            // length before the loop fills the slots.
            AudioConfigurations = new CAudioConfiguration[subroom.AudioConfigurations.Length];
            for (int i = 0; i < AudioConfigurations.Length; i++)
            {
                AudioConfigurations[i] = new CAudioConfiguration(subroom.AudioConfigurations[i]);
            }
            Presets = new CPreset[subroom.Presets.Length];
            for (int i = 0; i < Presets.Length; i++)
            {
                Presets[i] = new CPreset(subroom.Presets[i]);
            }
        }

        /// <summary>
        /// Two subrooms are equal only if every scalar field, the location path, and both child
        /// arrays match element by element in the same order; any non-CSubroom, including null,
        /// gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CSubroom && _Subroom.Name == ((CSubroom)other)._Subroom.Name &&
                   _Subroom.ID == ((CSubroom)other)._Subroom.ID && _Subroom.Top == ((CSubroom)other)._Subroom.Top &&
                   _Subroom.Right == ((CSubroom)other)._Subroom.Right &&
                   _Subroom.Bottom == ((CSubroom)other)._Subroom.Bottom &&
                   _Subroom.Left == ((CSubroom)other)._Subroom.Left &&
                   _Subroom.NextAudioConfigID == ((CSubroom)other)._Subroom.NextAudioConfigID &&
                   _Subroom.NextPresetID == ((CSubroom)other)._Subroom.NextPresetID &&
                   _Subroom.IsBaseSubroom == ((CSubroom)other)._Subroom.IsBaseSubroom &&
                   _LocationID.Equals(((CSubroom)other)._LocationID) &&
                   AudioConfigurationsEquals(((CSubroom)other)._AudioConfigurations) &&
                   PresetsEquals(((CSubroom)other)._Presets);
        }

        /// <summary>
        /// Hashes only the ID; equal objects always share an ID, so they also share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return _Subroom.ID.GetHashCode();
        }

        /// <summary>
        /// Falls back to base.ToString(), the type name, when the name is empty, so list displays
        /// never show a blank entry.
        /// </summary>
        public override string ToString()
        {
            string name = Name;

            if (name == string.Empty)
            {
                name = base.ToString();
            }

            return name;
        }

        /// <summary>
        /// Re-checks only the stored scalar fields; LocationID and the child arrays are not
        /// validated here.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidName(_Subroom.Name) &&
                   IsValidID(_Subroom.ID) &&
                   IsValidTop(_Subroom.Top) &&
                   IsValidRight(_Subroom.Right) &&
                   IsValidBottom(_Subroom.Bottom) &&
                   IsValidLeft(_Subroom.Left) &&
                   IsValidNextAudioConfigID(_Subroom.NextAudioConfigID) &&
                   IsValidNextPresetID(_Subroom.NextPresetID) &&
                   IsValidIsBaseSubroom(_Subroom.IsBaseSubroom);
        }

        /// <summary>
        /// Serializes the subroom into payload type 0x00000048, the type SetPayloadData requires.
        /// The layout is: name sub-payload, ID, four coordinate slots, both next-ID counters, the
        /// flag, the LocationID sub-payload, the audio configuration count and payloads, then the
        /// preset count and payloads. Any exception is caught and turned into a false return,
        /// leaving the payload possibly part-filled.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;

            C1Packet.InitPayload(out payload, 0x00000048, 0x00000003);

            try
            {
                C1Packet.SPayload namePayload = C1Packet.CreateStringPayload(_Subroom.Name, 0x00000000);

                C1Packet.SPayload locationIDPayload;
                _LocationID.GetPayloadData(out locationIDPayload);

                // One running total covers both audio configuration and preset payloads, since
                // only their sum is needed to size the buffer.
                uint audioConfigurationsPayloadLength = 0;
                C1Packet.SPayload[] audioConfigurationsPayloads = new C1Packet.SPayload[_AudioConfigurations.Length];
                for (int i = 0; i < _AudioConfigurations.Length; i++)
                {
                    _AudioConfigurations[i].GetPayloadData(out audioConfigurationsPayloads[i]);
                    audioConfigurationsPayloadLength += audioConfigurationsPayloads[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] presetsPayloads = new C1Packet.SPayload[_Presets.Length];
                for (int i = 0; i < _Presets.Length; i++)
                {
                    _Presets[i].GetPayloadData(out presetsPayloads[i]);
                    audioConfigurationsPayloadLength += presetsPayloads[i].Header.PayloadLength;
                }

                uint index = 0;
                // Worked size: with no children the buffer holds nameLen + 4 + 4×16 + 4 + 4 + 1 +
                // locLen + 4 + 4 = nameLen + locLen + 85 bytes, with each child payload length
                // added on top.
                payload.Payload = new byte[namePayload.Header.PayloadLength + sizeof (uint) + sizeof (decimal) +
                                           sizeof (decimal)
                                           + sizeof (decimal) + sizeof (decimal) + sizeof (uint) + sizeof (uint) +
                                           sizeof (bool)
                                           + locationIDPayload.Header.PayloadLength + sizeof (uint) + sizeof (uint) +
                                           audioConfigurationsPayloadLength];

                C1Packet.PayloadToByteArray(namePayload).CopyTo(payload.Payload, index);
                index += namePayload.Header.PayloadLength;

                BitConverter.GetBytes(_Subroom.ID).CopyTo(payload.Payload, index);
                index += sizeof (uint);

                // Each coordinate is written as a 4-byte single-precision value at the start of a
                // 16-byte slot; the remaining 12 bytes stay zero from the array allocation.
                // Converting to float can round the decimal, so a value read back may differ
                // slightly.
                BitConverter.GetBytes((float)_Subroom.Top).CopyTo(payload.Payload, index);
                index += sizeof (decimal);

                BitConverter.GetBytes((float)_Subroom.Right).CopyTo(payload.Payload, index);
                index += sizeof (decimal);

                BitConverter.GetBytes((float)_Subroom.Bottom).CopyTo(payload.Payload, index);
                index += sizeof (decimal);

                BitConverter.GetBytes((float)_Subroom.Left).CopyTo(payload.Payload, index);
                index += sizeof (decimal);

                BitConverter.GetBytes(_Subroom.NextAudioConfigID).CopyTo(payload.Payload, index);
                index += sizeof (uint);

                BitConverter.GetBytes(_Subroom.NextPresetID).CopyTo(payload.Payload, index);
                index += sizeof (uint);

                BitConverter.GetBytes(_Subroom.IsBaseSubroom).CopyTo(payload.Payload, index);
                // BitConverter writes a bool as one byte, matching sizeof(bool) in the size sum.
                index += sizeof (bool);

                C1Packet.PayloadToByteArray(locationIDPayload).CopyTo(payload.Payload, index);
                index += locationIDPayload.Header.PayloadLength;

                // The count comes before the elements so a reader knows how many nested payloads
                // follow.
                BitConverter.GetBytes(_AudioConfigurationsCount).CopyTo(payload.Payload, index);
                index += sizeof (uint);

                for (int i = 0; i < audioConfigurationsPayloads.Length; i++)
                {
                    C1Packet.PayloadToByteArray(audioConfigurationsPayloads[i]).CopyTo(payload.Payload, index);
                    index += audioConfigurationsPayloads[i].Header.PayloadLength;
                }

                BitConverter.GetBytes(_PresetsCount).CopyTo(payload.Payload, index);
                index += sizeof (uint);

                for (int i = 0; i < presetsPayloads.Length; i++)
                {
                    C1Packet.PayloadToByteArray(presetsPayloads[i]).CopyTo(payload.Payload, index);
                    index += presetsPayloads[i].Header.PayloadLength;
                }

                // Called last, once the buffer is complete, so it works from the finished data.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Fills this object from a payload produced in the GetPayloadData layout, reading fields
        /// in exactly the same order and steps. When isCopy is set, Name, ID and LocationID keep
        /// their current values, while every other field and both child arrays are still replaced.
        /// Any payload type other than 0x00000048 returns false without changing anything.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            if (payload.Header.PayloadType == 0x00000048)
            {
                try
                {
                    // Suppresses per-field events so a full load raises only the single "Subroom"
                    // event at the end.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }

                    uint index = 0;
                    // ByteArrayToPayload advances index past the name sub-payload, so the next
                    // read starts at the ID.
                    C1Packet.SPayload namePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

                    if (!isCopy)
                    {
                        Name = Encoding.UTF8.GetString(namePayload.Payload);
                    }

                    // The ID is read only when not copying, but index still moves past its four
                    // bytes so later fields stay aligned.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    }
                    index += sizeof (uint);

                    // Reads the float from the start of the 16-byte slot and then skips the whole
                    // slot, mirroring the writer; the Top setter then clamps the result. A NaN or
                    // out-of-range float makes the decimal conversion throw, which the catch turns
                    // into false.
                    Top = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof (decimal);

                    Right = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof (decimal);

                    Bottom = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof (decimal);

                    Left = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof (decimal);

                    NextAudioConfigID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof (uint);

                    NextPresetID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof (uint);

                    IsBaseSubroom = BitConverter.ToBoolean(payload.Payload, (int)index);
                    index += sizeof (bool);

                    // The LocationID sub-payload is always consumed to keep index aligned, even
                    // when isCopy skips applying it.
                    C1Packet.SPayload locationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(locationIDPayload, isCopy, sendNotifications);
                    }

                    uint audioConfigurationsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof (uint);

                    // Each nested element needs at least one byte, so a count larger than the
                    // bytes left cannot be valid. For example, a count of 1000 with 20 bytes
                    // remaining throws before allocating, and the method returns false. Fields
                    // assigned before this point keep their new values.
                    if (audioConfigurationsCount > payload.Payload.Length - index)
                    {
                        throw new FormatException("Audio configuration count exceeds the payload data.");
                    }
                    _AudioConfigurationsCount = audioConfigurationsCount;

                    _AudioConfigurations = new CAudioConfiguration[_AudioConfigurationsCount];
                    for (int i = 0; i < _AudioConfigurationsCount; i++)
                    {
                        C1Packet.SPayload audioConfigurationPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        AudioConfigurations[i] = new CAudioConfiguration();
                        // A child that fails stops the loop and marks the result false, but
                        // parsing continues with the preset count; slots after the failing child
                        // stay null.
                        if (!AudioConfigurations[i].SetPayloadData(audioConfigurationPayload, isCopy, sendNotifications))
                        {
                            retVal = false;
                            break;
                        }
                    }

                    uint presetsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof (uint);

                    // Applies the same byte-budget check to the preset count before allocating the
                    // preset array.
                    if (presetsCount > payload.Payload.Length - index)
                    {
                        throw new FormatException("Preset count exceeds the payload data.");
                    }
                    _PresetsCount = presetsCount;

                    _Presets = new CPreset[_PresetsCount];
                    for (int i = 0; i < _PresetsCount; i++)
                    {
                        C1Packet.SPayload presetPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        Presets[i] = new CPreset();
                        if (!Presets[i].SetPayloadData(presetPayload, isCopy, sendNotifications))
                        {
                            retVal = false;
                            break;
                        }
                    }

                    // Restores notifications and announces the whole-object change once; this also
                    // runs when a child returned false, because that path does not throw.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Subroom");
                    }
                }
                catch
                {
                    // Notifications are turned back on even after a parse error, so later setters
                    // keep notifying.
                    if (!sendNotifications) { _SendNotification = true; }
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds this subroom's location path by appending a node (its ID with type 0x0000003E) to
        /// the parent's nodes, stores the path in LocationID, then passes it to every child so each
        /// appends its own node. With addNode false, the existing LocationID is passed down
        /// unchanged.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = 0x0000003E;

                // Copies the parent's nodes into a new array, so the caller's array is not
                // modified and this object's path stays separate from it.
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newNodes[i] = nodes[i];
                }

                newNodes[newNodes.Length - 1] = node;

                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newNodes.Length;
                LocationID.IDNode = newNodes;

                C1Packet.SPayload locationIDPayload;
                // TotalSize is taken from a full serialization of the LocationID, so it must
                // happen after VersionNumber, Count and IDNode are set.
                LocationID.GetPayloadData(out locationIDPayload);
                LocationID.TotalSize = locationIDPayload.Header.PayloadLength;
            }

            foreach (CAudioConfiguration audioconfiguration in _AudioConfigurations)
            {
                audioconfiguration.SetLocationNodes(LocationID.IDNode, true);
            }

            foreach (CPreset preset in _Presets)
            {
                preset.SetLocationNodes(LocationID.IDNode, true);
            }
        }

        /// <summary>
        /// Resolves a location path by prefix: every node of this object's path must equal the
        /// same-position node of the target. An exact-length match returns this; a longer target is
        /// passed to the children; a shorter target or any mismatch returns null. For example, if
        /// this path has 2 nodes and the target has 3 with the first 2 equal, the children are
        /// searched.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;

            CLocationID currentLocationID = LocationID;

            if (currentLocationID.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort i = 0; i < currentLocationID.Count; i++)
                {
                    if (!currentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > currentLocationID.Count)
                    {
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match it copies the given
        /// CSubroom's values into this instance, keeping this object's identity, and returns true.
        /// Other object types return false, and longer paths go to the children.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;

            CLocationID currentLocationID = LocationID;

            if (currentLocationID.Count <= locationid.Count)
            {
                bool found = true;
                for (ushort i = 0; i < currentLocationID.Count; i++)
                {
                    // Nodes are compared with Equals, as in GetLocalObject.
                    if (!currentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > currentLocationID.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CSubroom)
                        {
                            SetValues((CSubroom)obj);
                            retVal = true;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Resolves the path first; when it names a CSubroom the property is read from this
        /// instance, and an unknown property ID gives null. When it names a child, the same full
        /// path and property ID are passed to that child's own GetValue.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object retVal = null;

            object parent = GetLocalObject(locationid);

            if (parent != null)
            {
                if (parent is CSubroom)
                {
                    switch (propertyid)
                    {
                        case 0x00000000:
                            retVal = Name;
                            break;
                        case 0x0000009A:
                            retVal = ID;
                            break;
                        case 0x000100C8:
                            retVal = Top;
                            break;
                        case 0x000100C9:
                            retVal = Right;
                            break;
                        case 0x000100CA:
                            retVal = Bottom;
                            break;
                        case 0x000100CB:
                            retVal = Left;
                            break;
                        case 0x000100CC:
                            retVal = NextAudioConfigID;
                            break;
                        case 0x000100CD:
                            retVal = NextPresetID;
                            break;
                        case 0x000100CE:
                            retVal = IsBaseSubroom;
                            break;
                    }
                }
                else
                {
                    if (parent is CAudioConfiguration)
                    {
                        retVal = ((CAudioConfiguration)parent).GetValue(locationid, propertyid);
                    }

                    if (parent is CPreset)
                    {
                        retVal = ((CPreset)parent).GetValue(locationid, propertyid);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes a property through the normal setters after converting the value with
        /// System.Convert, so clamping and validation still apply and a value that cannot be
        /// converted throws out of this method. For a CSubroom target it returns true even for an
        /// unknown property ID or a value the setter ignored.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool retVal = false;

            object parent = GetLocalObject(locationid);

            if (parent != null)
            {
                if (parent is CSubroom)
                {
                    switch (propertyid)
                    {
                        case 0x00000000:
                            Name = Convert.ToString(value);
                            break;
                        case 0x0000009A:
                            ID = Convert.ToUInt32(value);
                            break;
                        case 0x000100C8:
                            Top = Convert.ToDecimal(value);
                            break;
                        case 0x000100C9:
                            Right = Convert.ToDecimal(value);
                            break;
                        case 0x000100CA:
                            Bottom = Convert.ToDecimal(value);
                            break;
                        case 0x000100CB:
                            Left = Convert.ToDecimal(value);
                            break;
                        case 0x000100CC:
                            NextAudioConfigID = Convert.ToUInt32(value);
                            break;
                        case 0x000100CD:
                            NextPresetID = Convert.ToUInt32(value);
                            break;
                        case 0x000100CE:
                            IsBaseSubroom = Convert.ToBoolean(value);
                            break;
                    }

                    retVal = true;
                }
                else
                {
                    // Child targets handle the write themselves; the result is that child's
                    // SetValue return, and any other object type leaves false.
                    if (parent is CAudioConfiguration)
                    {
                        retVal = ((CAudioConfiguration)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CPreset)
                    {
                        retVal = ((CPreset)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CIDList)
                    {
                        retVal = ((CIDList)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CIDList)
                    {
                        retVal = ((CIDList)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CIDList)
                    {
                        retVal = ((CIDList)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CIDList)
                    {
                        retVal = ((CIDList)parent).SetValue(locationid, propertyid, value);
                    }

                    if (parent is CIDList)
                    {
                        retVal = ((CIDList)parent).SetValue(locationid, propertyid, value);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Accepts any non-null string of up to 256 characters, the same limit as Name_Max; an
        /// empty string is valid.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool retVal = true;

            if ((name == null) || (name.Length < 0) || (name.Length > 256))
            {
                retVal = false;
            }

            return retVal;
        } // 0x00000000

        /// <summary>
        /// Any uint lies within 0 through 4294967000 once the setter has clamped it, and any
        /// integer has remainder 0 modulo 1, so values arriving from the setter are always
        /// accepted.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;

            if (id < 0x00000000 || id > 4294967000)
            {
                retVal = false;
            }

            else if (id%1 != 0 && id != 4294967000)
            {
                retVal = false;
            }

            return retVal;
        } // 0x0000009A

        /// <summary>
        /// Checks the 0.00 to 50000.00 range; the integer-part test always has remainder 0, so
        /// fractional values in range are accepted.
        /// </summary>
        protected bool IsValidTop(decimal top)
        {
            bool retVal = true;

            if (top < 0.00m || top > 50000.00m)
            {
                retVal = false;
            }

            else if ((int)top%1 != 0 && (int)top != 50000.00m)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100C8

        protected bool IsValidRight(decimal right)
        {
            bool retVal = true;

            if (right < 0.00m || right > 50000.00m)
            {
                retVal = false;
            }

            else if ((int)right%1 != 0 && (int)right != 50000.00m)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100C9

        protected bool IsValidBottom(decimal bottom)
        {
            bool retVal = true;

            if (bottom < 0.00m || bottom > 50000.00m)
            {
                retVal = false;
            }

            else if ((int)bottom%1 != 0 && (int)bottom != 50000.00m)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100CA

        protected bool IsValidLeft(decimal left)
        {
            bool retVal = true;

            if (left < 0.00m || left > 50000.00m)
            {
                retVal = false;
            }

            else if ((int)left%1 != 0 && (int)left != 50000.00m)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100CB

        /// <summary>
        /// Same range rule as IsValidID, applied to the next audio configuration ID.
        /// </summary>
        protected bool IsValidNextAudioConfigID(uint nextaudioconfigid)
        {
            bool retVal = true;

            if (nextaudioconfigid < 0x00000000 || nextaudioconfigid > 4294967000)
            {
                retVal = false;
            }

            else if (nextaudioconfigid%1 != 0 && nextaudioconfigid != 4294967000)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100CC

        /// <summary>
        /// Same range rule as IsValidID, applied to the next preset ID.
        /// </summary>
        protected bool IsValidNextPresetID(uint nextpresetid)
        {
            bool retVal = true;

            if (nextpresetid < 0x00000000 || nextpresetid > 4294967000)
            {
                retVal = false;
            }

            else if (nextpresetid%1 != 0 && nextpresetid != 4294967000)
            {
                retVal = false;
            }

            return retVal;
        } // 0x000100CD

        /// <summary>
        /// Places no restriction on the flag; it exists so IsValid and the setter follow the same
        /// pattern as the other fields.
        /// </summary>
        protected bool IsValidIsBaseSubroom(bool isbasesubroom)
        {
            bool retVal = true;

            return retVal;
        } // 0x000100CE

        /// <summary>
        /// Rebuilds the array at the stored count with new default elements, leaving each element's
        /// ID at whatever its constructor sets.
        /// </summary>
        private void SetAudioConfigurationsArray()
        {
            _AudioConfigurations = new CAudioConfiguration[_AudioConfigurationsCount];
            for (int i = 0; i < _AudioConfigurationsCount; i++)
            {
                _AudioConfigurations[i] = new CAudioConfiguration();
            }
        }

        /// <summary>
        /// Rebuilds the preset array at the stored count with new default elements.
        /// </summary>
        private void SetPresetsArray()
        {
            _Presets = new CPreset[_PresetsCount];
            for (int i = 0; i < _PresetsCount; i++)
            {
                _Presets[i] = new CPreset();
            }
        }

        /// <summary>
        /// Delegates to CLocationID.Equals, the same comparison that Equals uses for the location.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Lengths must match first; elements are then compared pairwise in order, so the same
        /// configurations in a different order are not equal. A null argument throws.
        /// </summary>
        public bool AudioConfigurationsEquals(CAudioConfiguration[] other)
        {
            bool retVal = other.Length == _AudioConfigurations.Length;

            for (int i = 0; retVal && i < other.Length; i++)
            {
                retVal = _AudioConfigurations[i].Equals(other[i]);

                if (!retVal)
                {
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same ordered, element-by-element comparison as AudioConfigurationsEquals, applied to
        /// presets.
        /// </summary>
        public bool PresetsEquals(CPreset[] other)
        {
            bool retVal = other.Length == _Presets.Length;

            for (int i = 0; retVal && i < other.Length; i++)
            {
                retVal = _Presets[i].Equals(other[i]);

                if (!retVal)
                {
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Searches the audio configurations before the presets and returns the first non-null
        /// match, so if two children claimed the same path the audio configuration would win.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object retVal = null;

            if (retVal == null)
            {
                for (int i = 0; i < _AudioConfigurations.Length; i++)
                {
                    retVal = _AudioConfigurations[i].GetLocalObject(locationid);

                    if (retVal != null)
                    {
                        break;
                    }
                }
            }

            if (retVal == null)
            {
                for (int i = 0; i < _Presets.Length; i++)
                {
                    retVal = _Presets[i].GetLocalObject(locationid);

                    if (retVal != null)
                    {
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Tries the audio configurations and then the presets, stopping at the first child that
        /// accepts the object.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool retVal = false;

            if (!retVal)
            {
                for (int i = 0; i < _AudioConfigurations.Length; i++)
                {
                    retVal = _AudioConfigurations[i].SetLocalObject(locationid, obj);

                    if (retVal)
                    {
                        break;
                    }
                }
            }

            if (!retVal)
            {
                for (int i = 0; i < _Presets.Length; i++)
                {
                    retVal = _Presets[i].SetLocalObject(locationid, obj);

                    if (retVal)
                    {
                        break;
                    }
                }
            }

            return retVal;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber and notifications are not
        /// suspended by SetPayloadData.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
