/*
 * Two options, FrontPanelUSB at 0 and Reassign at 1, each linked to a localized description
 * through a resource key.
 */
namespace Common.Enumerations
{
	using Common.Attributes;
	using Common.Properties;
	using CommonResources;

	public enum VoipUSBMACAssignment
	{
		[LocalizableDescriptionAttribute("VoipUSBMacAssignment_FrontPanel", typeof(Common.Properties.Resources))]	FrontPanelUSB = 0,
		[LocalizableDescriptionAttribute("VoipUSBMacAssignment_Reassign", typeof(Common.Properties.Resources))]	Reassign = 1
	}
}
