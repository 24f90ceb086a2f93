/*
 * Holds the lookup tables shared by the location ID transforms and declares the two conversions
 * each concrete transform must supply. The tables are static fields, so every subclass and
 * instance reads the same dictionaries. The GreenRiver transform, for example, uses
 * RoomrToModelMap both to decide whether it handles a node type itself and to turn that type into
 * a logical component type. Concrete transforms convert a location ID to a dotted name string and
 * back, always against a room model passed in by the caller.
 */
using System.Collections.Generic;
using Common;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using static RmrProtocol_V10.DeviceInfo;
using static Common.Devices.PlinkDeviceInfo;
using Common.Devices;
using Common.Interfaces;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace MacroCommandCompiler.Utils
{
	internal abstract class LocationIDTransformStrategy
	{
		/// <summary>
		/// Maps a protocol data type to the model's routable type. Keys must be unique: a
		/// collection initializer calls Add, so a duplicate would throw during type initialization,
		/// and every later use of the class would fail. This table covers mixers, gates, HDMI
		/// output and display, which RoomrToModelMap lacks. IR, room combiner and speaker appear
		/// only in RoomrToModelMap.
		/// </summary>
		protected static Dictionary<EDataType, ERoutableType> RoomrToRoutableType = new Dictionary<EDataType, ERoutableType>
		{
		    {
		        EDataType.DTY_CONNECTABLE_NOT_USED,
		        ERoutableType.AudioIO
		    },
		    {
		        EDataType.DTY_C_AUDIO_MIXER,
		        ERoutableType.AudioMixer
		    },
		    {
		        EDataType.DTY_C_GN_MIXER,
		        ERoutableType.GenericMixer
		    },
		    {
		        EDataType.DTY_C_GATE,
		        ERoutableType.Gate
		    },
		    {
		        EDataType.DTY_C_SWT_VIDEO_256,
		        ERoutableType.SwitcherVideo
		    },
		    {
		        EDataType.DTY_C_VIRTUAL_SWITCHER_74X,
		        ERoutableType.VirtualSwitcher
		    },
		    {
		        EDataType.DTY_C_DANTE_INPUT_I,
		        ERoutableType.DanteInput
		    },
		    {
		        EDataType.DTY_C_DANTE_INPUT_O,
		        ERoutableType.DanteOutput
		    },
		    {
		        EDataType.DTY_C_HDMI_INPUT,
		        ERoutableType.HDMIInput
		    },
		    {
		        EDataType.DTY_C_SWT_AUDIO_20_I,
		        ERoutableType.SwitcherInput
		    },
		    {
		        EDataType.DTY_C_SWT_AUDIO_20_O,
		        ERoutableType.SwitcherOutput
		    },
		    {
		        EDataType.DTY_C_VIDEO_MIXER_256,
		        ERoutableType.VideoMixer
		    },
		    {
		        EDataType.DTY_C_CAMERA_SWITCHER,
		        ERoutableType.CameraSwitcher
		    },
		    {
		        EDataType.DTY_C_HDMI_OUTPUT,
		        ERoutableType.HDMIOutput
		    },
		    {
		        EDataType.DTY_C_DISPLAY,
		        ERoutableType.Display
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_16_I,
		        ERoutableType.DanteAudioIn16
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_4_I,
		        ERoutableType.DanteAudioIn4
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_8_I,
		        ERoutableType.DanteAudioIn8
		    },
		    {
		        EDataType.DTY_C_DANTE_ROUTE,
		        ERoutableType.DanteRoute
		    },
		    {
		        EDataType.DTY_C_DANTE_VIDEO_INPUT_I,
		        ERoutableType.DanteVideoIn
		    },
		    {
		        EDataType.DTY_C_DANTE_VIDEO_INPUT_O,
		        ERoutableType.DanteVideoOut
		    },
		    {
		        EDataType.DTY_C_CAMERA_PRESET_CONTROLLER,
		        ERoutableType.CameraPresetControl
		    },
		    {
		        EDataType.DTY_C_SCALER,
		        ERoutableType.Scaler
		    },
		    {
		        EDataType.DTY_C_AUDIO_INPUT,
		        ERoutableType.AudioInput
		    },
		    {
		        EDataType.DTY_C_AUDIO_OUTPUT,
		        ERoutableType.AudioOutput
		    },
		    {
		        EDataType.DTY_C_SWITCHER_70X,
		        ERoutableType.Switcher
		    },
		    {
		        EDataType.DTY_C_VIDEO_INPUT_8X1,
		        ERoutableType.VideoInput8X1
		    },
		    {
		        EDataType.DTY_C_VIDEO_OUTPUT_1X8,
		        ERoutableType.VideoOutput1X8
		    },
		    {
		        EDataType.DTY_C_EMG_ALARM,
		        ERoutableType.EmgAlarm
		    },
		    {
		        EDataType.DTY_C_AMPLIFIER,
		        ERoutableType.Amplifier
		    }
		};

		/// <summary>
		/// Maps a protocol data type to a logical component type. In the GreenRiver transform its
		/// keys decide which node types are resolved locally, so adding a key moves that type from
		/// delegation to a model lookup by physical address. HDMI input maps to DISPLAY here, while
		/// the routable table gives HDMIInput, so the two tables cannot be used in place of each
		/// other.
		/// </summary>
		protected static Dictionary<EDataType, ELogicalComponentType> RoomrToModelMap = new Dictionary<EDataType, ELogicalComponentType>
		{
		    {
		        EDataType.DTY_CONNECTABLE_NOT_USED,
		        ELogicalComponentType.AUDIO_IO
		    },
		    {
		        EDataType.DTY_C_IR,
		        ELogicalComponentType.DEVICE
		    },
		    {
		        EDataType.DTY_C_C_ROOM_COMBINER,
		        ELogicalComponentType.ROOM_COMBINE
		    },
		    {
		        EDataType.DTY_C_SPEAKER,
		        ELogicalComponentType.SPEAKER
		    },
		    {
		        EDataType.DTY_C_SWT_VIDEO_256,
		        ELogicalComponentType.VID_SWITCHER
		    },
		    {
		        EDataType.DTY_C_VIRTUAL_SWITCHER_74X,
		        ELogicalComponentType.VIRT_SWITCHER
		    },
		    {
		        EDataType.DTY_C_DANTE_INPUT_I,
		        ELogicalComponentType.DANTE_INPUT_I
		    },
		    {
		        EDataType.DTY_C_DANTE_INPUT_O,
		        ELogicalComponentType.DANTE_INPUT_O
		    },
		    {
		        EDataType.DTY_C_HDMI_INPUT,
		        ELogicalComponentType.DISPLAY
		    },
		    {
		        EDataType.DTY_C_SWT_AUDIO_20_I,
		        ELogicalComponentType.AUDIO_SWITCHER_INPUT
		    },
		    {
		        EDataType.DTY_C_SWT_AUDIO_20_O,
		        ELogicalComponentType.AUDIO_SWITCHER_OUTPUT
		    },
		    {
		        EDataType.DTY_C_VIDEO_MIXER_256,
		        ELogicalComponentType.VID_MIXER
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_16_I,
		        ELogicalComponentType.DANTE_AUDIO_INPUT_16_I
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_4_I,
		        ELogicalComponentType.DANTE_AUDIO_INPUT_4_I
		    },
		    {
		        EDataType.DTY_C_DANTE_AUDIO_INPUT_8_I,
		        ELogicalComponentType.DANTE_AUDIO_INPUT_8_I
		    },
		    {
		        EDataType.DTY_C_DANTE_ROUTE,
		        ELogicalComponentType.DANTE_ROUTE
		    },
		    {
		        EDataType.DTY_C_DANTE_VIDEO_INPUT_I,
		        ELogicalComponentType.DANTE_VIDEO_IN
		    },
		    {
		        EDataType.DTY_C_DANTE_VIDEO_INPUT_O,
		        ELogicalComponentType.DANTE_VIDEO_OUT
		    },
		    {
		        EDataType.DTY_C_CAMERA_SWITCHER,
		        ELogicalComponentType.CAMERA_SWITCHER
		    },
		    {
		        EDataType.DTY_C_CAMERA_PRESET_CONTROLLER,
		        ELogicalComponentType.CAMERA_PRESET_CONTROLLER
		    },
		    {
		        EDataType.DTY_C_SCALER,
		        ELogicalComponentType.SCALER
		    },
		    {
		        EDataType.DTY_C_AUDIO_INPUT,
		        ELogicalComponentType.AUDIO_INPUT
		    },
		    {
		        EDataType.DTY_C_AUDIO_OUTPUT,
		        ELogicalComponentType.AUDIO_OUTPUT
		    },
		    {
		        EDataType.DTY_C_SWITCHER_70X,
		        ELogicalComponentType.SWITCHER
		    },
		    {
		        EDataType.DTY_C_VIDEO_INPUT_8X1,
		        ELogicalComponentType.VID_INPUT_8X1
		    },
		    {
		        EDataType.DTY_C_VIDEO_OUTPUT_1X8,
		        ELogicalComponentType.VID_OUTPUT_1X8
		    },
		    {
		        EDataType.DTY_C_EMG_ALARM,
		        ELogicalComponentType.EMG_ALARM
		    },
		    {
		        EDataType.DTY_C_AMPLIFIER,
		        ELogicalComponentType.AMPLIFIER
		    }
		};

		/// <summary>
		/// Maps a logical component type to a PlinkDeviceObject. Only some types have entries, and
		/// the indexer throws KeyNotFoundException for others, such as the Dante types, so lookups
		/// of arbitrary types need TryGetValue or ContainsKey. USER_DEFINED maps to Macros,
		/// although no protocol type in RoomrToModelMap produces it. The field is public and
		/// writable, so a change made by any caller is seen by every transform.
		/// </summary>
		public static Dictionary<ELogicalComponentType, PlinkDeviceObject> mapLogicalCompTypeToPLinkDeviceObj = new Dictionary<ELogicalComponentType, PlinkDeviceObject>
		{
		    {
		        ELogicalComponentType.DEVICE,
		        PlinkDeviceObject.IR
		    },
		    {
		        ELogicalComponentType.ROOM_COMBINE,
		        PlinkDeviceObject.RoomCombine
		    },
		    {
		        ELogicalComponentType.SPEAKER,
		        PlinkDeviceObject.Speaker
		    },
		    {
		        ELogicalComponentType.VID_SWITCHER,
		        PlinkDeviceObject.VidSwitcher
		    },
		    {
		        ELogicalComponentType.VIRT_SWITCHER,
		        PlinkDeviceObject.VirtSwitcher
		    },
		    {
		        ELogicalComponentType.USER_DEFINED,
		        PlinkDeviceObject.Macros
		    },
		    {
		        ELogicalComponentType.AUDIO_INPUT,
		        PlinkDeviceObject.AudioInput
		    },
		    {
		        ELogicalComponentType.AUDIO_OUTPUT,
		        PlinkDeviceObject.AudioOutput
		    },
		    {
		        ELogicalComponentType.SCALER,
		        PlinkDeviceObject.Scaler
		    },
		    {
		        ELogicalComponentType.SWITCHER,
		        PlinkDeviceObject.Switcher
		    },
		    {
		        ELogicalComponentType.VID_INPUT_8X1,
		        PlinkDeviceObject.VidInput8x1
		    },
		    {
		        ELogicalComponentType.VID_OUTPUT_1X8,
		        PlinkDeviceObject.VidOutput1x8
		    },
		    {
		        ELogicalComponentType.EMG_ALARM,
		        PlinkDeviceObject.EmgAlarm
		    },
		    {
		        ELogicalComponentType.AMPLIFIER,
		        PlinkDeviceObject.Amplifier
		    }
		};

		/// <summary>
		/// Builds a location ID from a dotted name. The GreenRiver implementation returns null when
		/// the name resolves to nothing it can turn into an ID.
		/// </summary>
		internal abstract CLocationID StringToLocationID(IRoomResources roomModel, string locationString);

		/// <summary>
		/// Builds the dotted name for a location ID; kernel is optional and defaults to null. The
		/// GreenRiver implementation returns an empty string when no component matches and throws
		/// InvalidOperationException when several do.
		/// </summary>
		internal abstract string LocationIDToString(IRoomResources roomModel, CLocationID location, Kernel kernel = null);
	}
}
