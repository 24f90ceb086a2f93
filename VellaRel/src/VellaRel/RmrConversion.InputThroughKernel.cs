using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// This is a one-step upgrade. Scalars are copied as they are, and nested values go through
        /// their own ConvertUp overloads. A null obj throws NullReferenceException.
        /// </summary>
        public static SellaLin.CInput ConvertUp( this RmrProtocol_V4.CInput obj )
        {
            return new SellaLin.CInput
            {
                AGC = ConvertUp( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = ConvertUp( obj.RoomLocationID )
            };
        }

        /// <summary>
        /// This is the one-step downgrade, mirroring the V4→V5 upgrade field for field, including
        /// RoomLocationID.
        /// </summary>
        public static RmrProtocol_V4.CInput ConvertDown( this SellaLin.CInput obj )
        {
            return new RmrProtocol_V4.CInput
            {
                AGC = ConvertDown( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = ConvertDown( obj.RoomLocationID )
            };
        }


        /// <summary>
        /// RoomLocationID is not set here, so anything the V5 input holds in it is lost going to
        /// V6.
        /// </summary>
        public static NorvaVex.CInput ConvertUp( this SellaLin.CInput obj )
        {
            return new NorvaVex.CInput
            {
                AGC = ConvertUp( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }

        /// <summary>
        /// RoomLocationID is not set on the V5 result and keeps whatever the V5 constructor gives
        /// it, so a V5→V6→V5 trip does not keep it.
        /// </summary>
        public static SellaLin.CInput ConvertDown( this NorvaVex.CInput obj )
        {
            return new SellaLin.CInput
            {
                AGC = ConvertDown( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }


        /// <summary>
        /// V6→V7 copies the same field set as V5→V6. Only the nested types change version.
        /// </summary>
        public static RmrProtocol_V7.CInput ConvertUp( this NorvaVex.CInput obj )
        {
            return new RmrProtocol_V7.CInput
            {
                AGC = ConvertUp( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }

        public static NorvaVex.CInput ConvertDown( this RmrProtocol_V7.CInput obj )
        {
            return new NorvaVex.CInput
            {
                AGC = ConvertDown( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown( obj.LocationID ),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }



        /// <summary>
        /// From V7 to V8, CoarseGain, Filter and Polarity are copied as well as the fields earlier
        /// steps carry.
        /// </summary>
        public static BradeTia.CInput ConvertUp( this RmrProtocol_V7.CInput obj )
        {
            // Filter is not set in the initializer because the array comes from the constructor.
            // Its elements are replaced in place below, after construction.
            BradeTia.CInput newObj = new BradeTia.CInput
            {
                AGC = ConvertUp( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CoarseGain = obj.CoarseGain
            };

            // The loop is bounded by the Filter array the new V8 object already holds, not by the
            // source. The V8 constructor must allocate Filter, or this throws. The source must
            // have at least as many entries, or indexing obj.Filter throws
            // IndexOutOfRangeException. Extra source entries are dropped.
            for ( int i = 0; i < newObj.Filter.Length; i++ )
                newObj.Filter[i] = ConvertUp( obj.Filter[i] );

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.ID = obj.ID;
            newObj.LocationID = ConvertUp( obj.LocationID );
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        public static RmrProtocol_V7.CInput ConvertDown( this BradeTia.CInput obj )
        {
            RmrProtocol_V7.CInput newObj = new RmrProtocol_V7.CInput
            {
                AGC = ConvertDown( obj.AGC ),
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CoarseGain = obj.CoarseGain
            };

            // The bound here is the Filter array that the V7 constructor allocates. If the V8
            // source holds fewer filters this throws, and if it holds more, the extras are lost on
            // the way down.
            for ( int i = 0; i < newObj.Filter.Length; i++ )
                newObj.Filter[i] = ConvertDown( obj.Filter[i] );

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.ID = obj.ID;
            newObj.LocationID = ConvertDown( obj.LocationID );
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        /// <summary>
        /// V9 to V10 is not mapped field by field. The V9 object is written to XML and the V10
        /// object is read back from it, so only data both versions agree on in their XML form
        /// carries over.
        /// </summary>
        public static RmrProtocol_V10.CInput ConvertUp( this WelsaTro.CInput obj )
        {
            RmrProtocol_V10.CInput newObj = new RmrProtocol_V10.CInput();

            // This wrapper element only gives ToXml a parent to write into. ToXml must add the
            // object as the first child, because FirstNode is what gets read back.
            XElement oldDoc = new XElement( "CInput" );
            obj.ToXml( ref oldDoc, "", 0u );
            // FirstNode is cast with "as", so if ToXml writes no element child, FromXml receives
            // null.
            newObj.FromXml( oldDoc.FirstNode as XElement, "", false, true );

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse XML round trip. V10 writes and V9 reads, so V10 data without a V9
        /// XML form is not carried over.
        /// </summary>
        public static WelsaTro.CInput ConvertDown( this RmrProtocol_V10.CInput obj )
        {
            WelsaTro.CInput newObj = new WelsaTro.CInput();

            XElement oldDoc = new XElement( "CInput" );
            obj.ToXml( ref oldDoc, "", 0u );
            newObj.FromXml( oldDoc.FirstNode as XElement, "", false, true );

            return newObj;
        }
        #endif



        /// <summary>
        /// This overload takes and returns the same V9 type. It changes the passed object in place
        /// and returns that same instance, so the caller's object is changed too. Each nested value
        /// is replaced by its own ConvertDown result.
        /// </summary>
        public static WelsaTro.CInput ConvertDown( this WelsaTro.CInput newObj )
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            newObj.AGC = ConvertDown(newObj.AGC);

            // As in the V7/V8 pair, the loop runs over the object's own Filter array. A null
            // Filter throws here.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = ConvertDown(newObj.Filter[i]);

            return newObj;
        }


        /// <summary>
        /// Both device-property arrays are rebuilt at the source's length, so an empty array stays
        /// empty and a null one throws. Each element is converted, not shared with the V6 object.
        /// </summary>
        public static RmrProtocol_V7.CIPAddressChanged ConvertUp( this NorvaVex.CIPAddressChanged obj )
        {
            RmrProtocol_V7.CIPAddressChanged newObj = new RmrProtocol_V7.CIPAddressChanged
            {
                Message = obj.Message,
                NewTimpDeviceProps = new RmrProtocol_V7.CTimpDeviceProps[obj.NewTimpDeviceProps.Length]
            };
            for (int i = 0; i < newObj.NewTimpDeviceProps.Length; i++)
                newObj.NewTimpDeviceProps[i] = ConvertUp(obj.NewTimpDeviceProps[i]);

            // The old-properties array is sized on its own, so its length may differ from the
            // new-properties array.
            newObj.OldTimpDeviceProps = new RmrProtocol_V7.CTimpDeviceProps[obj.OldTimpDeviceProps.Length];
            for (int i = 0; i < newObj.OldTimpDeviceProps.Length; i++)
                newObj.OldTimpDeviceProps[i] = ConvertUp(obj.OldTimpDeviceProps[i]);
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        /// <summary>
        /// Down conversion of a notice, with the same shape as the upgrade. Message and
        /// SuccessStatus are copied unchanged.
        /// </summary>
        public static NorvaVex.CIPAddressChanged ConvertDown( this RmrProtocol_V7.CIPAddressChanged obj )
        {
            NorvaVex.CIPAddressChanged newObj = new NorvaVex.CIPAddressChanged
            {
                Message = obj.Message,
                NewTimpDeviceProps = new NorvaVex.CTimpDeviceProps[obj.NewTimpDeviceProps.Length]
            };
            for (int i = 0; i < newObj.NewTimpDeviceProps.Length; i++)
                newObj.NewTimpDeviceProps[i] = ConvertDown(obj.NewTimpDeviceProps[i]);

            newObj.OldTimpDeviceProps = new NorvaVex.CTimpDeviceProps[obj.OldTimpDeviceProps.Length];
            for (int i = 0; i < newObj.OldTimpDeviceProps.Length; i++)
                newObj.OldTimpDeviceProps[i] = ConvertDown(obj.OldTimpDeviceProps[i]);
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }


        /// <summary>
        /// V7→V8 notice, converted element by element the same way as V6→V7.
        /// </summary>
        public static BradeTia.CIPAddressChanged ConvertUp( this RmrProtocol_V7.CIPAddressChanged obj )
        {
            BradeTia.CIPAddressChanged newObj = new BradeTia.CIPAddressChanged
            {
                Message = obj.Message,
                NewTimpDeviceProps = new BradeTia.CTimpDeviceProps[obj.NewTimpDeviceProps.Length]
            };
            for (int i = 0; i < newObj.NewTimpDeviceProps.Length; i++)
                newObj.NewTimpDeviceProps[i] = ConvertUp(obj.NewTimpDeviceProps[i]);

            newObj.OldTimpDeviceProps = new BradeTia.CTimpDeviceProps[obj.OldTimpDeviceProps.Length];
            for (int i = 0; i < newObj.OldTimpDeviceProps.Length; i++)
                newObj.OldTimpDeviceProps[i] = ConvertUp(obj.OldTimpDeviceProps[i]);
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        /// <summary>
        /// V8→V7 notice. The arrays keep their lengths, and each element goes through its own
        /// ConvertDown.
        /// </summary>
        public static RmrProtocol_V7.CIPAddressChanged ConvertDown( this BradeTia.CIPAddressChanged obj )
        {
            RmrProtocol_V7.CIPAddressChanged newObj = new RmrProtocol_V7.CIPAddressChanged
            {
                Message = obj.Message,
                NewTimpDeviceProps = new RmrProtocol_V7.CTimpDeviceProps[obj.NewTimpDeviceProps.Length]
            };
            for (int i = 0; i < newObj.NewTimpDeviceProps.Length; i++)
                newObj.NewTimpDeviceProps[i] = ConvertDown(obj.NewTimpDeviceProps[i]);

            newObj.OldTimpDeviceProps = new RmrProtocol_V7.CTimpDeviceProps[obj.OldTimpDeviceProps.Length];
            for (int i = 0; i < newObj.OldTimpDeviceProps.Length; i++)
                newObj.OldTimpDeviceProps[i] = ConvertDown(obj.OldTimpDeviceProps[i]);
            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        /// <summary>
        /// IP-address-change notices from V9 to V10 go through the same XML round trip as CInput,
        /// with a "CIPAddressChanged" wrapper element.
        /// </summary>
        public static RmrProtocol_V10.CIPAddressChanged ConvertUp( this WelsaTro.CIPAddressChanged obj )
        {
            RmrProtocol_V10.CIPAddressChanged newObj = new RmrProtocol_V10.CIPAddressChanged();

            XElement oldDoc = new XElement( "CIPAddressChanged" );
            obj.ToXml( ref oldDoc, "", 0u );
            // The first child element under the wrapper is the serialized notice. It must come
            // first for FromXml to find it.
            newObj.FromXml( oldDoc.FirstNode as XElement, "", false, true );

            return newObj;
        }

        /// <summary>
        /// This is the V10 to V9 notice conversion, done by the same write-then-read XML round
        /// trip.
        /// </summary>
        public static WelsaTro.CIPAddressChanged ConvertDown( this RmrProtocol_V10.CIPAddressChanged obj )
        {
            WelsaTro.CIPAddressChanged newObj = new WelsaTro.CIPAddressChanged();

            XElement oldDoc = new XElement( "CIPAddressChanged" );
            obj.ToXml( ref oldDoc, "", 0u );
            newObj.FromXml( oldDoc.FirstNode as XElement, "", false, true );

            return newObj;
        }



        /// <summary>
        /// A kernel is rebuilt whole. Every array gets a new array of the source's length with each
        /// element converted, and scalars are copied. Any null source array throws before a result
        /// is returned.
        /// </summary>
        public static RmrProtocol_V4.CKernel ConvertUp( this IxteLix.CKernel obj )
        {
            RmrProtocol_V4.CKernel newObj = new RmrProtocol_V4.CKernel
            {
                AllocatedConnectors = new RmrProtocol_V4.CChannelConnector[obj.AllocatedConnectors.Length]
            };
            for (int i = 0; i < newObj.AllocatedConnectors.Length; i++)
                newObj.AllocatedConnectors[i] = ConvertUp(obj.AllocatedConnectors[i]);

            newObj.Author = obj.Author;
            newObj.BeamFormingMicrophones = new RmrProtocol_V4.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
                newObj.BeamFormingMicrophones[i] = ConvertUp(obj.BeamFormingMicrophones[i]);

            // The array called CobraNets in V3 is CONNECTCobraNets in V4. The elements change type
            // as well as name.
            newObj.CONNECTCobraNets = new RmrProtocol_V4.CCONNECTCobraNet[ obj.CobraNets.Length ];
            for ( int i = 0; i < newObj.CONNECTCobraNets.Length; i++ )
                newObj.CONNECTCobraNets[i] = ConvertUp( obj.CobraNets[i] );

            newObj.ConnectorsInUseArray = new RmrProtocol_V4.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for (int i = 0; i < newObj.ConnectorsInUseArray.Length; i++)
                newObj.ConnectorsInUseArray[i] = ConvertUp(obj.ConnectorsInUseArray[i], 0u);

            newObj.ControllerAllocationObjArray = new RmrProtocol_V4.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < newObj.ControllerAllocationObjArray.Length; i++)
                newObj.ControllerAllocationObjArray[i] = ConvertUp(obj.ControllerAllocationObjArray[i]);

            newObj.DanteBoxes = new RmrProtocol_V4.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < newObj.DanteBoxes.Length; i++)
                newObj.DanteBoxes[i] = ConvertUp(obj.DanteBoxes[i]);

            newObj.Description = obj.Description;
            newObj.DevCardArray = new RmrProtocol_V4.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < newObj.DevCardArray.Length; i++)
                newObj.DevCardArray[i] = ConvertUp(obj.DevCardArray[i]);

            newObj.DeviceCardPairArray = new RmrProtocol_V4.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < newObj.DeviceCardPairArray.Length; i++)
                newObj.DeviceCardPairArray[i] = ConvertUp(obj.DeviceCardPairArray[i]);

            newObj.DevicePoolResources = new RmrProtocol_V4.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < newObj.DevicePoolResources.Length; i++)
                newObj.DevicePoolResources[i] = ConvertUp(obj.DevicePoolResources[i]);

            newObj.Devices = new RmrProtocol_V4.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < newObj.Devices.Length; i++)
                newObj.Devices[i] = ConvertUp(obj.Devices[i]);

            newObj.GPIOPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < newObj.GPIOPins.Length; i++)
                newObj.GPIOPins[i] = ConvertUp(obj.GPIOPins[i]);


            newObj.ID = obj.ID;

            newObj.KernelRoomChannels = new RmrProtocol_V4.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < newObj.KernelRoomChannels.Length; i++)
                newObj.KernelRoomChannels[i] = ConvertUp(obj.KernelRoomChannels[i]);


            newObj.LocationID = ConvertUp(obj.LocationID);

            newObj.MajorVersion = obj.MajorVersion;
            newObj.MinorVersion = obj.MinorVersion;
            newObj.Name = obj.Name;

            // The Next…ID counters are copied unchanged so that IDs handed out later do not clash
            // with IDs already in the arrays.
            newObj.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            newObj.NextGPIOPinID = obj.NextGPIOPinID;
            newObj.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            // The V3 counter NextDeviceID becomes NextNewDeviceID in V4. The value is carried over
            // unchanged, so device IDs keep counting from the same point.
            newObj.NextNewDeviceID = obj.NextDeviceID;

            newObj.NextPhysRoomID = obj.NextPhysRoomID;


            newObj.PhysicalRooms = new RmrProtocol_V4.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < newObj.PhysicalRooms.Length; i++)
                newObj.PhysicalRooms[i] = ConvertUp(obj.PhysicalRooms[i]);
            newObj.PLinkDeviceAllocations = new RmrProtocol_V4.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < newObj.PLinkDeviceAllocations.Length; i++)
                newObj.PLinkDeviceAllocations[i] = ConvertUp(obj.PLinkDeviceAllocations[i]);

            newObj.SolutionName = obj.SolutionName;
            newObj.StackName = obj.StackName;
            newObj.StackSettingsObj = ConvertUp(obj.StackSettingsObj);
            newObj.SystemRoom = ConvertUp(obj.SystemRoom);

            return newObj;
        }

        /// <summary>
        /// This is the kernel downgrade and mirrors the upgrade above. Renamed members are mapped
        /// back.
        /// </summary>
        public static IxteLix.CKernel ConvertDown( this RmrProtocol_V4.CKernel obj )
        {
            IxteLix.CKernel newObj = new IxteLix.CKernel
            {
                AllocatedConnectors = new IxteLix.CChannelConnector[obj.AllocatedConnectors.Length]
            };
            for (int i = 0; i < newObj.AllocatedConnectors.Length; i++)
                newObj.AllocatedConnectors[i] = ConvertDown(obj.AllocatedConnectors[i]);

            newObj.Author = obj.Author;
            newObj.BeamFormingMicrophones = new IxteLix.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
                newObj.BeamFormingMicrophones[i] = ConvertDown(obj.BeamFormingMicrophones[i]);

            // CONNECTCobraNets in V4 maps back to CobraNets in V3.
            newObj.CobraNets = new IxteLix.CCobraNet[ obj.CONNECTCobraNets.Length ];
            for ( int i = 0; i < newObj.CobraNets.Length; i++ )
                newObj.CobraNets[i] = ConvertDown( obj.CONNECTCobraNets[i] );

            newObj.ConnectorsInUseArray = new IxteLix.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for (int i = 0; i < newObj.ConnectorsInUseArray.Length; i++)
                newObj.ConnectorsInUseArray[i] = ConvertDown(obj.ConnectorsInUseArray[i]);

            newObj.ControllerAllocationObjArray = new IxteLix.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < newObj.ControllerAllocationObjArray.Length; i++)
                newObj.ControllerAllocationObjArray[i] = ConvertDown(obj.ControllerAllocationObjArray[i]);

            newObj.DanteBoxes = new IxteLix.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < newObj.DanteBoxes.Length; i++)
                newObj.DanteBoxes[i] = ConvertDown(obj.DanteBoxes[i]);

            newObj.Description = obj.Description;
            newObj.DevCardArray = new IxteLix.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < newObj.DevCardArray.Length; i++)
                newObj.DevCardArray[i] = ConvertDown(obj.DevCardArray[i]);

            newObj.DeviceCardPairArray = new IxteLix.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < newObj.DeviceCardPairArray.Length; i++)
                newObj.DeviceCardPairArray[i] = ConvertDown(obj.DeviceCardPairArray[i]);

            newObj.DevicePoolResources = new IxteLix.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < newObj.DevicePoolResources.Length; i++)
                newObj.DevicePoolResources[i] = ConvertDown(obj.DevicePoolResources[i]);

            newObj.Devices = new IxteLix.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < newObj.Devices.Length; i++)
                newObj.Devices[i] = ConvertDown(obj.Devices[i]);

            newObj.GPIOPins = new IxteLix.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < newObj.GPIOPins.Length; i++)
                newObj.GPIOPins[i] = ConvertDown(obj.GPIOPins[i]);


            newObj.ID = obj.ID;

            newObj.KernelRoomChannels = new IxteLix.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < newObj.KernelRoomChannels.Length; i++)
                newObj.KernelRoomChannels[i] = ConvertDown(obj.KernelRoomChannels[i]);


            newObj.LocationID = ConvertDown(obj.LocationID);

            newObj.MajorVersion = obj.MajorVersion;
            newObj.MinorVersion = obj.MinorVersion;
            newObj.Name = obj.Name;

            newObj.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            newObj.NextGPIOPinID = obj.NextGPIOPinID;
            newObj.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            // NextNewDeviceID maps back to the V3 name NextDeviceID.
            newObj.NextDeviceID = obj.NextNewDeviceID;

            newObj.NextPhysRoomID = obj.NextPhysRoomID;

            newObj.PhysicalRooms = new IxteLix.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < newObj.PhysicalRooms.Length; i++)
                newObj.PhysicalRooms[i] = ConvertDown(obj.PhysicalRooms[i]);
            newObj.PLinkDeviceAllocations = new IxteLix.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < newObj.PLinkDeviceAllocations.Length; i++)
                newObj.PLinkDeviceAllocations[i] = ConvertDown(obj.PLinkDeviceAllocations[i]);

            newObj.SolutionName = obj.SolutionName;
            newObj.StackName = obj.StackName;
            newObj.StackSettingsObj = ConvertDown(obj.StackSettingsObj);
            newObj.SystemRoom = ConvertDown(obj.SystemRoom);

            return newObj;
        }



        /// <summary>
        /// V4→V5 adds many kernel members: BeamForm2DeviceProps, CONNECTDantes, trackers, notes,
        /// pool resources, device properties and user properties. Each is sized from the V4 array
        /// of the same name, so V4 must already have all of them, non-null.
        /// </summary>
        public static SellaLin.CKernel ConvertUp( this RmrProtocol_V4.CKernel obj )
        {
            SellaLin.CKernel newObj = new SellaLin.CKernel
            {
                AllocatedConnectors = new SellaLin.CChannelConnector[obj.AllocatedConnectors.Length]
            };
            for (int i = 0; i < newObj.AllocatedConnectors.Length; i++)
                newObj.AllocatedConnectors[i] = ConvertUp(obj.AllocatedConnectors[i]);

            newObj.Author = obj.Author;

            newObj.BeamForm2DeviceProps = new SellaLin.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            for (int i = 0; i < newObj.BeamForm2DeviceProps.Length; i++)
                newObj.BeamForm2DeviceProps[i] = ConvertUp( obj.BeamForm2DeviceProps[i] );

            newObj.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
                newObj.BeamFormingMicrophones[i] = ConvertUp(obj.BeamFormingMicrophones[i]);

            newObj.CONNECTCobraNets = new SellaLin.CCONNECTCobraNet[ obj.CONNECTCobraNets.Length ];
            for ( int i = 0; i < newObj.CONNECTCobraNets.Length; i++ )
                newObj.CONNECTCobraNets[i] = ConvertUp( obj.CONNECTCobraNets[i] );
            newObj.CONNECTDantes = new SellaLin.CCONNECTDante[ obj.CONNECTDantes.Length ];
            for ( int i = 0; i < newObj.CONNECTDantes.Length; i++ )
                newObj.CONNECTDantes[i] = ConvertUp( obj.CONNECTDantes[i] );

            newObj.ConnectorsInUseArray = new SellaLin.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            // Unlike V3→V4, this step's ConnectorsInUse overload takes no extra argument.
            for (int i = 0; i < newObj.ConnectorsInUseArray.Length; i++)
                newObj.ConnectorsInUseArray[i] = ConvertUp(obj.ConnectorsInUseArray[i]);

            newObj.ControllerAllocationObjArray = new SellaLin.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < newObj.ControllerAllocationObjArray.Length; i++)
                newObj.ControllerAllocationObjArray[i] = ConvertUp(obj.ControllerAllocationObjArray[i]);

            newObj.DanteBoxes = new SellaLin.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < newObj.DanteBoxes.Length; i++)
                newObj.DanteBoxes[i] = ConvertUp(obj.DanteBoxes[i]);

            newObj.Description = obj.Description;
            newObj.DevCardArray = new SellaLin.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < newObj.DevCardArray.Length; i++)
                newObj.DevCardArray[i] = ConvertUp(obj.DevCardArray[i]);

            newObj.DeviceCardPairArray = new SellaLin.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < newObj.DeviceCardPairArray.Length; i++)
                newObj.DeviceCardPairArray[i] = ConvertUp(obj.DeviceCardPairArray[i]);

            newObj.DevicePoolResources = new SellaLin.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < newObj.DevicePoolResources.Length; i++)
                newObj.DevicePoolResources[i] = ConvertUp(obj.DevicePoolResources[i]);

            newObj.Devices = new SellaLin.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < newObj.Devices.Length; i++)
                newObj.Devices[i] = ConvertUp(obj.Devices[i]);

            newObj.GPIOPins = new SellaLin.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < newObj.GPIOPins.Length; i++)
                newObj.GPIOPins[i] = ConvertUp(obj.GPIOPins[i]);


            newObj.ID = obj.ID;

            newObj.KernelRoomChannels = new SellaLin.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < newObj.KernelRoomChannels.Length; i++)
                newObj.KernelRoomChannels[i] = ConvertUp(obj.KernelRoomChannels[i]);


            newObj.LocationID = ConvertUp(obj.LocationID);

            newObj.MajorVersion = obj.MajorVersion;
            newObj.MinorVersion = obj.MinorVersion;
            newObj.Name = obj.Name;

            // Counters for the collections added in this step are copied too, so that new entries
            // get unused IDs.
            newObj.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;
            newObj.NextCardID = obj.NextCardID;

            newObj.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            newObj.NextGPIOPinID = obj.NextGPIOPinID;
            newObj.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            newObj.NextNewDeviceID = obj.NextNewDeviceID;
            newObj.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;
            newObj.NextPhysRoomID = obj.NextPhysRoomID;
            newObj.NextProjectNoteID = obj.NextProjectNoteID;
            newObj.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;
            newObj.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            newObj.OutputRefCustomTrackers = new SellaLin.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            for (int i = 0; i < newObj.OutputRefCustomTrackers.Length; i++)
                newObj.OutputRefCustomTrackers[i] = ConvertUp(obj.OutputRefCustomTrackers[i]);

            newObj.PhysicalRooms = new SellaLin.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < newObj.PhysicalRooms.Length; i++)
                newObj.PhysicalRooms[i] = ConvertUp(obj.PhysicalRooms[i]);
            newObj.PLinkDeviceAllocations = new SellaLin.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < newObj.PLinkDeviceAllocations.Length; i++)
                newObj.PLinkDeviceAllocations[i] = ConvertUp(obj.PLinkDeviceAllocations[i]);

            newObj.ProjectNotes = new SellaLin.CProjectNote[obj.ProjectNotes.Length];
            for (int i = 0; i < newObj.ProjectNotes.Length; i++)
                newObj.ProjectNotes[i] = ConvertUp(obj.ProjectNotes[i]);

            // The kernel's RoomLocationID is converted like LocationID, through its own overload.
            newObj.RoomLocationID = ConvertUp(obj.RoomLocationID);

            newObj.SolutionName = obj.SolutionName;
            newObj.StackName = obj.StackName;
            newObj.StackSettingsObj = ConvertUp(obj.StackSettingsObj);

            newObj.SystemPoolResources = new SellaLin.CSystemPoolResource[obj.SystemPoolResources.Length];
            for (int i = 0; i < newObj.SystemPoolResources.Length; i++)
                newObj.SystemPoolResources[i] = ConvertUp(obj.SystemPoolResources[i]);

            newObj.SystemRoom = ConvertUp(obj.SystemRoom);

            newObj.TimpDevicePropObjs = new SellaLin.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            for (int i = 0; i < newObj.TimpDevicePropObjs.Length; i++)
                newObj.TimpDevicePropObjs[i] = ConvertUp(obj.TimpDevicePropObjs[i]);

            newObj.UserDefinedProjectProperties = new SellaLin.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];
            for (int i = 0; i < newObj.UserDefinedProjectProperties.Length; i++)
                newObj.UserDefinedProjectProperties[i] = ConvertUp(obj.UserDefinedProjectProperties[i]);

            return newObj;
        }
    }
}
