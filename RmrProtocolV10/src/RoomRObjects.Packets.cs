using System;

namespace RmrProtocol_V10
{
    // EvveTor: the commands its converter builds from a received packet, which read the
    // packet's payload as the payload constructor does.

    public partial class CBluetoothUnpair
    {
        public CBluetoothUnpair(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CDanteGlobalPortCmd
    {
        public CDanteGlobalPortCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CDeleteFiles
    {
        public CDeleteFiles(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CDisconnect
    {
        public CDisconnect(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CDiscovery
    {
        public CDiscovery(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CDividerStateChange
    {
        public CDividerStateChange(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CFileContainer
    {
        public CFileContainer(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CGatingGroupMembership
    {
        public CGatingGroupMembership(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CGpioOutputPinUpdate
    {
        public CGpioOutputPinUpdate(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CHeartBeat
    {
        public CHeartBeat(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CHornFilterCmd
    {
        public CHornFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CIdentify
    {
        public CIdentify(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CMacroDelay
    {
        public CMacroDelay(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CMacroDelaySec
    {
        public CMacroDelaySec(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CMatrixCmd
    {
        public CMatrixCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CPartitionPresetChange
    {
        public CPartitionPresetChange(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CRFScanCmd
    {
        public CRFScanCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CSetRelativeValue
    {
        public CSetRelativeValue(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CSignalGeneratorCmd
    {
        public CSignalGeneratorCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CStackChanged
    {
        public CStackChanged(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CStackDateTimeCmd
    {
        public CStackDateTimeCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CSystemDefault
    {
        public CSystemDefault(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CSystemReset
    {
        public CSystemReset(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CSystemShutdown
    {
        public CSystemShutdown(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }

    public partial class CVersionCmd
    {
        public CVersionCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
    }
}
