using System;
using System.Collections.Generic;
using System.Reflection;

using RmrProtocol_V10;

namespace SyneLia
{
    public partial class Constants
    {
        /// <summary>
        /// Fills PropertyTypeMapping from the RoomR object classes: each static X_PropertyID
        /// gives the id, and the type of property X gives the value type id (an enum counts as
        /// its underlying type). Text and any type without a RoomR value type map to 0.
        /// </summary>
        public static void InitPropertyTypeMapping()
        {
            var mapping = new Dictionary<uint, byte>();
            foreach (Type type in typeof(CRoomRObj).Assembly.GetTypes())
            {
                if (!typeof(CRoomRObj).IsAssignableFrom(type))
                {
                    continue;
                }

                foreach (PropertyInfo id in type.GetProperties(BindingFlags.Public | BindingFlags.Static))
                {
                    if (!id.Name.EndsWith("_PropertyID") || id.PropertyType != typeof(uint))
                    {
                        continue;
                    }

                    PropertyInfo value = type.GetProperty(id.Name.Substring(0, id.Name.Length - "_PropertyID".Length), BindingFlags.Public | BindingFlags.Instance);
                    if (value == null)
                    {
                        continue;
                    }

                    Type valueType = value.PropertyType.IsEnum ? Enum.GetUnderlyingType(value.PropertyType) : value.PropertyType;
                    RmrProtocol_V10.Constants.EDataType dataType;
                    mapping[(uint)id.GetValue(null, null)] = RmrProtocol_V10.C1Packet.CLRTypeToRoomRTypeID.TryGetValue(valueType, out dataType) ? (byte)dataType : (byte)0;
                }
            }

            PropertyTypeMapping = mapping;
        }
    }
}
