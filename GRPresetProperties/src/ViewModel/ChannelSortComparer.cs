using RmrProtocol_V10;

namespace GRPresetProperties.ViewModel
{
	/// <summary>
	/// Orders by type rank, then groups ahead of non-groups, then by name.
	/// </summary>
	public class ChannelSortComparer : System.Collections.Generic.IComparer<PresetResourceVM>
	{
		public int Compare(PresetResourceVM x, PresetResourceVM y)
		{
			// Sort by resource type
			int a = this.CompareResourceType(x.RoutableType, y.RoutableType);

			// If not same, order. Otherwise, continue sorting
			if (a != 0)
			{
				return a;
			}

			// Sort by group
			a = this.CompareGroup(x.IsGroup, y.IsGroup);

			// If not same, order. Otherwise, continue sorting
			if (a != 0)
			{
				return a;
			}

			// Sort by name
			return string.Compare(x.Name, y.Name);
		}

		private int CompareGroup(bool a, bool b)
		{
			if (a == b)
			{
				return 0;
			}

			// Make group resource types appear before non-group types
			if (a == true)
			{
				return -1;
			}

			return 1;
		}

		private int CompareResourceType(ERoutableType a, ERoutableType b)
		{
			// Ranks stay between 0 and 150, so the subtraction cannot overflow. For example, line
			// input (2) against line output (50) gives -48.
			return this.ResourceTypeSortIndex(a) - this.ResourceTypeSortIndex(b);
		}

		private int ResourceTypeSortIndex(ERoutableType type)
		{
			// Ranks do not follow the enum order. Types with no case here, such as GatingGroup,
			// rank 150 and sort last.
			switch ( type )
			{
				case ERoutableType.Microphone:
					return 0;
				case ERoutableType.BasicMicrophone:
					return 3;
				case ERoutableType.BeamFormingMic:
					return 1;
				case ERoutableType.LineInput:
					return 2;
				case ERoutableType.Output:
					return 50;
				case ERoutableType.TelcoRx:
					return 4;
				case ERoutableType.OutputGR:
					return 51;
				case ERoutableType.TelcoTx:
					return 52;
				case ERoutableType.ProcessingBlock:
					return 100;
				case ERoutableType.Fader:
					return 101;
			}

			// Unknown type
			return 150;
		}
	}
}
