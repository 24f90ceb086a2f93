/*
 * Receives a count of validation exceptions through a single callback.
 */
namespace Common.Interfaces
{
	public interface IValidationExceptionHandler
	{
		void ValidationExceptionsChanged(int count);
	}
}
