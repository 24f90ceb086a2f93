/*
 * Converts adaptive-volume settings and whole audio configurations between the IxteLix classes and
 * the RmrProtocol_V4 classes, and creates objects by XML element name through reflection. The
 * audio-configuration converters rebuild each array at the source's length and convert every
 * element with the overload for its type. One call therefore walks the whole tree through the
 * overloads for microphones, crosspoints, faders, inputs, outputs and the rest. IxteLix keeps its
 * mixing blocks in Submixes, while RmrProtocol_V4 keeps them in ProcBlocks, and the converters map
 * one array to the other.
 */
using System;
using RmrProtocol_V4;


namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CAdaptiveVolume

        /// <summary>
        /// Uses the same one-to-one copy as the later adaptive-volume steps: scalars are assigned
        /// and LocationID is converted by its overload. This is the step into RmrProtocol_V4, and
        /// the V4ToV5 step continues from there.
        /// </summary>
        public static CAdaptiveVolume ConvertUp(this IxteLix.CAdaptiveVolume obj)
        {
            return new CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Threshold = obj.Threshold
            };
        }
        /// <summary>
        /// RoomLocationID on the V4 object is not read, so its value is lost going down.
        /// </summary>
        public static IxteLix.CAdaptiveVolume ConvertDown(this RmrProtocol_V4.CAdaptiveVolume obj)
        {
            return new IxteLix.CAdaptiveVolume()
            {
                AdaptiveVolumeRatio = obj.AdaptiveVolumeRatio,
                Enable = obj.Enable,
                Gain = obj.Gain,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Threshold = obj.Threshold
            };
        }
        #endregion

        #region CAudioConfiguration

        /// <summary>
        /// Builds a new RmrProtocol_V4 configuration from an IxteLix one. Every array on obj must
        /// be non-null, because each Length is read before its loop and a null array throws
        /// NullReferenceException. An empty source array gives an empty target array.
        /// </summary>
        public static CAudioConfiguration ConvertUp(this IxteLix.CAudioConfiguration obj)
        {
            CAudioConfiguration cfg = new CAudioConfiguration();
            // Each target array is allocated at the source's length and filled index by index, so
            // order and count are kept: three basic microphones in give three out, with element i
            // converted from element i.
            cfg.BasicMicrophones = new CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                cfg.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }
            // The ConvergeMatrixEvents, Crosspoints, Dante and remaining arrays follow the same
            // pattern; their loops are independent, so their order here does not matter.
            cfg.ConvergeMatrixEvents = new CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                cfg.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }
            cfg.Crosspoints = new CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                cfg.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }
            cfg.DanteInput = new CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                cfg.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }
            cfg.DanteOutput = new CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                cfg.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }
            cfg.EventActions = new CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                cfg.EventActions[i] = obj.EventActions[i].ConvertUp();
            }
            cfg.Faders = new CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                cfg.Faders[i] = obj.Faders[i].ConvertUp();
            }
            cfg.GatingGroupPropsObjs = new CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                cfg.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }
            // ID and Name are copied as they are, while LocationID goes through its own overload.
            cfg.ID = obj.ID;
            cfg.Inputs = new CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                cfg.Inputs[i] = obj.Inputs[i].ConvertUp();
            }
            cfg.LocationID = obj.LocationID.ConvertUp();
            cfg.Microphones = new CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                cfg.Microphones[i] = obj.Microphones[i].ConvertUp();
            }
            cfg.Name = obj.Name;
            cfg.OutputGRs = new COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                cfg.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }
            cfg.Outputs = new COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                cfg.Outputs[i] = obj.Outputs[i].ConvertUp();
            }
            // The IxteLix Submixes feed ProcBlocks: each CSubmix becomes a CProcBlock through the
            // CSubmix ConvertUp overload, so two submixes in give two processing blocks out.
            cfg.ProcBlocks = new CProcBlock[obj.Submixes.Length];
            for (int i = 0; i < obj.Submixes.Length; i++)
            {
                cfg.ProcBlocks[i] = obj.Submixes[i].ConvertUp();
            }
            cfg.TelcoReceives = new CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                cfg.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }
            cfg.TelcoTransmits = new CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                cfg.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }
            // Fields not assigned above keep whatever the CAudioConfiguration constructor gives
            // them.
            return cfg;
        }

        /// <summary>
        /// Reverses ConvertUp array for array, allocating each IxteLix array at the V4 array's
        /// length; the same non-null rule holds for every array on obj.
        /// </summary>
        public static IxteLix.CAudioConfiguration ConvertDown(this CAudioConfiguration obj)
        {
            IxteLix.CAudioConfiguration cfg = new IxteLix.CAudioConfiguration();
            cfg.BasicMicrophones = new IxteLix.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (int i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                cfg.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
            }
            cfg.ConvergeMatrixEvents = new IxteLix.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (int i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                cfg.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
            }
            cfg.Crosspoints = new IxteLix.CCrosspoint[obj.Crosspoints.Length];
            for (int i = 0; i < obj.Crosspoints.Length; i++)
            {
                cfg.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
            }
            cfg.DanteInput = new IxteLix.CDanteInput[obj.DanteInput.Length];
            for (int i = 0; i < obj.DanteInput.Length; i++)
            {
                cfg.DanteInput[i] = obj.DanteInput[i].ConvertDown();
            }
            cfg.DanteOutput = new IxteLix.CDanteOutput[obj.DanteOutput.Length];
            for (int i = 0; i < obj.DanteOutput.Length; i++)
            {
                cfg.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
            }
            cfg.EventActions = new IxteLix.CEventAction[obj.EventActions.Length];
            for (int i = 0; i < obj.EventActions.Length; i++)
            {
                cfg.EventActions[i] = obj.EventActions[i].ConvertDown();
            }
            cfg.Faders = new IxteLix.CFader[obj.Faders.Length];
            for (int i = 0; i < obj.Faders.Length; i++)
            {
                cfg.Faders[i] = obj.Faders[i].ConvertDown();
            }
            cfg.GatingGroupPropsObjs = new IxteLix.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (int i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                cfg.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
            }
            cfg.ID = obj.ID;
            cfg.Inputs = new IxteLix.CInput[obj.Inputs.Length];
            for (int i = 0; i < obj.Inputs.Length; i++)
            {
                cfg.Inputs[i] = obj.Inputs[i].ConvertDown();
            }
            cfg.LocationID = obj.LocationID.ConvertDown();
            cfg.Microphones = new IxteLix.CMicrophone[obj.Microphones.Length];
            for (int i = 0; i < obj.Microphones.Length; i++)
            {
                cfg.Microphones[i] = obj.Microphones[i].ConvertDown();
            }
            cfg.Name = obj.Name;
            cfg.OutputGRs = new IxteLix.COutputGR[obj.OutputGRs.Length];
            for (int i = 0; i < obj.OutputGRs.Length; i++)
            {
                cfg.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
            }
            cfg.Outputs = new IxteLix.COutput[obj.Outputs.Length];
            for (int i = 0; i < obj.Outputs.Length; i++)
            {
                cfg.Outputs[i] = obj.Outputs[i].ConvertDown();
            }
            // ProcBlocks go back into Submixes. The loop bound reads cfg.Submixes.Length, which
            // was just set equal to obj.ProcBlocks.Length, so it covers the same indexes as the
            // other loops.
            cfg.Submixes = new IxteLix.CSubmix[obj.ProcBlocks.Length];
            for (int i = 0; i < cfg.Submixes.Length; i++)
            {
                cfg.Submixes[i] = obj.ProcBlocks[i].ConvertDown();
            }
            cfg.TelcoReceives = new IxteLix.CTelcoReceive[obj.TelcoReceives.Length];
            for (int i = 0; i < obj.TelcoReceives.Length; i++)
            {
                cfg.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
            }
            cfg.TelcoTransmits = new IxteLix.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (int i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                cfg.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
            }
            return cfg;
        }

        #endregion

        /// <summary>
        /// Creates the object that an XML element names, from the version whose C1Packet is
        /// packetType: that C1Packet's own GetObjectFromElementName makes it. Null when the version
        /// has no class of that name.
        /// </summary>
        public static object GetObjectFromElementName(Type packetType, string name)
        {
            // GetMethod with a name and a parameter-type array matches only a public method of
            // that name that takes exactly one string. Without one, create is null and null is
            // returned instead of an exception being thrown.
            System.Reflection.MethodInfo create = packetType.GetMethod("GetObjectFromElementName", new[] { typeof(string) });
            // Invoke gets a null target, so the method is called as a static. For the name
            // "CAdaptiveVolume" the call is create.Invoke(null, {"CAdaptiveVolume"}), and whatever
            // that factory returns comes back unchanged as object. An exception inside the factory
            // arrives wrapped in TargetInvocationException.
            return create == null ? null : create.Invoke(null, new object[] { name });
        }
    }
}
