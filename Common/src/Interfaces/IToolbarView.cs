namespace Common.Interfaces
{
	// Designates a custom view that can be used to populate a cell on a Toolbar.
	public interface IToolbarView
	{
		// an ID unique to each product using Common Framework 
		long Id { get; }
	}
}
