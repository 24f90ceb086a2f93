/*
 * A toolbar entry's header, an image held as a plain object, and a settable command.
 */
using System.Windows.Input;

namespace Common.Interfaces
{
	public interface IToolbarItem
	{
		string Header { get; }

		object ItemImage { get; }

		ICommand Command { get; set; }
	  }
}
