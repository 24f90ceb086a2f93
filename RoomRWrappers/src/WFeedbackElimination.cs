/*
 * Wraps one protocol-level feedback-elimination object, exposing its settings, statistics and
 * notch data as bindable properties and turning changes on it into outgoing command packets. Every
 * property setter writes straight through to the wrapped object. The wrapped object's
 * PropertyChanged is re-raised from this wrapper. When sending is allowed, the edit mode is
 * MacroRecord or Runtime, and a CommandConsumer is set, the changed setting is also encoded with
 * GroupID, GroupName and the location ID and passed to the consumer. Callers therefore set those
 * routing properties after construction and call Dispose to detach from the wrapped object.
 * SendFeedbackCommand builds a separate control packet for one-off feedback commands.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using RoomRWrappers.Enumerations;
using Common.Attributes;
using Common.Interfaces;
using Common.Enumerations;
using Common.Helpers;
using SPacket = RmrProtocol_V10.C1Packet.SPacket;
using SPayload = RmrProtocol_V10.C1Packet.SPayload;

/////////////////////////////////////////////////////////////////////////////
//
//          ********** DO NOT MANUALLY EDIT THIS FILE! **********
//					   This is an AUTO-GENERATED file.
//
/////////////////////////////////////////////////////////////////////////////

namespace RoomRWrappers
{
	/// <summary>
	/// Wraps a CFeedbackElimination instance such as those from a CMicInput or CLineInput.
	/// </summary>
	[DisplayName("FeedbackElimination")]
	[RmrTypeMap(typeof(RmrProtocol_V10.CFeedbackElimination))]
	public class WFeedbackElimination : INotifyPropertyChanged, IDisposable
	{
		#region Member Variables
		//	The CFeedbackElimination object that is being wrapped:
		RmrProtocol_V10.CFeedbackElimination _dsFeedbackElimination;

		//	Permits commands to be sent to rmr:
		bool _allowSendingCommands;

		// Indicates the mode as which the World is running as.
		RoomRWrappers.Interfaces.EEditMode _editMode;

		ICommandConsumer _commandConsumer;
		/// <summary>
		/// Starts as String.Empty rather than null, so packets built before GroupName is assigned
		/// still get a non-null name.
		/// </summary>
		string _groupName = String.Empty;
		uint _groupID;
		bool _canEditRuntime;
		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// The argument is dereferenced immediately, so a null object throws here. From this point
		/// every property of the wrapper reads and writes through it.
		/// </summary>
		public WFeedbackElimination(RmrProtocol_V10.CFeedbackElimination dsFeedbackElimination)
		{
			_dsFeedbackElimination = dsFeedbackElimination;
			_dsFeedbackElimination.PropertyChanged += new PropertyChangedEventHandler(_dsFeedbackElimination_PropertyChanged);
		}

		/// <summary>
		/// Removes the handler added in the constructor; a new delegate instance matches because C#
		/// delegate equality compares target and method. The wrapped object itself is left to its
		/// owner.
		/// </summary>
		public void Dispose()
		{
			_dsFeedbackElimination.PropertyChanged -= new PropertyChangedEventHandler(_dsFeedbackElimination_PropertyChanged);
		}

		#endregion

		#region DataStructure Property Change
		/// <summary>
		/// The change is re-raised under the same name first, so listeners of this wrapper are told
		/// even when the gates below stop any packet from being sent.
		/// </summary>
		void _dsFeedbackElimination_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChanged(e.PropertyName);

			if (AllowSendingCommands == true)
			{
				if ((EditMode == RoomRWrappers.Interfaces.EEditMode.MacroRecord) ||
					(EditMode == RoomRWrappers.Interfaces.EEditMode.Runtime))
				{
					if (CommandConsumer != null)
					{
						// The sender is cast instead of using the stored field; a sender of any
						// other type sends nothing.
						CFeedbackElimination feedbackElimination = sender as CFeedbackElimination;
						if (feedbackElimination != null)
						{
							// Each case assigns this before reading Value. Names with no case
							// below, such as the statistics, ID or LocationID, produce no packet.
							SPacket? commandBytes = null;

							switch (e.PropertyName)
							{
								//Feedback Enable
								case "FeedbackEnable":
									// Each setting is encoded with its own property ID;
									// FeedbackGain goes as Decimal to match its decimal type, and
									// every other setting goes as UInt8 to match its byte type.
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackEnable_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackEnable);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//Feedback Gain
								case "FeedbackGain":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackGain_PropertyID,
											Constants.EDataType.Decimal,
											feedbackElimination.FeedbackGain);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//NumberFixedFeedbackNodes
								case "NumberFixedFeedbackNodes":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.NumberFixedFeedbackNodes_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.NumberFixedFeedbackNodes);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//Feedback Bandwidth
								case "FeedbackBandwidth":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackBandwidth_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackBandwidth);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//Feedback Depth
								case "FeedbackDepth":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackDepth_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackDepth);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//Feedback Mode
								case "FeedbackMode":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackMode_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackMode);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//Feedback Ring Enable
								case "FeedbackRingEnable":
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackRingEnable_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackRingEnable);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
								//FeedbackElimination
								case "FeedbackElimination":
									// A change reported under the whole object's name resends all
									// seven settings in a fixed order: enable, gain, fixed node
									// count, bandwidth, depth, mode, then ring enable. That is
									// seven separate SendCommand calls.
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackEnable_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackEnable);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackGain_PropertyID,
											Constants.EDataType.Decimal,
											feedbackElimination.FeedbackGain);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.NumberFixedFeedbackNodes_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.NumberFixedFeedbackNodes);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackBandwidth_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackBandwidth);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackDepth_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackDepth);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackMode_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackMode);
									CommandConsumer.SendCommand(commandBytes.Value);
									commandBytes = SPacketHelpers.PropertyToSPacket(
											GroupID,
											GroupName,
											feedbackElimination.LocationID,
											CFeedbackElimination.FeedbackRingEnable_PropertyID,
											Constants.EDataType.UInt8,
											feedbackElimination.FeedbackRingEnable);
									CommandConsumer.SendCommand(commandBytes.Value);
									break;
							}//End Switch
						}//End sender != null
					}//End Command Consumer != null
				}//End RuntimeMode
			}//Allow Sending Commands True
		}//End PropertyChange
		#endregion


		#region Public Properties

		#region Actives

		/// <summary>
		/// The wrapper raises nothing here; any notification or command for this value depends on
		/// the wrapped object raising PropertyChanged under this name.
		/// </summary>
		[DisplayName("FeedbackEnable")]
		[DisplayType(typeof(EBoolean))]
		[UtahCmdLangAttribute(UtahCmdLangControl.Checkbox)]
		public byte FeedbackEnable
		{
			get { return _dsFeedbackElimination.FeedbackEnable; }
			set { _dsFeedbackElimination.FeedbackEnable = value;}
		}

		/// <summary>
		/// Shown as a decimal control and sent with the Decimal data type, unlike the byte settings
		/// around it.
		/// </summary>
		[DisplayName("FeedbackGain")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public decimal FeedbackGain
		{
			get { return _dsFeedbackElimination.FeedbackGain; }
			set { _dsFeedbackElimination.FeedbackGain = value;}
		}

		[DisplayName("NumberFixedFeedbackNodes")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public byte NumberFixedFeedbackNodes
		{
			get { return _dsFeedbackElimination.NumberFixedFeedbackNodes; }
			set { _dsFeedbackElimination.NumberFixedFeedbackNodes = value;}
		}

		[DisplayName("FeedbackBandwidth")]
		[DisplayType(typeof(EFeedbackBandWidth))]
		public byte FeedbackBandwidth
		{
			get { return _dsFeedbackElimination.FeedbackBandwidth; }
			set { _dsFeedbackElimination.FeedbackBandwidth = value;}
		}

		[DisplayName("FeedbackDepth")]
		[DisplayType(typeof(EFeedbackDepth))]
		public byte FeedbackDepth
		{
			get { return _dsFeedbackElimination.FeedbackDepth; }
			set { _dsFeedbackElimination.FeedbackDepth = value;}
		}

		[DisplayName("FeedbackMode")]
		[DisplayType(typeof(EFeedbackMode))]
		public byte FeedbackMode
		{
			get { return _dsFeedbackElimination.FeedbackMode; }
			set { _dsFeedbackElimination.FeedbackMode = value;}
		}

		[DisplayName("FeedbackRingEnable")]
		[DisplayType(typeof(EBoolean))]
		[UtahCmdLangAttribute(UtahCmdLangControl.Checkbox)]
		public byte FeedbackRingEnable
		{
			get { return _dsFeedbackElimination.FeedbackRingEnable; }
			set { _dsFeedbackElimination.FeedbackRingEnable = value;}
		}

		#endregion

		#region Group
		/// <summary>
		/// Neither ID nor LocationID has a case in the change handler, so setting them sends no
		/// packet. LocationID is still read into every packet built afterwards, including
		/// SendFeedbackCommand.
		/// </summary>
		public uint ID
		{
			get { return _dsFeedbackElimination.ID;}
			set	{ _dsFeedbackElimination.ID = value;}
		}

		public RmrProtocol_V10.CLocationID LocationID
		{
			get { return _dsFeedbackElimination.LocationID;}
			set	{ _dsFeedbackElimination.LocationID = value;}
		}

		#endregion

		#region Statistics

		/// <summary>
		/// The statistics have no case in the change handler, so changes to them are only re-raised
		/// to listeners and never sent.
		/// </summary>
		[DisplayName("FeedbackElimGainLevel")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public decimal FeedbackElimGainLevel
		{
			get { return _dsFeedbackElimination.FeedbackElimGainLevel;}
			set	{ _dsFeedbackElimination.FeedbackElimGainLevel = value;}
		}

		[DisplayName("FeedbackElimNodes")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public short FeedbackElimNodes
		{
			get { return _dsFeedbackElimination.FeedbackElimNodes;}
			set	{ _dsFeedbackElimination.FeedbackElimNodes = value;}
		}

		[DisplayName("FixedNodeCount")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public short FixedNodeCount
		{
			get { return _dsFeedbackElimination.FixedNodeCount;}
			set	{ _dsFeedbackElimination.FixedNodeCount = value;}
		}

		[DisplayName("DynamicNodeCount")]
		[UtahCmdLangAttribute(UtahCmdLangControl.Decimal)]
		public short DynamicNodeCount
		{
			get { return _dsFeedbackElimination.DynamicNodeCount;}
			set	{ _dsFeedbackElimination.DynamicNodeCount = value;}
		}

		#endregion

		#region ExtendedData
		/// <summary>
		/// Unlike the settings above, these setters raise PropertyChanged themselves, so listeners
		/// are notified whatever the wrapped object does. No packet follows, since neither name has
		/// a switch case.
		/// </summary>
		public byte FeedbackSetupComplete
		{
			get { return _dsFeedbackElimination.FeedbackSetupComplete; }
			set
			{
				_dsFeedbackElimination.FeedbackSetupComplete = value;
				RaisePropertyChanged("FeedbackSetupComplete");
			}
		}

		public RmrProtocol_V10.CFeedbackNotch[] FeedbackNotch
		{
			get { return _dsFeedbackElimination.FeedbackNotch; }
			set
			{
				_dsFeedbackElimination.FeedbackNotch = value;
				RaisePropertyChanged("FeedbackNotch");
			}
		}

		/// <summary>
		/// Lets callers announce edits made inside elements of the existing notch array, where the
		/// FeedbackNotch setter is never invoked.
		/// </summary>
		public void RaiseFeedbackNotchChanged()
		{
			RaisePropertyChanged("FeedbackNotch");
		}
		#endregion

		#region WRoomR2 Properties

		/// <summary>
		/// Read on every change of the wrapped object. It defaults to false, so a new wrapper sends
		/// nothing until this is set.
		/// </summary>
		public bool AllowSendingCommands
		{
			get { return _allowSendingCommands; }
			set { _allowSendingCommands = value; }
		}

		/// <summary>
		/// Only MacroRecord and Runtime let the change handler send packets; other modes still
		/// re-raise the change.
		/// </summary>
		public RoomRWrappers.Interfaces.EEditMode EditMode
		{
			get { return _editMode; }
			set { _editMode = value; }
		}

		/// <summary>
		/// While this is null, the change handler, SendCommand and SendFeedbackCommand all do
		/// nothing, and no error is raised.
		/// </summary>
		public ICommandConsumer CommandConsumer
		{
			get { return _commandConsumer; }
			set { _commandConsumer = value; }
		}

		/// <summary>
		/// Copied into every packet built by the change handler. SendFeedbackCommand takes its
		/// group name as a parameter instead.
		/// </summary>
		public string GroupName
		{
 			get { return _groupName; }
			set { _groupName = value; }
		}

		/// <summary>
		/// Used the same way as GroupName: it goes into property packets only, not into feedback
		/// control packets.
		/// </summary>
		public uint GroupID
		{
			get { return _groupID; }
			set { _groupID = value; }
		}

		public bool CanEditRuntime
		{
			get { return _canEditRuntime; }
			set { _canEditRuntime = value; }
		}
		#endregion

		#region Payload Accessors
		/// <summary>
		/// Gets the payload data of the wrapped object, or applies a payload to it.
		/// </summary>
		public SPayload Payload
		{
			// A fresh payload is produced on each read; the initial value is always overwritten,
			// since an out parameter must be assigned by the call.
			get
			{
				SPayload payload = new SPayload();
				_dsFeedbackElimination.GetPayloadData(out payload);
				return payload;
			}

			set
			{
				// Passes false for the copy flag and true as the third argument. The public
				// SetPayloadData method passes false there, so the two paths are not
				// interchangeable.
				_dsFeedbackElimination.SetPayloadData(value, false, true);
			}
		}
		#endregion

		#endregion

		#region Public Methods
		/// <summary>
		/// Sends a prepared packet without checking AllowSendingCommands or EditMode; with no
		/// consumer the packet is dropped.
		/// </summary>
		public void SendCommand(SPacket commandByteArray)
		{
			if (CommandConsumer != null)
			{
				CommandConsumer.SendCommand(commandByteArray);
			}
		}

		/// <summary>
		/// Builds a feedback control packet rather than a property packet. Like SendCommand, it
		/// checks only for a consumer, ignoring AllowSendingCommands and EditMode. It uses the
		/// groupName and groupID arguments instead of this wrapper's GroupName and GroupID.
		/// </summary>
		public void SendFeedbackCommand(EFeedbackCommand feedbackCmd, string groupName, uint groupID)
		{
			if (CommandConsumer != null)
			{
				CFeedbackControl control = new RmrProtocol_V10.CFeedbackControl();
	  			control.LocationID = _dsFeedbackElimination.LocationID;  // for a single algorithm, copy the location ID over
				control.GroupName = groupName;
				control.GroupID = groupID;
				// Query and SuccessStatus are always set to true, and the command enum is cast to
				// a byte for the packet.
				control.Query = true;
				control.FeedbackCommand = (byte)feedbackCmd;
				control.SuccessStatus = true;

				CommandConsumer.SendCommand(control.GetPacketData());
			}
		}

		/// <summary>
		/// Returns the wrapped object's result. isCopy defaults to false, and the third argument is
		/// fixed at false, unlike the Payload setter.
		/// </summary>
		public bool SetPayloadData(SPayload payload, bool isCopy = false)
		{
			return _dsFeedbackElimination.SetPayloadData(payload, isCopy, false);
		}

		#endregion

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when there are no subscribers. The sender passed to listeners is this
		/// wrapper, not the wrapped object, even when the change started there.
		/// </summary>
		protected void RaisePropertyChanged(string name)
		{
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
	} // End WFeedbackElimination
}
