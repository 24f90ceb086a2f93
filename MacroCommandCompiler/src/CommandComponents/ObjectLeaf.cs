using System;
using System.Reflection;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// A channel, device or other object of the room, with the device it sits on when the room
    /// knows it.
    /// </summary>
    public class ObjectLeaf : BaseLeaf
    {
        public ObjectLeaf(string name)
            : base(name, CommandTokenType.OBJECT)
        {
        }

        /// <summary>
        /// An object that is a property of its parent, named by the property.
        /// </summary>
        public ObjectLeaf(PropertyInfo info)
            : this(info.Name)
        {
            TypeName = info.PropertyType.Name;
        }

        /// <summary>
        /// The device data is the device's name, the kind of component and its connector index.
        /// </summary>
        public ObjectLeaf(string name, Tuple<string, string, int> deviceSpecificData)
            : this(name)
        {
            if (deviceSpecificData != null)
            {
                DeviceName = deviceSpecificData.Item1;
                TypeName = deviceSpecificData.Item2;
                ConnectorIndex = deviceSpecificData.Item3;
            }
        }

        public ObjectLeaf(string name, string deviceName, string typeName, int connectorIndex)
            : this(name, new Tuple<string, string, int>(deviceName, typeName, connectorIndex))
        {
        }

        public string DeviceName { get; private set; }

        public string TypeName { get; private set; }

        public int ConnectorIndex { get; private set; }
    }
}
