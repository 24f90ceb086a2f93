/*
 * Describes a device by how many elements of each kind it has and builds a fresh element object on
 * request, stamped with a location that points to the device. Callers set the count properties
 * first. Each GetX method checks the index against its count, creates a new object whose ID is the
 * index, and passes it to SetLocationID. SetLocationID rebuilds the LocationID of the shared
 * _TimpDeviceProps from a single ID node and gives the same node array to the new object according
 * to its runtime type. Nothing is cached, so two calls with one index give two separate objects.
 */
using System;
  namespace NorvaVex
  {
 
public class CTimp48T : IRDevice
{
    public CTimp48T()  {}
    ~CTimp48T()    {}

// Data members.
private UInt32 _MicrophoneCount;
/// <summary>
/// Counts default to zero, so every GetX method returns null until its count is set. Indices are
/// UInt16, so a count above 65535 can never be fully reached.
/// </summary>
private UInt32 _OutputCount;
private UInt32 _TelcoReceiveCount;
private UInt32 _TelcoTransmitCount;
private UInt32 _UsbTransmitCount;
private UInt32 _ProcBlockCount;
private UInt32 _FaderCount;
private UInt32 _UsbReceiveCount;
private UInt32 _SpeakerOutputCount;
private UInt32 _BeamFormingMicrophoneCount;
/// <summary>
/// Shared by all getters. Its ObjectID feeds the location node, and its LocationID is rewritten by
/// each SetLocationID call. It must not be null, because SetLocationID reads it every time.
/// </summary>
private CTimpDeviceProps _TimpDeviceProps = new CTimpDeviceProps();
private UInt32 _BeamForm2DevicePropsCount;
private UInt32 _OutputRefCustomPropsCount;
private UInt32 _OutputRefPropsCount;

  public UInt32 MicrophoneCount
  {
	get{return _MicrophoneCount;}
	set{ _MicrophoneCount = value;}
  }
  /// <summary>
  /// Example: with MicrophoneCount at 4, index 3 returns a microphone with ID 3, and index 4
  /// returns null without touching _TimpDeviceProps. The remaining GetX methods follow this same
  /// pattern against their own counts.
  /// </summary>
  public CMicrophone GetMicrophone(UInt16 index)
  {
	Object obj = null;
	if (index < _MicrophoneCount)
	{
      obj = new CMicrophone();
      ((CMicrophone)obj).ID = index;
      SetLocationID(ref obj);
	}
	// If the bounds check failed, obj is still null, and the as cast yields null rather than
	// throwing.
	return obj as CMicrophone;
  }
  public UInt32 OutputCount
  {
	get{return _OutputCount;}
	set{ _OutputCount = value;}
  }
  public COutput GetOutput(UInt16 index)
  {
	Object obj = null;
	if (index < _OutputCount)
	{
      obj = new COutput();
      ((COutput)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as COutput;
  }
  public UInt32 TelcoReceiveCount
  {
	get{return _TelcoReceiveCount;}
	set{ _TelcoReceiveCount = value;}
  }
  public CTelcoReceive GetTelcoReceive(UInt16 index)
  {
	Object obj = null;
	if (index < _TelcoReceiveCount)
	{
      obj = new CTelcoReceive();
      ((CTelcoReceive)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CTelcoReceive;
  }
  public UInt32 TelcoTransmitCount
  {
	get{return _TelcoTransmitCount;}
	set{ _TelcoTransmitCount = value;}
  }
  public CTelcoTransmit GetTelcoTransmit(UInt16 index)
  {
	Object obj = null;
	if (index < _TelcoTransmitCount)
	{
      obj = new CTelcoTransmit();
      ((CTelcoTransmit)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CTelcoTransmit;
  }
  public UInt32 UsbTransmitCount
  {
	get{return _UsbTransmitCount;}
	set{ _UsbTransmitCount = value;}
  }
  public CUsbTransmit GetUsbTransmit(UInt16 index)
  {
	Object obj = null;
	if (index < _UsbTransmitCount)
	{
      obj = new CUsbTransmit();
      ((CUsbTransmit)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CUsbTransmit;
  }
  public UInt32 ProcBlockCount
  {
	get{return _ProcBlockCount;}
	set{ _ProcBlockCount = value;}
  }
  public CProcBlock GetProcBlock(UInt16 index)
  {
	Object obj = null;
	if (index < _ProcBlockCount)
	{
      obj = new CProcBlock();
      ((CProcBlock)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CProcBlock;
  }
  public UInt32 FaderCount
  {
	get{return _FaderCount;}
	set{ _FaderCount = value;}
  }
  public CFader GetFader(UInt16 index)
  {
	Object obj = null;
	if (index < _FaderCount)
	{
      obj = new CFader();
      ((CFader)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CFader;
  }
  public UInt32 UsbReceiveCount
  {
	get{return _UsbReceiveCount;}
	set{ _UsbReceiveCount = value;}
  }
  public CUsbReceive GetUsbReceive(UInt16 index)
  {
	Object obj = null;
	if (index < _UsbReceiveCount)
	{
      obj = new CUsbReceive();
      ((CUsbReceive)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CUsbReceive;
  }
  public UInt32 SpeakerOutputCount
  {
	get{return _SpeakerOutputCount;}
	set{ _SpeakerOutputCount = value;}
  }
  public CSpeakerOutput GetSpeakerOutput(UInt16 index)
  {
	Object obj = null;
	if (index < _SpeakerOutputCount)
	{
      obj = new CSpeakerOutput();
      ((CSpeakerOutput)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CSpeakerOutput;
  }
  public UInt32 BeamFormingMicrophoneCount
  {
	get{return _BeamFormingMicrophoneCount;}
	set{ _BeamFormingMicrophoneCount = value;}
  }
  public CBeamFormingMicrophone GetBeamFormingMicrophone(UInt16 index)
  {
	Object obj = null;
	if (index < _BeamFormingMicrophoneCount)
	{
      obj = new CBeamFormingMicrophone();
      ((CBeamFormingMicrophone)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CBeamFormingMicrophone;
  }
  /// <summary>
  /// The getter returns the stored instance itself, after SetLocationID has refreshed its
  /// LocationID and called SetLocationNodes on it, so reading this property changes the object it
  /// returns.
  /// </summary>
  public CTimpDeviceProps TimpDeviceProps
  {
	get
	{
      Object obj = _TimpDeviceProps;
      SetLocationID(ref obj);
      return obj as CTimpDeviceProps;
	}
	// No location is assigned here. A new object gets one on the next read of this property or the
	// next GetX call.
	set{ _TimpDeviceProps = value;}
  }
  public UInt32 BeamForm2DevicePropsCount
  {
	get{return _BeamForm2DevicePropsCount;}
	set{ _BeamForm2DevicePropsCount = value;}
  }
  public CBeamForm2DeviceProps GetBeamForm2DeviceProps(UInt16 index)
  {
	Object obj = null;
	if (index < _BeamForm2DevicePropsCount)
	{
      obj = new CBeamForm2DeviceProps();
      ((CBeamForm2DeviceProps)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as CBeamForm2DeviceProps;
  }
  public UInt32 OutputRefCustomPropsCount
  {
	get{return _OutputRefCustomPropsCount;}
	set{ _OutputRefCustomPropsCount = value;}
  }
  public COutputRefCustomProps GetOutputRefCustomProps(UInt16 index)
  {
	Object obj = null;
	if (index < _OutputRefCustomPropsCount)
	{
      obj = new COutputRefCustomProps();
      ((COutputRefCustomProps)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as COutputRefCustomProps;
  }
  public UInt32 OutputRefPropsCount
  {
	get{return _OutputRefPropsCount;}
	set{ _OutputRefPropsCount = value;}
  }
  public COutputRefProps GetOutputRefProps(UInt16 index)
  {
	Object obj = null;
	if (index < _OutputRefPropsCount)
	{
      obj = new COutputRefProps();
      ((COutputRefProps)obj).ID = index;
      SetLocationID(ref obj);
	}
	return obj as COutputRefProps;
  }

   // Sets LocationID nodes within these classes.
    protected void SetLocationID(ref Object obj)
    {
      // The single node names the device by the ObjectID that _TimpDeviceProps holds at this
      // moment. Type is 11 here, where CTimp48V uses 14.
      CIDNode node1 = new CIDNode();
      node1.ObjectID = _TimpDeviceProps.ObjectID;
      node1.Type = 11;

      CIDNode[] nodes = new CIDNode[1];
      nodes[0] = node1;

      // Fill in nested, indeterminate LocationID data members.
      _TimpDeviceProps.LocationID.VersionNumber = 1;
      // Count matches the one element in nodes.
      _TimpDeviceProps.LocationID.Count = 1;
      _TimpDeviceProps.LocationID.IDNode = nodes;

      // Set it's total size property.
      C1Packet.SPayload payload;
      // The payload is read from the LocationID as it stands after the three assignments above, so
      // TotalSize takes its header length from the rebuilt content.
      _TimpDeviceProps.LocationID.GetPayloadData(out payload);
      _TimpDeviceProps.LocationID.TotalSize = payload.Header.PayloadLength;

	  // The same nodes array is passed on, so the target object and _TimpDeviceProps.LocationID
	  // share it. If obj is null or of an unlisted type, no branch runs, but the LocationID update
	  // above has already happened.
	  if(obj is CMicrophone)
      ((CMicrophone)obj).SetLocationNodes(nodes, true);

	  else if(obj is COutput)
      ((COutput)obj).SetLocationNodes(nodes, true);

	  else if(obj is CTelcoReceive)
      ((CTelcoReceive)obj).SetLocationNodes(nodes, true);

	  else if(obj is CTelcoTransmit)
      ((CTelcoTransmit)obj).SetLocationNodes(nodes, true);

	  else if(obj is CUsbTransmit)
      ((CUsbTransmit)obj).SetLocationNodes(nodes, true);

	  else if(obj is CProcBlock)
      ((CProcBlock)obj).SetLocationNodes(nodes, true);

	  else if(obj is CFader)
      ((CFader)obj).SetLocationNodes(nodes, true);

	  else if(obj is CUsbReceive)
      ((CUsbReceive)obj).SetLocationNodes(nodes, true);

	  else if(obj is CSpeakerOutput)
      ((CSpeakerOutput)obj).SetLocationNodes(nodes, true);

	  else if(obj is CBeamFormingMicrophone)
      ((CBeamFormingMicrophone)obj).SetLocationNodes(nodes, true);

	  else if(obj is CTimpDeviceProps)
      ((CTimpDeviceProps)obj).SetLocationNodes(nodes, true);

	  else if(obj is CBeamForm2DeviceProps)
      ((CBeamForm2DeviceProps)obj).SetLocationNodes(nodes, true);

	  else if(obj is COutputRefCustomProps)
      ((COutputRefCustomProps)obj).SetLocationNodes(nodes, true);

	  else if(obj is COutputRefProps)
      ((COutputRefProps)obj).SetLocationNodes(nodes, true);
   }
}
}
