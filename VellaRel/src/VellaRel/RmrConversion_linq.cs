namespace VellaRel
{
    using Common;
    using RmrProtocol_V10;
    using IxteLix;
    using RmrProtocol_V4;
    using SellaLin;
    using NorvaVex;
    using RmrProtocol_V7;
    using BradeTia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;


    /// <summary>
    /// Version conversions to be added in the method signatures below
    /// </summary>
    /// <example> 	
    /// public static NorvaVex.CLocationMetadata ConvertUp(this RmrProtocol_V4.CLocationMetadata oldLocationMetadata)
    ///</example>
    public static partial class RmrConversion
    {
        #region RMR 6->7+ Conversions

        #region CLogicalComponent Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CLogicalComponent ConvertDown(this RmrProtocol_V7.CLogicalComponent obj)
        {
            // V7 and V6 share every field listed here, so this is a straight field copy apart from
            // LocationID, which goes through its own ConvertDown overload, and
            // LogicalComponentType, which is narrowed to ushort. The Plink fields of V7 are not
            // copied because the V6 type is not given them here.
            return new NorvaVex.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentType = (ushort)obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                SecondaryName = obj.SecondaryName,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static BradeTia.CLogicalComponent ConvertUp(this RmrProtocol_V7.CLogicalComponent obj)
        {
            // V7 to V8 copies every field one for one. The only type change is DeviceType, which
            // is widened to uint so no value can be lost on the way up.
            return new BradeTia.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = (uint)obj.DeviceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertUp(obj.LocationID),
                LogicalComponentType = obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                PlinkDeviceID = obj.PlinkDeviceID,
                PlinkProductID = obj.PlinkProductID,
                PlinkVirtualConnectorIndex = obj.PlinkVirtualConnectorIndex,
                SecondaryName = obj.SecondaryName,
            };
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CLogicalComponent ConvertDown(this BradeTia.CLogicalComponent obj)
        {
            // Reverse of the V7 to V8 conversion. The only type change is DeviceType, which
            // narrows back from uint to ushort.
            return new RmrProtocol_V7.CLogicalComponent()
            {
                CardID = obj.CardID,
                CardIndex = obj.CardIndex,
                DanteConnectorNumber = obj.DanteConnectorNumber,
                DanteIndex = obj.DanteIndex,
                DeviceConnectorIndex = obj.DeviceConnectorIndex,
                DeviceType = (ushort)obj.DeviceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                LogicalComponentType = obj.LogicalComponentType,
                Name = obj.Name,
                PhysicalComponentID = obj.PhysicalComponentID,
                PlinkDeviceID = obj.PlinkDeviceID,
                PlinkProductID = obj.PlinkProductID,
                PlinkVirtualConnectorIndex = obj.PlinkVirtualConnectorIndex,
                SecondaryName = obj.SecondaryName,
            };
        }

        /// <summary>
        /// Uses XML serialization to convert the old object to the new object. This is prefered for converstion of much much larger types otherwise
        /// we would be converting each member individually.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V10.CLogicalComponent ConvertUp(this WelsaTro.CLogicalComponent obj)
        {
            // The target instance is created before the XML round trip, so any member the XML does
            // not mention keeps the default from the V10 constructor.
            var newType = new RmrProtocol_V10.CLogicalComponent();
            // The wrapper element only acts as a container; ToXml is passed it by ref and writes
            // the object beneath it.
            var oldTypeXML = new XElement("CLogicalComponent");
            // The object's own element is expected to be the first child of the wrapper, which is
            // why FromXml is given FirstNode rather than the wrapper itself.
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            // The result is a new instance that shares no XML with the source object.
            return newType;
        }


        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Uses XML serialization to convert the old object to the new object. This is prefered for converstion of much much larger types otherwise
        /// we would be converting each member individually.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WelsaTro.CLogicalComponent ConvertDown(this RmrProtocol_V10.CLogicalComponent obj)
        {
            // Same XML round trip as the upward conversion, in the other direction. Members the V9
            // XML reader does not pick up keep the defaults from the V9 constructor.
            var newType = new WelsaTro.CLogicalComponent();
            var oldTypeXML = new XElement("CLogicalComponent");
            // ToXml writes the V10 object as a child of this wrapper element.
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            // The result is a new V9 instance built from the XML.
            return newType;
        }
        #endif

        #endregion
        #region CLocationID Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="newObj"></param>
        /// <returns></returns>
        public static WelsaTro.CLogicalComponent ConvertDown(this WelsaTro.CLogicalComponent newObj)
        {
            // This overload takes and returns the same V9 type. It changes the passed object in
            // place and hands the same reference back, so the caller's instance is altered as
            // well.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
        /// <summary>
        /// This is left in explicitly because many conversions require it.
        /// </summary>
        /// <param name="oldDeviceType"></param>
        /// <returns></returns>
        internal static UInt16 TranslateGRModelDeviceType(UInt16 oldDeviceType)
        {
            // The starting value is the incoming number cast unchanged. Any code not listed in the
            // switch below therefore passes through as it is, and a cast to an enum never fails
            // for an unlisted value.
            RmrProtocol_V10.DeviceInfo.ProductID newDeviceType = (RmrProtocol_V10.DeviceInfo.ProductID)oldDeviceType;

            // Only the three GreenRiver models are renumbered. The incoming code is read as the
            // old GR numbering and the output uses the V10 ProductID numbering.
            switch ((OLDGRProductID)oldDeviceType)
            {
                case OLDGRProductID.GreenRiver64:
                    newDeviceType = RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver64;
                    break;
                case OLDGRProductID.GreenRiver128:
                    newDeviceType = RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver128;
                    break;
                case OLDGRProductID.GreenRiver256:
                    newDeviceType = RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver256;
                    break;

            }

            // The result stays within UInt16, because the only values it can hold are the input
            // itself or one of the three mapped codes.
            return (UInt16)newDeviceType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oldDeviceType"></param>
        /// <returns></returns>
        internal static UInt16 TranslateGRModelDeviceTypeBack(UInt16 oldDeviceType)
        {
            // This is the inverse of TranslateGRModelDeviceType. Codes that are not listed fall
            // through unchanged, so the two methods round-trip only for the three GreenRiver
            // entries. Any change to one switch needs the matching change in the other.
            OLDGRProductID backDeviceType = (OLDGRProductID)oldDeviceType;

            // The incoming value is read as a V10 ProductID code and mapped back to the old GR
            // numbering.
            switch ((RmrProtocol_V10.DeviceInfo.ProductID)oldDeviceType)
            {
                case RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver64:
                    backDeviceType = OLDGRProductID.GreenRiver64;
                    break;
                case RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver128:
                    backDeviceType = OLDGRProductID.GreenRiver128;
                    break;
                case RmrProtocol_V10.DeviceInfo.ProductID.GreenRiver256:
                    backDeviceType = OLDGRProductID.GreenRiver256;
                    break;
            }
            return (UInt16)backDeviceType;
        }

        /// <summary>
        /// This method should translate the "unique" logical component types to a more standardized version, on those unique protocols
        /// because they were basically the same, but just got sequenced differently.
        /// </summary>
        /// <param name="oldDeviceType"></param>
        /// <returns></returns>
        internal static UInt16 TranslateGRModelLogicalComponentType(UInt16 oldDeviceType)
        {
            // Unmatched values are returned unchanged through this initial cast, so only the ten
            // old GR component types listed below are renumbered.
            Utahsystem.ELogicalComponentType newDeviceType = (Utahsystem.ELogicalComponentType)oldDeviceType;

            // Each case maps an old GR component type to its Utahsystem equivalent. OutputGR is
            // the one entry whose target is named differently, LineLevel, rather than an output
            // type.
            switch ((OLDGRLogicalComponentType)oldDeviceType)
            {
                case OLDGRLogicalComponentType.BasicMicrophone:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_BASIC_MICROPHONE;
                    break;
                case OLDGRLogicalComponentType.BeamformingMic:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_BEAMFORMING_MIC;
                    break;
                case OLDGRLogicalComponentType.DanteLineInput:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.DANTE_INPUT;
                    break;
                case OLDGRLogicalComponentType.DanteOutput:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.DANTE_OUTPUT;
                    break;
                case OLDGRLogicalComponentType.LineInput:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_LINE_INPUT;
                    break;
                case OLDGRLogicalComponentType.Microphone:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_MICROPHONE;
                    break;
                case OLDGRLogicalComponentType.Output:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_OUTPUT;
                    break;
                case OLDGRLogicalComponentType.OutputGR:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LineLevel;
                    break;
                case OLDGRLogicalComponentType.TelcoRx:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_TELCO_RECEIVE;
                    break;
                case OLDGRLogicalComponentType.TelcoTx:
                    newDeviceType = Common.Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_TELCO_TRANSMIT;
                    break;
            }

            // The result is the mapped code, or the original input for any value not listed.
            return (UInt16)newDeviceType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oldDeviceType"></param>
        /// <returns></returns>
        internal static UInt16 TranslateGRModelLogicalComponentTypeBack(UInt16 oldDeviceType)
        {
            // This is the inverse of TranslateGRModelLogicalComponentType, case for case. Values
            // that are not listed pass through unchanged. Both switches must list the same ten
            // pairs, or a value will not return to its original code after a round trip.
            OLDGRLogicalComponentType backDeviceType = (OLDGRLogicalComponentType)oldDeviceType;

            // The incoming value is read as a Utahsystem component type here.
            switch ((Utahsystem.ELogicalComponentType)oldDeviceType)
            {
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_BASIC_MICROPHONE:
                    backDeviceType = OLDGRLogicalComponentType.BasicMicrophone;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_BEAMFORMING_MIC:
                    backDeviceType = OLDGRLogicalComponentType.BeamformingMic;
                    break;
                case Utahsystem.ELogicalComponentType.DANTE_INPUT:
                    backDeviceType = OLDGRLogicalComponentType.DanteLineInput;
                    break;
                case Utahsystem.ELogicalComponentType.DANTE_OUTPUT:
                    backDeviceType = OLDGRLogicalComponentType.DanteOutput;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_LINE_INPUT:
                    backDeviceType = OLDGRLogicalComponentType.LineInput;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_MICROPHONE:
                    backDeviceType = OLDGRLogicalComponentType.Microphone;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_OUTPUT:
                    backDeviceType = OLDGRLogicalComponentType.Output;
                    break;
                // LineLevel goes back to OutputGR, mirroring the forward mapping from OutputGR to
                // LineLevel.
                case Utahsystem.ELogicalComponentType.LineLevel:
                    backDeviceType = OLDGRLogicalComponentType.OutputGR;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_TELCO_RECEIVE:
                    backDeviceType = OLDGRLogicalComponentType.TelcoRx;
                    break;
                case Utahsystem.ELogicalComponentType.LOGICAL_COMPONENT_TYPE_TELCO_TRANSMIT:
                    backDeviceType = OLDGRLogicalComponentType.TelcoTx;
                    break;
            }

            // The result is the mapped code, or the original input for any value not listed.
            return (UInt16)backDeviceType;
        }
        #endregion

        #endregion
        #region RMR 3->4 Conversions

        #region CMacroDelay Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V4.CMacroDelay ConvertUp(this IxteLix.CMacroDelay obj)
        {
            // V3 has no Message field, so the V4 Message is left at its default.
            return new RmrProtocol_V4.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IxteLix.CMacroDelay ConvertDown(this RmrProtocol_V4.CMacroDelay obj)
        {
            // Going down, the V4 Message is dropped because the V3 type is given no such field
            // here.
            return new IxteLix.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 4->5 Conversions

        #region CMacroDelay Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static SellaLin.CMacroDelay ConvertUp(this RmrProtocol_V4.CMacroDelay obj)
        {
            // Every field is copied one for one. The same three fields as the V3 to V4 conversion,
            // plus Message.
            return new SellaLin.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V4.CMacroDelay ConvertDown(this SellaLin.CMacroDelay obj)
        {
            // This is a direct inverse; the field set matches V5 in full.
            return new RmrProtocol_V4.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 5->6 Conversions

        #region CMacroDelay Conversions
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CMacroDelay ConvertUp(this SellaLin.CMacroDelay obj)
        {
            return new NorvaVex.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static SellaLin.CMacroDelay ConvertDown(this NorvaVex.CMacroDelay obj)
        {
            return new SellaLin.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 6->7 Conversions

        #region CMacroDelay Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CMacroDelay ConvertUp(this NorvaVex.CMacroDelay obj)
        {
            return new RmrProtocol_V7.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CMacroDelay ConvertDown(this RmrProtocol_V7.CMacroDelay obj)
        {
            return new NorvaVex.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 7->8 Conversions

        #region CMacroDelay Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static BradeTia.CMacroDelay ConvertUp(this RmrProtocol_V7.CMacroDelay obj)
        {
            return new BradeTia.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CMacroDelay ConvertDown(this BradeTia.CMacroDelay obj)
        {
            return new RmrProtocol_V7.CMacroDelay()
            {
                DelayTime = obj.DelayTime,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 9->10 Conversions

        #region CMacroDelay Conversions

        /// <summary>
        /// Uses XML serialization to convert the old object to the new object. This is prefered for converstion of much much larger types otherwise
        /// we would be converting each member individually.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V10.CMacroDelay ConvertUp(this WelsaTro.CMacroDelay obj)
        {
            // Same XML round trip as the CLogicalComponent conversion. FirstNode of the wrapper
            // must be the element that ToXml wrote.
            var newType = new RmrProtocol_V10.CMacroDelay();
            var oldTypeXML = new XElement("CMacroDelay");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WelsaTro.CMacroDelay ConvertDown(this RmrProtocol_V10.CMacroDelay obj)
        {
            // XML round trip down. Members the V9 reader does not use are dropped; members it
            // expects but cannot find keep their constructor defaults.
            var newType = new WelsaTro.CMacroDelay();
            var oldTypeXML = new XElement("CMacroDelay");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }
        #endregion

        #endregion
        #region RMR 7->8 Conversions

        #region CMacroDelaySec Conversions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static BradeTia.CMacroDelaySec ConvertUp(this RmrProtocol_V7.CMacroDelaySec obj)
        {
            // Delay is copied as it is, with no change of unit between V7 and V8.
            return new BradeTia.CMacroDelaySec()
            {
                Delay = obj.Delay,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CMacroDelaySec ConvertDown(this BradeTia.CMacroDelaySec obj)
        {
            return new RmrProtocol_V7.CMacroDelaySec()
            {
                Delay = obj.Delay,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #endregion
        #region RMR 6->7 Conversions

        #region CMacroDelaySec Conversions



        #endregion

        #endregion
        #region RMR 9->10 Conversions

        #region CMacroDelaySec Conversions
        /// <summary>
        /// Uses XML serialization to convert the old object to the new object. This is prefered for converstion of much much larger types otherwise
        /// we would be converting each member individually.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V10.CMacroDelaySec ConvertUp(this WelsaTro.CMacroDelaySec obj)
        {
            // Same wrapper and FirstNode pattern as the other V9 to V10 round trips.
            var newType = new RmrProtocol_V10.CMacroDelaySec();
            var oldTypeXML = new XElement("CMacroDelaySec");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WelsaTro.CMacroDelaySec ConvertDown(this RmrProtocol_V10.CMacroDelaySec obj)
        {
            // Reverse XML round trip into a new V9 instance.
            var newType = new WelsaTro.CMacroDelaySec();
            var oldTypeXML = new XElement("CMacroDelaySec");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }
        #endregion

        #endregion
        #region RMR 3->4 Conversions

        #region CMacro Conversions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V4.CMacro ConvertUp(this IxteLix.CMacro obj)
        {

            // The target arrays are sized from the source, so element i of the result always comes
            // from element i of the source. An empty array gives an empty array. A null
            // BinaryCommands or CommandStrings throws a NullReferenceException here, before
            // anything is converted.
            var newType = new RmrProtocol_V4.CMacro()
            {
                BinaryCommands = new RmrProtocol_V4.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertUp(obj.BinaryCommands[i]);
            }
            // Allocated after BinaryCommands is filled, so an exception while converting a binary
            // command means this array is never created.
            newType.CommandStrings = new RmrProtocol_V4.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertUp(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            // LocationID is converted through its own overload instead of being copied, because
            // the two versions use different location types.
            newType.LocationID = ConvertUp(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IxteLix.CMacro ConvertDown(this RmrProtocol_V4.CMacro obj)
        {

            // Mirror of the V3 to V4 conversion: same index-for-index copying and the same null
            // behaviour on the source arrays.
            var newType = new IxteLix.CMacro()
            {
                BinaryCommands = new IxteLix.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertDown(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new IxteLix.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertDown(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertDown(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }

        #endregion

        #endregion
        #region RMR 4->5 Conversions

        #region CMacro Conversions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static SellaLin.CMacro ConvertUp(this RmrProtocol_V4.CMacro obj)
        {
            // Same array pattern as the V3 to V4 conversion. V5 adds RoomLocationID, which is
            // converted below.
            var newType = new SellaLin.CMacro()
            {
                BinaryCommands = new SellaLin.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertUp(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new SellaLin.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertUp(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertUp(obj.LocationID);
            newType.Name = obj.Name;
            // RoomLocationID goes through its own ConvertUp overload, in the same way as
            // LocationID.
            newType.RoomLocationID = ConvertUp(obj.RoomLocationID);
            return newType;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V4.CMacro ConvertDown(this SellaLin.CMacro obj)
        {

            // The inverse keeps RoomLocationID, because both V4 and V5 carry it here.
            var newType = new RmrProtocol_V4.CMacro()
            {
                BinaryCommands = new RmrProtocol_V4.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertDown(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new RmrProtocol_V4.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertDown(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertDown(obj.LocationID);
            newType.Name = obj.Name;
            newType.RoomLocationID = ConvertDown(obj.RoomLocationID);
            return newType;
        }
        #endregion

        #endregion
        #region RMR 5->6 Conversions

        #region CMacro Conversions



        #endregion

        #endregion
        #region RMR 6->7 Conversions

        #region CMacro Conversions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CMacro ConvertUp(this SellaLin.CMacro obj)
        {
            // RoomLocationID is not set on the V6 macro, so the room location is not carried from
            // V5 to V6.
            var newType = new NorvaVex.CMacro()
            {
                BinaryCommands = new NorvaVex.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertUp(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new NorvaVex.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertUp(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertUp(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static SellaLin.CMacro ConvertDown(this NorvaVex.CMacro obj)
        {

            // A V5 macro coming down from V6 gets no RoomLocationID, so that field keeps its
            // default.
            var newType = new SellaLin.CMacro()
            {
                BinaryCommands = new SellaLin.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertDown(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new SellaLin.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertDown(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertDown(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }
        #endregion

        #endregion
        #region RMR 7->8 Conversions

        #region CMacro Conversions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CMacro ConvertUp(this NorvaVex.CMacro obj)
        {
            // Field for field, this matches the V5 to V6 conversion; only the command and location
            // types change.
            var newType = new RmrProtocol_V7.CMacro()
            {
                BinaryCommands = new RmrProtocol_V7.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertUp(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new RmrProtocol_V7.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertUp(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertUp(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CMacro ConvertDown(this RmrProtocol_V7.CMacro obj)
        {

            var newType = new NorvaVex.CMacro()
            {
                BinaryCommands = new NorvaVex.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertDown(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new NorvaVex.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertDown(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertDown(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }
        #endregion

        #endregion
        #region RMR 8->9 Conversions

        #region CMacro Conversions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static BradeTia.CMacro ConvertUp(this RmrProtocol_V7.CMacro obj)
        {
            // The arrays of converted commands keep the source order and length.
            var newType = new BradeTia.CMacro()
            {
                BinaryCommands = new BradeTia.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertUp(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new BradeTia.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertUp(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertUp(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CMacro ConvertDown(this BradeTia.CMacro obj)
        {

            var newType = new RmrProtocol_V7.CMacro()
            {
                BinaryCommands = new RmrProtocol_V7.CCommand[obj.BinaryCommands.Length]
            };

            for (int i = 0; i < obj.BinaryCommands.Length; i++)
            {
                newType.BinaryCommands[i] = ConvertDown(obj.BinaryCommands[i]);
            }
            newType.CommandStrings = new RmrProtocol_V7.CCommandString[obj.CommandStrings.Length];
            for (int i = 0; i < obj.CommandStrings.Length; i++)
            {
                newType.CommandStrings[i] = ConvertDown(obj.CommandStrings[i]);
            }

            newType.Description = obj.Description;
            newType.ID = obj.ID;
            newType.LocationID = ConvertDown(obj.LocationID);
            newType.Name = obj.Name;
            return newType;
        }
        #endregion

        #endregion
        #region RMR 9->10 Conversions

        #region CMacro Conversions

        /// <summary>
        /// Uses XML serialization to convert the old object to the new object. This is prefered for converstion of much much larger types otherwise
        /// we would be converting each member individually.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V10.CMacro ConvertUp(this WelsaTro.CMacro obj)
        {
            // Macros, including their command arrays, go through one XML round trip rather than an
            // element-by-element copy.
            var newType = new RmrProtocol_V10.CMacro();
            var oldTypeXML = new XElement("CMacro");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WelsaTro.CMacro ConvertDown(this RmrProtocol_V10.CMacro obj)
        {
            // Reverse XML round trip. The commands and location inside the result are whatever the
            // V9 XML reader rebuilds from that XML.
            var newType = new WelsaTro.CMacro();
            var oldTypeXML = new XElement("CMacro");
            obj.ToXml(ref oldTypeXML, "", 0);

            // Can be cleanly used to convert any type.
            newType.FromXml(oldTypeXML.FirstNode as XElement, "", false, true);

            return newType;
        }
        #endif

        /// <summary>
        /// This method takes in a V9.CMacro and converts the commands to V9.
        /// </summary>
        /// <param name="newObj"></param>
        /// <returns></returns>
        public static WelsaTro.CMacro ConvertDown(this WelsaTro.CMacro newObj)
        {
            // The macro passed in is changed in place: LocationID and every command are replaced
            // inside the caller's own arrays, and no new arrays are made. A null command array
            // throws a NullReferenceException.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            // The conversion is index for index and keeps the order of the commands.
            for (int i = 0; i < newObj.BinaryCommands.Length; i++)
            {
                newObj.BinaryCommands[i] = ConvertDown(newObj.BinaryCommands[i]);
            }
            for (int i = 0; i < newObj.CommandStrings.Length; i++)
            {
                newObj.CommandStrings[i] = ConvertDown(newObj.CommandStrings[i]);
            }
            return newObj;
        }

        #region - - - - - - - - - - Find v9 Macros and Update - - - - - - - - - -

        /// <summary>
        /// This method will get all binary commands and search for the ones with device type connectorGr16 and move them over to location ID 0,0.
        /// <para>Additionally, any binary commands for a gain slider will also be updated along with the respective prevGain and nextGain commands.</para>
        /// </summary>
        /// <param name="cMacros">The macros to update.</param>
        /// <returns></returns>
        internal static IEnumerable<RmrProtocol_V10.CMacro> UpgradeMacrosFromV9toV10Only(this RmrProtocol_V10.CMacro[] cMacros)
        {
            // Update all the macros to fix erroneous CLogicalComponent crap.
            foreach (var macro in cMacros)
            {
                // The returned sequence is lazy. No macro is fixed until the result is enumerated,
                // and enumerating it twice runs the fix twice on the same instances. The name list
                // is taken from the same array, so it includes the macro being fixed. Because
                // Select is lazy, the names are read again for each macro.
                yield return macro.FixMacroUsingV9Commands(cMacros.Select(x => x.Name));
            }
        }

        /// <summary>
        /// Fixes just this one macro command.
        /// </summary>
        /// <param name="cMacro"></param>
        /// <returns></returns>
        private static RmrProtocol_V10.CMacro FixMacroUsingV9Commands(this RmrProtocol_V10.CMacro cMacro, IEnumerable<string> macroNames)
        {
            // Do the fixes.
            cMacro.BinaryCommands = cMacro.BinaryCommands.FixBinaryLocations().ToArray();
            // ToArray forces each lazy fix to run now and replaces the macro's arrays. The macro
            // passed in is changed and also returned.
            cMacro.CommandStrings = cMacro.CommandStrings.FixStringCommands(macroNames).ToArray();

            return cMacro;
        }

        /// <summary>
        /// Yields one fixed command for each input command, in the same order. Nothing runs until
        /// the caller enumerates the result.
        /// </summary>
        private static IEnumerable<RmrProtocol_V10.CCommand> FixBinaryLocations(this RmrProtocol_V10.CCommand[] binaryCommands)
        {
            foreach (RmrProtocol_V10.CCommand command in binaryCommands)
            {
                yield return command.GetLocationFixedMacroCommandBinary();
            }
        }
        #endregion

        #endregion





        #endregion
    }
}
