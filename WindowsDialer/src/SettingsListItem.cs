/*
 * A plain pair of a settings name and its numeric ID.
 */
namespace WindowsDialer
{
	public class SettingsListItem
	{
		public string SettingsName { get; set; }
		public int ID { get; set; }
	}
}
