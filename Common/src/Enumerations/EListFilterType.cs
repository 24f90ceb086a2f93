/*
 * Picks whether a list shows all items or only available ones. All is 0, the type's default, and
 * each option has a localized description.
 */
namespace Common.Enumerations
{
	using Common.Attributes;
	using Common.Properties;
	using CommonResources;

	public enum EListFilterType
	{		[LocalizableDescriptionAttribute("ListFilterType_All", typeof(Common.Properties.Resources))]			All = 0,
			[LocalizableDescriptionAttribute("ListFilterType_Available", typeof(Common.Properties.Resources))]		Available = 1
	};
}
