namespace Common.Interfaces
{
	// Designates a custom view that can be used to create a menu item in the TIMP
	// (which behaves like a MenuItem).

	// Limitations: menu is in the top right. User can only switch between two 
	// top level items.
	public interface IMenuItemView
	{
		// an ID unique to each product using Common Framework 
		long Id { get; }
	}
}
