using System;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {

        /// <summary>
        /// Maps a logical component kind to the V10 routable block type. The input is a raw uint,
        /// cast to ELogicalComponentType, and the result is cast back to uint. Any value not listed
        /// here, including numbers outside the enum, falls through to the default case.
        /// </summary>
        private static uint ConvertLogicalTypeToRoutableType(uint lt)
        {
            RmrProtocol_V10.ERoutableType rt;

            // Each case maps one logical kind to exactly one routable type. The first four are the
            // routing shapes 1:1, 1:N, N:1 and N:N, and the rest map processing blocks to their
            // counterparts.
            switch ((Common.Utahsystem.ELogicalComponentType)lt)
            {
                case Common.Utahsystem.ELogicalComponentType.C_Ref:
                    rt = RmrProtocol_V10.ERoutableType.C_1To1;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Ctrl:
                    rt = RmrProtocol_V10.ERoutableType.C_1ToN;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Out:
                    rt = RmrProtocol_V10.ERoutableType.C_NTo1;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Comb:
                    rt = RmrProtocol_V10.ERoutableType.C_NToN;
                    break;

                case Common.Utahsystem.ELogicalComponentType.C_Beam:
                    rt = RmrProtocol_V10.ERoutableType.C_Beam;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Amp:
                    rt = RmrProtocol_V10.ERoutableType.C_Output;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Abvi:
                    rt = RmrProtocol_V10.ERoutableType.C_AEC;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_ROBO:
                    rt = RmrProtocol_V10.ERoutableType.C_ROBO;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Eq4:
                    rt = RmrProtocol_V10.ERoutableType.C_Eq4;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Limit:
                    rt = RmrProtocol_V10.ERoutableType.C_Limit;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_AGC:
                    rt = RmrProtocol_V10.ERoutableType.C_AGC;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_NG:
                    rt = RmrProtocol_V10.ERoutableType.C_NoiseGate;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Mix:
                    rt = RmrProtocol_V10.ERoutableType.C_Mix;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_MatrixMix:
                    rt = RmrProtocol_V10.ERoutableType.C_NxN_MatrixMix;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Comp:
                    rt = RmrProtocol_V10.ERoutableType.C_Compressor;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Gain:
                    rt = RmrProtocol_V10.ERoutableType.C_Gain;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_BQ:
                    rt = RmrProtocol_V10.ERoutableType.C_BiQuad;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Lpf:
                    rt = RmrProtocol_V10.ERoutableType.C_LoPass;
                    break;
                case Common.Utahsystem.ELogicalComponentType.C_Hpf:
                    rt = RmrProtocol_V10.ERoutableType.C_HiPass;
                    break;
                // An unmapped kind returns 0, not an exception. Callers must treat 0 as "no
                // routable type" instead of as a real block.
                default:
                    rt = 0;
                    break;
            }
            return (uint)rt;
        }

        /// <summary>
        /// Copies a V3 compressor field by field into a new V4 compressor. Scalar settings are
        /// assigned directly, and only LocationID needs a type conversion between versions.
        /// </summary>
        public static RmrProtocol_V4.CCompressor ConvertUp(this IxteLix.CCompressor obj)
        {
            var newObj = new RmrProtocol_V4.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// Copies a V4 compressor back into V3 field by field. The set of fields matches the
        /// up-conversion, so a round trip keeps every field listed here.
        /// </summary>
        public static IxteLix.CCompressor ConvertDown(this RmrProtocol_V4.CCompressor obj)
        {
            var newObj = new IxteLix.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// V5 is the first compressor form here that carries RoomLocationID, and it is converted
        /// alongside LocationID.
        /// </summary>
        public static SellaLin.CCompressor ConvertUp(this RmrProtocol_V4.CCompressor obj)
        {
            var newObj = new SellaLin.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Release = obj.Release,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// Both location IDs are converted down, so a V5 to V4 to V5 round trip keeps both values
        /// as long as the ID conversions round-trip.
        /// </summary>
        public static RmrProtocol_V4.CCompressor ConvertDown(this SellaLin.CCompressor obj)
        {
            var newObj = new RmrProtocol_V4.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Release = obj.Release,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                Threshold = obj.Threshold
            };
            return newObj;
        }


        /// <summary>
        /// The V5 RoomLocationID is not passed on to V6. Only LocationID is carried, so that value
        /// is lost on the way up.
        /// </summary>
        public static NorvaVex.CCompressor ConvertUp(this SellaLin.CCompressor obj)
        {
            var newObj = new NorvaVex.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }


        /// <summary>
        /// Going down to V5, only LocationID is set. RoomLocationID is left at whatever the new V5
        /// compressor holds by default.
        /// </summary>
        public static SellaLin.CCompressor ConvertDown(this NorvaVex.CCompressor obj)
        {
            var newObj = new SellaLin.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// Copies V6 into V7 field by field with LocationID converted. RoomLocationID is not set on
        /// this path.
        /// </summary>
        public static RmrProtocol_V7.CCompressor ConvertUp(this NorvaVex.CCompressor obj)
        {
            var newObj = new RmrProtocol_V7.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }


        /// <summary>
        /// Copies V7 back into V6 field by field. Only LocationID changes type.
        /// </summary>
        public static NorvaVex.CCompressor ConvertDown(this RmrProtocol_V7.CCompressor obj)
        {
            var newObj = new NorvaVex.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// Copies V7 into V8 field by field with LocationID converted.
        /// </summary>
        public static BradeTia.CCompressor ConvertUp(this RmrProtocol_V7.CCompressor obj)
        {
            var newObj = new BradeTia.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// Copies V8 back into V7 field by field with LocationID converted.
        /// </summary>
        public static RmrProtocol_V7.CCompressor ConvertDown(this BradeTia.CCompressor obj)
        {
            var newObj = new RmrProtocol_V7.CCompressor()
            {
                Attack = obj.Attack,
                CompressorGroup = obj.CompressorGroup,
                CompressorRatio = obj.CompressorRatio,
                DelayEnable = obj.DelayEnable,
                DelayTime = obj.DelayTime,
                Enable = obj.Enable,
                Gain = obj.Gain,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Release = obj.Release,
                Threshold = obj.Threshold
            };
            return newObj;
        }

        /// <summary>
        /// From V9 on, a compressor is converted through its XML form instead of field by field.
        /// The V9 object writes itself into a wrapper element, and the V10 object reads that XML
        /// back, so any field both versions serialize under the same name is carried across without
        /// being listed here.
        /// </summary>
        public static RmrProtocol_V10.CCompressor ConvertUp(this WelsaTro.CCompressor obj)
        {
            var newObj = new RmrProtocol_V10.CCompressor();
            // The wrapper element only hosts the serialized output. Its own name is not what
            // FromXml reads below.
            var xobj = new XElement("CCompressor");
            obj.ToXml(ref xobj, "", 0);
            // Only the first child node written under the wrapper is parsed. If ToXml ever put
            // something other than an element first, the "as" cast would yield null and FromXml
            // would get null.
            newObj.FromXml(xobj.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the reverse of the V9-to-V10 path, and uses the same XML round trip with the
        /// same arguments. Fields that V9 does not read from the XML are not carried over.
        /// </summary>
        public static WelsaTro.CCompressor ConvertDown(this RmrProtocol_V10.CCompressor obj)
        {
            var newObj = new WelsaTro.CCompressor();
            // This wrapper is only a container. The compressor is read back from its first child
            // node.
            var xobj = new XElement("CCompressor");
            obj.ToXml(ref xobj, "", 0);
            newObj.FromXml(xobj.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif
        /// <summary>
        /// Unlike the other converters, this one does not build a new object. It rewrites
        /// LocationID on the instance passed in and returns that same instance, so the caller's
        /// object is changed.
        /// </summary>
        public static WelsaTro.CCompressor ConvertDown(this WelsaTro.CCompressor newObj)
        {
            // LocationID goes through its own down-conversion, so it needs an overload of
            // ConvertDown for the V9 location type.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
        /// <summary>
        /// Builds a V4 configuration from V3. Every collection is rebuilt element by element into a
        /// new array of the same length, so order and indices stay the same. Every source array
        /// must be non-null, because .Length is read with no null check, and an empty array yields
        /// an empty array.
        /// </summary>
        public static RmrProtocol_V4.CConfig ConvertUp(this IxteLix.CConfig obj)
        {
            var newObj = new RmrProtocol_V4.CConfig();

            //Convert BasicMicrophones
            newObj.BasicMicrophones = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (var i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                // Each element is converted by its own ConvertUp, so a null entry in the source
                // array throws here.
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }

            //Convert ConvergeMatrixEvents
            newObj.ConvergeMatrixEvents = new RmrProtocol_V4.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (var i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }

            //Convert Crosspoints
            newObj.Crosspoints = new RmrProtocol_V4.CCrosspoint[obj.Crosspoints.Length];
            for (var i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }

            //Convert DanteInput
            newObj.DanteInput = new RmrProtocol_V4.CDanteInput[obj.DanteInput.Length];
            for (var i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }

            //Convert DanteOutput
            newObj.DanteOutput = new RmrProtocol_V4.CDanteOutput[obj.DanteOutput.Length];
            for (var i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }

            //Convert EventActions
            newObj.EventActions = new RmrProtocol_V4.CEventAction[obj.EventActions.Length];
            for (var i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertUp();
            }

            //Convert Faders
            newObj.Faders = new RmrProtocol_V4.CFader[obj.Faders.Length];
            for (var i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertUp();
            }

            //Convert Gating Group Props
            newObj.GatingGroupPropsObjs = new RmrProtocol_V4.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (var i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }

            //Convert ID
            newObj.ID = obj.ID;

            //Convert Inputs
            newObj.Inputs = new RmrProtocol_V4.CInput[obj.Inputs.Length];
            for (var i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertUp();
            }

            //Convert LocationID
            newObj.LocationID = ConvertUp(obj.LocationID);

            //Convert Microphones
            newObj.Microphones = new RmrProtocol_V4.CMicrophone[obj.Microphones.Length];
            for (var i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertUp();
            }

            //Convert Name
            newObj.Name = obj.Name;

            //Convert OutputGRs
            newObj.OutputGRs = new RmrProtocol_V4.COutputGR[obj.OutputGRs.Length];
            for (var i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }

            //Convert Outputs
            newObj.Outputs = new RmrProtocol_V4.COutput[obj.Outputs.Length];
            for (var i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertUp();
            }

            //Convert ProcBlocks
            newObj.ProcBlocks = new RmrProtocol_V4.CProcBlock[obj.Submixes.Length];
            for (var i = 0; i < obj.Submixes.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.Submixes[i].ConvertUp();
            }

            //Convert TelcoReceives
            newObj.TelcoReceives = new RmrProtocol_V4.CTelcoReceive[obj.TelcoReceives.Length];
            for (var i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }

            //Convert TelcoTransmits
            newObj.TelcoTransmits = new RmrProtocol_V4.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (var i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }

            return newObj;
        }
        /// <summary>
        /// Builds a V3 configuration from V4. It mirrors the up-conversion: same collections, same
        /// order, with ProcBlocks mapped back to Submixes. V4-only data outside these collections
        /// is not carried into V3.
        /// </summary>
        public static IxteLix.CConfig ConvertDown(this RmrProtocol_V4.CConfig obj)
        {
            var newObj = new IxteLix.CConfig();

            //Convert BasicMicrophones
            newObj.BasicMicrophones = new IxteLix.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (var i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                // A null element in any source array throws when its ConvertDown is called.
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertDown();
            }

            //Convert ConvergeMatrixEvents
            newObj.ConvergeMatrixEvents = new IxteLix.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (var i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertDown();
            }

            //Convert Crosspoints
            newObj.Crosspoints = new IxteLix.CCrosspoint[obj.Crosspoints.Length];
            for (var i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertDown();
            }

            //Convert DanteInput
            newObj.DanteInput = new IxteLix.CDanteInput[obj.DanteInput.Length];
            for (var i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertDown();
            }

            //Convert DanteOutput
            newObj.DanteOutput = new IxteLix.CDanteOutput[obj.DanteOutput.Length];
            for (var i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertDown();
            }

            //Convert EventActions
            newObj.EventActions = new IxteLix.CEventAction[obj.EventActions.Length];
            for (var i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertDown();
            }

            //Convert Faders
            newObj.Faders = new IxteLix.CFader[obj.Faders.Length];
            for (var i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertDown();
            }

            //Convert Gating Group Props
            newObj.GatingGroupPropsObjs = new IxteLix.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (var i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertDown();
            }

            //Convert ID
            newObj.ID = obj.ID;

            //Convert Inputs
            newObj.Inputs = new IxteLix.CInput[obj.Inputs.Length];
            for (var i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertDown();
            }

            //Convert LocationID
            newObj.LocationID = ConvertDown(obj.LocationID);

            //Convert Microphones
            newObj.Microphones = new IxteLix.CMicrophone[obj.Microphones.Length];
            for (var i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertDown();
            }

            //Convert Name
            newObj.Name = obj.Name;

            //Convert OutputGRs
            newObj.OutputGRs = new IxteLix.COutputGR[obj.OutputGRs.Length];
            for (var i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertDown();
            }

            //Convert Outputs
            newObj.Outputs = new IxteLix.COutput[obj.Outputs.Length];
            for (var i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertDown();
            }

            //Convert Submixes
            newObj.Submixes = new IxteLix.CSubmix[obj.ProcBlocks.Length];
            // The bound is the new array's length, which was just set to ProcBlocks.Length, so the
            // loop covers every ProcBlock.
            for (var i = 0; i < newObj.Submixes.Length; i++)
            {
                newObj.Submixes[i] = obj.ProcBlocks[i].ConvertDown();
            }

            //Convert TelcoReceives
            newObj.TelcoReceives = new IxteLix.CTelcoReceive[obj.TelcoReceives.Length];
            for (var i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertDown();
            }

            //Convert TelcoTransmits
            newObj.TelcoTransmits = new IxteLix.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (var i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Builds a V5 configuration from V4. Compared with the V3-to-V4 step, it also converts AEC
        /// references, beam-forming microphones, output-reference properties, speaker outputs,
        /// standard microphones, and the USB and VoIP receive and transmit channels. Each array
        /// keeps its length and order.
        /// </summary>
        public static SellaLin.CConfig ConvertUp(this RmrProtocol_V4.CConfig obj)
        {
            var newObj = new SellaLin.CConfig();
            //Convert AECRefs,
            newObj.AECRefs = new SellaLin.COutputRef[obj.AECRefs.Length];
            for (var i = 0; i < obj.AECRefs.Length; i++)
            {
                newObj.AECRefs[i] = obj.AECRefs[i].ConvertUp();
            }

            //Convert BasicMicrophones,
            newObj.BasicMicrophones = new SellaLin.CBasicMicrophone[obj.BasicMicrophones.Length];
            for (var i = 0; i < obj.BasicMicrophones.Length; i++)
            {
                newObj.BasicMicrophones[i] = obj.BasicMicrophones[i].ConvertUp();
            }

            //Convert BeamFormingMicrophones,
            newObj.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (var i = 0; i < obj.BeamFormingMicrophones.Length; i++)
            {
                newObj.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }

            //Convert ConvergeMatrixEvents,
            newObj.ConvergeMatrixEvents = new SellaLin.CConvergeMatrixEvent[obj.ConvergeMatrixEvents.Length];
            for (var i = 0; i < obj.ConvergeMatrixEvents.Length; i++)
            {
                newObj.ConvergeMatrixEvents[i] = obj.ConvergeMatrixEvents[i].ConvertUp();
            }

            //Convert Crosspoints,
            newObj.Crosspoints = new SellaLin.CCrosspoint[obj.Crosspoints.Length];
            for (var i = 0; i < obj.Crosspoints.Length; i++)
            {
                newObj.Crosspoints[i] = obj.Crosspoints[i].ConvertUp();
            }

            //Convert DanteInput,
            newObj.DanteInput = new SellaLin.CDanteInput[obj.DanteInput.Length];
            for (var i = 0; i < obj.DanteInput.Length; i++)
            {
                newObj.DanteInput[i] = obj.DanteInput[i].ConvertUp();
            }

            //Convert DanteOutput,
            newObj.DanteOutput = new SellaLin.CDanteOutput[obj.DanteOutput.Length];
            for (var i = 0; i < obj.DanteOutput.Length; i++)
            {
                newObj.DanteOutput[i] = obj.DanteOutput[i].ConvertUp();
            }

            //Convert EventActions,
            newObj.EventActions = new SellaLin.CEventAction[obj.EventActions.Length];
            for (var i = 0; i < obj.EventActions.Length; i++)
            {
                newObj.EventActions[i] = obj.EventActions[i].ConvertUp();
            }

            //Convert Faders,
            newObj.Faders = new SellaLin.CFader[obj.Faders.Length];
            for (var i = 0; i < obj.Faders.Length; i++)
            {
                newObj.Faders[i] = obj.Faders[i].ConvertUp();
            }

            //Convert GatingGroupPropsObjs,
            newObj.GatingGroupPropsObjs = new SellaLin.CGatingGroupProps[obj.GatingGroupPropsObjs.Length];
            for (var i = 0; i < obj.GatingGroupPropsObjs.Length; i++)
            {
                newObj.GatingGroupPropsObjs[i] = obj.GatingGroupPropsObjs[i].ConvertUp();
            }

            //Convert ID,
            newObj.ID = obj.ID;

            //Convert Inputs,
            newObj.Inputs = new SellaLin.CInput[obj.Inputs.Length];
            for (var i = 0; i < obj.Inputs.Length; i++)
            {
                newObj.Inputs[i] = obj.Inputs[i].ConvertUp();
            }

            //Convert LocationID,
            newObj.LocationID = ConvertUp(obj.LocationID);

            //Convert Microphones,
            newObj.Microphones = new SellaLin.CMicrophone[obj.Microphones.Length];
            for (var i = 0; i < obj.Microphones.Length; i++)
            {
                newObj.Microphones[i] = obj.Microphones[i].ConvertUp();
            }

            //Convert Name,
            newObj.Name = obj.Name;

            //Convert OutputGRs,
            newObj.OutputGRs = new SellaLin.COutputGR[obj.OutputGRs.Length];
            for (var i = 0; i < obj.OutputGRs.Length; i++)
            {
                newObj.OutputGRs[i] = obj.OutputGRs[i].ConvertUp();
            }

            //Convert OutputRefCustomPropsArray,
            newObj.OutputRefCustomPropsArray = new SellaLin.COutputRefCustomProps[obj.OutputRefCustomPropsArray.Length];
            for (var i = 0; i < obj.OutputRefCustomPropsArray.Length; i++)
            {
                newObj.OutputRefCustomPropsArray[i] = obj.OutputRefCustomPropsArray[i].ConvertUp();
            }

            //Convert OutputRefPropsArray,
            newObj.OutputRefPropsArray = new SellaLin.COutputRefProps[obj.OutputRefPropsArray.Length];
            for (var i = 0; i < obj.OutputRefPropsArray.Length; i++)
            {
                newObj.OutputRefPropsArray[i] = obj.OutputRefPropsArray[i].ConvertUp();
            }

            //Convert Outputs,
            newObj.Outputs = new SellaLin.COutput[obj.Outputs.Length];
            for (var i = 0; i < obj.Outputs.Length; i++)
            {
                newObj.Outputs[i] = obj.Outputs[i].ConvertUp();
            }

            //Convert ProcBlocks,
            newObj.ProcBlocks = new SellaLin.CProcBlock[obj.ProcBlocks.Length];
            // In this step ProcBlocks keep their name and are converted one for one, unlike the
            // V3-to-V4 step that renamed them from Submixes.
            for (var i = 0; i < obj.ProcBlocks.Length; i++)
            {
                newObj.ProcBlocks[i] = obj.ProcBlocks[i].ConvertUp();
            }

            //Convert RoomLocationID,
            newObj.RoomLocationID = ConvertUp(obj.RoomLocationID);

            //Convert SpeakerOutput,
            newObj.SpeakerOutput = new SellaLin.CSpeakerOutput[obj.SpeakerOutput.Length];
            for (var i = 0; i < obj.SpeakerOutput.Length; i++)
            {
                newObj.SpeakerOutput[i] = obj.SpeakerOutput[i].ConvertUp();
            }

            //Convert StandardMicrophone,
            newObj.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (var i = 0; i < obj.StandardMicrophone.Length; i++)
            {
                newObj.StandardMicrophone[i] = obj.StandardMicrophone[i].ConvertUp();
            }

            //Convert TelcoReceives,
            newObj.TelcoReceives = new SellaLin.CTelcoReceive[obj.TelcoReceives.Length];
            for (var i = 0; i < obj.TelcoReceives.Length; i++)
            {
                newObj.TelcoReceives[i] = obj.TelcoReceives[i].ConvertUp();
            }

            //Convert TelcoTransmits,
            newObj.TelcoTransmits = new SellaLin.CTelcoTransmit[obj.TelcoTransmits.Length];
            for (var i = 0; i < obj.TelcoTransmits.Length; i++)
            {
                newObj.TelcoTransmits[i] = obj.TelcoTransmits[i].ConvertUp();
            }

            //Convert UsbReceives,
            newObj.UsbReceives = new SellaLin.CUsbReceive[obj.UsbReceives.Length];
            // If any of these arrays is null in the source, for example a V4 object built with no
            // USB or VoIP channels, reading its .Length throws.
            for (var i = 0; i < obj.UsbReceives.Length; i++)
            {
                newObj.UsbReceives[i] = obj.UsbReceives[i].ConvertUp();
            }

            //Convert UsbTransmits,
            newObj.UsbTransmits = new SellaLin.CUsbTransmit[obj.UsbTransmits.Length];
            for (var i = 0; i < obj.UsbTransmits.Length; i++)
            {
                newObj.UsbTransmits[i] = obj.UsbTransmits[i].ConvertUp();
            }

            //Convert VoipReceives,
            newObj.VoipReceives = new SellaLin.CVoipReceive[obj.VoipReceives.Length];
            for (var i = 0; i < obj.VoipReceives.Length; i++)
            {
                newObj.VoipReceives[i] = obj.VoipReceives[i].ConvertUp();
            }

            //Convert VoipTransmits,
            newObj.VoipTransmits = new SellaLin.CVoipTransmit[obj.VoipTransmits.Length];
            for (var i = 0; i < obj.VoipTransmits.Length; i++)
            {
                newObj.VoipTransmits[i] = obj.VoipTransmits[i].ConvertUp();
            }
            return newObj;
        }
    }
}
