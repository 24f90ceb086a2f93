using System.IO;

namespace Common.Helpers
{
    /// <summary>
    /// Reads the SDF files the model writes.
    /// </summary>
    public static class SDFFileType
    {
        /// <summary>
        /// The whole file as it stands on disk.
        /// </summary>
        public static byte[] ReadBinaryFile(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }
    }
}
