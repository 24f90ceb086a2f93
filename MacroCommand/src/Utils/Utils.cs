using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.Converters;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Enumerations;
using ZalviVio;
using Common;
using System.Windows.Controls;
using System.Linq.Expressions;
using Common.Devices;
using MacroCommandCompiler.CommandComponents;

namespace MacroCommandCompiler.Utils
{
#if MACROCOMMAND_OWN_COPIES // built from MacroCommandCompiler's Utils: DanteDeviceInfo and RoomrPropertyConst
    static class DanteDeviceInfo
    {
        internal static DeviceCardInfo.DeviceCardType GetDanteCardType(DeviceInfo.ProductID deviceProductID)
        {
            // Only the product IDs listed below map to a Dante card type. Every other model,
            // including the TTM 8 mixer, gives UNKNOWN.
            DeviceCardInfo.DeviceCardType cardType = DeviceCardInfo.DeviceCardType.UNKNOWN;
            switch (deviceProductID)
            {
                case DeviceInfo.ProductID.DTD_DNT_6HA8_OUTPUT:
                    cardType = DeviceCardInfo.DeviceCardType.DANTE_DR;
                    break;
                case DeviceInfo.ProductID.TESIRA_SERVER:
                case DeviceInfo.ProductID.TESIRA_PRO_IO_CARD:
                case DeviceInfo.ProductID.TESIRA_EXPANSION_CARD:
                case DeviceInfo.ProductID.TESIRA_SS_AVB_DN_CARD:
                case DeviceInfo.ProductID.SOFTWARE_SERVER:
                    cardType = DeviceCardInfo.DeviceCardType.DANTE_INPUT;
                    break;
                case DeviceInfo.ProductID.AD_DNT_6HA8_INPUT:
                    cardType = DeviceCardInfo.DeviceCardType.DANTE_AD;
                    break;
                case DeviceInfo.ProductID.TTM_8_MIXER:
                default:
                    cardType = DeviceCardInfo.DeviceCardType.UNKNOWN;
                    break;
            }

            return cardType;
        }
    }

    /// <summary>
    /// Limits and metadata for one device property: range, step, default value and display
    /// precision.
    /// </summary>
    public class RoomrPropertyConst<T> : IRoomrPropertyMetadataBase
    {

        public RoomrPropertyConst()
        {
        }

        public RoomrPropertyConst(T min, T max, T increment, T defVal, byte precision, ushort propId, string description, ushort pTypeID)
            : this()
        {
            Min = min;
            Max = max;
            Increment = increment;
            Default = defVal;
            Precision = precision;
            PropertyID = propId;
            Description = description;
            PropertyTypeID = pTypeID;
        }

        public T Min { get; set; }

        public T Max { get; set; }

        public T Increment { get; set; }

        public T Default { get; set; }

        public byte Precision { get; set; }

        public uint PropertyID { get; set; }

        public ushort PropertyTypeID { get; set; }

        public string Description { get; set; }



        /// <summary>
        /// Clamps to the inclusive range [Min, Max]. With Min 0 and Max 10, -3 gives 0, 12 gives 10
        /// and 5 stays 5. T must implement IComparable&lt;T&gt;.
        /// </summary>
        public T SnapValueInRange(T testValue)
        {
            IComparable<T> converted = testValue as IComparable<T>;
            if (converted.CompareTo(Min) < 0)
                return Min;
            if (converted.CompareTo(Max) > 0)
                return Max;
            return testValue;
        }

        /// <summary>
        /// A value is in range exactly when clamping leaves it unchanged, so Min and Max themselves
        /// count as in range.
        /// </summary>
        public bool IsInRange(T testValue)
        {
            T snappedValue = SnapValueInRange(testValue);
            IComparable<T> converted = testValue as IComparable<T>;
            bool returnResult = converted.CompareTo(snappedValue) == 0;
            if (returnResult == false)
                return false;



            return true;
        }

    }

#endif
    /// <summary>
    /// Because this is a struct, SetInstance changes only the copy it is called on; other copies
    /// keep their old instance.
    /// </summary>
    public struct PropertyData
    {
        private readonly string _name;
   
        private readonly Type _type;
        private object _instance;
        private readonly Func<object, object> _getter;
        private readonly Func<object, object, object> _setter;

        public PropertyData(string name, Type type, object instance,
            Func<object, object> getter, Func<object, object, object> setter)
        {
            _name = name;
            _instance = instance;
            _type = type;
            _getter = getter;
            _setter = setter;
        }

        public string Name
        {
            get { return _name; }
        }

        public Type Type
        {
            get { return _type; }
        }

        public void SetInstance(object instance)
        {
            _instance = instance;
        }

        public Object Value
        {
            get
            {
                // With no getter the value reads as null, and with no setter a write is ignored.
                // Whatever the setter returns is dropped.
                return _getter != null ? _getter(_instance) : null;
            }
            set
            {
                if (_setter != null)
                    _setter(_instance, value);
            }
        }
    }


#if MACROCOMMAND_OWN_COPIES // built from MacroCommandCompiler's Utils
    public class RoomrPropertyConverter
    {
        public static byte[] ConvertToBytes<T>(string input, IErrorReporter errorReporter, IRoomResources roomModel, string parentLocation, string propertyName)
        {
            // Only the type found at the location is used; the instance part of the result is not.
            var data = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, parentLocation);
            return ConvertToBytes<T>(input, errorReporter, data.Item1, propertyName);
        }

        public static byte[] ConvertToBytes<T>(string input, IErrorReporter errorReporter, Type parentType, string propertyName)
        {
           
            byte[] propertyValueAsBytes = null; ;
            RoomrPropertyConst<T> constraints = ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName);
            try
            {
                T convertedValue;
                convertedValue = StringConverters<T>.Default.Convert(input, constraints.Default);
                if (IsPropertyInRange<T>(convertedValue, parentType, propertyName))
                {
                    // T must have an entry in the CLR-to-RoomR type map; the dictionary indexer
                    // throws KeyNotFoundException for any other type, and only OverflowException
                    // is caught here.
                    propertyValueAsBytes = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(T)], convertedValue);
                }
                else
                    if (propertyName == "Mute")
                    {
                        propertyValueAsBytes = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(T)], convertedValue);
                    }
                    else
                        errorReporter.ReportError(Properties.Resources.PropertyOutOfRangeError, propertyName, constraints.Min, constraints.Max);

            }
            catch (OverflowException)
            {
                errorReporter.ReportError(Properties.Resources.PropertyOutOfRangeError, propertyName, constraints.Min, constraints.Max);
            }
            // Null means the value was rejected and an error was reported; callers get no bytes to
            // send.
            return propertyValueAsBytes;
        }

        public static string FormatValueWithConstraints<T>(T value, IRoomResources roomModel, string locationStr, string propertyName, Type displayType = null)
        {
            if (displayType != null && displayType.IsEnum)
            {
                // On/off and boolean properties are described through their toggle enums. The
                // value's text form is what gets looked up in the display enum.
                if (displayType == typeof(EOnOff))
                    displayType = typeof(EOnOffToggle);
                else if (displayType == typeof(EBoolean))
                    displayType = typeof(EBooleanToggle);

                T limitedVal = LimitPropertyValueWithConstraints(value, roomModel, locationStr, propertyName);
                // Only a reference-type T can be null here; for numeric T, missing constraints
                // give default(T), for example 0, which is still formatted.
                if (limitedVal == null)
                    return string.Empty;
                return EnumDescription.GetDescription(EnumDescription.ValueOf(displayType, string.Format("{0}", limitedVal)));
            }


            var constrainedValue = LimitPropertyValueWithConstraints(value, roomModel, locationStr, propertyName);
            if (constrainedValue == null)
                return string.Empty;
            return string.Format("{0}", constrainedValue);
        }

        public static string FormatValueWithConstraints<T>(T value, Type parentType, string propertyName)
        {
            return string.Format("{0}", LimitPropertyValueWithConstraints(value, parentType, propertyName));
        }

        public static T LimitPropertyValueWithConstraints<T>(T value, IRoomResources roomModel, string locationStr, string propertyName)
        {
            RoomrPropertyConst<T> constraints = ModelWalker.GetPropertyConstantsFromParent<T>(roomModel, locationStr, propertyName);
            // Without constraints for the location the result is default(T), not the input value.
            if (constraints == null)
                return default(T);
            // Mute bypasses clamping here too, matching how ConvertToBytes encodes it.
            if (propertyName == "Mute")
                return value;

            return constraints.SnapValueInRange(value);
        }

        public static T LimitPropertyValueWithConstraints<T>(T value, Type parentType, string propertyName)
        {
            RoomrPropertyConst<T> constraints = ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName);
            return constraints.SnapValueInRange(value);
        }

        public static bool IsPropertyInRange<T>(T value, IRoomResources roomModel, string locationStr, string propertyName)
        {
            RoomrPropertyConst<T> constraints = ModelWalker.GetPropertyConstantsFromParent<T>(roomModel, locationStr, propertyName);
            return constraints.IsInRange(value);
        }

        public static bool IsPropertyInRange<T>(T value, Type parent, string propertyName)
        {
            RoomrPropertyConst<T> constraints = ModelWalker.GetPropertyConstantsFromParent<T>(parent, propertyName);
            return constraints.IsInRange(value);
        }
    }

#endif
    public class StringConverters<T> : IStringConverter<T>
    {
        private readonly Func<string, T, T> _conversion;

        /// <summary>
        /// Looked up from the shared table on every access; no converter is cached per T.
        /// </summary>
        public static IStringConverter<T> Default
        {
            get { return DefaultStringConverters.GetDefaultConverters<T>(); }
        }

        internal StringConverters(Func<string, T, T> conversion)
        {
            _conversion = conversion;
        }

        public T Convert(string input, T defValue)
        {
            return _conversion(input, defValue);
        }
    }

    public class DefaultStringConverters
    {
        private static readonly Dictionary<Type, object> _converters;


        static DefaultStringConverters()
        {
            // Only these thirteen types have converters. Any other T makes GetDefaultConverters
            // throw KeyNotFoundException.
            _converters = new Dictionary<Type, object>
                                  {
                                      {typeof(byte), new StringConverters<Byte>(StringConverter.Convert)},                                 
                                      {typeof(sbyte), new StringConverters<SByte>(StringConverter.Convert)},
                                      {typeof(bool), new StringConverters<Boolean>(StringConverter.Convert)},                      
                                      {typeof(ushort), new StringConverters<UInt16>(StringConverter.Convert)},
                                      {typeof(short), new StringConverters<Int16>(StringConverter.Convert)},
                                      {typeof(uint), new StringConverters<UInt32>(StringConverter.Convert)},
                                      {typeof(int), new StringConverters<Int32>(StringConverter.Convert)},
                                      {typeof(ulong), new StringConverters<UInt64>(StringConverter.Convert)},
                                      {typeof(long), new StringConverters<Int64>(StringConverter.Convert)},
                                      {typeof(float), new StringConverters<Single>(StringConverter.Convert)},
                                      {typeof(double), new StringConverters<Double>(StringConverter.Convert)},
                                      {typeof(decimal), new StringConverters<Decimal>(StringConverter.Convert)},
                                      {typeof(string), new StringConverters<String>(StringConverter.Convert)}
                                  };
        }

        public static IStringConverter<T> GetDefaultConverters<T>()
        {
            // The cast holds because each entry's converter is built for the same type as its key.
            return (IStringConverter<T>)_converters[typeof(T)];
        }
    }


}
