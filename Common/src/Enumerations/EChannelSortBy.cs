/*
 * Two ways to order a channel list, each with a localized description. Alphanumeric is 0, so it is
 * the type's default value.
 */
namespace Common.Enumerations
{
	using Common.Attributes;
	using Common.Properties;
	using CommonResources;

	public enum EChannelSortBy
	{
		[LocalizableDescriptionAttribute("ChannelSortBy_Alphanumeric", typeof(Common.Properties.Resources))]	Alphanumeric = 0,
		[LocalizableDescriptionAttribute("ChannelSortBy_Device", typeof(Common.Properties.Resources))]			Device_ConnectorIndex = 1
	};
}
