using RmrProtocol_V10;
using System.Xml.Linq;
using System;
using System.Collections.Generic;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        // --------------- CSetSystemFileCmd ---------------

        public static RmrProtocol_V10.CSetSystemFileCmd ConvertUp(this WelsaTro.CSetSystemFileCmd obj)
        {
            // Converts by serialising the V9 command to XML and reading it back into a V10 object.
            // Elements with matching names carry over, and both versions must therefore agree on
            // the element layout.
            var newObj = new RmrProtocol_V10.CSetSystemFileCmd();
            var el = new XElement("CSetSystemFileCmd");
            // ToXml is expected to append the command as the first child of el. FirstNode then
            // points at that child rather than at the wrapper.
            obj.ToXml(ref el, "", 0);
            // If ToXml appends nothing, FirstNode is null and the "as" cast passes null to
            // FromXml.
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static WelsaTro.CSetSystemFileCmd ConvertDown(this RmrProtocol_V10.CSetSystemFileCmd obj)
        {
            // Mirror of the V9-to-V10 round trip. The same XML layout must be readable by the
            // older class.
            var newObj = new WelsaTro.CSetSystemFileCmd();
            var el = new XElement("CSetSystemFileCmd");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        // --------------- CSetValueCmd ---------------

        public static RmrProtocol_V4.CSetValue ConvertUp(this IxteLix.CSetValue obj)
        {
            var newObj = new RmrProtocol_V4.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };
            // The new buffer is sized from ValueArrayLength, not from the source array. Array.Copy
            // throws ArgumentException if the source holds fewer bytes than that length. Extra
            // source bytes beyond the length are dropped.
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return (newObj);
        }

        public static IxteLix.CSetValue ConvertDown(this RmrProtocol_V4.CSetValue obj)
        {
            var newObj = new IxteLix.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength,
                ValueArray = new byte[obj.ValueArrayLength]
            };
            // CopyTo writes the whole source array. It throws if the source is longer than
            // ValueArrayLength, because the destination was sized from the length field.
            obj.ValueArray.CopyTo(newObj.ValueArray, 0);
            return (newObj);
        }

        public static SellaLin.CSetValue ConvertUp(this RmrProtocol_V4.CSetValue obj)
        {
            var newObj = new SellaLin.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };
            // Same sizing rule as the other upgrades: ValueArrayLength decides the buffer size,
            // and the source must hold at least that many bytes.
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return (newObj);
        }

        /// <summary>
        /// GroupType goes through ushort before widening back to uint. Only the low 16 bits
        /// survive, so 70000 comes out as 4464.
        /// </summary>
        public static RmrProtocol_V4.CSetValue ConvertDown(this SellaLin.CSetValue obj)
        {
            var newObj = new RmrProtocol_V4.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength,
                ValueArray = new byte[obj.ValueArrayLength]
            };
            // Throws if the source array is longer than ValueArrayLength.
            obj.ValueArray.CopyTo(newObj.ValueArray, 0);
            return (newObj);
        }

        /// <summary>
        /// RoomLocationID is not copied: the V6 command has no such field, so that value is lost on
        /// upgrade.
        /// </summary>
        public static NorvaVex.CSetValue ConvertUp(this SellaLin.CSetValue obj)
        {
            var newObj = new NorvaVex.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,                
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return (newObj);
        }

        /// <summary>
        /// Going down to V5, RoomLocationID is left at its default because V6 carries none.
        /// </summary>
        public static SellaLin.CSetValue ConvertDown(this NorvaVex.CSetValue obj)
        {
            var newObj = new SellaLin.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength,
                ValueArray = new byte[obj.ValueArrayLength]
            };
            obj.ValueArray.CopyTo(newObj.ValueArray, 0);
            return (newObj);
        }
        /// <summary>
        /// PropertyID is translated through the V6-to-V7 table. All other fields are copied as is.
        /// </summary>
        public static RmrProtocol_V7.CSetValue ConvertUp(this NorvaVex.CSetValue obj)
        {
            var newObj = new RmrProtocol_V7.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = ConvertV6ToV7PropertyId(obj.PropertyID),
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };
            // Buffer length comes from ValueArrayLength, and Array.Copy needs at least that many
            // source bytes.
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return (newObj);
        }

        /// <summary>
        /// PropertyID is copied without reverse mapping, so a V7 ID is written into the V6 command
        /// unchanged.
        /// </summary>
        public static NorvaVex.CSetValue ConvertDown(this RmrProtocol_V7.CSetValue obj)
        {
            var newObj = new NorvaVex.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength,
                ValueArray = new byte[obj.ValueArrayLength]
            };
            obj.ValueArray.CopyTo(newObj.ValueArray, 0);
            return (newObj);
        }

        /// <summary>
        /// SerialNumber first appears in this pair of versions and is copied in both directions.
        /// </summary>
        public static BradeTia.CSetValue ConvertUp(this RmrProtocol_V7.CSetValue obj)
        {
            var newObj = new BradeTia.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = ConvertV7ToV8PropertyId(obj.PropertyID),
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SerialNumber = obj.SerialNumber,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };
            // Same length rule: the copy fails if the source array is shorter than
            // ValueArrayLength.
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return (newObj);
        }

        /// <summary>
        /// PropertyID passes through unchanged on the way down.
        /// </summary>
        public static RmrProtocol_V7.CSetValue ConvertDown(this BradeTia.CSetValue obj)
        {
            var newObj = new RmrProtocol_V7.CSetValue
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SerialNumber = obj.SerialNumber,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength,
                ValueArray = new byte[obj.ValueArrayLength]
            };
            // Fails if the source array is longer than ValueArrayLength.
            obj.ValueArray.CopyTo(newObj.ValueArray, 0);
            return (newObj);
        }

        /// <summary>
        /// V9 and V10 value commands are converted through XML rather than field by field. The
        /// V6-to-V7 and V7-to-V8 PropertyID remapping does not apply here.
        /// </summary>
        public static RmrProtocol_V10.CSetValue ConvertUp(this WelsaTro.CSetValue obj)
        {
            var newObj = new RmrProtocol_V10.CSetValue();
            // The wrapper element name is only a container. The command itself is read from its
            // first child.
            var el = new XElement("CSetValue");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static WelsaTro.CSetValue ConvertDown(this RmrProtocol_V10.CSetValue obj)
        {
            var newObj = new WelsaTro.CSetValue();
            var el = new XElement("CSetValue");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// Only used when upgrading CSetValue from V6 to V7. The V7-to-V6 downgrade has no reverse
        /// mapping.
        /// </summary>
        private static uint ConvertV6ToV7PropertyId(uint propertyID)
        {
            var newVal = propertyID;

            switch (propertyID)
            {
                // Unlisted property IDs fall through the switch and keep their value. Listed IDs
                // are replaced with their V7 equivalents.
                case 65938:
                    newVal = 231;
                    break;
                case 66134:
                    newVal = 233;
                    break;
                // Several V6 IDs map to the same V7 ID, so this mapping loses information.
                // ConvertDown from V7 copies PropertyID unchanged and cannot recover the original
                // V6 ID.
                case 65571:
                case 65608:
                case 65612:
                case 65618:
                case 65620:
                case 65622:
                case 65625:
                case 65685:
                    newVal = 178;
                    break;
                case 65701:
                case 66072:
                    newVal = 231;
                    break;
                case 66135:
                    newVal = 233;
                    break;
                case 66118:
                    newVal = 66256;
                    break;
                case 66132:
                    newVal = 178;
                    break;

            }

            return newVal;
        }
        /// <summary>
        /// Unmatched IDs are returned unchanged, so the V7-to-V8 upgrade currently keeps every
        /// PropertyID as is.
        /// </summary>
        private static uint ConvertV7ToV8PropertyId(uint propertyID)
        {
            var newVal = propertyID;

            switch (propertyID)
            {

            }

            return newVal;
        }


        // ----------------- CShelvingFilter ------------

        public static RmrProtocol_V4.CShelvingFilterCmd ConvertUp(this IxteLix.CShelvingFilterCmd obj)
        {
            var newObj = new RmrProtocol_V4.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static IxteLix.CShelvingFilterCmd ConvertDown(this RmrProtocol_V4.CShelvingFilterCmd obj)
        {
            var newObj = new IxteLix.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static SellaLin.CShelvingFilterCmd ConvertUp(this RmrProtocol_V4.CShelvingFilterCmd obj)
        {
            var newObj = new SellaLin.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static RmrProtocol_V4.CShelvingFilterCmd ConvertDown(this SellaLin.CShelvingFilterCmd obj)
        {
            var newObj = new RmrProtocol_V4.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(), 
                Message = obj.Message,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static NorvaVex.CShelvingFilterCmd ConvertUp(this SellaLin.CShelvingFilterCmd obj)
        {
            // RoomLocationID is dropped here, as for the other V5-to-V6 upgrades.
            var newObj = new NorvaVex.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        /// <summary>
        /// RoomLocationID in the V5 result stays at its default.
        /// </summary>
        public static SellaLin.CShelvingFilterCmd ConvertDown(this NorvaVex.CShelvingFilterCmd obj)
        {
            var newObj = new SellaLin.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType, 
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static RmrProtocol_V7.CShelvingFilterCmd ConvertUp(this NorvaVex.CShelvingFilterCmd obj)
        {
            var newObj = new RmrProtocol_V7.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type

            };
            return (newObj);
        }

        public static NorvaVex.CShelvingFilterCmd ConvertDown(this RmrProtocol_V7.CShelvingFilterCmd obj)
        {
            var newObj = new NorvaVex.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = obj.Type
            };
            return (newObj);
        }

        public static BradeTia.CShelvingFilterCmd ConvertUp(this RmrProtocol_V7.CShelvingFilterCmd obj)
        {
            var newObj = new BradeTia.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = (uint)obj.Type
            };
            return (newObj);
        }

        public static RmrProtocol_V7.CShelvingFilterCmd ConvertDown(this BradeTia.CShelvingFilterCmd obj)
        {
            var newObj = new RmrProtocol_V7.CShelvingFilterCmd
            {
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(), 
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                Type = (ushort)obj.Type
            };
            return (newObj);
        }

        public static RmrProtocol_V10.CShelvingFilterCmd ConvertUp(this WelsaTro.CShelvingFilterCmd obj)
        {
            // V9 and V10 shelving-filter commands use the XML round trip, so fields match by
            // element name.
            var newObj = new RmrProtocol_V10.CShelvingFilterCmd();
            var el = new XElement("CShelvingFilterCmd");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static WelsaTro.CShelvingFilterCmd ConvertDown(this RmrProtocol_V10.CShelvingFilterCmd obj)
        {
            var newObj = new WelsaTro.CShelvingFilterCmd();
            var el = new XElement("CShelvingFilterCmd");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }


        // ----------------- CSignalGenerator ------------

        public static SellaLin.CSignalGeneratorCmd ConvertUp(this RmrProtocol_V4.CSignalGeneratorCmd obj)
        {
            // The nested SignalGenerator is converted with its own ConvertUp, so its LocationID is
            // upgraded as well.
            var newObj = new SellaLin.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertUp(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        public static RmrProtocol_V4.CSignalGeneratorCmd ConvertDown(this SellaLin.CSignalGeneratorCmd obj)
        {
            // The nested generator is downgraded separately with its own ConvertDown.
            var newObj = new RmrProtocol_V4.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertDown(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        /// <summary>
        /// The generator is upgraded to V6, which drops its RoomLocationID.
        /// </summary>
        public static NorvaVex.CSignalGeneratorCmd ConvertUp(this SellaLin.CSignalGeneratorCmd obj)
        {
            var newObj = new NorvaVex.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertUp(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        public static SellaLin.CSignalGeneratorCmd ConvertDown(this NorvaVex.CSignalGeneratorCmd obj)
        {
            var newObj = new SellaLin.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertDown(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        /// <summary>
        /// The nested generator upgrade to V7 drops all sweep settings.
        /// </summary>
        public static RmrProtocol_V7.CSignalGeneratorCmd ConvertUp(this NorvaVex.CSignalGeneratorCmd obj)
        {
            var newObj = new RmrProtocol_V7.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertUp(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        /// <summary>
        /// Sweep settings in the V6 generator come back at their defaults, because V7 does not
        /// carry them.
        /// </summary>
        public static NorvaVex.CSignalGeneratorCmd ConvertDown(this RmrProtocol_V7.CSignalGeneratorCmd obj)
        {
            var newObj = new NorvaVex.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertDown(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        public static BradeTia.CSignalGeneratorCmd ConvertUp(this RmrProtocol_V7.CSignalGeneratorCmd obj)
        {
            var newObj = new BradeTia.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertUp(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        public static RmrProtocol_V7.CSignalGeneratorCmd ConvertDown(this BradeTia.CSignalGeneratorCmd obj)
        {
            var newObj = new RmrProtocol_V7.CSignalGeneratorCmd
            {
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                Query = obj.Query,
                SignalGenerator = obj.SignalGenerator.ConvertDown(),
                SuccessStatus = obj.SuccessStatus
            };
            return (newObj);
        }

        /// <summary>
        /// The command, including its nested generator, moves through XML. The field-by-field
        /// generator conversion is not used.
        /// </summary>
        public static RmrProtocol_V10.CSignalGeneratorCmd ConvertUp(this WelsaTro.CSignalGeneratorCmd obj)
        {
            var newObj = new RmrProtocol_V10.CSignalGeneratorCmd();
            var el = new XElement("CSignalGeneratorCmd");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static WelsaTro.CSignalGeneratorCmd ConvertDown(this RmrProtocol_V10.CSignalGeneratorCmd obj)
        {
            var newObj = new WelsaTro.CSignalGeneratorCmd();
            var el = new XElement("CSignalGeneratorCmd");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static RmrProtocol_V4.CSignalGenerator ConvertUp(this IxteLix.CSignalGenerator obj)
        {
            var newObj = new RmrProtocol_V4.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        public static IxteLix.CSignalGenerator ConvertDown(this RmrProtocol_V4.CSignalGenerator obj)
        {
            var newObj = new IxteLix.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        /// <summary>
        /// RoomLocationID first appears in V4 generators and is carried up to V5.
        /// </summary>
        public static SellaLin.CSignalGenerator ConvertUp(this RmrProtocol_V4.CSignalGenerator obj)
        {
            var newObj = new SellaLin.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        public static RmrProtocol_V4.CSignalGenerator ConvertDown(this SellaLin.CSignalGenerator obj)
        {
            var newObj = new RmrProtocol_V4.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        /// <summary>
        /// V6 generators have no RoomLocationID, so it is dropped.
        /// </summary>
        public static NorvaVex.CSignalGenerator ConvertUp(this SellaLin.CSignalGenerator obj)
        {
            var newObj = new NorvaVex.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        public static SellaLin.CSignalGenerator ConvertDown(this NorvaVex.CSignalGenerator obj)
        {
            var newObj = new SellaLin.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                SignalGeneratorType = obj.SignalGeneratorType,
                SweepEndFrequency = obj.SweepEndFrequency,
                SweepIncrementFrequency = obj.SweepIncrementFrequency,
                SweepRate = obj.SweepRate,
                SweepRepeat = obj.SweepRepeat,
                SweepStartFrequency = obj.SweepStartFrequency
            };
            return (newObj);
        }

        /// <summary>
        /// Only amplitude, enable, frequency, ID, location and type carry over. Sweep start, end,
        /// increment, rate and repeat are not copied to V7.
        /// </summary>
        public static RmrProtocol_V7.CSignalGenerator ConvertUp(this NorvaVex.CSignalGenerator obj)
        {
            var newObj = new RmrProtocol_V7.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                SignalGeneratorType = obj.SignalGeneratorType
            };
            return (newObj);
        }

        /// <summary>
        /// Sweep fields of the V6 result keep their defaults; a V6-to-V7-to-V6 trip loses them.
        /// </summary>
        public static NorvaVex.CSignalGenerator ConvertDown(this RmrProtocol_V7.CSignalGenerator obj)
        {
            var newObj = new NorvaVex.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                SignalGeneratorType = obj.SignalGeneratorType
            };
            return (newObj);
        }

        public static BradeTia.CSignalGenerator ConvertUp(this RmrProtocol_V7.CSignalGenerator obj)
        {
            var newObj = new BradeTia.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                SignalGeneratorType = obj.SignalGeneratorType
            };
            return (newObj);
        }

        public static RmrProtocol_V7.CSignalGenerator ConvertDown(this BradeTia.CSignalGenerator obj)
        {
            var newObj = new RmrProtocol_V7.CSignalGenerator
            {
                Amplitude = obj.Amplitude,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                SignalGeneratorType = obj.SignalGeneratorType
            };
            return (newObj);
        }

        /// <summary>
        /// XML round trip, as for the other V9/V10 types.
        /// </summary>
        public static RmrProtocol_V10.CSignalGenerator ConvertUp(this WelsaTro.CSignalGenerator obj)
        {
            var newObj = new RmrProtocol_V10.CSignalGenerator();
            var el = new XElement("CSignalGenerator");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CSignalGenerator ConvertDown(this RmrProtocol_V10.CSignalGenerator obj)
        {
            var newObj = new WelsaTro.CSignalGenerator();
            var el = new XElement("CSignalGenerator");
            obj.ToXml(ref el, "", 0);
            newObj.FromXml(el.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// Unlike the other converters, this one modifies the passed object in place and returns
        /// the same instance, with only LocationID converted down.
        /// </summary>
        public static WelsaTro.CSignalGenerator ConvertDown(this WelsaTro.CSignalGenerator newObj )
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return (newObj);
        }

        // --------------- CSMTP ---------------

        public static RmrProtocol_V4.CSMTP ConvertUp(this IxteLix.CSMTP obj)
        {
            // Mail settings are identical across these versions, so all three fields are copied
            // directly.
            var newObj = new RmrProtocol_V4.CSMTP
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
            return (newObj);
        }

        public static IxteLix.CSMTP ConvertDown(this RmrProtocol_V4.CSMTP obj)
        {
            var newObj = new IxteLix.CSMTP
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
            return (newObj);
        }

        /// <summary>
        /// Same three fields; no remapping between V4 and V5.
        /// </summary>
        public static SellaLin.CSMTP ConvertUp(this RmrProtocol_V4.CSMTP obj)
        {
            var newObj = new SellaLin.CSMTP
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
            return (newObj);
        }

        public static RmrProtocol_V4.CSMTP ConvertDown(this SellaLin.CSMTP obj)
        {
            var newObj = new RmrProtocol_V4.CSMTP
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
            return (newObj);
        }
    }
}
