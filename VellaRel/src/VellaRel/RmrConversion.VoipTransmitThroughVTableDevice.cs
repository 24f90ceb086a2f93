namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region V6 to V7
        /// <summary>
        /// This is a field-by-field copy where only LocationID needs its own ConvertUp. Any field
        /// added to the V7 type has to be added here, or it keeps its default value.
        /// </summary>
        public static RmrProtocol_V7.CVoipTransmit ConvertUp(this NorvaVex.CVoipTransmit obj)
        {
            return new RmrProtocol_V7.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }
        /// <summary>
        /// This mirrors the up-conversion. Any V7-only field is not carried into V6.
        /// </summary>
        public static NorvaVex.CVoipTransmit ConvertDown(this RmrProtocol_V7.CVoipTransmit obj)
        {
            return new NorvaVex.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }
        #endregion
        #region V7 to V8
        public static BradeTia.CVoipTransmit ConvertUp(this RmrProtocol_V7.CVoipTransmit obj)
        {
            return new BradeTia.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
        }
        public static RmrProtocol_V7.CVoipTransmit ConvertDown(this BradeTia.CVoipTransmit obj)
        {
            return new RmrProtocol_V7.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };
		}
		#endregion

        #region V9 to V10
        public static RmrProtocol_V10.CVoipTransmit ConvertUp(this WelsaTro.CVoipTransmit obj)
        {
            // Up-conversion from V9 to V10 copies no fields by hand: the V9 object writes itself
            // into a wrapper element and the new V10 object reads it back, so any field both
            // versions serialize under the same name carries over.
            RmrProtocol_V10.CVoipTransmit newObj = new RmrProtocol_V10.CVoipTransmit();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVoipTransmit");
            // The wrapper is passed by ref, so ToXml may replace it; FirstNode is read only after
            // this call, from whatever element the variable then holds.
            obj.ToXml(ref element);
            // Only the first child node is read, so the round trip relies on ToXml putting the
            // object's element first. If that node is not an XElement, the "as" cast yields null
            // and FromXml receives null.
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CVoipTransmit ConvertDown(this RmrProtocol_V10.CVoipTransmit obj)
        {
            // Same XML round trip in the other direction: the V10 object serializes and the V9
            // object parses the result. Fields that V9 does not read are dropped.
            WelsaTro.CVoipTransmit newObj = new WelsaTro.CVoipTransmit();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVoipTransmit");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
        #endif

        //This conversion format for down Rev Only works if the object does not have anything in a different namespace

        public static WelsaTro.CVoipTransmit ConvertDown(this WelsaTro.CVoipTransmit newObj)
        {
            // This overload takes and returns a V9 object, so it changes the given instance in
            // place rather than building a new one. Callers that keep a reference to the argument
            // see the converted LocationID too.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

		#endregion

        #region V3 to V4
        /// <summary>
        /// The nested VTable converts through its own ConvertUp chain, so a null VTable throws
        /// NullReferenceException.
        /// </summary>
        public static RmrProtocol_V4.CVTableCmd ConvertUp(this IxteLix.CVTableCmd obj)
        {
            return new RmrProtocol_V4.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertUp()
            };
        }
        public static IxteLix.CVTableCmd ConvertDown(this RmrProtocol_V4.CVTableCmd obj)
        {
            return new IxteLix.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertDown()
            };
        }
        #endregion
        #region V4 to V5
        public static SellaLin.CVTableCmd ConvertUp(this RmrProtocol_V4.CVTableCmd obj)
        {
            return new SellaLin.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertUp()
            };
        }
        public static RmrProtocol_V4.CVTableCmd ConvertDown(this SellaLin.CVTableCmd obj)
        {
            return new RmrProtocol_V4.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertDown()
            };
        }
        #endregion
        #region V5 to V6
        public static NorvaVex.CVTableCmd ConvertUp(this SellaLin.CVTableCmd obj)
        {
            return new NorvaVex.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertUp()
            };
        }
        public static SellaLin.CVTableCmd ConvertDown(this NorvaVex.CVTableCmd obj)
        {
            return new SellaLin.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertDown()
            };
        }
        #endregion
        #region V6 to V7
        public static RmrProtocol_V7.CVTableCmd ConvertUp(this NorvaVex.CVTableCmd obj)
        {
            return new RmrProtocol_V7.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertUp()
            };
        }
        public static NorvaVex.CVTableCmd ConvertDown(this RmrProtocol_V7.CVTableCmd obj)
        {
            return new NorvaVex.CVTableCmd
            {
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
                VTable = obj.VTable.ConvertDown()
            };
        }
		#endregion

		#region V7 to V8
		public static BradeTia.CVTableCmd ConvertUp(this RmrProtocol_V7.CVTableCmd obj)
		{
			return new BradeTia.CVTableCmd
			{
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				VTable = obj.VTable.ConvertUp()
			};
		}
		public static RmrProtocol_V7.CVTableCmd ConvertDown(this BradeTia.CVTableCmd obj)
		{
			return new RmrProtocol_V7.CVTableCmd
			{
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
				VTable = obj.VTable.ConvertDown()
			};
		}
		#endregion

        #region V9 to V10
        /// <summary>
        /// Like the other V9 to V10 conversions, this uses the XML round trip, so the nested VTable
        /// and its devices are carried by serialization, not by the chained ConvertUp calls used
        /// for older versions.
        /// </summary>
        public static RmrProtocol_V10.CVTableCmd ConvertUp(this WelsaTro.CVTableCmd obj)
        {
            RmrProtocol_V10.CVTableCmd newObj = new RmrProtocol_V10.CVTableCmd();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVTableCmd");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
        /// <summary>
        /// The V10 command is serialized and read back as V9; whatever V9's FromXml does not
        /// recognize is lost.
        /// </summary>
        public static WelsaTro.CVTableCmd ConvertDown(this RmrProtocol_V10.CVTableCmd obj)
        {
            WelsaTro.CVTableCmd newObj = new WelsaTro.CVTableCmd();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVTableCmd");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
        #endregion


        #region V3 to V4
        public static RmrProtocol_V4.CVTableDevice ConvertUp(this IxteLix.CVTableDevice obj)
        {
            // The DanteCardInfo array is sized from the source here and filled by the loop below.
            // A null source array throws NullReferenceException before any entry is converted.
            RmrProtocol_V4.CVTableDevice newObj = new RmrProtocol_V4.CVTableDevice
            {
                DanteCardInfo = new RmrProtocol_V4.CDanteCardInfo[obj.DanteCardInfo.Length],
                DeviceType = obj.DeviceType,
                GLinkOrder = obj.GLinkOrder,
                IDNode = obj.IDNode.ConvertUp(),
                IPAddress = obj.IPAddress,
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                NumberAVBs = obj.NumberAVBs,
                NumberBeamFormers = obj.NumberBeamFormers,
                NumberCobraNets = obj.NumberCobraNets,
                SerialNumber = obj.SerialNumber,
                VirtualDID = obj.VirtualDID,
            };
            // Entries are converted one by one at the same index, so order and count are
            // preserved, and an empty source array gives an empty result.
            for (int i = 0; i < obj.DanteCardInfo.Length; i++)
            {
                newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertUp();
            }
            return newObj;
        }
        public static IxteLix.CVTableDevice ConvertDown(this RmrProtocol_V4.CVTableDevice obj)
        {
            IxteLix.CVTableDevice newObj = new IxteLix.CVTableDevice
            {
                DanteCardInfo = new IxteLix.CDanteCardInfo[obj.DanteCardInfo.Length],
                DeviceType = obj.DeviceType,
                GLinkOrder = obj.GLinkOrder,
                IDNode = obj.IDNode.ConvertDown(),
                IPAddress = obj.IPAddress,
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                NumberAVBs = obj.NumberAVBs,
                NumberBeamFormers = obj.NumberBeamFormers,
                NumberCobraNets = obj.NumberCobraNets,
                SerialNumber = obj.SerialNumber,
                VirtualDID = obj.VirtualDID,
            };
            for (int i = 0; i < obj.DanteCardInfo.Length; i++)
            {
                newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertDown();
            }
            return newObj;
        }
        #endregion
        #region V4 to V5
        public static SellaLin.CVTableDevice ConvertUp(this RmrProtocol_V4.CVTableDevice obj)
        {
            SellaLin.CVTableDevice newObj = new SellaLin.CVTableDevice
            {
                DanteCardInfo = new SellaLin.CDanteCardInfo[obj.DanteCardInfo.Length],
                DeviceType = obj.DeviceType,
                FamilyID = obj.FamilyID,
                GLinkOrder = obj.GLinkOrder,
                IDNode = obj.IDNode.ConvertUp(),
                IPAddress = obj.IPAddress,
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                NumberAVBs = obj.NumberAVBs,
                NumberBeamFormers = obj.NumberBeamFormers,
                NumberCobraNets = obj.NumberCobraNets,
                SerialNumber = obj.SerialNumber,
                Version = obj.Version,
                VirtualDID = obj.VirtualDID,
                VTablePlink = new SellaLin.CVTablePlink[obj.VTablePlink.Length]
			};
            for (int i = 0; i < obj.DanteCardInfo.Length; i++)
            {
                newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertUp();
            }
            // The bound is the new array's length, which was set from obj.VTablePlink.Length
            // above, so each source index is read exactly once.
            for (int i = 0; i < newObj.VTablePlink.Length; i++)
            {
                newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertUp();
            }
            return newObj;
        }
        public static RmrProtocol_V4.CVTableDevice ConvertDown(this SellaLin.CVTableDevice obj)
        {
            RmrProtocol_V4.CVTableDevice newObj = new RmrProtocol_V4.CVTableDevice
            {
                DanteCardInfo = new RmrProtocol_V4.CDanteCardInfo[obj.DanteCardInfo.Length],
                DeviceType = obj.DeviceType,
                FamilyID = obj.FamilyID,
                GLinkOrder = obj.GLinkOrder,
                IDNode = obj.IDNode.ConvertDown(),
                IPAddress = obj.IPAddress,
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                NumberAVBs = obj.NumberAVBs,
                NumberBeamFormers = obj.NumberBeamFormers,
                NumberCobraNets = obj.NumberCobraNets,
                SerialNumber = obj.SerialNumber,
                Version = obj.Version,
                VirtualDID = obj.VirtualDID,
                VTablePlink = new RmrProtocol_V4.CVTablePlink[obj.VTablePlink.Length]
            };
            for (int i = 0; i < obj.DanteCardInfo.Length; i++)
            {
                newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertDown();
            }
            for (int i = 0; i < newObj.VTablePlink.Length; i++)
            {
                newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertDown();
            }
            return newObj;
        }
		#endregion

		#region V5 to V6
		public static NorvaVex.CVTableDevice ConvertUp(this SellaLin.CVTableDevice obj)
		{
			NorvaVex.CVTableDevice newObj = new NorvaVex.CVTableDevice
			{
				DanteCardInfo = new NorvaVex.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertUp(),
				IPAddress = obj.IPAddress,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				SerialNumber = obj.SerialNumber,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new NorvaVex.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertUp();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertUp();
			}
			return newObj;
		}
		public static SellaLin.CVTableDevice ConvertDown(this NorvaVex.CVTableDevice obj)
		{
			SellaLin.CVTableDevice newObj = new SellaLin.CVTableDevice
			{
				DanteCardInfo = new SellaLin.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertDown(),
				IPAddress = obj.IPAddress,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				SerialNumber = obj.SerialNumber,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new SellaLin.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertDown();
			}
			return newObj;
		}
		#endregion

		#region V6 to V7
		public static RmrProtocol_V7.CVTableDevice ConvertUp(this NorvaVex.CVTableDevice obj)
		{
			RmrProtocol_V7.CVTableDevice newObj = new RmrProtocol_V7.CVTableDevice
			{
				DanteCardInfo = new RmrProtocol_V7.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertUp(0), //If source does not have port number, port is assumed 0
				IPAddress = obj.IPAddress,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				SerialNumber = obj.SerialNumber,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new RmrProtocol_V7.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertUp();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertUp();
			}
			return newObj;
		}
		public static NorvaVex.CVTableDevice ConvertDown(this RmrProtocol_V7.CVTableDevice obj)
		{
			NorvaVex.CVTableDevice newObj = new NorvaVex.CVTableDevice
			{
				DanteCardInfo = new NorvaVex.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertDown(),
				IPAddress = obj.IPAddress,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				SerialNumber = obj.SerialNumber,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new NorvaVex.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertDown();
			}
			return newObj;
		}
		#endregion

		#region V7 to V8
		/// <summary>
		/// From V7 to V8, LocateLED, OriginalType and USBDevice are copied in addition to the
		/// fields carried by earlier versions.
		/// </summary>
		public static BradeTia.CVTableDevice  ConvertUp(this RmrProtocol_V7.CVTableDevice obj)
		{
			BradeTia.CVTableDevice newObj = new BradeTia.CVTableDevice 
			{
				DanteCardInfo = new BradeTia.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertUp(),
				IPAddress = obj.IPAddress,
				LocateLED = obj.LocateLED,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				OriginalType = obj.OriginalType,
				SerialNumber = obj.SerialNumber,
				USBDevice = obj.USBDevice,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new BradeTia.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertUp();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertUp();
			}
			return newObj;
		}
		public static RmrProtocol_V7.CVTableDevice  ConvertDown(this BradeTia.CVTableDevice  obj)
		{
			RmrProtocol_V7.CVTableDevice newObj = new RmrProtocol_V7.CVTableDevice 
			{
				DanteCardInfo = new RmrProtocol_V7.CDanteCardInfo[obj.DanteCardInfo.Length],
				DeviceType = obj.DeviceType,
				FamilyID = obj.FamilyID,
				GLinkOrder = obj.GLinkOrder,
				IDNode = obj.IDNode.ConvertDown(),
				IPAddress = obj.IPAddress,
				LocateLED = obj.LocateLED,
				MacAddress = obj.MacAddress,
				Name = obj.Name,
				NumberAVBs = obj.NumberAVBs,
				NumberBeamFormers = obj.NumberBeamFormers,
				NumberCobraNets = obj.NumberCobraNets,
				OriginalType = (ushort)obj.OriginalType,
				SerialNumber = obj.SerialNumber,
				USBDevice = obj.USBDevice,
				Version = obj.Version,
				VirtualDID = obj.VirtualDID,
				VTablePlink = new RmrProtocol_V7.CVTablePlink[obj.VTablePlink.Length]
			};
			for (int i = 0; i < obj.DanteCardInfo.Length; i++)
			{
				newObj.DanteCardInfo[i] = obj.DanteCardInfo[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VTablePlink.Length; i++)
			{
				newObj.VTablePlink[i] = obj.VTablePlink[i].ConvertDown();
			}
			return newObj;
		}
		#endregion

        #region V9 to V10
        /// <summary>
        /// Device entries from V9 up use the XML round trip, so DanteCardInfo and VTablePlink are
        /// not converted by the loops used in the older methods.
        /// </summary>
        public static RmrProtocol_V10.CVTableDevice ConvertUp(this WelsaTro.CVTableDevice obj)
        {
            RmrProtocol_V10.CVTableDevice newObj = new RmrProtocol_V10.CVTableDevice();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVTableDevice");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
        public static WelsaTro.CVTableDevice ConvertDown(this RmrProtocol_V10.CVTableDevice obj)
        {
            WelsaTro.CVTableDevice newObj = new WelsaTro.CVTableDevice();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVTableDevice");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
#endregion

        #region V3 to V4
        public static RmrProtocol_V4.CVTable ConvertUp(this IxteLix.CVTable obj)
        {
            RmrProtocol_V4.CVTable newObj = new RmrProtocol_V4.CVTable
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = obj.Count,
                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new RmrProtocol_V4.CVTableDevice[obj.VTableDevice.Length] 
            };
            // Each device is converted at the same index, so the device array keeps its length and
            // order. Count is copied separately and is not checked against that length.
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertUp();
            }
            return newObj;
        }
        public static IxteLix.CVTable ConvertDown(this RmrProtocol_V4.CVTable obj)
        {
            IxteLix.CVTable newObj = new IxteLix.CVTable
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = System.Convert.ToByte(obj.Count),
                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new IxteLix.CVTableDevice[obj.VTableDevice.Length]
            };
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertDown();
            }
            return newObj;
        }
        #endregion
        #region V4 to V5
        public static SellaLin.CVTable ConvertUp(this RmrProtocol_V4.CVTable obj)
        {
            SellaLin.CVTable newObj = new SellaLin.CVTable
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = obj.Count,
                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new SellaLin.CVTableDevice[obj.VTableDevice.Length]
            };
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertUp();
            }
            return newObj;
        }
        public static RmrProtocol_V4.CVTable ConvertDown(this SellaLin.CVTable obj)
        {
            RmrProtocol_V4.CVTable newObj = new RmrProtocol_V4.CVTable
            {
                AuthenticationPort = obj.AuthenticationPort,
                Count = System.Convert.ToUInt16(System.Convert.ToByte(obj.Count)),
                Name = obj.Name,
                Status = obj.Status,
                VTableDevice = new RmrProtocol_V4.CVTableDevice[obj.VTableDevice.Length]
            };
            // The device array length is kept as it is, even though Count is limited to 0 to 255
            // above.
            for (int i = 0; i < obj.VTableDevice.Length; i++)
            {
                newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertDown();
            }
            return newObj;
        }
        #endregion

		#region V5 to V6
		public static NorvaVex.CVTable ConvertUp(this SellaLin.CVTable obj)
		{
			NorvaVex.CVTable newObj = new NorvaVex.CVTable 
			{
				AuthenticationPort = obj.AuthenticationPort,
				Count = obj.Count,
				Name = obj.Name,
				Status = obj.Status,
				VTableDevice = new NorvaVex.CVTableDevice[obj.VTableDevice.Length] 
			};
			for (int i = 0; i < obj.VTableDevice.Length; i++)
			{
				newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertUp();
			}
			return newObj;
		}
		public static SellaLin.CVTable ConvertDown(this NorvaVex.CVTable obj)
		{
			SellaLin.CVTable newObj = new SellaLin.CVTable 
			{
				AuthenticationPort = obj.AuthenticationPort,
				Count = System.Convert.ToUInt16(System.Convert.ToByte(obj.Count)),
				Name = obj.Name,
				Status = obj.Status,
				VTableDevice = new SellaLin.CVTableDevice[obj.VTableDevice.Length]
			};
			for (int i = 0; i < obj.VTableDevice.Length; i++)
			{
				newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertDown();
			}
			return newObj;
		}
		#endregion

		#region V6 to V7
		public static RmrProtocol_V7.CVTable ConvertUp(this NorvaVex.CVTable obj)
		{
			RmrProtocol_V7.CVTable newObj = new RmrProtocol_V7.CVTable
			{
				AuthenticationPort = obj.AuthenticationPort,
				Count = obj.Count,
				Name = obj.Name,
				Status = obj.Status,
				VTableDevice = new RmrProtocol_V7.CVTableDevice[obj.VTableDevice.Length]
			};
			for (int i = 0; i < obj.VTableDevice.Length; i++)
			{
				newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertUp();
			}
			return newObj;
		}
		public static NorvaVex.CVTable ConvertDown(this RmrProtocol_V7.CVTable obj)
		{
			NorvaVex.CVTable newObj = new NorvaVex.CVTable
			{
				AuthenticationPort = obj.AuthenticationPort,
				Count = System.Convert.ToUInt16(System.Convert.ToByte(obj.Count)),
				Name = obj.Name,
				Status = obj.Status,
				VTableDevice = new NorvaVex.CVTableDevice[obj.VTableDevice.Length]
			};
			for (int i = 0; i < obj.VTableDevice.Length; i++)
			{
				newObj.VTableDevice[i] = obj.VTableDevice[i].ConvertDown();
			}
			return newObj;
		}
		#endregion

        #region V4 to V5
        /// <summary>
        /// The transport conversions copy the credential fields unchanged; only LocationID passes
        /// through its own version conversion.
        /// </summary>
        public static SellaLin.CVoipTransport ConvertUp(this RmrProtocol_V4.CVoipTransport obj)
        {
            return new SellaLin.CVoipTransport
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Password = obj.Password,
                TransportType = obj.TransportType,
                UserName = obj.UserName
            };
        }
        public static RmrProtocol_V4.CVoipTransport ConvertDown(this SellaLin.CVoipTransport obj)
        {
            return new RmrProtocol_V4.CVoipTransport
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Password = obj.Password,
                TransportType = obj.TransportType,
                UserName = obj.UserName
            };
        }
		#endregion
		#region V5 to V6
		public static NorvaVex.CVoipTransport ConvertUp(this SellaLin.CVoipTransport obj)
		{
			return new NorvaVex.CVoipTransport 
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Password = obj.Password,
				TransportType = obj.TransportType,
				UserName = obj.UserName
			};
		}
		public static SellaLin.CVoipTransport ConvertDown(this NorvaVex.CVoipTransport obj)
		{
			return new SellaLin.CVoipTransport 
			{
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				Password = obj.Password,
				TransportType = obj.TransportType,
				UserName = obj.UserName
			};
		}
		#endregion

		#region V7 to V8
		public static BradeTia.CVoipVlan ConvertUp(this RmrProtocol_V7.CVoipVlan obj)
		{
			BradeTia.CVoipVlan newObj = new BradeTia.CVoipVlan 
			{
				EthernetValues = new BradeTia.CEthernetValues[obj.EthernetValues.Length]
			};
			// The EthernetValues array is sized in the initializer and filled before the scalar
			// fields are set. Each entry goes through its own ConvertUp.
			for (int i = 0; i < newObj.EthernetValues.Length; i++)
			{
				newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertUp();
			}
			newObj.ID = obj.ID;
			newObj.LLDP_MED = obj.LLDP_MED;
			// LocationID has its own version conversion. It is not copied by reference like the
			// other fields.
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.SipVlanPriority = obj.SipVlanPriority;
			newObj.UseVoIPVLAN = obj.UseVoIPVLAN;
			newObj.VoipVlanId = obj.VoipVlanId;
			return newObj;
		}
		public static RmrProtocol_V7.CVoipVlan ConvertDown(this BradeTia.CVoipVlan obj)
		{
			RmrProtocol_V7.CVoipVlan newObj = new RmrProtocol_V7.CVoipVlan 
			{
				EthernetValues = new RmrProtocol_V7.CEthernetValues[obj.EthernetValues.Length]
			};
			for (int i = 0; i < newObj.EthernetValues.Length; i++)
			{
				newObj.EthernetValues[i] = obj.EthernetValues[i].ConvertDown();
			}
			newObj.ID = obj.ID;
			newObj.LLDP_MED = obj.LLDP_MED;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.SipVlanPriority = obj.SipVlanPriority;
			newObj.UseVoIPVLAN = obj.UseVoIPVLAN;
			newObj.VoipVlanId = obj.VoipVlanId;
			return newObj;
		}
		#endregion

        #region V9 to V10
        /// <summary>
        /// The VLAN settings, including EthernetValues and LocationID, travel through XML rather
        /// than through per-field conversion.
        /// </summary>
        public static RmrProtocol_V10.CVoipVlan ConvertUp(this WelsaTro.CVoipVlan obj)
        {
            RmrProtocol_V10.CVoipVlan newObj = new RmrProtocol_V10.CVoipVlan();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVoipVlan");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// The V10 VLAN object is serialized and read back as V9. Data with no V9 counterpart does
        /// not survive.
        /// </summary>
        public static WelsaTro.CVoipVlan ConvertDown(this RmrProtocol_V10.CVoipVlan obj)
        {
            WelsaTro.CVoipVlan newObj = new WelsaTro.CVoipVlan();
            System.Xml.Linq.XElement element = new System.Xml.Linq.XElement("CVoipVlan");
            obj.ToXml(ref element);
            newObj.FromXml(element.FirstNode as System.Xml.Linq.XElement);
            return newObj;
        }
        #endif

        //This conversion format for down Rev Only works if the object does not have anything in a different namespace
        public static WelsaTro.CVoipVlan ConvertDown(this WelsaTro.CVoipVlan newObj)
        {
            // This conversion works in place: LocationID and each EthernetValues entry are
            // replaced on the same instance that is returned.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            // Each element is written back into the same array, so the array object itself is
            // reused, not reallocated. A null array throws NullReferenceException after LocationID
            // has already been changed.
            for (int i = 0; i < newObj.EthernetValues.Length; i++)
            {
                newObj.EthernetValues[i] = newObj.EthernetValues[i].ConvertDown();
            }
            return newObj;
        }

        #endregion
    }
}
