/*
 * Wraps a CMicDelay so its delay time and enable flag can be read and set through IWBaseObj, and
 * turns the wrapped object's property changes into outgoing packets. The constructor subscribes to
 * CMicDelay.PropertyChanged and Dispose removes that handler. In between, every change is
 * re-raised to this object's listeners. A change is also sent as one or two property packets when
 * sending is allowed, the edit mode is MacroRecord or Runtime, and a CommandConsumer is set.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;
using RoomRWrappers.Helper;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using static RmrProtocol_V10.C1Packet;
using static Common.Utahsystem;
using Common.Attributes;
using Common.Interfaces;
using RoomRWrappers.Enumerations;

namespace RoomRWrappers
{
	[DisplayName("Delay")]

	[RmrTypeMap(typeof(CMicDelay))]
	public class WMicDelay : INotifyPropertyChanged, IDisposable, IWBaseObj
	{
        #region fields

        private CMicDelay _dsDelay;
		private EEditMode _editMode;
		private ICommandConsumer _commandConsumer;

		private bool _canEditRuntime;

		#endregion fields

		#region constructor

		public WMicDelay(CMicDelay dsDelay)
		{
			_dsDelay = dsDelay;

			// The subscription keeps this wrapper reachable for as long as the CMicDelay is, so
			// Dispose must be called to detach it.
			_dsDelay.PropertyChanged += new PropertyChangedEventHandler(_dsDelay_PropertyChanged);
		}

		#endregion constructor

		#region IDisposable

		public void Dispose()
		{
			// A new delegate instance still removes the one added in the constructor, because
			// delegates compare equal by target and method.
			_dsDelay.PropertyChanged -= new PropertyChangedEventHandler(_dsDelay_PropertyChanged);
		}

		#endregion IDisposable

        #region IMicDelay
            /// <summary>
            /// Reads and writes go straight to the wrapped CMicDelay. Any PropertyChanged it raises
            /// returns through _dsDelay_PropertyChanged.
            /// </summary>
            [DisplayName("DelayTiming")]
            public decimal DelayTiming
            {
                get
                {
                    return _dsDelay.DelayTiming;
                }

                set
                {
                    _dsDelay.DelayTiming = value;
                }
            }

            [DisplayName("Enable")]
            [DisplayType(typeof(EBoolean))]
			[UtahCmdLangAttribute(UtahCmdLangControl.GroupComboBox)]
            public byte Enable
            {
                get
                {
                    return _dsDelay.Enable;
                }

                set
                {
                    _dsDelay.Enable = value;
                }
            }

        #endregion IMicDelay

		#region IWBaseObj

		public uint ID
		{
			get
			{
				return _dsDelay.ID;
			}
            set
            {
                _dsDelay.ID = value;
            }
        }

		public CLocationID LocationID
		{
			get
			{
				return _dsDelay.LocationID;
			}
            set
            {
                _dsDelay.LocationID = value;
            }
		}

		/// <summary>
		/// Always empty, and assigned values are discarded.
		/// </summary>
		public string Name
		{
			get
			{
				return string.Empty;
			}

			set
			{
			}
		}

		public EDataType DataType
		{
			get
			{
				return EDataType.MicDelay;
			}
		}

        /// <summary>
        /// Defaults to false, so no packets are sent until a caller turns it on.
        /// </summary>
        public bool AllowSendingCommands { get; set; }

		public EEditMode EditMode
		{
			get
			{
				return _editMode;
			}

			set
			{
				_editMode = value;
			}
		}

		public ICommandConsumer CommandConsumer
		{
			get
			{
				return _commandConsumer;
			}

			set
			{
				_commandConsumer = value;
			}
		}

        public string GroupName { get; set; }

        public uint GroupID { get; set; }        

		public bool CanEditRuntime
		{
			get
			{
				return _canEditRuntime;
			}

			set
			{
				_canEditRuntime = value;
			}
		}

        /// <summary>
        /// Each read fills a new SPayload from the wrapped object. The setter passes true as
        /// SetPayloadData's last argument, while the SetPayloadData method below passes false.
        /// </summary>
        public SPayload Payload
        {
            get
            {
                SPayload payload = new SPayload();
                _dsDelay.GetPayloadData(out payload);                
                return payload;
            }

            set
            {
                _dsDelay.SetPayloadData(value, isCopy:false, true);
            }
        }

        public bool SetPayloadData(SPayload payload, bool isCopy = false)
        {
            return _dsDelay.SetPayloadData(payload, isCopy, false);
        }

        #endregion IWBaseObj

        #region Member Methods
        /// <summary>
        /// Listeners are notified first, whatever the mode. Packets follow only when all the
        /// conditions below hold. The sender is used rather than _dsDelay, so a sender that is not
        /// a CMicDelay sends nothing.
        /// </summary>
        private void _dsDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChanged(e.PropertyName);

            if (AllowSendingCommands)
            {
                if ((EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime) && (CommandConsumer != null))
                {
                    CMicDelay delay = sender as CMicDelay;

                    if (delay != null)
                    {
                        switch (e.PropertyName)
                        {
                            
                            // Each packet carries GroupID, GroupName, the delay's location ID, the
                            // property's ID and its wire type. DelayTiming goes out as Float and
                            // Enable as Byte.
                            case "DelayTiming":
                                {
                                    SPacket sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, delay.LocationID, CMicDelay.DelayTiming_PropertyID, EDataType.Float, delay.DelayTiming);
                                    CommandConsumer.SendCommand(sPacket);                                    
                                }
                                break;
                            
                            case "Enable":
                                {
                                    SPacket sPacket = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, delay.LocationID, CMicDelay.Enable_PropertyID, EDataType.Byte, delay.Enable);
                                    CommandConsumer.SendCommand(sPacket);
                                }
                                break;

                            // A change named "MicDelay" sends both properties, timing first and
                            // then enable. Any other property name is re-raised but sends no
                            // packet.
                            case "MicDelay":
                                SPacket sPacketTiming = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, delay.LocationID, CMicDelay.DelayTiming_PropertyID, EDataType.Float, delay.DelayTiming);
                                CommandConsumer.SendCommand(sPacketTiming);
                                SPacket sPacketEnable = SPacketHelpers.PropertyToSPacket(GroupID, GroupName, delay.LocationID, CMicDelay.Enable_PropertyID, EDataType.Byte, delay.Enable);
                                CommandConsumer.SendCommand(sPacketEnable);
                                break;                             

                        }
                    }


                }

            }
        }
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion INotifyPropertyChanged


        #endregion
    }
}
