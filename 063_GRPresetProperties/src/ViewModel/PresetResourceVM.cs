using RmrProtocol_V10;
using ViewModelSupport;

namespace GRPresetProperties.ViewModel
{
	public class PresetResourceVM : ViewModelBase
	{
		private bool _includedInPreset;
		private readonly bool _isGroup;
		private readonly string _name;
		private readonly ERoutableType _routableType = ERoutableType.EE_MAX;
		private readonly uint _id;
		private bool _isSelected;
		private readonly uint _physicalComponentID;
		private bool _isEnabled;

		/// <summary>
		/// Inclusion is set through the field, so a new resource always starts unselected, even
		/// when included.
		/// </summary>
		public PresetResourceVM(ERoutableType resourceType, uint id, string name, bool isGroup, bool includedInPreset = false)
		{
			this._routableType = resourceType;
			this._id = id;
			this._name = name;
			this._includedInPreset = includedInPreset;
			this._isGroup = isGroup;
		}

		public ERoutableType RoutableType
		{
			get
			{
				return this._routableType;
			}
		}

		public string GroupName
		{
			get
			{
				switch ( this._routableType )
				{
					// Several types share one heading, such as the two microphone kinds, so a
					// category can mix types.
					case ERoutableType.eInput_AnalogInput:
						return Properties.Resources.GroupHeader_Microphone;
					case ERoutableType.eInput_DirWirelessMicInput:
						return Properties.Resources.GroupHeader_Microphone;
					case ERoutableType.eInput_LineInput:
						return Properties.Resources.GroupHeader_LineInput;
					case ERoutableType.eInput_BeamformingMic:
						return Properties.Resources.GroupHeader_BeamformingMic;
					case ERoutableType.eOutput_LineOutput:
						return Properties.Resources.GroupHeader_LineOutput;
					case ERoutableType.eOutput_CombinedLine:
						return Properties.Resources.GroupHeader_LineOutput;
					case ERoutableType.eInput_CombinedMic:
						return Properties.Resources.GroupHeader_TelcoRx;
					case ERoutableType.eInput_VirtualMic:
						return Properties.Resources.GroupHeader_TelcoTx;
					case ERoutableType.eGroup_ProcBlock:
						return Properties.Resources.GroupHeader_ProcBlock;
					case ERoutableType.eGroup_Fader:
						return Properties.Resources.GroupHeader_Fader;
					case ERoutableType.eGroup_Gating:
						return Properties.Resources.GroupHeader_GatingGroup;
				}

				// Every type with no case, including the EE_MAX default, shares this empty
				// heading.
				return "";
			}
		}

		public bool IncludedInPreset
		{
			get
			{
				return this._includedInPreset;
			}
			set
			{
				// The rule kept between the two setters is that a selected resource is always
				// included. The setters call each other but cannot loop: clearing here only clears
				// selection, and selecting only sets inclusion. Both raise PropertyChanged even
				// when the value is unchanged.
				this._includedInPreset = value;
				this.RaisePropertyChanged("IncludedInPreset");
				if ( !this._includedInPreset )
				{
					this.IsSelected = false;
				}
			}
		}

		public bool IsGroup
		{
			get
			{
				return this._isGroup;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
		}

		public uint ID
		{
			get
			{
				return this._id;
			}
		}

		public bool IsSelected
		{
			get
			{
				return this._isSelected;
			}
			set
			{
				this._isSelected = value;
				this.RaisePropertyChanged("IsSelected");

				if ( this._isSelected )
				{
					this.IncludedInPreset = true;
				}
			}
		}

		public uint PhysicalComponentID
		{
			get
			{
				return this._physicalComponentID;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return _isEnabled;
			}
			set
			{
				this._isEnabled = value;
			}
		}
	}
}
