/*
 * Keeps a count for each element kind and builds element objects on request by index. Each getter
 * creates a new object only when the index is below that kind's count, sets its ID, and passes it
 * through SetLocationID so it carries a one-node location path rooted at the shared device object.
 * SetLocationID also rewrites the device's own LocationID on every call, so that state always
 * reflects the latest call. Counts start at zero, so every getter returns null until its count is
 * set, and objects are never cached.
 */
using System;

namespace IxteLix
{
	#region Access Matrix~
	public class CTelvevanLite : ITelvevanLite
	{
	private uint _InputCount;
	private uint _MicrophoneCount;
	private uint _OutputCount;
	private uint _TelcoReceiveCount;
	private uint _TelcoTransmitCount;
	private uint _UsbTransmitCount;
	private uint _SubmixCount;
	private uint _FaderCount;
	private uint _UsbReceiveCount;
	private uint _SignalGeneratorCount;
	private uint _BeamFormingMicrophoneCount;
	private uint _TimedEventCount;
	private uint _VirtualReferenceCount;
	private uint _GatingGroupCount;
	/// <summary>
	/// The single device instance that every location path is built from; replacing it through the
	/// GRDevice setter changes the root ObjectID stamped by later getters.
	/// </summary>
	private CGRDevice _GRDevice = new CGRDevice();

	public CTelvevanLite() : base()
	{
	}

	~CTelvevanLite()
	{
	}

	public uint InputCount
    {
		get { return _InputCount; }
		set { _InputCount = value; }
	}

	/// <summary>
	/// With InputCount 4, indexes 0 to 3 each return a new CInput and index 4 returns null; two
	/// calls with the same index give distinct instances with the same ID.
	/// </summary>
	public CInput GetInput(ushort index)
	{
		// Typed as object because SetLocationID takes its argument by ref as object; the final
		// "as" cast returns null when nothing was created.
		object obj = null;

		// The ushort index is widened to uint for the comparison, so a count above 65535 cannot be
		// fully reached through this getter.
		if (index < _InputCount)
		{
			obj = new CInput();
			((CInput)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CInput;
	}

	public uint MicrophoneCount
    {
		get { return _MicrophoneCount; }
		set { _MicrophoneCount = value; }
	}

	/// <summary>
	/// Same pattern as GetInput, bounded by MicrophoneCount.
	/// </summary>
	public CMicrophone GetMicrophone(ushort index)
	{
		object obj = null;

		if (index < _MicrophoneCount)
		{
			obj = new CMicrophone();
			((CMicrophone)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CMicrophone;
	}

	public uint OutputCount
    {
		get { return _OutputCount; }
		set { _OutputCount = value; }
	}

	/// <summary>
	/// Same pattern as GetInput, bounded by OutputCount.
	/// </summary>
	public COutput GetOutput(ushort index)
	{
		object obj = null;

		if (index < _OutputCount)
		{
			obj = new COutput();
			((COutput)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as COutput;
	}

	public uint TelcoReceiveCount
    {
		get { return _TelcoReceiveCount; }
		set { _TelcoReceiveCount = value; }
	}

	public CTelcoReceive GetTelcoReceive(ushort index)
	{
		object obj = null;

		if (index < _TelcoReceiveCount)
		{
			obj = new CTelcoReceive();
			((CTelcoReceive)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CTelcoReceive;
	}

	public uint TelcoTransmitCount
    {
		get { return _TelcoTransmitCount; }
		set { _TelcoTransmitCount = value; }
	}

	public CTelcoTransmit GetTelcoTransmit(ushort index)
	{
		object obj = null;

		if (index < _TelcoTransmitCount)
		{
			obj = new CTelcoTransmit();
			((CTelcoTransmit)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CTelcoTransmit;
	}

	public uint UsbTransmitCount
    {
		get { return _UsbTransmitCount; }
		set { _UsbTransmitCount = value; }
	}

	public CUsbTransmit GetUsbTransmit(ushort index)
	{
		object obj = null;

		if (index < _UsbTransmitCount)
		{
			obj = new CUsbTransmit();
			((CUsbTransmit)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CUsbTransmit;
	}

	public uint SubmixCount
    {
		get { return _SubmixCount; }
		set { _SubmixCount = value; }
	}

	/// <summary>
	/// Same pattern as GetInput, bounded by SubmixCount.
	/// </summary>
	public CSubmix GetSubmix(ushort index)
	{
		object obj = null;

		if (index < _SubmixCount)
		{
			obj = new CSubmix();
			((CSubmix)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CSubmix;
	}

	public uint FaderCount
    {
		get { return _FaderCount; }
		set { _FaderCount = value; }
	}

	public CFader GetFader(ushort index)
	{
		object obj = null;

		if (index < _FaderCount)
		{
			obj = new CFader();
			((CFader)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CFader;
	}

	public uint UsbReceiveCount
    {
		get { return _UsbReceiveCount; }
		set { _UsbReceiveCount = value; }
	}

	public CUsbReceive GetUsbReceive(ushort index)
	{
		object obj = null;

		if (index < _UsbReceiveCount)
		{
			obj = new CUsbReceive();
			((CUsbReceive)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CUsbReceive;
	}

	public uint SignalGeneratorCount
    {
		get { return _SignalGeneratorCount; }
		set { _SignalGeneratorCount = value; }
	}

	public CSignalGenerator GetSignalGenerator(ushort index)
	{
		object obj = null;

		if (index < _SignalGeneratorCount)
		{
			obj = new CSignalGenerator();
			((CSignalGenerator)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CSignalGenerator;
	}

	public uint BeamFormingMicrophoneCount
    {
		get { return _BeamFormingMicrophoneCount; }
		set { _BeamFormingMicrophoneCount = value; }
	}

	public CBeamFormingMicrophone GetBeamFormingMicrophone(ushort index)
	{
		object obj = null;

		if (index < _BeamFormingMicrophoneCount)
		{
			obj = new CBeamFormingMicrophone();
			((CBeamFormingMicrophone)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CBeamFormingMicrophone;
	}

	public uint TimedEventCount
    {
		get { return _TimedEventCount; }
		set { _TimedEventCount = value; }
	}

	public CTimedEvent GetTimedEvent(ushort index)
	{
		object obj = null;

		if (index < _TimedEventCount)
		{
			obj = new CTimedEvent();
			((CTimedEvent)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CTimedEvent;
	}

    public CGRDevice GRDevice
    {
        get 
        {
            // This is a reference to the stored device, not a copy, so reading GRDevice stamps the
            // stored device itself with a location path rooted at its own ObjectID.
            object obj = _GRDevice;
            SetLocationID(ref obj);
            return obj as CGRDevice;
        }
        // The setter stores the value without stamping it; the location is applied the next time
        // the getter or any element getter runs.
        set { _GRDevice = value; }
    }

	public uint VirtualReferenceCount
    {
		get { return _VirtualReferenceCount; }
		set { _VirtualReferenceCount = value; }
	}

	/// <summary>
	/// Same pattern as GetInput, bounded by VirtualReferenceCount.
	/// </summary>
	public CVirtualReference GetVirtualReference(ushort index)
	{
		object obj = null;

		if (index < _VirtualReferenceCount)
		{
			obj = new CVirtualReference();
			((CVirtualReference)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CVirtualReference;
	}

	public uint GatingGroupCount
    {
		get { return _GatingGroupCount; }
		set { _GatingGroupCount = value; }
	}

	/// <summary>
	/// Same pattern as GetInput, bounded by GatingGroupCount.
	/// </summary>
	public CGatingGroup GetGatingGroup(ushort index)
	{
		object obj = null;

		if (index < _GatingGroupCount)
		{
			obj = new CGatingGroup();
			((CGatingGroup)obj).ID = index;
			SetLocationID(ref obj);
		}

		return obj as CGatingGroup;
	}

	/// <summary>
	/// Builds a one-entry node array holding the device's ObjectID, installs it as the device's
	/// LocationID, then hands the same array instance to the element's SetLocationNodes.
	/// </summary>
	protected void SetLocationID(ref object obj)
	{
		CIDNode IDNode = new CIDNode();
		IDNode.ObjectID = _GRDevice.ObjectID;
		IDNode.Type = 0;

		CIDNode[] IDNodes = new CIDNode[1];
		IDNodes[0] = IDNode;

		// Version, count and node array are set before GetPayloadData so that the measured payload
		// length covers the new single-node array; TotalSize then records that length.
		_GRDevice.LocationID.VersionNumber = 1;
		_GRDevice.LocationID.Count = 1;
		_GRDevice.LocationID.IDNode = IDNodes;

		C1Packet.SPayload payload;
		_GRDevice.LocationID.GetPayloadData(out payload);
		_GRDevice.LocationID.TotalSize = payload.Header.PayloadLength;

		// Each check returns on its first match, so an object receives SetLocationNodes at most
		// once; a type not listed, or null, receives only the device-side update above.
		if (obj is CInput)
		{
			((CInput)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CMicrophone)
		{
			((CMicrophone)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is COutput)
		{
			((COutput)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CTelcoReceive)
		{
			((CTelcoReceive)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CTelcoTransmit)
		{
			((CTelcoTransmit)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CUsbTransmit)
		{
			((CUsbTransmit)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CSubmix)
		{
			((CSubmix)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CFader)
		{
			((CFader)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CUsbReceive)
		{
			((CUsbReceive)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CSignalGenerator)
		{
			((CSignalGenerator)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CBeamFormingMicrophone)
		{
			((CBeamFormingMicrophone)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CTimedEvent)
		{
			((CTimedEvent)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CGRDevice)
		{
			((CGRDevice)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CVirtualReference)
		{
			((CVirtualReference)obj).SetLocationNodes(IDNodes, true);
			return;
		}
		if (obj is CGatingGroup)
		{
			((CGatingGroup)obj).SetLocationNodes(IDNodes, true);
			return;
		}
	}
	}
	#endregion
}
