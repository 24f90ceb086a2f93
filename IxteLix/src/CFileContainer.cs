/*
 * Bundles a CVersion and a CKernel into one packet of type 0x1A and rebuilds them from such a
 * packet. GetPacketData concatenates the two serialized payloads with the version first, and
 * SetPacketData reads them back in that same order using one running index. A new container starts
 * with both parts at their defaults and both IDs set to 1.
 */
namespace IxteLix
{
    using System;

    /// <summary>
    /// CFileContainer
    /// </summary>
    public class CFileContainer : IFileContainer
    {
    // variable parameter members (index is dependent on another property)
    // --------------------------------------------------------------------
    private CVersion _Version = new CVersion();
    private CKernel _Kernel = new CKernel();

    // constructor/destructor
    // --------------------------------------------------------------------
        public CFileContainer()
        {
            SetDefaultValues();
        }

        public CFileContainer(CFileContainer filecontainer) : this()
        {
            // SetValues replaces both parts with copies made from the source's parts.
            SetValues(filecontainer);
        }

        ~CFileContainer()
        {
        }

    // functional members (public)
    // --------------------------------------------------------------------
        public CVersion Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }
        public CKernel Kernel
        {
            get
            {
                return _Kernel;
            }
            set
            {
                _Kernel = value;
            }
        }


    // public functional members (override from base)
    // --------------------------------------------------------------------
        public virtual void SetDefaultValues()
        {
            Version.SetDefaultValues();
            // The IDs are assigned after SetDefaultValues so that the reset does not overwrite
            // them.
            Version.ID = 1;
            Kernel.SetDefaultValues();
            Kernel.ID = 1;
        }

        public void SetValues(CFileContainer filecontainer)
        {
            // New instances are built from the source's parts, so this container does not share
            // their references.
            Version = new CVersion(filecontainer.Version);
            Kernel = new CKernel(filecontainer.Kernel);
        }

        public override bool Equals(object other)
        {
            if (!(other is CFileContainer)) return false;
            return (_Version.Equals(((CFileContainer)other)._Version))
                && (_Kernel.Equals(((CFileContainer)other)._Kernel))
                ;
        }
        public override int GetHashCode()
        {
            // Hashes the version only; Equal containers have equal versions, so this agrees with
            // Equals as long as CVersion's own Equals and GetHashCode agree.
            return _Version.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // No checks are made, so any container counts as valid.
            return true;
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket tempoutput;
            C1Packet.InitPacket(out tempoutput, 0x1A, (byte)3);

            C1Packet.SPayload version_payload;
            _Version.GetPayloadData(out version_payload);
            C1Packet.SPayload kernel_payload;
            _Kernel.GetPayloadData(out kernel_payload);
            uint index = 0;
            // The buffer size is the sum of the two payload lengths: for example, 20 + 30 gives 50
            // bytes, with the version at offset 0 and the kernel at offset 20.
            uint length = version_payload.Header.PayloadLength + kernel_payload.Header.PayloadLength;
            tempoutput.Payload.Payload = new byte[length];
            C1Packet.PayloadToByteArray(version_payload).CopyTo(tempoutput.Payload.Payload, index); index += version_payload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(kernel_payload).CopyTo(tempoutput.Payload.Payload, index); index += kernel_payload.Header.PayloadLength;
            // Sets the packet's length fields after the payload bytes are in place.
            C1Packet.CalculatePacketLength(ref tempoutput);

            return tempoutput;
        }
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool result = true;

            // Packets of any other type return false and leave both parts untouched.
            if (packet.Payload.Header.PayloadType == 0x1A)
            {
                try
                {
                    uint index = 0;
                    // ByteArrayToPayload advances index, so the kernel is read from where the
                    // version ended.
                    C1Packet.SPayload version_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Version.SetPayloadData(version_payload);
                    C1Packet.SPayload kernel_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Kernel.SetPayloadData(kernel_payload);
                }
                catch
                {
                    // A parse error returns false, and the version may already have been applied
                    // by then.
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }
        public bool VersionEquals(CVersion other)
        {
            return _Version.Equals(other);
        }

        public bool KernelEquals(CKernel other)
        {
            return _Kernel.Equals(other);
        }
    }
}
