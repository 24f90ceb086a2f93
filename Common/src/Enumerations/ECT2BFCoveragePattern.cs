/*
 * Lists the coverage shapes, each linked to a localized description by a resource key. Numbering
 * starts at 1, so a zero-initialized value matches no member.
 */
namespace Common.Enumerations
{
	using CommonResources;
	using Common.Properties;
	using Common.Attributes;

	public enum ECT2BFCoveragePattern
	{
		[LocalizableDescriptionAttribute("BMACoveragePattern_Circle", typeof(CommonResources.Properties.Resources))]
		Circle = 1,
		[LocalizableDescriptionAttribute("BMACoveragePattern_Rectangle", typeof(CommonResources.Properties.Resources))]
		Rectangle = 2,
		[LocalizableDescriptionAttribute("BMACoveragePattern_SemiCircle", typeof(CommonResources.Properties.Resources))]
		SemiCircle = 3,
		/// <summary>
		/// Descriptions here come from CommonResources' resource class, not Common's. This key also
		/// has an AndSize suffix that the three shape keys lack.
		/// </summary>
		[LocalizableDescriptionAttribute("BMACoveragePatternAndSize_Custom", typeof(CommonResources.Properties.Resources))]
		Custom = 4
	}
}
