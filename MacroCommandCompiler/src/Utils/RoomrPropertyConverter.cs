using System;
using System.Linq;
using System.Text;
using MacroCommandCompiler.CommandComponents;
using RmrProtocol_V10;
using Model.Interfaces;
using Model;
using ZalviVio;
using RoomRWrappers.Enumerations;
using MacroCommandCompiler.Properties;
using Common.Converters;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Retrieves, converts and checks to make sure that the values are doing OK
    /// before being fed into the macro command.
    /// </summary>
    public class RoomrPropertyConverter
    {
        /// <summary>
        /// Retrieves metadata constants of a Roomr property contained within the hierarchy of a
        /// RoomResource inferred recursively from the location and property name parameters,
        /// Use these parent constants to convert a string to a T; then snap the value into validity
        /// (position out of range values to the min or max of the range) and serialize this data into a byte array
        /// </summary>
        /// <typeparam name="T">The type of the value to convert to.</typeparam>
        /// <param name="input">Value to convert.</param>
        /// <param name="errorReporter">Tool for reporting IdLeaf errors</param>
        /// <param name="roomModel">The room model</param>
        /// <param name="parentLocation">A location string to the parent that contains this data. If it is a property of a Dante window, for example, it would point to the outer Dsp.</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>Null or a correctly formed byte array containing the serialized data</returns>
        public static byte[] ConvertToBytes<T>(string input, IErrorReporter errorReporter, IRoomResources roomModel, string parentLocation, string propertyName)
        {
            // Only the type of the resolved location is used; the instance in the tuple is
            // ignored.
            Tuple<Type, object> parentTuple = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, parentLocation);
            return ConvertToBytes<T>(input, errorReporter, parentTuple.Item1, propertyName);
        }

        /// <summary>
        /// Retrieves metadata constants of a Roomr property contained within the hierarchy of a
        /// parent type inferred from the type and property name parameters,
        /// Use these parent constants to convert a string to a T; then snap the value into validity
        /// (position out of range values to the min or max of the range) and serialize this data into a byte array
        /// </summary>
        /// <typeparam name="T">The type of the value to convert to.</typeparam>
        /// <param name="input">Value to convert.</param>
        /// <param name="errorReporter">Tool for reporting IdLeaf errors</param>
        /// <param name="parentType">The parent type of the property (This is required because it has to search for the constant by resource type)</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>Null or a correctly formed byte array containing the serialized data</returns>
        public static byte[] ConvertToBytes<T>(string input, IErrorReporter errorReporter, Type parentType, string propertyName)
        {
            // Stays null on any range or overflow error, so callers must check for null rather
            // than for an empty array.
            byte[] extractedBytes = null;

            // In order to convert to a T and use the constants we need the metadata constants that are contained within
            // the type of RoomResource we got from GetPropertyTypeAndInstanceOfLocation
            RoomrPropertyConst<T> metaData = ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName);

            try
            {
                // We have the metadata containing the constants, check to see if the 
                // conversion lands within the bounds of the min/max
                T convertedValue = StringConverters<T>.Default.Convert(input, metaData.Default);

                // The range is looked up again by parent type and name, so it uses the same
                // constants as metaData.
                if (IsPropertyInRange(convertedValue, parentType, propertyName))
                {
                    // The wire type ID comes from T's CLR type; a T that is not in the map throws
                    // KeyNotFoundException.
                    extractedBytes = C1Packet.ObjectToBytes(
                        C1Packet.CLRTypeToRoomRTypeID[typeof(T)],
                        convertedValue);
                }
                else if (propertyName == "Mute")
                {
                    extractedBytes = C1Packet.ObjectToBytes(
                        C1Packet.CLRTypeToRoomRTypeID[typeof(T)],
                        convertedValue);
                }
                else
                {
                    errorReporter.ReportError(Resources.PropertyOutOfRangeError, propertyName, metaData.Min, metaData.Max);
                }
            }
            catch (OverflowException overflowEx)
            {
                errorReporter.ReportError(Resources.PropertyOutOfRangeError, propertyName, metaData.Min, metaData.Max);
            }

            return extractedBytes;
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, format it accoridng
        /// to the metadata found in the form of a const object within the hierarchy of a 
        /// given RoomResource model gathered from the property and location string.
        /// 
        /// This method solves the problem that if you subscribe to a property's state
        /// via its C1 protocol property id (such as C1 PeqFilter Q), it may produce 
        /// a value that you cannot format for display since call back may produce a 
        /// value that was not interpreted (and hence range-limited) in the model.. 
        /// 
        /// Method can also do display-formatting of enumerations using the C1 EnumDescriptionAttribute
        /// on enums defined in C1Property.cs
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="roomModel">The room model</param>
        /// <param name="locationStr">The location string to the property in string format</param>
        /// <param name="propertyName">The property name</param>
        /// <param name="displayType">If T is an enum, pass in the ennum type to attempt the conversion</param>
        /// <returns>Returns a formatted string of value</returns>
        public static string FormatValueWithConstraints<T>(T value, IRoomResources roomModel, string locationStr, string propertyName, Type displayType = null, Kernel kernel = null)
        {
            // Enum display goes through the description attribute of displayType instead of the
            // plain value text.
            if (displayType != null && displayType.IsEnum)
            {
                // On/off and boolean values are shown through their toggle enums, so the text
                // comes from those descriptions.
                if (displayType == typeof(EOnOff))
                {
                    displayType = typeof(EOnOffToggle);
                }
                else if (displayType == typeof(EBoolean))
                {
                    displayType = typeof(EBooleanToggle);
                }

                T clampedVal = LimitPropertyValueWithConstraints(value, roomModel, locationStr, propertyName, kernel);
                // For a value type T this check is never true, so missing metadata shows
                // default(T), for example 0, not an empty string.
                if (clampedVal == null)
                {
                    return string.Empty;
                }

                // Use the C1 Enum Description attribute mapping here  on the enum values
                Enum convertedEnum = EnumDescription.ValueOf(displayType, string.Format("{0}", clampedVal));
                // A signal generator value with no defined member shows as empty rather than as a
                // raw number.
                if (displayType == typeof(ESignalGeneratorType) && !Enum.IsDefined(typeof(ESignalGeneratorType), convertedEnum))
                {
                    return string.Empty;
                }

                return EnumDescription.GetDescription(convertedEnum);
            }
            else
            {
                T clampedVal = LimitPropertyValueWithConstraints(value, roomModel, locationStr, propertyName, kernel);
                if (clampedVal == null)
                {
                    return string.Empty;
                }
                return string.Format("{0}", clampedVal);
            }
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, format it accoridng
        /// to the metadata found in the form of a const object within the hierarchy of a 
        /// given by a parent type gathered by the type and property name. Suitable for use in
        /// macro command's message formatting in "missing" things like The query 'limitations'.
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="parentType">The type of RoomResource to query for consts by property name member names</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>Returns a formatted string of value</returns>
        public static string FormatValueWithConstraints<T>(T value, Type parentType, string propertyName)
        {
            // Unlike the room-model overload, this one has no null guard; missing metadata throws.
            return string.Format("{0}", LimitPropertyValueWithConstraints(value, parentType, propertyName));
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, snap the value into
        /// the range specified by the model. 
        /// 
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="roomModel">The room model</param>
        /// <param name="locationStr">The location string to the property in string format</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>Returns the value snaped to min or max value based only on the model property metadata max and min</returns>
        public static T LimitPropertyValueWithConstraints<T>(T value, IRoomResources roomModel, string locationStr, string propertyName, Kernel kernel = null)
        {
            RoomrPropertyConst<T> metaData = ModelWalker.GetPropertyConstantsFromParent<T>(roomModel, locationStr, propertyName, kernel);
            if (metaData == null)
            {
                // Missing metadata gives default(T) instead of an error, which callers treat as
                // nothing to show.
                return default(T);
            }
            // Mute is never clamped, which matches the serialization rule in ConvertToBytes.
            if (propertyName == "Mute")
            {
                return value;
            }
            return metaData.SnapValueInRange(value);
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, snap the value into
        /// the range specified by the model.
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="parentType">The type of RoomResource to query for consts by property name member names</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>Returns the value snaped to min or max value based only on the model property metadata max and min</returns>
        public static T LimitPropertyValueWithConstraints<T>(T value, Type parentType, string propertyName)
        {
            return ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName).SnapValueInRange(value);
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, check to see it falls in the min/max range
        /// and return the result
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="roomModel">The room model</param>
        /// <param name="locationStr">The location string to the property in string format</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>bool based on whether the property is in range</returns>
        public static bool IsPropertyInRange<T>(T value, IRoomResources roomModel, string locationStr, string propertyName)
        {
            // Unlike LimitPropertyValueWithConstraints, there is no null check here, so a property
            // without constants throws.
            RoomrPropertyConst<T> metaData = ModelWalker.GetPropertyConstantsFromParent<T>(roomModel, locationStr, propertyName, null);
            return metaData.IsInRange(value);
        }

        /// <summary>
        /// Given a T value that represents a Roomr complex property, check to see it falls in the min/max range
        /// and return the result
        /// </summary>
        /// <typeparam name="T">The type of the value representing a complex Roomr property.</typeparam>
        /// <param name="value">Value to format. using message formatting command substitution/condition syntax</param>
        /// <param name="parent">The parent of the property</param>
        /// <param name="propertyName">The property name</param>
        /// <returns>bool based on whether the property is in range</returns>
        public static bool IsPropertyInRange<T>(T value, Type parent, string propertyName)
        {
            return ModelWalker.GetPropertyConstantsFromParent<T>(parent, propertyName).IsInRange(value);
        }
    }
}
