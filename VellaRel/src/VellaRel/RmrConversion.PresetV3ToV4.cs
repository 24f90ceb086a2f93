/*
 * Converts a preset between the IxteLix shape and the RmrProtocol_V4 shape, in both directions, as
 * extension methods on the partial RmrConversion class. Each method builds a new target preset and
 * fills it collection by collection: it allocates a target array as long as the source array, then
 * converts each element by index through that element type's own ConvertUp or ConvertDown
 * overload. Plain ID and Name values are assigned directly, and LocationID goes through its own
 * conversion. The only collection whose name differs between the two shapes is the IxteLix
 * Submixes array, which corresponds to the V4 ProcBlocks array.
 */
namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// Every array property of the source is read through Length before its elements are
		/// touched, so a null array in the source throws NullReferenceException, while an empty
		/// array yields an empty target array. Element order is kept: source index i always lands
		/// at target index i.
		/// </summary>
		public static RmrProtocol_V4.CPreset ConvertUp(this IxteLix.CPreset obj)
		{
			// The object initializer allocates only BasicMicrophones; every other target array is
			// assigned by the statements that follow, so a target array stays at its default until
			// its own step runs.
			var rtnVal = new RmrProtocol_V4.CPreset
				{
					BasicMicrophones = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophones.Length]
				};
			// Each element is converted by the ConvertUp overload for its type, so any per-element
			// rules, such as defaults for members that have no counterpart in the other shape,
			// live in those overloads and not here.
			for (int i = 0; i < obj.BasicMicrophones.Length; i++)
			{
				rtnVal.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
			}
			rtnVal.ConvergeMatrixEvents = new RmrProtocol_V4.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
			{
				rtnVal.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
			}
			rtnVal.Crosspoints = new RmrProtocol_V4.CCrosspoint[obj.Crosspoints.Length];
			for (int i = 0; i < obj.Crosspoints.Length; i++)
			{
				rtnVal.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
			}
			rtnVal.DanteInput = new RmrProtocol_V4.CDanteInput[obj.DanteInput.Length];
			for (int i = 0; i < obj.DanteInput.Length; i++)
			{
				rtnVal.DanteInput[i] = obj.DanteInput[i].ConvertUp();
			}
			rtnVal.DanteOutput = new RmrProtocol_V4.CDanteOutput[obj.DanteOutput.Length];
			for (int i = 0; i < obj.DanteOutput.Length; i++)
			{
				rtnVal.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
			}
			rtnVal.DeviceResourceIDs = new RmrProtocol_V4.CIDList[obj.DeviceResourceIDs.Length];
			// This loop is bounded by the target's length rather than the source's; since the
			// target was just sized from the source, both bounds give the same count, as in the
			// other ID-list loops.
			for (int i = 0; i < rtnVal.DeviceResourceIDs.Length; i++)
			{
				rtnVal.DeviceResourceIDs[i] = obj.DeviceResourceIDs[i].ConvertUp();
			}
			rtnVal.EventActions = new RmrProtocol_V4.CEventAction[obj.EventActions.Length];
			for (int i = 0; i < obj.EventActions.Length; i++)
			{
				rtnVal.EventActions[i] = obj.EventActions[i].ConvertUp();
			}
			rtnVal.Faders = new RmrProtocol_V4.CFader[obj.Faders.Length];
			for (int i = 0; i < obj.Faders.Length; i++)
			{
				rtnVal.Faders[i] = obj.Faders[i].ConvertUp();
			}
			rtnVal.GatingGroupIDs = new RmrProtocol_V4.CIDList[obj.GatingGroupIDs.Length];
			for (int i = 0; i < rtnVal.GatingGroupIDs.Length; i++)
			{
				rtnVal.GatingGroupIDs[i] = obj.GatingGroupIDs[i].ConvertUp();
			}
			rtnVal.GatingGroupPropsObjs = new RmrProtocol_V4.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
			{
				rtnVal.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
			}
			rtnVal.GPIOIDs = new RmrProtocol_V4.CIDList[obj.GPIOIDs.Length];
			for (int i = 0; i < rtnVal.GPIOIDs.Length; i++)
			{
				rtnVal.GPIOIDs[i] = obj.GPIOIDs[i].ConvertUp();
			}
			// ID is assigned without any conversion step, so both shapes hold it as the same type.
			rtnVal.ID = obj.ID;
			rtnVal.Inputs = new RmrProtocol_V4.CInput[obj.Inputs.Length];
			for (int i = 0; i < obj.Inputs.Length; i++)
			{
				rtnVal.Inputs[i] = obj.Inputs[i].ConvertUp();
			}
			// LocationID is a single value rather than an array, so it is converted once, and a
			// null source LocationID throws before the remaining collections are filled.
			rtnVal.LocationID = obj.LocationID.ConvertUp();
			rtnVal.LogicalComponentIDs = new RmrProtocol_V4.CIDList[obj.LogicalComponentIDs.Length];
			for (int i = 0; i < rtnVal.LogicalComponentIDs.Length; i++)
			{
				rtnVal.LogicalComponentIDs[i] = obj.LogicalComponentIDs[i].ConvertUp();
			}
			rtnVal.Microphones = new RmrProtocol_V4.CMicrophone[obj.Microphones.Length];
			for (int i = 0; i < obj.Microphones.Length; i++)
			{
				rtnVal.Microphones[i] = obj.Microphones[i].ConvertUp();
			}
			// Name is assigned directly, like ID, with no conversion call.
			rtnVal.Name = obj.Name;
			rtnVal.OutputGRs = new RmrProtocol_V4.COutputGR[obj.OutputGRs.Length];
			for (int i = 0; i < obj.OutputGRs.Length; i++)
			{
				rtnVal.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
			}
			rtnVal.Outputs = new RmrProtocol_V4.COutput[obj.Outputs.Length];
			for (int i = 0; i < obj.Outputs.Length; i++)
			{
				rtnVal.Outputs[i] = obj.Outputs[i].ConvertUp();
			}
			// The source Submixes map onto the target ProcBlocks; for example, a preset with three
			// submixes yields a ProcBlocks array of length three, element i coming from
			// Submixes[i].ConvertUp().
			rtnVal.ProcBlocks = new RmrProtocol_V4.CProcBlock[obj.Submixes.Length];
			for (int i = 0; i < obj.Submixes.Length; i++)
			{
				rtnVal.ProcBlocks[i] = obj.Submixes[i].ConvertUp();
			}
			rtnVal.TelcoReceives = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceives.Length];
			for (int i = 0; i < obj.TelcoReceives.Length; i++)
			{
				rtnVal.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
			}
			rtnVal.TelcoTransmits = new RmrProtocol_V4.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (int i = 0; i < obj.TelcoTransmits.Length; i++)
			{
				rtnVal.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
			}
			// TimerIDs are converted with the same CIDList overload as the other ID lists, with
			// the loop bound taken from the target array.
			rtnVal.TimerIDs = new RmrProtocol_V4.CIDList[obj.TimerIDs.Length];
			for (int i = 0; i < rtnVal.TimerIDs.Length; i++)
			{
				rtnVal.TimerIDs[i] = obj.TimerIDs[i].ConvertUp();
			}

			// The result is a new object built from the source; the source preset itself is never
			// assigned to here.
			return rtnVal;
		}

		/// <summary>
		/// Mirrors ConvertUp property by property, calling each element type's ConvertDown
		/// overload, so a preset taken up and back down keeps the same array lengths and element
		/// order when the per-element conversions are inverses.
		/// </summary>
		public static IxteLix.CPreset ConvertDown(this RmrProtocol_V4.CPreset obj)
		{
			// Only BasicMicrophones is allocated in the initializer; every other IxteLix array is
			// filled by the steps below.
			var rtnVal = new IxteLix.CPreset
			{
				BasicMicrophones = new IxteLix.CBasicMicrophone[obj.BasicMicrophones.Length]
			};
			for (int i = 0; i < obj.BasicMicrophones.Length; i++)
			{
				rtnVal.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
			}
			rtnVal.ConvergeMatrixEvents = new IxteLix.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
			for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
			{
				rtnVal.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
			}
			rtnVal.Crosspoints = new IxteLix.CCrosspoint[obj.Crosspoints.Length];
			for (int i = 0; i < obj.Crosspoints.Length; i++)
			{
				rtnVal.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
			}
			rtnVal.DanteInput = new IxteLix.CDanteInput[obj.DanteInput.Length];
			for (int i = 0; i < obj.DanteInput.Length; i++)
			{
				rtnVal.DanteInput[i] = obj.DanteInput[i].ConvertDown();
			}
			rtnVal.DanteOutput = new IxteLix.CDanteOutput[obj.DanteOutput.Length];
			for (int i = 0; i < obj.DanteOutput.Length; i++)
			{
				rtnVal.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
			}
			rtnVal.DeviceResourceIDs = new IxteLix.CIDList[obj.DeviceResourceIDs.Length];
			for (int i = 0; i < rtnVal.DeviceResourceIDs.Length; i++)
			{
				rtnVal.DeviceResourceIDs[i] = obj.DeviceResourceIDs[i].ConvertDown();
			}
			rtnVal.EventActions = new IxteLix.CEventAction[obj.EventActions.Length];
			for (int i = 0; i < obj.EventActions.Length; i++)
			{
				rtnVal.EventActions[i] = obj.EventActions[i].ConvertDown();
			}
			rtnVal.Faders = new IxteLix.CFader[obj.Faders.Length];
			for (int i = 0; i < obj.Faders.Length; i++)
			{
				rtnVal.Faders[i] = obj.Faders[i].ConvertDown();
			}
			rtnVal.GatingGroupIDs = new IxteLix.CIDList[obj.GatingGroupIDs.Length];
			for (int i = 0; i < rtnVal.GatingGroupIDs.Length; i++)
			{
				rtnVal.GatingGroupIDs[i] = obj.GatingGroupIDs[i].ConvertDown();
			}
			rtnVal.GatingGroupPropsObjs = new IxteLix.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
			for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
			{
				rtnVal.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
			}
			rtnVal.GPIOIDs = new IxteLix.CIDList[obj.GPIOIDs.Length];
			for (int i = 0; i < rtnVal.GPIOIDs.Length; i++)
			{
				rtnVal.GPIOIDs[i] = obj.GPIOIDs[i].ConvertDown();
			}
			// ID is copied as-is in this direction too.
			rtnVal.ID = obj.ID;
			rtnVal.Inputs = new IxteLix.CInput[obj.Inputs.Length];
			for (int i = 0; i < obj.Inputs.Length; i++)
			{
				rtnVal.Inputs[i] = obj.Inputs[i].ConvertDown();
			}
			// LocationID is converted once through its own ConvertDown overload; if the V4
			// LocationID is null, the method throws at this point.
			rtnVal.LocationID = obj.LocationID.ConvertDown();
			rtnVal.LogicalComponentIDs = new IxteLix.CIDList[obj.LogicalComponentIDs.Length];
			for (int i = 0; i < rtnVal.LogicalComponentIDs.Length; i++)
			{
				rtnVal.LogicalComponentIDs[i] = obj.LogicalComponentIDs[i].ConvertDown();
			}
			rtnVal.Microphones = new IxteLix.CMicrophone[obj.Microphones.Length];
			for (int i = 0; i < obj.Microphones.Length; i++)
			{
				rtnVal.Microphones[i] = obj.Microphones[i].ConvertDown();
			}
			rtnVal.Name = obj.Name;
			rtnVal.OutputGRs = new IxteLix.COutputGR[obj.OutputGRs.Length];
			for (int i = 0; i < obj.OutputGRs.Length; i++)
			{
				rtnVal.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
			}
			rtnVal.Outputs = new IxteLix.COutput[obj.Outputs.Length];
			for (int i = 0; i < obj.Outputs.Length; i++)
			{
				rtnVal.Outputs[i] = obj.Outputs[i].ConvertDown();
			}
			// The reverse of the Submixes-to-ProcBlocks mapping: V4 ProcBlocks fill the IxteLix
			// Submixes array, one element per index.
			rtnVal.Submixes = new IxteLix.CSubmix[obj.ProcBlocks.Length];
			for (int i = 0; i < obj.ProcBlocks.Length; i++)
			{
				rtnVal.Submixes[i] = obj.ProcBlocks[i].ConvertDown();
			}
			rtnVal.TelcoReceives = new IxteLix.CTelcoReceive[obj.TelcoReceives.Length];
			for (int i = 0; i < obj.TelcoReceives.Length; i++)
			{
				rtnVal.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
			}
			rtnVal.TelcoTransmits = new IxteLix.CTelcoTransmit[obj.TelcoTransmits.Length];
			for (int i = 0; i < obj.TelcoTransmits.Length; i++)
			{
				rtnVal.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
			}
			// Like the other ID lists, this loop is bounded by the target length, which equals the
			// source length here.
			rtnVal.TimerIDs = new IxteLix.CIDList[obj.TimerIDs.Length];
			for (int i = 0; i < rtnVal.TimerIDs.Length; i++)
			{
				rtnVal.TimerIDs[i] = obj.TimerIDs[i].ConvertDown();
			}

			// The returned preset has every array sized to its V4 counterpart, with ProcBlocks
			// counted as Submixes.
			return rtnVal;
		}


	}
}
