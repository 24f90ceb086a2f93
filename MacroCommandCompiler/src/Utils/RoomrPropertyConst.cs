using System;
using System.Linq;
using MacroCommandCompiler.CommandComponents;
using RmrProtocol_V10;
using Model.Interfaces;
using Model;
using ZalviVio;
using MacroCommandCompiler.Properties;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Type-generic constant/property data structure for a Roomr property
    /// </summary>
    public class RoomrPropertyConst<T> : IRoomrPropertyMetadataBase 
    {
        public RoomrPropertyConst() { }
        /// <summary>
        /// PropertyID is a uint, but this constructor takes a ushort, so only IDs up to 65535 can
        /// be set through it.
        /// </summary>
        public RoomrPropertyConst(T min, T max, T increment, T defVal, byte precision, ushort propId, string description, ushort pTypeID)
            : this()
        {
            this.Min = min;
            this.Max = max;
            this.Increment = increment;
            this.Default = defVal;
            this.Precision = precision;
            this.PropertyID = propId;
            this.Description = description;
            this.PropertyTypeID = pTypeID;
        }

        /// <summary>
        /// The minimum property value 
        /// </summary>
        public T Min { get; set; }

        /// <summary>
        /// The maximum property value
        /// </summary>
        public T Max { get; set; }

        /// <summary>
        /// The amount each up/down button event increments/decrements the property
        /// </summary>
        public T Increment { get; set; }

        /// <summary>
        /// The default value of the property
        /// </summary>
        public T Default { get; set; }

        /// <summary>
        /// The precision byte of the property
        /// </summary>
        public byte Precision { get; set; }

        /// <summary>
        /// The unique property ID
        /// </summary>
        public uint PropertyID { get; set; }

        /// <summary>
        /// The unique property type ID
        /// </summary>
        public ushort PropertyTypeID { get; set; }

        /// <summary>
        /// The description of the property used in C1 protocol
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Given a T, inspect it to see if it is within bounds and if not
        /// clamp it to min or max value
        /// </summary>
        /// <returns>Returns the clamped value</returns>
        public T SnapValueInRange(T testValue)
        {
            // This only works when T implements IComparable<T>; for any other T the cast gives
            // null and the next line throws NullReferenceException.
            IComparable<T> testComparer = testValue as IComparable<T>;
            // Min is checked first, so if Min is greater than Max the result is Min.
            if (testComparer.CompareTo(this.Min) < 0)
            {
               return this.Min;
            }

            if (testComparer.CompareTo(this.Max) > 0)
            {
                return this.Max;
            }

            //within range
            return testValue;
        }
        /// <summary>
        /// Given a T, inspect it to see if it is within bounds min and max.
        /// </summary>
        /// <returns>
        /// Returns a boolean value indicating whether the given T is within bounds min and max.
        /// </returns>
        public bool IsInRange(T testValue)
        {
            // A value counts as in range when clamping leaves it unchanged; for example, with Min
            // 0 and Max 10, 12 clamps to 10 and returns false, while 10 returns true.
            T clampedResult = this.SnapValueInRange(testValue);

            if ((testValue as IComparable<T>).CompareTo(clampedResult) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
