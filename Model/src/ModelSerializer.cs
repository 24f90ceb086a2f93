using System;
using System.Reflection;
using System.Xml.Linq;

namespace Model
{
    /// <summary>
    /// helper class to handle xml load and saving
    /// </summary>
    public class ModelSerializer
    {
        /// <summary>
        /// converts string to field type
        /// </summary>
        /// <param name="str">string</param>
        /// <param name="field">field</param>
        /// <returns>value</returns>
        internal static object StringToTypeValue(string str, FieldInfo field)
        {
            // Only string, bool, TimeZoneInfo and Int32 fields are supported. Any other field type
            // yields null.
            if (field.FieldType.Equals(typeof(string)))
            {
                return Convert.ChangeType(str, field.FieldType);
            }
            else if (field.FieldType.Equals(typeof(bool)))
            {
                // bool.Parse accepts "True" or "False" in any letter case and throws on anything
                // else, including an empty string.
                return Convert.ChangeType(bool.Parse(str), field.FieldType);
            }
            else if (field.FieldType.Equals(typeof(TimeZoneInfo)))
            {
                TimeZoneInfo value = null;
                // An empty string maps back to null, matching TypeValueToString, which writes null
                // as an empty string.
                if (string.IsNullOrEmpty(str))
                {
                    return value;
                }

                // An unknown id throws TimeZoneNotFoundException.
                value = TimeZoneInfo.FindSystemTimeZoneById(str);
                return Convert.ChangeType(value, field.FieldType);
            }
            else if (field.FieldType.Equals(typeof(Int32)))
            {
                // Int32.Parse throws on empty text or on values outside the Int32 range.
                return Convert.ChangeType(Int32.Parse(str), field.FieldType);
            }

            return null;
        }

        /// <summary>
        /// converts the type to string
        /// </summary>
        /// <param name="field">the field</param>
        /// <param name="obj">the type object</param>
        /// <returns>string values</returns>
        internal static string TypeValueToString(FieldInfo field, object obj)
        {
            // Null values are written as empty strings.
            if (field.GetValue(obj) == null)
            {
                return string.Empty;
            }
            else if (field.FieldType.Equals(typeof(TimeZoneInfo)))
            {
                // The Id is written so that FindSystemTimeZoneById can read it back.
                return ((TimeZoneInfo)field.GetValue(obj)).Id;
            }

            return field.GetValue(obj).ToString();
        }

        /// <summary>
        /// Unserializes the data from the collection element data
        /// </summary>
        /// <param name="xElement">the element</param>
        /// <param name="obj">the target</param>
        internal static void Unserialize(XElement xElement, object obj)
        {
            if (xElement != null)
            {
                // Only public fields are handled. Properties are never serialized.
                FieldInfo[] fields = obj.GetType().GetFields();
                foreach (var field in fields)
                {
                    // Looks for a child element named after the runtime type, so the caller passes
                    // the parent of the element Serialize produced. If that child is missing,
                    // Element returns null and the Attribute call throws.
                    XAttribute attribute = xElement.Element(obj.GetType().Name).Attribute(field.Name);
                    // A missing attribute leaves the field at its current value.
                    if (attribute != null)
                    {
                        field.SetValue(obj, ModelSerializer.StringToTypeValue(attribute.Value, field));
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the data to the XElement
        /// </summary>
        /// <param name="obj">the source</param>
        /// <returns>xElement</returns>
        internal static XElement Serialize(object obj)
        {
            XElement xElement = new XElement(obj.GetType().Name);

            FieldInfo[] fields = obj.GetType().GetFields();
            foreach (var field in fields)
            {
                // Every public field is written, with nulls written as empty strings.
                xElement.SetAttributeValue(field.Name, ModelSerializer.TypeValueToString(field, obj));
            }

            return xElement;
        }
    }
}
