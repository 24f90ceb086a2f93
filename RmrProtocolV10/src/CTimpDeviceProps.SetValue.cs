using System;
using System.Reflection;

namespace RmrProtocol_V10
{
    public partial class CTimpDeviceProps
    {
        /// <summary>
        /// Writes a property by its *_PropertyID number through its setter, on this device or on the
        /// child section that locationid names. False when nothing there has that number.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            object obj = GetLocalObject(locationid);
            if (obj == null)
            {
                return false;
            }
            if (obj != this)
            {
                return ((dynamic)obj).SetValue(locationid, propertyid, value);
            }
            foreach (PropertyInfo id in GetType().GetProperties(BindingFlags.Static | BindingFlags.Public))
            {
                if (id.Name.EndsWith("_PropertyID") && Convert.ToUInt32(id.GetValue(null)) == propertyid)
                {
                    PropertyInfo property = GetType().GetProperty(id.Name.Substring(0, id.Name.Length - "_PropertyID".Length));
                    if (property == null || !property.CanWrite)
                    {
                        return false;
                    }
                    Type type = property.PropertyType;
                    property.SetValue(this, type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
                    return true;
                }
            }
            return false;
        }
    }
}
