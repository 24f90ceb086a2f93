/*
 * Exposes the window's active and allowed products as EActiveProduct values.
 */
using Common.Enumerations;

namespace Common.Interfaces
{
	public interface IMainWindow
	{
		EActiveProduct ActiveApps { get; }

		EActiveProduct AllowedApps { get; }
	}
}
