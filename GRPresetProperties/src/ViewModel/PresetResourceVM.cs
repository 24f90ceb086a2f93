/*
 * Holds one routable resource for preset editing: its type, id, name and group flag are fixed at
 * construction, while preset inclusion and selection can change. Selecting a resource includes it,
 * and excluding it deselects it, so a selected resource stays included. GroupName maps the type to
 * a localized heading, and the tri-state converter groups resources by that heading.
 */
using RmrProtocol_V10;
using ViewModelSupport;

namespace GRPresetProperties.ViewModel
{
	public class PresetResourceVM : ViewModelBase
	{
		private bool _includedInPreset;
		private readonly bool _isGroup;
		private readonly string _name;
		private readonly ERoutableType _routableType = ERoutableType.Unknown;
		private readonly uint _id;
		private bool _isSelected;
		private readonly uint _physicalComponentID;
		private bool _isEnabled;

		/// <summary>
		/// A new resource starts unselected and, unless told otherwise, outside the preset.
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
				// Microphone and BasicMicrophone share one heading, and Output and OutputGR share
				// another, so each pair falls into the same group.
				switch ( this._routableType )
				{
					case ERoutableType.Microphone:
						return Properties.Resources.GroupHeader_Microphone;
					case ERoutableType.BasicMicrophone:
						return Properties.Resources.GroupHeader_Microphone;
					case ERoutableType.LineInput:
						return Properties.Resources.GroupHeader_LineInput;
					case ERoutableType.BeamFormingMic:
						return Properties.Resources.GroupHeader_BeamformingMic;
					case ERoutableType.Output:
						return Properties.Resources.GroupHeader_LineOutput;
					case ERoutableType.OutputGR:
						return Properties.Resources.GroupHeader_LineOutput;
					case ERoutableType.TelcoRx:
						return Properties.Resources.GroupHeader_TelcoRx;
					case ERoutableType.TelcoTx:
						return Properties.Resources.GroupHeader_TelcoTx;
					case ERoutableType.ProcessingBlock:
						return Properties.Resources.GroupHeader_ProcBlock;
					case ERoutableType.Fader:
						return Properties.Resources.GroupHeader_Fader;
					case ERoutableType.GatingGroup:
						return Properties.Resources.GroupHeader_GatingGroup;
				}

				// Every type with no case, including the Unknown default, shares this empty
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
				this._includedInPreset = value;
				this.RaisePropertyChanged("IncludedInPreset");
				// Clearing inclusion also clears selection; that setter only calls back here when
				// set to true, so the pair cannot loop.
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

				// Selecting forces inclusion; the inclusion setter only touches IsSelected when
				// set to false, so this call ends there.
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
