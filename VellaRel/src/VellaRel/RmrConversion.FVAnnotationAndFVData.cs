namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// This copies the five shared annotation fields. Any other field on the V6 object keeps
        /// its constructor default. Because obj is dereferenced directly, a null source throws
        /// NullReferenceException.
        /// </summary>
        public static NorvaVex.CFVAnnotation ConvertDown(this RmrProtocol_V7.CFVAnnotation obj)
        {
            return new NorvaVex.CFVAnnotation()
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title,
            };
        }
        /// <summary>
        /// This is the same five-field copy up to V8. Any field that exists only in V8 keeps its
        /// constructor default.
        /// </summary>
        public static BradeTia.CFVAnnotation ConvertUp(this RmrProtocol_V7.CFVAnnotation obj)
        {
            return new BradeTia.CFVAnnotation()
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title,
            };
        }

        /// <summary>
        /// This is the five-field copy down from V8. Data held in V8-only fields is not carried
        /// into V7.
        /// </summary>
        public static RmrProtocol_V7.CFVAnnotation ConvertDown(this BradeTia.CFVAnnotation obj)
        {
            return new RmrProtocol_V7.CFVAnnotation()
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title,
            };
        }


        /// <summary>
        /// This converts V9 to V10 by serialising and reparsing rather than by copying properties.
        /// Adding a property to either class therefore needs no change here, as long as both
        /// classes use the same XML names.
        /// </summary>
        public static RmrProtocol_V10.CFVAnnotation ConvertUp(this WelsaTro.CFVAnnotation obj)
        {
            RmrProtocol_V10.CFVAnnotation newObj = new RmrProtocol_V10.CFVAnnotation();

            // The wrapper element exists only to receive output. ToXml is expected to append this
            // annotation as a child, and FirstNode then picks out that child. If ToXml appends
            // nothing, the `as` cast yields null and FromXml receives null. If ToXml writes a
            // non-element node first, the cast also yields null.
            System.Xml.Linq.XElement e = new System.Xml.Linq.XElement("CFVAnnotation");
            obj.ToXml(ref e, "", 0);
            // The round trip through XML lets V10 read whatever the V9 serializer writes, so
            // fields with matching XML names carry over without a field-by-field mapping. Any
            // V10-only field is left to whatever FromXml does when its element is absent. The
            // arguments are passed exactly as the V10 to V9 direction passes them, so both
            // directions parse alike.
            newObj.FromXml(e.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CFVAnnotation ConvertDown(this RmrProtocol_V10.CFVAnnotation obj)
        {
            WelsaTro.CFVAnnotation newObj = new WelsaTro.CFVAnnotation();

            // This is the mirror of the V9 to V10 conversion. The V10 object writes itself into
            // the wrapper, and V9 reads back the first child. Any V10-only data that V9 does not
            // parse is dropped.
            System.Xml.Linq.XElement e = new System.Xml.Linq.XElement("CFVAnnotation");
            obj.ToXml(ref e, "", 0);
            newObj.FromXml(e.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// This returns the very same instance, not a copy. Changes made to the result also change
        /// the caller's object. It lets generic down-conversion chains stop at V9 with a call of
        /// the same shape.
        /// </summary>
        public static WelsaTro.CFVAnnotation ConvertDown(this WelsaTro.CFVAnnotation newObj)
        {
            return newObj;
        }

        /// <summary>
        /// This upgrades a whole V4 data set by one version, so reaching a later version means
        /// chaining further ConvertUp calls. Every array property must be non-null: reading Length
        /// on a null array throws NullReferenceException before anything is returned. An empty
        /// array yields an empty array of the new type.
        /// </summary>
        public static SellaLin.CFVData ConvertUp(this RmrProtocol_V4.CFVData obj)
        {
            SellaLin.CFVData newObj = new SellaLin.CFVData();

            // Each target array is sized from its source, and its elements are converted index for
            // index. Order is kept, so positions and annotations that match by index stay matched.
            // Each element goes through the ConvertUp overload for its own type.
            newObj.AnnotationDetailPositions = new SellaLin.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            {
                newObj.AnnotationDetailPositions[i] = obj.AnnotationDetailPositions[i].ConvertUp();
            }

            newObj.CanvasAnnotationPositions = new SellaLin.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            {
                newObj.CanvasAnnotationPositions[i] = obj.CanvasAnnotationPositions[i].ConvertUp();
            }

            newObj.CanvasAnnotations = new SellaLin.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            {
                newObj.CanvasAnnotations[i] = obj.CanvasAnnotations[i].ConvertUp();
            }

            newObj.ChannelAnnotations = new SellaLin.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            {
                newObj.ChannelAnnotations[i] = obj.ChannelAnnotations[i].ConvertUp();
            }

            // The ID and the canvas extents are copied unchanged. No rescaling happens between
            // versions, so a width of 800 stays 800.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;

            newObj.FlowPositionGatingGroups = new SellaLin.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            {
                newObj.FlowPositionGatingGroups[i] = obj.FlowPositionGatingGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOutGroups = new SellaLin.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            {
                newObj.FlowPositionInOutGroups[i] = obj.FlowPositionInOutGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOuts = new SellaLin.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            {
                newObj.FlowPositionInOuts[i] = obj.FlowPositionInOuts[i].ConvertUp();
            }

            newObj.FlowPositionInputGroups = new SellaLin.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            {
                newObj.FlowPositionInputGroups[i] = obj.FlowPositionInputGroups[i].ConvertUp();
            }

            newObj.FlowPositionInputs = new SellaLin.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            {
                newObj.FlowPositionInputs[i] = obj.FlowPositionInputs[i].ConvertUp();
            }

            newObj.FlowPositionOutputGroups = new SellaLin.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            {
                newObj.FlowPositionOutputGroups[i] = obj.FlowPositionOutputGroups[i].ConvertUp();
            }

            newObj.FlowPositionOutputs = new SellaLin.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            {
                newObj.FlowPositionOutputs[i] = obj.FlowPositionOutputs[i].ConvertUp();
            }

            newObj.GatingGroupAnnotations = new SellaLin.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            {
                newObj.GatingGroupAnnotations[i] = obj.GatingGroupAnnotations[i].ConvertUp();
            }

            newObj.GatingGroupLocks = new SellaLin.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            {
                newObj.GatingGroupLocks[i] = obj.GatingGroupLocks[i].ConvertUp();
            }

            newObj.GroupAnnotations = new SellaLin.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            {
                newObj.GroupAnnotations[i] = obj.GroupAnnotations[i].ConvertUp();
            }

            // NextAnnotationID is copied as is, so annotations created after the conversion
            // continue from the same counter value as in the source file.
            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;

            // Both lock arrays convert each element through the CFVLock overload, not the position
            // overload. Keep this pairing if you add lock kinds.
            newObj.RoutableLocks = new SellaLin.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            {
                newObj.RoutableLocks[i] = obj.RoutableLocks[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// This downgrades V5 to V4 with the same field set as the upgrade, so a V4 to V5 to V4
        /// round trip touches the same properties. The preconditions are unchanged: null arrays
        /// throw, and empty arrays stay empty.
        /// </summary>
        public static RmrProtocol_V4.CFVData ConvertDown(this SellaLin.CFVData obj)
        {
            RmrProtocol_V4.CFVData newObj = new RmrProtocol_V4.CFVData();

            // Elements are downgraded at the same index. The result array length always equals the
            // source length, and nothing is filtered out.
            newObj.AnnotationDetailPositions = new RmrProtocol_V4.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            {
                newObj.AnnotationDetailPositions[i] = obj.AnnotationDetailPositions[i].ConvertDown();
            }

            newObj.CanvasAnnotationPositions = new RmrProtocol_V4.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            {
                newObj.CanvasAnnotationPositions[i] = obj.CanvasAnnotationPositions[i].ConvertDown();
            }

            newObj.CanvasAnnotations = new RmrProtocol_V4.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            {
                newObj.CanvasAnnotations[i] = obj.CanvasAnnotations[i].ConvertDown();
            }

            newObj.ChannelAnnotations = new RmrProtocol_V4.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            {
                newObj.ChannelAnnotations[i] = obj.ChannelAnnotations[i].ConvertDown();
            }

            // The scalars are copied straight across, exactly as in the upgrade.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;

            newObj.FlowPositionGatingGroups = new RmrProtocol_V4.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            {
                newObj.FlowPositionGatingGroups[i] = obj.FlowPositionGatingGroups[i].ConvertDown();
            }

            newObj.FlowPositionInOutGroups = new RmrProtocol_V4.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            {
                newObj.FlowPositionInOutGroups[i] = obj.FlowPositionInOutGroups[i].ConvertDown();
            }

            newObj.FlowPositionInOuts = new RmrProtocol_V4.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            {
                newObj.FlowPositionInOuts[i] = obj.FlowPositionInOuts[i].ConvertDown();
            }

            newObj.FlowPositionInputGroups = new RmrProtocol_V4.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            {
                newObj.FlowPositionInputGroups[i] = obj.FlowPositionInputGroups[i].ConvertDown();
            }

            newObj.FlowPositionInputs = new RmrProtocol_V4.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            {
                newObj.FlowPositionInputs[i] = obj.FlowPositionInputs[i].ConvertDown();
            }

            newObj.FlowPositionOutputGroups = new RmrProtocol_V4.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            {
                newObj.FlowPositionOutputGroups[i] = obj.FlowPositionOutputGroups[i].ConvertDown();
            }

            newObj.FlowPositionOutputs = new RmrProtocol_V4.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            {
                newObj.FlowPositionOutputs[i] = obj.FlowPositionOutputs[i].ConvertDown();
            }

            newObj.GatingGroupAnnotations = new RmrProtocol_V4.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            {
                newObj.GatingGroupAnnotations[i] = obj.GatingGroupAnnotations[i].ConvertDown();
            }

            newObj.GatingGroupLocks = new RmrProtocol_V4.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            {
                newObj.GatingGroupLocks[i] = obj.GatingGroupLocks[i].ConvertDown();
            }

            newObj.GroupAnnotations = new RmrProtocol_V4.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            {
                newObj.GroupAnnotations[i] = obj.GroupAnnotations[i].ConvertDown();
            }

            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            // The annotation counter is kept, so IDs already present in the V4 data stay below the
            // next issued value whenever that held in V5.
            newObj.NextAnnotationID = obj.NextAnnotationID;

            newObj.RoutableLocks = new RmrProtocol_V4.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            {
                newObj.RoutableLocks[i] = obj.RoutableLocks[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// This is the V5 to V6 step. The structure matches the V4 to V5 step property for
        /// property. If a property is added to one step, the matching steps need it too, or that
        /// data is silently left at its default.
        /// </summary>
        public static NorvaVex.CFVData ConvertUp(this SellaLin.CFVData obj)
        {
            NorvaVex.CFVData newObj = new NorvaVex.CFVData();

            // The array length and order are preserved. Each element uses its own type's ConvertUp
            // into V6.
            newObj.AnnotationDetailPositions = new NorvaVex.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            {
                newObj.AnnotationDetailPositions[i] = obj.AnnotationDetailPositions[i].ConvertUp();
            }

            newObj.CanvasAnnotationPositions = new NorvaVex.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            {
                newObj.CanvasAnnotationPositions[i] = obj.CanvasAnnotationPositions[i].ConvertUp();
            }

            newObj.CanvasAnnotations = new NorvaVex.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            {
                newObj.CanvasAnnotations[i] = obj.CanvasAnnotations[i].ConvertUp();
            }

            newObj.ChannelAnnotations = new NorvaVex.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            {
                newObj.ChannelAnnotations[i] = obj.ChannelAnnotations[i].ConvertUp();
            }

            // Identity and canvas size carry over unchanged.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;

            newObj.FlowPositionGatingGroups = new NorvaVex.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            {
                newObj.FlowPositionGatingGroups[i] = obj.FlowPositionGatingGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOutGroups = new NorvaVex.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            {
                newObj.FlowPositionInOutGroups[i] = obj.FlowPositionInOutGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOuts = new NorvaVex.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            {
                newObj.FlowPositionInOuts[i] = obj.FlowPositionInOuts[i].ConvertUp();
            }

            newObj.FlowPositionInputGroups = new NorvaVex.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            {
                newObj.FlowPositionInputGroups[i] = obj.FlowPositionInputGroups[i].ConvertUp();
            }

            newObj.FlowPositionInputs = new NorvaVex.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            {
                newObj.FlowPositionInputs[i] = obj.FlowPositionInputs[i].ConvertUp();
            }

            newObj.FlowPositionOutputGroups = new NorvaVex.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            {
                newObj.FlowPositionOutputGroups[i] = obj.FlowPositionOutputGroups[i].ConvertUp();
            }

            newObj.FlowPositionOutputs = new NorvaVex.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            {
                newObj.FlowPositionOutputs[i] = obj.FlowPositionOutputs[i].ConvertUp();
            }

            newObj.GatingGroupAnnotations = new NorvaVex.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            {
                newObj.GatingGroupAnnotations[i] = obj.GatingGroupAnnotations[i].ConvertUp();
            }

            newObj.GatingGroupLocks = new NorvaVex.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            {
                newObj.GatingGroupLocks[i] = obj.GatingGroupLocks[i].ConvertUp();
            }

            newObj.GroupAnnotations = new NorvaVex.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            {
                newObj.GroupAnnotations[i] = obj.GroupAnnotations[i].ConvertUp();
            }

            // The template flag and the annotation counter carry over unchanged.
            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;

            newObj.RoutableLocks = new NorvaVex.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            {
                newObj.RoutableLocks[i] = obj.RoutableLocks[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// This is the V6 to V5 step, with the same properties and order as the V5 to V6 step.
        /// </summary>
        public static SellaLin.CFVData ConvertDown(this NorvaVex.CFVData obj)
        {
            SellaLin.CFVData newObj = new SellaLin.CFVData();

            // The element-wise downgrade keeps each index in place.
            newObj.AnnotationDetailPositions = new SellaLin.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            {
                newObj.AnnotationDetailPositions[i] = obj.AnnotationDetailPositions[i].ConvertDown();
            }

            newObj.CanvasAnnotationPositions = new SellaLin.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            {
                newObj.CanvasAnnotationPositions[i] = obj.CanvasAnnotationPositions[i].ConvertDown();
            }

            newObj.CanvasAnnotations = new SellaLin.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            {
                newObj.CanvasAnnotations[i] = obj.CanvasAnnotations[i].ConvertDown();
            }

            newObj.ChannelAnnotations = new SellaLin.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            {
                newObj.ChannelAnnotations[i] = obj.ChannelAnnotations[i].ConvertDown();
            }

            // Identity and canvas size are copied unchanged.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;

            newObj.FlowPositionGatingGroups = new SellaLin.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            {
                newObj.FlowPositionGatingGroups[i] = obj.FlowPositionGatingGroups[i].ConvertDown();
            }

            newObj.FlowPositionInOutGroups = new SellaLin.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            {
                newObj.FlowPositionInOutGroups[i] = obj.FlowPositionInOutGroups[i].ConvertDown();
            }

            newObj.FlowPositionInOuts = new SellaLin.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            {
                newObj.FlowPositionInOuts[i] = obj.FlowPositionInOuts[i].ConvertDown();
            }

            newObj.FlowPositionInputGroups = new SellaLin.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            {
                newObj.FlowPositionInputGroups[i] = obj.FlowPositionInputGroups[i].ConvertDown();
            }

            newObj.FlowPositionInputs = new SellaLin.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            {
                newObj.FlowPositionInputs[i] = obj.FlowPositionInputs[i].ConvertDown();
            }

            newObj.FlowPositionOutputGroups = new SellaLin.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            {
                newObj.FlowPositionOutputGroups[i] = obj.FlowPositionOutputGroups[i].ConvertDown();
            }

            newObj.FlowPositionOutputs = new SellaLin.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            {
                newObj.FlowPositionOutputs[i] = obj.FlowPositionOutputs[i].ConvertDown();
            }

            newObj.GatingGroupAnnotations = new SellaLin.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            {
                newObj.GatingGroupAnnotations[i] = obj.GatingGroupAnnotations[i].ConvertDown();
            }

            newObj.GatingGroupLocks = new SellaLin.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            {
                newObj.GatingGroupLocks[i] = obj.GatingGroupLocks[i].ConvertDown();
            }

            newObj.GroupAnnotations = new SellaLin.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            {
                newObj.GroupAnnotations[i] = obj.GroupAnnotations[i].ConvertDown();
            }

            // The template flag and the counter are copied unchanged.
            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;

            newObj.RoutableLocks = new SellaLin.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            {
                newObj.RoutableLocks[i] = obj.RoutableLocks[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// This is the V6 to V7 step. Annotations go through the V6 to V7 annotation overload, so
        /// only the fields copied there survive the step. As in the other steps, any null array
        /// property throws NullReferenceException.
        /// </summary>
        public static RmrProtocol_V7.CFVData ConvertUp(this NorvaVex.CFVData obj)
        {
            RmrProtocol_V7.CFVData newObj = new RmrProtocol_V7.CFVData();

            // Position arrays keep their length and index order when converted to V7.
            newObj.AnnotationDetailPositions = new RmrProtocol_V7.CFVPosition[obj.AnnotationDetailPositions.Length];
            for (int i = 0; i < newObj.AnnotationDetailPositions.Length; i++)
            {
                newObj.AnnotationDetailPositions[i] = obj.AnnotationDetailPositions[i].ConvertUp();
            }

            newObj.CanvasAnnotationPositions = new RmrProtocol_V7.CFVPosition[obj.CanvasAnnotationPositions.Length];
            for (int i = 0; i < newObj.CanvasAnnotationPositions.Length; i++)
            {
                newObj.CanvasAnnotationPositions[i] = obj.CanvasAnnotationPositions[i].ConvertUp();
            }

            // The annotation arrays are converted one by one. The element at index i of the result
            // always comes from index i of the source.
            newObj.CanvasAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.CanvasAnnotations.Length];
            for (int i = 0; i < newObj.CanvasAnnotations.Length; i++)
            {
                newObj.CanvasAnnotations[i] = obj.CanvasAnnotations[i].ConvertUp();
            }

            newObj.ChannelAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.ChannelAnnotations.Length];
            for (int i = 0; i < newObj.ChannelAnnotations.Length; i++)
            {
                newObj.ChannelAnnotations[i] = obj.ChannelAnnotations[i].ConvertUp();
            }

            // Identity and canvas size are copied unchanged into V7.
            newObj.ConfigurationID = obj.ConfigurationID;
            newObj.FlowCanvasExtentHeight = obj.FlowCanvasExtentHeight;
            newObj.FlowCanvasExtentWidth = obj.FlowCanvasExtentWidth;

            newObj.FlowPositionGatingGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionGatingGroups.Length];
            for (int i = 0; i < newObj.FlowPositionGatingGroups.Length; i++)
            {
                newObj.FlowPositionGatingGroups[i] = obj.FlowPositionGatingGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOutGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInOutGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInOutGroups.Length; i++)
            {
                newObj.FlowPositionInOutGroups[i] = obj.FlowPositionInOutGroups[i].ConvertUp();
            }

            newObj.FlowPositionInOuts = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInOuts.Length];
            for (int i = 0; i < newObj.FlowPositionInOuts.Length; i++)
            {
                newObj.FlowPositionInOuts[i] = obj.FlowPositionInOuts[i].ConvertUp();
            }

            newObj.FlowPositionInputGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionInputGroups.Length; i++)
            {
                newObj.FlowPositionInputGroups[i] = obj.FlowPositionInputGroups[i].ConvertUp();
            }

            newObj.FlowPositionInputs = new RmrProtocol_V7.CFVPosition[obj.FlowPositionInputs.Length];
            for (int i = 0; i < newObj.FlowPositionInputs.Length; i++)
            {
                newObj.FlowPositionInputs[i] = obj.FlowPositionInputs[i].ConvertUp();
            }

            newObj.FlowPositionOutputGroups = new RmrProtocol_V7.CFVPosition[obj.FlowPositionOutputGroups.Length];
            for (int i = 0; i < newObj.FlowPositionOutputGroups.Length; i++)
            {
                newObj.FlowPositionOutputGroups[i] = obj.FlowPositionOutputGroups[i].ConvertUp();
            }

            newObj.FlowPositionOutputs = new RmrProtocol_V7.CFVPosition[obj.FlowPositionOutputs.Length];
            for (int i = 0; i < newObj.FlowPositionOutputs.Length; i++)
            {
                newObj.FlowPositionOutputs[i] = obj.FlowPositionOutputs[i].ConvertUp();
            }

            newObj.GatingGroupAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.GatingGroupAnnotations.Length];
            for (int i = 0; i < newObj.GatingGroupAnnotations.Length; i++)
            {
                newObj.GatingGroupAnnotations[i] = obj.GatingGroupAnnotations[i].ConvertUp();
            }

            newObj.GatingGroupLocks = new RmrProtocol_V7.CFVLock[obj.GatingGroupLocks.Length];
            for (int i = 0; i < newObj.GatingGroupLocks.Length; i++)
            {
                newObj.GatingGroupLocks[i] = obj.GatingGroupLocks[i].ConvertUp();
            }

            newObj.GroupAnnotations = new RmrProtocol_V7.CFVAnnotation[obj.GroupAnnotations.Length];
            for (int i = 0; i < newObj.GroupAnnotations.Length; i++)
            {
                newObj.GroupAnnotations[i] = obj.GroupAnnotations[i].ConvertUp();
            }

            // The template flag and the counter are copied unchanged into V7.
            newObj.IsUsedDefaultTemplate = obj.IsUsedDefaultTemplate;
            newObj.NextAnnotationID = obj.NextAnnotationID;

            // Route locks are converted last, and the completed V7 object is then returned. No
            // property is read again after assignment, so the order of these blocks does not
            // matter.
            newObj.RoutableLocks = new RmrProtocol_V7.CFVLock[obj.RoutableLocks.Length];
            for (int i = 0; i < newObj.RoutableLocks.Length; i++)
            {
                newObj.RoutableLocks[i] = obj.RoutableLocks[i].ConvertUp();
            }

            return newObj;
        }
    }
}
