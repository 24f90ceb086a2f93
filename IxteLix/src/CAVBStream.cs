namespace IxteLix
{
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  
  /// <summary>AVBStream class which represents an RmrProtocol Version 3 AVBStream.</summary>
  public class CAVBStream : IAVBStream, INotifyPropertyChanged
  {
    # region Variables...

    /// <summary>
    /// This backing struct holds the raw values. Equals and the payload methods read it directly,
    /// bypassing the properties.
    /// </summary>
    private SAVBStream _AVBStream;
    /// <summary>
    /// This is initialised as a field so it already exists when the constructor's SetDefaultValues
    /// calls LocationID.SetDefaultValues.
    /// </summary>
    private CLocationID _LocationID = new CLocationID();

    /// <summary>INotifyPropertyChanged main event handler. If unused, no events will be active.</summary>
    /// <param name="sender">The object sending the notification.</param>
    /// <param name="e">The event arguments with the occured event.</param>
    /// <remarks>Any changes to the parameters inside of a set accesor will cause an event to occur.</remarks>
    public virtual event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// This is true except while SetPayloadData runs with sendNotifications false.
    /// </summary>
    private bool _SendNotification = true;

    # endregion Variables...

    # region Constructors/destructors...

    /// <summary>Default constructor.</summary>
    /// <remarks>Initializes class with default values.</remarks>
    public CAVBStream()
    {
      // The defaults go through the setters, but no handler can be attached yet, so no event
      // reaches anyone.
      SetDefaultValues();
    }

    /// <summary>CAVBStream copy constructor.</summary>
    /// <param name="avbstream">The CAVBStream to copy.</param>
    public CAVBStream(CAVBStream avbstream)
      : this()
    {
      // Defaults are set first, then overwritten. SetValues throws if avbstream is null.
      SetValues(avbstream);
    }

    /// <summary>CAVBStream destructor.</summary>
    ~CAVBStream()
    {
    }
    
    # endregion Constructors/destructors...

    # region Properties...

    /// <summary>StreamID is the ID of an AVB stream.</summary>
    public UInt64 StreamID
    {
      get
      {
        return _AVBStream.StreamID;
      }
      set
      {
        // The incoming value is clamped into [Min, Max] before validation. For example,
        // 18446744073709551615 is stored as StreamID_Max.
        UInt64 tempval = value;
        if (tempval > StreamID_Max)
          tempval = StreamID_Max;
        else if (tempval < StreamID_Min)
          tempval = StreamID_Min;
        // After clamping, only values off the Increment step are rejected, and Max itself is
        // always accepted. With an Increment of 1 every clamped value passes.
        if (IsValidStreamID(tempval))
        {
          _AVBStream.StreamID = tempval;
          OnPropertyChanged("StreamID");
        }
      }
    }
    
    /// <summary>StreamMap is the map of an AVB stream.</summary>
    public UInt64 StreamMap
    {
      get
      {
        return _AVBStream.StreamMap;
      }
      set
      {
        UInt64 tempval = value;
        if (tempval > StreamMap_Max)
          tempval = StreamMap_Max;
        else if (tempval < StreamMap_Min)
          tempval = StreamMap_Min;
        if (IsValidStreamMap(tempval))
        {
          _AVBStream.StreamMap = tempval;
          OnPropertyChanged("StreamMap");
        }
      }
    }
    
    /// <summary>StreamState is the state of an AVB stream.</summary>
    public UInt32 StreamState
    {
      get
      {
        return _AVBStream.StreamState;
      }
      set
      {
        UInt32 tempval = value;
        if (tempval > StreamState_Max)
          tempval = StreamState_Max;
        else if (tempval < StreamState_Min)
          tempval = StreamState_Min;
        if (IsValidStreamState(tempval))
        {
          _AVBStream.StreamState = tempval;
          OnPropertyChanged("StreamState");
        }
      }
    }
    
    /// <summary>StreamStatus will give the status of the AVB stream.</summary>
    public UInt32 StreamStatus
    {
      get
      {
        return _AVBStream.StreamStatus;
      }
      set
      {
        UInt32 tempval = value;
        if (tempval > StreamStatus_Max)
          tempval = StreamStatus_Max;
        else if (tempval < StreamStatus_Min)
          tempval = StreamStatus_Min;
        if (IsValidStreamStatus(tempval))
        {
          _AVBStream.StreamStatus = tempval;
          OnPropertyChanged("StreamStatus");
        }
      }
    }
    
    /// <summary>ID is a value that will uniquely identify an object.</summary>
    public UInt32 ID
    {
      get
      {
        return _AVBStream.ID;
      }
      set
      {
        UInt32 tempval = value;
        if (tempval > ID_Max)
          tempval = ID_Max;
        else if (tempval < ID_Min)
          tempval = ID_Min;
        if (IsValidID(tempval))
        {
          _AVBStream.ID = tempval;
          OnPropertyChanged("ID");
        }
      }
    }
    
    /// <summary>NumberChannels is the number of AVB channels within an AVB stream.</summary>
    public byte NumberChannels
    {
      get
      {
        return _AVBStream.NumberChannels;
      }
      set
      {
        byte tempval = value;
        // Out-of-range counts are clamped. For example, 200 becomes 4, and no value is rejected.
        if (tempval > NumberChannels_Max)
          tempval = NumberChannels_Max;
        else if (tempval < NumberChannels_Min)
          tempval = NumberChannels_Min;
        if (IsValidNumberChannels(tempval))
        {
          _AVBStream.NumberChannels = tempval;
          OnPropertyChanged("NumberChannels");
        }
      }
    }
    /// <summary>
    /// The setter stores the given instance itself, so later changes to it show up here. It raises
    /// no PropertyChanged, and a null value makes later location calls throw.
    /// </summary>
    public CLocationID LocationID
    {
      get
      {
        return _LocationID;
      }
      set
      {
        _LocationID = value;
      }
    }
    # endregion Properties...

    # region Constants...
    /// <summary>Max value for composite CAVBStream.</summary>
    public static UInt64 StreamID_Max { get { return 18446740000000000000; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static UInt64 StreamID_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static UInt64 StreamID_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static UInt64 StreamID_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte StreamID_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool StreamID_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 StreamID_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string StreamID_Description { get { return "StreamID is the ID of an AVB stream."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 StreamID_PropertyID { get { return 136; } }

    /// <summary>Max value for composite CAVBStream.</summary>
    public static UInt64 StreamMap_Max { get { return 18446740000000000000; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static UInt64 StreamMap_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static UInt64 StreamMap_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static UInt64 StreamMap_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte StreamMap_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool StreamMap_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 StreamMap_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string StreamMap_Description { get { return "StreamMap is the map of an AVB stream."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 StreamMap_PropertyID { get { return 137; } }

    /// <summary>Max value for composite CAVBStream.</summary>
    public static UInt32 StreamState_Max { get { return 4294967000; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static UInt32 StreamState_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static UInt32 StreamState_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static UInt32 StreamState_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte StreamState_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool StreamState_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 StreamState_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string StreamState_Description { get { return "StreamState is the state of an AVB stream."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 StreamState_PropertyID { get { return 138; } }

    /// <summary>Max value for composite CAVBStream.</summary>
    public static UInt32 StreamStatus_Max { get { return 4294967000; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static UInt32 StreamStatus_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static UInt32 StreamStatus_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static UInt32 StreamStatus_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte StreamStatus_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool StreamStatus_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 StreamStatus_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string StreamStatus_Description { get { return "StreamStatus will give the status of the AVB stream."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 StreamStatus_PropertyID { get { return 142; } }

    /// <summary>Max value for composite CAVBStream.</summary>
    public static UInt32 ID_Max { get { return 4294967000; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static UInt32 ID_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static UInt32 ID_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static UInt32 ID_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte ID_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool ID_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 ID_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 ID_PropertyID { get { return 154; } }

    /// <summary>Max value for composite CAVBStream.</summary>
    public static byte NumberChannels_Max { get { return 4; } }

    /// <summary>Min value for composite CAVBStream.</summary>
    public static byte NumberChannels_Min { get { return 0; } }

    /// <summary>Default value for composite CAVBStream.</summary>
    public static byte NumberChannels_Default { get { return 0; } }
    
    /// <summary>Increment value for composite CAVBStream.</summary>
    public static byte NumberChannels_Increment { get { return 1; } }

    /// <summary>Precision value for composite CAVBStream.</summary>
    public static byte NumberChannels_Precision { get { return 1; } }

    /// <summary>Read Only for composite CAVBStream.</summary>
    public static bool NumberChannels_ReadOnly { get { return false; } }

    /// <summary>Array count for composite CAVBStream.</summary>
    public static UInt32 NumberChannels_ArrayCount { get { return 0; } }

    /// <summary>Description of composite CAVBStream.</summary>
    public static string NumberChannels_Description { get { return "NumberChannels is the number of AVB channels within an AVB stream."; } }

    /// <summary>PropertyID of composite CAVBStream.</summary>
    public static UInt32 NumberChannels_PropertyID { get { return 65713; } }
    # endregion Constants...

    # region Functions...

    // public version...

    /// <summary>Sets the values of the object to the default values.</summary>
    public virtual void SetDefaultValues()
    {
      StreamID = 0;
      StreamMap = 0;
      StreamState = 0;
      StreamStatus = 0;
      ID = 0;
      NumberChannels = 0;
      LocationID.SetDefaultValues();
    }

    /// <summary>Sets the values of the current object and location ID to those of another object.</summary>
    /// <param name="avbstream">The object from which to set the object and location IDs.</param>
    public void SetValues(CAVBStream avbstream)
    {
      // Each value goes through its setter again, so it is re-clamped and raises its own
      // PropertyChanged.
      StreamID = avbstream.StreamID;
      StreamMap = avbstream.StreamMap;
      StreamState = avbstream.StreamState;
      StreamStatus = avbstream.StreamStatus;
      ID = avbstream.ID;
      NumberChannels = avbstream.NumberChannels;
      // A new CLocationID is built from the source's one, so the two objects never share a
      // location instance.
      LocationID = new CLocationID(avbstream.LocationID);
    }

    /// <summary>Equal compares this object with another object.</summary>
    /// <param name="other">The object to compare to.</param>
    /// <remarks>This function includes the LocationID comparison.</remarks>
    /// <returns>True if the two objects are the same, false if they are not.</returns>
    public override bool Equals(object other)
    {
      // A non-CAVBStream or null argument gives false. The location ID is part of the comparison.
      return other is CAVBStream &&
        _AVBStream.StreamID == (other as CAVBStream)._AVBStream.StreamID &&
        _AVBStream.StreamMap == (other as CAVBStream)._AVBStream.StreamMap &&
        _AVBStream.StreamState == (other as CAVBStream)._AVBStream.StreamState &&
        _AVBStream.StreamStatus == (other as CAVBStream)._AVBStream.StreamStatus &&
        _AVBStream.ID == (other as CAVBStream)._AVBStream.ID &&
        _AVBStream.NumberChannels == (other as CAVBStream)._AVBStream.NumberChannels &&
        _LocationID.Equals((other as CAVBStream)._LocationID);
    }

    /// <summary>GetHashCode from base class.</summary>
    public override int GetHashCode()
    {
      return _AVBStream.ID.GetHashCode();
    }

    /// <summary>Determines if the values in this object are valid.</summary>
    /// <returns>True if the values are valid, false if they are not.</returns>
    public virtual bool IsValid()
    {
      return IsValidStreamID(_AVBStream.StreamID) &&
        IsValidStreamMap(_AVBStream.StreamMap) &&
        IsValidStreamState(_AVBStream.StreamState) &&
        IsValidStreamStatus(_AVBStream.StreamStatus) &&
        IsValidID(_AVBStream.ID) &&
        IsValidNumberChannels(_AVBStream.NumberChannels);
    }

    /// <summary>Retrieves a payload that represents this object.</summary>
    /// <param name="payload">The payload to contain the data of this object.</param>
    /// <returns>True if the data could be acquired, false otherwise.</returns>
    /// <remarks>All data inside of payload should be copied and allocated.</remarks>
    public virtual bool GetPayloadData(out C1Packet.SPayload payload)
    {
      bool success = true;
      // Type 61 is the only type SetPayloadData accepts, so these two values must be kept in step.
      C1Packet.InitPayload(out payload, 61, 3);

      try
      {
        C1Packet.SPayload payload_LocationID;
        _LocationID.GetPayloadData(out payload_LocationID);

        uint offset = 0;
        // The fixed fields take 29 bytes (8 + 8 + 4 + 4 + 4 + 1), and the location ID payload
        // follows them. For example, a 20 byte location payload gives a 49 byte buffer.
        uint size = 29 + payload_LocationID.Header.PayloadLength;
        payload.Payload = new byte[size];
        
        // The write order and widths here must match the read order in SetPayloadData.
        // BitConverter uses the host byte order, so both ends must share it.
        BitConverter.GetBytes(_AVBStream.StreamID).CopyTo(payload.Payload, offset);
        offset += sizeof(UInt64);

        BitConverter.GetBytes(_AVBStream.StreamMap).CopyTo(payload.Payload, offset);
        offset += sizeof(UInt64);

        BitConverter.GetBytes(_AVBStream.StreamState).CopyTo(payload.Payload, offset);
        offset += sizeof(UInt32);

        BitConverter.GetBytes(_AVBStream.StreamStatus).CopyTo(payload.Payload, offset);
        offset += sizeof(UInt32);

        BitConverter.GetBytes(_AVBStream.ID).CopyTo(payload.Payload, offset);
        offset += sizeof(UInt32);

        // The channel count is the single byte at offset 28, so the location ID always starts at
        // offset 29.
        payload.Payload[offset++] = _AVBStream.NumberChannels;

        C1Packet.PayloadToByteArray(payload_LocationID).CopyTo(payload.Payload, offset);
        // offset advances by the same PayloadLength that was reserved in size.
        offset += payload_LocationID.Header.PayloadLength;

        // This runs after the buffer is complete, so the header reflects the final Payload
        // contents.
        C1Packet.CalculatePayloadLength(ref payload);
      }
      catch
      {
        // Any exception returns false, and payload may then be left partly filled.
        success = false;
      }

      return success;
    }

    /// <summary>Sets the data given a payload that represents this object.</summary>
    /// <param name="payload">The payload to set the data with.</param>
    /// <param name="isCopy">If true, the IDs will not be copied.</param>
    /// <param name="sendNotifications">If true, notifications will be sent when the data has changed after having a callback registered.</param>
    /// <returns>True if the data could be set, false otherwise.</returns>
    /// <remarks>Any data that is allocated inside of the current object must be destroyed first.
    /// If isCopy is true, then Object ID and any inside contained object ID's should remain unchanged.
    /// If sendNotifications is true, then the user should be notified of a data change after the callback has been initiated.
    /// If sendNotification is false, then only at the end of modification should the user be notified.</remarks>
    public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
    {
      bool success = true;

      // A payload of any other type returns false without changing anything.
      if (payload.Header.PayloadType == 61)
      {
        try
        {
          // While notifications are off, each setter below changes its value silently, and one
          // combined event is raised at the end.
          if (!sendNotifications)
            _SendNotification = false;
            
          uint offset = 0;

          // These reads follow the same layout as GetPayloadData. A payload that is too short
          // makes BitConverter throw, so the call returns false and keeps the fields already set.
          StreamID = BitConverter.ToUInt64(payload.Payload, (int)offset);
          offset += sizeof(UInt64);

          StreamMap = BitConverter.ToUInt64(payload.Payload, (int)offset);
          offset += sizeof(UInt64);

          StreamState = BitConverter.ToUInt32(payload.Payload, (int)offset);
          offset += sizeof(UInt32);

          StreamStatus = BitConverter.ToUInt32(payload.Payload, (int)offset);
          offset += sizeof(UInt32);

          // With isCopy the stored ID is kept, but offset still advances so the following fields
          // stay aligned.
          if (!isCopy)
            ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
          offset += sizeof(UInt32);

          // Values pass through the setters, so they are clamped. For example, a received byte of
          // 9 is stored as 4.
          NumberChannels = payload.Payload[offset++];

          // The location ID is parsed even when isCopy is set, so malformed location bytes still
          // make the call fail.
          C1Packet.SPayload payload_LocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
           
          if (!isCopy)
            LocationID.SetPayloadData(payload_LocationID, isCopy, sendNotifications);
           
          if (!sendNotifications)
          {
            _SendNotification = true;
            // The single notification uses the name "AVBStream" rather than a property name, so
            // listeners must treat it as "everything may have changed".
            OnPropertyChanged("AVBStream");
          }
        }
        catch
        {
          if (!sendNotifications) { _SendNotification = true; }
          success = false;
        }
      }
      else success = false;

      return success;
    }

    /// <summary>Assigns a new location node to be sent to the system configuration system.</summary>
    /// <param name="nodes">The ID nodes from the parent containing this object.</param>
    /// <param name="addNode">True adds the node type of this object to the locationID, false does not.</param>
    public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
    {
      // When addNode is false, LocationID is left untouched.
      if (addNode)
      {
        CIDNode new_node = new CIDNode();
        new_node.ObjectID = this.ID;
        new_node.Type = 51;
        // The parent's nodes are kept in order, and this object's node is appended last using the
        // current ID, so ID must be set before this call.
        CIDNode[] temp_nodes = new CIDNode[nodes.Length + 1];
        for (int i = 0; i < nodes.Length; i++)
          temp_nodes[i] = nodes[i];
        temp_nodes[temp_nodes.Length - 1] = new_node;
        
        LocationID.VersionNumber = 1;
        // The byte cast keeps only the low 8 bits, so 256 nodes would be stored as a count of 0.
        LocationID.Count = (byte)temp_nodes.Length;
        LocationID.IDNode = temp_nodes;
        
        C1Packet.SPayload payload;
        LocationID.GetPayloadData(out payload);
        // TotalSize is taken from the serialised length, so it must be set after VersionNumber,
        // Count and IDNode are in place.
        LocationID.TotalSize = payload.Header.PayloadLength;
      }
    }

    /// <summary>Gets the recursive object given a location ID.</summary>
    /// <param name="locationid">The location ID from which to base the recursive call.</param>
    /// <returns>The object to retrieve. If none could be found, null will be returned.</returns>
    public virtual object GetLocalObject(CLocationID locationid)
    {
      object obj = null;
      CLocationID parentLocationID = LocationID;

      // A match requires this object's path to be a prefix of the requested path. For example, a
      // 2-node own path matches a 2-node request (returning this) or a longer one (handed to the
      // child hook).
      if (parentLocationID.Count <= locationid.Count)
      {
        bool doIt = true;
        for (ushort i = 0; i < parentLocationID.Count; i++)
        {
          // Nodes are compared one by one up to this object's own count. The first difference ends
          // the search with null.
          if (!parentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
          {
            doIt = false;
            break;
          }
        }
        if (doIt)
        {
          if (locationid.Count > parentLocationID.Count)
          {
            // This base class returns null here, so deeper paths only resolve in derived classes.
            obj = GetLocalObjectFromChild(locationid);
          }
          else obj = this;
        }
      }
      return obj;
    }

    /// <summary>Sets the recursive object given a location ID.</summary>
    /// <param name="locationid">The location ID from which to base the recursive call.</param>
    /// <param name="obj">The object to set with another.</param>
    /// <returns>Returns true if successful, false if the locationID could not be found
    /// or if the object type to set could not be found.</returns>
    public virtual bool SetLocalObject(CLocationID locationid, object obj)
    {
      bool success = false;
      CLocationID parentLocationID = LocationID;

      if (parentLocationID.Count <= locationid.Count)
      {
        bool doIt = true;
        for (ushort i = 0; i < parentLocationID.Count; i++)
        {
          if (!parentLocationID.IDNode[i].Equals(locationid.IDNode[i]))
          {
            doIt = false;
            break;
          }
        }
        if (doIt)
        {
          if (locationid.Count > parentLocationID.Count)
          {
            success = SetLocalObjectToChild(locationid, obj);
          }
          else if (obj as CAVBStream != null)
          {
            // SetValues also replaces the location ID with one built from obj's.
            SetValues(obj as CAVBStream);
            success = true;
          }
        }
      }
      return success;
    }

    /// <summary>Returns the value given from a location ID and a property ID.</summary>
    /// <param name="locationid">The locationid of the object to retrieve.</param>
    /// <param name="propertyid">The property ID of the item to get.</param>
    /// <returns>The value you are attempting to retrieve.  Null if none could be found.</returns>
    public virtual object GetValue(CLocationID locationid, uint propertyid)
    {
      object value = null;
      object obj = GetLocalObject(locationid);
      // An unmatched property ID leaves value null. Matched values are boxed in their own types
      // (UInt64, UInt32 or byte).
      if (obj != null && obj as CAVBStream != null)
      {
        if (propertyid == StreamID_PropertyID)
          value = StreamID;
        else if (propertyid == StreamMap_PropertyID)
          value = StreamMap;
        else if (propertyid == StreamState_PropertyID)
          value = StreamState;
        else if (propertyid == StreamStatus_PropertyID)
          value = StreamStatus;
        else if (propertyid == ID_PropertyID)
          value = ID;
        else if (propertyid == NumberChannels_PropertyID)
          value = NumberChannels;
      }
      return value;
    }

    /// <summary>Sets the value of the object using the locationid and the propertyid.</summary>
    /// <param name="locationid">The locationid of the object to set.</param>
    /// <param name="propertyid">The property ID of the item to set.</param>
    /// <param name="value">The value to set the property with.</param>
    /// <returns>Returns true if successful, false if the object was not set.</returns>
    public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
    {
      bool success = false;
      object obj = GetLocalObject(locationid);
      if (obj != null && obj is CAVBStream)
      {
        // The Convert calls are not guarded, so an unconvertible or out-of-range value throws out
        // of SetValue. Converted values are still clamped by the setters.
        if (propertyid == StreamID_PropertyID)
          this.StreamID = Convert.ToUInt64(value);
        else if (propertyid == StreamMap_PropertyID)
          this.StreamMap = Convert.ToUInt64(value);
        else if (propertyid == StreamState_PropertyID)
          this.StreamState = Convert.ToUInt32(value);
        else if (propertyid == StreamStatus_PropertyID)
          this.StreamStatus = Convert.ToUInt32(value);
        else if (propertyid == ID_PropertyID)
          this.ID = Convert.ToUInt32(value);
        else if (propertyid == NumberChannels_PropertyID)
          this.NumberChannels = Convert.ToByte(value);
        // success reports that the location matched, and an unmatched property ID still returns
        // true with nothing changed.
        success = true;
      }
      return success;
    }

    // private version...

    /// <summary>Determines if the value is valid for StreamID.</summary>
    /// <param name="streamid">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidStreamID(UInt64 streamid)
    {
      bool retVal = true;
      // Values outside [Min, Max] are rejected. Values off the Increment step are rejected except
      // Max itself.
      if (streamid < StreamID_Min || streamid > StreamID_Max)
        retVal = false;
      else if (streamid % StreamID_Increment != 0 && streamid != StreamID_Max)
        retVal = false;
      return retVal;
    }

    /// <summary>Determines if the value is valid for StreamMap.</summary>
    /// <param name="streammap">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidStreamMap(UInt64 streammap)
    {
      bool retVal = true;
      if (streammap < StreamMap_Min || streammap > StreamMap_Max)
        retVal = false;
      else if (streammap % StreamMap_Increment != 0 && streammap != StreamMap_Max)
        retVal = false;
      return retVal;
    }

    /// <summary>Determines if the value is valid for StreamState.</summary>
    /// <param name="streamstate">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidStreamState(UInt32 streamstate)
    {
      bool retVal = true;
      if (streamstate < StreamState_Min || streamstate > StreamState_Max)
        retVal = false;
      else if (streamstate % StreamState_Increment != 0 && streamstate != StreamState_Max)
        retVal = false;
      return retVal;
    }

    /// <summary>Determines if the value is valid for StreamStatus.</summary>
    /// <param name="streamstatus">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidStreamStatus(UInt32 streamstatus)
    {
      bool retVal = true;
      if (streamstatus < StreamStatus_Min || streamstatus > StreamStatus_Max)
        retVal = false;
      else if (streamstatus % StreamStatus_Increment != 0 && streamstatus != StreamStatus_Max)
        retVal = false;
      return retVal;
    }

    /// <summary>Determines if the value is valid for ID.</summary>
    /// <param name="id">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidID(UInt32 id)
    {
      bool retVal = true;
      if (id < ID_Min || id > ID_Max)
        retVal = false;
      else if (id % ID_Increment != 0 && id != ID_Max)
        retVal = false;
      return retVal;
    }

    /// <summary>Determines if the value is valid for NumberChannels.</summary>
    /// <param name="numberchannels">The value to verify.</param>
    /// <returns>True if the value is valid, false if it is not.</returns>
    protected bool IsValidNumberChannels(byte numberchannels)
    {
      bool retVal = true;
      if (numberchannels < NumberChannels_Min || numberchannels > NumberChannels_Max)
        retVal = false;
      else if (numberchannels % NumberChannels_Increment != 0 && numberchannels != NumberChannels_Max)
        retVal = false;
      return retVal;
    }
    /// <summary>Determines if the LocationID member equals the sent LocationID object.</summary>
    /// <returns>True if they are equal, false if they are not.</returns>
    public bool LocationIDEquals(CLocationID other)
    {
      return _LocationID.Equals(other);
    }

    /// <summary>Gets another inner object given a location ID.</summary>
    /// <param name="locationid">The location ID from which to base the recursive call.</param>
    /// <remarks>GetLocalObject will call this function.  This function allows
    /// the inheritance of this class to retrieve derived objects as well.</remarks>
    /// <returns>Returns the object to retrieve.  Null if none was found.</returns>
    protected virtual object GetLocalObjectFromChild(CLocationID locationid)
    {
      // Derived classes override this to reach nested objects. The base class has none.
      return null;
    }

    /// <summary>Sets another inner object given a location ID and an object.</summary>
    /// <param name="locationid">The location ID from which to base the recursive call.</param>
    /// <param name="obj">The object to retrieve.  Null if none was found.</param>
    /// <remarks>SetLocalObject will call this function.  This function allows
    /// the inheritance of this class to set derived objects as well.</remarks>
    /// <returns>Returns true if successful, false if unsuccessful.</returns>
    protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
    {
      // Derived classes override this to set nested objects. The base class reports failure.
      return false;
    }

    /// <summary>OnPropertyChanged virtual event handler.</summary>
    /// <param name="name">The event string to pass to PropertyChanged.</param>
    protected virtual void OnPropertyChanged(string name)
    {
      // No event is raised without subscribers or while SetPayloadData has notifications
      // suspended.
      if (PropertyChanged != null && _SendNotification)
        PropertyChanged(this, new PropertyChangedEventArgs(name));
    }

    # endregion Functions...

    # region Structs...

    /// <summary>
    /// Pack = 1 removes padding, and the field order and widths match the 29 fixed bytes written in
    /// GetPayloadData.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
    private struct SAVBStream
    {
      public UInt64 StreamID;
      public UInt64 StreamMap;
      public UInt32 StreamState;
      public UInt32 StreamStatus;
      public UInt32 ID;
      public byte NumberChannels;
    };

    # endregion Structs...
  }
}
