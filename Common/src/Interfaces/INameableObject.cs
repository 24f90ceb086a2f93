/*
 * Gives an object a uint ID and an ENameableObjectType imported from Utahsystem.
 */
namespace Common.Interfaces
{
	using static Utahsystem;

	public interface INameableObject
	{
		uint NameableID { get; }

		ENameableObjectType NameableObjectType { get; }
	}
}
