/*
 * Wraps one CBFZone drawn from a channel's BFZone collection so it can be bound and edited as a
 * Zone object. Change events raised by the inner object are re-raised from the wrapper. In
 * macro-record or runtime mode, a changed Enable value is also turned into a protocol packet and
 * handed to the command consumer. Payload, ID and location access pass straight through to the
 * inner object.
 */
using System;
using Common.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System.ComponentModel;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;
using Common.Attributes;

namespace RoomRWrappers
{
	[RmrTypeMap(typeof(CBFZone))]
	[DisplayName("Zone")]
	public class WBFZone : INotifyPropertyChanged, IWBaseObj, IDisposable
	{
		/// <summary>
		/// Resolved once in the constructor. If the channel's entry at this index is later
		/// replaced, this wrapper still holds and listens to the old object.
		/// </summary>
		private CBFZone _dsBFZone;
		private IHaveWBFZones _dsBFZonesChannel;
		private readonly ushort _index;

		/// <summary>
		/// The index must be valid for dsBFZoneChannel.BFZone. The zone object is subscribed to at
		/// once, so Dispose is needed to drop that handler.
		/// </summary>
		public WBFZone( IHaveWBFZones dsBFZoneChannel, ushort index )
		{
			_dsBFZonesChannel = dsBFZoneChannel;
			_index = index;
			_dsBFZone = _dsBFZonesChannel.BFZone[ index ];
			_dsBFZone.PropertyChanged += _dsBFZone_PropertyChanged;

		}

		public void Dispose()
		{
			_dsBFZone.PropertyChanged -= _dsBFZone_PropertyChanged;
		}
		/// <summary>
		/// Listeners always hear about the change first. A packet follows only when sending is
		/// allowed, the mode is MacroRecord or Runtime, a consumer is set and the sender is a
		/// CBFZone.
		/// </summary>
		private void _dsBFZone_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			RaisePropertyChanged( e.PropertyName );
			if( this.AllowSendingCommands )
			{
				if( this.EditMode == EEditMode.MacroRecord || this.EditMode == EEditMode.Runtime )
				{
					if( CommandConsumer != null )
					{
						var changedObject = sender as CBFZone;
						if( changedObject != null )
						{
							SPacket? pkt = null;
							switch( e.PropertyName )
							{
								// A change reported for the whole zone falls through to the Enable
								// case, since Enable is the only value this type sends, tagged as
								// a Byte.
								case "BFZone":
								case "Enable":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CBFZone.Enable_PropertyID, EDataType.Byte, changedObject.Enable );
									CommandConsumer.SendCommand( pkt.Value );
									break;
							}
						}
					}
				}
			}
		}

		[DisplayType(typeof(RoomRWrappers.Enumerations.EBoolean))]
		[DisplayName( "Enable" )]
		[UtahCmdLang( UtahCmdLangControl.CheckBox )]
		public byte Enable { get { return _dsBFZone.Enable; } set { _dsBFZone.Enable = value; } }
		public UInt32 ID
		{
			get
			{
				return _dsBFZone.ID;
			}
			set
			{
				_dsBFZone.ID = value;
			}
		}
		public CLocationID LocationID
		{
			get
			{
				return _dsBFZone.LocationID;
			}
			set
			{
				_dsBFZone.LocationID = value;
			}
		}
		public bool AllowSendingCommands { get; set; }
		public EEditMode EditMode { get; set; }
		public ICommandConsumer CommandConsumer { get; set; }
		public string GroupName { get; set; }
		public UInt32 GroupID { get; set; }
		public bool CanEditRuntime { get; set; }

		/// <summary>
		/// Each read copies the inner payload out. Assigning passes a third flag of true, unlike
		/// SetPayloadData below, which passes false, so the two write paths are not
		/// interchangeable.
		/// </summary>
		public SPayload Payload
		{
			get
			{
				SPayload p = new SPayload();
				_dsBFZone.GetPayloadData( out p );
				return p;
			}

			set
			{
				_dsBFZone.SetPayloadData( value, false, true );
			}
		}

		public EDataType DataType
		{
			get
			{
				return EDataType.BFZone;
			}
		}
		public string Name
		{
			get
			{
				//We don't have a name.
				return String.Empty;
			}
			set
			{
			}
		}

		public bool SetPayloadData( SPayload payload, bool isCopy = false )
		{
			return _dsBFZone.SetPayloadData( payload, isCopy, false );
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged( string name )
		{
			var handler = PropertyChanged;
			if( null != handler )
			{
				handler( this, new PropertyChangedEventArgs( name ) );
			}
		}

		#endregion

	}
}
