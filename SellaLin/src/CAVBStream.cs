using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace SellaLin
{
    /// <summary>
    /// Holds one stream's fields. Numeric setters clamp values into range, and payload methods read
    /// and write them in a fixed order. LocationID and RoomLocationID are nested payloads that
    /// place this object in a location chain.
    /// </summary>
    public class CAVBStream : IRRoomRObj, INotifyPropertyChanged
    {
        //This is the primary data structure of the Stream.
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SAVBStream
        {
            /// <summary>
            /// The payload byte order is set by GetPayloadData and SetPayloadData, not by this
            /// declaration.
            /// </summary>
            public UInt64 StreamID;
            public UInt64 StreamMap;
            public UInt32 StreamState;
            public UInt32 StreamStatus;
            public UInt32 ID;
            public byte[] FutureData;
            public UInt32 FutureDataLength;
            public byte NumberChannels;
        };

        //This is the local object for the data structure within this object itself.
        private SAVBStream _AVBStream;
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        //Properties
        //Property StreamID
        public UInt64 StreamID
        {
            get
            {
                return _AVBStream.StreamID;
            }
            set
            {
                UInt64 inboundstreamid = value;

                
                //Monitor the StreamID to ensure it is within
                //the minimums and maximums of the type.
                if (inboundstreamid > CAVBStream.StreamID_Max)
                {
                    // A value above the maximum is stored as the maximum rather than refused.
                    inboundstreamid = CAVBStream.StreamID_Max;
                }
                else if (inboundstreamid < CAVBStream.StreamID_Min)
                {
                    inboundstreamid = CAVBStream.StreamID_Min;
                }
                
                // Because the value is clamped first, this check passes for every input. The
                // setter therefore always stores the value and always notifies, even when the
                // value is unchanged.
                if (IsValidStreamID(inboundstreamid))
                {
                    _AVBStream.StreamID = inboundstreamid;
                    
                    OnPropertyChanged("StreamID");
                }
            }
        }
        //Property StreamMap
        public UInt64 StreamMap
        {
            get
            {
                return _AVBStream.StreamMap;
            }
            set
            {
                UInt64 inboundstreammap = value;

                
                //Monitor the StreamMap to ensure it is within
                //the minimums and maximums of the type.
                if (inboundstreammap > CAVBStream.StreamMap_Max)
                {
                    inboundstreammap = CAVBStream.StreamMap_Max;
                }
                else if (inboundstreammap < CAVBStream.StreamMap_Min)
                {
                    inboundstreammap = CAVBStream.StreamMap_Min;
                }
                
                if (IsValidStreamMap(inboundstreammap))
                {
                    _AVBStream.StreamMap = inboundstreammap;
                    
                    OnPropertyChanged("StreamMap");
                }
            }
        }
        //Property StreamState
        public UInt32 StreamState
        {
            get
            {
                return _AVBStream.StreamState;
            }
            set
            {
                UInt32 inboundstreamstate = value;

                
                //Monitor the StreamState to ensure it is within
                //the minimums and maximums of the type.
                if (inboundstreamstate > CAVBStream.StreamState_Max)
                {
                    inboundstreamstate = CAVBStream.StreamState_Max;
                }
                else if (inboundstreamstate < CAVBStream.StreamState_Min)
                {
                    inboundstreamstate = CAVBStream.StreamState_Min;
                }
                
                if (IsValidStreamState(inboundstreamstate))
                {
                    _AVBStream.StreamState = inboundstreamstate;
                    
                    OnPropertyChanged("StreamState");
                }
            }
        }
        //Property StreamStatus
        public UInt32 StreamStatus
        {
            get
            {
                return _AVBStream.StreamStatus;
            }
            set
            {
                UInt32 inboundstreamstatus = value;

                
                //Monitor the StreamStatus to ensure it is within
                //the minimums and maximums of the type.
                if (inboundstreamstatus > CAVBStream.StreamStatus_Max)
                {
                    inboundstreamstatus = CAVBStream.StreamStatus_Max;
                }
                else if (inboundstreamstatus < CAVBStream.StreamStatus_Min)
                {
                    inboundstreamstatus = CAVBStream.StreamStatus_Min;
                }
                
                if (IsValidStreamStatus(inboundstreamstatus))
                {
                    _AVBStream.StreamStatus = inboundstreamstatus;
                    
                    OnPropertyChanged("StreamStatus");
                }
            }
        }
        //Property ID
        public UInt32 ID
        {
            get
            {
                return _AVBStream.ID;
            }
            set
            {
                UInt32 inboundclusterid = value;

                
                //Monitor the ID to ensure it is within
                //the minimums and maximums of the type.
                if (inboundclusterid > CAVBStream.ID_Max)
                {
                    inboundclusterid = CAVBStream.ID_Max;
                }
                else if (inboundclusterid < CAVBStream.ID_Min)
                {
                    inboundclusterid = CAVBStream.ID_Min;
                }
                
                if (IsValidID(inboundclusterid))
                {
                    _AVBStream.ID = inboundclusterid;
                    
                    OnPropertyChanged("ID");
                }
            }
        }

        //Property FutureData
        public byte[] FutureData
        {
            get
            {
                return _AVBStream.FutureData;
            }
            set
            {
                byte[] inboundfuturedata = value;

                // Unlike the numeric properties, this value is not clamped. A refused array is
                // dropped silently and raises no notification.
                if (IsValidFutureData(inboundfuturedata))
                {
                    _AVBStream.FutureData = inboundfuturedata;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        //Property FutureDataLength
        public UInt32 FutureDataLength
        {
            get
            {
                return _AVBStream.FutureDataLength;
            }
            set
            {
                UInt32 inboundclusterid = value;


                //Monitor the FutureDataLength to ensure it is within
                //the minimums and maximums of the type.
                if (inboundclusterid > CAVBStream.FutureDataLength_Max)
                {
                    inboundclusterid = CAVBStream.FutureDataLength_Max;
                }
                else if (inboundclusterid < CAVBStream.FutureDataLength_Min)
                {
                    inboundclusterid = CAVBStream.FutureDataLength_Min;
                }

                if (IsValidFutureDataLength(inboundclusterid))
                {
                    _AVBStream.FutureDataLength = inboundclusterid;
                    
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        //Property NumberChannels
        public byte NumberChannels
        {
            get
            {
                return _AVBStream.NumberChannels;
            }
            set
            {
                byte inboundnumberchannels = value;


                //Monitor the NumberChannels to ensure it is within
                //the minimums and maximums of the type.
                if (inboundnumberchannels > CAVBStream.NumberChannels_Max)
                {
                    // Values 5 to 255 are stored as 4.
                    inboundnumberchannels = CAVBStream.NumberChannels_Max;
                }
                else if (inboundnumberchannels < CAVBStream.NumberChannels_Min)
                {
                    inboundnumberchannels = CAVBStream.NumberChannels_Min;
                }

                if (IsValidNumberChannels(inboundnumberchannels))
                {
                    _AVBStream.NumberChannels = inboundnumberchannels;

                    OnPropertyChanged("NumberChannels");
                }
            }
        }

        //Property LocationID
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Unlike the value properties, this setter performs no check and raises no change
                // notification.
                _LocationID = value;
            }
        }
        //Property RoomLocationID
        public CRoomLocationID RoomLocationID
        {
            get
            {
                return _RoomLocationID;
            }
            set
            {
                _RoomLocationID = value;
            }
        }

       /// <summary>
       /// Cleared and restored only by SetPayloadData.
       /// </summary>
       private bool _SendNotification = true;

        public CAVBStream()
	    {
            // Giving FutureData an empty array before anything else means it is never null when
            // SetDefaultValues or IsValid reads it. SetDefaultValues is virtual, so an override
            // runs here before any derived constructor body.
            _AVBStream.FutureDataLength = 0;
            _AVBStream.FutureData = new byte[_AVBStream.FutureDataLength];

		    //Default the values
		    SetDefaultValues();
	    }
        /// <summary>
        /// The default constructor runs first, so every field is initialised before SetValues
        /// overwrites it. A null argument throws inside SetValues.
        /// </summary>
        public CAVBStream(CAVBStream avbstream) : this()
		{
			//Set the values from the passed in object
            SetValues(avbstream);            
        }
        ~CAVBStream()
		{
		}

    
	    //Each property has associated constants that describe
	    //attributes of those properties for editors that want to
	    //aide the user.  These constants describe the property for
	    //StreamID.

        //Constant describing the maximum allowed value of StreamID
        public static UInt64 StreamID_Max
        {
            get
            {
                // This is 4073709551615 below UInt64.MaxValue, so the top of the UInt64 range is
                // clamped down to it.
                return 18446740000000000000;
            }
        }
        //Constant describing the minimum allowed value of StreamID
        public static UInt64 StreamID_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of StreamID
        public static UInt64 StreamID_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of StreamID
        public static UInt64 StreamID_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of StreamID
        public static byte StreamID_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether StreamID is read only
        public static bool StreamID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of StreamID
        public static UInt32 StreamID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the StreamID property
        public static string StreamID_Description
        {
            get
            {
                return "StreamID is the ID of an AVB stream.";
            }
        }
        //Constant describing the property ID of the StreamID property
        public static UInt32 StreamID_PropertyID
        {
            get
            {
                // Each *_PropertyID value must match its case in GetValue and SetValue, or the
                // property cannot be reached by ID.
                return 136;
            }
        }

	    //Each property has associated constants that describe
	    //attributes of those properties for editors that want to
	    //aide the user.  These constants describe the property for
	    //StreamMap.

        //Constant describing the maximum allowed value of StreamMap
        public static UInt64 StreamMap_Max
        {
            get
            {
                return 18446740000000000000;
            }
        }
        //Constant describing the minimum allowed value of StreamMap
        public static UInt64 StreamMap_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of StreamMap
        public static UInt64 StreamMap_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of StreamMap
        public static UInt64 StreamMap_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of StreamMap
        public static byte StreamMap_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether StreamMap is read only
        public static bool StreamMap_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of StreamMap
        public static UInt32 StreamMap_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the StreamMap property
        public static string StreamMap_Description
        {
            get
            {
                return "StreamMap is the map of an AVB stream.";
            }
        }
        //Constant describing the property ID of the StreamMap property
        public static UInt32 StreamMap_PropertyID
        {
            get
            {
                return 137;
            }
        }

	    //Each property has associated constants that describe
	    //attributes of those properties for editors that want to
	    //aide the user.  These constants describe the property for
	    //StreamState.

        //Constant describing the maximum allowed value of StreamState
        public static UInt32 StreamState_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }
        //Constant describing the minimum allowed value of StreamState
        public static UInt32 StreamState_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of StreamState
        public static UInt32 StreamState_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of StreamState
        public static UInt32 StreamState_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of StreamState
        public static byte StreamState_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether StreamState is read only
        public static bool StreamState_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of StreamState
        public static UInt32 StreamState_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the StreamState property
        public static string StreamState_Description
        {
            get
            {
                return "StreamState is the state of an AVB stream.";
            }
        }
        //Constant describing the property ID of the StreamState property
        public static UInt32 StreamState_PropertyID
        {
            get
            {
                return 138;
            }
        }

	    //Each property has associated constants that describe
	    //attributes of those properties for editors that want to
	    //aide the user.  These constants describe the property for
	    //StreamStatus.

        //Constant describing the maximum allowed value of StreamStatus
        public static UInt32 StreamStatus_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }
        //Constant describing the minimum allowed value of StreamStatus
        public static UInt32 StreamStatus_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of StreamStatus
        public static UInt32 StreamStatus_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of StreamStatus
        public static UInt32 StreamStatus_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of StreamStatus
        public static byte StreamStatus_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether StreamStatus is read only
        public static bool StreamStatus_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of StreamStatus
        public static UInt32 StreamStatus_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the StreamStatus property
        public static string StreamStatus_Description
        {
            get
            {
                return "StreamStatus will give the status of the AVB stream.";
            }
        }
        //Constant describing the property ID of the StreamStatus property
        public static UInt32 StreamStatus_PropertyID
        {
            get
            {
                return 142;
            }
        }

        //Constant describing the maximum allowed value of ID
        public static UInt32 ID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }
        //Constant describing the minimum allowed value of ID
        public static UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of ID
        public static UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of ID
        public static UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of ID
        public static byte ID_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether ID is read only
        public static bool ID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of ID
        public static UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the ID property
        public static string ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }
        //Constant describing the property ID of the ID property
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        //Constant describing the maximum allowed value of FutureData
        public static UInt32 FutureData_Max
        {
            get
            {
                // 20971520 is 20 × 1024 × 1024. It equals FutureDataLength_Max, so a length at its
                // limit allows an array at the same limit.
                return 20971520;
            }
        }
        //Constant describing the minimum allowed value of FutureData
        public static UInt32 FutureData_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of FutureData
        public static UInt32 FutureData_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of FutureData
        public static UInt32 FutureData_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of FutureData
        public static byte FutureData_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether FutureData is read only
        public static bool FutureData_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of FutureData
        public static UInt32 FutureData_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the FutureData property
        public static string FutureData_Description
        {
            get
            {
                return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";
            }
        }
        //Constant describing the property ID of the FutureData property
        public static UInt32 FutureData_PropertyID
        {
            get
            {
                return 203;
            }
        }

        //Constant describing the maximum allowed value of FutureDataLength
        public static UInt32 FutureDataLength_Max
        {
            get
            {
                return 20971520;
            }
        }
        //Constant describing the minimum allowed value of FutureDataLength
        public static UInt32 FutureDataLength_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of FutureDataLength
        public static UInt32 FutureDataLength_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of FutureDataLength
        public static UInt32 FutureDataLength_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of FutureDataLength
        public static byte FutureDataLength_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether FutureDataLength is read only
        public static bool FutureDataLength_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of FutureDataLength
        public static UInt32 FutureDataLength_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the FutureDataLength property
        public static string FutureDataLength_Description
        {
            get
            {
                return "FutureDataLength is the length of the data that is contained within FutureData.";
            }
        }
        //Constant describing the property ID of the FutureDataLength property
        public static UInt32 FutureDataLength_PropertyID
        {
            get
            {
                return 204;
            }
        }


        //Constant describing the maximum allowed value of NumberChannels
        public static byte NumberChannels_Max
        {
            get
            {
                return 4;
            }
        }
        //Constant describing the minimum allowed value of NumberChannels
        public static byte NumberChannels_Min
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the default value of NumberChannels
        public static byte NumberChannels_Default
        {
            get
            {
                return 0;
            }
        }
        //Constant describing the increment of NumberChannels
        public static byte NumberChannels_Increment
        {
            get
            {
                return 1;
            }
        }
        //Constant describing the precision of NumberChannels
        public static byte NumberChannels_Precision
        {
            get
            {
                return 1;
            }
        }
        //Constant describing whether NumberChannels is read only
        public static bool NumberChannels_ReadOnly
        {
            get
            {
                return false;
            }
        }
        //Constant describing the array count of NumberChannels
        public static UInt32 NumberChannels_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        //Constant describing the NumberChannels property
        public static string NumberChannels_Description
        {
            get
            {
                return "NumberChannels is the number of AVB channels within an AVB stream.";
            }
        }
        //Constant describing the property ID of the NumberChannels property
        public static UInt32 NumberChannels_PropertyID
        {
            get
            {
                return 65713;
            }
        }

	    //This function will set all of the properties of this object
	    //with the default values.
	    public virtual void SetDefaultValues()
		{
		    //Set all of the properties to the default values

            StreamID = StreamID_Default;
            StreamMap = StreamMap_Default;
            StreamState = StreamState_Default;
            StreamStatus = StreamStatus_Default;
            ID = ID_Default;
            // An empty array passes IsValidFutureData for any stored length, so this reset always
            // takes effect.
            FutureData = new byte[0];
            FutureDataLength = FutureDataLength_Default;
            NumberChannels = NumberChannels_Default;

            // The location objects are reset in place rather than replaced.
            _LocationID.SetDefaultValues();

            _RoomLocationID.SetDefaultValues();
		}

	    //This function will set all of the properties of this object
        //to the values that were passed in.
        public void SetValues(CAVBStream avbstream)
        {
            //Set all of the properties to the values in the
            //passed in object.

            StreamID = avbstream.StreamID;
            StreamMap = avbstream.StreamMap;
            StreamState = avbstream.StreamState;
            StreamStatus = avbstream.StreamStatus;
            // ID is copied too, so after SetValues both objects carry the same ID. SetPayloadData
            // with isCopy set keeps the ID instead.
            ID = avbstream.ID;

            //Allocate the array of the FutureData.  This must be performed
        	//to avoid reusing the same memory pointer.            
            _AVBStream.FutureData = new byte[avbstream.FutureData.Length];
            avbstream.FutureData.CopyTo(FutureData, 0);
            FutureDataLength = avbstream.FutureDataLength;
            NumberChannels = avbstream.NumberChannels;

            //Set all of embedded arrays.
			LocationID = new CLocationID(avbstream.LocationID);
			// Both location objects are built as new instances from the source's.
			RoomLocationID = new CRoomLocationID(avbstream.RoomLocationID);
        }

	    //This function will compare the properties of this object
        //to the properties of the object that are passed in.
        public override bool Equals(Object other)
        {
            return (other is CAVBStream &&
			
				_AVBStream.StreamID == (((CAVBStream)other)._AVBStream.StreamID) &&        
				_AVBStream.StreamMap == (((CAVBStream)other)._AVBStream.StreamMap) &&        
				_AVBStream.StreamState == (((CAVBStream)other)._AVBStream.StreamState) &&        
				_AVBStream.StreamStatus == (((CAVBStream)other)._AVBStream.StreamStatus) &&        
				_AVBStream.ID == (((CAVBStream)other)._AVBStream.ID) &&        
								
								_AVBStream.FutureDataLength == (((CAVBStream)other)._AVBStream.FutureDataLength) &&
				_AVBStream.NumberChannels == (((CAVBStream)other)._AVBStream.NumberChannels) &&                
                _LocationID.Equals(((CAVBStream)other)._LocationID) &&
                _RoomLocationID.Equals(((CAVBStream)other)._RoomLocationID));            
        }

        public override int GetHashCode()
        {
            return _AVBStream.ID.GetHashCode();
        }

	    //This function will indicate if the current values within
        //the object are valid or not.  This will check against the 
        //minimum and maximum for each property as well as the increment for 
        //integer and float types.
        public virtual bool IsValid()
        {
            // This checks the stored fields. The numeric setters clamp, so those checks can only
            // fail on values written to the fields directly. FutureData fails when the array is
            // longer than the stored FutureDataLength.
            return (IsValidStreamID(_AVBStream.StreamID) && 
			        IsValidStreamMap(_AVBStream.StreamMap) &&
			        IsValidStreamState(_AVBStream.StreamState) &&
			        IsValidStreamStatus(_AVBStream.StreamStatus) &&
			        IsValidID(_AVBStream.ID) &&
			        IsValidFutureData(_AVBStream.FutureData) &&
			        IsValidFutureDataLength(_AVBStream.FutureDataLength) &&
			        IsValidNumberChannels(_AVBStream.NumberChannels) );
        }

	    //This function will gather all of the current data
        //from within the object and populate the payload data structure.
        //If the data within the object is not valid then this function will return false.
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool retval = true;
            // Payload type 61 must match the type that SetPayloadData accepts.
            C1Packet.InitPayload(out payload, 61, 5);
			
			try
            {
				//Create the payload for the Future Data member 0.
				C1Packet.SPayload FutureData_Payload;
				C1Packet.InitPayload(out FutureData_Payload, 9, 1);
				FutureData_Payload.Payload = _AVBStream.FutureData;

				C1Packet.CalculatePayloadLength(ref FutureData_Payload);

				//Create a payload for the LocationID
                C1Packet.SPayload LocationID_Payload;
                _LocationID.GetPayloadData(out LocationID_Payload);
                
	        //Create a payload for the RoomLocationID
		C1Packet.SPayload RoomLocationID_Payload;
		_RoomLocationID.GetPayloadData(out RoomLocationID_Payload);
                
            	    UInt32 byteindex = 0;                
                
                UInt32 size;

                // 28 bytes cover the five fixed fields ahead of the nested FutureData: 8
                // (StreamID) + 8 (StreamMap) + 4 (StreamState) + 4 (StreamStatus) + 4 (ID).
                size = 28;
                size += FutureData_Payload.Header.PayloadLength;
                // 4 bytes for FutureDataLength.
                size += 4;
                // 1 byte for NumberChannels.
                size += 1;
                size += LocationID_Payload.Header.PayloadLength;
                                size += RoomLocationID_Payload.Header.PayloadLength;
                // With nested lengths F, L and R the buffer is 33 + F + L + R bytes. For example F
                // = 12 and L = R = 20 give 85 bytes.
                payload.Payload = new byte[size];
                
				
				// Writes must stay in exactly the order SetPayloadData reads them. BitConverter
				// uses the machine's byte order, so both ends must share it.
				BitConverter.GetBytes(_AVBStream.StreamID).CopyTo(payload.Payload, byteindex);
				byteindex += 8;
				BitConverter.GetBytes(_AVBStream.StreamMap).CopyTo(payload.Payload, byteindex);
				byteindex += 8;
				BitConverter.GetBytes(_AVBStream.StreamState).CopyTo(payload.Payload, byteindex);
				byteindex += 4;
				BitConverter.GetBytes(_AVBStream.StreamStatus).CopyTo(payload.Payload, byteindex);
				byteindex += 4;
				BitConverter.GetBytes(_AVBStream.ID).CopyTo(payload.Payload, byteindex);
				byteindex += 4;
				C1Packet.PayloadToByteArray(FutureData_Payload).CopyTo(payload.Payload, byteindex);
				// Offsets advance by Header.PayloadLength, so that length must equal the number of
				// bytes PayloadToByteArray produced. Otherwise later fields overlap or run past
				// the buffer.
				byteindex += FutureData_Payload.Header.PayloadLength;
				BitConverter.GetBytes(_AVBStream.FutureDataLength).CopyTo(payload.Payload, byteindex);
				byteindex += 4;
				payload.Payload[byteindex++] = _AVBStream.NumberChannels;
                C1Packet.PayloadToByteArray(LocationID_Payload).CopyTo(payload.Payload, byteindex);
                byteindex += LocationID_Payload.Header.PayloadLength;
                               C1Packet.PayloadToByteArray(RoomLocationID_Payload).CopyTo(payload.Payload, byteindex);
                byteindex += RoomLocationID_Payload.Header.PayloadLength;

                // The outer header length is computed only after the body is complete, so it
                // covers every nested payload.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                //Fail Gracefully
                retval = false;
            }
            // False comes only from an exception inside the try. Any throw, including one from the
            // nested GetPayloadData calls, ends up here with payload initialised but its body
            // possibly unfilled.
            return retval;
		}         

	    //This function will accept a payload and set all of the properties contained
        //within the payload to the properties of this object.  If the data within
        //the payload is invalid then this function will return false.
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications=true)
		{
			bool retval = true;
			
			// Only type 61 payloads are read. Any other type returns false and changes nothing.
			if (payload.Header.PayloadType == 61)
            {
				try
				{
                    if (!sendNotifications)
                    {
                        // Per-property notifications are held back while the fields are applied.
                        // One summary notification is sent at the end instead.
                        _SendNotification = false;
                    }
					UInt32 byteindex = 0;				
				
					// Each field goes through its setter, so an out-of-range wire value is stored
					// clamped rather than rejected. A payload too short for a read throws inside
					// BitConverter and yields false, and any fields already applied stay applied.
					StreamID = BitConverter.ToUInt64(payload.Payload, (int)byteindex);
					byteindex += 8;
					StreamMap = BitConverter.ToUInt64(payload.Payload, (int)byteindex);
					byteindex += 8;
					StreamState = BitConverter.ToUInt32(payload.Payload, (int)byteindex);
					byteindex += 4;
					StreamStatus = BitConverter.ToUInt32(payload.Payload, (int)byteindex);
					byteindex += 4;
					if (!isCopy)
					{
						ID = BitConverter.ToUInt32(payload.Payload, (int)byteindex);
					}
					// The offset advances even when ID is skipped for a copy, so the fields that
					// follow are still read from the right place.
					byteindex += 4;

					// byteindex is passed by ref and is not advanced here afterwards, so this call
					// must move it past the whole nested payload.
					C1Packet.SPayload FutureData_Payload = C1Packet.ByteArrayToPayload (payload.Payload, ref byteindex);
					// The length must be raised to the nested payload's size before FutureData is
					// assigned, because the FutureData setter silently ignores an array longer
					// than the stored FutureDataLength. Swapping these two lines would drop any
					// non-empty FutureData.
					FutureDataLength = (UInt32)FutureData_Payload.Payload.Length;
					FutureData = FutureData_Payload.Payload;
					// The four bytes that follow the nested payload then replace the temporary
					// length set above.
					FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)byteindex);
					byteindex += 4;
					// Post-increment reads the channel byte and then moves the offset to the
					// LocationID payload.
					NumberChannels = payload.Payload[byteindex++];
                                       C1Packet.SPayload LocationID_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref byteindex);
                    // The LocationID payload is always parsed so byteindex moves past it. It is
                    // only applied when this is not a copy, so a copy keeps its own location.
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(LocationID_Payload, isCopy, sendNotifications);
                    }
                           C1Packet.SPayload RoomLocationID_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref byteindex);
			    // RoomLocationID is applied whether or not this is a copy.
			    RoomLocationID.SetPayloadData(RoomLocationID_Payload, isCopy, sendNotifications);

                if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // Listeners get a single "AVBStream" change in place of the suppressed
                        // per-property ones.
                        OnPropertyChanged("AVBStream");
                    }
                }
				catch
				{
					//Fail Gracefully
					if (!sendNotifications) { _SendNotification = true; }
					retval = false;
				}
			}
			else
			{
				retval = false;
			}
			
			return retval; 
		}

	    //This function will set the LocationIDs for the Object to
        //the value that are passed in.
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode=true)
        {
            //If this is just set, don't worry about any copy logic.
            if (addNode)
            {
                //Create a CIDNode for this object.
                CIDNode idnode = new CIDNode();
                // The appended node carries the current ID, so ID must be set before this is
                // called.
                idnode.ObjectID = ID;
                idnode.Type = 51;

                //Define LocationIDing
                CIDNode[] nodelocationids = new CIDNode[nodes.Length + 1];

                //Copy the parent locationids.
                for (int i = 0; i < nodes.Length; ++i)
                {
                    // The parent nodes come first and this object's node goes last, giving a chain
                    // one longer than the parent's.
                    nodelocationids[i] = nodes[i];
                }
                //Set the last index to the local reference
                nodelocationids[nodelocationids.Length - 1] = idnode; 

                //Force the version number to be only incremented by 1.
                LocationID.VersionNumber = 1;

                // Count is a byte, so a chain longer than 255 nodes wraps in this cast.
                LocationID.Count = (byte)nodelocationids.Length;
                LocationID.IDNode = nodelocationids;

                //Set the TotalSize of your LocationID
                C1Packet.SPayload locationpayload;
                // The payload is built after Count and IDNode are set, so TotalSize reflects the
                // new chain.
                LocationID.GetPayloadData(out locationpayload);
                LocationID.TotalSize = locationpayload.Header.PayloadLength;
            }
        }

        //This function is used when accessing objects via the packet and property.
        //This will return the object that contains the property that is identified.
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retval = null;

            CLocationID TempLocationID = LocationID;
            
            // This object matches when its own location chain is a prefix of the target's. A
            // shorter target never matches and gives null.
            if ((TempLocationID.Count <= locationid.Count))
            {
                bool validobject = true;

                //This object needs to iterate to the full depth of the 
                //Current count of the target object
                for (UInt16 i = 0; i < TempLocationID.Count; ++i)
                {
                    // Instance Equals is called on this object's node, so a null node in this
                    // object's chain throws.
                    if (!TempLocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        validobject = false;
                        break;
                    } 
                } 

                //Was it a valid object.
                if (validobject)
                {
                    //Check to see if we need to go one level deeper.
                    if (locationid.Count > TempLocationID.Count)
                    {
                        //Go one level deeper.
                        retval = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        // Equal depth and matching nodes means the target is this object. A deeper
                        // target is handed to GetLocalObjectFromChild, which returns null in this
                        // class.
                        retval = this;
                    }
                }
            }

            return retval;
        } 

        //This function is used when accessing objects via the packet and property.
        //This function will set the value to the specified object's property that 
        //is identified within the object.
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retval = false;

            CLocationID TempLocationID = LocationID;

            if ((TempLocationID.Count <= locationid.Count))
            {
                bool validobject = true;

                //This object needs to iterate to the full depth of the 
                //Current count of the target object
                for (UInt16 i = 0; i < TempLocationID.Count; ++i)
                {
                    // The two-argument call resolves to the static object.Equals. A null node on
                    // either side gives false here instead of throwing.
                    if (!Equals(TempLocationID.IDNode[i], locationid.IDNode[i]))
                    {
                        validobject = false;
                        break;
                    } 
                } 

                //Was it a valid object.
                if (validobject)
                {
                    //Check to see if we need to go one level deeper.
                    if (locationid.Count > TempLocationID.Count)
                    {
                        //Go one level deeper.
                        retval = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {                        
                        // Only a CAVBStream is accepted at this depth. Anything else leaves the
                        // object unchanged and returns false.
                        if (obj is CAVBStream)
                        {
                            // SetValues also copies ID and both location objects, so this object
                            // takes on the source's location.
                            SetValues((CAVBStream)obj);

                            retval = true;
                        }
                    }
                }
            }

            return retval;
        }

        //This function will get the value for the property for the object identified
        //by the locationid on this object.
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retval = null;

	    //Determine what objects locationid is describing and get the value.
            object obj = GetLocalObject(locationid);
            if ((obj != null) && (obj is CAVBStream))
            {
                // Case labels mirror the *_PropertyID constants. An ID not listed here leaves the
                // result null.
                switch (propertyid)
                {
                    case 136:
                        retval = StreamID;
                        break;
                    case 137:
                        retval = StreamMap;
                        break;
                    case 138:
                        retval = StreamState;
                        break;
                    case 142:
                        retval = StreamStatus;
                        break;
                    case 154:
                        retval = ID;
                        break;
                    case 203:
                        retval = FutureData;
                        break;
                    case 204:
                        retval = FutureDataLength;
                        break;
                    case 65713:
                        retval = NumberChannels;
                        break;
                }
            }

            return retval;
        }

        //This function will set the value for the property for the object identified
        //by the locationid on this object.
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retval = false;

	    //Determine what objects locationid is describing and set the value.
            object obj = GetLocalObject(locationid);
            if ((obj != null) && (obj is CAVBStream))
            {
                switch (propertyid)
                {
                    case 136:
                        // Convert throws for values that do not fit, for example 300 into a byte
                        // for NumberChannels. Those exceptions are not caught here.
                        StreamID = Convert.ToUInt64(value);
                        break;
                    case 137:
                        StreamMap = Convert.ToUInt64(value);
                        break;
                    case 138:
                        StreamState = Convert.ToUInt32(value);
                        break;
                    case 142:
                        StreamStatus = Convert.ToUInt32(value);
                        break;
                    case 154:
                        ID = Convert.ToUInt32(value);
                        break;
                    case 203:
                        // A value that is not a byte array throws InvalidCastException.
                        FutureData = (byte[])value;
                        break;
                    case 204:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65713:
                        NumberChannels = Convert.ToByte(value);
                        break;
                }

                // True reports that the location matched, not that a property was stored. It is
                // also true for an unknown property ID or a value the setter ignored.
                retval = true;
            }
            return retval;
        }
        
	    //Property Validation Functions
        protected bool IsValidStreamID(UInt64 streamid)
        {
            // The maximum is exempt from the increment test, so a maximum off the increment grid
            // still validates. With an increment of 1 the test never fails.
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((streamid < CAVBStream.StreamID_Min) || (streamid > CAVBStream.StreamID_Max))
            {
                retval = false;
            }
            else if (((streamid % CAVBStream.StreamID_Increment) != 0) && (streamid != CAVBStream.StreamID_Max))
            {
                retval = false;
            }

            return retval;
        }
        protected bool IsValidStreamMap(UInt64 streammap)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((streammap < CAVBStream.StreamMap_Min) || (streammap > CAVBStream.StreamMap_Max))
            {
                retval = false;
            }
            else if (((streammap % CAVBStream.StreamMap_Increment) != 0) && (streammap != CAVBStream.StreamMap_Max))
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidStreamState(UInt32 streamstate)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((streamstate < CAVBStream.StreamState_Min) || (streamstate > CAVBStream.StreamState_Max))
            {
                retval = false;
            }
            else if (((streamstate % CAVBStream.StreamState_Increment) != 0) && (streamstate != CAVBStream.StreamState_Max))
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidStreamStatus(UInt32 streamstatus)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((streamstatus < CAVBStream.StreamStatus_Min) || (streamstatus > CAVBStream.StreamStatus_Max))
            {
                retval = false;
            }
            else if (((streamstatus % CAVBStream.StreamStatus_Increment) != 0) && (streamstatus != CAVBStream.StreamStatus_Max))
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((id < CAVBStream.ID_Min) || (id > CAVBStream.ID_Max))
            {
                retval = false;
            }
            else if (((id % CAVBStream.ID_Increment) != 0) && (id != CAVBStream.ID_Max))
            {
                retval = false;
            }

            return retval;
        }


        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool retval = true;

            // An array is valid only if it is no longer than the stored FutureDataLength and no
            // longer than FutureData_Max. For example, with FutureDataLength 0 a 3-byte array is
            // refused until the length is set to 3 or more. A null array throws here when Length
            // is read.
            if ((futuredata.Length > _AVBStream.FutureDataLength) || (futuredata.Length > FutureData_Max))
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((futuredatalength < CAVBStream.FutureDataLength_Min) || (futuredatalength > CAVBStream.FutureDataLength_Max))
            {
                retval = false;
            }
            else if (((futuredatalength % CAVBStream.FutureDataLength_Increment) != 0) && (futuredatalength != CAVBStream.FutureDataLength_Max))
            {
                retval = false;
            }

            return retval;
        }

        protected bool IsValidNumberChannels(byte numberchannels)
        {
            bool retval = true;

            //Check Minimum, Maximum, Increment
            if ((numberchannels < CAVBStream.NumberChannels_Min) || (numberchannels > CAVBStream.NumberChannels_Max))
            {
                retval = false;
            }
            else if (((numberchannels % CAVBStream.NumberChannels_Increment) != 0) && (numberchannels != CAVBStream.NumberChannels_Max))
            {
                retval = false;
            }

            return retval;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return _RoomLocationID.Equals(other);
        }

        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }
        
        //Notifications
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // _SendNotification is false only while SetPayloadData runs with notifications
            // suppressed.
            if ((PropertyChanged != null) && (_SendNotification))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}
