using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{

    /// <summary>
    /// Holds one USB send channel's settings in a private struct and checks each write against the
    /// static limits below. It also converts to and from payload type 19 and answers lookups
    /// addressed by a location path.
    /// </summary>
    public class CUsbTransmit : IUsbTransmit, INotifyPropertyChanged
    {
        /***********************
         * Public members
         ***********************/

        public CUsbTransmit()
        {

            //Setting the initial members of the struct.
            _UsbTransmit.Name = string.Empty;

            //Now, set the struct to their default values
            SetDefaultValues();
        }

        /// <summary>
        /// this() runs first and sets defaults and a non-null Name. The source's values are then
        /// copied over them.
        /// </summary>
        public CUsbTransmit(CUsbTransmit usbtransmit)
            : this()
        {
            //Now, set the struct to their default values
            SetValues(usbtransmit);
        }

        ~CUsbTransmit()
        {
        }

        #region Gets/Sets

        public uint ID
        {
            
            get { return _UsbTransmit.ID; }
            // ID_Max is 4294967000, below uint.MaxValue, so larger values are clamped to it. With
            // an increment of 1, every clamped value then passes IsValidID.
            set
            {

                //Truncate any values that are outside of the valid range
                if (value > ID_Max) value = ID_Max;
                if (value < ID_Min) value = ID_Min;

                //Check if the value is valid
                if (IsValidID(value))
                {
                    //It is, so set the value
                    _UsbTransmit.ID = value;
                    OnPropertyChanged("ID");
                }

            }
        }

        public string Name
        {
            
            get { return _UsbTransmit.Name; }
            // A null, empty or over-64-character name is ignored without an event. Names are never
            // truncated.
            set
            {
                //Check if the value is valid
                if (IsValidName(value))
                {
                    //It is, so set the value
                    _UsbTransmit.Name = value;
                    OnPropertyChanged("Name");
                }

            }
        }

        public byte Mute
        {
            
            get { return _UsbTransmit.Mute; }
            // A value of 2 is a toggle command, not a state. It turns 0 into 1 and any non-zero
            // state into one less, so toggling stores only 0 or 1. Values above 2 fail IsValidMute
            // and are ignored without an event.
            set
            {
                //Check if the value is valid
                if (IsValidMute(value))
                {
                    //It is, so set the value
                    //First, check if the command is a toggle command
                    if (value == 2)
                    {
                        //It is, check if the current state
                        if (_UsbTransmit.Mute == 0)
                        {
                            //It is off, so turn it on
                            _UsbTransmit.Mute++;
                        }
                        else
                        {
                            //It is on, so turn it off
                            _UsbTransmit.Mute--;
                        }
                    }
                    else
                    {
                        //It is not, so simply set the value
                        _UsbTransmit.Mute = value;
                    }
                    OnPropertyChanged("Mute");
                }

            }
        }

        public byte NumberOpenMicsEnable
        {
            
            get { return _UsbTransmit.NumberOpenMicsEnable; }
            // Same toggle rule as Mute: 2 flips the state, and values above 2 are ignored without
            // an event.
            set
            {
                //Check if the value is valid
                if (IsValidNumberOpenMicsEnable(value))
                {
                    //It is, so set the value
                    //First, check if the command is a toggle command
                    if (value == 2)
                    {
                        //It is, check if the current state
                        if (_UsbTransmit.NumberOpenMicsEnable == 0)
                        {
                            //It is off, so turn it on
                            _UsbTransmit.NumberOpenMicsEnable++;
                        }
                        else
                        {
                            //It is on, so turn it off
                            _UsbTransmit.NumberOpenMicsEnable--;
                        }
                    }
                    else
                    {
                        //It is not, so simply set the value
                        _UsbTransmit.NumberOpenMicsEnable = value;
                    }
                    OnPropertyChanged("NumberOpenMicsEnable");
                }

            }
        }

        public decimal Gain
        {
            
            get { return _UsbTransmit.Gain; }
            // Out-of-range values are first clamped to -12..12, so only values off the 0.5 step
            // can still be rejected. Example: 15 becomes 12 and is stored. 3.3 gives 3300 % 500 =
            // 300 and is dropped with no event.
            set
            {

                //Truncate any values that are outside of the valid range
                if (value > Gain_Max) value = Gain_Max;
                if (value < Gain_Min) value = Gain_Min;

                //Check if the value is valid
                if (IsValidGain(value))
                {
                    //It is, so set the value
                    _UsbTransmit.Gain = value;
                    OnPropertyChanged("Gain");
                }

            }
        }

        public decimal GainMax
        {
            
            get { return _UsbTransmit.GainMax; }
            // Same clamping and 0.5-step rule as Gain, using the GainMax limits.
            set
            {

                //Truncate any values that are outside of the valid range
                if (value > GainMax_Max) value = GainMax_Max;
                if (value < GainMax_Min) value = GainMax_Min;

                //Check if the value is valid
                if (IsValidGainMax(value))
                {
                    //It is, so set the value
                    _UsbTransmit.GainMax = value;
                    OnPropertyChanged("GainMax");
                }

            }
        }

        public decimal GainMin
        {
            
            get { return _UsbTransmit.GainMin; }
            // Same clamping and 0.5-step rule as Gain, using the GainMin limits.
            set
            {

                //Truncate any values that are outside of the valid range
                if (value > GainMin_Max) value = GainMin_Max;
                if (value < GainMin_Min) value = GainMin_Min;

                //Check if the value is valid
                if (IsValidGainMin(value))
                {
                    //It is, so set the value
                    _UsbTransmit.GainMin = value;
                    OnPropertyChanged("GainMin");
                }

            }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        #endregion

        #region Static Members

        public static uint ID_Max
        {
            get { return (uint)4294967000; }
        }

        public static uint ID_Min
        {
            get { return (uint)0; }
        }

        public static uint ID_Default
        {
            get { return (uint)0; }
        }

        public static uint ID_Increment
        {
            get { return (uint)1; }
        }

        public static byte ID_Precision
        {
            get { return (byte)1; }
        }

        public static bool ID_ReadOnly
        {
            get { return false; }
        }

        public static uint ID_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        //The ID for this property is 154
        public static uint ID_PropertyID
        {
            // PropertyIDs are the keys used by GetValue and SetValue. Changing one here requires
            // changing the matching case there.
            get { return (uint)154; }
        }

        public static uint Name_Max
        {
            get { return (uint)64; }
        }

        public static uint Name_Min
        {
            get { return (uint)1; }
        }

        public static uint Name_Default
        {
            get { return (uint)0; }
        }

        public static uint Name_Increment
        {
            get { return (uint)1; }
        }

        public static byte Name_Precision
        {
            get { return (byte)1; }
        }

        public static bool Name_ReadOnly
        {
            get { return false; }
        }

        public static uint Name_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }

        public static uint Name_PropertyID
        {
            get { return (uint)65564; }
        }

        /// <summary>
        /// The maximum of 2 is the toggle command accepted in writes. The stored states are 0 and
        /// 1.
        /// </summary>
        public static byte Mute_Max
        {
            get { return (byte)2; }
        }

        public static byte Mute_Min
        {
            get { return (byte)0; }
        }

        public static byte Mute_Default
        {
            get { return (byte)0; }
        }

        public static byte Mute_Increment
        {
            get { return (byte)1; }
        }

        public static byte Mute_Precision
        {
            get { return (byte)1; }
        }

        public static bool Mute_ReadOnly
        {
            get { return false; }
        }

        public static uint Mute_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string Mute_Description
        {
            get { return "Mute is used to halt the audio flow within the object. 0 = off, 1 = on, 2 = toggle (used in commands only)."; }
        }

        public static uint Mute_PropertyID
        {
            get { return (uint)65565; }
        }

        public static byte NumberOpenMicsEnable_Max
        {
            get { return (byte)2; }
        }

        public static byte NumberOpenMicsEnable_Min
        {
            get { return (byte)0; }
        }

        public static byte NumberOpenMicsEnable_Default
        {
            get { return (byte)0; }
        }

        public static byte NumberOpenMicsEnable_Increment
        {
            get { return (byte)1; }
        }

        public static byte NumberOpenMicsEnable_Precision
        {
            get { return (byte)1; }
        }

        public static bool NumberOpenMicsEnable_ReadOnly
        {
            get { return false; }
        }

        public static uint NumberOpenMicsEnable_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string NumberOpenMicsEnable_Description
        {
            get { return "NumberOpenMicsEnable will enable the restriction of having only a certain number of microphones on simultaneously."; }
        }

        public static uint NumberOpenMicsEnable_PropertyID
        {
            get { return (uint)65566; }
        }

        public static decimal Gain_Max
        {
            get { return (decimal)12.0; }
        }

        public static decimal Gain_Min
        {
            get { return (decimal)-12.0; }
        }

        public static decimal Gain_Default
        {
            get { return (decimal)12.0; }
        }

        public static decimal Gain_Increment
        {
            get { return (decimal)0.5; }
        }

        public static byte Gain_Precision
        {
            get { return (byte)2; }
        }

        public static bool Gain_ReadOnly
        {
            get { return false; }
        }

        public static uint Gain_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string Gain_Description
        {
            get { return "GainMax will limit the maximum level of gain within the object to a new value. The value of this property cannot be lower than the minimum gain level or the value of GainMin."; }
        }

        public static uint Gain_PropertyID
        {
            get { return (uint)65567; }
        }

        public static decimal GainMax_Max
        {
            get { return (decimal)12.0; }
        }

        public static decimal GainMax_Min
        {
            get { return (decimal)-12.0; }
        }

        public static decimal GainMax_Default
        {
            get { return (decimal)12.0; }
        }

        public static decimal GainMax_Increment
        {
            get { return (decimal)0.5; }
        }

        public static byte GainMax_Precision
        {
            get { return (byte)2; }
        }

        public static bool GainMax_ReadOnly
        {
            get { return false; }
        }

        public static uint GainMax_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string GainMax_Description
        {
            get { return "GainMax will limit the maximum level of gain within the object to a new value. The value of this property cannot be lower than the minimum gain level or the value of GainMin."; }
        }

        public static uint GainMax_PropertyID
        {
            get { return (uint)65568; }
        }

        public static decimal GainMin_Max
        {
            get { return (decimal)12.0; }
        }

        public static decimal GainMin_Min
        {
            get { return (decimal)-12.0; }
        }

        public static decimal GainMin_Default
        {
            get { return (decimal)-12.0; }
        }

        public static decimal GainMin_Increment
        {
            get { return (decimal)0.5; }
        }

        public static byte GainMin_Precision
        {
            get { return (byte)2; }
        }

        public static bool GainMin_ReadOnly
        {
            get { return false; }
        }

        public static uint GainMin_ArrayCount
        {
            get { return (uint)0; }
        }

        public static string GainMin_Description
        {
            get { return "GainMin will limit the minimum level of gain within the objet to a new value. The value of this property cannot be higher than the maximum gain level or the value of GainMax."; }
        }

        public static uint GainMin_PropertyID
        {
            get { return (uint)65569; }
        }

        #endregion

        /***********************
         * Public Methods
         ***********************/

        #region Method for use to set the initial values of an instance and just in general the values

        public virtual void SetDefaultValues()
        {
            this.ID = 0;
            this.Name = "";
            this.Mute = 0;
            this.NumberOpenMicsEnable = 0;
            this.Gain = (decimal)12.0;
            this.GainMax = (decimal)12.0;
            this.GainMin = (decimal)-12.0;
            // _LocationID is created by its field initializer, which runs before any constructor
            // body, so it is not null here.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters, so the source's values get the same clamping and checks. A
        /// null source throws.
        /// </summary>
        public void SetValues(CUsbTransmit usbtransmit)
        {
            this.ID = usbtransmit.ID;
            this.Name = usbtransmit.Name;
            this.Mute = usbtransmit.Mute;
            this.NumberOpenMicsEnable = usbtransmit.NumberOpenMicsEnable;
            this.Gain = usbtransmit.Gain;
            this.GainMax = usbtransmit.GainMax;
            this.GainMin = usbtransmit.GainMin;
            // A new CLocationID built from the source's is assigned, so the two objects do not
            // share one location instance.
            this.LocationID = new CLocationID(usbtransmit.LocationID);
        }

        #endregion

        #region Value verification methods

        public override bool Equals(object other)
        {
            // Compares values field by field, plus the location path, rather than references.
            return (other is CUsbTransmit
                && this._UsbTransmit.ID == ((CUsbTransmit)other)._UsbTransmit.ID
                && this._UsbTransmit.Name == ((CUsbTransmit)other)._UsbTransmit.Name
                && this._UsbTransmit.Mute == ((CUsbTransmit)other)._UsbTransmit.Mute
                && this._UsbTransmit.NumberOpenMicsEnable == ((CUsbTransmit)other)._UsbTransmit.NumberOpenMicsEnable
                && this._UsbTransmit.Gain == ((CUsbTransmit)other)._UsbTransmit.Gain
                && this._UsbTransmit.GainMax == ((CUsbTransmit)other)._UsbTransmit.GainMax
                && this._UsbTransmit.GainMin == ((CUsbTransmit)other)._UsbTransmit.GainMin
                && this._LocationID.Equals(((CUsbTransmit)other)._LocationID));
        }

        public override int GetHashCode()
        {
            return this._UsbTransmit.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return (IsValidID(this._UsbTransmit.ID)
                && (this._UsbTransmit.Name == String.Empty || IsValidName(this._UsbTransmit.Name))
                && IsValidMute(this._UsbTransmit.Mute)
                && IsValidNumberOpenMicsEnable(this._UsbTransmit.NumberOpenMicsEnable)
                && IsValidGain(this._UsbTransmit.Gain)
                && IsValidGainMax(this._UsbTransmit.GainMax)
                && IsValidGainMin(this._UsbTransmit.GainMin));
        }

        #endregion

        #region Pack and unpack methods

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean ret = true;
            uint pos = 0;

            //Init the packet
            C1Packet.InitPayload(out payload, 19, 3);

            try
            {
                C1Packet.SPayload namepayload = C1Packet.CreateStringPayload(_UsbTransmit.Name);
                C1Packet.SPayload locationidpayload;
                this._LocationID.GetPayloadData(out locationidpayload);

                pos = 0;

                //Calculate the total size of the payload and create it
                uint tempSize = (uint)(4 + namepayload.Header.PayloadLength + 1 + 1 + 16 + 16 + 16
                                + locationidpayload.Header.PayloadLength);
                // The size is 4 (ID) + name sub-payload + 2 single bytes + 3 x 16 gain slots +
                // location sub-payload. Example: a 10-byte name payload and a 20-byte location
                // payload give 4 + 10 + 2 + 48 + 20 = 84 bytes.
                payload.Payload = new byte[tempSize];                
                
                //Set the data into the payload
                BitConverter.GetBytes(_UsbTransmit.ID).CopyTo(payload.Payload, pos);
                pos += 4;
                C1Packet.PayloadToByteArray(namepayload).CopyTo(payload.Payload, pos);
                pos += namepayload.Header.PayloadLength;
                payload.Payload[pos++] = _UsbTransmit.Mute;
                payload.Payload[pos++] = _UsbTransmit.NumberOpenMicsEnable;
                // Gain is held as decimal but sent as a 4-byte float. Values on the 0.5 steps
                // between -12 and 12 convert exactly.
                BitConverter.GetBytes((float)_UsbTransmit.Gain).CopyTo(payload.Payload, pos);
                // Each gain takes a 16-byte slot, but only a 4-byte float is written. The other 12
                // bytes stay zero from the array allocation. SetPayloadData skips the same 16
                // bytes, so both sides must change together.
                pos += 16;
                BitConverter.GetBytes((float)_UsbTransmit.GainMax).CopyTo(payload.Payload, pos);
                pos += 16;
                BitConverter.GetBytes((float)_UsbTransmit.GainMin).CopyTo(payload.Payload, pos);
                pos += 16;
                C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, pos);
                pos += locationidpayload.Header.PayloadLength;


                //Calculate the payload length and put it into the structure
                C1Packet.CalculatePayloadLength(ref payload);

            }
            catch
            {
                // Any failure while building returns false. The payload then keeps the header from
                // InitPayload and may hold a partly filled byte array.
                ret = false;
            }

            return ret;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, bool sendNotifications = true)
        {
            // Only payload type 19, the type GetPayloadData writes, is accepted. Any other type
            // returns false and changes nothing.
            Boolean ret = true;

            //Check if this is a valid payload
            if (payload.Header.PayloadType == 19)
            {
                try
                {
                    // With sendNotifications false, the per-property events below are held back.
                    // One "UsbTransmit" event is raised at the end instead.
                    if (!sendNotifications) { _SendNotification = false; }
                    uint pos = 0;
 
                    //Get the Data from the payload
                    if (!isCopy)
                    {
                        // With isCopy set, ID, Name and LocationID keep their current values. Only
                        // the settings between them are taken from the packet.
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)pos);
                    }
                    // The offset moves past the ID even when it is not read, so later fields stay
                    // aligned. The name and location below work the same way.
                    pos += 4;
                    C1Packet.SPayload namepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                    if (!isCopy)
                    {
                        this.Name = Encoding.UTF8.GetString(namepayload.Payload);
                    }
                    // Decoded values go through the property setters, so they are clamped and
                    // checked like any other write. A mute byte of 2 here flips the current state
                    // instead of being stored.
                    this.Mute = payload.Payload[pos++];
                    this.NumberOpenMicsEnable = payload.Payload[pos++];
                    this.Gain = (decimal)BitConverter.ToSingle(payload.Payload, (int)pos);
                    pos += 16;
                    this.GainMax = (decimal)BitConverter.ToSingle(payload.Payload, (int)pos);
                    pos += 16;
                    this.GainMin = (decimal)BitConverter.ToSingle(payload.Payload, (int)pos);
                    pos += 16;
                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                    if (!isCopy)
                    {
                        this.LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);
                    }
                    // Notifications are turned back on before the summary event is raised, because
                    // OnPropertyChanged drops events while they are off.
                    if (!sendNotifications) { _SendNotification = true; OnPropertyChanged("UsbTransmit"); }
                }
                catch
                {
                    // Any exception while reading is reported as false, such as a payload shorter
                    // than the offsets expect. Fields set before the failure keep their new
                    // values.
                    if (!sendNotifications) { _SendNotification = true; }
                    ret = false;
                }

            }
            else
            {
                //Invalid payload type
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds this object's location path by adding a node for itself to the end of the parent
        /// path in nodes. Example: a 2-node parent path gives a 3-node path that ends with this
        /// object's ID and type 9. nodes must not be null when addNode is true. With addNode false
        /// nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {

            if (addNode)
            {
                //Create a new IDNode
                CIDNode node = new CIDNode();
                // Takes the current ID, so ID must be set before this call.
                node.ObjectID = ID;
                node.Type = 9;

                CIDNode[] tempnodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    tempnodes[i] = nodes[i];
                }

                //Put 'This' device into the IDNode Array
                tempnodes[tempnodes.Length - 1] = node;

                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)tempnodes.Length;
                LocationID.IDNode = tempnodes;

                //Need to recalculate the size of the locationid
                C1Packet.SPayload temppayload;
                // TotalSize comes from a fresh serialization, so it matches the new node list.
                LocationID.GetPayloadData(out temppayload);
                LocationID.TotalSize = temppayload.Header.PayloadLength;
            }
        }

        #endregion

        #region Methods for use in the programming side

        /// <summary>
        /// Returns this object when locationid equals this object's path. Longer paths that start
        /// with this path go to the child hook. Shorter or differing paths give null. Example: with
        /// its own path A/B, A/B gives this, A/B/C goes to GetLocalObjectFromChild, and A/X gives
        /// null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {

            Object ret = null;

            CLocationID mylocationid = LocationID;

            // A shorter requested path cannot address this object. This check also keeps the loop
            // below within locationid.IDNode.
            if (mylocationid.Count <= locationid.Count)
            {
                bool same = true;
                //Check if the LocationID's are the same
                for (UInt16 i = 0; i < mylocationid.Count; i++)
                {
                    if (!mylocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        //The LocationID's are not the same, break out
                        same = false;
                        break;
                    }
                }

                if (same)
                {
                    //The LocationID's are the same, if the locationid is long than this one, pass it to the child
                    if (locationid.Count > mylocationid.Count)
                    {
                        ret = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        //Return this object
                        ret = this;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses the same path matching as GetLocalObject. At an exact match, the values of obj are
        /// copied in, including its LocationID. Anything other than a CUsbTransmit leaves this
        /// object unchanged and returns false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool ret = false;

            CLocationID mylocationid = LocationID;

            if (mylocationid.Count <= locationid.Count)
            {
                bool same = true;
                //Check if the LocationID's are the same
                for (UInt16 i = 0; i < mylocationid.Count; i++)
                {
                    if (!mylocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        //The LocationID's are not the same, break out
                        same = false;
                        break;
                    }
                }

                if (same)
                {
                    //The LocationID's are the same, if the locationid is long than this one, pass it to the child
                    if (locationid.Count > mylocationid.Count)
                    {
                        ret = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CUsbTransmit)
                    {
                        this.SetValues((CUsbTransmit)obj);
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Property IDs are the *_PropertyID values. An unknown ID, or a path that does not match,
        /// gives null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object ret = null;

            //Get the local object
            Object mylocalobj = GetLocalObject(locationid);

            if (mylocalobj != null && mylocalobj is CUsbTransmit)
            {
                //Next, determine which action to take
                switch (propertyid)
                {
                    case 154: //ID
                        ret = this.ID;
                        break;
                    case 65564: //Name
                        ret = this.Name;
                        break;
                    case 65565: //Mute
                        ret = this.Mute;
                        break;
                    case 65566: //NumberOpenMicsEnable
                        ret = this.NumberOpenMicsEnable;
                        break;
                    case 65567: //Gain
                        ret = this.Gain;
                        break;
                    case 65568: //GainMax
                        ret = this.GainMax;
                        break;
                    case 65569: //GainMin
                        ret = this.GainMin;
                        break;
                    default:
                        //Should not get here!
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true whenever the path matches, even for an unknown property ID or a value the
        /// setter ignores. Convert throws for values it cannot convert, such as 300 for a byte
        /// property, and that exception reaches the caller.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool ret = false;

            //Get the local object
            Object mylocalobj = GetLocalObject(locationid);

            if (mylocalobj != null && mylocalobj is CUsbTransmit)
            {
                //Next, determine which action to take
                switch (propertyid)
                {
                    case 154: //ID
                        this.ID = Convert.ToUInt32(value);
                        break;
                    case 65564: //Name
                        this.Name = Convert.ToString(value);
                        break;
                    case 65565: //Mute
                        this.Mute = Convert.ToByte(value);
                        break;
                    case 65566: //NumberOpenMicsEnable
                        this.NumberOpenMicsEnable = Convert.ToByte(value);
                        break;
                    case 65567: //Gain
                        this.Gain = Convert.ToDecimal(value);
                        break;
                    case 65568: //GainMax
                        this.GainMax = Convert.ToDecimal(value);
                        break;
                    case 65569: //GainMin
                        this.GainMin = Convert.ToDecimal(value);
                        break;
                    default:
                        //Should not get here!
                        break;
                }
                ret = true;
            }

            return ret;
        }

        #endregion
        #region Protected Methods

        //Returns a Bool of 1 if the ID parameter is a valid, defined value
        //Returns a Bool of 0 if the ID parameter is an invalid
        protected Boolean IsValidID(UInt32 id)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;
            // With ID_Increment at 1 the modulo test never fails, so only the range check matters.
            if (id < ID_Min || id > ID_Max)
            {
                ret = false;
            }
            else if (id % ID_Increment != 0 && id != ID_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the Name parameter is a valid, defined value
        //Returns a Bool of 0 if the Name parameter is an invalid
        protected Boolean IsValidName(String name)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;
            if (name == null || name.Length < Name_Min || name.Length > Name_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the Mute parameter is a valid, defined value
        //Returns a Bool of 0 if the Mute parameter is an invalid
        protected Boolean IsValidMute(Byte mute)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;
            // Mute_Max is the toggle command 2, so it counts as in range. With an increment of 1
            // the step test never fails.
            if (mute < Mute_Min || mute > Mute_Max)
            {
                ret = false;
            }
            else if (mute % Mute_Increment != 0 && mute != Mute_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the NumberOpenMicsEnable parameter is a valid, defined value
        //Returns a Bool of 0 if the NumberOpenMicsEnable parameter is an invalid
        protected Boolean IsValidNumberOpenMicsEnable(Byte numberopenmicsenable)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;
            if (numberopenmicsenable < NumberOpenMicsEnable_Min || numberopenmicsenable > NumberOpenMicsEnable_Max)
            {
                ret = false;
            }
            else if (numberopenmicsenable % NumberOpenMicsEnable_Increment != 0 && numberopenmicsenable != NumberOpenMicsEnable_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the Gain parameter is a valid, defined value
        //Returns a Bool of 0 if the Gain parameter is an invalid
        protected Boolean IsValidGain(Decimal gain)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;

            // Values are scaled by 1000 and rounded to whole numbers so the step test can use
            // integer modulo. Example: 11.5 gives 11500 % 500 = 0 and passes. 11.3 gives 11300 %
            // 500 = 300 and fails. 11.5004 rounds to 11500 and passes. Gain_Max itself is exempt
            // from the step test.
            if (Convert.ToInt64(gain * 1000) < Convert.ToInt64(Gain_Min * 1000) || Convert.ToInt64(gain * 1000) > Convert.ToInt64(Gain_Max * 1000))
            {
                ret = false;
            }
            else if (Convert.ToInt64(gain * 1000) % Convert.ToInt64(Gain_Increment * 1000) != 0 && gain != Gain_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the GainMax parameter is a valid, defined value
        //Returns a Bool of 0 if the GainMax parameter is an invalid
        protected Boolean IsValidGainMax(Decimal gainmax)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;

            // Same scaled step test as IsValidGain, against the GainMax limits.
            if (Convert.ToInt64(gainmax * 1000) < Convert.ToInt64(GainMax_Min * 1000) || Convert.ToInt64(gainmax * 1000) > Convert.ToInt64(GainMax_Max * 1000))
            {
                ret = false;
            }
            else if (Convert.ToInt64(gainmax * 1000) % Convert.ToInt64(GainMax_Increment * 1000) != 0 && gainmax != GainMax_Max)
            {
                ret = false;
            }
            return ret;
        }

        //Returns a Bool of 1 if the GainMin parameter is a valid, defined value
        //Returns a Bool of 0 if the GainMin parameter is an invalid
        protected Boolean IsValidGainMin(Decimal gainmin)
        {
            //Check if the value is outside of the valid range
            Boolean ret = true;

            // Same scaled step test as IsValidGain, against the GainMin limits.
            if (Convert.ToInt64(gainmin * 1000) < Convert.ToInt64(GainMin_Min * 1000) || Convert.ToInt64(gainmin * 1000) > Convert.ToInt64(GainMin_Max * 1000))
            {
                ret = false;
            }
            else if (Convert.ToInt64(gainmin * 1000) % Convert.ToInt64(GainMin_Increment * 1000) != 0 && gainmin != GainMin_Max)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// The payload is written field by field in GetPayloadData, not taken from this struct
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SUsbTransmit
        {
            public UInt32 ID;
            public String Name;
            public Byte Mute;
            public Byte NumberOpenMicsEnable;
            public Decimal Gain;
            public Decimal GainMax;
            public Decimal GainMin;
        }
        private SUsbTransmit _UsbTransmit;
        private CLocationID _LocationID = new CLocationID();
        #endregion

        #region Methods specific to the programming side
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        #region Methods used by the programming side

        /// <summary>
        /// Hook for derived types with children. This type has none, so longer paths resolve to
        /// null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            //Return a null Object
            return null;
        }

        /// <summary>
        /// Hook for derived types with children. This type has none, so writes to longer paths
        /// return false.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            //Return no change to child and return false
            return false;
        }

        #endregion

        #region OnPropertyChange Event
        private bool _SendNotification = true;
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Events go out only when a handler is attached and SetPayloadData has not turned them
        /// off.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
