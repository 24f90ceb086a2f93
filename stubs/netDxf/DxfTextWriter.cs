// Stand-in for the netDxf library (not served by any package registry here): writes DXF group
// code and value pairs, own code.
using System.Globalization;
using System.IO;

namespace netDxf
{
    /// <summary>
    /// Writes each group code on one line and its value on the next, numbers in invariant
    /// culture, and hands out entity handles.
    /// </summary>
    internal class DxfTextWriter
    {
        private readonly TextWriter writer;
        private int handle;

        public DxfTextWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        public int HandleSeed
        {
            get { return handle + 1; }
        }

        public void Write(int code, string value)
        {
            writer.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            writer.WriteLine(value);
        }

        public void Write(int code, double value)
        {
            Write(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
        }

        public void Write(int code, int value)
        {
            Write(code, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A point as the group codes code, code + 10 and code + 20.
        /// </summary>
        public void Write(int code, Vector3 point)
        {
            Write(code, point.X);
            Write(code + 10, point.Y);
            Write(code + 20, point.Z);
        }

        /// <summary>
        /// The start of a table record: its type, handle, subclass markers and name.
        /// </summary>
        public void WriteTableRecord(string type, string subclass, string name)
        {
            Write(0, type);
            WriteHandle();
            Write(100, "AcDbSymbolTableRecord");
            Write(100, subclass);
            Write(2, name);
        }

        public void WriteHandle()
        {
            handle++;
            Write(5, handle.ToString("X"));
        }
    }
}
