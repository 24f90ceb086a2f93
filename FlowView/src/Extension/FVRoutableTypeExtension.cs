using static Common.Utahsystem;
using FlowView.FVCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using FlowView.Interfaces;
using FlowView.InternalModel;
using RmrProtocol_V10;
using FlowView.InternalEnumerations;
using Common.Enumerations;

namespace FlowView.Extension
{
    public static partial class FVExtension
    {
        public static bool IsBluetooth(this IFlowRoutable routableType)
        {
            // Only the two Plink Bluetooth types count. Other Bluetooth routable types are
            // excluded.
            return routableType.RoutableType == ERoutableType.PlinkBluetoothReceiver || routableType.RoutableType == ERoutableType.PlinkBluetoothServer;
        }

        /// <summary>
        /// Is a Plink type on Huddle mode.
        /// </summary>
        public static bool IsPlinkDevices(this IFlowItem node)
        {
            // Any routable type not listed returns false, including CTHSpeakerWithHand-like
            // variants not named here.
            switch (node.RoutableType)
            {
                case ERoutableType.BeamformingMicrophone:
                case ERoutableType.BluetoothPureROMTransparent:
                case ERoutableType.WCCLPagingReceiver:
                case ERoutableType.PlinkBluetoothReceiver:
                case ERoutableType.PlinkBluetoothServer:
                case ERoutableType.CTBeamFormingMicrophone:
                case ERoutableType.CTBeamFormingMicrophone2:
                case ERoutableType.CTSpeaker:
                case ERoutableType.CTBeamFormingMicrophoneWithHand:
                case ERoutableType.CTSpeakerWithHand:
                case ERoutableType.CTHBeamFormingMicrophone:
                case ERoutableType.CTHSpeaker:
                case ERoutableType.CTHBeamFormingMicrophoneWithHand:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Kiểm tra routableType có hỗ trợ thành phần hiển thị vcType hay không
        /// Có (true), Không (false)
        /// </summary>
        /// <param name="routableType"></param>
        /// <param name="vcType"></param>
        public static bool IsSupported(this ERoutableType routableType, VisualComponentType vcType)
        {
            // Visual component kinds not listed default to unsupported.
            switch (vcType)
            {
                case VisualComponentType.GatingGroup:
                    return routableType.IsGatingGroupSupported();
                case VisualComponentType.InputConnector:
                    return routableType.HasInputConnector();
                case VisualComponentType.LeftContent:
                    return routableType.HasLeftContent();
                case VisualComponentType.MicReferenceTag:
                    return routableType.IsMicReferenceTagSupported();
                case VisualComponentType.OutputConnector:
                    return routableType.HasOutputConnector();
                case VisualComponentType.OutputReferenceTag:
                    return routableType.IsOutputReferenceTagSupported();
                case VisualComponentType.RightContent:
                    return routableType.HasRightContent();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Kiểm tra routableType Có hỗ trợ Gating group hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsGatingGroupSupported(this ERoutableType routableType)
        {
            return FVItemInfo.INPUT_CHANNEL_SUPPORT_ASSIGNING_TO_GATING_GROUP.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType Có hỗ trợ MicReference trên MicOrRefMainBar hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsMicReferenceTagSupported(this ERoutableType routableType)
        {
            return FVItemInfo.INPUT_CHANNEL_SUPPORT_REFERENCE.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType Có hỗ trợ OuputReference trên MicOrRefMainBar hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsOutputReferenceTagSupported(this ERoutableType routableType)
        {
            return FVItemInfo.OUTPUT_CHANNEL_SUPPORT_REFERENCE.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType Có Input Connector hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool HasInputConnector(this ERoutableType routableType)
        {
            // Output and in/out types receive signal, so they get the left (input) connector.
            // Input-only types have none.
            return FVItemInfo.OUTPUT_CHANNEL_ROUTABLETYPES.Contains(routableType) ||
                FVItemInfo.INOUT_CHANNEL_ROUTABLETYPES.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType Có Output Connector hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool HasOutputConnector(this ERoutableType routableType)
        {
            // Input and in/out types send signal, so they get the right (output) connector.
            return FVItemInfo.INPUT_CHANNEL_ROUTABLETYPES.Contains(routableType) ||
                FVItemInfo.INOUT_CHANNEL_ROUTABLETYPES.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType Có hiển thị LeftContent hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool HasLeftContent(this ERoutableType routableType)
        {
            // The left content panel is shown when there is either a gating group slot or a mic
            // reference tag to place in it.
            return routableType.IsGatingGroupSupported() || routableType.IsMicReferenceTagSupported();
        }

        /// <summary>
        /// Kiểm tra routableType Có hiển thị RightContent hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool HasRightContent(this ERoutableType routableType)
        {
            return routableType.IsOutputReferenceTagSupported();
        }

        /// <summary>
        /// Kiểm tra routableType Có hỗ trợ crosspointType hay không
        /// Có (list CrosspointType), Exception (null)
        /// </summary>
        public static List<CrosspointType> GetSupportedCrosspointType(this ERoutableType routableTypeOfInput)
        {
            // Chỉ check input channel
            if (routableTypeOfInput.IsRouteInput() && FVItemInfo.SUPPORTED_CROSSPOINTTYPE_FOR_INPUT_ROUTABLE_TYPE.TryGetValue(routableTypeOfInput, out List<CrosspointType> listCrosspointType))
            {
                return listCrosspointType;
            }
            return null;
        }

        /// <summary>
        /// Trả về CrosspointType mặc định dựa vào routableType
        /// </summary>
        /// <param name="routableTypeOfInput"></param>
        public static CrosspointType GetDefaultCrosspointType(this ERoutableType routableTypeOfInput)
        {
            // Falls back to PreAEC when the type is not a route input or has no supported list.
            if (routableTypeOfInput.IsRouteInput())
            {
                List<CrosspointType> listSupportedCrosspointType = routableTypeOfInput.GetSupportedCrosspointType();
                if (listSupportedCrosspointType != null && listSupportedCrosspointType.Count > 0)
                {
                    CrosspointType crosspointType = CrosspointType.PreAEC;

                    // DEFAULT_ORDER_OF_CROSSPOINT_TYPE sets the priority. The first supported
                    // entry wins. If none match, PreAEC is returned even if PreAEC itself is
                    // unsupported.
                    foreach (CrosspointType t in FVItemInfo.DEFAULT_ORDER_OF_CROSSPOINT_TYPE)
                    {
                        if (listSupportedCrosspointType.Contains(t))
                        {
                            crosspointType = t;
                            break;
                        }
                    }

                    if (crosspointType == CrosspointType.PreAEC)
                    {
                        return CrosspointType.PreAEC;
                    }
                    else
                    {
                        return crosspointType;
                    }
                }
            }
            return CrosspointType.PreAEC;
        }

        /// <summary>
        /// Tra xem crosspoint có thuộc type được hỗ trợ của routableType không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsValid(this CrosspointType crosspointType, ERoutableType routableType)
        {
            // GetSupportedCrosspointType returns null for non-input types, so calling this with
            // such a type returns false.
            return routableType.GetSupportedCrosspointType()?.Contains(crosspointType) == true;
        }

        /// <summary>
        /// Kiểm tra routableType có phải là Input hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsMatchedInputFlowType(this ERoutableType routableType)
        {
            return FVItemInfo.INPUT_CHANNEL_ROUTABLETYPES.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType có phải là Output hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsMatchedOutputFlowType(this ERoutableType routableType)
        {
            return FVItemInfo.OUTPUT_CHANNEL_ROUTABLETYPES.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra routableType có phải là InOut hay không
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsMatchedInOutFlowType(this ERoutableType routableType)
        {
            return FVItemInfo.INOUT_CHANNEL_ROUTABLETYPES.Contains(routableType);
        }

        /// <summary>
        /// Trả về FlowType dựa vào ERoutableType
        /// </summary>
        public static FlowTypes ConvertToFlowType(this ERoutableType routableType)
        {
            // The checks run in order, input first, so a type present in several channel tables
            // resolves to the earliest match.
            FlowTypes flowType;
            if (routableType.IsMatchedInputFlowType())
            {
                flowType = FlowTypes.Input;
            }
            else if (routableType.IsMatchedOutputFlowType())
            {
                flowType = FlowTypes.Output;
            }
            else if (routableType.IsMatchedInOutFlowType())
            {
                flowType = FlowTypes.InOut;
            }
            else if (routableType == ERoutableType.MixerBlock)
            {
                flowType = FlowTypes.MixerBlock;
            }
            else if (routableType == ERoutableType.Octopus)
            {
                flowType = FlowTypes.Camera;
            }
            else
            {
                flowType = FlowTypes.None;
            }
            return flowType;
        }

        /// <summary>
        /// Kiểm tra có phải là routable Input của Internal
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsRouteInput(this ERoutableType routableType)
        {
            return FVItemInfo.ROUTEINPUT_ROUTABLETYPE.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra có phải là routable Output của Internal
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsRouteOutput(this ERoutableType routableType)
        {
            return FVItemInfo.ROUTEOUTPUT_ROUTABLETYPE.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra có phải là LogicalComponent gồm cả UI và Camera trên HDBaseT Octopus
        /// Có (true), Không (false)
        /// </summary>
        public static bool IsComboLogicalComp(this ERoutableType routableType)
        {
            // Combo types are the keys of RoutableTypeDouble, which map a single routable type to
            // a paired component.
            return FVRoutableTypeCombo.RoutableTypeDouble.ContainsKey(routableType);
        }

        /// <summary>
        /// Kiểm tra ERoutableType có được RoutingGroup hỗ trợ quản lí hay không
        /// </summary>
        public static bool IsRoutingGroupSupported(this ERoutableType routableType)
        {
            return FVItemInfo.ROUTINGGROUP_SUPPORTED_TYPE.Contains(routableType);
        }

        /// <summary>
        /// Kiểm tra Routable có được properties dialog model hỗ trợ quản lí hay không
        /// </summary>
        public static bool IsPropertiesSupported(this ERoutableType routableType, out Type type)
        {
            // On success, type receives the properties model type for the routable type. Otherwise
            // it gets default(Type).
            return FVItemInfo.PROPERTIES_SUPPORTED_TYPE.TryGetValue(routableType, out type);
        }
    }

    internal class PlacingHuddleChannelHelper
    {
        public enum PlinkTypeOnHuddle
        {
            BluetoothRx,
            BluetoothTx,
            BeamformingMic2,
            CTBeamFormingMicrophone,
            CTHBeamFormingMicrophone,
            CTSpeaker,
            CTHSpeaker
        }

        /// <summary>
        /// Keyed by Plink type. Each list holds the routable types that pair with it when placed on
        /// Huddle.
        /// </summary>
        public static Dictionary<ERoutableType, List<ERoutableType>> DicPlacementPlink = new Dictionary<ERoutableType, List<ERoutableType>>()
        {
            {ERoutableType.PlinkBluetoothReceiver, new List<ERoutableType>(){ERoutableType.Remote_DSP_1 } },
            {ERoutableType.PlinkBluetoothServer, new List<ERoutableType>() { ERoutableType.Remote_DSP_2} },
            {ERoutableType.BeamformingMicrophone, new List<ERoutableType>(){ERoutableType.CTBeamFormingMicrophone, ERoutableType.PhoneCapture } },
            {ERoutableType.CTBeamFormingMicrophone, new List<ERoutableType>(){ERoutableType.BeamformingMicrophone, ERoutableType.PhoneCapture} },
            {ERoutableType.CTBeamFormingMicrophone2, new List<ERoutableType>(){ERoutableType.BeamformingMicrophone, ERoutableType.PhoneCapture} },
            {ERoutableType.CTSpeaker, new List<ERoutableType>(){ERoutableType.Line_RX, ERoutableType.Line_TX} },
            {ERoutableType.CTSpeakerWithHand, new List<ERoutableType>(){ERoutableType.Line_RX, ERoutableType.Line_TX} }
        };

    }
}
