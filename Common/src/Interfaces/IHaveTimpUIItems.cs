using System.Collections.Generic;

namespace Common.Interfaces
{
	public interface IHaveTimpUIItems
	{
		// an ID unique to each plugin
		long Id { get; }

		/// <summary>
		/// These are the menu items and toolbars that this plugin adds to the shared UI.
		/// </summary>
		IEnumerable<IMenuItemView> MenuItems { get; }
		IEnumerable<IToolbarView> Toolbars { get; }
	}
}
