/*
 * A dialog view model's OK handler. Its bool result is returned to the caller.
 */
namespace Common.Interfaces
{
	public interface IDialogVM
	{
		bool OnOK();
	}
}
