/*
 * Round-trips an object through bytes. FromByteArray starts reading at offset, which defaults to
 * 0.
 */
namespace Common.Interfaces
{
	public interface IDSSerialization
	{
		byte[] ToByteArray();

		int FromByteArray(byte[] data, int offset = 0);

		object GetDSObject();
	}
}
