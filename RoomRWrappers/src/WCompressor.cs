/*
 * Wraps a CCompressor so its dynamics settings can be bound, displayed and edited as a Compressor
 * object, and mirrors each edit to a command consumer as a protocol packet. The inner object's
 * change events are re-raised from the wrapper first. Then, if sending is allowed, the edit mode
 * is MacroRecord or Runtime and a consumer is set, the changed property name selects which packet
 * or packets to build. The routing state (group ID and name, consumer, mode) lives in plain fields
 * the owner sets before edits arrive. Dispose detaches from the inner object's event.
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
	[RmrTypeMap( typeof( CCompressor ) )]
	[DisplayName("Compressor")]
	public class WCompressor : INotifyPropertyChanged, IDisposable, IWBaseObj
	{
		/// <summary>
		/// Every settings property reads and writes through this object, so its own change events
		/// are what drive packet sending.
		/// </summary>
		private CCompressor _dsCompressor;

		/// <summary>
		/// Off by default, so a freshly built wrapper sends nothing until the owner turns it on.
		/// </summary>
		private bool _allowSendingCommands = false;
		private EEditMode _editMode;
		private ICommandConsumer _commandConsumer = null;
		private UInt32 _groupID = 0;
		private bool _canEditRuntime = false;
		private string _groupName = String.Empty;


		/// <summary>
		/// Subscribes to the given object at once. The caller must call Dispose to drop the
		/// handler, or the inner object keeps this wrapper reachable through its event.
		/// </summary>
		public WCompressor( CCompressor dsCompressor )
		{
			_dsCompressor = dsCompressor;
			_dsCompressor.PropertyChanged += _dsCompressor_PropertyChanged;
		}

		public void Dispose()
		{
			_dsCompressor.PropertyChanged -= _dsCompressor_PropertyChanged;
		}
		/// <summary>
		/// Each packet carries the group ID and name, the object's location, the property's
		/// protocol ID and a type tag. Gain, Threshold and DelayTime go as Integer, Attack and
		/// Release as UnsignedShort, and the ratio, both enables and the group as Byte.
		/// </summary>
		private void _dsCompressor_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			RaisePropertyChanged( e.PropertyName );
			if( this.AllowSendingCommands )
			{
				if( this.EditMode == EEditMode.MacroRecord || this.EditMode == EEditMode.Runtime )
				{
					if( CommandConsumer != null )
					{
						var changedObject = sender as CCompressor;
						if( changedObject != null )
						{
							SPacket? pkt = null;
							// Names not listed here, such as ID or LocationID, are still re-raised
							// above but send nothing.
							switch( e.PropertyName )
							{
								case "Gain":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Gain_PropertyID, EDataType.Integer, changedObject.Gain );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "Threshold":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Threshold_PropertyID, EDataType.Integer, changedObject.Threshold );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "CompressorRatio":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.CompressorRatio_PropertyID, EDataType.Byte, changedObject.CompressorRatio );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "Attack":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Attack_PropertyID, EDataType.UnsignedShort, changedObject.Attack );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "Release":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Release_PropertyID, EDataType.UnsignedShort, changedObject.Release );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "Enable":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Enable_PropertyID, EDataType.Byte, changedObject.Enable );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "DelayEnable":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.DelayEnable_PropertyID, EDataType.Byte, changedObject.DelayEnable );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "DelayTime":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.DelayTime_PropertyID, EDataType.Integer, changedObject.DelayTime );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								case "CompressorGroup":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.CompressorGroup_PropertyID, EDataType.Byte, changedObject.CompressorGroup );
									CommandConsumer.SendCommand( pkt.Value );
									break;

								// A change reported for the whole compressor resends all nine
								// settings, one packet each. They go in the same order and with
								// the same type tags as the single-property cases.
								case "Compressor":
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Gain_PropertyID, EDataType.Integer, changedObject.Gain );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Threshold_PropertyID, EDataType.Integer, changedObject.Threshold );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.CompressorRatio_PropertyID, EDataType.Byte, changedObject.CompressorRatio );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Attack_PropertyID, EDataType.UnsignedShort, changedObject.Attack );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Release_PropertyID, EDataType.UnsignedShort, changedObject.Release );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.Enable_PropertyID, EDataType.Byte, changedObject.Enable );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.DelayEnable_PropertyID, EDataType.Byte, changedObject.DelayEnable );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.DelayTime_PropertyID, EDataType.Integer, changedObject.DelayTime );
									CommandConsumer.SendCommand( pkt.Value );
									pkt = SPacketHelpers.PropertyToSPacket( GroupID, GroupName, changedObject.LocationID, CCompressor.CompressorGroup_PropertyID, EDataType.Byte, changedObject.CompressorGroup );
									CommandConsumer.SendCommand( pkt.Value );
									break;
							}
						}
					}
				}
			}
		}

		[DisplayName("Gain")]
		public decimal Gain { get { return _dsCompressor.Gain; } set { _dsCompressor.Gain = value; } }
		[DisplayType(typeof(RoomRWrappers.Enumerations.EBoolean))]
		[DisplayName("Enable")]
		[UtahCmdLang( UtahCmdLangControl.CheckBox )]
		public byte Enable { get { return _dsCompressor.Enable; } set { _dsCompressor.Enable = value; } }
		[DisplayName("CompressorRatio")]
		public byte CompressorRatio { get { return _dsCompressor.CompressorRatio; } set { _dsCompressor.CompressorRatio = value; } }
		[DisplayName("Release")]
		public ushort Release { get { return _dsCompressor.Release; } set { _dsCompressor.Release = value; } }
		[DisplayName("Threshold")]
		public decimal Threshold { get { return _dsCompressor.Threshold; } set { _dsCompressor.Threshold = value; } }
		[DisplayName("Attack")]
		public ushort Attack { get { return _dsCompressor.Attack; } set { _dsCompressor.Attack = value; } }
		[DisplayName("DelayTime")]
		public decimal DelayTime { get { return _dsCompressor.DelayTime; } set { _dsCompressor.DelayTime = value; } }
		[DisplayType( typeof( RoomRWrappers.Enumerations.EBoolean ) )]
		[DisplayName("DelayEnable")]
		[UtahCmdLang( UtahCmdLangControl.CheckBox )]
		public byte DelayEnable { get { return _dsCompressor.DelayEnable; } set { _dsCompressor.DelayEnable = value; } }
		/// <summary>
		/// Reads and writes the same inner value as DelayTime and carries no DisplayName of its
		/// own.
		/// </summary>
		public decimal DelayTiming { get { return _dsCompressor.DelayTime; } set { _dsCompressor.DelayTime = value; } }
		[DisplayName("Group")]
		public byte CompressorGroup { get { return _dsCompressor.CompressorGroup; } set { _dsCompressor.CompressorGroup = value; } }
		public UInt32 ID
		{
			get
			{
				return _dsCompressor.ID;
			}
			set
			{
				_dsCompressor.ID = value;
			}
		}
		public CLocationID LocationID
		{
			get
			{
				return _dsCompressor.LocationID;
			}
			set
			{
				_dsCompressor.LocationID = value;
			}
		}
		/// <summary>
		/// Always returns an empty string and ignores assignment, since this wrapper exposes no
		/// name.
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
				return EDataType.Compressor;
			}
		}


		/// <summary>
		/// Gates packet sending only; re-raising change notifications does not depend on it.
		/// </summary>
		public bool AllowSendingCommands
		{
			get
			{
				return _allowSendingCommands;
			}
			set
			{
				_allowSendingCommands = value;
			}
		}
		/// <summary>
		/// Only MacroRecord and Runtime lead to packets; any other mode just re-raises change
		/// events.
		/// </summary>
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
		/// <summary>
		/// May be null, in which case edits are re-raised but nothing is sent.
		/// </summary>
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
		/// <summary>
		/// Copied into every outgoing packet together with GroupID.
		/// </summary>
		public string GroupName
		{
			get
			{
				return _groupName;
			}
			set
			{
				_groupName = value;
			}
		}
		public UInt32 GroupID
		{
			get
			{
				return _groupID;
			}
			set
			{
				_groupID = value;
			}
		}
		/// <summary>
		/// Stored for the owner; nothing in this class reads it.
		/// </summary>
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
		/// The getter copies the inner payload out on each read. The setter passes a third flag of
		/// true, while SetPayloadData passes false.
		/// </summary>
		public SPayload Payload
		{
			get
			{
				SPayload p = new SPayload();
				_dsCompressor.GetPayloadData( out p );
				return p;
			}

			set
			{
				_dsCompressor.SetPayloadData( value, false, true );
			}
		}

		/// <summary>
		/// isCopy defaults to false and is forwarded unchanged.
		/// </summary>
		public bool SetPayloadData( SPayload payload, bool isCopy = false )
		{
			return _dsCompressor.SetPayloadData( payload, isCopy, false );
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The event is read into a local first, so a handler removed between the null check and
		/// the call cannot cause a null invocation.
		/// </summary>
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
