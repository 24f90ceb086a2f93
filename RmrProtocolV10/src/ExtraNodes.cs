using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CBluetoothDeviceProps : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _BluetoothReceive)
            {
                child?.ClearExtraNodes();
            }
            _BluetoothTransmit?.ClearExtraNodes();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _BluetoothReceive)
            {
                child?.SetSendNotification(send);
            }
            _BluetoothTransmit?.SetSendNotification(send);
        }
    }

    public partial class CCP2USBExpanderDeviceProps : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _UsbTransmit)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _UsbReceive)
            {
                child?.ClearExtraNodes();
            }
            _SerialPort?.ClearExtraNodes();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _UsbTransmit)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _UsbReceive)
            {
                child?.SetSendNotification(send);
            }
            _SerialPort?.SetSendNotification(send);
        }
    }

    public partial class CConvergeMatrixEvent : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _ConvMatrixEvtCommands)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _ConvMatrixEvtCommands)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class CDeviceCardPair : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CFVLine : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _ElbowPositions)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _ElbowPositions)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class CFVLock : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CLocationID : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _IDNode)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _IDNode)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class CMixerBlockGroup : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _InputChannels)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _OutputChannels)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _InputGroups)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _OutputGroups)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _InputChannels)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _OutputChannels)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _InputGroups)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _OutputGroups)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class COutputRefCustomProps : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            _LocationID?.ClearExtraNodes();
            _OutputChannelLocationID?.ClearExtraNodes();
            foreach (var child in _ExclusionOutputRefCpts)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _MicRefOutputRefCpts)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            _LocationID?.SetSendNotification(send);
            _OutputChannelLocationID?.SetSendNotification(send);
            foreach (var child in _ExclusionOutputRefCpts)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _MicRefOutputRefCpts)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class CPhysicalRoom : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _TimedEvents)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _VirtualReferences)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _Commands)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _Subrooms)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _PhysicalComponents)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _Dividers)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _ComponentGroups)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _LogicalComponents)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _RoomChannels)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _DeviceResources)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _GPIOStatusPins)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _GPIOControlPins)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _GatingGroups)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _OutputRefs)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _EventAction)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _Macros)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _Controllers)
            {
                child?.ClearExtraNodes();
            }
            foreach (var child in _MicDanteLinks)
            {
                child?.ClearExtraNodes();
            }
            _LocationID?.ClearExtraNodes();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _TimedEvents)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _VirtualReferences)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _Commands)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _Subrooms)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _PhysicalComponents)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _Dividers)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _ComponentGroups)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _LogicalComponents)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _RoomChannels)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _DeviceResources)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _GPIOStatusPins)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _GPIOControlPins)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _GatingGroups)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _OutputRefs)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _EventAction)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _Macros)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _Controllers)
            {
                child?.SetSendNotification(send);
            }
            foreach (var child in _MicDanteLinks)
            {
                child?.SetSendNotification(send);
            }
            _LocationID?.SetSendNotification(send);
        }
    }

    public partial class CProjectNote : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CVTablePlink : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CVoipSkypeBase : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (var child in _VoipSkypePhone)
            {
                child?.ClearExtraNodes();
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (var child in _VoipSkypePhone)
            {
                child?.SetSendNotification(send);
            }
        }
    }

    public partial class CComponentGroup : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CMacro : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CConvMatrixEvtCommand : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

    public partial class CVoipSkypePhone : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Drops the unknown XML attributes and nodes kept from the last FromXml, here and in each child.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }
    }

}

namespace RmrProtocol_V10
{
    public partial class CVoipSkypeBase : IRRoomRObj, INotifyPropertyChanged
    {
        private Common.Interfaces.ICommandConsumer _CommandConsumer;
        private EEditMode _EditMode;
        private bool _AllowSendingCommands = true;

        /// <summary>
        /// Where this object's commands go; the owning device props hand it down.
        /// </summary>
        public Common.Interfaces.ICommandConsumer CommandConsumer
        {
            get { return _CommandConsumer; }
            set { _CommandConsumer = value; }
        }

        public EEditMode EditMode
        {
            get { return _EditMode; }
            set { _EditMode = value; }
        }

        public bool AllowSendingCommands
        {
            get { return _AllowSendingCommands; }
            set { _AllowSendingCommands = value; }
        }
    }

    public partial class CVTablePlink : IRRoomRObj, INotifyPropertyChanged
    {
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// The PLink's place under its VTable device; SetLocationNodes sets it, or a converter that
        /// builds the PLink; it is not saved.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = 1130;

                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                nodes.CopyTo(newnodes, 0);
                newnodes[newnodes.Length - 1] = node;

                _LocationID.VersionNumber = 1;
                _LocationID.Count = (UInt16)newnodes.Length;
                _LocationID.IDNode = newnodes;

                C1Packet.SPayload payload;
                _LocationID.GetPayloadData(out payload);
                _LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        public virtual object GetLocalObject(CLocationID locationid)
        {
            return _LocationID.Equals(locationid) ? this : null;
        }

        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            if (_LocationID.Equals(locationid) && obj is CVTablePlink)
            {
                SetValues((CVTablePlink)obj);
                return true;
            }
            return false;
        }
    }
}
