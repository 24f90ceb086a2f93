using Common.Dialogs;
using Common.Helpers;
using static Common.Utahsystem;
using Common.Devices;
using Common.Interfaces;
using BrilaTor;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using TNKernelManager.Properties;
using TNModelWrappers;

namespace TNKernelManager
{
	public class KernelMgr : IKernelManager
	{
		private readonly Dictionary<uint, IKernelWrapper> _kernelDictionary;
		private readonly ILogger _logger;

		private uint _nextKernelWrapperID;
		private readonly uint _incomingFileSubscriptionID;

		public delegate void ActiveObjectChangedDelegate(ActiveObjectPayload payload);
		public event PartitionPresetChangedDelegate PartitionPresetChanged;
		public event ActiveKernelWrapperChangedDelegate ActiveKernelWrapperChanged;
		public event RunningValuesKernelWrapperStatusChange RunningValuesWrapperStatusEvt;
		public event FailedToImportSDF FailedSDFImportEvent;
		public event ModelChangedDelegate ModelChangedEvent;

		#region Constructors
		///<summary>
		///Initializes the <see cref="KernelMgr"/> class. 
		/// The main controller object for the entire application, hold all data matrix wrappers as well as the end application data file wrapper.
		///</summary>
		///<param name="commMgr">Previously instantiated communication manager</param>	
		public KernelMgr(ICommunicationManager commMgr)
		{
			_logger = LoggerService.GetLogger("KernelMgr");
			CommMgr = commMgr;
			_kernelDictionary = new Dictionary<uint, IKernelWrapper>();

			// subscribe to events from the CommMgr
			CommMgr.SubscribeIncomingFileEvent(HandleIncomingSDF, out _incomingFileSubscriptionID);
			CommMgr.PartitionPresetChangedEvent += PresetChangedEventHandler;
			CommMgr.DividerChangedEvent += DividerChangedEventHandler;
		}
		#endregion

		#region Properties
		public IKernelWrapper ActiveKernelWrapper { get; private set;  }

		public IKernelWrapper RunningValuesWrapper { get; private set; }

		private Kernel RunningValuesCopy
		{
			get;
			set;
		}

		#endregion

		#region Getters
		///<summary>
		/// returns the ID used for the callback function subscription which will handle incoming data tunnel for pull files
		///</summary>
		///<returns>uint - file subscription ID</returns>
		public uint IncomingFileSubscriptionID => _incomingFileSubscriptionID;
		#endregion

		#region Kernel creation and manipulation methods

		public ICommunicationManager CommMgr { get; }

		///<summary>
		/// The MacroRecorder wrapper is created off a standalone EXE (IndigoMacroRecorder.exe). And the returned wrapper will differ from the 
		///  Running values wrapper in that this will not track the MacroRecorder's shadow kernel data. As for the shadow kernel data,
		///  there is a live and non-live version of this data, non-live loads from the SDF while live will not by default. The concept of live or non-live refers
		///  to wether the shadow kernel wrapper data will be kept in sync with the physical device kernel.  
		///</summary>
		///<returns> Returns the newly create IKernal wrapper which the MacroRecorder will call from</returns>
		public IKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer, uint physRoomID, uint subroomID, uint audioConfigID)
		{
			// Null is returned when there is no active wrapper, and nothing is added to the
			// dictionary.
			TNMacroRecorderKernelWrapper returnKernel = null;
			if( ActiveKernelWrapper != null)
			{
				// Create an equavilence of the kernel contained in the running values wrapper 
				// Create a deep copy of the kernel contained in the running values wrapper only with external configs merged in
				CKernel tempKernelObject = new CKernel(Serializer.ProduceCKernel(ActiveKernelWrapper.TheKernel));
				Kernel tempKernel = new Kernel(true);
				tempKernel.PopulateKernelFromRmrObject(tempKernelObject, commandConsumer);

				PhysicalRoom physRoom = tempKernel.GetPhysicalRoom(physRoomID);
				Subroom selectedSubroom = physRoom.GetSubroom(subroomID);
				AudioConfiguration ac = selectedSubroom.GetAudioConfiguration(audioConfigID);

				// we do not want the data received from the desktop macro recorder to be sent back unsolicited, it will overwrite a save attenuation
				// that the desktop macro recorder saves to the device
				ac.SaveAttenuation = false;
				// Macro recorder wrappers take the counter's current value before it increments,
				// unlike AddKernelWrapper, which increments first.
				returnKernel = new TNMacroRecorderKernelWrapper(tempKernel, physRoom, selectedSubroom, ac, _nextKernelWrapperID++);
				_kernelDictionary.Add(returnKernel.ID, returnKernel);
			}

			return returnKernel;
		}

		///<summary>
		/// Shuts down the running values wrapper and releases its event subscriptions and the copy of its values.
		///</summary>
		public void DeactivateRunningValuesWrapper()
		{
			if (RunningValuesWrapper != null)
			{
				RunningValuesWrapper.PrepareToShutdown();
				((TNRunValuesKernelWrapper) RunningValuesWrapper).LiveValuesConsumedEvt -= LiveValuesConsumedHandler;
				((TNRunValuesKernelWrapper) RunningValuesWrapper).UpdatedPartitionPresetLoadedEvt -= UpdatedPresetLoadedHandler;
				RunningValuesWrapper = null;
			}

			if (null != RunningValuesCopy)
			{
				RunningValuesCopy = null;
			}
		}

		public bool HaveRunningValuesWrapper()
		{
			return RunningValuesWrapper != null;
		}

		public bool HaveActiveKernelWrapper()
		{
			return ActiveKernelWrapper != null;
		}

		///<summary>
		/// This will set one of the kernel wrappers which is attached to one of the data matrix files and it will make this one visible to the end user.
		/// Also, a whole bunch of stuff on the app's gui needs to change as well e.g. FlowView, Settings, Room Select etc.
		///</summary>
		///<param name="kernelWrapperID">unique wrapper ID</param>
		public void SetActiveKernelWrapper(uint kernelWrapperID)
		{
			IKernelWrapper originalKernelWrapper = ActiveKernelWrapper;

			// 0 is reserved to mean "no active wrapper"; the counter starts at 0 but real IDs are
			// only handed out after at least one increment in AddKernelWrapper and LoadWrappers.
			if( kernelWrapperID != 0 )
			{
				// Throws KeyNotFoundException for an unknown nonzero ID, before the active wrapper
				// or listeners are changed.
				ActiveKernelWrapper = _kernelDictionary[kernelWrapperID];
			}
			else
			{
				// passing in 0 blanks the display which is equivalent to null
				ActiveKernelWrapper = null;
			}

			if (ActiveKernelWrapperChanged != null)
			{
				ActiveKernelWrapperChanged(originalKernelWrapper, ActiveKernelWrapper);
			}
		}

		///<summary>
		/// This method will populate the NTPClockmaster with the first device we by stack order
		/// if the NTPClockMaster field is not populated. When we want to save the R1P
		/// we need to have an NTPClockMaster name
		///</summary>
		public void DefaultNtpClockMaster()
		{
			if (HaveActiveKernelWrapper())
			{
				StackSettings stackSetting = ActiveKernelWrapper.TheKernel.GetStackSettings();
				if (string.IsNullOrEmpty(stackSetting.NtpClockMaster))
				{
					List<Device> devlist = ActiveKernelWrapper.TheKernel.GetAllDevicesByStackOrder();
					if (devlist.Count > 0)
					{
						stackSetting.NtpClockMaster = devlist[0].Name;
					}
				}
			}
		}

		#region Wrapper Data File Methods
		///<summary>
		/// Creates a new wrapper data file which is a EUtahkernel, this could be a data matrix or the end results application data file which is the result of the virutal edit process.
		///</summary>
		///<param name="kernel">Kernel to be hosted by the new wrapper.</param>
		///<param name="kernelType">Indicates whether this file wrapper will host a data matrix or the application file.</param>
		///<param name="activateNewWrapper">Optional flag to activate this new wrapper upon creation.</param>
		///<returns>TNKernelWrapper - newly created kernel wrapper object</returns>
		public IKernelWrapper AddKernelWrapper(Kernel kernel, EKernelType kernelType, bool activateNewWrapper = false)
		{
			// The ID is advanced here and again when the wrapper is created, so each plan wrapper
			// skips one ID (with a counter of 4, the wrapper gets 5 and the next call starts at
			// 6). A running values request still uses up one ID.
			_nextKernelWrapperID++;
			if( kernelType == EKernelType.RunningValues )
			{
				// Running values wrappers are not created here
				return null;
			}
			else
			{
				// Plan or Backup
				IKernelWrapper wrapper = new TNPlanKernelWrapper(kernel, CommMgr, _nextKernelWrapperID++, "");

				SubscribeToModelChangeEvents(kernel);
				_kernelDictionary.Add(wrapper.ID, wrapper);
				if (activateNewWrapper)
				{
					SetActiveKernelWrapper(wrapper.ID );
				}

				return wrapper;
			}
		}

		///<summary>
		/// Deletion of a wrapper file
		///</summary>
		///<param name="kernelWrapperID">unique wrapper ID</param>
		public void DeleteKernelWrapper(uint kernelWrapperID)
		{ 
			// Model change events are unsubscribed only when the deleted wrapper is the active
			// one; deleting an inactive wrapper leaves its room subscriptions in place.
			if ( (ActiveKernelWrapper != null) && (ActiveKernelWrapper.ID == kernelWrapperID))
			{
				UnsubscribeToModelChangeEvents(ActiveKernelWrapper.TheKernel);
				SetActiveKernelWrapper(0 );
			}

			_kernelDictionary.Remove(kernelWrapperID);			
		}

		#endregion

		/// <summary>
		/// Retrieve a wrapper from the kernel manager
		/// </summary>
		/// <param name="wrapperID"></param>
		/// <returns></returns>
		public IKernelWrapper GetKernelWrapper(uint wrapperID)
		{
			return _kernelDictionary[wrapperID];
		}

		public IKernelWrapper GetKernelWrapper(EKernelType kernelType)
		{
			if (EKernelType.RunningValues == kernelType)
			{
				return null;
			}

			return _kernelDictionary.Where(pair => pair.Value.GetKernelType() == kernelType).Select(pair => pair.Value).FirstOrDefault();
		}
		#endregion // Kernel creation and manipulation methods

		#region Round trip

		/// <summary>
		/// Round trip Lives Journey for HasLiveValuesChanged()
		///	1.  SyncLiveValues
		///	2.  GUI Shows, or not.
		///	3.  CommitDocument
		///	4.  DoneGettingLiveValues
		///	5.  Trigger - async ReadSetting() -> HasLiveValuesChanged() 
		/// 6.  This function runs
		///	7.  Merge newly connected trigger via ReadSettingsUI().
		///
		/// </summary>
		public bool HasLiveValuesChanged()
		{
			// Any missing wrapper or copy, or any exception during serialization or comparison,
			// reports "not changed", so failures never trigger a merge.
			bool hasChanged = true;
			// get shaddow and creates copy, compare and return them
			try
			{
				if (RunningValuesWrapper != null && RunningValuesCopy != null)
				{
					CKernel runningValues = Serializer.ProduceCKernel(RunningValuesWrapper.TheKernel);
					CKernel runningValuesCopy = Serializer.ProduceCKernel(RunningValuesCopy);
					bool areEqual = runningValues.Equals(runningValuesCopy);
					if (areEqual)
						hasChanged = false;
				}
				else
					hasChanged = false;
			}
			catch
			{
				hasChanged = false;
			}

			return hasChanged;
		}

		// Helper function to copy one value into another
		public void ReCopyRunningValuesCopy()
		{
			if (RunningValuesWrapper != null)
			{
				CKernel runningValues = Serializer.ProduceCKernel(RunningValuesWrapper.TheKernel);
				// Reconstructing the CKernel rebuilds the nested data objects so the copy shares
				// none of them with the live kernel.
				runningValues = new CKernel(runningValues); // This rebuilds the Data objects CData, CChannel, etc.

				Kernel copyWrapped = new Kernel(true);
				// No command consumer is attached, so the copy cannot send anything to a device.
				copyWrapped.PopulateKernelFromRmrObject(runningValues, null);
				RunningValuesCopy = copyWrapped;
			}
		}

		/// <summary>
		/// This function when called will synchronize all live running data
		/// into the Activekernel wrapper. This was originally created to do a"live" Save.
		/// </summary>
		/// <param name="currentRoomId"></param>
		/// <param name="currentSubroomId"></param>
		/// <param name="currentConfigId"></param>
		public void SyncLiveValues(uint currentRoomId, uint currentSubroomId, uint currentConfigId)
		{
			// Both wrappers must exist; unlike SyncDeviceSettings this method does not check and
			// throws on null.
			Kernel liveKern = RunningValuesWrapper.TheKernel;
			Kernel ourKern = ActiveKernelWrapper.TheKernel;

			// update partition preset first.
			if (currentRoomId != 0)
			{
				PhysicalRoom liveRoom = liveKern.GetPhysicalRoom(currentRoomId);
				// A missing room, subroom or configuration aborts the whole sync, including the
				// VoIP and device settings steps below.
				if (liveRoom == null) return;

				Subroom subroom = liveRoom.GetSubroom(currentSubroomId);
				if (subroom == null) return;

				AudioConfiguration config = subroom.GetAudioConfiguration(currentConfigId);
				if (config == null) return;
				// The live configuration is rebuilt from its protocol object so the active kernel
				// receives its own instance instead of one shared with the live kernel.
				config = new AudioConfiguration (config.GetRmrObject(), null);

				CFVData fvData = subroom.GetFlowViewDataObject(config.ID);

				Subroom htRoom = ourKern.GetPhysicalRoom(currentRoomId).GetSubroom(currentSubroomId);
				htRoom.ReplaceCrosspointsAndChannels(config.ID, config);
				htRoom.ReplaceFlowViewDataObject(fvData);
			}

			List<Device> devList = ourKern.GetAllDevicesByStackOrder();
			foreach (Device dev in devList)
			{
				if ((dev.DeviceProps as CTimpDeviceProps)?.HasVoIP == true)
				{
					CVoipBase voipCBase = ((CTimpDeviceProps)dev.DeviceProps).VoipBase;

					if (voipCBase != null)
					{
						foreach (CVoipPhone phone in ((CTimpDeviceProps)dev.DeviceProps).VoipBase.VoipPhone)
						{
							C1Packet.SPayload tmpVoipPayload;
							if (phone.GetPayloadData(out tmpVoipPayload))
							{
								// Each phone is written back to its own slot in the same VoipBase,
								// indexed by its ID; this assumes phone IDs are valid zero-based
								// indexes into VoipPhone.
								voipCBase.VoipPhone[(int)phone.ID].SetPayloadData(tmpVoipPayload, true, false);
							}
						}
					}
				}
			}

			SyncDeviceSettings();
		}


		///<summary>
		/// This function when called will synchronize all active partitions running data into the Activekernel wrapper. This was originally
		/// created to do "live" Save.
		///</summary>
		public void SyncAllActivePartitionPresets()
		{
			Kernel liveKern = RunningValuesWrapper.TheKernel;
			Kernel ourKern = ActiveKernelWrapper.TheKernel;


			// Only the first physical room is synchronized; every active partition is looked up
			// inside it.
			uint controlRoomID = liveKern.GetFirstPhysicalRoom().ID;
			// We iterate throughout our list of active paritions.  Each partition corresponds to a flowview page
			// we will acquire the flowview data from the running values kernel and copy it into the active kernel
			// we will also acquire the partition preset into the active partition preset
			var activePartList = (RunningValuesWrapper as TNRunValuesKernelWrapper).GetActivePartitions();

			foreach (Tuple<Subroom, AudioConfiguration> pair in activePartList)
			{
				uint currentSubroomId = pair.Item1.ID;
				uint currentConfigId = pair.Item2.ID;

				// update partition preset first.
				if (controlRoomID != 0)
				{
					PhysicalRoom liveRoom = liveKern.GetPhysicalRoom(controlRoomID);
					// An early return here stops the remaining partitions and skips the VoIP and
					// device settings sync, not just this partition.
					if (liveRoom == null) return;

					Subroom subroom = liveRoom.GetSubroom(currentSubroomId);
					if (subroom == null) return;

					AudioConfiguration config = subroom.GetAudioConfiguration(currentConfigId);
					if (config == null) return;
					config = new AudioConfiguration(config.GetRmrObject(), null);

					CFVData fvData = subroom.GetFlowViewDataObject(config.ID);

					PhysicalRoom physRoom = ourKern.GetPhysicalRoom(controlRoomID);
					Subroom htRoom = physRoom.GetSubroom(currentSubroomId);
					htRoom.ReplaceCrosspointsAndChannels(config.ID, config);
					htRoom.ReplaceFlowViewDataObject(fvData);

					// Copy the expanded states of the Componentgroups from the back up/shadow copy of data
					foreach (ComponentGroup compGrp in liveRoom.GetAllComponentGroupsToList())
					{
						ComponentGroup htCompGrp = physRoom.GetComponentGroupByID(compGrp.ID);
						if (htCompGrp != null)
						{
							htCompGrp.Expanded = compGrp.Expanded;
						}
					}
				}
			}
			List<Device> devList = ourKern.GetAllDevicesByStackOrder();
			foreach (Device dev in devList)
			{
				if ((dev.DeviceProps as CTimpDeviceProps)?.HasVoIP == true)
				{
					CVoipBase voipCBase = ((CTimpDeviceProps)dev.DeviceProps).VoipBase;

					if (voipCBase != null)
					{
						foreach (CVoipPhone phone in ((CTimpDeviceProps)dev.DeviceProps).VoipBase.VoipPhone)
						{
							C1Packet.SPayload tmpVoipPayload;
							if (phone.GetPayloadData(out tmpVoipPayload))
							{
								voipCBase.VoipPhone[(int)phone.ID].SetPayloadData(tmpVoipPayload, true, false);
							}
						}
					}
				}
			}

			SyncDeviceSettings();
		}

		///<summary>
		/// This function synchornizes hardware settings in the shadow or backup kernel with whatever is in the device scratchpad kernel.
		///</summary>
		public void SyncDeviceSettings()
		{
			// See if we have a running values wrapper, if not return
			if (!HaveRunningValuesWrapper())
			{
				return;
			}

			//Grab an easy to reference copy of the running values kernel wrapper
			Kernel liveKern = RunningValuesWrapper.TheKernel;

			// See if we have a active kernel wrapper, if not return
			if (!HaveActiveKernelWrapper())
			{
				return;
			}

			Kernel ourKern = ActiveKernelWrapper.TheKernel;
			// Iterate over each device in the backup/shadow kernel and check for device settings we want to apply from the live connected device
			foreach (Device dev in liveKern.GetAllDevicesByStackOrder())
			{
				// Callsign is universal to both Ethernet and wireless connection configs
				// We save this only for the object we are iterating, which corresnponds to the current backup value.
				if (((CTimpDeviceProps)dev.DeviceProps).TelcoConfig != null)
				{
					((CTimpDeviceProps)ourKern.GetDevice(dev.ID).DeviceProps).TelcoConfig = new CTelcoConfig(
						((CTimpDeviceProps)dev.DeviceProps).TelcoConfig);
				}

				// CVoipBase object exists
				if (((CTimpDeviceProps)dev.DeviceProps).VoipBase != null)
				{
					((CTimpDeviceProps)ourKern.GetDevice(dev.ID).DeviceProps).VoipBase = new CVoipBase((
						(CTimpDeviceProps)dev.DeviceProps).VoipBase);
				}

				// There is no scratchpad 
				if (((CTimpDeviceProps)dev.DeviceProps).SkypeBase != null)
				{
					((CTimpDeviceProps)ourKern.GetDevice(dev.ID).DeviceProps).SkypeBase =
						new CVoipSkypeBase(((CTimpDeviceProps)dev.DeviceProps).SkypeBase);
				}

				//CEthernet object exists
				if (((CTimpDeviceProps)dev.DeviceProps).EthernetValues != null)
				{
					// The loop length comes from the live device, so the active device's
					// EthernetValues array must be at least as long.
					for (int x = 0; x < ((CTimpDeviceProps)dev.DeviceProps).EthernetValues.Length; ++x)
					{
						((CTimpDeviceProps)ourKern.GetDevice(dev.ID).DeviceProps).EthernetValues[x] = new CEthernetValues(
							((CTimpDeviceProps)dev.DeviceProps).EthernetValues[x]);
					}
				}

				// CCameraProps object exists
				if (((CTimpDeviceProps)dev.DeviceProps).CameraProps != null)
				{
					CameraProps cameraPropsObj = liveKern.GetCameraPropObj(((CTimpDeviceProps)dev.DeviceProps).CameraProps.ModelID);
					if (cameraPropsObj != null)
						ourKern.ReplaceCameraPropsObject(new CameraProps(cameraPropsObj.GetRmrObject()));
				}
			}

			// Iterate over each PLink device in the backup/shadow kernel and check for device settings we want to apply from the live connected device
			foreach (IPLinkDeviceProps plinkdev in liveKern.GetAllPLinkDevices(PlinkDeviceInfo.PlinkProductID.Dialog20))
			{
				if (plinkdev.GetRoomRObject() is CDialog20DeviceProps)
				{
					// The props are saved for the split plink and then loaded over the corresponding joined 
					ourKern.ReplacePlinkDevPropsObj(new WDialog20DeviceProps(new CDialog20DeviceProps((CDialog20DeviceProps)plinkdev.GetRoomRObject()) { ModelID = plinkdev.ID }));
				}
			}
		}


		// On IK main window call: Push

		///<summary>
		/// Wraps pushing thr SDF file to the to the audio processor
		///</summary>
		///<param name="majorVersion">File version</param>
		///<param name="minorVersion">File version</param>
		public bool PushDocument(int majorVersion, int minorVersion)
		{
			List<uint> deviceIDs = ActiveKernelWrapper.TheKernel.GetDeviceIDs();
			// Requires at least one device; an empty kernel throws here. The card type result is
			// not used.
			Device dev = ActiveKernelWrapper.TheKernel.GetDevice(deviceIDs[0]);
			ActiveKernelWrapper.TheKernel.GetCardType(dev.ID, 0);
			string tempSdfFile = Path.GetTempFileName();

			byte[] data;
			CKernel sdf;

			data = Serializer.GenerateSDFForFileSerializationII(ActiveKernelWrapper.TheKernel, EUtahConsoleApp.TelvevanNR, majorVersion, minorVersion, tempSdfFile, out sdf);
			// The temp file is only needed while the SDF is generated and is deleted right after.
			// Here a null result is still pushed, unlike in CommitDocument.
			File.Delete(tempSdfFile);

			RmrProtocol_V10.CTimpDeviceProps[] devices = RunningValuesWrapper.TheKernel.GetDeviceAll()
				.Where(r =>{ return r.DeviceProps is RmrProtocol_V10.CTimpDeviceProps; })
				.Select(r => {return (CTimpDeviceProps)((RmrProtocol_V10.CTimpDeviceProps)r.DeviceProps).GetRmrObject(); }).ToArray();

			return CommMgr.PushSDF(sdf, data, ActiveKernelWrapper.FileName, false, devices, devices);
		}

		// On IK main window call: Commit

		///<summary>
		///Wraps committing the SDF file to the ActiveKernelWrapper.FileName for caching and saves the current pccp file with all the default values for missing ones as well
		///</summary>
		///<param name="majorVersion">File version</param>
		///<param name="minorVersion">File version</param>
		public bool CommitDocument(int majorVersion, int minorVersion)
		{
			//Commit the SDF file.

			List<uint> deviceIDs = ActiveKernelWrapper.TheKernel.GetDeviceIDs();
			Device dev = ActiveKernelWrapper.TheKernel.GetDevice(deviceIDs[0]);
			ActiveKernelWrapper.TheKernel.GetCardType(dev.ID, 0);
			string tempSdfFile = Path.GetTempFileName();
			byte[] data;
			CKernel sdf;
			// Commit the file
			data = Serializer.GenerateSDFForFileSerializationII(ActiveKernelWrapper.TheKernel, EUtahConsoleApp.TelvevanNR, majorVersion, minorVersion, tempSdfFile, out sdf);

			// On failure the temp file is left on disk because the return comes before the delete.
			if (data == null) return false;

			File.Delete(tempSdfFile);

			RmrProtocol_V10.CTimpDeviceProps[] devices = RunningValuesWrapper.TheKernel.GetDeviceAll()
				.Where(r => { return r.DeviceProps is RmrProtocol_V10.CTimpDeviceProps;	})
				.Select(r => { return (CTimpDeviceProps)((RmrProtocol_V10.CTimpDeviceProps)r.DeviceProps).GetRmrObject(); }).ToArray();


			#region Save PCCP File to same location as 
			//Save the PCCP2x
			// This is so doh,  the SDF file has no meta data info, meaning we have no idea what file was passed into this routine. 
			//Since the ActiveKernelWrapper always has the filename, always use this to figure out what filename and name and then build 
			// a default directory

			string pccpFilePath = string.Empty;

			// The file name wins over the project name; if both are empty, committing throws.
			if (string.Empty != ActiveKernelWrapper.FileName)
				pccpFilePath = ActiveKernelWrapper.FileName;
			else
			{
				if (ActiveKernelWrapper.TheKernel.ProjectName != string.Empty)
				{
					pccpFilePath = ActiveKernelWrapper.TheKernel.ProjectName;
				}
				else
				{
					throw new ArgumentNullException("Cannot find the file name");
				}
			}

			// The check is case sensitive, so a name ending in ".pccp2x" gets ".PCCP2X" appended
			// again.
			if (!pccpFilePath.Contains(".PCCP2X"))
				pccpFilePath += ".PCCP2X";


			return CommMgr.CommitSDF(data, pccpFilePath, devices, devices);
			#endregion //  Save PCCP File to same location as 

		}

		// On IK main window call: Done 
		/// <summary>
		/// Refreshes the copy of the running values once the live values have been retrieved.
		/// </summary>
		public void DoneGettingLiveValues()
		{
			ReCopyRunningValuesCopy();
		}


		///<summary>
		/// This function will save the running values or live values saved in the RunningValuesWrapper as an SDF file to disk
		///</summary>
		///<param name="filename">Output path of SDF file</param>
		public bool SaveLiveValuesToFile(string filename)
		{
			bool retVal = false;
			UIServices.SetBusyState();

			// Verify that the RunningValues wrapper is present, if so proceed
			if (RunningValuesWrapper != null)
			{
				retVal = true;
				// The file is created and truncated before serialization, so a serialization
				// failure leaves an empty or partial file. Only IOException is caught; other
				// exceptions escape after the stream is closed.
				FileStream fs = new FileStream(filename, FileMode.Create);
				if (fs != null)
				{
					try
					{
						// The file version is fixed at 10.1 here, independent of the versions
						// passed to PushDocument and CommitDocument.
						byte[] sdfData = Serializer.GenerateSDFForFileSerialization(RunningValuesWrapper.TheKernel, EUtahConsoleApp.TelvevanNR, 10, 1);
						fs.Write(sdfData, 0, sdfData.Length);
					}
					catch (IOException e)
					{
						_logger.Error("Failed to write configuration. Reason: " + e.Message);
						retVal = false;
					}
					finally
					{
						fs.Close();
					}
					ISerializeTranslation conversionTunnel = CommMgr.GetConversionDataTunnel();
					if (conversionTunnel != null)
					{
						// The translation runs even if writing failed, as long as the stream was
						// opened.
						conversionTunnel.SerializeTranslation(filename);
					}
				}
			}

			return retVal;
		}

		///<summary>
		/// This function will save the running values or live values saved in the RunningValuesWrapper as an PCCP file to disk
		///</summary>
		///<param name="filename">Output path of PCCP file</param>
		///<param name="applyCurrentValues">apply the current flow view and partition presets to the backup kernel before saving</param>
		public bool SaveLiveProjectToFile(string filename, bool applyCurrentValues)
		{
			bool retVal = false;

			UIServices.SetBusyState();

			if (applyCurrentValues)
			{
				// update current flow view and partition preset to backup kernel before save to xml
				SyncAllActivePartitionPresets();
			}

			// Verify that the RunningValues wrapper is present, if so proceed
			if (RunningValuesWrapper != null)
			{
				CFileContainer fc = new CFileContainer();
				// The saved project is the active kernel, not the running values kernel; the
				// running values wrapper only gates whether saving happens.
				fc.Kernel = new CKernel(Serializer.ProduceCKernel(ActiveKernelWrapper.TheKernel));
				try
				{
					// Runs on the serialized copy, so clearing the DNS fields never alters the
					// live model. Every device must have a VoipBase or this throws.
					FixInvalidCharactersInUnusedProperties(ref fc);
					retVal = C1Packet.ObjectToZippedXml(fc, Path.GetFileName(filename), Path.GetDirectoryName(filename));
				}
				catch (Exception e)
				{
					LoggerService.GetLogger().Error("[KernelMgr][" + System.Reflection.MethodBase.GetCurrentMethod().Name + "] threw exception " + e.Message);
					retVal = false;
				}
			}

			return retVal;
		}

		private void FixInvalidCharactersInUnusedProperties(ref RmrProtocol_V10.CFileContainer fc)
		{
			foreach (CTimpDeviceProps timpProps in fc.Kernel.TimpDevicePropObjs)
			{
				timpProps.VoipBase.DNSDomain1 = string.Empty;
				timpProps.VoipBase.DNSDomain2 = string.Empty;
				timpProps.VoipBase.DNSDomain3 = string.Empty;
				timpProps.VoipBase.DNSDomain4 = string.Empty;
				timpProps.VoipBase.DNSDomain5 = string.Empty;
				timpProps.VoipBase.DNSServer1 = string.Empty;
				timpProps.VoipBase.DNSServer2 = string.Empty;
				timpProps.VoipBase.DNSServer3 = string.Empty;
				timpProps.VoipBase.DNSServer4 = string.Empty;
				timpProps.VoipBase.DNSServer5 = string.Empty;
			}
		}

		///<summary>
		/// Callback function for the pull SDF file comms command, this function should be referenced during any 
		/// communication command which cause the SDF file to be pulled from the and audio processor.
		///</summary>
		///<param name="packetData">Packet data in base 1 command format</param>
		///<param name="fileName"></param>
		///<param name="pullToLoad"></param>
		///<param name="firmwareCompatible"></param>
		private void HandleIncomingSDF(IRCommand packetData, string fileName, bool pullToLoad, bool firmwareCompatible = true)
		{
			// Check to see if we loading in the results of a previously initiated pull file or and async pushed 
			if (!pullToLoad || !CommMgr.IsConnected())
			{
				return; // this is not async SDF data pull
			}

			// We have a compatability issue with pulling files off of legacy console app versions 4 and under. THe new configs will throw a misaligment exception
			if (!firmwareCompatible)
			{
				// Raised without a null check, so an unsubscribed event throws here.
				FailedSDFImportEvent(FailedToImportSDFReasons.IncompatibleFirmwareVersion, 1);
				return;
			}

			if ( packetData.PayloadType == RmrProtocol_V10.Constants.EPayloadType.GetSystemFileCmd )
			{
				RmrProtocol_V10.CGetSystemFileCmd sysFile = (CGetSystemFileCmd)packetData;
					
				if (sysFile.SuccessStatus)
				{
					DispatcherPriority busyPriority = DispatcherPriority.Render;
					Action busyAction = new Action(() =>
					{
						UIServices.SetBusyState();
					});
					// Posted asynchronously at Render priority because this callback may come from
					// a non-UI thread.
					Application.Current.Dispatcher.BeginInvoke(busyAction, busyPriority);

                    // Also check for the major version program here, if PP is running anything older than 4.0 we cannot push file
                    if(new Serializer().ReadUtahConsoleFileHeader(EUtahConsoleApp.TelvevanNR, 0, sysFile.SystemFile).Item3 == FailedToImportSDFReasons.IncompatibleFirmwareVersion)
                    {
                        FailedSDFImportEvent?.Invoke(FailedToImportSDFReasons.IncompatibleFirmwareVersion, 0);
                        // A file from unsupported firmware disconnects the device instead of
                        // loading.
                        CommMgr.Disconnect(EDisconnectReason.FwVersionStoppedPush);
                        return;
                    }

					if( !LoadWrappers(sysFile.SystemFile, sysFile.BinaryFilename, false) )
                    {
						FailedSDFImportEvent?.Invoke( FailedToImportSDFReasons.UnknownError, 0);
                    }
					else
						((TNRunValuesKernelWrapper)RunningValuesWrapper).RequestLiveValues();
				}
			}

		}

		///<summary>
		/// This function synchornizes the physical room object in the shadow or backup kernel withthe live running values.
		///</summary>
		public void SyncPhysicalRoom()
		{
			//Grab an easy to reference copy of the running values kernel wrapper
			Kernel liveKern = RunningValuesWrapper.TheKernel;

			Kernel ourKern = ActiveKernelWrapper.TheKernel;
			uint controlRoomID = liveKern.GetFirstPhysicalRoom().ID;

			// We iterate throughout our list of active paritions.  Each partition corresponds to a flowview page
			// we will acquire the flowview data from the running values kernel and copy it into the active kernel
			// we will also acquire the partition preset into the active partition preset
			var activePartList = (RunningValuesWrapper as TNRunValuesKernelWrapper).GetActivePartitions();

			foreach (Tuple<Subroom, AudioConfiguration> pair in activePartList)
			{
				uint currentSubroomId =  pair.Item1.ID;

				if(controlRoomID != 0)
				{
					PhysicalRoom liveRoom  = liveKern.GetPhysicalRoom(controlRoomID);
					if (liveRoom == null) return;
					// Only subroom IDs come from the active partitions; the configuration part of
					// each pair is unused here.
					ourKern.GetPhysicalRoom(controlRoomID).ReplaceMixerBlockAndBoundaryBox(liveRoom, currentSubroomId);
				}
			}
		}
		#endregion // Round trip
		///<summary>
		/// Deserializes the SDF byte array into the backup kernel wrapper and the running values wrapper
		///</summary>
		///<param name="sdfByteArray">SDF file data</param>
		///<param name="fileName">file name, will end up being the wrapper's FileName property</param>
		///<param name="isFromPushFile">flags whether sdf byte array is from a locally saved PCCP or a live push file</param>
		public bool LoadWrappers( byte[] sdfByteArray,string fileName, bool isFromPushFile )
		{
			Serializer serializer = new Serializer();
			Kernel backupKernel = null;
			Kernel RunningValuesKernel = null;

			try
			{
				backupKernel = serializer.DeserializeDSSDF(sdfByteArray, CommMgr);
				// The same bytes are deserialized twice to get two independent kernels: one
				// becomes the hosted model, the other the untouched snapshot that
				// HasLiveValuesChanged compares against.
				RunningValuesKernel = serializer.DeserializeDSSDF(sdfByteArray, CommMgr);

			}
			catch (Exception ex)
			{
				LoggerService.GetLogger().Error("[KernelMgr][LoadWrappers] 1 Error {0} ", ex.ToString());
				return false;
			}
			if (backupKernel == null || RunningValuesKernel == null)
				return false;

			if ( ActiveKernelWrapper != null)
			{
				ActiveKernelWrapper.PrepareToShutdown();
				ActiveKernelWrapper = null;
			}

			ActiveKernelWrapper = new TNPlanKernelWrapper(backupKernel, CommMgr, _nextKernelWrapperID++, fileName);

			if( RunningValuesWrapper != null)
			{
				// Listeners are told the old running values are gone before the wrapper is shut
				// down and replaced, so the interface stops reading from it first. This call has
				// no null check, so a subscriber is required once a running values wrapper exists.
				RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.Inactive, true);				
				DeactivateRunningValuesWrapper();
				RunningValuesWrapper = null;
			}

			// The running values wrapper is built on backupKernel, the same instance the active
			// wrapper hosts, so live edits land directly in the saved copy's model;
			// RunningValuesKernel is kept apart only as the comparison baseline.
			RunningValuesWrapper = new TNRunValuesKernelWrapper(backupKernel, ActiveKernelWrapper.TheKernel, CommMgr, _nextKernelWrapperID++, fileName, isFromPushFile)
			{
				Name = "RunningValuesWrapper"
			};

			// The snapshot must be taken from the second deserialization; assigning backupKernel
			// here would make every later comparison equal and report no change.
			RunningValuesCopy = RunningValuesKernel;

			((TNRunValuesKernelWrapper)RunningValuesWrapper).LiveValuesConsumedEvt += LiveValuesConsumedHandler;

			((TNRunValuesKernelWrapper)RunningValuesWrapper).UpdatedPartitionPresetLoadedEvt += UpdatedPresetLoadedHandler;
			SubscribeToModelChangeEvents(backupKernel);

			CKernel cKernel = Serializer.ProduceCKernel(backupKernel);
			// The group dictionary and cKernel are built and then discarded; only the component
			// group filter below shows which group types are left out.
			Dictionary<string, RmrProtocol_V10.Constants.EDataType> groupDictionary = new Dictionary<string, RmrProtocol_V10.Constants.EDataType>();
			foreach (ComponentGroup componentGroup in backupKernel.GetFirstPhysicalRoom().ComponentGroups.Values)
			{
				if (componentGroup.RoutableGroupType != ERoutableType.GPIMeterArrayData && componentGroup.RoutableGroupType != ERoutableType.SurfaceBargraphArray)
				{
					RmrProtocol_V10.Constants.EDataType dataType = componentGroup.RoutableGroupType == ERoutableType.NoiseGateArray ? RmrProtocol_V10.Constants.EDataType.TNNoiseGateArray : RmrProtocol_V10.Constants.EDataType.TNMicLimitArray;
					groupDictionary.Add(componentGroup.Name, dataType);
				}
			}
			return true;
		}

		/// <summary>
		/// Handles partition preset changes from the comm manager; no action is taken here.
		/// </summary>
		///<param name="partPresetChange">Partition preset change event param</param>
		private void PresetChangedEventHandler(CPartitionPresetChange partPresetChange)
		{
		}

        private void DividerChangedEventHandler(CDividerStateChange divStateChange)
        {
            // Acts only when the divider state is empty or whitespace, and records the GPIO
            // override as 1 or 0 in the view state.
            if ( HaveRunningValuesWrapper() &&  string.IsNullOrWhiteSpace(divStateChange.DividerState ) && RunningValuesWrapper is TNRunValuesKernelWrapper)
            {
                TNRunValuesKernelWrapper playBackWrapper = (TNRunValuesKernelWrapper)RunningValuesWrapper;

                int gpioOveride = divStateChange.DividerGpioOverride == true ? 1 : 0;

                var viewStateMgr = playBackWrapper?.ViewStateMgr;
                viewStateMgr?.SetStateInt("DividerControlIsGPIOOveride", gpioOveride );
            }
        }

		private void LiveValuesConsumedHandler(bool success)
		{
			try
			{
				if (!success)
				{
					Application.Current.Dispatcher.Invoke(new Action(() =>
					{
						C1MessageBox.Show(Resources.LiveValuesFailure,
										Resources.Error,
										MessageBoxButton.OK, MessageBoxImage.Hand);
					}), DispatcherPriority.Normal);
				}

				// A running values wrapper of another type gives null here, which throws and is
				// logged by the catch below.
				TNRunValuesKernelWrapper runValKernelWrapper = RunningValuesWrapper as TNRunValuesKernelWrapper;

				// Having no active partitions is treated as failure even when the values were
				// consumed successfully.
				if( runValKernelWrapper.GetActivePartitions().Count == 0)
				{
					success = false;
				}

				if (RunningValuesWrapperStatusEvt != null)
				{
					RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.LiveValuesConsumed, success);
				}
				if (ActiveKernelWrapperChanged != null)
				{
					// A null original wrapper is passed so listeners refresh even though the
					// active wrapper did not change.
					ActiveKernelWrapperChanged(null, ActiveKernelWrapper);
				}
			}
			catch (Exception ex)
			{
				LoggerService.GetLogger().Error("[KernelMgr][ LiveValuesConsumedHandler] Error {0} ", ex.ToString());
			}
		}

		private void UpdatedPresetLoadedHandler(CPartitionPresetChange partPresetChange)
		{
			if (RunningValuesWrapperStatusEvt != null)
			{
				RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.UpdatePresetLoaded, true);
			}

			if (ActiveKernelWrapperChanged != null)
			{
				ActiveKernelWrapperChanged(null, ActiveKernelWrapper);
			}
		}

		private void SubscribeToModelChangeEvents(Kernel kern)
		{
			//Subscribe to model change events to propagate the underlying model change events to up the presentation layer
			foreach (PhysicalRoom physRoom in kern.GetPhysicalRoomList())
			{
				physRoom.PhysRoomChangedEvent += PhysRoom_PhysRoomChangedEvent;
			}
		}

		private void UnsubscribeToModelChangeEvents(Kernel kern)
		{
			foreach (PhysicalRoom physRoom in kern.GetPhysicalRoomList())
			{
				physRoom.PhysRoomChangedEvent -= PhysRoom_PhysRoomChangedEvent;
			}
		}

		/// <summary>
		/// This handler subscribes to the model change of the underlying physical room. we transmit info to higher layers as 
		/// model changed by action, this will allow us to use one subscriber for it in the ViewModel and to determine what kind of model
		/// change occurred
		/// </summary>
		private void PhysRoom_PhysRoomChangedEvent(uint physRoomID, uint subroomID, uint audioConfigID, PhysicalRoom.PhysRoomModifiedEventType roomModEventType)
		{
			if (ModelChangedEvent != null)
			{
				ModelChangedPayload payload;
				switch (roomModEventType)
				{
					case PhysicalRoom.PhysRoomModifiedEventType.PreMixChanged:
						payload = new ModelChangedPayload(EChangeAction.NewChannelValues, physRoomID, subroomID, audioConfigID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.PreGainChanged:
						payload = new ModelChangedPayload(EChangeAction.NewChannelGain, physRoomID, subroomID, audioConfigID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.BlockValueChanged:
						payload = new ModelChangedPayload(EChangeAction.NewNodeGain, physRoomID, subroomID, audioConfigID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.PostMixChanged:
						// Post events carry no audio configuration ID, unlike the pre events
						// above.
						payload = new ModelChangedPayload(EChangeAction.NewChannelValues, physRoomID, subroomID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.PostGainChanged:
						payload = new ModelChangedPayload(EChangeAction.NewChannelGain, physRoomID, subroomID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.PostMeterChanged:
						payload = new ModelChangedPayload(EChangeAction.NewNodeGain, physRoomID, subroomID);
						break;

					case PhysicalRoom.PhysRoomModifiedEventType.PartialSubroomRefresh:
						payload = new ModelChangedPayload( EChangeAction.PartialRefreshSubroom, physRoomID, subroomID);
						break;

					default:
						// Other event types are dropped without notifying the view model.
						return;
				}

				ModelChangedEvent(payload);
			}
		}

	}
}
