using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DanteController.Model.ModelHelper
{
    /// <summary>
    /// Deep copies of the serializable model objects (a device and its parts), so that a copy can be
    /// changed without touching the device it came from.
    /// </summary>
    public static class CloneObject
    {
        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
