/*
 * Moves to a view with any number of untyped payload objects, possibly none. Receivers must cast
 * them.
 */
using Common.Enumerations;

namespace Common.Interfaces
{
	public interface INavigate
	{
		#region Interface
		void NavigateTo(ViewType viewType, params object[] payload);
		#endregion
	}
}
