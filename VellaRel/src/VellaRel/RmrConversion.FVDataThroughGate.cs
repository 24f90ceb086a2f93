using BradeTia;
using RmrProtocol_V7;
using NorvaVex;
using SellaLin;
using RmrProtocol_V4;
using IxteLix;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {

        /// <summary>
        /// Builds a new V6 data object from a V7 one, field by field. Each array gets a fresh array
        /// of the same length, and every element goes through the element-level ConvertDown. Any
        /// null source array throws NullReferenceException at its .Length. An empty array gives an
        /// empty array. The source object is never modified.
        /// </summary>
        static public NorvaVex.CFVData ConvertDown(this RmrProtocol_V7.CFVData obj)
        {
            NorvaVex.CFVData newObj = new NorvaVex.CFVData();
      
            // The target array is sized from the source, so the loop bound can use the target
            // length and indexes stay aligned one-to-one.
            newObj.AnnotationDetailPositions = new NorvaVex.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            { newObj.AnnotationDetailPositions[i] = ConvertDown(obj.AnnotationDetailPositions[i]); }
            newObj.CanvasAnnotationPositions = new NorvaVex.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            { newObj.CanvasAnnotationPositions[i] = ConvertDown(obj.CanvasAnnotationPositions[i]); }
            newObj.CanvasAnnotations = new NorvaVex.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            { newObj.CanvasAnnotations[i] = ConvertDown(obj.CanvasAnnotations[i]); }
            newObj.ChannelAnnotations = new NorvaVex.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            { newObj.ChannelAnnotations[i] = ConvertDown(obj.ChannelAnnotations[i]); }

            // Scalar fields are copied as they are. The copy order has no effect, because each
            // assignment reads only from obj.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;
            newObj.FlowPositionGatingGroups = new NorvaVex.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            { newObj.FlowPositionGatingGroups[i] = ConvertDown(obj.FlowPositionGatingGroups[i]); }
            newObj.FlowPositionInOutGroups = new NorvaVex.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            { newObj.FlowPositionInOutGroups[i] = ConvertDown(obj.FlowPositionInOutGroups[i]); }
            newObj.FlowPositionInOuts = new NorvaVex.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            { newObj.FlowPositionInOuts[i] = ConvertDown(obj.FlowPositionInOuts[i]); }
            newObj.FlowPositionInputGroups = new NorvaVex.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            { newObj.FlowPositionInputGroups[i] = ConvertDown(obj.FlowPositionInputGroups[i]); }
            newObj.FlowPositionInputs = new NorvaVex.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            { newObj.FlowPositionInputs[i] = ConvertDown(obj.FlowPositionInputs[i]); }
            newObj.FlowPositionOutputGroups = new NorvaVex.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            { newObj.FlowPositionOutputGroups[i] = ConvertDown(obj.FlowPositionOutputGroups[i]); }
            newObj.FlowPositionOutputs = new NorvaVex.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            { newObj.FlowPositionOutputs[i] = ConvertDown(obj.FlowPositionOutputs[i]); }
            newObj.GatingGroupAnnotations = new NorvaVex.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            { newObj.GatingGroupAnnotations[i] = ConvertDown(obj.GatingGroupAnnotations[i]); }
            newObj.GatingGroupLocks = new NorvaVex.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            { newObj.GatingGroupLocks[i] = ConvertDown(obj.GatingGroupLocks[i]); }
            newObj.GroupAnnotations = new NorvaVex.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            { newObj.GroupAnnotations[i] = ConvertDown(obj.GroupAnnotations[i]); }

            // NextAnnotationID is copied unchanged, so annotation IDs issued after conversion
            // continue from the same counter as before.
            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;
            newObj.RoutableLocks = new NorvaVex.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            { newObj.RoutableLocks[i] = ConvertDown(obj.RoutableLocks[i]); }

            return newObj;
        }

        /// <summary>
        /// Mirror of the V7-to-V6 step, going up one version. It has the same shape: fresh arrays
        /// of equal length, per-element ConvertUp, and direct scalar copies. Any null array in obj
        /// throws.
        /// </summary>
        static public BradeTia.CFVData ConvertUp(this RmrProtocol_V7.CFVData obj)
        {
            BradeTia.CFVData newObj = new BradeTia.CFVData();

            newObj.AnnotationDetailPositions = new BradeTia.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            { newObj.AnnotationDetailPositions[i] = ConvertUp(obj.AnnotationDetailPositions[i]); }
            newObj.CanvasAnnotationPositions = new BradeTia.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            { newObj.CanvasAnnotationPositions[i] = ConvertUp(obj.CanvasAnnotationPositions[i]); }
            newObj.CanvasAnnotations = new BradeTia.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            { newObj.CanvasAnnotations[i] = ConvertUp(obj.CanvasAnnotations[i]); }
            newObj.ChannelAnnotations = new BradeTia.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            { newObj.ChannelAnnotations[i] = ConvertUp(obj.ChannelAnnotations[i]); }


            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;
            newObj.FlowPositionGatingGroups = new BradeTia.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            { newObj.FlowPositionGatingGroups[i] = ConvertUp(obj.FlowPositionGatingGroups[i]); }
            newObj.FlowPositionInOutGroups = new BradeTia.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            { newObj.FlowPositionInOutGroups[i] = ConvertUp(obj.FlowPositionInOutGroups[i]); }
            newObj.FlowPositionInOuts = new BradeTia.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            { newObj.FlowPositionInOuts[i] = ConvertUp(obj.FlowPositionInOuts[i]); }
            newObj.FlowPositionInputGroups = new BradeTia.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            { newObj.FlowPositionInputGroups[i] = ConvertUp(obj.FlowPositionInputGroups[i]); }
            newObj.FlowPositionInputs = new BradeTia.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            { newObj.FlowPositionInputs[i] = ConvertUp(obj.FlowPositionInputs[i]); }
            newObj.FlowPositionOutputGroups = new BradeTia.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            { newObj.FlowPositionOutputGroups[i] = ConvertUp(obj.FlowPositionOutputGroups[i]); }
            newObj.FlowPositionOutputs = new BradeTia.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            { newObj.FlowPositionOutputs[i] = ConvertUp(obj.FlowPositionOutputs[i]); }
            newObj.GatingGroupAnnotations = new BradeTia.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            { newObj.GatingGroupAnnotations[i] = ConvertUp(obj.GatingGroupAnnotations[i]); }
            newObj.GatingGroupLocks = new BradeTia.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            { newObj.GatingGroupLocks[i] = ConvertUp(obj.GatingGroupLocks[i]); }
            newObj.GroupAnnotations = new BradeTia.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            { newObj.GroupAnnotations[i] = ConvertUp(obj.GroupAnnotations[i]); }

            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;
            newObj.RoutableLocks = new BradeTia.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            { newObj.RoutableLocks[i] = ConvertUp(obj.RoutableLocks[i]); }


            return newObj;
        }


        /// <summary>
        /// V8-to-V7 step. It uses the same per-field pattern as the other adjacent-version
        /// converters, so a chain such as V8 to V7 to V6 is simply repeated calls.
        /// </summary>
        static public RmrProtocol_V7.CFVData ConvertDown(this BradeTia.CFVData obj)
        {
            RmrProtocol_V7.CFVData newObj = new RmrProtocol_V7.CFVData();

            newObj.AnnotationDetailPositions = new RmrProtocol_V7.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            { newObj.AnnotationDetailPositions[i] = ConvertDown(obj.AnnotationDetailPositions[i]); }
            newObj.CanvasAnnotationPositions = new RmrProtocol_V7.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            { newObj.CanvasAnnotationPositions[i] = ConvertDown(obj.CanvasAnnotationPositions[i]); }
            newObj.CanvasAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            { newObj.CanvasAnnotations[i] = ConvertDown(obj.CanvasAnnotations[i]); }
            newObj.ChannelAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            { newObj.ChannelAnnotations[i] = ConvertDown(obj.ChannelAnnotations[i]); }

            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;
            newObj.FlowPositionGatingGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            { newObj.FlowPositionGatingGroups[i] = ConvertDown(obj.FlowPositionGatingGroups[i]); }
            newObj.FlowPositionInOutGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            { newObj.FlowPositionInOutGroups[i] = ConvertDown(obj.FlowPositionInOutGroups[i]); }
            newObj.FlowPositionInOuts = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            { newObj.FlowPositionInOuts[i] = ConvertDown(obj.FlowPositionInOuts[i]); }
            newObj.FlowPositionInputGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            { newObj.FlowPositionInputGroups[i] = ConvertDown(obj.FlowPositionInputGroups[i]); }
            newObj.FlowPositionInputs = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            { newObj.FlowPositionInputs[i] = ConvertDown(obj.FlowPositionInputs[i]); }
            newObj.FlowPositionOutputGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            { newObj.FlowPositionOutputGroups[i] = ConvertDown(obj.FlowPositionOutputGroups[i]); }
            newObj.FlowPositionOutputs = new RmrProtocol_V7.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            { newObj.FlowPositionOutputs[i] = ConvertDown(obj.FlowPositionOutputs[i]); }
            newObj.GatingGroupAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            { newObj.GatingGroupAnnotations[i] = ConvertDown(obj.GatingGroupAnnotations[i]); }
            newObj.GatingGroupLocks = new RmrProtocol_V7.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            { newObj.GatingGroupLocks[i] = ConvertDown(obj.GatingGroupLocks[i]); }
            newObj.GroupAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            { newObj.GroupAnnotations[i] = ConvertDown(obj.GroupAnnotations[i]); }

            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;
            newObj.RoutableLocks = new RmrProtocol_V7.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            { newObj.RoutableLocks[i] = ConvertDown(obj.RoutableLocks[i]); }


            return newObj;
        }

        /// <summary>
        /// Between V9 and V10 the data is not mapped field by field. The V9 object serializes
        /// itself into a temporary element, and the V10 object reads that XML back. Which fields
        /// survive depends entirely on the two types' ToXml and FromXml.
        /// </summary>
        static public RmrProtocol_V10.CFVData ConvertUp(this WelsaTro.CFVData obj)
        {
            RmrProtocol_V10.CFVData newObj = new RmrProtocol_V10.CFVData();

            // The wrapper element name is only a temporary container. FromXml receives its first
            // child, not the wrapper itself.
            XElement rootElement = new XElement("CFVData");
            // ToXml must run before FirstNode is read. It is expected to add the serialized object
            // as a child of rootElement. If it adds nothing, or the first node is not an element,
            // FirstNode as XElement yields null and that null is passed to FromXml.
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);

           
            return newObj;
        }


        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Reverse XML round trip, from V10 down to V9. It works on the same principle: serialize
        /// the newer object under a wrapper, then parse its first child element into the older
        /// type.
        /// </summary>
        static public WelsaTro.CFVData ConvertDown(this RmrProtocol_V10.CFVData obj)
        {
            WelsaTro.CFVData newObj = new WelsaTro.CFVData();

            // A new wrapper is created for each call, so nothing is shared between conversions.
            XElement rootElement = new XElement("CFVData");
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);

            return newObj;
        }
        #endif

        /// <summary>
        /// Same-version overload. It does not create a new object: it rewrites each array slot of
        /// the given V9 instance in place and returns that same instance. Callers holding a
        /// reference to the argument see the changes.
        /// </summary>
        static public WelsaTro.CFVData ConvertDown(this WelsaTro.CFVData newObj)
        {

            // Each loop calls the V9-to-V9 element overload. For positions and locks that overload
            // returns the element unchanged, so those slots end up holding the same references.
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            { newObj.AnnotationDetailPositions[i] = ConvertDown(newObj.AnnotationDetailPositions[i]); }

            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            { newObj.CanvasAnnotationPositions[i] = ConvertDown(newObj.CanvasAnnotationPositions[i]); }

            // Annotation elements go through the V9 annotation ConvertDown overload. Whatever it
            // returns replaces the original element in place.
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            { newObj.CanvasAnnotations[i] = ConvertDown(newObj.CanvasAnnotations[i]); }
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            { newObj.ChannelAnnotations[i] = ConvertDown(newObj.ChannelAnnotations[i]); }

            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            { newObj.FlowPositionGatingGroups[i] = ConvertDown(newObj.FlowPositionGatingGroups[i]); }

            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            { newObj.FlowPositionInOutGroups[i] = ConvertDown(newObj.FlowPositionInOutGroups[i]); }

            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            { newObj.FlowPositionInOuts[i] = ConvertDown(newObj.FlowPositionInOuts[i]); }

            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            { newObj.FlowPositionInputGroups[i] = ConvertDown(newObj.FlowPositionInputGroups[i]); }

            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            { newObj.FlowPositionInputs[i] = ConvertDown(newObj.FlowPositionInputs[i]); }

            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            { newObj.FlowPositionOutputGroups[i] = ConvertDown(newObj.FlowPositionOutputGroups[i]); }

            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            { newObj.FlowPositionOutputs[i] = ConvertDown(newObj.FlowPositionOutputs[i]); }

            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            { newObj.GatingGroupAnnotations[i] = ConvertDown(newObj.GatingGroupAnnotations[i]); }

            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            { newObj.GatingGroupLocks[i] = ConvertDown(newObj.GatingGroupLocks[i]); }

            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            { newObj.GroupAnnotations[i] = ConvertDown(newObj.GroupAnnotations[i]); }

            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            { newObj.RoutableLocks[i] = ConvertDown(newObj.RoutableLocks[i]); }
            
            // This is the same reference that was passed in, not a copy.
            return newObj;
        }

        /// <summary>
        /// Locks carry only IsLocked and ObjectID across V4 to V8. Each step builds a new instance
        /// with both values copied directly, so up and down between these versions round-trip
        /// losslessly.
        /// </summary>
        static public SellaLin.CFVLock ConvertUp(this RmrProtocol_V4.CFVLock obj)
        {
            return new SellaLin.CFVLock() {  IsLocked = obj.IsLocked , ObjectID = obj.ObjectID };
        }
        static public RmrProtocol_V4.CFVLock ConvertDown(this SellaLin.CFVLock obj)
        {
            return new RmrProtocol_V4.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public NorvaVex.CFVLock ConvertUp(this SellaLin.CFVLock obj)
        {
            return new NorvaVex.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public SellaLin.CFVLock ConvertDown(this NorvaVex.CFVLock obj)
        {
            return new SellaLin.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public RmrProtocol_V7.CFVLock ConvertUp(this NorvaVex.CFVLock obj)
        {
            return new RmrProtocol_V7.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public NorvaVex.CFVLock ConvertDown(this RmrProtocol_V7.CFVLock obj)
        {
            return new NorvaVex.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public BradeTia.CFVLock ConvertUp(this RmrProtocol_V7.CFVLock obj)
        {
            return new BradeTia.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }
        static public RmrProtocol_V7.CFVLock ConvertDown(this BradeTia.CFVLock obj)
        {
            return new RmrProtocol_V7.CFVLock() { IsLocked = obj.IsLocked, ObjectID = obj.ObjectID };
        }

        /// <summary>
        /// From V9 to V10, locks follow the same XML round trip as CFVData, using a temporary
        /// "CFVLock" wrapper and its first child element.
        /// </summary>
        static public RmrProtocol_V10.CFVLock ConvertUp(this WelsaTro.CFVLock obj)
        {
            RmrProtocol_V10.CFVLock newObj = new RmrProtocol_V10.CFVLock();

            XElement rootElement = new XElement("CFVLock");
            // The result depends on ToXml having appended exactly one element first under the
            // wrapper. Otherwise FromXml receives null or the wrong element.
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);


            return newObj;
        }


        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Reverse XML round trip for locks, from V10 to V9.
        /// </summary>
        static public WelsaTro.CFVLock ConvertDown(this RmrProtocol_V10.CFVLock obj)
        {
            WelsaTro.CFVLock newObj = new WelsaTro.CFVLock();

            XElement rootElement = new XElement("CFVLock");
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);

            return newObj;
        }
        #endif

        /// <summary>
        /// Identity conversion. It returns the argument itself, which lets the in-place V9 CFVData
        /// loops keep the same lock objects.
        /// </summary>
        static public WelsaTro.CFVLock ConvertDown(this WelsaTro.CFVLock newObj)
        {
            return newObj;
        }



        /// <summary>
        /// Positions carry PositionObjectID, X and Y from V4 through V8. Each step copies all three
        /// into a new instance. For example, a V4 position with ID 12 at (40, 80) comes out at V8
        /// with ID 12 at (40, 80).
        /// </summary>
        static public SellaLin.CFVPosition ConvertUp(this RmrProtocol_V4.CFVPosition obj)
        {
            return new SellaLin.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public RmrProtocol_V4.CFVPosition ConvertDown(this SellaLin.CFVPosition obj)
        {
            return new RmrProtocol_V4.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public NorvaVex.CFVPosition ConvertUp(this SellaLin.CFVPosition obj)
        {
            return new NorvaVex.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public SellaLin.CFVPosition ConvertDown(this NorvaVex.CFVPosition obj)
        {
            return new SellaLin.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public RmrProtocol_V7.CFVPosition ConvertUp(this NorvaVex.CFVPosition obj)
        {
            return new RmrProtocol_V7.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public NorvaVex.CFVPosition ConvertDown(this RmrProtocol_V7.CFVPosition obj)
        {
            return new NorvaVex.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public BradeTia.CFVPosition ConvertUp(this RmrProtocol_V7.CFVPosition obj)
        {
            return new BradeTia.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }
        static public RmrProtocol_V7.CFVPosition ConvertDown(this BradeTia.CFVPosition obj)
        {
            return new RmrProtocol_V7.CFVPosition() { PositionObjectID = obj.PositionObjectID, X = obj.X, Y = obj.Y };
        }


        /// <summary>
        /// From V9 to V10, positions use the XML round trip with a temporary "CFVPosition" wrapper.
        /// </summary>
        static public RmrProtocol_V10.CFVPosition ConvertUp(this WelsaTro.CFVPosition obj)
        {
            RmrProtocol_V10.CFVPosition newObj = new RmrProtocol_V10.CFVPosition();

            XElement rootElement = new XElement("CFVPosition");
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);


            return newObj;
        }


        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Reverse XML round trip for positions, from V10 to V9. FromXml reads the first child
        /// element that ToXml wrote.
        /// </summary>
        static public WelsaTro.CFVPosition ConvertDown(this RmrProtocol_V10.CFVPosition obj)
        {
            WelsaTro.CFVPosition newObj = new WelsaTro.CFVPosition();

            XElement rootElement = new XElement("CFVPosition");
            obj.ToXml(ref rootElement);
            newObj.FromXml(rootElement.FirstNode as XElement);

            return newObj;
        }
        #endif

        /// <summary>
        /// Identity conversion. It returns the same instance, so the V9 CFVData in-place loops
        /// leave position references untouched.
        /// </summary>
        static public WelsaTro.CFVPosition ConvertDown(this WelsaTro.CFVPosition newObj)
        {



            return newObj;
        }

        /// <summary>
        /// Gate step from V3 to V4. It copies the six fields the V3 gate exposes. LocationID is not
        /// assigned directly: it is converted up through its own ConvertUp, so the nested object
        /// matches the target version's type. A null LocationID throws at that call.
        /// </summary>
        static public RmrProtocol_V4.CGate ConvertUp(this IxteLix.CGate obj)
        {
            return new RmrProtocol_V4.CGate()
            {
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                OverrideEnable = obj.OverrideEnable
            };
        }

        /// <summary>
        /// Down from V4 to V3. Only the six V3 fields are set, so the other V4 gate settings, such
        /// as the ambient and decay values, are not carried into the V3 object.
        /// </summary>
        static public IxteLix.CGate ConvertDown(this RmrProtocol_V4.CGate obj)
        {
            return new IxteLix.CGate()
            {
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                OverrideEnable = obj.OverrideEnable
            };
        }

        /// <summary>
        /// V4 to V5 copies the full gate set. Both LocationID and RoomLocationID are nested objects
        /// and are each converted up a version. Either being null throws.
        /// </summary>
        static public SellaLin.CGate ConvertUp(this RmrProtocol_V4.CGate obj)
        {
            return new SellaLin.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        /// <summary>
        /// V5 to V4 converts both nested location IDs down. The remaining values are copied as they
        /// are, with no range adjustment, so the V4 side receives the same numeric levels and
        /// rates.
        /// </summary>
        static public RmrProtocol_V4.CGate ConvertDown(this SellaLin.CGate obj)
        {
            return new RmrProtocol_V4.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }

        /// <summary>
        /// V5 to V6 assigns only LocationID among the nested IDs. RoomLocationID is not set on the
        /// V6 gate here.
        /// </summary>
        static public NorvaVex.CGate ConvertUp(this SellaLin.CGate obj)
        {
            return new NorvaVex.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable
            };
        }

        /// <summary>
        /// V6 to V5 sets LocationID by converting down. RoomLocationID on the new V5 gate keeps
        /// whatever its constructor gives it.
        /// </summary>
        static public SellaLin.CGate ConvertDown(this NorvaVex.CGate obj)
        {
            return new SellaLin.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable,
            };
        }

        /// <summary>
        /// Gate fields for V6 to V7 are identical in shape. Values are copied directly, and only
        /// LocationID needs a nested version conversion.
        /// </summary>
        static public RmrProtocol_V7.CGate ConvertUp(this NorvaVex.CGate obj)
        {
            return new RmrProtocol_V7.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable
            };
        }

        /// <summary>
        /// Down from V7 to V6. It uses the same field set as the up step, so a V6-to-V7-to-V6 round
        /// trip reproduces every assigned field.
        /// </summary>
        static public NorvaVex.CGate ConvertDown(this RmrProtocol_V7.CGate obj)
        {
            return new NorvaVex.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable
            };
        }

        /// <summary>
        /// V7 to V8 follows the same pattern. Levels, ratios and enable flags are copied as they
        /// are, and LocationID is converted up.
        /// </summary>
        static public BradeTia.CGate ConvertUp(this RmrProtocol_V7.CGate obj)
        {
            return new BradeTia.CGate()
            {
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable
            };
        }

    }

}
