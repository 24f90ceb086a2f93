/*
 * Extension helpers that gather a room's routable resources, sort routable types into signal
 * sources and destinations, and build wrapper property channels for them. Two static lookup tables
 * drive the work. One maps a RoutableType to a wrapper class that GetPropertyObject creates by
 * reflection. The other maps a physical object's exact runtime class to a wrapper class whose
 * display name is read. Two flag masks decide which logical components the room queries request,
 * and neither table is changed after initialization in this code.
 */
using Common.Devices;
using Common.Devices.DeviceInfo;
using Common.Devices.DeviceInfo.Mixers;
using Common.Devices.PlinkDeviceInfo;
using Common.Interfaces;
using Common.Logger;
using Common.Utahsystem;
using Model.Interfaces;
using WelsaTro;
using RoomRWrappers;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;

namespace MacroCommand
{
   public static class RoutableToWChannel
   {
      /// <summary>
      /// Bitwise OR of component flags that is passed as the filter mask to GetLogicalComponents.
      /// It leaves out DanteInput and DanteOutput, which is the only difference between the
      /// Excluding and Including room queries.
      /// </summary>
      static readonly LogicalComponentType _allComponentTypes =
         LogicalComponentType.BasicMicrophone |
         LogicalComponentType.BeamFormingMicrophone |
         LogicalComponentType.CherokeeTableBeamFormingMicrophone |
         LogicalComponentType.Input |
         LogicalComponentType.Output |
         LogicalComponentType.BasicOneInFourOut |
         LogicalComponentType.BasicFourInOneOut |
         LogicalComponentType.Fader |
         LogicalComponentType.Delay |
         LogicalComponentType.Telephone |
         LogicalComponentType.AGC |
         LogicalComponentType.BasicFilter |
         LogicalComponentType.BasicGate |
         LogicalComponentType.BasicCompressor |
         LogicalComponentType.NoiseCancel |
         LogicalComponentType.ProcessingBlock |
         LogicalComponentType.Limiter |
         LogicalComponentType.EQBand |
         LogicalComponentType.BasicMeter |
         LogicalComponentType.GEQFader |
         LogicalComponentType.USBReceive |
         LogicalComponentType.USBTransmit |
         LogicalComponentType.SignalGenerator |
         LogicalComponentType.StandardMicrophone |
         LogicalComponentType.FeedbackElimination |
         LogicalComponentType.BasicStaticBeamForming |
         LogicalComponentType.USBTransmitExp |
         LogicalComponentType.USBReceiveExp |
         LogicalComponentType.MicDelay |
         LogicalComponentType.SpeakerOutput |
         LogicalComponentType.AdaptiveVolume;


      /// <summary>
      /// The same mask with the two Dante flags added. Only GetRoomResourcesIncludingDante uses it.
      /// </summary>
      static readonly LogicalComponentType _allRoutableComponentTypes = _allComponentTypes |
         LogicalComponentType.DanteInput |
         LogicalComponentType.DanteOutput;


      /// <summary>
      /// Keyed by exact runtime class, so GetDisplayNameForPhysicalObject does not match subclasses
      /// of these keys. A null value, as for CAdaptiveVolume, means the class is listed but has no
      /// wrapper, and it ends in the same fallback string as an unlisted class.
      /// </summary>
      private static Dictionary<Type, Type> roomrToWrapperMap = new Dictionary<Type, Type>
      {
         { typeof(CBasicMicrophone), typeof(WBasicMicrophone)},
         { typeof(CBeamFormingMicrophone), typeof(WBeamFormingMicrophone)},
         { typeof(CCTBeamFormingMicrophone), typeof(WCTBeamFormingMicrophone)},
         { typeof(CCTDBeamFormingMicrophone), typeof(WCTDBeamFormingMicrophone)},
         { typeof(CMicrophone), typeof(WMicrophone)},
         { typeof(CInput), typeof(WInput) },
         { typeof(COutput), typeof(WOutput)},
         { typeof(COutputGR), typeof(WOutputGR) },
         { typeof(CFader), typeof(WFader) },
         { typeof(CDelay), typeof(WDelay) },
         { typeof(CAutomaticGainControl), typeof(WAutomaticGainControl) },
         { typeof(CCompressor), typeof(WCompressor) },
         { typeof(CNoiseCancellation), typeof(WNoiseCancellation) },
         { typeof(CFilter), typeof(WFilter) },
         { typeof(CGate), typeof(WGate) },
         { typeof(CProcBlock), typeof(WProcBlock) },
         { typeof(CGatingGroupProps), typeof(WGatingGroupProps) },
         { typeof(CTelcoTransmit), typeof(WTelcoTransmit) },
         { typeof(CTelcoReceive), typeof(WTelcoReceive) },
         { typeof(CVirtualReference), typeof(WVirtualReference) },
         { typeof(CLimiter), typeof(WLimiter) },
         { typeof(CEQBand), typeof(WEQBand) },
         { typeof(CMeter), typeof(WMeter) },
         { typeof(CGraphicEqualizer), typeof(WGraphicEqualizer) },
         { typeof(CDanteInput), typeof(WDanteInput) },
         { typeof(CDanteOutput), typeof(WDanteOutput) },
         { typeof(CUsbReceive), typeof(WUSBReceive) },
         { typeof(CUsbTransmit), typeof(WUSBTransmit) },
         { typeof(CSignalGenerator), typeof(WSignalGenerator) },
         { typeof(CStandardMicrophone), typeof(WStandardMicrophone) },
         { typeof(CFeedbackElimination), typeof(WFeedbackElimination) },
         { typeof(CBFZone), typeof(WBFZone) },
         { typeof(CUsbTransmitExp), typeof(WUSBTransmitExp) },
         { typeof(CUsbReceiveExp), typeof(WUSBReceiveExp) },
         { typeof(CMicDelay), typeof(WMicDelay) },
         { typeof(CSpeakerOutput), typeof(WSpeakerOutput) },
         { typeof(CCTSpeakerOutput), typeof(WCTSpeakerOutput) },
         { typeof(CAdaptiveVolume), null }
      };

      //we could autogenerate this from RoutableWrapper classes, but we don't need all the custom types
      //if we do we can add here
      private static Dictionary<RoutableType, Type> routableTypeToWrapperMap = new Dictionary<RoutableType, Type>
      {
         { RoutableType.None, null },
         { RoutableType.BeamFormingMicrophone, typeof(WBeamFormingMicrophone) },//rmr nat b 3
         { RoutableType.CherokeeTableBeamFormingMicr, typeof(WCTBeamFormingMicrophone) },//rmr nat b 36 , method c.d.t //this is cherokee microphone
         { RoutableType.CherokeeTableBeamFormingMicrophoneArray, typeof(WCTDBeamFormingMicrophone) }, //37, list c.d.t
         { RoutableType.Microphone, typeof(WMicrophone) },//rmr nat b 1 , tag mic
         { RoutableType.Input, typeof(WInput) },//rmr nat b 4
         { RoutableType.Output, typeof(WOutput) },//rmr nat b 5
         { RoutableType.OutputGR, typeof(WOutputGR) },//rmr nat b 14
         { RoutableType.Fader, typeof(WFader) }, //golden list "Source"
         { RoutableType.Telephone, typeof(WTelcoTransmit) },//rmr natb 7, tag -telco, feat destination
         { RoutableType.TelephoneRx, typeof(WTelcoReceive) },//rmr natb 6, tag +telco, feat source
         { RoutableType.DanteInput, typeof(WDanteInput) },//rmr natb 12
         { RoutableType.DanteOutput, typeof(WDanteOutput) }, //rmr natb 13
         { RoutableType.USBReceive, typeof(WUSBReceive) },//rmr name USBReceive, type 17
         { RoutableType.USBTransmit, typeof(WUSBTransmit) },//rmr name USBTransmit, type 18
         { RoutableType.USBReceiveExp, typeof(WUSBReceiveExp) }, //rmr name USBReceiveExp type 25
         { RoutableType.USBTransmitExp, typeof(WUSBTransmitExp) }, //rmr name USBTransmitExp, type 26
         { RoutableType.StandardMicrophone, typeof(WStandardMicrophone) }, //rmr name StdMicBlk type 20
         { RoutableType.VoIPRx, typeof(WVoIPReceive) }, //afaik unused VoIPRx
         { RoutableType.VoIPTx, typeof(WVoIPTransmit) }, //afaik unused VoIPTx
         { RoutableType.SkypeRx, typeof(WSkypeReceive) }, //afaik unused   SkypeRx   
         { RoutableType.SkypeTx, typeof(WSkypeTransmit) }, // afaik unused SkypeTx
         { RoutableType.SpeakerOutput, typeof(WSpeakerOutput) }, //rmr name SpeakerOutPut type 19
         { RoutableType.CherokeeTableSpeakerOutput, typeof(WCTSpeakerOutput) }, //rmr name CTSpeakerOutPut type 38
         { RoutableType.ProcBlock, typeof(WProcBlock) }, //rmr name ProcBlk type 8
         { RoutableType.BasicMicrophone, typeof(WBasicMicrophone) }, //rmr name BasicMicBlk type 2
         { RoutableType.SignalGenerator, null }, //rmr name SigGen type 10
         { RoutableType.AdaptiveVolume, null }, //rmr name AdaptiveVolume type 11
         { RoutableType.DialogMicrophone, typeof(WDialogMicrophone) } //rmr name DialogMicBlk type 22
      };

      /// <summary>
      /// Returns the logical components followed by the real devices. DanteInput and DanteOutput
      /// are not in the type mask. A null room gives an empty list.
      /// </summary>
      public static List<IRoutable> GetRoomResourcesExcludingDante( this IRoomResources room )
      {
         // A new list is built on every call, so callers may add to or remove from it without
         // changing the room's own collections.
         List<IRoutable> list = new List<IRoutable>();
         if( room != null )
         {
            list.AddRange( room.GetLogicalComponents( _allComponentTypes ) );
            list.AddRange( room.GetDeviceResources( ModelResourceType.RealDevice ) );

         }

         return list;
      }

      /// <summary>
      /// Like the Excluding variant, but the component mask also requests the Dante flags. Logical
      /// components still come before real devices, and a null room gives an empty list.
      /// </summary>
      public static List<IRoutable> GetRoomResourcesIncludingDante( this IRoomResources room )
      {
         List<IRoutable> list = new List<IRoutable>();
         if( room != null )
         {
            list.AddRange( room.GetLogicalComponents( _allRoutableComponentTypes ) );
            list.AddRange( room.GetDeviceResources( ModelResourceType.RealDevice ) );
         }

         return list;
      }
      /// <summary>
      /// Copies the room's component groups into a new list. A null room gives an empty list rather
      /// than null.
      /// </summary>
      public static List<IRoutable> GetComponentGroups( this IRoomResources room )
      {
         List<IRoutable> list = new List<IRoutable>();
         if( room != null )
         { 
            list.AddRange( room.GetAllComponentGroupsToList() );
         }

         return list;
      }

      /// <summary>
      /// Builds a channel property object from the product, device id and the routable's own type,
      /// then wraps it through the IRChannel overload. iRoutable.RoutableType is read before that
      /// overload's null check, so a null iRoutable throws here. The cast to ushort keeps only the
      /// low 16 bits in an unchecked context, so -1 becomes 65535 and 65536 becomes 0.
      /// </summary>
      public static IWPropertyChannel GetPropertyObject( this IRoutable iRoutable, ProductID productId, UInt32 IDofDevice, Int32 connectorIndex )
      {
         IRChannel prop = DeviceChannelPropertyObjectFactory.GetPropertyObject( productId, IDofDevice, iRoutable.RoutableType, ( ushort )connectorIndex, 0 );
         return iRoutable.GetPropertyObject( prop );
      }

      /// <summary>
      /// Asks the PLink factory for a device property object and wraps it the same way. The as cast
      /// turns a result that is not an IRChannel into null. In that case the wrapper is built with
      /// its parameterless constructor instead of around the factory object.
      /// </summary>
      public static IWPropertyChannel GetPropertyObject( this IRoutable iRoutable, ProductID productId, UInt32 IDofDevice, PlinkProductID plinkProductId, Int32 index, PlinkDeviceObject objtype, Int32 deviceIndex )
      {
         IRChannel prop = PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject( productId, IDofDevice, plinkProductId, index, objtype, deviceIndex ) as IRChannel;
         return iRoutable.GetPropertyObject( prop );
      }

      /// <summary>
      /// Looks up the wrapper class for the routable's type and creates it by reflection, passing
      /// propertyObj to the constructor when one is given. The result is null when iRoutable is
      /// null, when its type is not in the table, or when the table maps it to null (None,
      /// SignalGenerator, AdaptiveVolume). It is also null when the created object is not an
      /// IWPropertyChannel. For example, a routable of type Output yields a new WOutput whose Name
      /// is copied from the routable.
      /// </summary>
      public static IWPropertyChannel GetPropertyObject( this IRoutable iRoutable, IRChannel propertyObj = null )
      {
         if ( iRoutable == null )
         {
            return null;
         }

         IWPropertyChannel retVal = null;

         // The check guards the indexer, which would throw KeyNotFoundException for any
         // RoutableType value not listed in the table.
         if ( routableTypeToWrapperMap.ContainsKey( iRoutable.RoutableType ) )
         {
            Type t = routableTypeToWrapperMap[ iRoutable.RoutableType ];
            if ( null != t )
            {
               if ( propertyObj != null )
               {
                  // Activator needs a public constructor that accepts propertyObj's runtime type.
                  // If the wrapper has none, CreateInstance throws MissingMethodException rather
                  // than returning null.
                  retVal = Activator.CreateInstance( t, propertyObj ) as IWPropertyChannel;
               }
               else
               {
                  retVal = Activator.CreateInstance( t ) as IWPropertyChannel;
               }
            }
         }

         // Only a created wrapper receives the routable's name. Every failed lookup falls through
         // and returns null.
         if ( retVal != null )
         {
            retVal.Name = iRoutable.Name;
         }

         return retVal;
      }

      /// <summary>
      /// Accepts any object. Null and objects that are not IRoutable count as not inputs instead of
      /// throwing.
      /// </summary>
      public static Boolean IsInputObj( this object obj )
      {
         IRoutable iRoutable = obj as IRoutable;
         if( iRoutable != null )
         {
            return IsInput( iRoutable.RoutableType );
         }

         return false;
      }

      /// <summary>
      /// Lists the types that act as signal sources. ProcBlock and Fader also appear in IsOutput,
      /// so the same item can be both a source and a destination. Unlisted types, such as None,
      /// give false.
      /// </summary>
      public static Boolean IsInput( this RoutableType routeType )
      {
         Boolean retVal = false;
         switch( routeType )
         {
            case RoutableType.Microphone:
            case RoutableType.BasicMicrophone:
            case RoutableType.BeamFormingMicrophone:
            case RoutableType.DanteInput:
            case RoutableType.Fader:
            case RoutableType.CherokeeTableBeamFormingMicr:
            case RoutableType.CherokeeTableBeamFormingMicrophoneArray:
            case RoutableType.Input:
            case RoutableType.ProcBlock:
            case RoutableType.SignalGenerator:
            case RoutableType.StandardMicrophone:
            case RoutableType.DialogMicrophone:
            case RoutableType.TelephoneRx:
            case RoutableType.USBReceive:
            case RoutableType.USBReceiveExp:
            case RoutableType.VoIPRx:
            case RoutableType.SkypeRx:
               retVal = true;
               break;
         }

         return retVal;
      }

      /// <summary>
      /// Mirrors IsInputObj: null or non-routable objects give false.
      /// </summary>
      public static Boolean IsOutputObj( this object obj )
      {
         IRoutable iRoutable = obj as IRoutable;
         if( iRoutable != null )
         {
            return IsOutput( iRoutable.RoutableType );
         }

         return false;
      }

      /// <summary>
      /// Lists the signal destinations. AdaptiveVolume counts only as an output and SignalGenerator
      /// only as an input.
      /// </summary>
      public static Boolean IsOutput( this RoutableType routeType )
      {
         Boolean retVal = false;
         switch( routeType )
         {
            case RoutableType.Telephone:
            case RoutableType.USBTransmit:
            case RoutableType.USBTransmitExp:
            case RoutableType.SpeakerOutput:
            case RoutableType.CherokeeTableSpeakerOutput:
            case RoutableType.Output:
            case RoutableType.OutputGR:
            case RoutableType.DanteOutput:
            case RoutableType.ProcBlock:
            case RoutableType.Fader:
            case RoutableType.AdaptiveVolume:
            case RoutableType.VoIPTx:
            case RoutableType.SkypeTx:
               retVal = true;
               break;
         }

         return retVal;
      }


      /// <summary>
      /// Finds the wrapper class for a physical object through roomrToWrapperMap and reads its
      /// display name with ReflectionHelpers. A null physicalObj throws at GetType. For example, a
      /// CFader instance maps to WFader and returns that class's display name. A CAdaptiveVolume,
      /// whose entry is null, or any class missing from the table returns the fixed string at the
      /// end.
      /// </summary>
      public static String GetDisplayNameForPhysicalObject( object physicalObj )
      {
         if( roomrToWrapperMap.ContainsKey( physicalObj.GetType() ) )
         {
            Type wrapperType = roomrToWrapperMap[ physicalObj.GetType() ];
            if( null != wrapperType )
            {
               return ReflectionHelpers.GetDisplayName( wrapperType );
            }
         }

         return "DEADBEEF";
      }
   }
}
