/*
 * Wraps a CDanteInput as a routable channel. The wrapper re-raises the inner object's change
 * events and maps ID to the model ID and Name to the channel name. It can also reset the channel
 * to constructor defaults or copy its payload to and from the clipboard. Unlike the zone and
 * compressor wrappers, it sends no command packets itself.
 */
using System.ComponentModel;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System.Windows;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using System;

namespace RoomRWrappers
{
	[RmrTypeMap(typeof(CDanteInput))]
	[DisplayName("DanteInput")]

	public class WDanteInput : IWRoutableChannel
	{
		private CDanteInput _dsObj = null;

		/// <summary>
		/// Builds a fresh CDanteInput for this wrapper. Both constructors share
		/// ConstructorInitializer so the event hookup is written once.
		/// </summary>
		public WDanteInput()
		{
			_dsObj = new CDanteInput();

			ConstructorInitializer();
		}

		public WDanteInput( CDanteInput cDanteInput )
		{
			_dsObj = cDanteInput;

			ConstructorInitializer();
		}

		private void ConstructorInitializer()
		{
			_dsObj.PropertyChanged += _dsObj_PropertyChanged;
		}

		public void Dispose()
		{
			_dsObj.PropertyChanged -= _dsObj_PropertyChanged;
		}

		private void _dsObj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChanged(e.PropertyName);
		}

		public EDataType DataType
		{
			get
			{
				return EDataType.DanteInput;
			}
		}

		[DisplayName("ID")]
		public UInt32 ID
		{
			get
			{
				return _dsObj.ModelID;
			}
			set
			{
				_dsObj.ModelID = value;
			}
		}
		public String Name
		{
			get
			{
				return _dsObj.ChannelName;
			}
			set
			{
				_dsObj.ChannelName = value;
			}
		}

		public CLocationID LocationID
		{
			get
			{
				return _dsObj.LocationID;
			}
			set
			{
				_dsObj.LocationID = value;
			}
		}

		public CDanteInput DsObj
		{
			get
			{
				return _dsObj;
			}
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string name)
		{
			var handler = PropertyChanged;
			if (null != handler)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion


		#region IWRoutableChannel Members

		/// <summary>
		/// Defaults come from a newly constructed CDanteInput. Its payload is read and written onto
		/// this object with isCopy true, replacing the channel's settings with whatever that
		/// constructor produces.
		/// </summary>
		public void DefaultChannel()
		{
			//OK - Messy - we need to get the factory default channel for this object type
			//Here, you would have to hard code it. but we don't have a base object from which to call GetFactoryDefault...
			SPayload defPayload;

			CDanteInput dx = new CDanteInput();
			dx.GetPayloadData(out defPayload);

			this._dsObj.SetPayloadData(defPayload, true, true);

			
		}
		#endregion

		#region IWBaseObj Members

		public CDanteInput DsObject()
		{
			return this._dsObj;
		}

		public EDataType DSObjectType()
		{
			return EDataType.DanteInput;
		}

		public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
		{
			return this._dsObj.SetValue(locationid, propertyid, value);
		}

		public bool SetPayloadData(SPayload payload, bool isCopy = false)
		{
			// Passes true as the third flag, unlike the zone and compressor wrappers, which pass
			// false here.
			return this._dsObj.SetPayloadData(payload, isCopy, true);
		}
		#endregion

		#region ICopyPaste Members

		public void CopyToClipboard()
		{
			SPayload pl;
			_dsObj.GetPayloadData(out pl);
			Clipboard.SetData( ClipboardFormatString, pl);
		}

		/// <summary>
		/// Reads data stored under the same format key that CopyToClipboard uses, then writes it
		/// onto the inner object with isCopy true.
		/// </summary>
		public void PasteFromClipboard()
		{
			SPayload? pl = Clipboard.GetData(ClipboardFormatString) as SPayload?;
			_dsObj.SetPayloadData(pl.Value, true, true);
		}

		public bool CanPasteFromClipboard()
		{
			return Clipboard.ContainsData(ClipboardFormatString);
		}

		/// <summary>
		/// Keys clipboard data by type name and location version, for example "Utah_CDanteInput_v3"
		/// when VersionNumber is 3. Only a payload copied from the same type at the same version is
		/// found by paste or CanPasteFromClipboard.
		/// </summary>
		string ClipboardFormatString
		{
			get
			{
				return "Utah_" + _dsObj.GetType().Name + "_v" + _dsObj.LocationID.VersionNumber.ToString();
			}
		}
		#endregion

		/// <summary>
		/// Returns the inner object's channel name.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

	}
}
