/*
 * Holds the audio and call-handling settings of one receive channel in a private struct: gains,
 * tone levels, ring and answer options, two channel names, twenty priority number strings and
 * opaque future data. It also owns three child objects for automatic gain control, noise
 * cancellation and a location path. Every public setter clamps or validates its input and, when it
 * accepts the value, raises PropertyChanged unless notifications are suspended. GetPayloadData and
 * SetPayloadData serialize the same fields in one fixed order into a type-26 C1Packet payload with
 * nested string, byte-array and child payloads, so the two methods must be changed together. The
 * path built by SetLocationNodes lets GetLocalObject, GetValue and SetValue route a request to
 * this object by numeric property ID, or down to a child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorvaVex
{
    public class CVoipReceive : IRRoomRObj, IRChannel, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Backing store for every scalar, string and array setting; the accessors read and write
        /// its fields in place through _VoipReceive. Within this class the struct is never
        /// marshalled as a block: GetPayloadData and SetPayloadData handle each field individually,
        /// so the sequential layout and packing do not decide the wire format. Gain and the level
        /// fields are decimal here but travel as four-byte floats.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVoipReceive
        {
            /// <summary>
            /// Gain will control the volume level of the audio within the object.
            /// </summary>
            public decimal Gain;
            /// <summary>
            /// AutoAnswerRings set the number of rings before the call will be answered automatically.
            /// </summary>
            public byte AutoAnswerRings;
            /// <summary>
            /// RingerSelection will set the ring tone for receiving calls.
            /// </summary>
            public byte RingerSelection;
            /// <summary>
            /// ID is a value that will uniquely identify an object.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Channel name property with max len 64
            /// </summary>
            public string ChannelName;
            /// <summary>
            /// Secondary name of a channel
            /// </summary>
            public string ChannelSecondaryName;
            /// <summary>
            /// 0 = off and 1 = on
            /// </summary>
            public byte Mute;
            /// <summary>
            /// User specified minimum gain
            /// </summary>
            public decimal GainMin;
            /// <summary>
            /// User specified max gain
            /// </summary>
            public decimal GainMax;
            /// <summary>
            /// FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
            /// </summary>
            public byte[] FutureData;
            /// <summary>
            /// FutureDataLength is the length of the data that is contained within FutureData.
            /// </summary>
            public uint FutureDataLength;
            /// <summary>
            /// AudibleConnectEnable will turn on or off the audible indication that a call has connected or disconnected.
            /// </summary>
            public byte AudibleConnectEnable;
            /// <summary>
            /// AutoAnswerEnable will turn on or off the auto answer feature.
            /// </summary>
            public byte AutoAnswerEnable;
            /// <summary>
            /// ClearEffectEnable will enable the clear effect wide band telco emulation.
            /// </summary>
            public byte ClearEffectEnable;
            /// <summary>
            /// RingerEnable will turn on or off the audible ringing of an incoming call.
            /// </summary>
            public byte RingerEnable;
            /// <summary>
            /// AudibleConnectLevel will set the gain level of the audible indication of a connecting or disconnecting call.
            /// </summary>
            public decimal AudibleConnectLevel;
            /// <summary>
            /// DialToneLevel will set the gain level of the dial tone.
            /// </summary>
            public decimal DialToneLevel;
            /// <summary>
            /// DTMFLevel will set the gain level of the DTMF tone.
            /// </summary>
            public decimal DTMFLevel;
            /// <summary>
            /// RingerLevel will set the gain level of the ring of the incoming call.
            /// </summary>
            public decimal RingerLevel;
            /// <summary>
            /// PhoneNumber will store a phone number.
            /// </summary>
            public string[] PriorityNumbers;
            /// <summary>
            /// 0 = off, 1 = on, 2 = toggle (used in commands only).
            /// </summary>
            public byte CallWaitingEnable;
            /// <summary>
            /// 0 = off, 1 = on, 2 = toggle (used in commands only).
            /// </summary>
            public byte PriorityAnswerEnable;
            /// <summary>
            /// ID of the parent object (logical component for example)
            /// </summary>
            public uint ModelID;
        };
        /// <summary>
        /// Because this is a struct held in a field, assignments such as _VoipReceive.Gain = x
        /// change this object's state directly; copying the struct into a local and editing that
        /// copy would not.
        /// </summary>
        private SVoipReceive _VoipReceive;

		/// <summary>
		/// The children are created eagerly so that SetDefaultValues, Equals, GetPayloadData and
		/// the location routing can use them straight away. They are serialized after this object's
		/// own fields and are searched in the order AGC, then noise cancellation.
		/// </summary>
		private CAutomaticGainControl _AGC = new CAutomaticGainControl();
		private CNoiseCancellation _NoiseCancellation = new CNoiseCancellation();
		/// <summary>
		/// Holds this object's node path. SetLocationNodes fills it, GetLocalObject compares
		/// incoming paths against it, and it is serialized after the other two children.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Gates OnPropertyChanged. SetPayloadData clears it while loading with notifications off
		/// and sets it back afterwards, on failure as well, so it is true outside that window.
		/// </summary>
		private bool _SendNotification = true;
		#endregion




		#region Member Functions
		/// <summary>
		/// Gives every reference field of the struct a non-null value (empty names, an empty
		/// future-data array and twenty empty priority strings) before SetDefaultValues runs
		/// through the validating setters. SetDefaultValues is virtual, so an override in a derived
		/// class runs here, before that class's constructor body.
		/// </summary>
		public CVoipReceive()
        {
            _VoipReceive.ChannelName = String.Empty;
            _VoipReceive.ChannelSecondaryName = String.Empty;
            _VoipReceive.FutureDataLength = 0;
            _VoipReceive.FutureData = new byte[_VoipReceive.FutureDataLength];
            // Twenty slots match PriorityNumbers_ArrayCount and the index bounds used by
            // GetPriorityNumbers, SetPriorityNumbers, IsValid and the payload methods.
            _VoipReceive.PriorityNumbers = new string[20];
            _VoipReceive.PriorityNumbers[0] = String.Empty;
            _VoipReceive.PriorityNumbers[1] = String.Empty;
            _VoipReceive.PriorityNumbers[2] = String.Empty;
            _VoipReceive.PriorityNumbers[3] = String.Empty;
            _VoipReceive.PriorityNumbers[4] = String.Empty;
            _VoipReceive.PriorityNumbers[5] = String.Empty;
            _VoipReceive.PriorityNumbers[6] = String.Empty;
            _VoipReceive.PriorityNumbers[7] = String.Empty;
            _VoipReceive.PriorityNumbers[8] = String.Empty;
            _VoipReceive.PriorityNumbers[9] = String.Empty;
            _VoipReceive.PriorityNumbers[10] = String.Empty;
            _VoipReceive.PriorityNumbers[11] = String.Empty;
            _VoipReceive.PriorityNumbers[12] = String.Empty;
            _VoipReceive.PriorityNumbers[13] = String.Empty;
            _VoipReceive.PriorityNumbers[14] = String.Empty;
            _VoipReceive.PriorityNumbers[15] = String.Empty;
            _VoipReceive.PriorityNumbers[16] = String.Empty;
            _VoipReceive.PriorityNumbers[17] = String.Empty;
            _VoipReceive.PriorityNumbers[18] = String.Empty;
            _VoipReceive.PriorityNumbers[19] = String.Empty;

            // No handler can be attached yet, so the PropertyChanged calls made by the setters
            // during construction reach no one.
            SetDefaultValues();
        }
        /// <summary>
        /// Starts from defaults, then copies every setting and clones the three children through
        /// SetValues. A null argument throws as soon as SetValues reads from it.
        /// </summary>
        public CVoipReceive(CVoipReceive voipreceive) : this()
        {
            SetValues(voipreceive);
        }
		~CVoipReceive()
		{
		}
		#endregion


		#region Accessors
		/// <summary>
		/// Gain will control the volume level of the audio within the object.
		/// </summary>
		public decimal Gain
		{
			get
			{
				return _VoipReceive.Gain;
			}
			// Clamps to the range -65 to 20 first, then stores only values that IsValidGain
			// accepts, which adds the 0.5 step rule. Example: 25 becomes 20 and is stored; 3.25
			// stays in range, but 3250 % 500 = 250, so it is dropped silently, with no exception
			// and no PropertyChanged.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 20.000m)
				{
					newValue = 20.000m;
				}
				else if(newValue < -65.000m)
				{
					newValue = -65.000m;
				}

				if(IsValidGain(newValue))
                {
                    _VoipReceive.Gain = newValue;
                    OnPropertyChanged("Gain");
                }
			}
		}

		/// <summary>
		/// AutoAnswerRings set the number of rings before the call will be answered automatically.
		/// </summary>
		public byte AutoAnswerRings
		{
			get
			{
				return _VoipReceive.AutoAnswerRings;
			}
			// Out-of-range ring counts are pulled to the nearest bound rather than rejected: 7
			// becomes 4 and 0 becomes 2. The clamped value then always passes validation and is
			// stored and announced.
			set
			{
				byte newValue = value;
				// Check min/max
				if (newValue > 4)
				{
					newValue = 4;
				}
				else if(newValue < 2)
				{
					newValue = 2;
				}

				if(IsValidAutoAnswerRings(newValue))
                {
                    _VoipReceive.AutoAnswerRings = newValue;
                    OnPropertyChanged("AutoAnswerRings");
                }
			}
		}

		/// <summary>
		/// RingerSelection will set the ring tone for receiving calls.
		/// </summary>
		public byte RingerSelection
		{
			get
			{
				return _VoipReceive.RingerSelection;
			}
			// Clamped into 1 to 3: for example, 0 becomes 1 and 9 becomes 3, so every input ends
			// up stored.
			set
			{
				byte newValue = value;
				// Check min/max
				if (newValue > 3)
				{
					newValue = 3;
				}
				else if(newValue < 1)
				{
					newValue = 1;
				}

				if(IsValidRingerSelection(newValue))
                {
                    _VoipReceive.RingerSelection = newValue;
                    OnPropertyChanged("RingerSelection");
                }
			}
		}

		/// <summary>
		/// ID is a value that will uniquely identify an object.
		/// </summary>
		public uint ID
		{
			get
			{
				return _VoipReceive.ID;
			}
			// Every uint already lies within the bounds tested here and in IsValidID, so any value
			// is stored and announced. GetHashCode is derived from this field, so changing ID
			// while the object is a key in a hash-based collection changes its hash there.
			set
			{
				uint newValue = value;
				// Check min/max
				if (newValue > 4294967295)
				{
					newValue = 4294967295;
				}
				else if(newValue < 0)
				{
					newValue = 0;
				}

				if(IsValidID(newValue))
                {
                    _VoipReceive.ID = newValue;
                    OnPropertyChanged("ID");
                }
			}
		}

		/// <summary>
		/// Channel name property with max len 64
		/// </summary>
		public string ChannelName
		{
			get
			{
				return _VoipReceive.ChannelName;
			}
			// There is no clamping or truncation: a null name or one longer than 64 characters is
			// ignored and the old name is kept, without an exception.
			set
			{
				string newValue = value;
				if(IsValidChannelName(newValue))
                {
                    _VoipReceive.ChannelName = newValue;
                    OnPropertyChanged("ChannelName");
                }
			}
		}

		/// <summary>
		/// Secondary name of a channel
		/// </summary>
		public string ChannelSecondaryName
		{
			get
			{
				return _VoipReceive.ChannelSecondaryName;
			}
			// Same rule as ChannelName: null or more than 64 characters leaves the current value
			// in place.
			set
			{
				string newValue = value;
				if(IsValidChannelSecondaryName(newValue))
                {
                    _VoipReceive.ChannelSecondaryName = newValue;
                    OnPropertyChanged("ChannelSecondaryName");
                }
			}
		}

		/// <summary>
		/// 0 = off and 1 = on
		/// </summary>
		public byte Mute
		{
			get
			{
				return _VoipReceive.Mute;
			}
			// Any byte above 1 is clamped to 1, so 5 mutes; only 0 unmutes.
			set
			{
				byte newValue = value;
				// Check min/max
				if (newValue > 1)
				{
					newValue = 1;
				}
				else if(newValue < 0)
				{
					newValue = 0;
				}

				if(IsValidMute(newValue))
                {
                    _VoipReceive.Mute = newValue;
                    OnPropertyChanged("Mute");
                }
			}
		}

		/// <summary>
		/// User specified minimum gain
		/// </summary>
		public decimal GainMin
		{
			get
			{
				return _VoipReceive.GainMin;
			}
			// Same clamp and 0.5 step rule as Gain. Nothing compares GainMin with GainMax or with
			// Gain, so GainMin can be set above GainMax.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 20.000m)
				{
					newValue = 20.000m;
				}
				else if(newValue < -65.000m)
				{
					newValue = -65.000m;
				}

				if(IsValidGainMin(newValue))
                {
                    _VoipReceive.GainMin = newValue;
                    OnPropertyChanged("GainMin");
                }
			}
		}

		/// <summary>
		/// User specified max gain
		/// </summary>
		public decimal GainMax
		{
			get
			{
				return _VoipReceive.GainMax;
			}
			// Clamped to -65 to 20 like GainMin, but IsValidGainMax truncates before its step
			// test, so any in-range value is accepted. For example, 3.25 is stored here, whereas
			// the GainMin setter drops it.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 20.000m)
				{
					newValue = 20.000m;
				}
				else if(newValue < -65.000m)
				{
					newValue = -65.000m;
				}

				if(IsValidGainMax(newValue))
                {
                    _VoipReceive.GainMax = newValue;
                    OnPropertyChanged("GainMax");
                }
			}
		}

		/// <summary>
		/// FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
		/// </summary>
		public byte[] FutureData
		{
			get
			{
				return _VoipReceive.FutureData;
			}
			// IsValidFutureData rejects an array longer than the current FutureDataLength, so
			// FutureDataLength must be raised before a larger array is assigned. Assigning null
			// throws inside the validator. The array is stored by reference, not copied.
			set
			{
				byte[] newValue = value;
				if(IsValidFutureData(newValue))
                {
                    _VoipReceive.FutureData = newValue;
                    OnPropertyChanged("FutureData");
                }
			}
		}

		/// <summary>
		/// FutureDataLength is the length of the data that is contained within FutureData.
		/// </summary>
		public uint FutureDataLength
		{
			get
			{
				return _VoipReceive.FutureDataLength;
			}
			// Clamped to 20971520. Lowering it neither trims nor rechecks the array already in
			// FutureData; the limit applies only to the next FutureData assignment.
			set
			{
				uint newValue = value;
				// Check min/max
				if (newValue > 20971520)
				{
					newValue = 20971520;
				}
				else if(newValue < 0)
				{
					newValue = 0;
				}

				if(IsValidFutureDataLength(newValue))
                {
                    _VoipReceive.FutureDataLength = newValue;
                    OnPropertyChanged("FutureDataLength");
                }
			}
		}

		/// <summary>
		/// AudibleConnectEnable will turn on or off the audible indication that a call has connected or disconnected.
		/// </summary>
		public byte AudibleConnectEnable
		{
			get
			{
				return _VoipReceive.AudibleConnectEnable;
			}
			// Values above 2 fail validation and change nothing. 2 is a toggle command rather than
			// a stored state: a current 0 becomes 1 and a stored 1 is decremented to 0. 0 and 1
			// are stored as given. PropertyChanged is raised for every accepted value, even when
			// the stored state does not change.
			set
			{
				if(IsValidAudibleConnectEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.AudibleConnectEnable == 0)
						{
							_VoipReceive.AudibleConnectEnable = (byte)(_VoipReceive.AudibleConnectEnable + 1);
						}
						else
						{
							_VoipReceive.AudibleConnectEnable = (byte)(_VoipReceive.AudibleConnectEnable - 1);
						}
					}
					else
					{
						_VoipReceive.AudibleConnectEnable = value;
					}

					OnPropertyChanged("AudibleConnectEnable");
				}
			}
		}

		/// <summary>
		/// AutoAnswerEnable will turn on or off the auto answer feature.
		/// </summary>
		public byte AutoAnswerEnable
		{
			get
			{
				return _VoipReceive.AutoAnswerEnable;
			}
			// Same toggle handling as AudibleConnectEnable: 2 flips 0 and 1, 0 and 1 are stored as
			// given, and 3 or more is ignored.
			set
			{
				if(IsValidAutoAnswerEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.AutoAnswerEnable == 0)
						{
							_VoipReceive.AutoAnswerEnable = (byte)(_VoipReceive.AutoAnswerEnable + 1);
						}
						else
						{
							_VoipReceive.AutoAnswerEnable = (byte)(_VoipReceive.AutoAnswerEnable - 1);
						}
					}
					else
					{
						_VoipReceive.AutoAnswerEnable = value;
					}

					OnPropertyChanged("AutoAnswerEnable");
				}
			}
		}

		/// <summary>
		/// ClearEffectEnable will enable the clear effect wide band telco emulation.
		/// </summary>
		public byte ClearEffectEnable
		{
			get
			{
				return _VoipReceive.ClearEffectEnable;
			}
			// 2 toggles the current state; 0 and 1 set it directly; larger bytes are rejected with
			// no notification.
			set
			{
				if(IsValidClearEffectEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.ClearEffectEnable == 0)
						{
							_VoipReceive.ClearEffectEnable = (byte)(_VoipReceive.ClearEffectEnable + 1);
						}
						else
						{
							_VoipReceive.ClearEffectEnable = (byte)(_VoipReceive.ClearEffectEnable - 1);
						}
					}
					else
					{
						_VoipReceive.ClearEffectEnable = value;
					}

					OnPropertyChanged("ClearEffectEnable");
				}
			}
		}

		/// <summary>
		/// RingerEnable will turn on or off the audible ringing of an incoming call.
		/// </summary>
		public byte RingerEnable
		{
			get
			{
				return _VoipReceive.RingerEnable;
			}
			// Uses the same 0, 1 or toggle scheme; a value of 2 is never stored as such.
			set
			{
				if(IsValidRingerEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.RingerEnable == 0)
						{
							_VoipReceive.RingerEnable = (byte)(_VoipReceive.RingerEnable + 1);
						}
						else
						{
							_VoipReceive.RingerEnable = (byte)(_VoipReceive.RingerEnable - 1);
						}
					}
					else
					{
						_VoipReceive.RingerEnable = value;
					}

					OnPropertyChanged("RingerEnable");
				}
			}
		}

		/// <summary>
		/// AudibleConnectLevel will set the gain level of the audible indication of a connecting or disconnecting call.
		/// </summary>
		public decimal AudibleConnectLevel
		{
			get
			{
				return _VoipReceive.AudibleConnectLevel;
			}
			// Clamped to -12 to 12, then IsValidAudibleConnectLevel enforces 0.5 steps. Example:
			// 12.7 becomes 12 and is stored, while 1.2 gives 1200 % 500 = 200 and is dropped
			// silently.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 12.0m)
				{
					newValue = 12.0m;
				}
				else if(newValue < -12.0m)
				{
					newValue = -12.0m;
				}

				if(IsValidAudibleConnectLevel(newValue))
                {
                    _VoipReceive.AudibleConnectLevel = newValue;
                    OnPropertyChanged("AudibleConnectLevel");
                }
			}
		}

		/// <summary>
		/// DialToneLevel will set the gain level of the dial tone.
		/// </summary>
		public decimal DialToneLevel
		{
			get
			{
				return _VoipReceive.DialToneLevel;
			}
			// Same -12 to 12 clamp and 0.5 grid as AudibleConnectLevel; an off-grid value such as
			// 0.25 leaves the dial tone level unchanged.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 12.0m)
				{
					newValue = 12.0m;
				}
				else if(newValue < -12.0m)
				{
					newValue = -12.0m;
				}

				if(IsValidDialToneLevel(newValue))
                {
                    _VoipReceive.DialToneLevel = newValue;
                    OnPropertyChanged("DialToneLevel");
                }
			}
		}

		/// <summary>
		/// DTMFLevel will set the gain level of the DTMF tone.
		/// </summary>
		public decimal DTMFLevel
		{
			get
			{
				return _VoipReceive.DTMFLevel;
			}
			// Out-of-range levels are clamped and stored; in-range values off the 0.5 grid are
			// discarded without notice.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 12.0m)
				{
					newValue = 12.0m;
				}
				else if(newValue < -12.0m)
				{
					newValue = -12.0m;
				}

				if(IsValidDTMFLevel(newValue))
                {
                    _VoipReceive.DTMFLevel = newValue;
                    OnPropertyChanged("DTMFLevel");
                }
			}
		}

		/// <summary>
		/// RingerLevel will set the gain level of the ring of the incoming call.
		/// </summary>
		public decimal RingerLevel
		{
			get
			{
				return _VoipReceive.RingerLevel;
			}
			// Same clamp and step rule as the other tone levels; -13 becomes -12 and is stored.
			set
			{
				decimal newValue = value;
				// Check min/max
				if (newValue > 12.0m)
				{
					newValue = 12.0m;
				}
				else if(newValue < -12.0m)
				{
					newValue = -12.0m;
				}

				if(IsValidRingerLevel(newValue))
                {
                    _VoipReceive.RingerLevel = newValue;
                    OnPropertyChanged("RingerLevel");
                }
			}
		}

		/// <summary>
		/// PhoneNumber will store a phone number.
		/// </summary>
		public string[] PriorityNumbers
		{
			// Returns the live internal array, so writes through it, as SetValues and
			// SetPayloadData make, bypass validation and notification.
			get
			{
				return _VoipReceive.PriorityNumbers;
			}
			// Validates each element first; the first null or over-45-character entry throws
			// ArgumentOutOfRangeException naming its index and leaves the stored array untouched.
			// Accepted input is copied into a fresh 20-slot array: a shorter input leaves the
			// trailing slots null, and a longer one makes CopyTo throw. A null value throws before
			// any check. No PropertyChanged is raised.
			set
			{
				string[] newValues = value;
				for (int i = 0; i < value.Length; i++)
                {
                    if (!IsValidPriorityNumbers(newValues[i]))
                    {
                        throw new ArgumentOutOfRangeException(String.Format("value[{0}]", i), "value is out of range");
                    }
				}

                _VoipReceive.PriorityNumbers = new string[20];
                newValues.CopyTo(_VoipReceive.PriorityNumbers, 0);
			}
		}

        /// <summary>
        /// Only indexes 0 to 19 are accepted; any other index throws ArgumentOutOfRangeException
        /// rather than returning null.
        /// </summary>
        public string GetPriorityNumbers(int index)
        {
            if (index < 0 || index >= 20)
            {
                throw new ArgumentOutOfRangeException("index", "index is out of range");
            }

            return _VoipReceive.PriorityNumbers[index];
        }
        /// <summary>
        /// Reports failure through the return value instead of throwing: an index outside 0 to 19,
        /// or a null or over-45-character string, returns false and changes nothing. A successful
        /// write raises no PropertyChanged.
        /// </summary>
        public bool SetPriorityNumbers(int index, string prioritynumbers)
        {
            bool ret = false;
            if (index >= 0 && index < 20 && IsValidPriorityNumbers(prioritynumbers))
            {
                _VoipReceive.PriorityNumbers[index] = prioritynumbers;
                ret = true;
            }
            return ret;
        } 
    
		/// <summary>
		/// 0 = off, 1 = on, 2 = toggle (used in commands only).
		/// </summary>
		public byte CallWaitingEnable
		{
			get
			{
				return _VoipReceive.CallWaitingEnable;
			}
			// 2 toggles call waiting between 0 and 1; values above 2 fail IsValidCallWaitingEnable
			// and are ignored.
			set
			{
				if(IsValidCallWaitingEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.CallWaitingEnable == 0)
						{
							_VoipReceive.CallWaitingEnable = (byte)(_VoipReceive.CallWaitingEnable + 1);
						}
						else
						{
							_VoipReceive.CallWaitingEnable = (byte)(_VoipReceive.CallWaitingEnable - 1);
						}
					}
					else
					{
						_VoipReceive.CallWaitingEnable = value;
					}

					OnPropertyChanged("CallWaitingEnable");
				}
			}
		}

		/// <summary>
		/// 0 = off, 1 = on, 2 = toggle (used in commands only).
		/// </summary>
		public byte PriorityAnswerEnable
		{
			get
			{
				return _VoipReceive.PriorityAnswerEnable;
			}
			// Follows the same 0, 1 or toggle handling as CallWaitingEnable.
			set
			{
				if(IsValidPriorityAnswerEnable(value))
                {
					if (value == 2)
					{
						if (_VoipReceive.PriorityAnswerEnable == 0)
						{
							_VoipReceive.PriorityAnswerEnable = (byte)(_VoipReceive.PriorityAnswerEnable + 1);
						}
						else
						{
							_VoipReceive.PriorityAnswerEnable = (byte)(_VoipReceive.PriorityAnswerEnable - 1);
						}
					}
					else
					{
						_VoipReceive.PriorityAnswerEnable = value;
					}

					OnPropertyChanged("PriorityAnswerEnable");
				}
			}
		}

		/// <summary>
		/// ID of the parent object (logical component for example)
		/// </summary>
		public uint ModelID
		{
			get
			{
				return _VoipReceive.ModelID;
			}
			// Clamped to 4000000000, the same ceiling that IsValidModelID checks, so a larger
			// value is stored as that ceiling rather than rejected.
			set
			{
				uint newValue = value;
				// Check min/max
				if (newValue > 4000000000)
				{
					newValue = 4000000000;
				}
				else if(newValue < 0)
				{
					newValue = 0;
				}

				if(IsValidModelID(newValue))
                {
                    _VoipReceive.ModelID = newValue;
                    OnPropertyChanged("ModelID");
                }
			}
		}

		public CAutomaticGainControl AGC
		{
			get
			{
				return _AGC;
			}
			// Replaces the child reference as given, with no validation and no PropertyChanged;
			// SetValues uses this to install clones.
			set
			{
				_AGC = value;
			}
		}

		public CNoiseCancellation NoiseCancellation
		{
			get
			{
				return _NoiseCancellation;
			}
			// Swaps the noise-cancellation child without notification; Equals, serialization and
			// path routing use whichever instance is current.
			set
			{
				_NoiseCancellation = value;
			}
		}

		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			// Replacing the location object changes the path that GetLocalObject and
			// SetLocalObject match against.
			set
			{
				_LocationID = value;
			}
		}
		#endregion



		#region Attributes
		#region Gain Attributes
		/// <summary>
		/// The static attribute properties publish each setting's limits, default, step, display
		/// precision, array size, description and numeric property ID. The setters and IsValid
		/// methods repeat the same literals instead of reading these properties, so any limit
		/// change has to be made in both places.
		/// </summary>
		public static decimal Gain_Max
		{
			get	{ return 20.000m ;}
		}
		public static decimal Gain_Min
		{
			get	{ return -65.000m ;}
		}
		public static decimal Gain_Default
		{
			get	{ return 0.0m ;}
		}
		/// <summary>
		/// 0.5 matches the step that IsValidGain checks in thousandths, as 500.
		/// </summary>
		public static decimal Gain_Increment
		{
			get	{ return 0.5m ;}
		}
		public static byte Gain_Precision
		{
			get	{ return 1 ;}
		}
		public static bool Gain_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint Gain_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string Gain_Description
		{
			get	{ return "Gain will control the volume level of the audio within the object." ;}
		}
		/// <summary>
		/// 2 is the key GetValue and SetValue switch on for Gain.
		/// </summary>
		public static uint Gain_PropertyID
		{
			get	{ return 2 ;}
		}
		#endregion
		#region AutoAnswerRings Attributes
		public static byte AutoAnswerRings_Max
		{
			get	{ return 4 ;}
		}
		public static byte AutoAnswerRings_Min
		{
			get	{ return 2 ;}
		}
		/// <summary>
		/// The default of 2 matches the value SetDefaultValues assigns and the lower clamp in the
		/// setter.
		/// </summary>
		public static byte AutoAnswerRings_Default
		{
			get	{ return 2 ;}
		}
		public static byte AutoAnswerRings_Increment
		{
			get	{ return 1 ;}
		}
		public static byte AutoAnswerRings_Precision
		{
			get	{ return 1 ;}
		}
		public static bool AutoAnswerRings_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint AutoAnswerRings_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string AutoAnswerRings_Description
		{
			get	{ return "AutoAnswerRings set the number of rings before the call will be answered automatically." ;}
		}
		public static uint AutoAnswerRings_PropertyID
		{
			get	{ return 20 ;}
		}
		#endregion
		#region RingerSelection Attributes
		public static byte RingerSelection_Max
		{
			get	{ return 3 ;}
		}
		public static byte RingerSelection_Min
		{
			get	{ return 1 ;}
		}
		public static byte RingerSelection_Default
		{
			get	{ return 1 ;}
		}
		public static byte RingerSelection_Increment
		{
			get	{ return 1 ;}
		}
		public static byte RingerSelection_Precision
		{
			get	{ return 1 ;}
		}
		public static bool RingerSelection_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint RingerSelection_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string RingerSelection_Description
		{
			get	{ return "RingerSelection will set the ring tone for receiving calls." ;}
		}
		public static uint RingerSelection_PropertyID
		{
			get	{ return 21 ;}
		}
		#endregion
		#region ID Attributes
		public static uint ID_Max
		{
			get	{ return 4294967295 ;}
		}
		public static uint ID_Min
		{
			get	{ return 0 ;}
		}
		public static uint ID_Default
		{
			get	{ return 0 ;}
		}
		public static uint ID_Increment
		{
			get	{ return 1 ;}
		}
		public static byte ID_Precision
		{
			get	{ return 1 ;}
		}
		public static bool ID_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint ID_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string ID_Description
		{
			get	{ return "ID is a value that will uniquely identify an object." ;}
		}
		public static uint ID_PropertyID
		{
			get	{ return 154 ;}
		}
		#endregion
		#region ChannelName Attributes
		/// <summary>
		/// For string settings, Max and Min are character-length limits; 64 is the length
		/// IsValidChannelName allows.
		/// </summary>
		public static uint ChannelName_Max
		{
			get	{ return 64 ;}
		}
		public static uint ChannelName_Min
		{
			get	{ return 0 ;}
		}
		public static uint ChannelName_Default
		{
			get	{ return 0 ;}
		}
		public static uint ChannelName_Increment
		{
			get	{ return 0 ;}
		}
		public static byte ChannelName_Precision
		{
			get	{ return 1 ;}
		}
		public static bool ChannelName_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint ChannelName_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string ChannelName_Description
		{
			get	{ return "Channel name property with max len 64" ;}
		}
		public static uint ChannelName_PropertyID
		{
			get	{ return 195 ;}
		}
		#endregion
		#region ChannelSecondaryName Attributes
		public static uint ChannelSecondaryName_Max
		{
			get	{ return 64 ;}
		}
		public static uint ChannelSecondaryName_Min
		{
			get	{ return 0 ;}
		}
		public static uint ChannelSecondaryName_Default
		{
			get	{ return 0 ;}
		}
		public static uint ChannelSecondaryName_Increment
		{
			get	{ return 0 ;}
		}
		public static byte ChannelSecondaryName_Precision
		{
			get	{ return 1 ;}
		}
		public static bool ChannelSecondaryName_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint ChannelSecondaryName_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string ChannelSecondaryName_Description
		{
			get	{ return "Secondary name of a channel" ;}
		}
		public static uint ChannelSecondaryName_PropertyID
		{
			get	{ return 196 ;}
		}
		#endregion
		#region Mute Attributes
		public static byte Mute_Max
		{
			get	{ return 1 ;}
		}
		public static byte Mute_Min
		{
			get	{ return 0 ;}
		}
		public static byte Mute_Default
		{
			get	{ return 0 ;}
		}
		public static byte Mute_Increment
		{
			get	{ return 1 ;}
		}
		public static byte Mute_Precision
		{
			get	{ return 1 ;}
		}
		public static bool Mute_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint Mute_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string Mute_Description
		{
			get	{ return "0 = off and 1 = on" ;}
		}
		public static uint Mute_PropertyID
		{
			get	{ return 197 ;}
		}
		#endregion
		#region GainMin Attributes
		public static decimal GainMin_Max
		{
			get	{ return 20.000m ;}
		}
		public static decimal GainMin_Min
		{
			get	{ return -65.000m ;}
		}
		public static decimal GainMin_Default
		{
			// GainMin defaults to the bottom of the range and GainMax to the top, matching
			// SetDefaultValues.
			get	{ return -65.000m ;}
		}
		public static decimal GainMin_Increment
		{
			get	{ return 0.5m ;}
		}
		public static byte GainMin_Precision
		{
			get	{ return 2 ;}
		}
		public static bool GainMin_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint GainMin_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string GainMin_Description
		{
			get	{ return "User specified minimum gain" ;}
		}
		public static uint GainMin_PropertyID
		{
			get	{ return 198 ;}
		}
		#endregion
		#region GainMax Attributes
		public static decimal GainMax_Max
		{
			get	{ return 20.000m ;}
		}
		public static decimal GainMax_Min
		{
			get	{ return -65.000m ;}
		}
		public static decimal GainMax_Default
		{
			get	{ return 20.000m ;}
		}
		public static decimal GainMax_Increment
		{
			// The step of 1.00 differs from GainMin's 0.5; as written, IsValidGainMax accepts any
			// in-range value whatever this step is.
			get	{ return 1.00m ;}
		}
		public static byte GainMax_Precision
		{
			get	{ return 2 ;}
		}
		public static bool GainMax_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint GainMax_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string GainMax_Description
		{
			get	{ return "User specified max gain" ;}
		}
		public static uint GainMax_PropertyID
		{
			get	{ return 199 ;}
		}
		#endregion
		#region FutureData Attributes
		/// <summary>
		/// For the byte array this is a length limit, the same 20971520 that IsValidFutureData and
		/// the FutureDataLength clamp use.
		/// </summary>
		public static uint FutureData_Max
		{
			get	{ return 20971520 ;}
		}
		public static uint FutureData_Min
		{
			get	{ return 0 ;}
		}
		public static uint FutureData_Default
		{
			get	{ return 0 ;}
		}
		public static uint FutureData_Increment
		{
			get	{ return 1 ;}
		}
		public static byte FutureData_Precision
		{
			get	{ return 1 ;}
		}
		public static bool FutureData_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint FutureData_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string FutureData_Description
		{
			get	{ return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss" ;}
		}
		public static uint FutureData_PropertyID
		{
			get	{ return 203 ;}
		}
		#endregion
		#region FutureDataLength Attributes
		public static uint FutureDataLength_Max
		{
			get	{ return 20971520 ;}
		}
		public static uint FutureDataLength_Min
		{
			get	{ return 0 ;}
		}
		public static uint FutureDataLength_Default
		{
			get	{ return 0 ;}
		}
		public static uint FutureDataLength_Increment
		{
			get	{ return 1 ;}
		}
		public static byte FutureDataLength_Precision
		{
			get	{ return 1 ;}
		}
		public static bool FutureDataLength_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint FutureDataLength_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string FutureDataLength_Description
		{
			get	{ return "FutureDataLength is the length of the data that is contained within FutureData." ;}
		}
		public static uint FutureDataLength_PropertyID
		{
			get	{ return 204 ;}
		}
		#endregion
		#region AudibleConnectEnable Attributes
		public static byte AudibleConnectEnable_Max
		{
			// The maximum of 2 counts the toggle command; the setters never store 2 as a state.
			get	{ return 2 ;}
		}
		public static byte AudibleConnectEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte AudibleConnectEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte AudibleConnectEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte AudibleConnectEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool AudibleConnectEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint AudibleConnectEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string AudibleConnectEnable_Description
		{
			get	{ return "AudibleConnectEnable will turn on or off the audible indication that a call has connected or disconnected." ;}
		}
		public static uint AudibleConnectEnable_PropertyID
		{
			// Property IDs 65587 to 65597 are consecutive keys in the GetValue and SetValue
			// switches; a new setting needs a unique ID in both switches.
			get	{ return 65587 ;}
		}
		#endregion
		#region AutoAnswerEnable Attributes
		public static byte AutoAnswerEnable_Max
		{
			get	{ return 2 ;}
		}
		public static byte AutoAnswerEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte AutoAnswerEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte AutoAnswerEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte AutoAnswerEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool AutoAnswerEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint AutoAnswerEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string AutoAnswerEnable_Description
		{
			get	{ return "AutoAnswerEnable will turn on or off the auto answer feature." ;}
		}
		public static uint AutoAnswerEnable_PropertyID
		{
			get	{ return 65588 ;}
		}
		#endregion
		#region ClearEffectEnable Attributes
		public static byte ClearEffectEnable_Max
		{
			get	{ return 2 ;}
		}
		public static byte ClearEffectEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte ClearEffectEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte ClearEffectEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte ClearEffectEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool ClearEffectEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint ClearEffectEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string ClearEffectEnable_Description
		{
			get	{ return "ClearEffectEnable will enable the clear effect wide band telco emulation." ;}
		}
		public static uint ClearEffectEnable_PropertyID
		{
			get	{ return 65589 ;}
		}
		#endregion
		#region RingerEnable Attributes
		public static byte RingerEnable_Max
		{
			get	{ return 2 ;}
		}
		public static byte RingerEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte RingerEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte RingerEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte RingerEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool RingerEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint RingerEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string RingerEnable_Description
		{
			get	{ return "RingerEnable will turn on or off the audible ringing of an incoming call." ;}
		}
		public static uint RingerEnable_PropertyID
		{
			get	{ return 65590 ;}
		}
		#endregion
		#region AudibleConnectLevel Attributes
		public static decimal AudibleConnectLevel_Max
		{
			get	{ return 12.00m ;}
		}
		public static decimal AudibleConnectLevel_Min
		{
			get	{ return -12.0m ;}
		}
		public static decimal AudibleConnectLevel_Default
		{
			get	{ return 0.0m ;}
		}
		public static decimal AudibleConnectLevel_Increment
		{
			get	{ return 0.50m ;}
		}
		public static byte AudibleConnectLevel_Precision
		{
			get	{ return 2 ;}
		}
		public static bool AudibleConnectLevel_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint AudibleConnectLevel_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string AudibleConnectLevel_Description
		{
			get	{ return "AudibleConnectLevel will set the gain level of the audible indication of a connecting or disconnecting call." ;}
		}
		public static uint AudibleConnectLevel_PropertyID
		{
			get	{ return 65591 ;}
		}
		#endregion
		#region DialToneLevel Attributes
		public static decimal DialToneLevel_Max
		{
			get	{ return 12.00m ;}
		}
		public static decimal DialToneLevel_Min
		{
			get	{ return -12.0m ;}
		}
		public static decimal DialToneLevel_Default
		{
			get	{ return 0.0m ;}
		}
		public static decimal DialToneLevel_Increment
		{
			get	{ return 0.50m ;}
		}
		public static byte DialToneLevel_Precision
		{
			get	{ return 2 ;}
		}
		public static bool DialToneLevel_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint DialToneLevel_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string DialToneLevel_Description
		{
			get	{ return "DialToneLevel will set the gain level of the dial tone." ;}
		}
		public static uint DialToneLevel_PropertyID
		{
			get	{ return 65592 ;}
		}
		#endregion
		#region DTMFLevel Attributes
		public static decimal DTMFLevel_Max
		{
			get	{ return 12.00m ;}
		}
		public static decimal DTMFLevel_Min
		{
			get	{ return -12.0m ;}
		}
		public static decimal DTMFLevel_Default
		{
			get	{ return 0.0m ;}
		}
		public static decimal DTMFLevel_Increment
		{
			get	{ return 0.50m ;}
		}
		public static byte DTMFLevel_Precision
		{
			get	{ return 2 ;}
		}
		public static bool DTMFLevel_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint DTMFLevel_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string DTMFLevel_Description
		{
			get	{ return "DTMFLevel will set the gain level of the DTMF tone." ;}
		}
		public static uint DTMFLevel_PropertyID
		{
			get	{ return 65593 ;}
		}
		#endregion
		#region RingerLevel Attributes
		public static decimal RingerLevel_Max
		{
			get	{ return 12.00m ;}
		}
		public static decimal RingerLevel_Min
		{
			get	{ return -12.0m ;}
		}
		public static decimal RingerLevel_Default
		{
			get	{ return 0.0m ;}
		}
		public static decimal RingerLevel_Increment
		{
			get	{ return 0.50m ;}
		}
		public static byte RingerLevel_Precision
		{
			get	{ return 2 ;}
		}
		public static bool RingerLevel_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint RingerLevel_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string RingerLevel_Description
		{
			get	{ return "RingerLevel will set the gain level of the ring of the incoming call." ;}
		}
		public static uint RingerLevel_PropertyID
		{
			get	{ return 65594 ;}
		}
		#endregion
		#region PriorityNumbers Attributes
		public static uint PriorityNumbers_Max
		{
			// 45 is the per-entry character limit enforced by IsValidPriorityNumbers, not a count
			// of entries.
			get	{ return 45 ;}
		}
		public static uint PriorityNumbers_Min
		{
			get	{ return 0 ;}
		}
		public static uint PriorityNumbers_Default
		{
			get	{ return 0 ;}
		}
		public static uint PriorityNumbers_Increment
		{
			get	{ return 1 ;}
		}
		public static byte PriorityNumbers_Precision
		{
			get	{ return 1 ;}
		}
		public static bool PriorityNumbers_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint PriorityNumbers_ArrayCount
		{
			// The only setting with an array count; 20 is the fixed number of priority slots.
			get	{ return 20 ;}
		}
		public static string PriorityNumbers_Description
		{
			get	{ return "PhoneNumber will store a phone number." ;}
		}
		public static uint PriorityNumbers_PropertyID
		{
			get	{ return 65595 ;}
		}
		#endregion
		#region CallWaitingEnable Attributes
		public static byte CallWaitingEnable_Max
		{
			get	{ return 2 ;}
		}
		public static byte CallWaitingEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte CallWaitingEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte CallWaitingEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte CallWaitingEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool CallWaitingEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint CallWaitingEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string CallWaitingEnable_Description
		{
			get	{ return "0 = off, 1 = on, 2 = toggle (used in commands only)." ;}
		}
		public static uint CallWaitingEnable_PropertyID
		{
			get	{ return 65596 ;}
		}
		#endregion
		#region PriorityAnswerEnable Attributes
		public static byte PriorityAnswerEnable_Max
		{
			get	{ return 2 ;}
		}
		public static byte PriorityAnswerEnable_Min
		{
			get	{ return 0 ;}
		}
		public static byte PriorityAnswerEnable_Default
		{
			get	{ return 0 ;}
		}
		public static byte PriorityAnswerEnable_Increment
		{
			get	{ return 1 ;}
		}
		public static byte PriorityAnswerEnable_Precision
		{
			get	{ return 1 ;}
		}
		public static bool PriorityAnswerEnable_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint PriorityAnswerEnable_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string PriorityAnswerEnable_Description
		{
			get	{ return "0 = off, 1 = on, 2 = toggle (used in commands only)." ;}
		}
		public static uint PriorityAnswerEnable_PropertyID
		{
			get	{ return 65597 ;}
		}
		#endregion
		#region ModelID Attributes
		public static uint ModelID_Max
		{
			get	{ return 4000000000 ;}
		}
		public static uint ModelID_Min
		{
			get	{ return 0 ;}
		}
		public static uint ModelID_Default
		{
			get	{ return 0 ;}
		}
		public static uint ModelID_Increment
		{
			get	{ return 1 ;}
		}
		public static byte ModelID_Precision
		{
			get	{ return 1 ;}
		}
		public static bool ModelID_ReadOnly
		{
			get	{ return false ;}
		}
		public static uint ModelID_ArrayCount
		{
			get	{ return 0 ;}
		}
		public static string ModelID_Description
		{
			get	{ return "ID of the parent object (logical component for example)" ;}
		}
		public static uint ModelID_PropertyID
		{
			// 66044 is the key for ModelID in GetValue and SetValue.
			get	{ return 66044 ;}
		}
		#endregion
	#endregion


	#region RRoomRObj Methods
	/// <summary>
	/// Resets every setting through the public setters, so each one raises PropertyChanged when a
	/// handler is attached and notifications are on; it then resets the children. The defaults
	/// match the *_Default properties. Subscribers therefore see one event per property, not a
	/// single reset event.
	/// </summary>
	public virtual void SetDefaultValues()
	{

        Gain = 0.0m;
        AutoAnswerRings = 2;
        RingerSelection = 1;
        ID = 0;
        ChannelName = "";
        ChannelSecondaryName = "";
        Mute = 0;
        GainMin = -65.000m;
        GainMax = 20.000m;
        // An empty array passes IsValidFutureData whatever FutureDataLength holds, so this
        // assignment is accepted even though FutureDataLength is only reset on the next line.
        FutureData = new byte[0];
        FutureDataLength = 0;
        // Assigning 0 to a toggle setting stores 0; assigning 2 here would flip the current state
        // instead.
        AudibleConnectEnable = 0;
        AutoAnswerEnable = 0;
        ClearEffectEnable = 0;
        RingerEnable = 0;
        AudibleConnectLevel = 0.0m;
        DialToneLevel = 0.0m;
        DTMFLevel = 0.0m;
        RingerLevel = 0.0m;
        // The priority array is replaced directly in the struct with twenty empty strings,
        // bypassing the setter and raising no notification.
        _VoipReceive.PriorityNumbers = new string[20];
        _VoipReceive.PriorityNumbers[0] = "";
        _VoipReceive.PriorityNumbers[1] = "";
        _VoipReceive.PriorityNumbers[2] = "";
        _VoipReceive.PriorityNumbers[3] = "";
        _VoipReceive.PriorityNumbers[4] = "";
        _VoipReceive.PriorityNumbers[5] = "";
        _VoipReceive.PriorityNumbers[6] = "";
        _VoipReceive.PriorityNumbers[7] = "";
        _VoipReceive.PriorityNumbers[8] = "";
        _VoipReceive.PriorityNumbers[9] = "";
        _VoipReceive.PriorityNumbers[10] = "";
        _VoipReceive.PriorityNumbers[11] = "";
        _VoipReceive.PriorityNumbers[12] = "";
        _VoipReceive.PriorityNumbers[13] = "";
        _VoipReceive.PriorityNumbers[14] = "";
        _VoipReceive.PriorityNumbers[15] = "";
        _VoipReceive.PriorityNumbers[16] = "";
        _VoipReceive.PriorityNumbers[17] = "";
        _VoipReceive.PriorityNumbers[18] = "";
        _VoipReceive.PriorityNumbers[19] = "";
        CallWaitingEnable = 0;
        PriorityAnswerEnable = 0;
        ModelID = 0;

        // Each child restores its own defaults and then receives ID 1; LocationID gets its
        // defaults but no ID.
        AGC.SetDefaultValues();
        AGC.ID = 1;

        NoiseCancellation.SetDefaultValues();
        NoiseCancellation.ID = 1;

        LocationID.SetDefaultValues();
	}
    /// <summary>
    /// Copies every setting from another instance through the setters, so clamping and validation
    /// apply again and notifications fire per property. The source is read field by field; a null
    /// argument throws on the first read.
    /// </summary>
    public void SetValues(CVoipReceive voipreceive)
    {
        Gain = voipreceive.Gain;
        AutoAnswerRings = voipreceive.AutoAnswerRings;
        RingerSelection = voipreceive.RingerSelection;
        ID = voipreceive.ID;
        ChannelName = voipreceive.ChannelName;
        ChannelSecondaryName = voipreceive.ChannelSecondaryName;
        Mute = voipreceive.Mute;
        GainMin = voipreceive.GainMin;
        GainMax = voipreceive.GainMax;
        // FutureData is allocated directly in the struct, bypassing IsValidFutureData, and the
        // bytes are copied so the two instances do not share an array. FutureDataLength is copied
        // separately afterwards, so it can differ from the array length.
        _VoipReceive.FutureData = new byte[voipreceive.FutureData.Length];
        voipreceive.FutureData.CopyTo(FutureData, 0);
        FutureDataLength = voipreceive.FutureDataLength;
        AudibleConnectEnable = voipreceive.AudibleConnectEnable;
        AutoAnswerEnable = voipreceive.AutoAnswerEnable;
        ClearEffectEnable = voipreceive.ClearEffectEnable;
        RingerEnable = voipreceive.RingerEnable;
        AudibleConnectLevel = voipreceive.AudibleConnectLevel;
        DialToneLevel = voipreceive.DialToneLevel;
        DTMFLevel = voipreceive.DTMFLevel;
        RingerLevel = voipreceive.RingerLevel;
        // These writes go through the getter into the existing array slot by slot, without
        // validation or notification; the array itself is not replaced.
        PriorityNumbers[0] = voipreceive.PriorityNumbers[0];
        PriorityNumbers[1] = voipreceive.PriorityNumbers[1];
        PriorityNumbers[2] = voipreceive.PriorityNumbers[2];
        PriorityNumbers[3] = voipreceive.PriorityNumbers[3];
        PriorityNumbers[4] = voipreceive.PriorityNumbers[4];
        PriorityNumbers[5] = voipreceive.PriorityNumbers[5];
        PriorityNumbers[6] = voipreceive.PriorityNumbers[6];
        PriorityNumbers[7] = voipreceive.PriorityNumbers[7];
        PriorityNumbers[8] = voipreceive.PriorityNumbers[8];
        PriorityNumbers[9] = voipreceive.PriorityNumbers[9];
        PriorityNumbers[10] = voipreceive.PriorityNumbers[10];
        PriorityNumbers[11] = voipreceive.PriorityNumbers[11];
        PriorityNumbers[12] = voipreceive.PriorityNumbers[12];
        PriorityNumbers[13] = voipreceive.PriorityNumbers[13];
        PriorityNumbers[14] = voipreceive.PriorityNumbers[14];
        PriorityNumbers[15] = voipreceive.PriorityNumbers[15];
        PriorityNumbers[16] = voipreceive.PriorityNumbers[16];
        PriorityNumbers[17] = voipreceive.PriorityNumbers[17];
        PriorityNumbers[18] = voipreceive.PriorityNumbers[18];
        PriorityNumbers[19] = voipreceive.PriorityNumbers[19];
        CallWaitingEnable = voipreceive.CallWaitingEnable;
        PriorityAnswerEnable = voipreceive.PriorityAnswerEnable;
        ModelID = voipreceive.ModelID;

        // The children are cloned with their copy constructors, so later changes to the source's
        // children do not reach this object.
        AGC = new CAutomaticGainControl(voipreceive.AGC);
        NoiseCancellation = new CNoiseCancellation(voipreceive.NoiseCancellation);
        LocationID = new CLocationID(voipreceive.LocationID);
    }
	/// <summary>
	/// Two instances are equal when every struct field matches. FutureData is compared only through
	/// FutureDataLength, not byte by byte, and each child decides equality through its own Equals.
	/// Strings compare by value. A null argument or one of another type returns false.
	/// </summary>
	public override bool Equals(object other)
	{
		bool ret = false;

        // The is test guards the casts that follow, and && stops at the first field that differs.
        if(other is CVoipReceive
		&& _VoipReceive.Gain == ((CVoipReceive)other)._VoipReceive.Gain
		&& _VoipReceive.AutoAnswerRings == ((CVoipReceive)other)._VoipReceive.AutoAnswerRings
		&& _VoipReceive.RingerSelection == ((CVoipReceive)other)._VoipReceive.RingerSelection
		&& _VoipReceive.ID == ((CVoipReceive)other)._VoipReceive.ID
		&& _VoipReceive.ChannelName == ((CVoipReceive)other)._VoipReceive.ChannelName
		&& _VoipReceive.ChannelSecondaryName == ((CVoipReceive)other)._VoipReceive.ChannelSecondaryName
		&& _VoipReceive.Mute == ((CVoipReceive)other)._VoipReceive.Mute
		&& _VoipReceive.GainMin == ((CVoipReceive)other)._VoipReceive.GainMin
		&& _VoipReceive.GainMax == ((CVoipReceive)other)._VoipReceive.GainMax
		&& _VoipReceive.FutureDataLength == ((CVoipReceive)other)._VoipReceive.FutureDataLength
		&& _VoipReceive.AudibleConnectEnable == ((CVoipReceive)other)._VoipReceive.AudibleConnectEnable
		&& _VoipReceive.AutoAnswerEnable == ((CVoipReceive)other)._VoipReceive.AutoAnswerEnable
		&& _VoipReceive.ClearEffectEnable == ((CVoipReceive)other)._VoipReceive.ClearEffectEnable
		&& _VoipReceive.RingerEnable == ((CVoipReceive)other)._VoipReceive.RingerEnable
		&& _VoipReceive.AudibleConnectLevel == ((CVoipReceive)other)._VoipReceive.AudibleConnectLevel
		&& _VoipReceive.DialToneLevel == ((CVoipReceive)other)._VoipReceive.DialToneLevel
		&& _VoipReceive.DTMFLevel == ((CVoipReceive)other)._VoipReceive.DTMFLevel
		&& _VoipReceive.RingerLevel == ((CVoipReceive)other)._VoipReceive.RingerLevel
        && _VoipReceive.PriorityNumbers[0] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[0]
        && _VoipReceive.PriorityNumbers[1] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[1]
        && _VoipReceive.PriorityNumbers[2] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[2]
        && _VoipReceive.PriorityNumbers[3] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[3]
        && _VoipReceive.PriorityNumbers[4] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[4]
        && _VoipReceive.PriorityNumbers[5] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[5]
        && _VoipReceive.PriorityNumbers[6] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[6]
        && _VoipReceive.PriorityNumbers[7] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[7]
        && _VoipReceive.PriorityNumbers[8] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[8]
        && _VoipReceive.PriorityNumbers[9] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[9]
        && _VoipReceive.PriorityNumbers[10] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[10]
        && _VoipReceive.PriorityNumbers[11] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[11]
        && _VoipReceive.PriorityNumbers[12] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[12]
        && _VoipReceive.PriorityNumbers[13] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[13]
        && _VoipReceive.PriorityNumbers[14] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[14]
        && _VoipReceive.PriorityNumbers[15] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[15]
        && _VoipReceive.PriorityNumbers[16] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[16]
        && _VoipReceive.PriorityNumbers[17] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[17]
        && _VoipReceive.PriorityNumbers[18] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[18]
        && _VoipReceive.PriorityNumbers[19] == ((CVoipReceive)other)._VoipReceive.PriorityNumbers[19]
		&& _VoipReceive.CallWaitingEnable == ((CVoipReceive)other)._VoipReceive.CallWaitingEnable
		&& _VoipReceive.PriorityAnswerEnable == ((CVoipReceive)other)._VoipReceive.PriorityAnswerEnable
		&& _VoipReceive.ModelID == ((CVoipReceive)other)._VoipReceive.ModelID
		&& _AGC.Equals(((CVoipReceive)other)._AGC)
		&& _NoiseCancellation.Equals(((CVoipReceive)other)._NoiseCancellation)
		&& _LocationID.Equals(((CVoipReceive)other)._LocationID)
		)
		{
			ret = true;
		}

		return ret;
	}
	/// <summary>
	/// Uses only ID. Instances that Equals treats as equal always share an ID, so they also share a
	/// hash.
	/// </summary>
	public override int GetHashCode()
	{
		return _VoipReceive.ID.GetHashCode();
	}
	/// <summary>
	/// Rechecks every stored field with the validators the setters use and stops at the first
	/// failure; the children are not checked. A FutureData array longer than FutureDataLength, or a
	/// null priority slot left by the PriorityNumbers setter, makes it return false.
	/// </summary>
	public virtual bool IsValid()
	{
		bool ret = true;

        {
            // Each check runs only while ret is still true, so the first invalid field decides the
            // result.
            if(ret){ret = IsValidGain(_VoipReceive.Gain);}
            if(ret){ret = IsValidAutoAnswerRings(_VoipReceive.AutoAnswerRings);}
            if(ret){ret = IsValidRingerSelection(_VoipReceive.RingerSelection);}
            if(ret){ret = IsValidID(_VoipReceive.ID);}
            if(ret){ret = IsValidChannelName(_VoipReceive.ChannelName);}
            if(ret){ret = IsValidChannelSecondaryName(_VoipReceive.ChannelSecondaryName);}
            if(ret){ret = IsValidMute(_VoipReceive.Mute);}
            if(ret){ret = IsValidGainMin(_VoipReceive.GainMin);}
            if(ret){ret = IsValidGainMax(_VoipReceive.GainMax);}
            if(ret){ret = IsValidFutureData(_VoipReceive.FutureData);}
            if(ret){ret = IsValidFutureDataLength(_VoipReceive.FutureDataLength);}
            if(ret){ret = IsValidAudibleConnectEnable(_VoipReceive.AudibleConnectEnable);}
            if(ret){ret = IsValidAutoAnswerEnable(_VoipReceive.AutoAnswerEnable);}
            if(ret){ret = IsValidClearEffectEnable(_VoipReceive.ClearEffectEnable);}
            if(ret){ret = IsValidRingerEnable(_VoipReceive.RingerEnable);}
            if(ret){ret = IsValidAudibleConnectLevel(_VoipReceive.AudibleConnectLevel);}
            if(ret){ret = IsValidDialToneLevel(_VoipReceive.DialToneLevel);}
            if(ret){ret = IsValidDTMFLevel(_VoipReceive.DTMFLevel);}
            if(ret){ret = IsValidRingerLevel(_VoipReceive.RingerLevel);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[0]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[1]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[2]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[3]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[4]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[5]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[6]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[7]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[8]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[9]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[10]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[11]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[12]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[13]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[14]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[15]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[16]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[17]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[18]);}
            if(ret){ret = IsValidPriorityNumbers(_VoipReceive.PriorityNumbers[19]);}
            if(ret){ret = IsValidCallWaitingEnable(_VoipReceive.CallWaitingEnable);}
            if(ret){ret = IsValidPriorityAnswerEnable(_VoipReceive.PriorityAnswerEnable);}
            if(ret){ret = IsValidModelID(_VoipReceive.ModelID);}
        }


		return ret;
	}
	/// <summary>
	/// Builds a type-26 payload in three steps: it creates every nested payload (names, future
	/// data, twenty numbers, three children), sums their lengths with the fixed-size fields to size
	/// one buffer, and writes the fields in the order SetPayloadData reads them. Any exception
	/// returns false and can leave payload partly filled.
	/// </summary>
	public virtual bool GetPayloadData(out C1Packet.SPayload payload)
	{
		bool ret = true;
        // Type 26 is the value SetPayloadData checks before it decodes anything.
        C1Packet.InitPayload(out payload, 26, 6);
        try
		{

			uint dataCount = 0;
            // Strings travel as nested payloads built by CreateStringPayload; SetPayloadData
            // decodes their bytes as UTF-8.
            C1Packet.SPayload tempPayload1 = C1Packet.CreateStringPayload(_VoipReceive.ChannelName, 0);
            C1Packet.SPayload tempPayload2 = C1Packet.CreateStringPayload(_VoipReceive.ChannelSecondaryName, 0);
            C1Packet.SPayload tempPayload3;
            // Future data is wrapped as a nested payload of type 9 rather than written raw, so its
            // own header carries the length that the reader uses to skip it.
            C1Packet.InitPayload(out tempPayload3, 9, 1);
            tempPayload3.Payload = _VoipReceive.FutureData;
            C1Packet.CalculatePayloadLength(ref tempPayload3);
            C1Packet.SPayload tempPayload4 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[0], 0);
            C1Packet.SPayload tempPayload5 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[1], 0);
            C1Packet.SPayload tempPayload6 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[2], 0);
            C1Packet.SPayload tempPayload7 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[3], 0);
            C1Packet.SPayload tempPayload8 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[4], 0);
            C1Packet.SPayload tempPayload9 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[5], 0);
            C1Packet.SPayload tempPayload10 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[6], 0);
            C1Packet.SPayload tempPayload11 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[7], 0);
            C1Packet.SPayload tempPayload12 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[8], 0);
            C1Packet.SPayload tempPayload13 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[9], 0);
            C1Packet.SPayload tempPayload14 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[10], 0);
            C1Packet.SPayload tempPayload15 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[11], 0);
            C1Packet.SPayload tempPayload16 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[12], 0);
            C1Packet.SPayload tempPayload17 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[13], 0);
            C1Packet.SPayload tempPayload18 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[14], 0);
            C1Packet.SPayload tempPayload19 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[15], 0);
            C1Packet.SPayload tempPayload20 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[16], 0);
            C1Packet.SPayload tempPayload21 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[17], 0);
            C1Packet.SPayload tempPayload22 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[18], 0);
            C1Packet.SPayload tempPayload23 = C1Packet.CreateStringPayload(_VoipReceive.PriorityNumbers[19], 0);
            {
                C1Packet.SPayload tempPayload24;
                // Each child serializes itself. The return value is not checked, so a child that
                // fails still contributes whatever payload it produced.
                _AGC.GetPayloadData(out tempPayload24);
                {
                    C1Packet.SPayload tempPayload25;
                    _NoiseCancellation.GetPayloadData(out tempPayload25);
                    {
                        C1Packet.SPayload tempPayload26;
                        _LocationID.GetPayloadData(out tempPayload26);
                    
                        dataCount = 0;
                        // The sum follows the write order below: 22 covers Gain's 16-byte slot,
                        // the two ring bytes and the 4-byte ID. Each decimal level adds 16, single
                        // bytes add 1 and uints add 4, and nested payloads add their
                        // Header.PayloadLength, which the code treats as the size
                        // PayloadToByteArray returns. Without the nested payloads, the fixed part
                        // is 22 + 1 + 32 + 4 + 4 + 64 + 2 + 4 = 133 bytes.
                        uint data_length =
                            22U +
                            tempPayload1.Header.PayloadLength +
                            tempPayload2.Header.PayloadLength +
                            1U +
                            16U +16U +
                            tempPayload3.Header.PayloadLength +
                            4U +
                            1U +
                            1U +
                            1U +
                            1U +
                            16U +
                            16U +
                            16U +
                            16U +
                            tempPayload4.Header.PayloadLength +
                            tempPayload5.Header.PayloadLength +
                            tempPayload6.Header.PayloadLength +
                            tempPayload7.Header.PayloadLength +
                            tempPayload8.Header.PayloadLength +
                            tempPayload9.Header.PayloadLength +
                            tempPayload10.Header.PayloadLength +
                            tempPayload11.Header.PayloadLength +
                            tempPayload12.Header.PayloadLength +
                            tempPayload13.Header.PayloadLength +
                            tempPayload14.Header.PayloadLength +
                            tempPayload15.Header.PayloadLength +
                            tempPayload16.Header.PayloadLength +
                            tempPayload17.Header.PayloadLength +
                            tempPayload18.Header.PayloadLength +
                            tempPayload19.Header.PayloadLength +
                            tempPayload20.Header.PayloadLength +
                            tempPayload21.Header.PayloadLength +
                            tempPayload22.Header.PayloadLength +
                            tempPayload23.Header.PayloadLength +
                            1U +
                            1U +
                            4U +
                            tempPayload24.Header.PayloadLength +
                            tempPayload25.Header.PayloadLength +
                            tempPayload26.Header.PayloadLength;
                        payload.Payload = new byte[data_length];
                        // The decimal is narrowed to a float and written as four bytes in the
                        // platform's byte order at the start of a 16-byte slot; the other 12 bytes
                        // keep the zeros of the new array. Values on the 0.5 grid convert to float
                        // exactly.
                        BitConverter.GetBytes((float)_VoipReceive.Gain).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.Gain
                        // Single-byte fields advance dataCount through the post-increment.
                        payload.Payload[dataCount++] = _VoipReceive.AutoAnswerRings;
                        payload.Payload[dataCount++] = _VoipReceive.RingerSelection;
                        // The uint fields (ID, FutureDataLength, ModelID) take four bytes each, in
                        // the platform's byte order.
                        BitConverter.GetBytes(_VoipReceive.ID).CopyTo(payload.Payload, dataCount);
                        dataCount += 4; // _VoipReceive.ID
                        // Each nested payload is written whole, as PayloadToByteArray produces it,
                        // and dataCount then moves by its recorded length.
                        C1Packet.PayloadToByteArray(tempPayload1).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload1.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload2).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload2.Header.PayloadLength;
                        payload.Payload[dataCount++] = _VoipReceive.Mute;
                        BitConverter.GetBytes((float)_VoipReceive.GainMin).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.GainMin
                        BitConverter.GetBytes((float)_VoipReceive.GainMax).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.GainMax
                        C1Packet.PayloadToByteArray(tempPayload3).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload3.Header.PayloadLength;
                        // FutureDataLength is written as its own 4-byte field after the
                        // future-data payload, so the reader receives both the array and the
                        // separately stored length.
                        BitConverter.GetBytes(_VoipReceive.FutureDataLength).CopyTo(payload.Payload, dataCount);
                        dataCount += 4; // _VoipReceive.FutureDataLength
                        payload.Payload[dataCount++] = _VoipReceive.AudibleConnectEnable;
                        payload.Payload[dataCount++] = _VoipReceive.AutoAnswerEnable;
                        payload.Payload[dataCount++] = _VoipReceive.ClearEffectEnable;
                        payload.Payload[dataCount++] = _VoipReceive.RingerEnable;
                        BitConverter.GetBytes((float)_VoipReceive.AudibleConnectLevel).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.AudibleConnectLevel
                        BitConverter.GetBytes((float)_VoipReceive.DialToneLevel).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.DialToneLevel
                        BitConverter.GetBytes((float)_VoipReceive.DTMFLevel).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.DTMFLevel
                        BitConverter.GetBytes((float)_VoipReceive.RingerLevel).CopyTo(payload.Payload, dataCount);
                        dataCount += 16; // _VoipReceive.RingerLevel
                        C1Packet.PayloadToByteArray(tempPayload4).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload4.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload5).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload5.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload6).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload6.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload7).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload7.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload8).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload8.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload9).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload9.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload10).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload10.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload11).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload11.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload12).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload12.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload13).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload13.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload14).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload14.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload15).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload15.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload16).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload16.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload17).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload17.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload18).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload18.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload19).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload19.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload20).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload20.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload21).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload21.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload22).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload22.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload23).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload23.Header.PayloadLength;
                        // The two call bytes follow the twenty numbers, then come ModelID and the
                        // three children in the order AGC, noise cancellation, location.
                        payload.Payload[dataCount++] = _VoipReceive.CallWaitingEnable;
                        payload.Payload[dataCount++] = _VoipReceive.PriorityAnswerEnable;
                        BitConverter.GetBytes(_VoipReceive.ModelID).CopyTo(payload.Payload, dataCount);
                        dataCount += 4; // _VoipReceive.ModelID
                        C1Packet.PayloadToByteArray(tempPayload24).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload24.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload25).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload25.Header.PayloadLength;
                        C1Packet.PayloadToByteArray(tempPayload26).CopyTo(payload.Payload, dataCount);
                        dataCount += tempPayload26.Header.PayloadLength;
                        // This runs after the buffer is complete, so the header length reflects
                        // all of the written data.
                        C1Packet.CalculatePayloadLength(ref payload);
                    }
                }
            }
        }
		catch
		{
			// Any exception, for example from a child or from a CopyTo past the end of the buffer,
			// becomes a false result; none reaches the caller.
			ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Decodes a payload in the exact order GetPayloadData wrote it, assigning through the public
	/// setters, so clamping and validation apply and a rejected value is skipped silently rather
	/// than failing the call. With isCopy, identity data stays as it is: ID, both channel names,
	/// ModelID and the location path are skipped, while the index still advances past them.
	/// </summary>
	public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
	{
		bool ret = true;

		// Only payload type 26, the type GetPayloadData creates, is decoded.
		if (payload.Header.PayloadType == 26)
		{
			try
			{
				// With sendNotifications false, the per-property events are suppressed and a
				// single "VoipReceive" event is raised at the end instead.
				if (!sendNotifications) { _SendNotification = false; }

				uint index = 0;
				// Reads the float from the start of its 16-byte slot and then moves past the whole
				// slot, matching the writer.
				Gain = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.Gain
				// Ring counts outside 2 to 4 in the payload are clamped by the setter rather than
				// rejected.
				AutoAnswerRings = payload.Payload[index++];
				RingerSelection = payload.Payload[index++];
				// In copy mode the ID bytes are skipped, but index still advances by 4 so the
				// following fields stay aligned.
				if(!isCopy){ID = BitConverter.ToUInt32(payload.Payload, (int)index);}
				index += 4; // _VoipReceive.ID
				// ByteArrayToPayload advances index past the nested payload even when isCopy
				// discards its value, which keeps the later fields aligned.
				C1Packet.SPayload tempPayload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				if(!isCopy){ChannelName = System.Text.Encoding.UTF8.GetString(tempPayload1.Payload);}
				C1Packet.SPayload tempPayload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				if(!isCopy){ChannelSecondaryName = System.Text.Encoding.UTF8.GetString(tempPayload2.Payload);}
				Mute = payload.Payload[index++];
				GainMin = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.GainMin
				GainMax = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.GainMax
				C1Packet.SPayload tempPayload3 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                // FutureDataLength is first set to the array's own length so that the following
                // FutureData assignment passes IsValidFutureData; it is then overwritten by the
                // separately transmitted length field. Example: a 10-byte array with a stored
                // length of 12 leaves FutureData at 10 bytes and FutureDataLength at 12.
                FutureDataLength = (uint)tempPayload3.Payload.Length;
                FutureData = tempPayload3.Payload;
				FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
				index += 4; // _VoipReceive.FutureDataLength
				// The toggle rules apply to decoded bytes too: a byte of 2 in the payload flips
				// the current state instead of storing 2.
				AudibleConnectEnable = payload.Payload[index++];
				AutoAnswerEnable = payload.Payload[index++];
				ClearEffectEnable = payload.Payload[index++];
				RingerEnable = payload.Payload[index++];
				AudibleConnectLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.AudibleConnectLevel
				DialToneLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.DialToneLevel
				DTMFLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.DTMFLevel
				RingerLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
				index += 16; // _VoipReceive.RingerLevel
				C1Packet.SPayload tempPayload4 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				// Priority strings are written straight into the existing array slots, bypassing
				// the 45-character check and notifications.
				PriorityNumbers[0] = System.Text.Encoding.UTF8.GetString(tempPayload4.Payload);
				C1Packet.SPayload tempPayload5 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[1] = System.Text.Encoding.UTF8.GetString(tempPayload5.Payload);
				C1Packet.SPayload tempPayload6 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[2] = System.Text.Encoding.UTF8.GetString(tempPayload6.Payload);
				C1Packet.SPayload tempPayload7 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[3] = System.Text.Encoding.UTF8.GetString(tempPayload7.Payload);
				C1Packet.SPayload tempPayload8 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[4] = System.Text.Encoding.UTF8.GetString(tempPayload8.Payload);
				C1Packet.SPayload tempPayload9 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[5] = System.Text.Encoding.UTF8.GetString(tempPayload9.Payload);
				C1Packet.SPayload tempPayload10 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[6] = System.Text.Encoding.UTF8.GetString(tempPayload10.Payload);
				C1Packet.SPayload tempPayload11 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[7] = System.Text.Encoding.UTF8.GetString(tempPayload11.Payload);
				C1Packet.SPayload tempPayload12 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[8] = System.Text.Encoding.UTF8.GetString(tempPayload12.Payload);
				C1Packet.SPayload tempPayload13 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[9] = System.Text.Encoding.UTF8.GetString(tempPayload13.Payload);
				C1Packet.SPayload tempPayload14 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[10] = System.Text.Encoding.UTF8.GetString(tempPayload14.Payload);
				C1Packet.SPayload tempPayload15 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[11] = System.Text.Encoding.UTF8.GetString(tempPayload15.Payload);
				C1Packet.SPayload tempPayload16 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[12] = System.Text.Encoding.UTF8.GetString(tempPayload16.Payload);
				C1Packet.SPayload tempPayload17 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[13] = System.Text.Encoding.UTF8.GetString(tempPayload17.Payload);
				C1Packet.SPayload tempPayload18 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[14] = System.Text.Encoding.UTF8.GetString(tempPayload18.Payload);
				C1Packet.SPayload tempPayload19 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[15] = System.Text.Encoding.UTF8.GetString(tempPayload19.Payload);
				C1Packet.SPayload tempPayload20 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[16] = System.Text.Encoding.UTF8.GetString(tempPayload20.Payload);
				C1Packet.SPayload tempPayload21 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[17] = System.Text.Encoding.UTF8.GetString(tempPayload21.Payload);
				C1Packet.SPayload tempPayload22 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[18] = System.Text.Encoding.UTF8.GetString(tempPayload22.Payload);
				C1Packet.SPayload tempPayload23 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				PriorityNumbers[19] = System.Text.Encoding.UTF8.GetString(tempPayload23.Payload);
				CallWaitingEnable = payload.Payload[index++];
				PriorityAnswerEnable = payload.Payload[index++];
				// ModelID is kept in copy mode; its four bytes are still skipped.
				if(!isCopy){ModelID = BitConverter.ToUInt32(payload.Payload, (int)index);}
				index += 4; // _VoipReceive.ModelID
				C1Packet.SPayload tempPayload24 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				// The children decode their own nested payloads with the same isCopy and
				// notification flags; their results do not affect ret. LocationID is decoded only
				// when not copying.
				AGC.SetPayloadData(tempPayload24, isCopy, sendNotifications);
				C1Packet.SPayload tempPayload25 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				NoiseCancellation.SetPayloadData(tempPayload25, isCopy, sendNotifications);
				C1Packet.SPayload tempPayload26 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				if(!isCopy){LocationID.SetPayloadData(tempPayload26, isCopy, sendNotifications);}

				// Restores notifications and announces once that the whole object changed.
				if (!sendNotifications) { _SendNotification = true; OnPropertyChanged("VoipReceive"); }
			}
			catch
			{
				// On failure, notifications are restored but no summary event is raised; fields
				// decoded before the exception keep their new values.
				if (!sendNotifications) { _SendNotification = true; }
				ret = false;
			}
		}
		else
		{
			// A payload of any other type leaves every field unchanged.
			ret = false;
		}

		return ret;
	}

    /// <summary>
    /// Appends a node for this object (ObjectID set to the current ID, Type 16) to a copy of the
    /// parent's nodes, stores the result in LocationID with its serialized size, and passes the
    /// extended path to both children, which append their own nodes. Example: a two-node parent
    /// path becomes three nodes with Count 3. With addNode false, LocationID keeps its current
    /// nodes and those are passed on. ID must be set before this call, because the node captures
    /// its value.
    /// </summary>
    public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
    {
        if (addNode)
        {
            CIDNode temp = new CIDNode();
            temp.ObjectID = ID;
            temp.Type = 16;

            // A new array is built so the caller's array is not modified.
            CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
            for (int i = 0; i < nodes.Length; i++) { newNodes[i] = nodes[i]; }
            newNodes[newNodes.Length - 1] = temp;

            LocationID.VersionNumber = 1;
            // Count is a byte, so a path of 256 or more nodes wraps in an unchecked context; 256
            // becomes 0.
            LocationID.Count = (byte)newNodes.Length;
            LocationID.IDNode = newNodes;
            C1Packet.SPayload tempPayload;
            // LocationID is serialized only to measure it; TotalSize takes the resulting payload
            // length.
            LocationID.GetPayloadData(out tempPayload);
            LocationID.TotalSize = tempPayload.Header.PayloadLength;
        }

        _AGC.SetLocationNodes(LocationID.IDNode, true);
        _NoiseCancellation.SetLocationNodes(LocationID.IDNode, true);
    }
    /// <summary>
    /// Resolves a location path. When every node of this object's path matches the start of
    /// locationid, a path of equal length returns this object and a longer one is handed to the
    /// children; a shorter or diverging path returns null. Example: a local path [A,B] with target
    /// [A,B,C] asks AGC and then noise cancellation, while target [A,X] returns null.
    /// </summary>
    public virtual object GetLocalObject(CLocationID locationid)
	{
		object obj = null;
		CLocationID localids = LocationID;

			// Checking Count first ensures locationid has at least as many nodes as the loop below
			// reads.
			if (localids.Count <= locationid.Count)
			{
				bool getLocal = true;
				for (ushort i = 0; i < localids.Count; i++)
				{
					if (!localids.IDNode[i].Equals(locationid.IDNode[i]))
					{
						getLocal = false;
						break;
					}
				}

				if (getLocal)
				{
					// A strictly longer path names a descendant, so the search continues in the
					// children.
					if (locationid.Count > localids.Count)
					{
						{
							obj = GetLocalObjectFromChild(locationid);
						}
					}
					else
					{
						obj = this;
					}
				}
			}
            return obj;
	}
	/// <summary>
	/// Uses the same prefix match as GetLocalObject. An exact match copies obj's settings into this
	/// instance through SetValues, keeping this instance; an obj of another type returns false. A
	/// longer path is offered to the children.
	/// </summary>
	public virtual bool SetLocalObject(CLocationID locationid, object obj)
	{
		bool ret = false;
		CLocationID localids = LocationID;

			// The length check again keeps the node loop within locationid's nodes.
			if (localids.Count <= locationid.Count)
			{
				bool setChild = true;
				for (ushort i = 0; i < localids.Count; i++)
				{
					if (!localids.IDNode[i].Equals(locationid.IDNode[i]))
					{	
						setChild = false;
						break;
					}
				}

				if (setChild)
				{
					if (locationid.Count > localids.Count)
					{
						{
							ret = SetLocalObjectToChild(locationid, obj);
						}
					}
					else if (obj is CVoipReceive)
					{
						// SetValues also replaces this object's children with clones of obj's
						// children.
						SetValues((CVoipReceive)obj);
						ret = true;
					}
				}
			}
            return ret;
	}
	/// <summary>
	/// Reads a setting by the numeric property ID given in the *_PropertyID constants; an unknown
	/// ID or an unresolved path returns null. For an exact match GetLocalObject returns this
	/// instance, so the values come from this object's own properties, boxed as decimal, byte,
	/// uint, string or array.
	/// </summary>
	public virtual object GetValue(CLocationID locationid, uint propertyid)
	{
        object value = null;
        object obj = GetLocalObject(locationid);
        if(obj != null)
		{
			if (obj is CVoipReceive)
			{
			    switch (propertyid)
			    {
			        case 2: value = Gain; break;
			        case 20: value = AutoAnswerRings; break;
			        case 21: value = RingerSelection; break;
			        case 154: value = ID; break;
			        case 195: value = ChannelName; break;
			        case 196: value = ChannelSecondaryName; break;
			        case 197: value = Mute; break;
			        case 198: value = GainMin; break;
			        case 199: value = GainMax; break;
			        case 203: value = FutureData; break;
			        case 204: value = FutureDataLength; break;
			        case 65587: value = AudibleConnectEnable; break;
			        case 65588: value = AutoAnswerEnable; break;
			        case 65589: value = ClearEffectEnable; break;
			        case 65590: value = RingerEnable; break;
			        case 65591: value = AudibleConnectLevel; break;
			        case 65592: value = DialToneLevel; break;
			        case 65593: value = DTMFLevel; break;
			        case 65594: value = RingerLevel; break;
			        // Returns the live priority array, not a copy.
			        case 65595: value = PriorityNumbers; break;
			        case 65596: value = CallWaitingEnable; break;
			        case 65597: value = PriorityAnswerEnable; break;
			        case 66044: value = ModelID; break;
				}
			}
			// A child found on the path answers for itself, using the same path and property ID.
			if(obj is CAutomaticGainControl)
			{
			    value = ((CAutomaticGainControl)obj).GetValue(locationid, propertyid);
			}
			if(obj is CNoiseCancellation)
			{
			    value = ((CNoiseCancellation)obj).GetValue(locationid, propertyid);
			}
		}
        return value;
	}
	/// <summary>
	/// Writes a setting by property ID after converting value with Convert, which throws for values
	/// it cannot convert; the exception is not caught. For this object it returns true whenever the
	/// path resolves, even for an unknown property ID or a value the setter clamps or drops. When
	/// the path names a child, that child handles the call and its result is returned.
	/// </summary>
	public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
	{
		bool ret = false;
        object obj = GetLocalObject(locationid);
        if(obj != null)
		{
			if (obj is CVoipReceive)
			{
			    switch (propertyid)
			    {
			        case 2: Gain = Convert.ToDecimal(value); break;
			        case 20: AutoAnswerRings = Convert.ToByte(value); break;
			        case 21: RingerSelection = Convert.ToByte(value); break;
			        case 154: ID = Convert.ToUInt32(value); break;
			        case 195: ChannelName = Convert.ToString(value); break;
			        case 196: ChannelSecondaryName = Convert.ToString(value); break;
			        case 197: Mute = Convert.ToByte(value); break;
			        case 198: GainMin = Convert.ToDecimal(value); break;
			        case 199: GainMax = Convert.ToDecimal(value); break;
			        // The value is cast rather than converted, so anything other than a byte array
			        // throws InvalidCastException; the FutureDataLength ordering rule still
			        // applies.
			        case 203: FutureData = (byte[])value; break;
			        case 204: FutureDataLength = Convert.ToUInt32(value); break;
			        case 65587: AudibleConnectEnable = Convert.ToByte(value); break;
			        case 65588: AutoAnswerEnable = Convert.ToByte(value); break;
			        case 65589: ClearEffectEnable = Convert.ToByte(value); break;
			        case 65590: RingerEnable = Convert.ToByte(value); break;
			        case 65591: AudibleConnectLevel = Convert.ToDecimal(value); break;
			        case 65592: DialToneLevel = Convert.ToDecimal(value); break;
			        case 65593: DTMFLevel = Convert.ToDecimal(value); break;
			        case 65594: RingerLevel = Convert.ToDecimal(value); break;
			        // Goes through the PriorityNumbers setter, which throws
			        // ArgumentOutOfRangeException for an invalid entry.
			        case 65595: PriorityNumbers = (string[])value; break;
			        case 65596: CallWaitingEnable = Convert.ToByte(value); break;
			        case 65597: PriorityAnswerEnable = Convert.ToByte(value); break;
			        case 66044: ModelID = Convert.ToUInt32(value); break;
                }
                ret = true;
			}
			else
			{
			    if(obj is CAutomaticGainControl){ret = ((CAutomaticGainControl)obj).SetValue(locationid, propertyid, value);}
			    if(obj is CNoiseCancellation){ret = ((CNoiseCancellation)obj).SetValue(locationid, propertyid, value);}
			}
		}
        return ret;
	}
	#endregion
	#region Validation Functions
	/// <summary>
	/// Works in thousandths so the 0.5 grid can be tested with integer arithmetic: gain * 1000 is
	/// rounded to a long, must lie between -65000 and 20000, and must be a multiple of 500.
	/// Example: -64.5 gives -64500 and passes, while 0.3 gives 300 and fails. The top value 20.000
	/// is exempt from the step test. Convert.ToInt64 rounds, so 1.0002 counts as 1000 and passes.
	/// </summary>
	protected bool IsValidGain(decimal gain)
	{
		bool ret = true;

		if (((Convert.ToInt64(gain * 1000)) < (Convert.ToInt64((decimal)-65.000 * 1000)))
		 || ((Convert.ToInt64(gain * 1000)) > (Convert.ToInt64((decimal)20.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(gain * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (gain != 20.000m))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// With a step of 1 the remainder test never fails, so every byte from 2 to 4 is valid.
	/// </summary>
	protected bool IsValidAutoAnswerRings(byte autoanswerrings)
	{
		bool ret = true;

		if ((autoanswerrings < 2) || (autoanswerrings > 4))
		{
			ret = false;
		}
		else if (((autoanswerrings - 2) % 1 != 0) && (autoanswerrings != 4))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Any byte from 1 to 3 passes; the step test with 1 cannot reject one.
	/// </summary>
	protected bool IsValidRingerSelection(byte ringerselection)
	{
		bool ret = true;

		if ((ringerselection < 1) || (ringerselection > 3))
		{
			ret = false;
		}
		else if (((ringerselection - 1) % 1 != 0) && (ringerselection != 3))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Every uint lies within 0 to 4294967295 and every integer is divisible by 1, so this returns
	/// true for any ID.
	/// </summary>
	protected bool IsValidID(uint id)
	{
		bool ret = true;

		if ((id < 0) || (id > 4294967295))
		{
			ret = false;
		}
		else if ((id % 1 != 0) && (id != 4294967295))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Null fails. Otherwise only the length counts, so an empty name and any name of up to 64
	/// characters pass; the content is not checked.
	/// </summary>
	protected bool IsValidChannelName(string channelname)
	{
		bool ret = true;

		if((channelname == null) || (channelname.Length < 0) || (channelname.Length > 64))
		{
			ret = false;
		}

		return ret;
	}
	protected bool IsValidChannelSecondaryName(string channelsecondaryname)
	{
		bool ret = true;

		if((channelsecondaryname == null) || (channelsecondaryname.Length < 0) || (channelsecondaryname.Length > 64))
		{
			ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Only 0 and 1 are valid; the setter clamps larger bytes to 1 before this check.
	/// </summary>
	protected bool IsValidMute(byte mute)
	{
		bool ret = true;

		if ((mute < 0) || (mute > 1))
		{
			ret = false;
		}
		else if ((mute % 1 != 0) && (mute != 1))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Same thousandths test as IsValidGain over -65 to 20 with 0.5 steps; -64.7 gives -64700,
	/// which is not a multiple of 500, so it fails.
	/// </summary>
	protected bool IsValidGainMin(decimal gainmin)
	{
		bool ret = true;

		if (((Convert.ToInt64(gainmin * 1000)) < (Convert.ToInt64((decimal)-65.000 * 1000)))
		 || ((Convert.ToInt64(gainmin * 1000)) > (Convert.ToInt64((decimal)20.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(gainmin * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (gainmin != 20.000m))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Only the -65 to 20 range decides the result: the step test casts to int first, and any
	/// integer minus -65 is divisible by 1, so 3.25 passes.
	/// </summary>
	protected bool IsValidGainMax(decimal gainmax)
	{
		bool ret = true;

		if ((gainmax < -65) || (gainmax > 20.000m))
		{
			ret = false;
		}
		else if ((((int)gainmax - -65) % 1 != 0) && ((int)gainmax != 20.000m))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// The limit depends on state: an array is valid only if its length does not exceed the stored
	/// FutureDataLength or 20971520. A null argument throws NullReferenceException instead of
	/// returning false.
	/// </summary>
	protected bool IsValidFutureData(byte[] futuredata)
	{
		bool ret = true;

		if ((futuredata.Length) > _VoipReceive.FutureDataLength || (futuredata.Length) > 20971520)
		{
			ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Accepts any length from 0 to 20971520.
	/// </summary>
	protected bool IsValidFutureDataLength(uint futuredatalength)
	{
		bool ret = true;

		if ((futuredatalength < 0) || (futuredatalength > 20971520))
		{
			ret = false;
		}
		else if ((futuredatalength % 1 != 0) && (futuredatalength != 20971520))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// 0, 1 and the toggle command 2 are valid; bytes of 3 and above are not. The three validators
	/// that follow apply the same rule.
	/// </summary>
	protected bool IsValidAudibleConnectEnable(byte audibleconnectenable)
	{
		bool ret = true;

		if (audibleconnectenable < 0 || audibleconnectenable > 2)
		{
			ret = false;
		}
		else if ((audibleconnectenable % 1 != 0) && (audibleconnectenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidAutoAnswerEnable(byte autoanswerenable)
	{
		bool ret = true;

		if (autoanswerenable < 0 || autoanswerenable > 2)
		{
			ret = false;
		}
		else if ((autoanswerenable % 1 != 0) && (autoanswerenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidClearEffectEnable(byte cleareffectenable)
	{
		bool ret = true;

		if (cleareffectenable < 0 || cleareffectenable > 2)
		{
			ret = false;
		}
		else if ((cleareffectenable % 1 != 0) && (cleareffectenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidRingerEnable(byte ringerenable)
	{
		bool ret = true;

		if (ringerenable < 0 || ringerenable > 2)
		{
			ret = false;
		}
		else if ((ringerenable % 1 != 0) && (ringerenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Uses the same thousandths technique as IsValidGain over -12000 to 12000 with steps of 500,
	/// and 12.000 is exempt from the step test. Example: -11.5 gives -11500 and passes; 0.25 gives
	/// 250 and fails.
	/// </summary>
	protected bool IsValidAudibleConnectLevel(decimal audibleconnectlevel)
	{
		bool ret = true;

		if (((Convert.ToInt64(audibleconnectlevel * 1000)) < (Convert.ToInt64((decimal)-12.000 * 1000)))
		 || ((Convert.ToInt64(audibleconnectlevel * 1000)) > (Convert.ToInt64((decimal)12.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(audibleconnectlevel * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (audibleconnectlevel != 12.000m))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidDialToneLevel(decimal dialtonelevel)
	{
		bool ret = true;

		if (((Convert.ToInt64(dialtonelevel * 1000)) < (Convert.ToInt64((decimal)-12.000 * 1000)))
		 || ((Convert.ToInt64(dialtonelevel * 1000)) > (Convert.ToInt64((decimal)12.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(dialtonelevel * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (dialtonelevel != 12.000m))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidDTMFLevel(decimal dtmflevel)
	{
		bool ret = true;

		if (((Convert.ToInt64(dtmflevel * 1000)) < (Convert.ToInt64((decimal)-12.000 * 1000)))
		 || ((Convert.ToInt64(dtmflevel * 1000)) > (Convert.ToInt64((decimal)12.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(dtmflevel * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (dtmflevel != 12.000m))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidRingerLevel(decimal ringerlevel)
	{
		bool ret = true;

		if (((Convert.ToInt64(ringerlevel * 1000)) < (Convert.ToInt64((decimal)-12.000 * 1000)))
		 || ((Convert.ToInt64(ringerlevel * 1000)) > (Convert.ToInt64((decimal)12.000 * 1000))))
		{
			ret = false;
		}
		else if ((((Convert.ToInt64(ringerlevel * 1000)) % (Convert.ToInt64((decimal)0.500 * 1000))) != 0) && (ringerlevel != 12.000m))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Each priority entry may be empty but not null, and may have at most 45 characters; digits
	/// and format are not checked.
	/// </summary>
	protected bool IsValidPriorityNumbers(string prioritynumbers)
	{
		bool ret = true;

		if((prioritynumbers == null) || (prioritynumbers.Length < 0) || (prioritynumbers.Length > 45))
		{
			ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Allows 0, 1 and the toggle value 2 for call waiting, as with the other enable flags.
	/// </summary>
	protected bool IsValidCallWaitingEnable(byte callwaitingenable)
	{
		bool ret = true;

		if (callwaitingenable < 0 || callwaitingenable > 2)
		{
			ret = false;
		}
		else if ((callwaitingenable % 1 != 0) && (callwaitingenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	protected bool IsValidPriorityAnswerEnable(byte priorityanswerenable)
	{
		bool ret = true;

		if (priorityanswerenable < 0 || priorityanswerenable > 2)
		{
			ret = false;
		}
		else if ((priorityanswerenable % 1 != 0) && (priorityanswerenable != 2))
		{
            ret = false;
		}

		return ret;
	}
	/// <summary>
	/// Accepts 0 through 4000000000. The ModelID setter clamps first, so values above the ceiling
	/// reach this check only from other callers.
	/// </summary>
	protected bool IsValidModelID(uint modelid)
	{
		bool ret = true;

		if ((modelid < 0) || (modelid > 4000000000))
		{
			ret = false;
		}
		else if ((modelid % 1 != 0) && (modelid != 4000000000))
		{
            ret = false;
		}

		return ret;
	}
        /// <summary>
        /// Delegates to the child's Equals, so one child can be compared without comparing the rest
        /// of the object.
        /// </summary>
        public bool AGCEquals(CAutomaticGainControl other)
	{
		return _AGC.Equals(other);
	}
	public bool NoiseCancellationEquals(CNoiseCancellation other)
	{
		return _NoiseCancellation.Equals(other);
	}
	public bool LocationIDEquals(CLocationID other)
	{
		return _LocationID.Equals(other);
	}

	/// <summary>
	/// Tries AGC first and falls back to noise cancellation only when AGC returns null, so if both
	/// matched a path the AGC result would win. The location object is not searched.
	/// </summary>
	protected virtual object GetLocalObjectFromChild(CLocationID locationid)
	{
		object ret = null;
            	
		if(ret == null)
		{
			ret = _AGC.GetLocalObject(locationid);
		}
		if(ret == null)
		{
			ret = _NoiseCancellation.GetLocalObject(locationid);
		}

		return ret;
	}
	/// <summary>
	/// Uses the same order: noise cancellation is offered the object only if AGC did not accept it,
	/// and the result is false when neither does.
	/// </summary>
	protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
	{
		bool ret = false;
		if (!ret)
		{
			ret = _AGC.SetLocalObject(locationid, obj);
		}
		if (!ret)
		{
			ret = _NoiseCancellation.SetLocalObject(locationid, obj);
		}
		return ret;
	}
	#endregion


    #region INotifyPropertyChanged
    /// <summary>
    /// Raised by the property setters with the property name, and by SetPayloadData with
    /// "VoipReceive" after a load with notifications off.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event only when a handler is attached and _SendNotification is true; while
    /// SetPayloadData suspends notifications, the setter calls pass through here without effect.
    /// </summary>
    protected virtual void OnPropertyChanged(string name)
    {
        if (PropertyChanged != null && _SendNotification) { PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }
    #endregion
    }
}
