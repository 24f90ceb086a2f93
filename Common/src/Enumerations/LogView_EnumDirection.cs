/*
 * Ascending or descending order with localized descriptions. Implicit numbering makes Ascending 0,
 * which is the type's default value.
 */
namespace Common.Enumerations
{
	using Common.Attributes;
	using Common.Properties;
	using CommonResources;

	public enum LogView_EnumDirection
	{		[LocalizableDescriptionAttribute("LogView_EnumDirection_Ascending", typeof(Common.Properties.Resources))]		Ascending,
		[LocalizableDescriptionAttribute("LogView_EnumDirection_Descending", typeof(Common.Properties.Resources))]		Descending
	}
}
