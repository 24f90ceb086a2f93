namespace VellaRel
{
    public static partial class RmrConversion
    {
        // V4 Down

        public static RmrProtocol_V4.CGlobalSystem ConvertDown(this SellaLin.CGlobalSystem obj)
        {
            // The V4 target keeps RoomLocationID, so it is converted down here, while the V5 -> V6
            // step does not copy it. CommandList must not be null, since its Length is read before
            // the loop.
            var newObj = new RmrProtocol_V4.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new RmrProtocol_V4.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegionString = obj.RegionString,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SNMP = obj.SNMP.ConvertDown(),
                StateString = obj.StateString,
            };

            // Each command is converted at the same index, so the order of the list is preserved.
            // An empty list yields an empty V4 array.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                // An element that is null would throw here, because ConvertDown is called on it as
                // an extension member access.
                newObj.CommandList[i] = obj.CommandList[i].ConvertDown();
            }

            return newObj;
        }

        // V6

        public static NorvaVex.CGlobalSystem ConvertUp(this SellaLin.CGlobalSystem obj)
        {
            // The V6 system takes no RoomLocationID, so that V5 value is dropped on the way up.
            // Going back down with ConvertDown leaves it at the V5 default.
            var newObj = new NorvaVex.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new NorvaVex.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertUp(),
                StateString = obj.StateString,
            };

            // The new array has the same length as the source, and each slot is filled at its own
            // index, so the command order does not change.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertUp();
            }

            return newObj;
        }
        /// <summary>
        /// Nothing from V6 maps to RoomLocationID, so the V5 result leaves it unset.
        /// </summary>
        public static SellaLin.CGlobalSystem ConvertDown(this NorvaVex.CGlobalSystem obj)
        {
            var newObj = new SellaLin.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new SellaLin.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertDown(),
                StateString = obj.StateString,
            };

            // Commands are converted down one by one into an array of equal length. If CommandList
            // is null, the Length read above throws before this loop runs.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertDown();
            }

            return newObj;
        }

        // V7

        public static RmrProtocol_V7.CGlobalSystem ConvertUp(this NorvaVex.CGlobalSystem obj)
        {
            // The field set is the same as V6. Only the nested LocationID, SNMP and command types
            // change version.
            var newObj = new RmrProtocol_V7.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new RmrProtocol_V7.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertUp(),
                StateString = obj.StateString,
            };

            // Each command is converted at the same index, so the order holds. An empty list gives
            // an empty array.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertUp();
            }

            return newObj;
        }
        /// <summary>
        /// This is the mirror of V6 -&gt; V7 ConvertUp, with the same fields, so a round trip keeps
        /// the top-level values.
        /// </summary>
        public static NorvaVex.CGlobalSystem ConvertDown(this RmrProtocol_V7.CGlobalSystem obj)
        {
            var newObj = new NorvaVex.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new NorvaVex.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertDown(),
                StateString = obj.StateString,
            };

            // Commands are converted down one by one into an array of equal length.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertDown();
            }

            return newObj;
        }


        // V8

        public static BradeTia.CGlobalSystem ConvertUp(this RmrProtocol_V7.CGlobalSystem obj)
        {
            // The field set is the same as V7. The nested objects are each converted up by their
            // own overloads.
            var newObj = new BradeTia.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new BradeTia.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertUp(),
                StateString = obj.StateString,
            };

            // Each command is converted at the same index, so the order holds.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertUp();
            }

            return newObj;
        }
        /// <summary>
        /// This is the mirror of V7 -&gt; V8 ConvertUp, with the same fields.
        /// </summary>
        public static RmrProtocol_V7.CGlobalSystem ConvertDown(this BradeTia.CGlobalSystem obj)
        {
            var newObj = new RmrProtocol_V7.CGlobalSystem()
            {
                BuildingString = obj.BuildingString,
                CityString = obj.CityString,
                CommandList = new RmrProtocol_V7.CCommand[obj.CommandList.Length],
                CompanyString = obj.CompanyString,
                CountryString = obj.CountryString,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegionString = obj.RegionString,
                SNMP = obj.SNMP.ConvertDown(),
                StateString = obj.StateString,
            };

            // Commands are converted down one by one into an array of equal length.
            for (int i = 0; i < obj.CommandList.Length; i++)
            {
                newObj.CommandList[i] = obj.CommandList[i].ConvertDown();
            }

            return newObj;
        }

        // V10

        public static RmrProtocol_V10.CGlobalSystem ConvertUp(this WelsaTro.CGlobalSystem obj)
        {
            // V9 and V10 are bridged through XML rather than field by field. Any field that both
            // versions write and read under the same name survives the trip. A field that only one
            // side knows is lost or left at its default.
            var newObj = new RmrProtocol_V10.CGlobalSystem();
            // The element is only a container. ToXml adds the object as a child of it, and the new
            // object is read from that child.
            var root = new System.Xml.Linq.XElement("CGlobalSystem");
            // The empty string, 0u, false and true are passed the same way in every XML bridge in
            // this class. Keep them in step if one of them changes.
            obj.ToXml(ref root, "", 0u);
            // FirstNode is the first child that ToXml wrote. If ToXml writes nothing, or writes a
            // non-element node first, the cast gives null and FromXml receives null.
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }

        /// <summary>
        /// This is the reverse XML bridge. It uses the same container and arguments as ConvertUp,
        /// so a V9 -&gt; V10 -&gt; V9 round trip reads back what it wrote.
        /// </summary>
        public static WelsaTro.CGlobalSystem ConvertDown(this RmrProtocol_V10.CGlobalSystem obj)
        {
            var newObj = new WelsaTro.CGlobalSystem();
            var root = new System.Xml.Linq.XElement("CGlobalSystem");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }



        // CGpioOutputPinUpdate V4 up and down 

        public static RmrProtocol_V4.CGpioOutputPinUpdate ConvertUp(this IxteLix.CGpioOutputPinUpdate obj)
        {
            // The field set is identical between V3 and V4, and every value is copied as is.
            return new RmrProtocol_V4.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        /// <summary>
        /// Every field exists in V3 as well, so nothing is dropped on the way down.
        /// </summary>
        public static IxteLix.CGpioOutputPinUpdate ConvertDown(this RmrProtocol_V4.CGpioOutputPinUpdate obj)
        {
            return new IxteLix.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        // V5 up and down 

        public static SellaLin.CGpioOutputPinUpdate ConvertUp(this RmrProtocol_V4.CGpioOutputPinUpdate obj)
        {
            return new SellaLin.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static RmrProtocol_V4.CGpioOutputPinUpdate ConvertDown(this SellaLin.CGpioOutputPinUpdate obj)
        {
            return new RmrProtocol_V4.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        // V6 up and down

        public static NorvaVex.CGpioOutputPinUpdate ConvertUp(this SellaLin.CGpioOutputPinUpdate obj)
        {
            return new NorvaVex.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static SellaLin.CGpioOutputPinUpdate ConvertDown(this NorvaVex.CGpioOutputPinUpdate obj)
        {
            return new SellaLin.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        // V7 up and down

        public static RmrProtocol_V7.CGpioOutputPinUpdate ConvertUp(this NorvaVex.CGpioOutputPinUpdate obj)
        {
            return new RmrProtocol_V7.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static NorvaVex.CGpioOutputPinUpdate ConvertDown(this RmrProtocol_V7.CGpioOutputPinUpdate obj)
        {
            return new NorvaVex.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        // V8 up and down

        public static BradeTia.CGpioOutputPinUpdate ConvertUp(this RmrProtocol_V7.CGpioOutputPinUpdate obj)
        {
            return new BradeTia.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }
        public static RmrProtocol_V7.CGpioOutputPinUpdate ConvertDown(this BradeTia.CGpioOutputPinUpdate obj)
        {
            return new RmrProtocol_V7.CGpioOutputPinUpdate()
            {
                Message = obj.Message,
                OutputConnector = obj.OutputConnector,
                OutputPinNumber = obj.OutputPinNumber,
                OutputPinState = obj.OutputPinState,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        // V10

        public static RmrProtocol_V10.CGpioOutputPinUpdate ConvertUp(this WelsaTro.CGpioOutputPinUpdate obj)
        {
            // The output-pin update uses the same XML round trip as CGlobalSystem. See the notes
            // on CGlobalSystem ConvertUp for V10.
            var newObj = new RmrProtocol_V10.CGpioOutputPinUpdate();
            var root = new System.Xml.Linq.XElement("CGpioOutputPinUpdate");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        /// <summary>
        /// This is the reverse XML bridge for output-pin updates, with the same container element
        /// and arguments.
        /// </summary>
        public static WelsaTro.CGpioOutputPinUpdate ConvertDown(this RmrProtocol_V10.CGpioOutputPinUpdate obj)
        {
            var newObj = new WelsaTro.CGpioOutputPinUpdate();
            var root = new System.Xml.Linq.XElement("CGpioOutputPinUpdate");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }



        // CGPIOPin V4 up and down 

        public static RmrProtocol_V4.CGPIOPin ConvertUp(this IxteLix.CGPIOPin obj)
        {
            // V3 calls the device reference DeviceID, while V4 calls it IDofDevice. The value is
            // moved across unchanged. Fields that exist only in V4, such as DID and PinState, keep
            // their defaults.
            return new RmrProtocol_V4.CGPIOPin()
            {
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                IDofDevice = obj.DeviceID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
            };
        }
        /// <summary>
        /// IDofDevice is renamed back to DeviceID. Fields that exist only in V4, such as DID,
        /// PinState, RoomLocationID and SubroomID, are not written to V3.
        /// </summary>
        public static IxteLix.CGPIOPin ConvertDown(this RmrProtocol_V4.CGPIOPin obj)
        {
            return new IxteLix.CGPIOPin()
            {
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                DeviceID = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
            };
        }

        // V5 up and down 

        public static SellaLin.CGPIOPin ConvertUp(this RmrProtocol_V4.CGPIOPin obj)
        {
            // RoomLocationID exists in both V4 and V5, so it is converted up here. It is dropped
            // again at the V5 -> V6 step.
            return new SellaLin.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SubroomID = obj.SubroomID,
            };
        }
        /// <summary>
        /// Every V5 field has a V4 counterpart, so this step loses nothing.
        /// </summary>
        public static RmrProtocol_V4.CGPIOPin ConvertDown(this SellaLin.CGPIOPin obj)
        {
            return new RmrProtocol_V4.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SubroomID = obj.SubroomID,
            };
        }


        // V6 up and down

        public static NorvaVex.CGPIOPin ConvertUp(this SellaLin.CGPIOPin obj)
        {
            // V6 has no RoomLocationID, so that V5 value does not carry over.
            return new NorvaVex.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                SubroomID = obj.SubroomID,
            };
        }
        /// <summary>
        /// RoomLocationID is left unset in V5, because V6 has nothing to fill it from.
        /// </summary>
        public static SellaLin.CGPIOPin ConvertDown(this NorvaVex.CGPIOPin obj)
        {
            return new SellaLin.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ID,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                SubroomID = obj.SubroomID,
            };
        }


        // V7 up and down (the ID is replaced by ModelID)

        public static RmrProtocol_V7.CGPIOPin ConvertUp(this NorvaVex.CGPIOPin obj)
        {
            // From V7 on, ID holds the pin number and the former V6 ID moves to ModelID. The cast
            // to uint means a negative PinNumber does not keep its sign; the value wraps around
            // instead.
            return new RmrProtocol_V7.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = (uint) obj.PinNumber,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ID,
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                SubroomID = obj.SubroomID
            };
        }
        /// <summary>
        /// ID is rebuilt from ModelID, and the V7 ID is not carried down. V6 has no separate field
        /// for it, but since the V7 ID came from PinNumber, PinNumber still carries that value.
        /// </summary>
        public static NorvaVex.CGPIOPin ConvertDown(this RmrProtocol_V7.CGPIOPin obj)
        {
            return new NorvaVex.CGPIOPin()
            {
                DID = obj.DID,
                GPIOPinType = obj.GPIOPinType,
                GPIOPort = obj.GPIOPort,
                ID = obj.ModelID,
                IDofDevice = obj.IDofDevice,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PhysRoomID = obj.PhysRoomID,
                PinNumber = obj.PinNumber,
                PinState = obj.PinState,
                SubroomID = obj.SubroomID
            };
        }

        // V8 up and down

        public static BradeTia.CGPIOPin ConvertUp(this RmrProtocol_V7.CGPIOPin obj)
        {
            // From V7 to V8 every field is copied one to one, including HostPlinkDeviceID. ID and
            // ModelID keep the meaning they have had since V7.
            var newObj = new BradeTia.CGPIOPin();
            newObj.DID = obj.DID;
            newObj.GPIOPinType = obj.GPIOPinType;
            newObj.GPIOPort = obj.GPIOPort;
            newObj.HostPlinkDeviceID = obj.HostPlinkDeviceID;
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.ModelID = obj.ModelID;
            newObj.Name = obj.Name;
            newObj.PhysRoomID = obj.PhysRoomID;
            newObj.PinNumber = obj.PinNumber;
            newObj.PinState = obj.PinState;
            newObj.SubroomID = obj.SubroomID;
            newObj.HostPlinkDeviceID = obj.HostPlinkDeviceID;
            return newObj;
        }
        public static RmrProtocol_V7.CGPIOPin ConvertDown(this BradeTia.CGPIOPin obj)
        {
            // Every V8 field has a V7 counterpart, so this step loses nothing.
            var newObj = new RmrProtocol_V7.CGPIOPin();
            newObj.DID = obj.DID;
            newObj.GPIOPinType = obj.GPIOPinType;
            newObj.GPIOPort = obj.GPIOPort;
            newObj.HostPlinkDeviceID = obj.HostPlinkDeviceID;
            newObj.ID = obj.ID;
            newObj.IDofDevice = obj.IDofDevice;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.ModelID = obj.ModelID;
            newObj.Name = obj.Name;
            newObj.PhysRoomID = obj.PhysRoomID;
            newObj.PinNumber = obj.PinNumber;
            newObj.PinState = obj.PinState;
            newObj.SubroomID = obj.SubroomID;
            newObj.HostPlinkDeviceID = obj.HostPlinkDeviceID;
            return newObj;
        }

        // V10

        public static RmrProtocol_V10.CGPIOPin ConvertUp(this WelsaTro.CGPIOPin obj)
        {
            // The pin uses the same XML round trip as CGlobalSystem. Only fields that both V9 and
            // V10 serialize under the same name carry over.
            var newObj = new RmrProtocol_V10.CGPIOPin();
            var root = new System.Xml.Linq.XElement("CGPIOPin");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse XML bridge for pins. It is separate from the same-type V9 overload
        /// further down.
        /// </summary>
        public static WelsaTro.CGPIOPin ConvertDown(this RmrProtocol_V10.CGPIOPin obj)
        {
            var newObj = new WelsaTro.CGPIOPin();
            var root = new System.Xml.Linq.XElement("CGPIOPin");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 instance. It replaces LocationID on the
        /// object passed in and gives that same object back, so the caller's object changes too. No
        /// copy is made.
        /// </summary>
        public static WelsaTro.CGPIOPin ConvertDown(this WelsaTro.CGPIOPin newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        // CGPIOProps V4 up and down

        public static RmrProtocol_V4.CGPIOProps ConvertUp(this IxteLix.CGPIOProps obj)
        {
            // The two binary commands are converted by their own overloads, while the plain High
            // and Low commands are copied as they are.
            return new RmrProtocol_V4.CGPIOProps()
            {
                HighBinaryCommand = obj.HighBinaryCommand.ConvertUp(),
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertUp(),
                LowCommand = obj.LowCommand,
            };
        }
        /// <summary>
        /// The binary commands and LocationID are converted down. The plain commands are copied as
        /// they are.
        /// </summary>
        public static IxteLix.CGPIOProps ConvertDown(this RmrProtocol_V4.CGPIOProps obj)
        {
            return new IxteLix.CGPIOProps()
            {
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LowCommand = obj.LowCommand,
                HighBinaryCommand = obj.HighBinaryCommand.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertDown(),
            };
        }

        // V5 up and down(1)

        public static SellaLin.CGPIOProps ConvertUp(this RmrProtocol_V4.CGPIOProps obj)
        {
            // RoomLocationID is carried between V4 and V5 only.
            return new SellaLin.CGPIOProps()
            {
                HighBinaryCommand = obj.HighBinaryCommand.ConvertUp(),
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertUp(),
                LowCommand = obj.LowCommand,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
            };
        }
        public static RmrProtocol_V4.CGPIOProps ConvertDown(this SellaLin.CGPIOProps obj)
        {
            return new RmrProtocol_V4.CGPIOProps()
            {
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LowCommand = obj.LowCommand,
                HighBinaryCommand = obj.HighBinaryCommand.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
            };
        }


        // V6 up and down (2)

        public static NorvaVex.CGPIOProps ConvertUp(this SellaLin.CGPIOProps obj)
        {
            // V6 has no RoomLocationID, so that V5 value is dropped here.
            return new NorvaVex.CGPIOProps()
            {
                HighBinaryCommand = obj.HighBinaryCommand.ConvertUp(),
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertUp(),
                LowCommand = obj.LowCommand,
            };
        }
        /// <summary>
        /// RoomLocationID stays unset in the V5 result.
        /// </summary>
        public static SellaLin.CGPIOProps ConvertDown(this NorvaVex.CGPIOProps obj)
        {
            return new SellaLin.CGPIOProps()
            {
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LowCommand = obj.LowCommand,
                HighBinaryCommand = obj.HighBinaryCommand.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertDown(),
            };
        }


        // V7 up and down (3)

        public static RmrProtocol_V7.CGPIOProps ConvertUp(this NorvaVex.CGPIOProps obj)
        {
            // The field set is the same as V6. Only the nested command and location types change
            // version.
            return new RmrProtocol_V7.CGPIOProps()
            {
                HighBinaryCommand = obj.HighBinaryCommand.ConvertUp(),
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertUp(),
                LowCommand = obj.LowCommand,
            };
        }
        /// <summary>
        /// This is the mirror of V6 -&gt; V7 ConvertUp.
        /// </summary>
        public static NorvaVex.CGPIOProps ConvertDown(this RmrProtocol_V7.CGPIOProps obj)
        {
            return new NorvaVex.CGPIOProps()
            {
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LowCommand = obj.LowCommand,
                HighBinaryCommand = obj.HighBinaryCommand.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertDown(),
            };
        }


        // V8 up and down (4)

        public static BradeTia.CGPIOProps ConvertUp(this RmrProtocol_V7.CGPIOProps obj)
        {
            // The field set is the same as V7.
            return new BradeTia.CGPIOProps()
            {
                HighBinaryCommand = obj.HighBinaryCommand.ConvertUp(),
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertUp(),
                LowCommand = obj.LowCommand,
            };
        }
        /// <summary>
        /// This is the mirror of V7 -&gt; V8 ConvertUp.
        /// </summary>
        public static RmrProtocol_V7.CGPIOProps ConvertDown(this BradeTia.CGPIOProps obj)
        {
            return new RmrProtocol_V7.CGPIOProps()
            {
                HighCommand = obj.HighCommand,
                ID = obj.ID,
                LowCommand = obj.LowCommand,
                HighBinaryCommand = obj.HighBinaryCommand.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                LowBinaryCommand = obj.LowBinaryCommand.ConvertDown(),
            };
        }

        // V10

        public static RmrProtocol_V10.CGPIOProps ConvertUp(this WelsaTro.CGPIOProps obj)
        {
            // GPIO properties are bridged to V10 by writing XML and reading it back, just like the
            // other V9/V10 pairs.
            var newObj = new RmrProtocol_V10.CGPIOProps();
            var root = new System.Xml.Linq.XElement("CGPIOProps");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }
        /// <summary>
        /// This is the reverse XML bridge for GPIO properties.
        /// </summary>
        public static WelsaTro.CGPIOProps ConvertDown(this RmrProtocol_V10.CGPIOProps obj)
        {
            var newObj = new WelsaTro.CGPIOProps();
            var root = new System.Xml.Linq.XElement("CGPIOProps");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as System.Xml.Linq.XElement, "", false, true);
            return newObj;
        }



        // CGraphicEqualizer v4 up and down

        public static RmrProtocol_V4.CGraphicEqualizer ConvertUp(this IxteLix.CGraphicEqualizer obj)
        {
            // The bands are converted into an array of equal length at matching indexes, so the
            // order of the frequency bands is kept. EQBand must not be null, and an empty array
            // gives an empty result.
            var eqBand = new RmrProtocol_V4.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertUp();
            }

            return new RmrProtocol_V4.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
            };
        }
        /// <summary>
        /// This is the mirror of V3 -&gt; V4 ConvertUp, and it keeps the band order.
        /// </summary>
        public static IxteLix.CGraphicEqualizer ConvertDown(this RmrProtocol_V4.CGraphicEqualizer obj)
        {
            var eqBand = new IxteLix.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertDown();
            }

            return new IxteLix.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
            };
        }

        // V5 up and down (1)

        public static SellaLin.CGraphicEqualizer ConvertUp(this RmrProtocol_V4.CGraphicEqualizer obj)
        {
            // RoomLocationID exists in V4 and V5 and is converted along with the bands.
            var eqBand = new SellaLin.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertUp();
            }

            return new SellaLin.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
            };
        }

        /// <summary>
        /// Every V5 field maps back to V4, and the band order is kept.
        /// </summary>
        public static RmrProtocol_V4.CGraphicEqualizer ConvertDown(this SellaLin.CGraphicEqualizer obj)
        {
            var eqBand = new RmrProtocol_V4.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertDown();
            }

            return new RmrProtocol_V4.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }


        // V6 up and down (2)

        public static NorvaVex.CGraphicEqualizer ConvertUp(this SellaLin.CGraphicEqualizer obj)
        {
            // V6 has no RoomLocationID, so that V5 value is dropped, while the bands keep their
            // order.
            var eqBand = new NorvaVex.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertUp();
            }

            return new NorvaVex.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
            };
        }

        /// <summary>
        /// RoomLocationID stays unset in the V5 result.
        /// </summary>
        public static SellaLin.CGraphicEqualizer ConvertDown(this NorvaVex.CGraphicEqualizer obj)
        {
            var eqBand = new SellaLin.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertDown();
            }

            return new SellaLin.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
            };
        }


        // V7 up and down (3)

        public static RmrProtocol_V7.CGraphicEqualizer ConvertUp(this NorvaVex.CGraphicEqualizer obj)
        {
            // The field set is the same as V6, and the bands are converted at matching indexes.
            var eqBand = new RmrProtocol_V7.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertUp();
            }

            return new RmrProtocol_V7.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
            };
        }

        /// <summary>
        /// This is the mirror of V6 -&gt; V7 ConvertUp, and it keeps the band order.
        /// </summary>
        public static NorvaVex.CGraphicEqualizer ConvertDown(this RmrProtocol_V7.CGraphicEqualizer obj)
        {
            var eqBand = new NorvaVex.CEQBand[obj.EQBand.Length];

            for (int i = 0; i < obj.EQBand.Length; i++)
            {
                eqBand[i] = obj.EQBand[i].ConvertDown();
            }

            return new NorvaVex.CGraphicEqualizer()
            {
                EqAction = obj.EqAction,
                EQBand = eqBand,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
            };
        }

    }
}
