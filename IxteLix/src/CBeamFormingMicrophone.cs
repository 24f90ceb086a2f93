/*
 * Holds the settings of a beam-forming microphone channel in one private struct and exposes each
 * value through a property. Each setter clamps the value to a static minimum and maximum, checks
 * it with a matching IsValid method, stores it and raises PropertyChanged. Static members give
 * each value's range, default, step, description and numeric property ID. GetPayloadData and
 * SetPayloadData turn the object into a type-39 byte payload and back, in one fixed field order.
 * That payload includes the base channel data and the Gate and NoiseCancellation children.
 * Location IDs built by SetLocationNodes let GetValue and SetValue route a property ID to this
 * object or to a child.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
	#region CBeamFormingMicrophone

	/// <summary>
	/// Adds beam-forming fields and two owned child objects to CChannel. Copying, equality,
	/// validation, defaults and the payload methods all hand base-class data to the base before
	/// touching the fields declared here.
	/// </summary>
	public class CBeamFormingMicrophone : CChannel, IBeamFormingMicrophone, IChannel, INotifyPropertyChanged
	{
		#region Variable Declaration(s)

		/// <summary>
		/// Backing store for every per-instance value except the two children. The payload methods
		/// write these fields one by one rather than marshalling the struct, so the declared layout
		/// does not set the byte order on the wire; GetPayloadData follows the field order shown
		/// here.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SBeamFormingMicrophone
		{
			/// <summary>
			/// Kept as decimal in memory but sent in the payload as a 4-byte float followed by 12
			/// zero bytes.
			/// </summary>
			public decimal OffAttenuation;                              //  Value of Off Attenuation
			public byte DecayRate;                                      //  Value of Decay Rate
			public byte MixerSelection;                                 //  Value of Mixer Selection
			public decimal AmbientLevel;                                //  Value of Ambient Level
			public byte NonLinearProcessing;                            //  Value of Non Linear Processing
			public byte HDEchoCancelMode;                               //  Value of HD Echo Cancel Mode
			public byte BFMode;                                         //  Value of Mode
			/// <summary>
			/// Holds exactly 8 zone bytes: the constructor, SetDefaultValues and the array setter
			/// all allocate length 8, and the index methods accept only 0 to 7.
			/// </summary>
			public byte[] BFZoneEnabled;                                //  Value of Zone Enabled
			public byte NotchSuccess;                                   //  Value of Notch Success
			public byte NotchUse;                                       //  Value of Notch Use
			/// <summary>
			/// Length-checked by its setter (at most 20 characters) and carried in the payload as a
			/// nested string payload rather than inline bytes.
			/// </summary>
			public String SerialNumber;                                 //  Value of Serial Number
			public byte AdaptiveAmbientEnable;                          //  Value of Adaptive Ambient Enable
			public byte ChairmanOverrideEnable;                         //  Value of Chairman Override Enable
			public byte SpeechLevelEnable;                              //  Value of Speech Level Enable
			public byte HDEchoCancelEnable;                             //  Value of HD Echo Cancel Enable
			public byte HDReferenceSelectionChannel_3;                  //  Value of HD Reference Selection Channel
			public byte HDReferenceSelectionChannel_1;                  //  Value of HD Reference Selection Channel
			public byte HDReferenceSelectionChannel_2;                  //  Value of HD Reference Selection Channel
			public byte HDReferenceSelectionObject_3;                   //  Value of HD Reference Selection Object
			public byte HDReferenceSelectionObject_1;                   //  Value of HD Reference Selection Object
			public byte HDReferenceSelectionObject_2;                   //  Value of HD Reference Selection Object
			public byte MuteCommandDeviceID;                            //  Value of Mute Command Device ID
			/// <summary>
			/// The only 4-byte integer field; written and read with BitConverter in the machine's
			/// byte order.
			/// </summary>
			public uint DeviceID;                                       //  Value of ID
			public byte MuteCommandDeviceTypeID;                        //  Value of Mute Command Device Type ID
			/// <summary>
			/// Mute command strings allow up to 5000 characters each, far more than the 20 allowed
			/// for the serial and version strings.
			/// </summary>
			public String MuteOffCommand;                               //  Value of Mute Off Command
			public String MuteOnCommand;                                //  Value of Mute On Command
			public String DeviceVersion;                                //  Value of Device Version
			public String SatDSPVersion;                                //  Value of Sat DSP Version
			public String FpgaVersion;                                  //  Value of Fpga Version
			public String BlackfinVersion;                              //  Value of Blackfin Version
			public String HostDSPVersion;                               //  Value of Host DSP Version
		}
		/// <summary>
		/// A struct held by value in this field, so properties change it in place here; a local
		/// copy of the struct would share only the zone array, since that is a reference.
		/// </summary>
		private SBeamFormingMicrophone _BeamFormingMicrophone;        //  Actual storage of the members of this class.

		/// <summary>
		/// Owned child, reset in SetDefaultValues, replaced by a copy in SetValues, and serialized
		/// after all of this object's own fields.
		/// </summary>
		private CGate _Gate = new CGate();
		/// <summary>
		/// Second owned child; it is handled right after the gate in every method that visits both.
		/// </summary>
		private CNoiseCancellation _NoiseCancellation = new CNoiseCancellation();
		/// <summary>
		/// When false, OnPropertyChanged raises nothing. SetPayloadData clears it for a quiet bulk
		/// load and sets it back afterwards, including when the load throws.
		/// </summary>
		private bool _SendNotification = true;

		#endregion Variable Declaration(s)

		#region Constructor(s)/Destructor(s)

		/// <summary>
		/// Gives the struct's array and string fields non-null values before SetDefaultValues runs,
		/// so the zone array can be indexed and the strings compared from the start.
		/// </summary>
		public CBeamFormingMicrophone()
		{
			// Length 8 matches BFZoneEnabled_ArrayCount and the zone index limits.
			_BeamFormingMicrophone.BFZoneEnabled = new byte[8];
			_BeamFormingMicrophone.SerialNumber = String.Empty;
			_BeamFormingMicrophone.MuteOffCommand = String.Empty;
			_BeamFormingMicrophone.MuteOnCommand = String.Empty;
			_BeamFormingMicrophone.DeviceVersion = String.Empty;
			_BeamFormingMicrophone.SatDSPVersion = String.Empty;
			_BeamFormingMicrophone.FpgaVersion = String.Empty;
			_BeamFormingMicrophone.BlackfinVersion = String.Empty;
			_BeamFormingMicrophone.HostDSPVersion = String.Empty;
			// Resets base and own fields and both children through the same path used after
			// construction elsewhere.
			SetDefaultValues();
		}
		/// <summary>
		/// Chains to the default constructor first, so SetValues overwrites a fully initialised
		/// object; the children become copies of the source's children, not shared references.
		/// </summary>
		public CBeamFormingMicrophone(CBeamFormingMicrophone beamformingmicrophone) : this()
		{
			SetValues(beamformingmicrophone);
		}

		~CBeamFormingMicrophone()
		{
		}

		#endregion Constructor(s)/Destructor(s)

		#region Public Properties

		/// <summary>
		/// Setter clamps to 0..60 and then requires a multiple of 0.5. For example, 70 becomes 60
		/// and is stored. 10.3 passes the clamp but fails IsValidOffAttenuation, so it is dropped
		/// with no change and no notification.
		/// </summary>
		public decimal OffAttenuation
		{
			get
			{
				return _BeamFormingMicrophone.OffAttenuation;
			}
			set
			{
				decimal offattenuation = value;

				if (offattenuation > OffAttenuation_Max)
				{
					offattenuation = OffAttenuation_Max;
				}
				if (offattenuation < OffAttenuation_Min)
				{
					offattenuation = OffAttenuation_Min;
				}
				// Rejection is silent here: SetValue, SetPayloadData and SetValues get no signal
				// that the value was not applied.
				if (IsValidOffAttenuation(offattenuation))
				{
					_BeamFormingMicrophone.OffAttenuation = offattenuation;

					// Raised after storing, even when the new value equals the old one.
					OnPropertyChanged("OffAttenuation");
				}
			}
		}

		/// <summary>
		/// Range 1..3 with step 1, so the clamped value is always valid: 0 is stored as 1 and 9 as
		/// 3.
		/// </summary>
		public byte DecayRate
		{
			get
			{
				return _BeamFormingMicrophone.DecayRate;
			}
			set
			{
				byte decayrate = value;

				if (decayrate > DecayRate_Max)
				{
					decayrate = DecayRate_Max;
				}
				if (decayrate < DecayRate_Min)
				{
					decayrate = DecayRate_Min;
				}
				if (IsValidDecayRate(decayrate))
				{
					_BeamFormingMicrophone.DecayRate = decayrate;

					OnPropertyChanged("DecayRate");
				}
			}
		}

		/// <summary>
		/// Clamped to 1..10: 0 becomes 1 and 200 becomes 10, and every clamped byte then passes the
		/// step check.
		/// </summary>
		public byte MixerSelection
		{
			get
			{
				return _BeamFormingMicrophone.MixerSelection;
			}
			set
			{
				byte mixerselection = value;

				if (mixerselection > MixerSelection_Max)
				{
					mixerselection = MixerSelection_Max;
				}
				if (mixerselection < MixerSelection_Min)
				{
					mixerselection = MixerSelection_Min;
				}
				if (IsValidMixerSelection(mixerselection))
				{
					_BeamFormingMicrophone.MixerSelection = mixerselection;

					OnPropertyChanged("MixerSelection");
				}
			}
		}

		/// <summary>
		/// Range -80..0 in 0.5 steps. 5 is stored as 0 and -100 as -80. -12.5 is stored, while
		/// -12.3 is rejected because -12300 % 500 is -300.
		/// </summary>
		public decimal AmbientLevel
		{
			get
			{
				return _BeamFormingMicrophone.AmbientLevel;
			}
			set
			{
				decimal ambientlevel = value;

				if (ambientlevel > AmbientLevel_Max)
				{
					ambientlevel = AmbientLevel_Max;
				}
				if (ambientlevel < AmbientLevel_Min)
				{
					ambientlevel = AmbientLevel_Min;
				}
				if (IsValidAmbientLevel(ambientlevel))
				{
					_BeamFormingMicrophone.AmbientLevel = ambientlevel;

					OnPropertyChanged("AmbientLevel");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..3; with a minimum of 0 the lower clamp can never change a byte, so only
		/// values above 3 are pulled down.
		/// </summary>
		public byte NonLinearProcessing
		{
			get
			{
				return _BeamFormingMicrophone.NonLinearProcessing;
			}
			set
			{
				byte nonlinearprocessing = value;

				if (nonlinearprocessing > NonLinearProcessing_Max)
				{
					nonlinearprocessing = NonLinearProcessing_Max;
				}
				if (nonlinearprocessing < NonLinearProcessing_Min)
				{
					nonlinearprocessing = NonLinearProcessing_Min;
				}
				if (IsValidNonLinearProcessing(nonlinearprocessing))
				{
					_BeamFormingMicrophone.NonLinearProcessing = nonlinearprocessing;

					OnPropertyChanged("NonLinearProcessing");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..3, so any byte of 4 or more is stored as 3.
		/// </summary>
		public byte HDEchoCancelMode
		{
			get
			{
				return _BeamFormingMicrophone.HDEchoCancelMode;
			}
			set
			{
				byte hdechocancelmode = value;

				if (hdechocancelmode > HDEchoCancelMode_Max)
				{
					hdechocancelmode = HDEchoCancelMode_Max;
				}
				if (hdechocancelmode < HDEchoCancelMode_Min)
				{
					hdechocancelmode = HDEchoCancelMode_Min;
				}
				if (IsValidHDEchoCancelMode(hdechocancelmode))
				{
					_BeamFormingMicrophone.HDEchoCancelMode = hdechocancelmode;

					OnPropertyChanged("HDEchoCancelMode");
				}
			}
		}

		/// <summary>
		/// Clamped to 1..4: 0 becomes 1 and 7 becomes 4.
		/// </summary>
		public byte BFMode
		{
			get
			{
				return _BeamFormingMicrophone.BFMode;
			}
			set
			{
				byte bfmode = value;

				if (bfmode > BFMode_Max)
				{
					bfmode = BFMode_Max;
				}
				if (bfmode < BFMode_Min)
				{
					bfmode = BFMode_Min;
				}
				if (IsValidBFMode(bfmode))
				{
					_BeamFormingMicrophone.BFMode = bfmode;

					OnPropertyChanged("BFMode");
				}
			}
		}

		/// <summary>
		/// The getter hands out the stored array itself, not a copy. Writing an element through it
		/// skips validation and PropertyChanged, and SetDefaultValues, SetValues and SetPayloadData
		/// assign zones that way.
		/// </summary>
		public byte[] BFZoneEnabled
		{
			get
			{
				return _BeamFormingMicrophone.BFZoneEnabled;
			}
			// Unlike the scalar setters, this one throws on an invalid element instead of
			// clamping, and it raises no PropertyChanged.
			set
			{
				byte[] bfzoneenabled = value;

				// All elements are checked before anything is replaced, so a bad element leaves
				// the stored zones unchanged; a null value throws when Length is read.
				for (int i = 0; i < value.Length; i++)
				{
					if (!IsValidBFZoneEnabled(bfzoneenabled[i]))
					{
						throw new ArgumentOutOfRangeException(String.Format("value[{0}]", i), "value is out of range");
					}
				}
				// Allocating a fresh array means the caller's array is copied rather than kept; an
				// input shorter than 8 leaves the remaining zones at 0.
				_BeamFormingMicrophone.BFZoneEnabled = new byte[8];	//	Destroy old array and create new array
				bfzoneenabled.CopyTo(_BeamFormingMicrophone.BFZoneEnabled, 0);
			}
		}
		/// <summary>
		/// Indexes outside 0 to 7 throw rather than returning a default value.
		/// </summary>
		public byte GetBFZoneEnabled(int index)
		{
			if (index < 0 || index >= 8)
			{
				throw new ArgumentOutOfRangeException("index", "index is out of range");
			}
			return _BeamFormingMicrophone.BFZoneEnabled[index];
		}
		/// <summary>
		/// Reports a bad index or value by returning false instead of throwing. A successful write
		/// raises no PropertyChanged, and a value of 2 is stored as is, with no toggling.
		/// </summary>
		public bool SetBFZoneEnabled(int index, byte bfzoneenabled)
		{
			bool bSet = false;

			if (index >= 0 && index < 8)
			{
				if (IsValidBFZoneEnabled(bfzoneenabled))
				{
					_BeamFormingMicrophone.BFZoneEnabled[index] = bfzoneenabled;

					bSet = true;
				}
			}

			return bSet;
		}

		/// <summary>
		/// Clamped to 0..2. The setter does not consult NotchSuccess_ReadOnly, so SetValue,
		/// SetValues and SetPayloadData can still change it.
		/// </summary>
		public byte NotchSuccess
		{
			get
			{
				return _BeamFormingMicrophone.NotchSuccess;
			}
			set
			{
				byte notchsuccess = value;

				if (notchsuccess > NotchSuccess_Max)
				{
					notchsuccess = NotchSuccess_Max;
				}
				if (notchsuccess < NotchSuccess_Min)
				{
					notchsuccess = NotchSuccess_Min;
				}
				if (IsValidNotchSuccess(notchsuccess))
				{
					_BeamFormingMicrophone.NotchSuccess = notchsuccess;

					OnPropertyChanged("NotchSuccess");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..2, so a value of 5 is stored as 2.
		/// </summary>
		public byte NotchUse
		{
			get
			{
				return _BeamFormingMicrophone.NotchUse;
			}
			set
			{
				byte notchuse = value;

				if (notchuse > NotchUse_Max)
				{
					notchuse = NotchUse_Max;
				}
				if (notchuse < NotchUse_Min)
				{
					notchuse = NotchUse_Min;
				}
				if (IsValidNotchUse(notchuse))
				{
					_BeamFormingMicrophone.NotchUse = notchuse;

					OnPropertyChanged("NotchUse");
				}
			}
		}

		/// <summary>
		/// Not clamped: a null string or one longer than 20 characters is dropped whole, never
		/// truncated, while an empty string is accepted.
		/// </summary>
		public String SerialNumber
		{
			get
			{
				return _BeamFormingMicrophone.SerialNumber;
			}
			set
			{
				String serialnumber = value;

				if (IsValidSerialNumber(serialnumber))
				{
					_BeamFormingMicrophone.SerialNumber = serialnumber;

					OnPropertyChanged("SerialNumber");
				}
			}
		}

		/// <summary>
		/// Stores 0 or 1 as given. A value of 2 flips the stored flag instead of being stored: 0
		/// becomes 1 and 1 becomes 0. Values above 2 fail validation and are ignored, not clamped.
		/// </summary>
		public byte AdaptiveAmbientEnable
		{
			get
			{
				return _BeamFormingMicrophone.AdaptiveAmbientEnable;
			}
			set
			{
				if (IsValidAdaptiveAmbientEnable(value))
				{
					// Because 2 means toggle, sending 2 twice returns the flag to where it
					// started.
					if (value == 2)	// toggle
					{
						// The stored flag can only be 0 or 1, since only those are ever stored, so
						// the increment and decrement stay in that range.
						if (_BeamFormingMicrophone.AdaptiveAmbientEnable == 0)
						{
							++_BeamFormingMicrophone.AdaptiveAmbientEnable;
						}
						else
						{
							--_BeamFormingMicrophone.AdaptiveAmbientEnable;
						}
					}
					else
					{
						_BeamFormingMicrophone.AdaptiveAmbientEnable = value;
					}

					// Raised for toggles as well as for plain sets.
					OnPropertyChanged("AdaptiveAmbientEnable");
				}
			}
		}

		/// <summary>
		/// Same rule as AdaptiveAmbientEnable: 0 or 1 is stored, 2 flips the flag, and 3 or more is
		/// ignored.
		/// </summary>
		public byte ChairmanOverrideEnable
		{
			get
			{
				return _BeamFormingMicrophone.ChairmanOverrideEnable;
			}
			set
			{
				if (IsValidChairmanOverrideEnable(value))
				{
					// A source value of 2 can never come from another object's stored flag, so
					// copies made through SetValues set rather than toggle.
					if (value == 2)	// toggle
					{
						if (_BeamFormingMicrophone.ChairmanOverrideEnable == 0)
						{
							++_BeamFormingMicrophone.ChairmanOverrideEnable;
						}
						else
						{
							--_BeamFormingMicrophone.ChairmanOverrideEnable;
						}
					}
					else
					{
						_BeamFormingMicrophone.ChairmanOverrideEnable = value;
					}

					OnPropertyChanged("ChairmanOverrideEnable");
				}
			}
		}

		/// <summary>
		/// Out-of-range bytes such as 3 are ignored here. Clamping them to 2 would turn them into a
		/// toggle.
		/// </summary>
		public byte SpeechLevelEnable
		{
			get
			{
				return _BeamFormingMicrophone.SpeechLevelEnable;
			}
			set
			{
				if (IsValidSpeechLevelEnable(value))
				{
					// Toggle arrives through SetValue or a payload byte of 2, as well as through
					// direct assignment.
					if (value == 2)	// toggle
					{
						if (_BeamFormingMicrophone.SpeechLevelEnable == 0)
						{
							++_BeamFormingMicrophone.SpeechLevelEnable;
						}
						else
						{
							--_BeamFormingMicrophone.SpeechLevelEnable;
						}
					}
					else
					{
						_BeamFormingMicrophone.SpeechLevelEnable = value;
					}

					OnPropertyChanged("SpeechLevelEnable");
				}
			}
		}

		/// <summary>
		/// The description names 2 as toggle for commands; through this setter, 2 flips 0 to 1 or 1
		/// to 0.
		/// </summary>
		public byte HDEchoCancelEnable
		{
			get
			{
				return _BeamFormingMicrophone.HDEchoCancelEnable;
			}
			set
			{
				if (IsValidHDEchoCancelEnable(value))
				{
					if (value == 2)	// toggle
					{
						if (_BeamFormingMicrophone.HDEchoCancelEnable == 0)
						{
							++_BeamFormingMicrophone.HDEchoCancelEnable;
						}
						else
						{
							--_BeamFormingMicrophone.HDEchoCancelEnable;
						}
					}
					else
					{
						_BeamFormingMicrophone.HDEchoCancelEnable = value;
					}

					OnPropertyChanged("HDEchoCancelEnable");
				}
			}
		}

		/// <summary>
		/// Clamped to 1..20: 0 becomes 1 and 25 becomes 20.
		/// </summary>
		public byte HDReferenceSelectionChannel_3
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionChannel_3;
			}
			set
			{
				byte hdreferenceselectionchannel_3 = value;

				if (hdreferenceselectionchannel_3 > HDReferenceSelectionChannel_3_Max)
				{
					hdreferenceselectionchannel_3 = HDReferenceSelectionChannel_3_Max;
				}
				if (hdreferenceselectionchannel_3 < HDReferenceSelectionChannel_3_Min)
				{
					hdreferenceselectionchannel_3 = HDReferenceSelectionChannel_3_Min;
				}
				if (IsValidHDReferenceSelectionChannel_3(hdreferenceselectionchannel_3))
				{
					_BeamFormingMicrophone.HDReferenceSelectionChannel_3 = hdreferenceselectionchannel_3;

					OnPropertyChanged("HDReferenceSelectionChannel_3");
				}
			}
		}

		/// <summary>
		/// Same 1..20 clamp as the _3 field; the three channel values are independent and none is
		/// checked against the others.
		/// </summary>
		public byte HDReferenceSelectionChannel_1
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionChannel_1;
			}
			set
			{
				byte hdreferenceselectionchannel_1 = value;

				if (hdreferenceselectionchannel_1 > HDReferenceSelectionChannel_1_Max)
				{
					hdreferenceselectionchannel_1 = HDReferenceSelectionChannel_1_Max;
				}
				if (hdreferenceselectionchannel_1 < HDReferenceSelectionChannel_1_Min)
				{
					hdreferenceselectionchannel_1 = HDReferenceSelectionChannel_1_Min;
				}
				if (IsValidHDReferenceSelectionChannel_1(hdreferenceselectionchannel_1))
				{
					_BeamFormingMicrophone.HDReferenceSelectionChannel_1 = hdreferenceselectionchannel_1;

					OnPropertyChanged("HDReferenceSelectionChannel_1");
				}
			}
		}

		/// <summary>
		/// Clamped to 1..20; in the payload it is written right after the _1 channel.
		/// </summary>
		public byte HDReferenceSelectionChannel_2
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionChannel_2;
			}
			set
			{
				byte hdreferenceselectionchannel_2 = value;

				if (hdreferenceselectionchannel_2 > HDReferenceSelectionChannel_2_Max)
				{
					hdreferenceselectionchannel_2 = HDReferenceSelectionChannel_2_Max;
				}
				if (hdreferenceselectionchannel_2 < HDReferenceSelectionChannel_2_Min)
				{
					hdreferenceselectionchannel_2 = HDReferenceSelectionChannel_2_Min;
				}
				if (IsValidHDReferenceSelectionChannel_2(hdreferenceselectionchannel_2))
				{
					_BeamFormingMicrophone.HDReferenceSelectionChannel_2 = hdreferenceselectionchannel_2;

					OnPropertyChanged("HDReferenceSelectionChannel_2");
				}
			}
		}

		/// <summary>
		/// Range is the full byte range 0..255, so clamping and validation never change or reject a
		/// value here.
		/// </summary>
		public byte HDReferenceSelectionObject_3
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionObject_3;
			}
			set
			{
				byte hdreferenceselectionobject_3 = value;

				if (hdreferenceselectionobject_3 > HDReferenceSelectionObject_3_Max)
				{
					hdreferenceselectionobject_3 = HDReferenceSelectionObject_3_Max;
				}
				if (hdreferenceselectionobject_3 < HDReferenceSelectionObject_3_Min)
				{
					hdreferenceselectionobject_3 = HDReferenceSelectionObject_3_Min;
				}
				if (IsValidHDReferenceSelectionObject_3(hdreferenceselectionobject_3))
				{
					_BeamFormingMicrophone.HDReferenceSelectionObject_3 = hdreferenceselectionobject_3;

					OnPropertyChanged("HDReferenceSelectionObject_3");
				}
			}
		}

		/// <summary>
		/// Any byte is accepted; the clamp and validity checks cannot fail for this field.
		/// </summary>
		public byte HDReferenceSelectionObject_1
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionObject_1;
			}
			set
			{
				byte hdreferenceselectionobject_1 = value;

				if (hdreferenceselectionobject_1 > HDReferenceSelectionObject_1_Max)
				{
					hdreferenceselectionobject_1 = HDReferenceSelectionObject_1_Max;
				}
				if (hdreferenceselectionobject_1 < HDReferenceSelectionObject_1_Min)
				{
					hdreferenceselectionobject_1 = HDReferenceSelectionObject_1_Min;
				}
				if (IsValidHDReferenceSelectionObject_1(hdreferenceselectionobject_1))
				{
					_BeamFormingMicrophone.HDReferenceSelectionObject_1 = hdreferenceselectionobject_1;

					OnPropertyChanged("HDReferenceSelectionObject_1");
				}
			}
		}

		/// <summary>
		/// Accepts any byte, like the other two object selections.
		/// </summary>
		public byte HDReferenceSelectionObject_2
		{
			get
			{
				return _BeamFormingMicrophone.HDReferenceSelectionObject_2;
			}
			set
			{
				byte hdreferenceselectionobject_2 = value;

				if (hdreferenceselectionobject_2 > HDReferenceSelectionObject_2_Max)
				{
					hdreferenceselectionobject_2 = HDReferenceSelectionObject_2_Max;
				}
				if (hdreferenceselectionobject_2 < HDReferenceSelectionObject_2_Min)
				{
					hdreferenceselectionobject_2 = HDReferenceSelectionObject_2_Min;
				}
				if (IsValidHDReferenceSelectionObject_2(hdreferenceselectionobject_2))
				{
					_BeamFormingMicrophone.HDReferenceSelectionObject_2 = hdreferenceselectionobject_2;

					OnPropertyChanged("HDReferenceSelectionObject_2");
				}
			}
		}

		/// <summary>
		/// Clamped to 0..16, so 40 is stored as 16.
		/// </summary>
		public byte MuteCommandDeviceID
		{
			get
			{
				return _BeamFormingMicrophone.MuteCommandDeviceID;
			}
			set
			{
				byte mutecommanddeviceid = value;

				if (mutecommanddeviceid > MuteCommandDeviceID_Max)
				{
					mutecommanddeviceid = MuteCommandDeviceID_Max;
				}
				if (mutecommanddeviceid < MuteCommandDeviceID_Min)
				{
					mutecommanddeviceid = MuteCommandDeviceID_Min;
				}
				if (IsValidMuteCommandDeviceID(mutecommanddeviceid))
				{
					_BeamFormingMicrophone.MuteCommandDeviceID = mutecommanddeviceid;

					OnPropertyChanged("MuteCommandDeviceID");
				}
			}
		}

		/// <summary>
		/// Values above DeviceID_Max are pulled down to it. Any uint at or below it passes
		/// validation, since the minimum is 0 and the step is 1.
		/// </summary>
		public uint DeviceID
		{
			get
			{
				return _BeamFormingMicrophone.DeviceID;
			}
			set
			{
				uint deviceid = value;

				if (deviceid > DeviceID_Max)
				{
					deviceid = DeviceID_Max;
				}
				if (deviceid < DeviceID_Min)
				{
					deviceid = DeviceID_Min;
				}
				if (IsValidDeviceID(deviceid))
				{
					_BeamFormingMicrophone.DeviceID = deviceid;

					OnPropertyChanged("DeviceID");
				}
			}
		}

		/// <summary>
		/// Any byte 0..255 is accepted unchanged.
		/// </summary>
		public byte MuteCommandDeviceTypeID
		{
			get
			{
				return _BeamFormingMicrophone.MuteCommandDeviceTypeID;
			}
			set
			{
				byte mutecommanddevicetypeid = value;

				if (mutecommanddevicetypeid > MuteCommandDeviceTypeID_Max)
				{
					mutecommanddevicetypeid = MuteCommandDeviceTypeID_Max;
				}
				if (mutecommanddevicetypeid < MuteCommandDeviceTypeID_Min)
				{
					mutecommanddevicetypeid = MuteCommandDeviceTypeID_Min;
				}
				if (IsValidMuteCommandDeviceTypeID(mutecommanddevicetypeid))
				{
					_BeamFormingMicrophone.MuteCommandDeviceTypeID = mutecommanddevicetypeid;

					OnPropertyChanged("MuteCommandDeviceTypeID");
				}
			}
		}

		/// <summary>
		/// Up to 5000 characters. A longer or null string leaves the old command unchanged rather
		/// than being shortened.
		/// </summary>
		public String MuteOffCommand
		{
			get
			{
				return _BeamFormingMicrophone.MuteOffCommand;
			}
			set
			{
				String muteoffcommand = value;

				if (IsValidMuteOffCommand(muteoffcommand))
				{
					_BeamFormingMicrophone.MuteOffCommand = muteoffcommand;

					OnPropertyChanged("MuteOffCommand");
				}
			}
		}

		/// <summary>
		/// Same 5000-character limit as MuteOffCommand; an empty string is accepted.
		/// </summary>
		public String MuteOnCommand
		{
			get
			{
				return _BeamFormingMicrophone.MuteOnCommand;
			}
			set
			{
				String muteoncommand = value;

				if (IsValidMuteOnCommand(muteoncommand))
				{
					_BeamFormingMicrophone.MuteOnCommand = muteoncommand;

					OnPropertyChanged("MuteOnCommand");
				}
			}
		}

		/// <summary>
		/// Limited to 20 characters. A longer string is ignored, not cut, and the previous version
		/// text stays.
		/// </summary>
		public String DeviceVersion
		{
			get
			{
				return _BeamFormingMicrophone.DeviceVersion;
			}
			set
			{
				String deviceversion = value;

				if (IsValidDeviceVersion(deviceversion))
				{
					_BeamFormingMicrophone.DeviceVersion = deviceversion;

					OnPropertyChanged("DeviceVersion");
				}
			}
		}

		/// <summary>
		/// Same 20-character limit as DeviceVersion.
		/// </summary>
		public String SatDSPVersion
		{
			get
			{
				return _BeamFormingMicrophone.SatDSPVersion;
			}
			set
			{
				String satdspversion = value;

				if (IsValidSatDSPVersion(satdspversion))
				{
					_BeamFormingMicrophone.SatDSPVersion = satdspversion;

					OnPropertyChanged("SatDSPVersion");
				}
			}
		}

		/// <summary>
		/// Same 20-character rule; null is rejected like the other strings.
		/// </summary>
		public String FpgaVersion
		{
			get
			{
				return _BeamFormingMicrophone.FpgaVersion;
			}
			set
			{
				String fpgaversion = value;

				if (IsValidFpgaVersion(fpgaversion))
				{
					_BeamFormingMicrophone.FpgaVersion = fpgaversion;

					OnPropertyChanged("FpgaVersion");
				}
			}
		}

		/// <summary>
		/// A string over 20 characters keeps the old value.
		/// </summary>
		public String BlackfinVersion
		{
			get
			{
				return _BeamFormingMicrophone.BlackfinVersion;
			}
			set
			{
				String blackfinversion = value;

				if (IsValidBlackfinVersion(blackfinversion))
				{
					_BeamFormingMicrophone.BlackfinVersion = blackfinversion;

					OnPropertyChanged("BlackfinVersion");
				}
			}
		}

		/// <summary>
		/// Last of the five version strings; it is also the last string written to and read from
		/// the payload.
		/// </summary>
		public String HostDSPVersion
		{
			get
			{
				return _BeamFormingMicrophone.HostDSPVersion;
			}
			set
			{
				String hostdspversion = value;

				if (IsValidHostDSPVersion(hostdspversion))
				{
					_BeamFormingMicrophone.HostDSPVersion = hostdspversion;

					OnPropertyChanged("HostDSPVersion");
				}
			}
		}

		/// <summary>
		/// Setter stores the reference as given and raises no PropertyChanged; SetValues uses it to
		/// install a copied gate.
		/// </summary>
		public CGate Gate
		{
			get
			{
				return _Gate;
			}
			set
			{
				_Gate = value;
			}
		}

		/// <summary>
		/// Setter stores the reference as given, like Gate, with no notification.
		/// </summary>
		public CNoiseCancellation NoiseCancellation
		{
			get
			{
				return _NoiseCancellation;
			}
			set
			{
				_NoiseCancellation = value;
			}
		}

		#endregion Public Properties

		#region Public Static Properties

		/// <summary>
		/// Upper clamp for the setter and upper bound in IsValidOffAttenuation, which compares it
		/// as 60000 after scaling by 1000.
		/// </summary>
		public static decimal OffAttenuation_Max
		{
			get
			{
				return 60.00m;
			}
		}
		/// <summary>
		/// Compared as 0 after scaling; a negative attenuation is clamped up to this.
		/// </summary>
		public static decimal OffAttenuation_Min
		{
			get
			{
				return 0.00m;
			}
		}
		/// <summary>
		/// SetDefaultValues assigns the literal 0.00m rather than reading this property, so the two
		/// must be kept in step by hand.
		/// </summary>
		public static decimal OffAttenuation_Default
		{
			get
			{
				return 0.00m;
			}
		}
		/// <summary>
		/// Used by IsValidOffAttenuation as 500 after scaling by 1000, so valid values are 0, 0.5,
		/// 1.0 and so on up to 60.
		/// </summary>
		public static decimal OffAttenuation_Increment
		{
			get
			{
				return 0.5m;
			}
		}
		public static byte OffAttenuation_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool OffAttenuation_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// 0 marks a scalar property; among this class's statics only BFZoneEnabled_ArrayCount is
		/// nonzero.
		/// </summary>
		public static uint OffAttenuation_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String OffAttenuation_Description
		{
			get
			{
				return "OffAttenuation will set the off attenuation value.";
			}
		}
		/// <summary>
		/// Must equal case 11 in GetValue and SetValue; those switches use literal numbers, not
		/// this property.
		/// </summary>
		public static uint OffAttenuation_PropertyID
		{
			get
			{
				return 11;
			}
		}

		/// <summary>
		/// With a minimum of 1 and step 1, the valid values are 1, 2 and 3.
		/// </summary>
		public static byte DecayRate_Max
		{
			get
			{
				return 3;
			}
		}
		public static byte DecayRate_Min
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Matches the literal 1 that SetDefaultValues assigns.
		/// </summary>
		public static byte DecayRate_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte DecayRate_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte DecayRate_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool DecayRate_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint DecayRate_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String DecayRate_Description
		{
			get
			{
				return "DecayRate will set the decay rate. 1 = slow, 2 = medium, 3 = fast.";
			}
		}
		/// <summary>
		/// Case 12 in the GetValue and SetValue switches.
		/// </summary>
		public static uint DecayRate_PropertyID
		{
			get
			{
				return 12;
			}
		}

		/// <summary>
		/// Upper clamp for MixerSelection; bytes above 10 are stored as 10.
		/// </summary>
		public static byte MixerSelection_Max
		{
			get
			{
				return 10;
			}
		}
		public static byte MixerSelection_Min
		{
			get
			{
				return 1;
			}
		}
		public static byte MixerSelection_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte MixerSelection_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte MixerSelection_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool MixerSelection_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint MixerSelection_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String MixerSelection_Description
		{
			get
			{
				return "The range of this property is the number of gating objects in the device.";
			}
		}
		/// <summary>
		/// Case 13 in the GetValue and SetValue switches.
		/// </summary>
		public static uint MixerSelection_PropertyID
		{
			get
			{
				return 13;
			}
		}

		/// <summary>
		/// The top of the range is 0, so every valid ambient level is zero or negative.
		/// </summary>
		public static decimal AmbientLevel_Max
		{
			get
			{
				return 0.00m;
			}
		}
		/// <summary>
		/// Scaled to -80000 by IsValidAmbientLevel before comparison.
		/// </summary>
		public static decimal AmbientLevel_Min
		{
			get
			{
				return -80.00m;
			}
		}
		/// <summary>
		/// Default sits at the maximum, 0.
		/// </summary>
		public static decimal AmbientLevel_Default
		{
			get
			{
				return 0.00m;
			}
		}
		public static decimal AmbientLevel_Increment
		{
			get
			{
				return 0.5m;
			}
		}
		public static byte AmbientLevel_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool AmbientLevel_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint AmbientLevel_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String AmbientLevel_Description
		{
			get
			{
				return "AmbientLevel will set the level of ambient noise to a specific level.";
			}
		}
		/// <summary>
		/// Case 14 in GetValue and SetValue.
		/// </summary>
		public static uint AmbientLevel_PropertyID
		{
			get
			{
				return 14;
			}
		}

		/// <summary>
		/// Largest valid non-linear processing value, 3.
		/// </summary>
		public static byte NonLinearProcessing_Max
		{
			get
			{
				return 3;
			}
		}
		public static byte NonLinearProcessing_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte NonLinearProcessing_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte NonLinearProcessing_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte NonLinearProcessing_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool NonLinearProcessing_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint NonLinearProcessing_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String NonLinearProcessing_Description
		{
			get
			{
				return "NonLinearProcessing set the type of non linear processing. 0 = off, 1 = soft, 2 = medium, 3 = aggressive.";
			}
		}
		/// <summary>
		/// Case 17 in GetValue and SetValue; IDs here are not consecutive, so new properties need
		/// their own case labels.
		/// </summary>
		public static uint NonLinearProcessing_PropertyID
		{
			get
			{
				return 17;
			}
		}

		public static byte HDEchoCancelMode_Max
		{
			get
			{
				return 3;
			}
		}
		public static byte HDEchoCancelMode_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte HDEchoCancelMode_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte HDEchoCancelMode_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDEchoCancelMode_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDEchoCancelMode_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDEchoCancelMode_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDEchoCancelMode_Description
		{
			get
			{
				return "HDEchoCancelMode will set the echo cancellation mode. 0 = mono, 1 = stereo, 2 = spatial, 3 = auto echo cancellation";
			}
		}
		/// <summary>
		/// Case 97 in GetValue and SetValue.
		/// </summary>
		public static uint HDEchoCancelMode_PropertyID
		{
			get
			{
				return 97;
			}
		}

		/// <summary>
		/// Upper clamp for BFMode; values 1 to 4 are valid.
		/// </summary>
		public static byte BFMode_Max
		{
			get
			{
				return 4;
			}
		}
		public static byte BFMode_Min
		{
			get
			{
				return 1;
			}
		}
		public static byte BFMode_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte BFMode_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte BFMode_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool BFMode_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint BFMode_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String BFMode_Description
		{
			get
			{
				return "BFMode will set the mode of the beam forming microphone. 1 = auto, 2 = TableTop, 3 = wall mount, 4 = ceiling mount.";
			}
		}
		/// <summary>
		/// Case 98 in GetValue and SetValue.
		/// </summary>
		public static uint BFMode_PropertyID
		{
			get
			{
				return 98;
			}
		}

		/// <summary>
		/// Allows 2 in a zone. SetBFZoneEnabled, the array setter and SetPayloadData store 2
		/// literally rather than toggling.
		/// </summary>
		public static byte BFZoneEnabled_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte BFZoneEnabled_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte BFZoneEnabled_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte BFZoneEnabled_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte BFZoneEnabled_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool BFZoneEnabled_ReadOnly
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Matches the fixed zone array length, the 0..7 index limit and the eight zone bytes in
		/// the payload.
		/// </summary>
		public static uint BFZoneEnabled_ArrayCount
		{
			get
			{
				return 8;
			}
		}
		public static String BFZoneEnabled_Description
		{
			get
			{
				return "BFZoneEnabled will turn on or off the zones in the beam forming microphone. 0 = off, 1 = on, 2 = toggle (used in commands only).";
			}
		}
		/// <summary>
		/// Case 99 in GetValue and SetValue, the only one that returns or takes a whole array.
		/// </summary>
		public static uint BFZoneEnabled_PropertyID
		{
			get
			{
				return 99;
			}
		}

		public static byte NotchSuccess_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte NotchSuccess_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte NotchSuccess_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte NotchSuccess_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte NotchSuccess_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		/// <summary>
		/// Marked read-only as metadata only; none of this class's setters check the flag.
		/// </summary>
		public static bool NotchSuccess_ReadOnly
		{
			get
			{
				return true;
			}
		}
		public static uint NotchSuccess_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String NotchSuccess_Description
		{
			get
			{
				return "NotchSuccess will state the success of setting notches in the microphone. 0 = in process, 1 = calibrated, 2 = none.";
			}
		}
		public static uint NotchSuccess_PropertyID
		{
			get
			{
				// Case 100 in GetValue and SetValue.
				return 100;
			}
		}

		public static byte NotchUse_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte NotchUse_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte NotchUse_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte NotchUse_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte NotchUse_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool NotchUse_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint NotchUse_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String NotchUse_Description
		{
			get
			{
				return "NotchUse will set the way notches are used in the microphone. 0 = disable, 1 = enable, 2 = auto.";
			}
		}
		public static uint NotchUse_PropertyID
		{
			get
			{
				// Case 101 in GetValue and SetValue.
				return 101;
			}
		}

		/// <summary>
		/// For string properties, Max and Min are length limits in characters, not values.
		/// </summary>
		public static uint SerialNumber_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint SerialNumber_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint SerialNumber_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint SerialNumber_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte SerialNumber_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		/// <summary>
		/// Metadata flag; the SerialNumber setter and SetValue case 108 still assign it.
		/// </summary>
		public static bool SerialNumber_ReadOnly
		{
			get
			{
				return true;
			}
		}
		public static uint SerialNumber_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String SerialNumber_Description
		{
			get
			{
				return "SerialNumber returns the serial number of the object.";
			}
		}
		public static uint SerialNumber_PropertyID
		{
			get
			{
				// Case 108 in GetValue and SetValue.
				return 108;
			}
		}

		/// <summary>
		/// 2 is the toggle code, not a state that gets stored.
		/// </summary>
		public static byte AdaptiveAmbientEnable_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte AdaptiveAmbientEnable_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte AdaptiveAmbientEnable_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte AdaptiveAmbientEnable_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte AdaptiveAmbientEnable_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool AdaptiveAmbientEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint AdaptiveAmbientEnable_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String AdaptiveAmbientEnable_Description
		{
			get
			{
				return "AdaptiveAmbientEnable will enable the automatic setting of the ambient noise level.";
			}
		}
		public static uint AdaptiveAmbientEnable_PropertyID
		{
			get
			{
				// IDs from here on are above 65535 and still fit the UInt32 property ID that
				// GetValue and SetValue take.
				return 65627;
			}
		}

		public static byte ChairmanOverrideEnable_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte ChairmanOverrideEnable_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte ChairmanOverrideEnable_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte ChairmanOverrideEnable_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte ChairmanOverrideEnable_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool ChairmanOverrideEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint ChairmanOverrideEnable_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String ChairmanOverrideEnable_Description
		{
			get
			{
				return "ChairmanOverrideEnable will allow a microphone to override the volumes of the other microphones.";
			}
		}
		public static uint ChairmanOverrideEnable_PropertyID
		{
			get
			{
				// Case 65628 in GetValue and SetValue.
				return 65628;
			}
		}

		public static byte SpeechLevelEnable_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte SpeechLevelEnable_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte SpeechLevelEnable_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte SpeechLevelEnable_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte SpeechLevelEnable_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool SpeechLevelEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint SpeechLevelEnable_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String SpeechLevelEnable_Description
		{
			get
			{
				return "SpeechLevelEnable will enable speech level control.";
			}
		}
		public static uint SpeechLevelEnable_PropertyID
		{
			get
			{
				// Case 65629 in GetValue and SetValue.
				return 65629;
			}
		}

		public static byte HDEchoCancelEnable_Max
		{
			get
			{
				return 2;
			}
		}
		public static byte HDEchoCancelEnable_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte HDEchoCancelEnable_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte HDEchoCancelEnable_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDEchoCancelEnable_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDEchoCancelEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDEchoCancelEnable_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDEchoCancelEnable_Description
		{
			get
			{
				return "HDEchoCancelEnable will turn on or off echo cancellation. 0 = off, 1 = on, 2 = toggle (used in commands only).";
			}
		}
		public static uint HDEchoCancelEnable_PropertyID
		{
			get
			{
				// Case 65630 in GetValue and SetValue.
				return 65630;
			}
		}

		/// <summary>
		/// Upper clamp for the _3 reference channel; 21 or more is stored as 20.
		/// </summary>
		public static byte HDReferenceSelectionChannel_3_Max
		{
			get
			{
				return 20;
			}
		}
		public static byte HDReferenceSelectionChannel_3_Min
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_3_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_3_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_3_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionChannel_3_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionChannel_3_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionChannel_3_Description
		{
			get
			{
				return "HDReferenceSelectionChannel_3 will select the output channel used for mono echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionChannel_3_PropertyID
		{
			get
			{
				// Case 65631 in GetValue and SetValue.
				return 65631;
			}
		}

		public static byte HDReferenceSelectionChannel_1_Max
		{
			get
			{
				return 20;
			}
		}
		public static byte HDReferenceSelectionChannel_1_Min
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_1_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_1_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_1_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionChannel_1_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionChannel_1_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionChannel_1_Description
		{
			get
			{
				return "HDReferenceSelectionChannel_1 will select the output channel used for mono echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionChannel_1_PropertyID
		{
			get
			{
				// Case 65632.
				return 65632;
			}
		}

		public static byte HDReferenceSelectionChannel_2_Max
		{
			get
			{
				return 20;
			}
		}
		public static byte HDReferenceSelectionChannel_2_Min
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_2_Default
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_2_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionChannel_2_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionChannel_2_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionChannel_2_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionChannel_2_Description
		{
			get
			{
				return "HDReferenceSelectionChannel_2 will select the output channel used for mono echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionChannel_2_PropertyID
		{
			get
			{
				// Case 65633.
				return 65633;
			}
		}

		/// <summary>
		/// Equal to byte.MaxValue, so the setter's upper clamp never fires.
		/// </summary>
		public static byte HDReferenceSelectionObject_3_Max
		{
			get
			{
				return 255;
			}
		}
		public static byte HDReferenceSelectionObject_3_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_3_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_3_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionObject_3_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionObject_3_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionObject_3_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionObject_3_Description
		{
			get
			{
				return "HDReferenceSelectionObject_3 will select the output object used for echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionObject_3_PropertyID
		{
			get
			{
				// Case 65634 in GetValue and SetValue.
				return 65634;
			}
		}

		public static byte HDReferenceSelectionObject_1_Max
		{
			get
			{
				return 255;
			}
		}
		public static byte HDReferenceSelectionObject_1_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_1_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_1_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionObject_1_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionObject_1_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionObject_1_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionObject_1_Description
		{
			get
			{
				return "HDReferenceSelectionObject_1 will select the output object used for echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionObject_1_PropertyID
		{
			get
			{
				return 65635;
			}
		}

		public static byte HDReferenceSelectionObject_2_Max
		{
			get
			{
				return 255;
			}
		}
		public static byte HDReferenceSelectionObject_2_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_2_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte HDReferenceSelectionObject_2_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HDReferenceSelectionObject_2_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HDReferenceSelectionObject_2_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HDReferenceSelectionObject_2_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HDReferenceSelectionObject_2_Description
		{
			get
			{
				return "HDReferenceSelectionObject_2 will select the output object used for echo cancellation.";
			}
		}
		public static uint HDReferenceSelectionObject_2_PropertyID
		{
			get
			{
				return 65636;
			}
		}

		/// <summary>
		/// Upper clamp for MuteCommandDeviceID; 17 or more is stored as 16.
		/// </summary>
		public static byte MuteCommandDeviceID_Max
		{
			get
			{
				return 16;
			}
		}
		public static byte MuteCommandDeviceID_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte MuteCommandDeviceID_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte MuteCommandDeviceID_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte MuteCommandDeviceID_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool MuteCommandDeviceID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint MuteCommandDeviceID_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String MuteCommandDeviceID_Description
		{
			get
			{
				return "MuteCommandDeviceID sets the device id of the device that contains the command to run when the mute button is on.";
			}
		}
		public static uint MuteCommandDeviceID_PropertyID
		{
			get
			{
				return 65637;
			}
		}

		/// <summary>
		/// Below uint.MaxValue, so the setter's upper clamp can change a value; uint.MaxValue is
		/// stored as this number.
		/// </summary>
		public static uint DeviceID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static uint DeviceID_Min
		{
			get
			{
				return 0;
			}
		}
		public static uint DeviceID_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint DeviceID_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte DeviceID_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool DeviceID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint DeviceID_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String DeviceID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static uint DeviceID_PropertyID
		{
			get
			{
				// Case 65638 in GetValue and SetValue.
				return 65638;
			}
		}

		public static byte MuteCommandDeviceTypeID_Max
		{
			get
			{
				return 255;
			}
		}
		public static byte MuteCommandDeviceTypeID_Min
		{
			get
			{
				return 0;
			}
		}
		public static byte MuteCommandDeviceTypeID_Default
		{
			get
			{
				return 0;
			}
		}
		public static byte MuteCommandDeviceTypeID_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte MuteCommandDeviceTypeID_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool MuteCommandDeviceTypeID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint MuteCommandDeviceTypeID_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String MuteCommandDeviceTypeID_Description
		{
			get
			{
				return "MuteCommandDeviceTypeID  sets the device type id of the device that contains the command to run when the mute button is off.";
			}
		}
		public static uint MuteCommandDeviceTypeID_PropertyID
		{
			get
			{
				return 65639;
			}
		}

		/// <summary>
		/// Length limit checked against String.Length, which counts UTF-16 code units, not encoded
		/// bytes.
		/// </summary>
		public static uint MuteOffCommand_Max
		{
			get
			{
				return 5000;	//	Actual 5000.
			}
		}
		public static uint MuteOffCommand_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint MuteOffCommand_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint MuteOffCommand_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte MuteOffCommand_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool MuteOffCommand_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint MuteOffCommand_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String MuteOffCommand_Description
		{
			get
			{
				return "MuteOffCommand holds a string that is a command to run when the mute is turned off.";
			}
		}
		public static uint MuteOffCommand_PropertyID
		{
			get
			{
				// Case 65640 in GetValue and SetValue.
				return 65640;
			}
		}

		public static uint MuteOnCommand_Max
		{
			get
			{
				return 5000;	//	Actual 5000.
			}
		}
		public static uint MuteOnCommand_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint MuteOnCommand_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint MuteOnCommand_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte MuteOnCommand_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool MuteOnCommand_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint MuteOnCommand_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String MuteOnCommand_Description
		{
			get
			{
				return "MuteOnCommand holds a string that is a command to run when the mute is turned on.";
			}
		}
		public static uint MuteOnCommand_PropertyID
		{
			get
			{
				// Case 65641 in GetValue and SetValue.
				return 65641;
			}
		}

		/// <summary>
		/// Length limit of 20 characters for DeviceVersion.
		/// </summary>
		public static uint DeviceVersion_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint DeviceVersion_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint DeviceVersion_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint DeviceVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte DeviceVersion_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool DeviceVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint DeviceVersion_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String DeviceVersion_Description
		{
			get
			{
				return "DeviceVersion will hold the version of the BFM Device.";
			}
		}
		public static uint DeviceVersion_PropertyID
		{
			get
			{
				// Case 65828 in GetValue and SetValue.
				return 65828;
			}
		}

		public static uint SatDSPVersion_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint SatDSPVersion_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint SatDSPVersion_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint SatDSPVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte SatDSPVersion_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool SatDSPVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint SatDSPVersion_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String SatDSPVersion_Description
		{
			get
			{
				return "DeviceVersion will hold the version of the satellite DSP.";
			}
		}
		public static uint SatDSPVersion_PropertyID
		{
			get
			{
				// Case 65829.
				return 65829;
			}
		}

		public static uint FpgaVersion_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint FpgaVersion_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint FpgaVersion_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint FpgaVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte FpgaVersion_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool FpgaVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint FpgaVersion_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String FpgaVersion_Description
		{
			get
			{
				return "DeviceVersion will hold the version of the FPGA.";
			}
		}
		public static uint FpgaVersion_PropertyID
		{
			get
			{
				// Case 65830.
				return 65830;
			}
		}

		public static uint BlackfinVersion_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint BlackfinVersion_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint BlackfinVersion_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint BlackfinVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte BlackfinVersion_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool BlackfinVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint BlackfinVersion_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String BlackfinVersion_Description
		{
			get
			{
				return "DeviceVersion will hold the version of the Blackfin.";
			}
		}
		public static uint BlackfinVersion_PropertyID
		{
			get
			{
				// Case 65831.
				return 65831;
			}
		}

		public static uint HostDSPVersion_Max
		{
			get
			{
				return 20;	//	Actual 20.
			}
		}
		public static uint HostDSPVersion_Min
		{
			get
			{
				return 0;	//	Actual 0.
			}
		}
		public static uint HostDSPVersion_Default
		{
			get
			{
				return 0;
			}
		}
		public static uint HostDSPVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		public static byte HostDSPVersion_Precision
		{
			get
			{
				return 1;	//	Actual 1.
			}
		}
		public static bool HostDSPVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static uint HostDSPVersion_ArrayCount
		{
			get
			{
				return 0;	//	Not an array. Regular Property.
			}
		}
		public static String HostDSPVersion_Description
		{
			get
			{
				return "DeviceVersion will hold the version of the host DSP.";
			}
		}
		public static uint HostDSPVersion_PropertyID
		{
			get
			{
				// Case 65832, the highest ID this class handles itself.
				return 65832;
			}
		}
		#endregion Public Static Properties

		#region Public Methods

		/// <summary>
		/// Assigns through the public setters, so each default passes the same clamp and
		/// validation, and it raises PropertyChanged unless notifications are off. The literals
		/// repeat the _Default properties.
		/// </summary>
		public override void SetDefaultValues()
		{
			// Base fields are reset before this class's own.
			base.SetDefaultValues();

			this.OffAttenuation = 0.00m;	//	Off Attenuation
			this.DecayRate = 1;	//	Decay Rate
			this.MixerSelection = 1;	//	Mixer Selection
			this.AmbientLevel = 0.00m;	//	Ambient Level
			this.NonLinearProcessing = 0;	//	Non Linear Processing
			this.HDEchoCancelMode = 0;	//	HD Echo Cancel Mode
			this.BFMode = 1;	//	Mode
			// A new zero-filled array replaces the old one, so an array a caller got earlier from
			// BFZoneEnabled is no longer the stored one.
			this._BeamFormingMicrophone.BFZoneEnabled = new byte[8];
			// Zones are written straight into the new array, without the array setter's validation
			// or notification.
			this.BFZoneEnabled[0] = 0;	//	Zone Enabled
			this.BFZoneEnabled[1] = 0;	//	Zone Enabled
			this.BFZoneEnabled[2] = 0;	//	Zone Enabled
			this.BFZoneEnabled[3] = 0;	//	Zone Enabled
			this.BFZoneEnabled[4] = 0;	//	Zone Enabled
			this.BFZoneEnabled[5] = 0;	//	Zone Enabled
			this.BFZoneEnabled[6] = 0;	//	Zone Enabled
			this.BFZoneEnabled[7] = 0;	//	Zone Enabled
			this.NotchSuccess = 0;	//	Notch Success
			this.NotchUse = 0;	//	Notch Use
			// Empty strings pass the length checks, since each string minimum is 0.
			this.SerialNumber = "";	//	Serial Number
			// Assigning 0 sets the flag directly; only 2 would toggle it.
			this.AdaptiveAmbientEnable = 0;	//	Adaptive Ambient Enable
			this.ChairmanOverrideEnable = 0;	//	Chairman Override Enable
			this.SpeechLevelEnable = 0;	//	Speech Level Enable
			this.HDEchoCancelEnable = 0;	//	HD Echo Cancel Enable
			this.HDReferenceSelectionChannel_3 = 1;	//	HD Reference Selection Channel
			this.HDReferenceSelectionChannel_1 = 1;	//	HD Reference Selection Channel
			this.HDReferenceSelectionChannel_2 = 1;	//	HD Reference Selection Channel
			this.HDReferenceSelectionObject_3 = 0;	//	HD Reference Selection Object
			this.HDReferenceSelectionObject_1 = 0;	//	HD Reference Selection Object
			this.HDReferenceSelectionObject_2 = 0;	//	HD Reference Selection Object
			this.MuteCommandDeviceID = 0;	//	Mute Command Device ID
			this.DeviceID = 0;	//	ID
			this.MuteCommandDeviceTypeID = 0;	//	Mute Command Device Type ID
			this.MuteOffCommand = "";	//	Mute Off Command
			this.MuteOnCommand = "";	//	Mute On Command
			this.DeviceVersion = "";	//	Device Version
			this.SatDSPVersion = "";	//	Sat DSP Version
			this.FpgaVersion = "";	//	Fpga Version
			this.BlackfinVersion = "";	//	Blackfin Version
			this.HostDSPVersion = "";	//	Host DSP Version

			// Children are reset after the own fields, then each is given ID 1.
			Gate.SetDefaultValues();
			Gate.ID = 1;
			NoiseCancellation.SetDefaultValues();
			NoiseCancellation.ID = 1;
		}
		/// <summary>
		/// Copies each field through the setters, so a source value outside this class's rules is
		/// clamped or left unapplied rather than copied. Zones are copied one element at a time
		/// into this object's own array.
		/// </summary>
		public void SetValues(CBeamFormingMicrophone beamformingmicrophone)
		{
			base.SetValues(beamformingmicrophone);

			this.OffAttenuation = beamformingmicrophone.OffAttenuation;	//	Off Attenuation
			this.DecayRate = beamformingmicrophone.DecayRate;	//	Decay Rate
			this.MixerSelection = beamformingmicrophone.MixerSelection;	//	Mixer Selection
			this.AmbientLevel = beamformingmicrophone.AmbientLevel;	//	Ambient Level
			this.NonLinearProcessing = beamformingmicrophone.NonLinearProcessing;	//	Non Linear Processing
			this.HDEchoCancelMode = beamformingmicrophone.HDEchoCancelMode;	//	HD Echo Cancel Mode
			this.BFMode = beamformingmicrophone.BFMode;	//	Mode
			// Element-wise copy keeps this object's array separate from the source's array.
			this.BFZoneEnabled[0] = beamformingmicrophone.BFZoneEnabled[0];	//	Zone Enabled
			this.BFZoneEnabled[1] = beamformingmicrophone.BFZoneEnabled[1];	//	Zone Enabled
			this.BFZoneEnabled[2] = beamformingmicrophone.BFZoneEnabled[2];	//	Zone Enabled
			this.BFZoneEnabled[3] = beamformingmicrophone.BFZoneEnabled[3];	//	Zone Enabled
			this.BFZoneEnabled[4] = beamformingmicrophone.BFZoneEnabled[4];	//	Zone Enabled
			this.BFZoneEnabled[5] = beamformingmicrophone.BFZoneEnabled[5];	//	Zone Enabled
			this.BFZoneEnabled[6] = beamformingmicrophone.BFZoneEnabled[6];	//	Zone Enabled
			this.BFZoneEnabled[7] = beamformingmicrophone.BFZoneEnabled[7];	//	Zone Enabled
			this.NotchSuccess = beamformingmicrophone.NotchSuccess;	//	Notch Success
			this.NotchUse = beamformingmicrophone.NotchUse;	//	Notch Use
			this.SerialNumber = beamformingmicrophone.SerialNumber;	//	Serial Number
			// Enable flags copy as plain 0 or 1, since a stored flag is never 2 and so cannot
			// trigger a toggle.
			this.AdaptiveAmbientEnable = beamformingmicrophone.AdaptiveAmbientEnable;	//	Adaptive Ambient Enable
			this.ChairmanOverrideEnable = beamformingmicrophone.ChairmanOverrideEnable;	//	Chairman Override Enable
			this.SpeechLevelEnable = beamformingmicrophone.SpeechLevelEnable;	//	Speech Level Enable
			this.HDEchoCancelEnable = beamformingmicrophone.HDEchoCancelEnable;	//	HD Echo Cancel Enable
			this.HDReferenceSelectionChannel_3 = beamformingmicrophone.HDReferenceSelectionChannel_3;	//	HD Reference Selection Channel
			this.HDReferenceSelectionChannel_1 = beamformingmicrophone.HDReferenceSelectionChannel_1;	//	HD Reference Selection Channel
			this.HDReferenceSelectionChannel_2 = beamformingmicrophone.HDReferenceSelectionChannel_2;	//	HD Reference Selection Channel
			this.HDReferenceSelectionObject_3 = beamformingmicrophone.HDReferenceSelectionObject_3;	//	HD Reference Selection Object
			this.HDReferenceSelectionObject_1 = beamformingmicrophone.HDReferenceSelectionObject_1;	//	HD Reference Selection Object
			this.HDReferenceSelectionObject_2 = beamformingmicrophone.HDReferenceSelectionObject_2;	//	HD Reference Selection Object
			this.MuteCommandDeviceID = beamformingmicrophone.MuteCommandDeviceID;	//	Mute Command Device ID
			this.DeviceID = beamformingmicrophone.DeviceID;	//	ID
			this.MuteCommandDeviceTypeID = beamformingmicrophone.MuteCommandDeviceTypeID;	//	Mute Command Device Type ID
			this.MuteOffCommand = beamformingmicrophone.MuteOffCommand;	//	Mute Off Command
			this.MuteOnCommand = beamformingmicrophone.MuteOnCommand;	//	Mute On Command
			this.DeviceVersion = beamformingmicrophone.DeviceVersion;	//	Device Version
			this.SatDSPVersion = beamformingmicrophone.SatDSPVersion;	//	Sat DSP Version
			this.FpgaVersion = beamformingmicrophone.FpgaVersion;	//	Fpga Version
			this.BlackfinVersion = beamformingmicrophone.BlackfinVersion;	//	Blackfin Version
			this.HostDSPVersion = beamformingmicrophone.HostDSPVersion;	//	Host DSP Version

			// Children are replaced with new objects built by their copy constructors, so later
			// changes to the source's children do not reach this object.
			this.Gate = new CGate(beamformingmicrophone.Gate);
			this.NoiseCancellation = new CNoiseCancellation(beamformingmicrophone.NoiseCancellation);
		}

		/// <summary>
		/// Compares base data, each struct field, the eight zones one by one rather than by array
		/// reference, strings by value, and both children through their own Equals. A null or any
		/// other type gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return (other is CBeamFormingMicrophone &&
					base.Equals(other) &&

					_BeamFormingMicrophone.OffAttenuation == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.OffAttenuation &&
					_BeamFormingMicrophone.DecayRate == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.DecayRate &&
					_BeamFormingMicrophone.MixerSelection == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.MixerSelection &&
					_BeamFormingMicrophone.AmbientLevel == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.AmbientLevel &&
					_BeamFormingMicrophone.NonLinearProcessing == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.NonLinearProcessing &&
					_BeamFormingMicrophone.HDEchoCancelMode == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDEchoCancelMode &&
					_BeamFormingMicrophone.BFMode == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFMode &&
					_BeamFormingMicrophone.BFZoneEnabled[0] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[0] &&
					_BeamFormingMicrophone.BFZoneEnabled[1] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[1] &&
					_BeamFormingMicrophone.BFZoneEnabled[2] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[2] &&
					_BeamFormingMicrophone.BFZoneEnabled[3] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[3] &&
					_BeamFormingMicrophone.BFZoneEnabled[4] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[4] &&
					_BeamFormingMicrophone.BFZoneEnabled[5] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[5] &&
					_BeamFormingMicrophone.BFZoneEnabled[6] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[6] &&
					_BeamFormingMicrophone.BFZoneEnabled[7] == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BFZoneEnabled[7] &&
					_BeamFormingMicrophone.NotchSuccess == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.NotchSuccess &&
					_BeamFormingMicrophone.NotchUse == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.NotchUse &&
					_BeamFormingMicrophone.SerialNumber == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.SerialNumber &&
					_BeamFormingMicrophone.AdaptiveAmbientEnable == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.AdaptiveAmbientEnable &&
					_BeamFormingMicrophone.ChairmanOverrideEnable == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.ChairmanOverrideEnable &&
					_BeamFormingMicrophone.SpeechLevelEnable == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.SpeechLevelEnable &&
					_BeamFormingMicrophone.HDEchoCancelEnable == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDEchoCancelEnable &&
					_BeamFormingMicrophone.HDReferenceSelectionChannel_3 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionChannel_3 &&
					_BeamFormingMicrophone.HDReferenceSelectionChannel_1 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionChannel_1 &&
					_BeamFormingMicrophone.HDReferenceSelectionChannel_2 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionChannel_2 &&
					_BeamFormingMicrophone.HDReferenceSelectionObject_3 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionObject_3 &&
					_BeamFormingMicrophone.HDReferenceSelectionObject_1 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionObject_1 &&
					_BeamFormingMicrophone.HDReferenceSelectionObject_2 == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HDReferenceSelectionObject_2 &&
					_BeamFormingMicrophone.MuteCommandDeviceID == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.MuteCommandDeviceID &&
					_BeamFormingMicrophone.DeviceID == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.DeviceID &&
					_BeamFormingMicrophone.MuteCommandDeviceTypeID == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.MuteCommandDeviceTypeID &&
					_BeamFormingMicrophone.MuteOffCommand == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.MuteOffCommand &&
					_BeamFormingMicrophone.MuteOnCommand == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.MuteOnCommand &&
					_BeamFormingMicrophone.DeviceVersion == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.DeviceVersion &&
					_BeamFormingMicrophone.SatDSPVersion == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.SatDSPVersion &&
					_BeamFormingMicrophone.FpgaVersion == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.FpgaVersion &&
					_BeamFormingMicrophone.BlackfinVersion == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.BlackfinVersion &&
					_BeamFormingMicrophone.HostDSPVersion == ((CBeamFormingMicrophone)other)._BeamFormingMicrophone.HostDSPVersion &&
					_Gate.Equals(((CBeamFormingMicrophone)other)._Gate) &&
					_NoiseCancellation.Equals(((CBeamFormingMicrophone)other)._NoiseCancellation));
		}
		/// <summary>
		/// Returns the base hash alone, so objects that differ only in fields declared here share a
		/// hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Re-checks the stored own fields with the same helpers the setters use, after the base
		/// check; the children's state is not part of this test.
		/// </summary>
		public override bool IsValid()
		{
			return (base.IsValid() &&
					IsValidOffAttenuation(_BeamFormingMicrophone.OffAttenuation) &&
					IsValidDecayRate(_BeamFormingMicrophone.DecayRate) &&
					IsValidMixerSelection(_BeamFormingMicrophone.MixerSelection) &&
					IsValidAmbientLevel(_BeamFormingMicrophone.AmbientLevel) &&
					IsValidNonLinearProcessing(_BeamFormingMicrophone.NonLinearProcessing) &&
					IsValidHDEchoCancelMode(_BeamFormingMicrophone.HDEchoCancelMode) &&
					IsValidBFMode(_BeamFormingMicrophone.BFMode) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[0]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[1]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[2]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[3]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[4]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[5]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[6]) &&
					IsValidBFZoneEnabled(_BeamFormingMicrophone.BFZoneEnabled[7]) &&
					IsValidNotchSuccess(_BeamFormingMicrophone.NotchSuccess) &&
					IsValidNotchUse(_BeamFormingMicrophone.NotchUse) &&
					IsValidSerialNumber(_BeamFormingMicrophone.SerialNumber) &&
					IsValidAdaptiveAmbientEnable(_BeamFormingMicrophone.AdaptiveAmbientEnable) &&
					IsValidChairmanOverrideEnable(_BeamFormingMicrophone.ChairmanOverrideEnable) &&
					IsValidSpeechLevelEnable(_BeamFormingMicrophone.SpeechLevelEnable) &&
					IsValidHDEchoCancelEnable(_BeamFormingMicrophone.HDEchoCancelEnable) &&
					IsValidHDReferenceSelectionChannel_3(_BeamFormingMicrophone.HDReferenceSelectionChannel_3) &&
					IsValidHDReferenceSelectionChannel_1(_BeamFormingMicrophone.HDReferenceSelectionChannel_1) &&
					IsValidHDReferenceSelectionChannel_2(_BeamFormingMicrophone.HDReferenceSelectionChannel_2) &&
					IsValidHDReferenceSelectionObject_3(_BeamFormingMicrophone.HDReferenceSelectionObject_3) &&
					IsValidHDReferenceSelectionObject_1(_BeamFormingMicrophone.HDReferenceSelectionObject_1) &&
					IsValidHDReferenceSelectionObject_2(_BeamFormingMicrophone.HDReferenceSelectionObject_2) &&
					IsValidMuteCommandDeviceID(_BeamFormingMicrophone.MuteCommandDeviceID) &&
					IsValidDeviceID(_BeamFormingMicrophone.DeviceID) &&
					IsValidMuteCommandDeviceTypeID(_BeamFormingMicrophone.MuteCommandDeviceTypeID) &&
					IsValidMuteOffCommand(_BeamFormingMicrophone.MuteOffCommand) &&
					IsValidMuteOnCommand(_BeamFormingMicrophone.MuteOnCommand) &&
					IsValidDeviceVersion(_BeamFormingMicrophone.DeviceVersion) &&
					IsValidSatDSPVersion(_BeamFormingMicrophone.SatDSPVersion) &&
					IsValidFpgaVersion(_BeamFormingMicrophone.FpgaVersion) &&
					IsValidBlackfinVersion(_BeamFormingMicrophone.BlackfinVersion) &&
					IsValidHostDSPVersion(_BeamFormingMicrophone.HostDSPVersion));
		}

		/// <summary>
		/// Builds a type-39 payload: the base channel's payload, then the fixed fields in struct
		/// order, with each string and both children embedded as nested payloads. The total length
		/// is summed first so the buffer is allocated once. Returns false if any step throws.
		/// </summary>
		public override bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool bReturn = true;

			// Type 39 is the value SetPayloadData checks before reading.
			C1Packet.InitPayload(out payload, 39, 3);
			try
			{
				C1Packet.SPayload payload_base;
				// Each nested piece is built before the buffer so its header length can go into
				// the sum below.
				base.GetPayloadData(out payload_base);

				// Strings become nested payloads whose lengths are only known once they are
				// created.
				C1Packet.SPayload payload_SerialNumber = C1Packet.CreateStringPayload(_BeamFormingMicrophone.SerialNumber, 0);
				C1Packet.SPayload payload_MuteOffCommand = C1Packet.CreateStringPayload(_BeamFormingMicrophone.MuteOffCommand, 0);
				C1Packet.SPayload payload_MuteOnCommand = C1Packet.CreateStringPayload(_BeamFormingMicrophone.MuteOnCommand, 0);
				C1Packet.SPayload payload_DeviceVersion = C1Packet.CreateStringPayload(_BeamFormingMicrophone.DeviceVersion, 0);
				C1Packet.SPayload payload_SatDSPVersion = C1Packet.CreateStringPayload(_BeamFormingMicrophone.SatDSPVersion, 0);
				C1Packet.SPayload payload_FpgaVersion = C1Packet.CreateStringPayload(_BeamFormingMicrophone.FpgaVersion, 0);
				C1Packet.SPayload payload_BlackfinVersion = C1Packet.CreateStringPayload(_BeamFormingMicrophone.BlackfinVersion, 0);
				C1Packet.SPayload payload_HostDSPVersion = C1Packet.CreateStringPayload(_BeamFormingMicrophone.HostDSPVersion, 0);

				C1Packet.SPayload payload_Gate;
				// Children serialise themselves; their lengths join the sum the same way as the
				// strings.
				_Gate.GetPayloadData(out payload_Gate);
				C1Packet.SPayload payload_NoiseCancellation;
				_NoiseCancellation.GetPayloadData(out payload_NoiseCancellation);

				//	A payload contains the payloads of its children. You need to provide the length (payload_length) of those children and sum it all together. Then
				//	get all of the children payloads (payload_ ?) and copy those values into the allocated memory. Then you need to calculate the length. Keep reading
				//	to gain more insight on what is going on here.
				uint dst = 0;
				// Fixed part totals 63 bytes: 16+1+1+16+1+1+1+8+1+1+11+4+1. Each 16 is a 4-byte
				// float plus 12 zero bytes, 8 covers the zones, and 11 counts the single bytes
				// from AdaptiveAmbientEnable to MuteCommandDeviceID. The rest are the base, string
				// and child payload lengths.
				uint payload_length = payload_base.Header.PayloadLength + (4 + 12) + 1 + 1 + (4 + 12) + 1 + 1 + 1 + 1*8 + 1 + 1 + payload_SerialNumber.Header.PayloadLength + 1*11 + 4 + 1
										+ payload_MuteOffCommand.Header.PayloadLength + payload_MuteOnCommand.Header.PayloadLength + payload_DeviceVersion.Header.PayloadLength
										+ payload_SatDSPVersion.Header.PayloadLength + payload_FpgaVersion.Header.PayloadLength + payload_BlackfinVersion.Header.PayloadLength
										+ payload_HostDSPVersion.Header.PayloadLength + payload_Gate.Header.PayloadLength + payload_NoiseCancellation.Header.PayloadLength;

				// A new byte array starts zeroed, so the 12 bytes skipped after each float go out
				// as zeros.
				payload.Payload = new byte[payload_length];

				//	You need to copy the payload from one leve down to the the level above to achieve what you want. The line below is an example of that.
				C1Packet.PayloadToByteArray(payload_base).CopyTo(payload.Payload, dst);
				// dst is a running write offset; each advance below must match one term of the
				// length sum, or later writes land in the wrong place or past the end.
				dst += payload_base.Header.PayloadLength;

				// The decimal is narrowed to a 4-byte float in the machine's byte order. Each
				// valid 0.5 step in these ranges, such as 12.5 or -79.5, is exact in a float.
				BitConverter.GetBytes((Single)(_BeamFormingMicrophone.OffAttenuation)).CopyTo(payload.Payload, dst);
				// Skips the float and the 12 zero bytes, matching src += 4 + 12 in SetPayloadData.
				dst += 4 + 12;
				payload.Payload[dst++] = _BeamFormingMicrophone.DecayRate;
				payload.Payload[dst++] = _BeamFormingMicrophone.MixerSelection;
				// Same float-plus-12-byte layout as OffAttenuation.
				BitConverter.GetBytes((Single)(_BeamFormingMicrophone.AmbientLevel)).CopyTo(payload.Payload, dst);
				dst += 4 + 12;
				payload.Payload[dst++] = _BeamFormingMicrophone.NonLinearProcessing;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDEchoCancelMode;
				payload.Payload[dst++] = _BeamFormingMicrophone.BFMode;
				// The eight zones go out in index order 0 to 7.
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[0];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[1];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[2];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[3];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[4];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[5];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[6];
				payload.Payload[dst++] = _BeamFormingMicrophone.BFZoneEnabled[7];
				payload.Payload[dst++] = _BeamFormingMicrophone.NotchSuccess;
				payload.Payload[dst++] = _BeamFormingMicrophone.NotchUse;
				// The nested string payload is copied whole, and dst advances by its header
				// length.
				C1Packet.PayloadToByteArray(payload_SerialNumber).CopyTo(payload.Payload, dst);
				dst += payload_SerialNumber.Header.PayloadLength;
				payload.Payload[dst++] = _BeamFormingMicrophone.AdaptiveAmbientEnable;
				payload.Payload[dst++] = _BeamFormingMicrophone.ChairmanOverrideEnable;
				payload.Payload[dst++] = _BeamFormingMicrophone.SpeechLevelEnable;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDEchoCancelEnable;
				// Channel and object selections are written in _3, _1, _2 order, the same order
				// SetPayloadData reads them.
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionChannel_3;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionChannel_1;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionChannel_2;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionObject_3;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionObject_1;
				payload.Payload[dst++] = _BeamFormingMicrophone.HDReferenceSelectionObject_2;
				payload.Payload[dst++] = _BeamFormingMicrophone.MuteCommandDeviceID;
				// DeviceID takes 4 bytes in the machine's byte order.
				BitConverter.GetBytes(_BeamFormingMicrophone.DeviceID).CopyTo(payload.Payload, dst);
				dst += 4;
				payload.Payload[dst++] = _BeamFormingMicrophone.MuteCommandDeviceTypeID;
				// The five strings after the mute commands follow in struct order: device,
				// satellite DSP, FPGA, Blackfin, host DSP.
				C1Packet.PayloadToByteArray(payload_MuteOffCommand).CopyTo(payload.Payload, dst);
				dst += payload_MuteOffCommand.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_MuteOnCommand).CopyTo(payload.Payload, dst);
				dst += payload_MuteOnCommand.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_DeviceVersion).CopyTo(payload.Payload, dst);
				dst += payload_DeviceVersion.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_SatDSPVersion).CopyTo(payload.Payload, dst);
				dst += payload_SatDSPVersion.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_FpgaVersion).CopyTo(payload.Payload, dst);
				dst += payload_FpgaVersion.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_BlackfinVersion).CopyTo(payload.Payload, dst);
				dst += payload_BlackfinVersion.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_HostDSPVersion).CopyTo(payload.Payload, dst);
				dst += payload_HostDSPVersion.Header.PayloadLength;
				// Children come after all of this object's strings; SetPayloadData reads them from
				// the same position.
				C1Packet.PayloadToByteArray(payload_Gate).CopyTo(payload.Payload, dst);
				dst += payload_Gate.Header.PayloadLength;
				C1Packet.PayloadToByteArray(payload_NoiseCancellation).CopyTo(payload.Payload, dst);
				dst += payload_NoiseCancellation.Header.PayloadLength;

				// Called only after the whole body is written.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception gives false, and the payload may then hold a partly written
				// buffer.
				bReturn = false;
			}
			return bReturn;
		}
		/// <summary>
		/// Reads the layout written by GetPayloadData in the same order, assigning through the
		/// setters. Clamping, validation and the enable-flag toggle therefore apply to incoming
		/// bytes. A payload of any other type returns false and changes nothing.
		/// </summary>
		public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool bReturn = true;

			if (payload.Header.PayloadType == 39)
			{
				try
				{
					// With notifications off, per-property events are suppressed for the whole
					// load, and one summary event is raised at the end.
					if (!sendNotifications)
					{
						_SendNotification = false;
					}

					C1Packet.SPayload payload_base;
					uint src = 0;
					// src is passed by reference; the reads below expect it to point just past the
					// base payload afterwards.
					payload_base = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					// The base gets the same isCopy and sendNotifications flags.
					base.SetPayloadData(payload_base, isCopy, sendNotifications);

					// Converts the float to decimal and lets the setter clamp and step-check it; a
					// float of 10.3 would be dropped and the old value kept.
					this.OffAttenuation = (Decimal)BitConverter.ToSingle(payload.Payload, (Int32)(src));
					// Skips the float and the 12 bytes that GetPayloadData leaves zero.
					src += 4 + 12;
					// A byte of 9 is clamped to 3 by the DecayRate setter.
					this.DecayRate = payload.Payload[src++];
					this.MixerSelection = payload.Payload[src++];
					this.AmbientLevel = (Decimal)BitConverter.ToSingle(payload.Payload, (Int32)(src));
					src += 4 + 12;
					this.NonLinearProcessing = payload.Payload[src++];
					this.HDEchoCancelMode = payload.Payload[src++];
					this.BFMode = payload.Payload[src++];
					// Zones go straight into the stored array, without the array setter's checks
					// or events.
					this.BFZoneEnabled[0] = payload.Payload[src++];
					this.BFZoneEnabled[1] = payload.Payload[src++];
					this.BFZoneEnabled[2] = payload.Payload[src++];
					this.BFZoneEnabled[3] = payload.Payload[src++];
					this.BFZoneEnabled[4] = payload.Payload[src++];
					this.BFZoneEnabled[5] = payload.Payload[src++];
					this.BFZoneEnabled[6] = payload.Payload[src++];
					this.BFZoneEnabled[7] = payload.Payload[src++];
					this.NotchSuccess = payload.Payload[src++];
					this.NotchUse = payload.Payload[src++];
					// src moves past the nested string payload, whose bytes are then decoded as
					// UTF-8.
					C1Packet.SPayload payload_SerialNumber = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					// A decoded serial longer than 20 characters is ignored by the setter, and the
					// old value stays.
					this.SerialNumber = System.Text.Encoding.UTF8.GetString(payload_SerialNumber.Payload);
					// A byte of 2 here toggles the current flag rather than storing 2.
					this.AdaptiveAmbientEnable = payload.Payload[src++];
					this.ChairmanOverrideEnable = payload.Payload[src++];
					this.SpeechLevelEnable = payload.Payload[src++];
					this.HDEchoCancelEnable = payload.Payload[src++];
					this.HDReferenceSelectionChannel_3 = payload.Payload[src++];
					this.HDReferenceSelectionChannel_1 = payload.Payload[src++];
					this.HDReferenceSelectionChannel_2 = payload.Payload[src++];
					this.HDReferenceSelectionObject_3 = payload.Payload[src++];
					this.HDReferenceSelectionObject_1 = payload.Payload[src++];
					this.HDReferenceSelectionObject_2 = payload.Payload[src++];
					this.MuteCommandDeviceID = payload.Payload[src++];
					// Read as 4 bytes in the machine's byte order, then clamped to DeviceID_Max.
					this.DeviceID = BitConverter.ToUInt32(payload.Payload, (Int32)(src));
					src += 4;
					this.MuteCommandDeviceTypeID = payload.Payload[src++];
					// Each string is read as its own nested payload, in the order GetPayloadData
					// wrote them.
					C1Packet.SPayload payload_MuteOffCommand = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.MuteOffCommand = System.Text.Encoding.UTF8.GetString(payload_MuteOffCommand.Payload);
					C1Packet.SPayload payload_MuteOnCommand = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.MuteOnCommand = System.Text.Encoding.UTF8.GetString(payload_MuteOnCommand.Payload);
					C1Packet.SPayload payload_DeviceVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.DeviceVersion = System.Text.Encoding.UTF8.GetString(payload_DeviceVersion.Payload);
					C1Packet.SPayload payload_SatDSPVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.SatDSPVersion = System.Text.Encoding.UTF8.GetString(payload_SatDSPVersion.Payload);
					C1Packet.SPayload payload_FpgaVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.FpgaVersion = System.Text.Encoding.UTF8.GetString(payload_FpgaVersion.Payload);
					C1Packet.SPayload payload_BlackfinVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.BlackfinVersion = System.Text.Encoding.UTF8.GetString(payload_BlackfinVersion.Payload);
					C1Packet.SPayload payload_HostDSPVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					this.HostDSPVersion = System.Text.Encoding.UTF8.GetString(payload_HostDSPVersion.Payload);

					// Children are read last with the same flags, so their notifications are also
					// suppressed when sendNotifications is false.
					C1Packet.SPayload payload_Gate = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					_Gate.SetPayloadData(payload_Gate, isCopy, sendNotifications);
					C1Packet.SPayload payload_NoiseCancellation = C1Packet.ByteArrayToPayload(payload.Payload, ref src);
					_NoiseCancellation.SetPayloadData(payload_NoiseCancellation, isCopy, sendNotifications);

					if (!sendNotifications)
					{
						// Turned back on before raising, otherwise OnPropertyChanged would drop
						// the summary event.
						_SendNotification = true;
						this.OnPropertyChanged("BeamFormingMicrophone");
					}
				}
				catch
				{
					// Turns notifications back on after a failure but raises no summary event;
					// fields set before the exception keep their new values.
					if (!sendNotifications) { _SendNotification = true; }
					bReturn = false;
				}
			}
			else
			{
				// A payload type other than 39 leaves every field untouched.
				bReturn = false;
			}

			return bReturn;
		}

		/// <summary>
		/// Builds this object's location path from the parent's nodes plus one node of type 29 with
		/// this ID, and stores it in LocationID. It then passes the path to the base without adding
		/// again, and to both children with addNode true. For example, with a two-node parent path
		/// this object gets three nodes.
		/// </summary>
		public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode node = new CIDNode();
				node.ObjectID = this.ID;
				node.Type = 29;

				// Copies into a new array one longer, so the caller's array is not modified.
				CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
				for (int i = 0; i < nodes.Length; i++)
				{
					newnodes[i] = nodes[i];
				}
				newnodes[newnodes.Length - 1] = node;

				// TotalSize is taken from the serialised length after Count and IDNode are set, so
				// it reflects the new path.
				this.LocationID.VersionNumber = 1;
				this.LocationID.Count = (byte)newnodes.Length;
				this.LocationID.IDNode = newnodes;

				C1Packet.SPayload payload_locationid;
				this.LocationID.GetPayloadData(out payload_locationid);
				this.LocationID.TotalSize = payload_locationid.Header.PayloadLength;
			}

			// When addNode is false, the existing LocationID is reused unchanged and only passed
			// on.
			base.SetLocationNodes(this.LocationID.IDNode, false);
			_Gate.SetLocationNodes(this.LocationID.IDNode, true);
			_NoiseCancellation.SetLocationNodes(this.LocationID.IDNode, true);
		}
		/// <summary>
		/// Treats this object's path as a prefix of the requested one. Equal length returns this
		/// object, a longer path is resolved by the children, and a shorter or differing path gives
		/// null. For example, own path [A,B] with request [A,B,C] asks the children, while [A,X]
		/// fails at the second node.
		/// </summary>
		public override Object GetLocalObject(CLocationID locationid)
		{
			Object obj = null;

			CLocationID thislocationid = this.LocationID;

			// A request shorter than this path cannot name this object or anything below it.
			if (thislocationid.Count <= locationid.Count)
			{
				bool found = true;

				for (ushort i = 0; i < thislocationid.Count; i++)
				{
					if (!thislocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						found = false;
						break;
					}
				}

				if (found)
				{
					// Extra nodes beyond this path name something below it, so the search moves to
					// the children.
					if (locationid.Count > thislocationid.Count)
					{
						obj = GetLocalObjectFromChild(locationid);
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
		/// Uses the same prefix walk as GetLocalObject. At an exact match only another
		/// CBeamFormingMicrophone is accepted and copied in through SetValues; any other object
		/// gives false.
		/// </summary>
		public override bool SetLocalObject(CLocationID locationid, Object obj)
		{
			bool bReturn = false;

			CLocationID thislocationid = this.LocationID;

			if (thislocationid.Count <= locationid.Count)
			{
				bool found = true;

				for (ushort i = 0; i < thislocationid.Count; i++)
				{
					if (!thislocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						found = false;
						break;
					}
				}

				if (found)
				{
					if (locationid.Count > thislocationid.Count)
					{
						// Longer paths are handed to the children in base, gate,
						// noise-cancellation order.
						bReturn = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CBeamFormingMicrophone)
					{
						this.SetValues((CBeamFormingMicrophone)obj);
						bReturn = true;
					}
				}
			}

			return bReturn;
		}
		/// <summary>
		/// Resolves the location first. For this object, the ID picks a property through literal
		/// case labels that match the _PropertyID statics, and unknown IDs go to the base. Gate or
		/// NoiseCancellation targets answer through their own GetValue. Returns null if the
		/// location resolves to nothing.
		/// </summary>
		public override Object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			Object obj = null;
			Object theobj = GetLocalObject(locationid);

			if (theobj != null)
			{
				if (theobj is CBeamFormingMicrophone)
				{
					// Values come back boxed with their own types: decimal, byte, uint, string or
					// byte array.
					switch (propertyid)
					{
						case 11:
							obj = this.OffAttenuation;
							break;
						case 12:
							obj = this.DecayRate;
							break;
						case 13:
							obj = this.MixerSelection;
							break;
						case 14:
							obj = this.AmbientLevel;
							break;
						case 17:
							obj = this.NonLinearProcessing;
							break;
						case 97:
							obj = this.HDEchoCancelMode;
							break;
						case 98:
							obj = this.BFMode;
							break;
						case 99:
							// Returns the live zone array, not a copy, so changes to it alter this
							// object.
							obj = this.BFZoneEnabled;
							break;
						case 100:
							obj = this.NotchSuccess;
							break;
						case 101:
							obj = this.NotchUse;
							break;
						case 108:
							obj = this.SerialNumber;
							break;
						case 65627:
							obj = this.AdaptiveAmbientEnable;
							break;
						case 65628:
							obj = this.ChairmanOverrideEnable;
							break;
						case 65629:
							obj = this.SpeechLevelEnable;
							break;
						case 65630:
							obj = this.HDEchoCancelEnable;
							break;
						case 65631:
							obj = this.HDReferenceSelectionChannel_3;
							break;
						case 65632:
							obj = this.HDReferenceSelectionChannel_1;
							break;
						case 65633:
							obj = this.HDReferenceSelectionChannel_2;
							break;
						case 65634:
							obj = this.HDReferenceSelectionObject_3;
							break;
						case 65635:
							obj = this.HDReferenceSelectionObject_1;
							break;
						case 65636:
							obj = this.HDReferenceSelectionObject_2;
							break;
						case 65637:
							obj = this.MuteCommandDeviceID;
							break;
						case 65638:
							obj = this.DeviceID;
							break;
						case 65639:
							obj = this.MuteCommandDeviceTypeID;
							break;
						case 65640:
							obj = this.MuteOffCommand;
							break;
						case 65641:
							obj = this.MuteOnCommand;
							break;
						case 65828:
							obj = this.DeviceVersion;
							break;
						case 65829:
							obj = this.SatDSPVersion;
							break;
						case 65830:
							obj = this.FpgaVersion;
							break;
						case 65831:
							obj = this.BlackfinVersion;
							break;
						case 65832:
							obj = this.HostDSPVersion;
							break;
						default:
							// IDs not listed here are passed to the base GetValue with the same
							// location.
							obj = base.GetValue(locationid, propertyid);
							break;
					}
				}
				else
				{
					// A CGate target answers through its own GetValue.
					if (theobj is CGate)
					{
						obj = ((CGate)theobj).GetValue(locationid, propertyid);
					}
					if (theobj is CNoiseCancellation)
					{
						obj = ((CNoiseCancellation)theobj).GetValue(locationid, propertyid);
					}
				}
			}

			return obj;
		}
		/// <summary>
		/// Converts the boxed value with Convert to the property's type and assigns through the
		/// setter, so clamping, step checks and toggles apply. A number outside the byte range,
		/// such as 300, makes Convert.ToByte throw OverflowException, which is not caught here.
		/// </summary>
		public override bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
		{
			bool bReturn = false;
			Object theobj = GetLocalObject(locationid);

			if (theobj != null)
			{
				if (theobj is CBeamFormingMicrophone)
				{
					switch (propertyid)
					{
						case 11:
							// Convert.ToDecimal accepts strings and other numeric types; a result
							// such as 10.3 is then dropped by the step check.
							this.OffAttenuation = Convert.ToDecimal(value);
							break;
						case 12:
							// Convert.ToByte rounds a fractional input to the nearest integer
							// before the setter clamps it.
							this.DecayRate = Convert.ToByte(value);
							break;
						case 13:
							this.MixerSelection = Convert.ToByte(value);
							break;
						case 14:
							this.AmbientLevel = Convert.ToDecimal(value);
							break;
						case 17:
							this.NonLinearProcessing = Convert.ToByte(value);
							break;
						case 97:
							this.HDEchoCancelMode = Convert.ToByte(value);
							break;
						case 98:
							this.BFMode = Convert.ToByte(value);
							break;
						case 99:
							// A cast, not a conversion: the value must already be a byte array,
							// and the array setter throws on any entry above 2.
							this.BFZoneEnabled = (Byte[])value;
							break;
						case 100:
							this.NotchSuccess = Convert.ToByte(value);
							break;
						case 101:
							this.NotchUse = Convert.ToByte(value);
							break;
						case 108:
							// Convert.ToString turns a null value into an empty string, which the
							// length check accepts.
							this.SerialNumber = Convert.ToString(value);
							break;
						case 65627:
							// Passing 2 toggles the flag, as with a direct assignment.
							this.AdaptiveAmbientEnable = Convert.ToByte(value);
							break;
						case 65628:
							this.ChairmanOverrideEnable = Convert.ToByte(value);
							break;
						case 65629:
							this.SpeechLevelEnable = Convert.ToByte(value);
							break;
						case 65630:
							this.HDEchoCancelEnable = Convert.ToByte(value);
							break;
						case 65631:
							this.HDReferenceSelectionChannel_3 = Convert.ToByte(value);
							break;
						case 65632:
							this.HDReferenceSelectionChannel_1 = Convert.ToByte(value);
							break;
						case 65633:
							this.HDReferenceSelectionChannel_2 = Convert.ToByte(value);
							break;
						case 65634:
							this.HDReferenceSelectionObject_3 = Convert.ToByte(value);
							break;
						case 65635:
							this.HDReferenceSelectionObject_1 = Convert.ToByte(value);
							break;
						case 65636:
							this.HDReferenceSelectionObject_2 = Convert.ToByte(value);
							break;
						case 65637:
							this.MuteCommandDeviceID = Convert.ToByte(value);
							break;
						case 65638:
							// Convert.ToUInt32 throws on negative numbers; values above
							// DeviceID_Max are clamped by the setter.
							this.DeviceID = Convert.ToUInt32(value);
							break;
						case 65639:
							this.MuteCommandDeviceTypeID = Convert.ToByte(value);
							break;
						case 65640:
							this.MuteOffCommand = Convert.ToString(value);
							break;
						case 65641:
							this.MuteOnCommand = Convert.ToString(value);
							break;
						case 65828:
							this.DeviceVersion = Convert.ToString(value);
							break;
						case 65829:
							this.SatDSPVersion = Convert.ToString(value);
							break;
						case 65830:
							this.FpgaVersion = Convert.ToString(value);
							break;
						case 65831:
							this.BlackfinVersion = Convert.ToString(value);
							break;
						case 65832:
							this.HostDSPVersion = Convert.ToString(value);
							break;
						default:
							bReturn = base.SetValue(locationid, propertyid, value);
							break;
					}
					bReturn = true;
				}
				else
				{
					if (theobj is CGate)
					{
						bReturn = ((CGate)theobj).SetValue(locationid, propertyid, value);
					}
					if (theobj is CNoiseCancellation)
					{
						bReturn = ((CNoiseCancellation)theobj).SetValue(locationid, propertyid, value);
					}
					else
					{
						bReturn = base.SetValue(locationid, propertyid, value);
					}
				}
			}

			return bReturn;
		}
		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Scales by 1000 and rounds to Int64 so the 0.5 step can be tested with integer modulo.
		/// 12.5 gives 12500 % 500 = 0 and is valid; 12.3 gives 12300 % 500 = 300 and is not.
		/// Convert.ToInt64 rounds to nearest, so 10.5004 becomes 10500 and passes.
		/// </summary>
		protected bool IsValidOffAttenuation(decimal offattenuation)
		{
			bool bReturn = true;

			if (Convert.ToInt64(offattenuation * 1000) < Convert.ToInt64(OffAttenuation_Min * 1000) || Convert.ToInt64(offattenuation * 1000) > Convert.ToInt64(OffAttenuation_Max * 1000))
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if (Convert.ToInt64(offattenuation * 1000) % Convert.ToInt64(OffAttenuation_Increment * 1000) != 0 && offattenuation != OffAttenuation_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Subtracts the minimum so steps count from 1. With step 1, any value in 1..3 passes, so
		/// only the range test can fail.
		/// </summary>
		protected bool IsValidDecayRate(byte decayrate)
		{
			bool bReturn = true;

			if (decayrate < DecayRate_Min || decayrate > DecayRate_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((decayrate - DecayRate_Min) % DecayRate_Increment != 0 && decayrate != DecayRate_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 1 through 10.
		/// </summary>
		protected bool IsValidMixerSelection(byte mixerselection)
		{
			bool bReturn = true;

			if (mixerselection < MixerSelection_Min || mixerselection > MixerSelection_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((mixerselection - MixerSelection_Min) % MixerSelection_Increment != 0 && mixerselection != MixerSelection_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Same scaled check over -80000..0. The C# remainder keeps the dividend's sign, so -12.3
		/// gives -300, still nonzero and rejected, while -12.5 gives 0.
		/// </summary>
		protected bool IsValidAmbientLevel(decimal ambientlevel)
		{
			bool bReturn = true;

			if (Convert.ToInt64(ambientlevel * 1000) < Convert.ToInt64(AmbientLevel_Min * 1000) || Convert.ToInt64(ambientlevel * 1000) > Convert.ToInt64(AmbientLevel_Max * 1000))
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if (Convert.ToInt64(ambientlevel * 1000) % Convert.ToInt64(AmbientLevel_Increment * 1000) != 0 && ambientlevel != AmbientLevel_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 0 through 3.
		/// </summary>
		protected bool IsValidNonLinearProcessing(byte nonlinearprocessing)
		{
			bool bReturn = true;

			if (nonlinearprocessing < NonLinearProcessing_Min || nonlinearprocessing > NonLinearProcessing_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((nonlinearprocessing - NonLinearProcessing_Min) % NonLinearProcessing_Increment != 0 && nonlinearprocessing != NonLinearProcessing_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 0 through 3, one value per echo-cancel mode in the description.
		/// </summary>
		protected bool IsValidHDEchoCancelMode(byte hdechocancelmode)
		{
			bool bReturn = true;

			if (hdechocancelmode < HDEchoCancelMode_Min || hdechocancelmode > HDEchoCancelMode_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdechocancelmode - HDEchoCancelMode_Min) % HDEchoCancelMode_Increment != 0 && hdechocancelmode != HDEchoCancelMode_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 1 through 4.
		/// </summary>
		protected bool IsValidBFMode(byte bfmode)
		{
			bool bReturn = true;

			if (bfmode < BFMode_Min || bfmode > BFMode_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((bfmode - BFMode_Min) % BFMode_Increment != 0 && bfmode != BFMode_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Accepts 0, 1 and 2 for a single zone; shared by the array setter, SetBFZoneEnabled and
		/// IsValid.
		/// </summary>
		protected bool IsValidBFZoneEnabled(byte bfzoneenabled)
		{
			bool bReturn = true;

			if (bfzoneenabled < BFZoneEnabled_Min || bfzoneenabled > BFZoneEnabled_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((bfzoneenabled - BFZoneEnabled_Min) % BFZoneEnabled_Increment != 0 && bfzoneenabled != BFZoneEnabled_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Accepts 0 through 2.
		/// </summary>
		protected bool IsValidNotchSuccess(byte notchsuccess)
		{
			bool bReturn = true;

			if (notchsuccess < NotchSuccess_Min || notchsuccess > NotchSuccess_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((notchsuccess - NotchSuccess_Min) % NotchSuccess_Increment != 0 && notchsuccess != NotchSuccess_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidNotchUse(byte notchuse)
		{
			bool bReturn = true;

			if (notchuse < NotchUse_Min || notchuse > NotchUse_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((notchuse - NotchUse_Min) % NotchUse_Increment != 0 && notchuse != NotchUse_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Null fails first, so Length is never read on null. Length is compared with the uint
		/// limits, so 0 to 20 characters pass.
		/// </summary>
		protected bool IsValidSerialNumber(String serialnumber)
		{
			bool bReturn = true;

			if (serialnumber == null || serialnumber.Length < SerialNumber_Min || serialnumber.Length > SerialNumber_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Accepts 0, 1 and the toggle code 2.
		/// </summary>
		protected bool IsValidAdaptiveAmbientEnable(byte adaptiveambientenable)
		{
			bool bReturn = true;

			if (adaptiveambientenable < AdaptiveAmbientEnable_Min || adaptiveambientenable > AdaptiveAmbientEnable_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((adaptiveambientenable - AdaptiveAmbientEnable_Min) % AdaptiveAmbientEnable_Increment != 0 && adaptiveambientenable != AdaptiveAmbientEnable_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidChairmanOverrideEnable(byte chairmanoverrideenable)
		{
			bool bReturn = true;

			if (chairmanoverrideenable < ChairmanOverrideEnable_Min || chairmanoverrideenable > ChairmanOverrideEnable_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((chairmanoverrideenable - ChairmanOverrideEnable_Min) % ChairmanOverrideEnable_Increment != 0 && chairmanoverrideenable != ChairmanOverrideEnable_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidSpeechLevelEnable(byte speechlevelenable)
		{
			bool bReturn = true;

			if (speechlevelenable < SpeechLevelEnable_Min || speechlevelenable > SpeechLevelEnable_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((speechlevelenable - SpeechLevelEnable_Min) % SpeechLevelEnable_Increment != 0 && speechlevelenable != SpeechLevelEnable_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidHDEchoCancelEnable(byte hdechocancelenable)
		{
			bool bReturn = true;

			if (hdechocancelenable < HDEchoCancelEnable_Min || hdechocancelenable > HDEchoCancelEnable_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdechocancelenable - HDEchoCancelEnable_Min) % HDEchoCancelEnable_Increment != 0 && hdechocancelenable != HDEchoCancelEnable_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 1 through 20.
		/// </summary>
		protected bool IsValidHDReferenceSelectionChannel_3(byte hdreferenceselectionchannel_3)
		{
			bool bReturn = true;

			if (hdreferenceselectionchannel_3 < HDReferenceSelectionChannel_3_Min || hdreferenceselectionchannel_3 > HDReferenceSelectionChannel_3_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionchannel_3 - HDReferenceSelectionChannel_3_Min) % HDReferenceSelectionChannel_3_Increment != 0 && hdreferenceselectionchannel_3 != HDReferenceSelectionChannel_3_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidHDReferenceSelectionChannel_1(byte hdreferenceselectionchannel_1)
		{
			bool bReturn = true;

			if (hdreferenceselectionchannel_1 < HDReferenceSelectionChannel_1_Min || hdreferenceselectionchannel_1 > HDReferenceSelectionChannel_1_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionchannel_1 - HDReferenceSelectionChannel_1_Min) % HDReferenceSelectionChannel_1_Increment != 0 && hdreferenceselectionchannel_1 != HDReferenceSelectionChannel_1_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidHDReferenceSelectionChannel_2(byte hdreferenceselectionchannel_2)
		{
			bool bReturn = true;

			if (hdreferenceselectionchannel_2 < HDReferenceSelectionChannel_2_Min || hdreferenceselectionchannel_2 > HDReferenceSelectionChannel_2_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionchannel_2 - HDReferenceSelectionChannel_2_Min) % HDReferenceSelectionChannel_2_Increment != 0 && hdreferenceselectionchannel_2 != HDReferenceSelectionChannel_2_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Any byte passes, since a minimum of 0 and a maximum of 255 span the whole type.
		/// </summary>
		protected bool IsValidHDReferenceSelectionObject_3(byte hdreferenceselectionobject_3)
		{
			bool bReturn = true;

			if (hdreferenceselectionobject_3 < HDReferenceSelectionObject_3_Min || hdreferenceselectionobject_3 > HDReferenceSelectionObject_3_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionobject_3 - HDReferenceSelectionObject_3_Min) % HDReferenceSelectionObject_3_Increment != 0 && hdreferenceselectionobject_3 != HDReferenceSelectionObject_3_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidHDReferenceSelectionObject_1(byte hdreferenceselectionobject_1)
		{
			bool bReturn = true;

			if (hdreferenceselectionobject_1 < HDReferenceSelectionObject_1_Min || hdreferenceselectionobject_1 > HDReferenceSelectionObject_1_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionobject_1 - HDReferenceSelectionObject_1_Min) % HDReferenceSelectionObject_1_Increment != 0 && hdreferenceselectionobject_1 != HDReferenceSelectionObject_1_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidHDReferenceSelectionObject_2(byte hdreferenceselectionobject_2)
		{
			bool bReturn = true;

			if (hdreferenceselectionobject_2 < HDReferenceSelectionObject_2_Min || hdreferenceselectionobject_2 > HDReferenceSelectionObject_2_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((hdreferenceselectionobject_2 - HDReferenceSelectionObject_2_Min) % HDReferenceSelectionObject_2_Increment != 0 && hdreferenceselectionobject_2 != HDReferenceSelectionObject_2_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The valid set is 0 through 16.
		/// </summary>
		protected bool IsValidMuteCommandDeviceID(byte mutecommanddeviceid)
		{
			bool bReturn = true;

			if (mutecommanddeviceid < MuteCommandDeviceID_Min || mutecommanddeviceid > MuteCommandDeviceID_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((mutecommanddeviceid - MuteCommandDeviceID_Min) % MuteCommandDeviceID_Increment != 0 && mutecommanddeviceid != MuteCommandDeviceID_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// The subtraction and modulo are unsigned; with a minimum of 0 and step 1, only the upper
		/// bound can fail.
		/// </summary>
		protected bool IsValidDeviceID(uint deviceid)
		{
			bool bReturn = true;

			if (deviceid < DeviceID_Min || deviceid > DeviceID_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((deviceid - DeviceID_Min) % DeviceID_Increment != 0 && deviceid != DeviceID_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		protected bool IsValidMuteCommandDeviceTypeID(byte mutecommanddevicetypeid)
		{
			bool bReturn = true;

			if (mutecommanddevicetypeid < MuteCommandDeviceTypeID_Min || mutecommanddevicetypeid > MuteCommandDeviceTypeID_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}
			else if ((mutecommanddevicetypeid - MuteCommandDeviceTypeID_Min) % MuteCommandDeviceTypeID_Increment != 0 && mutecommanddevicetypeid != MuteCommandDeviceTypeID_Max)
			{
				bReturn = false;	//	Not an increment, but a maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Empty strings pass; the limit is 5000 characters.
		/// </summary>
		protected bool IsValidMuteOffCommand(String muteoffcommand)
		{
			bool bReturn = true;

			if (muteoffcommand == null || muteoffcommand.Length < MuteOffCommand_Min || muteoffcommand.Length > MuteOffCommand_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		protected bool IsValidMuteOnCommand(String muteoncommand)
		{
			bool bReturn = true;

			if (muteoncommand == null || muteoncommand.Length < MuteOnCommand_Min || muteoncommand.Length > MuteOnCommand_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		/// <summary>
		/// At most 20 characters; the four other version checks below use the same limit.
		/// </summary>
		protected bool IsValidDeviceVersion(String deviceversion)
		{
			bool bReturn = true;

			if (deviceversion == null || deviceversion.Length < DeviceVersion_Min || deviceversion.Length > DeviceVersion_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		protected bool IsValidSatDSPVersion(String satdspversion)
		{
			bool bReturn = true;

			if (satdspversion == null || satdspversion.Length < SatDSPVersion_Min || satdspversion.Length > SatDSPVersion_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		protected bool IsValidFpgaVersion(String fpgaversion)
		{
			bool bReturn = true;

			if (fpgaversion == null || fpgaversion.Length < FpgaVersion_Min || fpgaversion.Length > FpgaVersion_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		protected bool IsValidBlackfinVersion(String blackfinversion)
		{
			bool bReturn = true;

			if (blackfinversion == null || blackfinversion.Length < BlackfinVersion_Min || blackfinversion.Length > BlackfinVersion_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		protected bool IsValidHostDSPVersion(String hostdspversion)
		{
			bool bReturn = true;

			if (hostdspversion == null || hostdspversion.Length < HostDSPVersion_Min || hostdspversion.Length > HostDSPVersion_Max)
			{
				bReturn = false;	//	Less than minimum or greater than maximum
			}

			return bReturn;
		}
		/// <summary>
		/// Compares only the held gate with another through CGate.Equals, not this object's own
		/// fields.
		/// </summary>
		public bool GateEquals(CGate other)
		{
			return (_Gate.Equals(other));
		}
		/// <summary>
		/// Compares only the held noise-cancellation child.
		/// </summary>
		public bool NoiseCancellationEquals(CNoiseCancellation other)
		{
			return (_NoiseCancellation.Equals(other));
		}

		/// <summary>
		/// Searches the base's children, then the gate, then noise cancellation, and returns the
		/// first non-null result; this order decides which one wins if two could match.
		/// </summary>
		protected object GetLocalObjectFromChild(CLocationID locationid)
		{
			Object obj = null;

			obj = base.GetLocalObjectFromChild(locationid);
			if (obj == null)
			{
				obj = _Gate.GetLocalObject(locationid);
			}
			if (obj == null)
			{
				obj = _NoiseCancellation.GetLocalObject(locationid);
			}

			return obj;
		}
		/// <summary>
		/// Tries the base first, then each child, and stops at the first that accepts the object.
		/// </summary>
		protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			bool bReturn = false;

			bReturn = base.SetLocalObjectToChild(locationid, obj);
			if (!bReturn)
			{
				bReturn = _Gate.SetLocalObject(locationid, obj);
			}
			if (!bReturn)
			{
				bReturn = _NoiseCancellation.SetLocalObject(locationid, obj);
			}

			return bReturn;
		}
		#endregion Private Methods

		#region INotifyPropertyChanged Members

		public override event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The scalar and string setters call this after storing. Nothing is raised without
		/// subscribers, or while _SendNotification is false during a quiet SetPayloadData.
		/// </summary>
		protected override void OnPropertyChanged(String name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion INotifyPropertyChanged Members
	}
	#endregion CBeamFormingMicrophone
}
