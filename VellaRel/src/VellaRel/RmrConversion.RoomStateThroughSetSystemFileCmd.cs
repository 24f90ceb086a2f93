using System;
using System.Linq;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CRoomState

        /// <summary>
        /// Each partition state goes through its own version's ConvertDown, so a CRoomState is
        /// correct only if a conversion exists for each nested type at the same pair of versions. A
        /// null PartitionState array, or a null element in it, throws NullReferenceException.
        /// </summary>
        public static SellaLin.CRoomState ConvertDown(this NorvaVex.CRoomState obj)
        {
            var newObj = new SellaLin.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new SellaLin.CPartitionState[obj.PartitionState.Length]
            };

            // The loop is bounded by the new array, which was created with the same length as the
            // source, so indexes line up one to one and the order is kept.
            for (int i = 0; i < newObj.PartitionState.Length; i++)
            {
                newObj.PartitionState[i] = obj.PartitionState[i].ConvertDown();
            }

            // The array is copied rather than assigned, so the two versions never share one
            // ResourceTypes array. A null ResourceTypes throws NullReferenceException here.
            newObj.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, newObj.ResourceTypes, newObj.ResourceTypes.Length);

            return newObj;
        }

        /// <summary>
        /// This is the counterpart of the V6 to V5 conversion: the same fields are copied, and the
        /// partition states go up one version.
        /// </summary>
        public static RmrProtocol_V7.CRoomState ConvertUp(this NorvaVex.CRoomState obj)
        {
            var newObj = new RmrProtocol_V7.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new RmrProtocol_V7.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < newObj.PartitionState.Length; i++)
            {
                newObj.PartitionState[i] = obj.PartitionState[i].ConvertUp();
            }

            newObj.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, newObj.ResourceTypes, newObj.ResourceTypes.Length);

            return newObj;
        }

        public static NorvaVex.CRoomState ConvertDown(this RmrProtocol_V7.CRoomState obj)
        {
            var newObj = new NorvaVex.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new NorvaVex.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < newObj.PartitionState.Length; i++)
            {
                newObj.PartitionState[i] = obj.PartitionState[i].ConvertDown();
            }

            newObj.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, newObj.ResourceTypes, newObj.ResourceTypes.Length);

            return newObj;
        }

        public static BradeTia.CRoomState ConvertUp(this RmrProtocol_V7.CRoomState obj)
        {
            var newObj = new BradeTia.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new BradeTia.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < newObj.PartitionState.Length; i++)
            {
                newObj.PartitionState[i] = obj.PartitionState[i].ConvertUp();
            }

            newObj.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, newObj.ResourceTypes, newObj.ResourceTypes.Length);

            return newObj;
        }

        public static RmrProtocol_V7.CRoomState ConvertDown(this BradeTia.CRoomState obj)
        {
            var newObj = new RmrProtocol_V7.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new RmrProtocol_V7.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < newObj.PartitionState.Length; i++)
            {
                newObj.PartitionState[i] = obj.PartitionState[i].ConvertDown();
            }

            newObj.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, newObj.ResourceTypes, newObj.ResourceTypes.Length);

            return newObj;
        }

        /// <summary>
        /// No CRoomState conversion between V8 and V9 is defined here, so a chain of conversions
        /// through these overloads goes from V8 to V9 only by some other route.
        /// </summary>
        public static RmrProtocol_V10.CRoomState ConvertUp(this WelsaTro.CRoomState obj)
        {
            RmrProtocol_V10.CRoomState newObj = new RmrProtocol_V10.CRoomState();
            // The V9 and V10 types are converted through a round trip in XML, not copied field by
            // field. Whatever one version writes and the other reads is carried over, so a field
            // only one of them knows about never needs a line here. The element name is only a
            // wrapper and is not read back.
            XElement element = new XElement("CRoomState");
            obj.ToXml(ref element, string.Empty, 0);

            // The converted object is read from the first child of the wrapper, so this works only
            // if the V9 ToXml adds its content as a single child element under the element passed
            // in. If that element is empty, FirstNode is null, the cast gives null, and FromXml
            // gets a null element.
            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        public static WelsaTro.CRoomState ConvertDown(this RmrProtocol_V10.CRoomState obj)
        {
            WelsaTro.CRoomState newObj = new WelsaTro.CRoomState();
            XElement element = new XElement("CRoomState");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endregion

        #region CRoomStateTable
        /// <summary>
        /// Count is copied as it is, not recomputed from RoomState.Length, so any mismatch between
        /// the two in the source is carried over to the result.
        /// </summary>
        public static SellaLin.CRoomStateTable ConvertUp(this RmrProtocol_V4.CRoomStateTable obj)
        {
            var newObj = new SellaLin.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new SellaLin.CRoomState[obj.RoomState.Length]
            };

            // Each room state is converted one version up. A RoomState element that is null throws
            // NullReferenceException.
            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertUp();
            }

            // Status is set after the room states are converted. Nothing shown depends on this
            // order.
            newObj.Status = obj.Status;

            return newObj;
        }

        public static RmrProtocol_V4.CRoomStateTable ConvertDown(this SellaLin.CRoomStateTable obj)
        {
            var newObj = new RmrProtocol_V4.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new RmrProtocol_V4.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertDown();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static NorvaVex.CRoomStateTable ConvertUp(this SellaLin.CRoomStateTable obj)
        {
            var newObj = new NorvaVex.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new NorvaVex.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertUp();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static SellaLin.CRoomStateTable ConvertDown(this NorvaVex.CRoomStateTable obj)
        {
            var newObj = new SellaLin.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new SellaLin.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertDown();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static RmrProtocol_V7.CRoomStateTable ConvertUp(this NorvaVex.CRoomStateTable obj)
        {
            var newObj = new RmrProtocol_V7.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new RmrProtocol_V7.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertUp();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static NorvaVex.CRoomStateTable ConvertDown(this RmrProtocol_V7.CRoomStateTable obj)
        {
            var newObj = new NorvaVex.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new NorvaVex.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertDown();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static BradeTia.CRoomStateTable ConvertUp(this RmrProtocol_V7.CRoomStateTable obj)
        {
            var newObj = new BradeTia.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new BradeTia.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertUp();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        public static RmrProtocol_V7.CRoomStateTable ConvertDown(this BradeTia.CRoomStateTable obj)
        {
            var newObj = new RmrProtocol_V7.CRoomStateTable()
            {
                Count = obj.Count,
                Name = obj.Name,
                RoomState = new RmrProtocol_V7.CRoomState[obj.RoomState.Length]
            };

            for (int i = 0; i < newObj.RoomState.Length; i++)
            {
                newObj.RoomState[i] = obj.RoomState[i].ConvertDown();
            }

            newObj.Status = obj.Status;

            return newObj;
        }

        /// <summary>
        /// This uses the same XML round trip as CRoomState V9 to V10. The whole table, with its
        /// nested room states, is written and read back as one tree, so no loop over RoomState is
        /// needed here.
        /// </summary>
        public static RmrProtocol_V10.CRoomStateTable ConvertUp(this WelsaTro.CRoomStateTable obj)
        {
            RmrProtocol_V10.CRoomStateTable newObj = new RmrProtocol_V10.CRoomStateTable();
            XElement element = new XElement("CRoomStateTable");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        public static WelsaTro.CRoomStateTable ConvertDown(this RmrProtocol_V10.CRoomStateTable obj)
        {
            WelsaTro.CRoomStateTable newObj = new WelsaTro.CRoomStateTable();
            XElement element = new XElement("CRoomStateTable");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endregion

        #region CRunCommand
        /// <summary>
        /// All five fields are copied one to one between V3 and V4, and the same holds for every
        /// CRunCommand step up to V8. A field added in either version would have to be added here
        /// by hand, or it is lost without any error.
        /// </summary>
        public static RmrProtocol_V4.CRunCommand ConvertUp(this IxteLix.CRunCommand obj)
        {
            return new RmrProtocol_V4.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static IxteLix.CRunCommand ConvertDown(this RmrProtocol_V4.CRunCommand obj)
        {
            return new IxteLix.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static SellaLin.CRunCommand ConvertUp(this RmrProtocol_V4.CRunCommand obj)
        {
            return new SellaLin.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V4.CRunCommand ConvertDown(this SellaLin.CRunCommand obj)
        {
            return new RmrProtocol_V4.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static NorvaVex.CRunCommand ConvertUp(this SellaLin.CRunCommand obj)
        {
            return new NorvaVex.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static SellaLin.CRunCommand ConvertDown(this NorvaVex.CRunCommand obj)
        {
            return new SellaLin.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V7.CRunCommand ConvertUp(this NorvaVex.CRunCommand obj)
        {
            return new RmrProtocol_V7.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static NorvaVex.CRunCommand ConvertDown(this RmrProtocol_V7.CRunCommand obj)
        {
            return new NorvaVex.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static BradeTia.CRunCommand ConvertUp(this RmrProtocol_V7.CRunCommand obj)
        {
            return new BradeTia.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        public static RmrProtocol_V7.CRunCommand ConvertDown(this BradeTia.CRunCommand obj)
        {
            return new RmrProtocol_V7.CRunCommand()
            {
                CommandName = obj.CommandName,
                CommandType = obj.CommandType,
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// This uses the same XML round trip as the other V9 to V10 conversions, so the fields that
        /// are carried over are decided by the two versions' ToXml and FromXml.
        /// </summary>
        public static RmrProtocol_V10.CRunCommand ConvertUp(this WelsaTro.CRunCommand obj)
        {
            RmrProtocol_V10.CRunCommand newObj = new RmrProtocol_V10.CRunCommand();
            XElement element = new XElement("CRunCommand");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        public static WelsaTro.CRunCommand ConvertDown(this RmrProtocol_V10.CRunCommand obj)
        {
            WelsaTro.CRunCommand newObj = new WelsaTro.CRunCommand();
            XElement element = new XElement("CRunCommand");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endregion

        #region CSerialPort
        /// <summary>
        /// LocationID is converted with its own version step rather than copied, because its type
        /// differs between the protocol namespaces. A null LocationID throws NullReferenceException
        /// at this call.
        /// </summary>
        public static RmrProtocol_V4.CSerialPort ConvertUp(this IxteLix.CSerialPort obj)
        {
            return new RmrProtocol_V4.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static IxteLix.CSerialPort ConvertDown(this RmrProtocol_V4.CSerialPort obj)
        {
            return new IxteLix.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        /// <summary>
        /// RoomLocationID is mapped only between V4 and V5. The V5 to V6 step and later ones do not
        /// copy it, so a value set on V5 is lost going up to V6 and stays at its default coming
        /// back down to V5.
        /// </summary>
        public static SellaLin.CSerialPort ConvertUp(this RmrProtocol_V4.CSerialPort obj)
        {
            return new SellaLin.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Parity = obj.Parity,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                StopBits = obj.StopBits
            };
        }

        public static RmrProtocol_V4.CSerialPort ConvertDown(this SellaLin.CSerialPort obj)
        {
            return new RmrProtocol_V4.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Parity = obj.Parity,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                StopBits = obj.StopBits
            };
        }

        /// <summary>
        /// RoomLocationID is not set here, so a V6 port created by this conversion never gets a
        /// room location from V5.
        /// </summary>
        public static NorvaVex.CSerialPort ConvertUp(this SellaLin.CSerialPort obj)
        {
            return new NorvaVex.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static SellaLin.CSerialPort ConvertDown(this NorvaVex.CSerialPort obj)
        {
            return new SellaLin.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static RmrProtocol_V7.CSerialPort ConvertUp(this NorvaVex.CSerialPort obj)
        {
            return new RmrProtocol_V7.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static NorvaVex.CSerialPort ConvertDown(this RmrProtocol_V7.CSerialPort obj)
        {
            return new NorvaVex.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static BradeTia.CSerialPort ConvertUp(this RmrProtocol_V7.CSerialPort obj)
        {
            return new BradeTia.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        public static RmrProtocol_V7.CSerialPort ConvertDown(this BradeTia.CSerialPort obj)
        {
            return new RmrProtocol_V7.CSerialPort()
            {
                BaudRate = obj.BaudRate,
                DataBits = obj.DataBits,
                Echo = obj.Echo,
                FlowControl = obj.FlowControl,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Parity = obj.Parity,
                StopBits = obj.StopBits
            };
        }

        /// <summary>
        /// This uses the XML round trip: any serial port field present in only one of V9 and V10 is
        /// dropped or left at its default by FromXml.
        /// </summary>
        public static RmrProtocol_V10.CSerialPort ConvertUp(this WelsaTro.CSerialPort obj)
        {
            RmrProtocol_V10.CSerialPort newObj = new RmrProtocol_V10.CSerialPort();
            XElement element = new XElement("CSerialPort");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CSerialPort ConvertDown(this RmrProtocol_V10.CSerialPort obj)
        {
            WelsaTro.CSerialPort newObj = new WelsaTro.CSerialPort();
            XElement element = new XElement("CSerialPort");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Unlike the other overloads, this one takes and returns the same V9 type: it rewrites
        /// LocationID in place through its own ConvertDown and hands back the same instance, so the
        /// caller's object is changed too. It has no matching ConvertUp, so calling it twice lowers
        /// LocationID twice.
        /// </summary>
        public static WelsaTro.CSerialPort ConvertDown(this WelsaTro.CSerialPort newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
        #endregion

        #region CSetRelativeValue
        /// <summary>
        /// The group and property fields are copied unchanged, and only LocationID goes through its
        /// own version conversion. ValueArray gets a fresh array, so the result never shares byte
        /// storage with the source.
        /// </summary>
        public static RmrProtocol_V7.CSetRelativeValue ConvertUp(this NorvaVex.CSetRelativeValue obj)
        {
            var newObj = new RmrProtocol_V7.CSetRelativeValue()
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

            // The new array is sized from ValueArrayLength, not from ValueArray.Length. If the
            // length is larger than the source array, Array.Copy throws ArgumentException. If it
            // is smaller, the extra bytes are dropped. For example, a length of 4 with a 6-byte
            // source copies only the first 4 bytes.
            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return newObj;
        }

        /// <summary>
        /// LocationID is lowered one version, while every other field, including ValueArrayLength,
        /// passes through unchanged.
        /// </summary>
        public static NorvaVex.CSetRelativeValue ConvertDown(this RmrProtocol_V7.CSetRelativeValue obj)
        {
            var newObj = new NorvaVex.CSetRelativeValue()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };

            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return newObj;
        }

        public static BradeTia.CSetRelativeValue ConvertUp(this RmrProtocol_V7.CSetRelativeValue obj)
        {
            var newObj = new BradeTia.CSetRelativeValue()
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
            return newObj;
        }

        public static RmrProtocol_V7.CSetRelativeValue ConvertDown(this BradeTia.CSetRelativeValue obj)
        {
            var newObj = new RmrProtocol_V7.CSetRelativeValue()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                PropertyID = obj.PropertyID,
                PropertyIndex = obj.PropertyIndex,
                PropertyTypeID = obj.PropertyTypeID,
                SuccessStatus = obj.SuccessStatus,
                ValueArrayLength = obj.ValueArrayLength
            };

            newObj.ValueArray = new byte[newObj.ValueArrayLength];
            Array.Copy(obj.ValueArray, newObj.ValueArray, newObj.ValueArray.Length);
            return newObj;
        }

        public static RmrProtocol_V10.CSetRelativeValue ConvertUp(this WelsaTro.CSetRelativeValue obj)
        {
            RmrProtocol_V10.CSetRelativeValue newObj = new RmrProtocol_V10.CSetRelativeValue();
            XElement element = new XElement("CSetRelativeValue");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }

        public static WelsaTro.CSetRelativeValue ConvertDown(this RmrProtocol_V10.CSetRelativeValue obj)
        {
            WelsaTro.CSetRelativeValue newObj = new WelsaTro.CSetRelativeValue();
            XElement element = new XElement("CSetRelativeValue");
            obj.ToXml(ref element, string.Empty, 0);

            newObj.FromXml(element.FirstNode as XElement, string.Empty, false, true);
            return newObj;
        }
        #endregion

        #region CSetSystemFileCmd
        /// <summary>
        /// The file contents are copied into a new byte array, so later changes to the source
        /// buffer do not reach the converted command. All the other fields are copied as they are.
        /// </summary>
        public static RmrProtocol_V4.CSetSystemFileCmd ConvertUp(this IxteLix.CSetSystemFileCmd obj)
        {
            var newObj = new RmrProtocol_V4.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            // This is sized from SDFValueArrayLength. A length of 0 gives an empty array and
            // copies nothing. A length longer than the source SDFValueArray makes Array.Copy throw
            // ArgumentException.
            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        /// <summary>
        /// Going down, the fields are mapped in exactly the same way as going up, so a V4 command
        /// converted to V3 and back keeps its contents as long as SDFValueArrayLength matches the
        /// array.
        /// </summary>
        public static IxteLix.CSetSystemFileCmd ConvertDown(this RmrProtocol_V4.CSetSystemFileCmd obj)
        {
            var newObj = new IxteLix.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static SellaLin.CSetSystemFileCmd ConvertUp(this RmrProtocol_V4.CSetSystemFileCmd obj)
        {
            var newObj = new SellaLin.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static RmrProtocol_V4.CSetSystemFileCmd ConvertDown(this SellaLin.CSetSystemFileCmd obj)
        {
            var newObj = new RmrProtocol_V4.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static NorvaVex.CSetSystemFileCmd ConvertUp(this SellaLin.CSetSystemFileCmd obj)
        {
            var newObj = new NorvaVex.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static SellaLin.CSetSystemFileCmd ConvertDown(this NorvaVex.CSetSystemFileCmd obj)
        {
            var newObj = new SellaLin.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static RmrProtocol_V7.CSetSystemFileCmd ConvertUp(this NorvaVex.CSetSystemFileCmd obj)
        {
            var newObj = new RmrProtocol_V7.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static NorvaVex.CSetSystemFileCmd ConvertDown(this RmrProtocol_V7.CSetSystemFileCmd obj)
        {
            var newObj = new NorvaVex.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static BradeTia.CSetSystemFileCmd ConvertUp(this RmrProtocol_V7.CSetSystemFileCmd obj)
        {
            var newObj = new BradeTia.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }

        public static RmrProtocol_V7.CSetSystemFileCmd ConvertDown(this BradeTia.CSetSystemFileCmd obj)
        {
            var newObj = new RmrProtocol_V7.CSetSystemFileCmd()
            {
                BinaryFilename = obj.BinaryFilename,
                Message = obj.Message,
                SDFValueArrayLength = obj.SDFValueArrayLength
            };

            newObj.SDFValueArray = new byte[newObj.SDFValueArrayLength];
            Array.Copy(obj.SDFValueArray, newObj.SDFValueArray, newObj.SDFValueArrayLength);

            newObj.SuccessStatus = obj.SuccessStatus;

            return newObj;
        }
        #endregion
    }
}
