using System;
using RmrProtocol_V10;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using System.Linq;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Field-by-field copy from V7 to V6. Every field is copied unchanged except LocationID,
        /// which goes through its own ConvertDown so that the nested type matches V6. A null obj
        /// throws on the first member read.
        /// </summary>
        public static NorvaVex.CDeviceResource ConvertDown(this RmrProtocol_V7.CDeviceResource obj )
        {
            return new NorvaVex.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }
        /// <summary>
        /// Same field list as the downward step, in the other direction; LocationID is raised with
        /// its own ConvertUp. Fields that exist only in V8 keep whatever the V8 constructor gives
        /// them.
        /// </summary>
        public static BradeTia.CDeviceResource ConvertUp(this RmrProtocol_V7.CDeviceResource obj )
        {
            return new BradeTia.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /// <summary>
        /// Fields that exist only in V8 are not copied and so are lost on the way down to V7.
        /// </summary>
        public static RmrProtocol_V7.CDeviceResource ConvertDown(this BradeTia.CDeviceResource obj)
        {
            return new RmrProtocol_V7.CDeviceResource()
            {
                DevicePoolResourceID = obj.DevicePoolResourceID,
                DeviceProductID = obj.DeviceProductID,
                DeviceResourceType = obj.DeviceResourceType,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                Index = obj.Index,
                IsEnabled = obj.IsEnabled,
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                PropertyID = obj.PropertyID,
                SubroomID = obj.SubroomID
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDeviceResource ConvertUp(this WelsaTro.CDeviceResource obj)
        {
            // Unlike the 7/8 steps, the 9/10 step copies nothing field by field: the V9 object is
            // written to XML and read back as V10, so any element the V10 reader does not
            // recognise or expect is handled by FromXml, not here.
            var newObj = new RmrProtocol_V10.CDeviceResource();
            // The wrapper element only serves as a parent for ToXml to write into; its name is
            // never read back, since FromXml is handed the first child instead.
            var xObj = new XElement("CDeviceResource");
            // xObj is passed by ref, so ToXml may replace the wrapper; FirstNode is read from
            // whatever xObj holds afterwards.
            obj.ToXml(ref xObj);
            // ToXml writes the object as a child of xObj, so FirstNode is that child element, not
            // the "CDeviceResource" wrapper itself. If ToXml added nothing, the "as" cast yields
            // null and FromXml receives null.
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDeviceResource ConvertDown(this RmrProtocol_V10.CDeviceResource obj)
        {
            var newObj = new WelsaTro.CDeviceResource();
            var xObj = new XElement("CDeviceResource");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #endif
        /// <summary>
        /// This overload takes and returns the same V9 type, so it converts no version. It runs
        /// ConvertDown on nested members in place and hands back the same instance, so the caller's
        /// object is changed rather than copied.
        /// </summary>
        public static WelsaTro.CDeviceResource ConvertDown(this WelsaTro.CDeviceResource newObj)
        {
            // Overwrites LocationID on the caller's object; calling this twice runs ConvertDown on
            // LocationID twice.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
        /**** 8 to 7 ****/
        public static BradeTia.CDialog20DeviceProps ConvertUp(this RmrProtocol_V7.CDialog20DeviceProps obj )
        {
            // The new arrays are sized from the source arrays, so a null Dialog20Transmitter or
            // DialogMicrophone throws before any element is copied. An empty array gives an empty
            // array.
            var newObj = new BradeTia.CDialog20DeviceProps()
            {
                Dialog20Transmitter = new BradeTia.CDialog20Transmitter[obj.Dialog20Transmitter.Length],
                DialogMicrophone = new BradeTia.CDialogMicrophone[obj.DialogMicrophone.Length],
                FWPLinkOrder = obj.FWPLinkOrder,
                GPIOInputPin1State = obj.GPIOInputPin1State,
                GPIOInputPin2State = obj.GPIOInputPin2State,
                GPIOOutputPin1State = obj.GPIOOutputPin1State,
                GPIOOutputPin2State = obj.GPIOOutputPin2State,
                ID = obj.ID,
                LEDMode = obj.LEDMode,
                LocationID = ConvertUp(obj.LocationID),
                MixedOutputLevel = obj.MixedOutputLevel,
                MixedOutputMute = obj.MixedOutputMute,
                ModelID = obj.ModelID,
                Name = obj.Name,
                OLEDDisplayMode = obj.OLEDDisplayMode,
                OLEDTimeout = obj.OLEDTimeout,
                PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
                PLinkOrder = obj.PLinkOrder,
                ReceiverName = obj.ReceiverName,
                RedundancyMode = obj.RedundancyMode,
                RFBandMode = obj.RFBandMode,
                SerialNumber = obj.SerialNumber,
                Slot1ChannelNumber = obj.Slot1ChannelNumber,
                Slot1Name = obj.Slot1Name,
                Slot1TourMode = obj.Slot1TourMode,
                Slot1TourModeKey = obj.Slot1TourModeKey,
                Slot1TransmitterOutputLevel = obj.Slot1TransmitterOutputLevel,
                Slot1TransmitterOutputMute = obj.Slot1TransmitterOutputMute,
                Slot2ChannelNumber = obj.Slot2ChannelNumber,
                Slot2Name = obj.Slot2Name,
                Slot2TourMode = obj.Slot2TourMode,
                Slot2TourModeKey = obj.Slot2TourModeKey,
                Slot2TransmitterOutputLevel = obj.Slot2TransmitterOutputLevel,
                Slot2TransmitterOutputMute = obj.Slot2TransmitterOutputMute,
                VirtualConnectorIndex = obj.VirtualConnectorIndex
            };
            // Each element is converted on its own so that the V8 array never holds V7 objects;
            // index i in the result matches index i in the source.
            for (int i = 0; i < obj.Dialog20Transmitter.Length; i++)
            {
                newObj.Dialog20Transmitter[i] = ConvertUp(obj.Dialog20Transmitter[i]);
            }
            for (int i = 0; i < obj.DialogMicrophone.Length; i++)
            {
                newObj.DialogMicrophone[i] = ConvertUp(obj.DialogMicrophone[i]);
            }
            return newObj;
        }

        public static RmrProtocol_V7.CDialog20DeviceProps ConvertDown(this BradeTia.CDialog20DeviceProps obj)
        {
            // Mirrors the upward V7-to-V8 copy: the arrays are created at source length and filled
            // by the loops below, and LocationID is lowered with its own ConvertDown.
            var newObj = new RmrProtocol_V7.CDialog20DeviceProps()
            {
                Dialog20Transmitter = new RmrProtocol_V7.CDialog20Transmitter[obj.Dialog20Transmitter.Length],
                DialogMicrophone = new RmrProtocol_V7.CDialogMicrophone[obj.DialogMicrophone.Length],
                FWPLinkOrder = obj.FWPLinkOrder,
                GPIOInputPin1State = obj.GPIOInputPin1State,
                GPIOInputPin2State = obj.GPIOInputPin2State,
                GPIOOutputPin1State = obj.GPIOOutputPin1State,
                GPIOOutputPin2State = obj.GPIOOutputPin2State,
                ID = obj.ID,
                LEDMode = obj.LEDMode,
                LocationID = ConvertDown(obj.LocationID),
                MixedOutputLevel = obj.MixedOutputLevel,
                MixedOutputMute = obj.MixedOutputMute,
                ModelID = obj.ModelID,
                Name = obj.Name,
                OLEDDisplayMode = obj.OLEDDisplayMode,
                OLEDTimeout = obj.OLEDTimeout,
                PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
                PLinkOrder = obj.PLinkOrder,
                ReceiverName = obj.ReceiverName,
                RedundancyMode = obj.RedundancyMode,
                RFBandMode = obj.RFBandMode,
                SerialNumber = obj.SerialNumber,
                Slot1ChannelNumber = obj.Slot1ChannelNumber,
                Slot1Name = obj.Slot1Name,
                Slot1TourMode = obj.Slot1TourMode,
                Slot1TourModeKey = obj.Slot1TourModeKey,
                Slot1TransmitterOutputLevel = obj.Slot1TransmitterOutputLevel,
                Slot1TransmitterOutputMute = obj.Slot1TransmitterOutputMute,
                Slot2ChannelNumber = obj.Slot2ChannelNumber,
                Slot2Name = obj.Slot2Name,
                Slot2TourMode = obj.Slot2TourMode,
                Slot2TourModeKey = obj.Slot2TourModeKey,
                Slot2TransmitterOutputLevel = obj.Slot2TransmitterOutputLevel,
                Slot2TransmitterOutputMute = obj.Slot2TransmitterOutputMute,
                VirtualConnectorIndex = obj.VirtualConnectorIndex
            };
            // Each transmitter is lowered separately, keeping its position in the array.
            for (int i = 0; i < obj.Dialog20Transmitter.Length; i++)
            {
                newObj.Dialog20Transmitter[i] = ConvertDown(obj.Dialog20Transmitter[i]);
            }
            for (int i = 0; i < obj.DialogMicrophone.Length; i++)
            {
                newObj.DialogMicrophone[i] = ConvertDown(obj.DialogMicrophone[i]);
            }
            return newObj;
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDialog20DeviceProps ConvertUp(this WelsaTro.CDialog20DeviceProps obj)
        {
            // Round-trips through XML, like the other 9/10 conversions; see the CDeviceResource
            // version for how FirstNode is used.
            var newObj = new RmrProtocol_V10.CDialog20DeviceProps();
            var xObj = new XElement("CDialog20DeviceProps");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDialog20DeviceProps ConvertDown(this RmrProtocol_V10.CDialog20DeviceProps obj)
        {
            var newObj = new WelsaTro.CDialog20DeviceProps();
            var xObj = new XElement("CDialog20DeviceProps");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #endif
        /// <summary>
        /// Works in place on the V9 object: each transmitter, each microphone and LocationID are
        /// replaced with the result of their own same-version ConvertDown, and the same instance is
        /// returned. Null arrays throw at Length.
        /// </summary>
        public static WelsaTro.CDialog20DeviceProps ConvertDown(this WelsaTro.CDialog20DeviceProps newObj)
        {
            // Each element goes through the V9-to-V9 ConvertDown for transmitters, which rewrites
            // that element's LocationID and returns the same element.
            for(int i = 0; i < newObj.Dialog20Transmitter.Length; i ++)
            {
                newObj.Dialog20Transmitter[i] = ConvertDown(newObj.Dialog20Transmitter[i]);
            }
            // Microphones are handled the same way; their Gate as well as LocationID are
            // rewritten.
            for (int i = 0; i < newObj.DialogMicrophone.Length; i++)
            {
                newObj.DialogMicrophone[i] = ConvertDown(newObj.DialogMicrophone[i]);
            }
            // LocationID is rewritten last, after the nested entries; no step reads another, so
            // the order has no effect on the result.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }

        /// <summary>
        /// Plain copy of the run-time status fields; only LocationID needs its own conversion.
        /// </summary>
        public static BradeTia.CDialog20RunProps ConvertUp(this RmrProtocol_V7.CDialog20RunProps obj)
        {
            return new BradeTia.CDialog20RunProps()
            {
                LocationID = ConvertUp(obj.LocationID),
                MasterFWVersion = obj.MasterFWVersion,
                MUXVersion = obj.MUXVersion,
                PCB = obj.PCB,
                ReceiverAlert = obj.ReceiverAlert,
                ReceiverStatus = obj.ReceiverStatus,
                SerialNumber = obj.SerialNumber,
                SlaveFWVersion = obj.SlaveFWVersion,
                Slot1Alerts = obj.Slot1Alerts,
                Slot1FWVersion = obj.Slot1FWVersion,
                Slot1Model = obj.Slot1Model,
                Slot1PCBVersion = obj.Slot1PCBVersion,
                Slot1SerialNumber = obj.Slot1SerialNumber,
                Slot1SyncStatus = obj.Slot1SyncStatus,
                Slot2Alerts = obj.Slot2Alerts,
                Slot2FWVersion = obj.Slot2FWVersion,
                Slot2Model = obj.Slot2Model,
                Slot2PCBVersion = obj.Slot2PCBVersion,
                Slot2SerialNumber = obj.Slot2SerialNumber,
                Slot2SyncStatus = obj.Slot2SyncStatus,
                Temperature = obj.Temperature
            };
        }

        public static RmrProtocol_V7.CDialog20RunProps ConvertDown(this BradeTia.CDialog20RunProps obj)
        {
            return new RmrProtocol_V7.CDialog20RunProps()
            {
                LocationID = ConvertDown(obj.LocationID),
                MasterFWVersion = obj.MasterFWVersion,
                MUXVersion = obj.MUXVersion,
                PCB = obj.PCB,
                ReceiverAlert = obj.ReceiverAlert,
                ReceiverStatus = obj.ReceiverStatus,
                SerialNumber = obj.SerialNumber,
                SlaveFWVersion = obj.SlaveFWVersion,
                Slot1Alerts = obj.Slot1Alerts,
                Slot1FWVersion = obj.Slot1FWVersion,
                Slot1Model = obj.Slot1Model,
                Slot1PCBVersion = obj.Slot1PCBVersion,
                Slot1SerialNumber = obj.Slot1SerialNumber,
                Slot1SyncStatus = obj.Slot1SyncStatus,
                Slot2Alerts = obj.Slot2Alerts,
                Slot2FWVersion = obj.Slot2FWVersion,
                Slot2Model = obj.Slot2Model,
                Slot2PCBVersion = obj.Slot2PCBVersion,
                Slot2SerialNumber = obj.Slot2SerialNumber,
                Slot2SyncStatus = obj.Slot2SyncStatus,
                Temperature = obj.Temperature
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDialog20RunProps ConvertUp(this WelsaTro.CDialog20RunProps obj)
        {
            var newObj = new RmrProtocol_V10.CDialog20RunProps();
            var xObj = new XElement("CDialog20RunProps");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        public static WelsaTro.CDialog20RunProps ConvertDown(this RmrProtocol_V10.CDialog20RunProps obj)
        {
            var newObj = new WelsaTro.CDialog20RunProps();
            var xObj = new XElement("CDialog20RunProps");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }

        /**** 8 to 7 ****/
        public static BradeTia.CDialog20Transmitter ConvertUp(this RmrProtocol_V7.CDialog20Transmitter obj )
        {
            // Every field but LocationID is copied unchanged; LocationID is raised to the V8 type.
            return new BradeTia.CDialog20Transmitter()
            {
                BodyPackTXControlsLock = obj.BodyPackTXControlsLock,
                BoundaryButtonMode = obj.BoundaryButtonMode,
                HandheldTXControlsLock = obj.HandheldTXControlsLock,
                ID = obj.ID,
                LEDMode = obj.LEDMode,
                LocationID = ConvertUp(obj.LocationID),
                LowCut = obj.LowCut,
                MuteMode = obj.MuteMode,
                PodiumButtonMode = obj.PodiumButtonMode,
                PowerSwitchMode = obj.PowerSwitchMode,
                RFStandbyMode = obj.RFStandbyMode,
                TransmitRFPower = obj.TransmitRFPower,
                TransmitterType = obj.TransmitterType
            };
        }

        public static RmrProtocol_V7.CDialog20Transmitter ConvertDown(this BradeTia.CDialog20Transmitter obj)
        {
            return new RmrProtocol_V7.CDialog20Transmitter()
            {
                BodyPackTXControlsLock = obj.BodyPackTXControlsLock,
                BoundaryButtonMode = obj.BoundaryButtonMode,
                HandheldTXControlsLock = obj.HandheldTXControlsLock,
                ID = obj.ID,
                LEDMode = obj.LEDMode,
                LocationID = ConvertDown(obj.LocationID),
                LowCut = obj.LowCut,
                MuteMode = obj.MuteMode,
                PodiumButtonMode = obj.PodiumButtonMode,
                PowerSwitchMode = obj.PowerSwitchMode,
                RFStandbyMode = obj.RFStandbyMode,
                TransmitRFPower = obj.TransmitRFPower,
                TransmitterType = obj.TransmitterType
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDialog20Transmitter ConvertUp(this WelsaTro.CDialog20Transmitter obj)
        {
            var newObj = new RmrProtocol_V10.CDialog20Transmitter();
            var xObj = new XElement("CDialog20Transmitter");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDialog20Transmitter ConvertDown(this RmrProtocol_V10.CDialog20Transmitter obj)
        {
            var newObj = new WelsaTro.CDialog20Transmitter();
            var xObj = new XElement("CDialog20Transmitter");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #endif
        /// <summary>
        /// In place: only LocationID is rewritten, and the same transmitter instance is returned.
        /// </summary>
        public static WelsaTro.CDialog20Transmitter ConvertDown(this WelsaTro.CDialog20Transmitter newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }

        /**** 8 to 7 ****/
        public static BradeTia.CDialogMicrophone ConvertUp(this RmrProtocol_V7.CDialogMicrophone obj )
        {
            // Gate and LocationID are nested versioned types, so both go through ConvertUp; the
            // rest are copied unchanged.
            return new BradeTia.CDialogMicrophone()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                Gate = ConvertUp(obj.Gate),
                HardwareMuteStatus = obj.HardwareMuteStatus,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }

        public static RmrProtocol_V7.CDialogMicrophone ConvertDown(this BradeTia.CDialogMicrophone obj)
        {
            return new RmrProtocol_V7.CDialogMicrophone()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                Gate = ConvertDown(obj.Gate),
                HardwareMuteStatus = obj.HardwareMuteStatus,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDialogMicrophone ConvertUp(this WelsaTro.CDialogMicrophone obj)
        {
            var newObj = new RmrProtocol_V10.CDialogMicrophone();
            var xObj = new XElement("CDialogMicrophone");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CDialogMicrophone ConvertDown(this RmrProtocol_V10.CDialogMicrophone obj)
        {
            var newObj = new WelsaTro.CDialogMicrophone();
            var xObj = new XElement("CDialogMicrophone");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        #endif
        /// <summary>
        /// In place on the caller's object: both Gate and LocationID are passed through their own
        /// ConvertDown and the same instance is returned.
        /// </summary>
        public static WelsaTro.CDialogMicrophone ConvertDown(this WelsaTro.CDialogMicrophone newObj)
        {
            newObj.Gate = ConvertDown(newObj.Gate);
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }

        /**** 3 to 4 ****/
        public static RmrProtocol_V4.CDisconnect ConvertUp(this IxteLix.CDisconnect obj )
        {
            // CDisconnect carries only Message and SuccessStatus, and those are copied unchanged
            // at every step from V3 through V8.
            return new RmrProtocol_V4.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static IxteLix.CDisconnect ConvertDown(this RmrProtocol_V4.CDisconnect obj)
        {
            return new IxteLix.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /**** 4 to 5 ****/
        public static SellaLin.CDisconnect ConvertUp(this RmrProtocol_V4.CDisconnect obj )
        {
            return new SellaLin.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V4.CDisconnect ConvertDown(this SellaLin.CDisconnect obj)
        {
            return new RmrProtocol_V4.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static NorvaVex.CDisconnect ConvertUp(this SellaLin.CDisconnect obj)
        {
            return new NorvaVex.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static SellaLin.CDisconnect ConvertDown(this NorvaVex.CDisconnect obj)
        {
            return new SellaLin.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static RmrProtocol_V7.CDisconnect ConvertUp(this NorvaVex.CDisconnect obj)
        {
            return new RmrProtocol_V7.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static NorvaVex.CDisconnect ConvertDown(this RmrProtocol_V7.CDisconnect obj)
        {
            return new NorvaVex.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static BradeTia.CDisconnect ConvertUp(this RmrProtocol_V7.CDisconnect obj)
        {
            return new BradeTia.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }
        public static RmrProtocol_V7.CDisconnect ConvertDown(this BradeTia.CDisconnect obj)
        {
            return new RmrProtocol_V7.CDisconnect()
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDisconnect ConvertUp(this WelsaTro.CDisconnect obj)
        {
            // From V9 on, CDisconnect is converted through XML like the other types, even though
            // the earlier steps copy the same two fields directly.
            var newObj = new RmrProtocol_V10.CDisconnect();
            var xObj = new XElement("CDisconnect");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        public static WelsaTro.CDisconnect ConvertDown(this RmrProtocol_V10.CDisconnect obj)
        {
            var newObj = new WelsaTro.CDisconnect();
            var xObj = new XElement("CDisconnect");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }

        /**** 3 to 4 ****/
        public static RmrProtocol_V4.CDiscovery ConvertUp(this IxteLix.CDiscovery obj )
        {
            // VTable is a nested versioned type and goes through ConvertUp; the rest is copied
            // unchanged.
            return new RmrProtocol_V4.CDiscovery()
            {
                Message = obj.Message,
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertUp(obj.VTable)
            };
        }

        /// <summary>
        /// Fields that V3 lacks, such as RoomStateTable, are left out and are lost on the way down.
        /// </summary>
        public static IxteLix.CDiscovery ConvertDown(this RmrProtocol_V4.CDiscovery obj)
        {
            return new IxteLix.CDiscovery()
            {
                Message = obj.Message,
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertDown(obj.VTable)
            };
        }

        /**** 4 to 5 ****/
        public static SellaLin.CDiscovery ConvertUp(this RmrProtocol_V4.CDiscovery obj )
        {
            // From V4 on, RoomStateTable also needs converting along with VTable. A V3 source has
            // no DeviceType, DiscoveryLevel or Enable, so those keep the V4 constructor values on
            // the way up from V3.
            return new SellaLin.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertUp(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertUp(obj.VTable)
            };
        }

        public static RmrProtocol_V4.CDiscovery ConvertDown(this SellaLin.CDiscovery obj)
        {
            return new RmrProtocol_V4.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertDown(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertDown(obj.VTable)
            };
        }

        public static NorvaVex.CDiscovery ConvertUp(this SellaLin.CDiscovery obj)
        {
            return new NorvaVex.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertUp(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertUp(obj.VTable)
            };
        }
        public static SellaLin.CDiscovery ConvertDown(this NorvaVex.CDiscovery obj)
        {
            return new SellaLin.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertDown(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertDown(obj.VTable)
            };
        }
        public static RmrProtocol_V7.CDiscovery ConvertUp(this NorvaVex.CDiscovery obj)
        {
            // DirectedIP first appears in the copy at this step and is carried through both ways
            // between V6 and V7.
            return new RmrProtocol_V7.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DirectedIP = obj.DirectedIP,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertUp(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertUp(obj.VTable)
            };
        }
        public static NorvaVex.CDiscovery ConvertDown(this RmrProtocol_V7.CDiscovery obj)
        {
            return new NorvaVex.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DirectedIP = obj.DirectedIP,
                DiscoveryLevel = obj.DiscoveryLevel,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertDown(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertDown(obj.VTable)
            };
        }
        public static BradeTia.CDiscovery ConvertUp(this RmrProtocol_V7.CDiscovery obj)
        {
            // DiscoveryStrategies is copied from here on; it does not appear in the copies between
            // older versions.
            return new BradeTia.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DirectedIP = obj.DirectedIP,
                DiscoveryLevel = obj.DiscoveryLevel,
                DiscoveryStrategies = obj.DiscoveryStrategies,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertUp(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertUp(obj.VTable)
            };
        }
        public static RmrProtocol_V7.CDiscovery ConvertDown(this BradeTia.CDiscovery obj)
        {
            return new RmrProtocol_V7.CDiscovery()
            {
                DeviceType = obj.DeviceType,
                DirectedIP = obj.DirectedIP,
                DiscoveryLevel = obj.DiscoveryLevel,
                DiscoveryStrategies = obj.DiscoveryStrategies,
                Enable = obj.Enable,
                Message = obj.Message,
                RoomStateTable = ConvertDown(obj.RoomStateTable),
                StatusMessage = obj.StatusMessage,
                SuccessStatus = obj.SuccessStatus,
                VirtualDID = obj.VirtualDID,
                VTable = ConvertDown(obj.VTable)
            };
        }

        /****  CHANGE TO/FROM 9-10 ****/
        public static RmrProtocol_V10.CDiscovery ConvertUp(this WelsaTro.CDiscovery obj)
        {
            var newObj = new RmrProtocol_V10.CDiscovery();
            var xObj = new XElement("CDiscovery");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }
        public static WelsaTro.CDiscovery ConvertDown(this RmrProtocol_V10.CDiscovery obj)
        {
            var newObj = new WelsaTro.CDiscovery();
            var xObj = new XElement("CDiscovery");
            obj.ToXml(ref xObj);
            newObj.FromXml(xObj.FirstNode as XElement);
            return newObj;
        }

        /**** 3 to 4 ****/
        public static RmrProtocol_V4.CDivider ConvertUp(this IxteLix.CDivider obj )
        {
            // The edge coordinates Left, Top, Right and Bottom are copied unchanged; only
            // LocationID is converted.
            return new RmrProtocol_V4.CDivider()
            {
                Bottom = obj.Bottom,
                GPIOPinID = obj.GPIOPinID,
                ID = obj.ID,
                Left = obj.Left,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                Right = obj.Right,
                Top = obj.Top
            };
        }

        public static IxteLix.CDivider ConvertDown(this RmrProtocol_V4.CDivider obj)
        {
            return new IxteLix.CDivider()
            {
                Bottom = obj.Bottom,
                GPIOPinID = obj.GPIOPinID,
                ID = obj.ID,
                Left = obj.Left,
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                Right = obj.Right,
                Top = obj.Top
            };
        }

        /**** 4 to 5 ****/
        public static SellaLin.CDivider ConvertUp(this RmrProtocol_V4.CDivider obj )
        {
            // RoomLocationID is converted alongside LocationID, since both are nested versioned
            // types. DividerOpenOnHigh and the SubroomsTo lists are copied as they are, so the new
            // object shares any list instance with the source.
            return new SellaLin.CDivider()
            {
                Bottom = obj.Bottom,
                DividerOpenOnHigh = obj.DividerOpenOnHigh,
                GPIOPinID = obj.GPIOPinID,
                ID = obj.ID,
                Left = obj.Left,
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                Right = obj.Right,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                SubroomsToLeft = obj.SubroomsToLeft,
                SubroomsToRight = obj.SubroomsToRight,
                Top = obj.Top
            };
        }
    }

    
}
