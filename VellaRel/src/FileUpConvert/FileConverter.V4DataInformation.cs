/*
 * Fills the converter's _V4DataInformation table with one entry for each listed v4 protocol object
 * type. Each entry links a type name stored as text to a ready instance of that type and to its
 * EDataType tag. InitV4DataInformation writes a debug log line, then runs a fixed sequence of Add
 * calls. Each call is keyed by the compile-time nameof string of a class and pairs a newly built
 * instance with the matching enumeration member. The table is a field shared across the partial
 * FileConverter class, so code that reads it finds these entries only after this method has run.
 */
using RmrProtocol_V4;
using static RmrProtocol_V4.Constants;
using Slf;
using System.Text;
using ZalviVio;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Private Methods

        /// <summary>
        /// Initializes the <see cref="FileConverter"/> to convert v4 needed information
        /// </summary>
        private void InitV4DataInformation()
        {
            // The log line is written before the first Add, so it marks the start of population in
            // a debug log. Any exception thrown by a constructor or an Add below appears after
            // this marker.
            LoggerService.GetLogger().Debug($"[FileConverter] [{nameof(InitV4DataInformation)}]: Initing data.");

            //! Matching the string to the object associated with it and the data type associated with it
            _V4DataInformation.Add(nameof(CChannel),                     new(new CChannel(), EDataType.Obj_CChannel));
            // Each value is built with a target-typed new, so its type comes from the declared
            // value type of _V4DataInformation. Its constructor gets the fresh instance first and
            // the EDataType second, in the same order on every line below.
            _V4DataInformation.Add(nameof(CInput),                       new(new CInput(),   EDataType.Obj_CInput));
            // Each instance is made here with its parameterless constructor. Every listed class
            // therefore needs an accessible parameterless constructor for this method to compile,
            // and any work those constructors do runs once per call of this method.
            _V4DataInformation.Add(nameof(CAutomaticGainControl),        new(new CAutomaticGainControl(), EDataType.Obj_CAutomaticGainControl));
            _V4DataInformation.Add(nameof(CMicrophone),                  new(new CMicrophone(), EDataType.Obj_CMicrophone));
            // Keys come from nameof, which yields only the simple class name without its
            // namespace, so "COutput" is the exact text stored. Renaming a class changes its key
            // with it, while text saved under the old name would no longer match.
            _V4DataInformation.Add(nameof(COutput),                      new(new COutput(), EDataType.Obj_COutput));
            _V4DataInformation.Add(nameof(CTelcoReceive),                new(new CTelcoReceive(), EDataType.Obj_CTelcoReceive));
            _V4DataInformation.Add(nameof(CTelcoTransmit),               new(new CTelcoTransmit(), EDataType.Obj_CTelcoTransmit));
            // Transmit and receive classes are separate entries (CVoipTransmit here, CVoipReceive
            // and CUsbReceive further down), each with its own key and its own tag.
            _V4DataInformation.Add(nameof(CVoipTransmit),                new(new CVoipTransmit(), EDataType.Obj_CVoipTransmit));
            _V4DataInformation.Add(nameof(CUsbTransmit),                 new(new CUsbTransmit(), EDataType.Obj_CUsbTransmit));
            _V4DataInformation.Add(nameof(CFilter),                      new(new CFilter(), EDataType.Obj_CFilter));
            _V4DataInformation.Add(nameof(CCompressor),                  new(new CCompressor(), EDataType.Obj_CCompressor));
            _V4DataInformation.Add(nameof(CProcBlock),                   new(new CProcBlock(), EDataType.Obj_CProcBlock));
            _V4DataInformation.Add(nameof(CFader),                       new(new CFader(), EDataType.Obj_CFader));
            // Enum members do not always repeat the class name: the key "CEthernetValues" maps to
            // EDataType.Obj_CEthValues. The tag for a class cannot be built by putting "Obj_" in
            // front of its name; it must be read from this table.
            _V4DataInformation.Add(nameof(CEthernetValues),              new(new CEthernetValues(), EDataType.Obj_CEthValues));
            _V4DataInformation.Add(nameof(CUsbReceive),                  new(new CUsbReceive(), EDataType.Obj_CUsbReceive));
            _V4DataInformation.Add(nameof(CVoipReceive),                 new(new CVoipReceive(), EDataType.Obj_CVoipReceive));
            _V4DataInformation.Add(nameof(CVoipCommon),                  new(new CVoipCommon(), EDataType.Obj_CVoipCommon));
            // Same kind of shortening: the key "CVoipProxy" pairs with Obj_CVoipProx, which drops
            // the final letter of the class name.
            _V4DataInformation.Add(nameof(CVoipProxy),                   new(new CVoipProxy(), EDataType.Obj_CVoipProx));
            _V4DataInformation.Add(nameof(CVoipDialPlan),                new(new CVoipDialPlan(), EDataType.Obj_CVoipDialPlan));
            // The key "CSignalGenerator" pairs with Obj_CSigGen. When editing, keep the key as the
            // full class name and the tag exactly as written.
            _V4DataInformation.Add(nameof(CSignalGenerator),             new(new CSignalGenerator(), EDataType.Obj_CSigGen));
            // Casing differs too: the key "CAdaptiveVolume" pairs with Obj_CAdaptivevolume. A
            // case-sensitive comparison between the class name and the tag suffix would not match
            // here.
            _V4DataInformation.Add(nameof(CAdaptiveVolume),              new(new CAdaptiveVolume(), EDataType.Obj_CAdaptivevolume));
            // The key "CFeedbackElimination" pairs with Obj_CFeedbackElim, another tag shorter
            // than its class name.
            _V4DataInformation.Add(nameof(CFeedbackElimination),         new(new CFeedbackElimination(), EDataType.Obj_CFeedbackElim));
            _V4DataInformation.Add(nameof(CNoiseGate),                   new(new CNoiseGate(), EDataType.Obj_CNoiseGate));
            _V4DataInformation.Add(nameof(CSoundMask),                   new(new CSoundMask(), EDataType.Obj_CSoundMask));
            _V4DataInformation.Add(nameof(CDelay),                       new(new CDelay(), EDataType.Obj_CDelay));
            _V4DataInformation.Add(nameof(CGraphicEqualizer),            new(new CGraphicEqualizer(),  EDataType.Obj_CGraphicEqualizer));
            _V4DataInformation.Add(nameof(CSpeakerOutput),               new(new CSpeakerOutput(),    EDataType.Obj_CSpeakerOutput));
            _V4DataInformation.Add(nameof(CLimiter),                     new(new CLimiter(),     EDataType.Obj_CLimiter));
            _V4DataInformation.Add(nameof(CBeamFormingMicrophone),       new(new CBeamFormingMicrophone(),  EDataType.Obj_CBeamFormingMicrophone));
            // CVersion is registered the same way as the audio blocks above. The table keeps no
            // category for such objects, only the name, the instance and the tag.
            _V4DataInformation.Add(nameof(CVersion),                     new(new CVersion(), EDataType.Obj_CVersion));
            // CTimedEvent here and CTimedEvents further down differ only by the trailing s, so
            // nameof gives two distinct keys and two distinct tags. A lookup must use the exact
            // name.
            _V4DataInformation.Add(nameof(CTimedEvent),                  new(new CTimedEvent(),    EDataType.Obj_CTimedEvent));
            _V4DataInformation.Add(nameof(CGRDevice),                    new(new CGRDevice(),      EDataType.Obj_CGRDevice));  
            _V4DataInformation.Add(nameof(CGlobalSystem),                new(new CGlobalSystem(), EDataType.Obj_CGlobalSystem));
            _V4DataInformation.Add(nameof(CSNMPSettings),                new(new CSNMPSettings(), EDataType.Obj_CSNMPSettings));
            _V4DataInformation.Add(nameof(CGate),                        new(new CGate(), EDataType.Obj_CGate));
            _V4DataInformation.Add(nameof(CNoiseCancellation),           new(new CNoiseCancellation(), EDataType.Obj_CNoiseCancellation));
            _V4DataInformation.Add(nameof(CVoipTLS),                     new(new CVoipTLS(), EDataType.Obj_CVoipTLS));
            // The key "CVoipOutboundProxy" pairs with Obj_CVoipOutProxy, where the tag shortens
            // "Outbound". It is a separate entry from CVoipProxy, with its own tag.
            _V4DataInformation.Add(nameof(CVoipOutboundProxy),           new(new CVoipOutboundProxy(), EDataType.Obj_CVoipOutProxy));
            _V4DataInformation.Add(nameof(CPowerAmpCommon),              new(new CPowerAmpCommon(), EDataType.Obj_CPowerAmpCommon));
            _V4DataInformation.Add(nameof(CGLink),                       new(new CGLink(),  EDataType.Obj_CGLink));
            _V4DataInformation.Add(nameof(CGatingGroupProps),            new(new CGatingGroupProps(),  EDataType.Obj_CGatingGroupProps));
            // Like every line here, this adds one key, one instance and one tag. Adding a new v4
            // type means a new line in this same shape, with a class that has a parameterless
            // constructor and a matching EDataType member.
            _V4DataInformation.Add(nameof(CVirtualReference),            new(new CVirtualReference(), EDataType.Obj_CVirtualReference));
            _V4DataInformation.Add(nameof(CGPIOProps),                   new(new CGPIOProps(), EDataType.Obj_CGPIOProps));
            _V4DataInformation.Add(nameof(CCrosspoint),                  new(new CCrosspoint(), EDataType.Obj_CCrosspoint));
            _V4DataInformation.Add(nameof(CBasicMicrophone),             new(new CBasicMicrophone(), EDataType.Obj_CBasicMicrophone));
            // CCommand and, further down, CCommandString are separate keys with separate tags,
            // since nameof gives each its full class name.
            _V4DataInformation.Add(nameof(CCommand),                     new(new CCommand(), EDataType.Obj_CCommand));
            _V4DataInformation.Add(nameof(CAVB),                         new(new CAVB(), EDataType.Obj_CAVB));
            _V4DataInformation.Add(nameof(CClassDOutput),                new(new CClassDOutput(), EDataType.Obj_CClassDOutput));
            _V4DataInformation.Add(nameof(CDucker),                      new(new CDucker(), EDataType.Obj_CDucker));
            _V4DataInformation.Add(nameof(CCONNECTCobraNet),             new(new CCONNECTCobraNet(), EDataType.Obj_CCONNECTCobraNet));
            _V4DataInformation.Add(nameof(CAVBStream),                   new(new CAVBStream(), EDataType.Obj_CAVBStream));
            // CVTable, CVTableDevice and later CVTablePlink share a name prefix, but they are
            // three separate keys, each paired with its own tag.
            _V4DataInformation.Add(nameof(CVTable),                      new(new CVTable(), EDataType.Obj_CVTable));
            _V4DataInformation.Add(nameof(CVTableDevice),                new(new CVTableDevice(), EDataType.Obj_CVTableDevice));
            // CPhoneBookEntry is added before CPhoneBook. The two are independent entries, and
            // nothing here ties an entry instance to a book instance.
            _V4DataInformation.Add(nameof(CPhoneBookEntry),              new(new CPhoneBookEntry(), EDataType.Obj_CPhoneBookEntry));
            _V4DataInformation.Add(nameof(CPhoneBook),                   new(new CPhoneBook(), EDataType.Obj_CPhoneBook));
            _V4DataInformation.Add(nameof(CLocationID),                  new(new CLocationID(), EDataType.Obj_CLocationID));
            _V4DataInformation.Add(nameof(CIDNode),                      new(new CIDNode(), EDataType.Obj_CIDNode));
            _V4DataInformation.Add(nameof(CConnection),                  new(new CConnection(), EDataType.Obj_CConnection));
            // Plural counterpart of CTimedEvent above; its value pairs a CTimedEvents instance
            // with Obj_CTimedEvents.
            _V4DataInformation.Add(nameof(CTimedEvents),                 new(new CTimedEvents(), EDataType.Obj_CTimedEvents));
            _V4DataInformation.Add(nameof(CMeter),                       new(new CMeter(), EDataType.Obj_CMeter));
            _V4DataInformation.Add(nameof(CPhysicalRoom),                new(new CPhysicalRoom(), EDataType.Obj_CPhysicalRoom));
            _V4DataInformation.Add(nameof(CSubroom),                     new(new CSubroom(), EDataType.Obj_CSubroom));
            _V4DataInformation.Add(nameof(CPhysicalComponent),           new(new CPhysicalComponent(), EDataType.Obj_CPhysicalComponent));
            _V4DataInformation.Add(nameof(CDivider),                     new(new CDivider(), EDataType.Obj_CDivider));
            _V4DataInformation.Add(nameof(CComponentGroup),              new(new CComponentGroup(), EDataType.Obj_CComponentGroup));
            _V4DataInformation.Add(nameof(CLogicalComponent),            new(new CLogicalComponent(), EDataType.Obj_CLogicalComponent));
            _V4DataInformation.Add(nameof(CRoomChannel),                 new(new CRoomChannel(), EDataType.Obj_CRoomChannel));
            _V4DataInformation.Add(nameof(CDeviceResource),              new(new CDeviceResource(), EDataType.Obj_CDeviceResource));
            _V4DataInformation.Add(nameof(CAudioConfiguration),          new(new CAudioConfiguration(), EDataType.Obj_CAudioConfiguration));
            // Example lookup: reading the entry under the key "CConfig" returns the value built
            // here. It holds the CConfig instance created during this call and
            // EDataType.Obj_CConfig.
            _V4DataInformation.Add(nameof(CConfig),                      new(new CConfig(), EDataType.Obj_CConfig));
            _V4DataInformation.Add(nameof(CPreset),                      new(new CPreset(), EDataType.Obj_CPreset));
            // CIDList, CIDNode above and CIDPair further down are separate keys, each with its own
            // tag.
            _V4DataInformation.Add(nameof(CIDList),                      new(new CIDList(), EDataType.Obj_CIDList));
            _V4DataInformation.Add(nameof(CDanteInput),                  new(new CDanteInput(), EDataType.Obj_CDanteInput));
            _V4DataInformation.Add(nameof(CKernel),                      new(new CKernel(), EDataType.Obj_CKernel));
            _V4DataInformation.Add(nameof(CConnectorsInUse),             new(new CConnectorsInUse(), EDataType.Obj_CConnectorsInUse));
            _V4DataInformation.Add(nameof(CDevicePoolResource),          new(new CDevicePoolResource(), EDataType.Obj_CDevicePoolResource));
            _V4DataInformation.Add(nameof(CChannelConnector),            new(new CChannelConnector(), EDataType.Obj_CChannelConnector));
            _V4DataInformation.Add(nameof(CPLinkDeviceAllocation),       new(new CPLinkDeviceAllocation(), EDataType.Obj_CPLinkDeviceAllocation));
            _V4DataInformation.Add(nameof(CGPIOPin),                     new(new CGPIOPin(), EDataType.Obj_CGPIOPin));
            _V4DataInformation.Add(nameof(CKernelRoomChannel),           new(new CKernelRoomChannel(), EDataType.Obj_CKernelRoomChannel));
            _V4DataInformation.Add(nameof(CStackSettings),               new(new CStackSettings(), EDataType.Obj_CStackSettings));
            _V4DataInformation.Add(nameof(CGatingGroup),                 new(new CGatingGroup(), EDataType.Obj_CGatingGroup));
            // COutputRef starts a family continued further down by COutputRefCustomProps,
            // COutputRefCustomTracker, COutputRefProps and COutputRefCpt. Each is registered
            // separately, with a tag built from its full class name.
            _V4DataInformation.Add(nameof(COutputRef),                   new(new COutputRef(), EDataType.Obj_COutputRef));
            _V4DataInformation.Add(nameof(CEventAction),                 new(new CEventAction(), EDataType.Obj_CEventAction));
            _V4DataInformation.Add(nameof(CMacro),                       new(new CMacro(), EDataType.Obj_CMacro));
            _V4DataInformation.Add(nameof(CCommandString),               new(new CCommandString(), EDataType.Obj_CCommandString));
            _V4DataInformation.Add(nameof(CController),                  new(new CController(), EDataType.Obj_CController));
            // The key is the full text "CControllerAllocationObj", suffix included, and the tag
            // repeats that name after the Obj_ prefix.
            _V4DataInformation.Add(nameof(CControllerAllocationObj),     new(new CControllerAllocationObj(), EDataType.Obj_CControllerAllocationObj));          
            _V4DataInformation.Add(nameof(CDeviceCardPair),              new(new CDeviceCardPair(), EDataType.Obj_CDeviceCardPair));
            _V4DataInformation.Add(nameof(COutputGR),                    new(new COutputGR(), EDataType.Obj_COutputGR));
            // CConvergeMatrixEvent and CConvMatrixEvtCommand spell their shared words differently,
            // so each key must be copied exactly from nameof rather than derived from the other.
            _V4DataInformation.Add(nameof(CConvergeMatrixEvent),         new(new CConvergeMatrixEvent(), EDataType.Obj_CConvergeMatrixEvent));
            _V4DataInformation.Add(nameof(CConvMatrixEvtCommand),        new(new CConvMatrixEvtCommand(), EDataType.Obj_CConvMatrixEvtCommand));
            _V4DataInformation.Add(nameof(CSerialPort),                  new(new CSerialPort(), EDataType.Obj_CSerialPort));
            _V4DataInformation.Add(nameof(CDanteCardInfo),               new(new CDanteCardInfo(), EDataType.Obj_CDanteCardInfo));
            _V4DataInformation.Add(nameof(CRedundantDevInfo),            new(new CRedundantDevInfo(), EDataType.Obj_CRedundantDevInfo));
            _V4DataInformation.Add(nameof(CDanteOutput),                 new(new CDanteOutput(), EDataType.Obj_CDanteOutput));
            _V4DataInformation.Add(nameof(CSMTP),                        new(new CSMTP(), EDataType.Obj_CSMTP));
            _V4DataInformation.Add(nameof(CEQBand),                      new(new CEQBand(), EDataType.Obj_CEQBand));
            // CSundanceKernel here and CSundance further down are distinct keys. This table
            // records no relation between them.
            _V4DataInformation.Add(nameof(CSundanceKernel),              new(new CSundanceKernel(), EDataType.Obj_CSundanceKernel));
            _V4DataInformation.Add(nameof(CAudioPresence),               new(new CAudioPresence(), EDataType.Obj_CAudioPresence));
            _V4DataInformation.Add(nameof(CExpDanteInput),               new(new CExpDanteInput(), EDataType.Obj_CExpDanteInput));
            _V4DataInformation.Add(nameof(CExpDanteOutput),              new(new CExpDanteOutput(), EDataType.Obj_CExpDanteOutput));
            _V4DataInformation.Add(nameof(CDevCard),                     new(new CDevCard(), EDataType.Obj_CDevCard));
            _V4DataInformation.Add(nameof(CTimpDeviceProps),             new(new CTimpDeviceProps(), EDataType.Obj_CTimpDeviceProps));
            _V4DataInformation.Add(nameof(CCONNECTDante),                new(new CCONNECTDante(), EDataType.Obj_CCONNECTDante));
            _V4DataInformation.Add(nameof(CRoomLocationID),              new(new CRoomLocationID(), EDataType.Obj_CRoomLocationID));
            _V4DataInformation.Add(nameof(CPartitionState),              new(new CPartitionState(), EDataType.Obj_CPartitionState));
            _V4DataInformation.Add(nameof(CRoomState),                   new(new CRoomState(), EDataType.Obj_CRoomState));
            _V4DataInformation.Add(nameof(CRoomStateTable),              new(new CRoomStateTable(), EDataType.Obj_CRoomStateTable));
            _V4DataInformation.Add(nameof(CVoipTransport),               new(new CVoipTransport(), EDataType.Obj_CVoipTransport));
            _V4DataInformation.Add(nameof(CVoipPhone),                   new(new CVoipPhone(), EDataType.Obj_CVoipPhone));
            _V4DataInformation.Add(nameof(CVoipConnection),              new(new CVoipConnection(), EDataType.Obj_CVoipConnection));
            // CVoipBase sits among the other Voip entries and gets its own key and tag like the
            // rest. The table records no relation between it and the other Voip classes.
            _V4DataInformation.Add(nameof(CVoipBase),                    new(new CVoipBase(), EDataType.Obj_CVoipBase));
            _V4DataInformation.Add(nameof(CSystemPoolResource),          new(new CSystemPoolResource(), EDataType.Obj_CSystemPoolResource));
            _V4DataInformation.Add(nameof(CTelcoConfig),                 new(new CTelcoConfig(), EDataType.Obj_CTelcoConfig));
            _V4DataInformation.Add(nameof(CBeamForm2DeviceProps),        new(new CBeamForm2DeviceProps(), EDataType.Obj_CBeamForm2DeviceProps));
            _V4DataInformation.Add(nameof(CUserDefinedProjectProperty),  new(new CUserDefinedProjectProperty(), EDataType.Obj_CUserDefinedProjectProperty));
            _V4DataInformation.Add(nameof(CProjectNote),                 new(new CProjectNote(), EDataType.Obj_CProjectNote));
            // The CFV entries (annotation, position, data and lock) are four separate keys, each
            // with a tag named after the full class.
            _V4DataInformation.Add(nameof(CFVAnnotation),                new(new CFVAnnotation(), EDataType.Obj_CFVAnnotation));
            _V4DataInformation.Add(nameof(CFVPosition),                  new(new CFVPosition(), EDataType.Obj_CFVPosition));
            _V4DataInformation.Add(nameof(CFVData),                      new(new CFVData(), EDataType.Obj_CFVData));
            _V4DataInformation.Add(nameof(CFVLock),                      new(new CFVLock(), EDataType.Obj_CFVLock));
            _V4DataInformation.Add(nameof(CGatePresence),                new(new CGatePresence(), EDataType.Obj_CGatePresence));
            _V4DataInformation.Add(nameof(CStandardMicrophone),          new(new CStandardMicrophone(), EDataType.Obj_CStandardMicrophone));
            // Obj_COutputRefCustomProps matches the class name exactly, unlike the shortened tags
            // near the top of the list.
            _V4DataInformation.Add(nameof(COutputRefCustomProps),        new(new COutputRefCustomProps(), EDataType.Obj_COutputRefCustomProps));
            _V4DataInformation.Add(nameof(CIDPair),                      new(new CIDPair(), EDataType.Obj_CIDPair));
            _V4DataInformation.Add(nameof(COutputRefCustomTracker),      new(new COutputRefCustomTracker(), EDataType.Obj_COutputRefCustomTracker));
            _V4DataInformation.Add(nameof(COutputRefProps),              new(new COutputRefProps(), EDataType.Obj_COutputRefProps));
            _V4DataInformation.Add(nameof(COutputRefCpt),                new(new COutputRefCpt(), EDataType.Obj_COutputRefCpt));
            // Third member of the CVTable family, with its own key and tag.
            _V4DataInformation.Add(nameof(CVTablePlink),                 new(new CVTablePlink(), EDataType.Obj_CVTablePlink));
            _V4DataInformation.Add(nameof(CBFZone),                      new(new CBFZone(), EDataType.Obj_CBFZone));
            // From here the column spacing changes, but each line still follows the same key,
            // instance and tag pattern.
            _V4DataInformation.Add(nameof(CTelvevanLite), new(new CTelvevanLite(), EDataType.Obj_CTelvevanLite));
            _V4DataInformation.Add(nameof(CGreenRiver),     new(new CGreenRiver(), EDataType.Obj_CGreenRiver));
            _V4DataInformation.Add(nameof(CSundance),       new(new CSundance(), EDataType.Obj_CSundance));
            // From here to the end, each Timp entry names one class and one tag whose suffix
            // matches the class name exactly, for example the key "CTimp128T" with Obj_CTimp128T.
            _V4DataInformation.Add(nameof(CTimp128T),       new(new CTimp128T(), EDataType.Obj_CTimp128T));
            // CRoomModelBase sits inside the Timp run and is registered like the others, with its
            // full class name as the key.
            _V4DataInformation.Add(nameof(CRoomModelBase),  new(new CRoomModelBase(), EDataType.Obj_CRoomModelBase));
            _V4DataInformation.Add(nameof(CTimp128),        new(new CTimp128(), EDataType.Obj_CTimp128));
            _V4DataInformation.Add(nameof(CTimp128D),       new(new CTimp128D(), EDataType.Obj_CTimp128D));
            _V4DataInformation.Add(nameof(CTimp128TD),      new(new CTimp128TD(), EDataType.Obj_CTimp128TD));
            _V4DataInformation.Add(nameof(CTimp128V),       new(new CTimp128V(), EDataType.Obj_CTimp128V));
            _V4DataInformation.Add(nameof(CTimp128VD),      new(new CTimp128VD(), EDataType.Obj_CTimp128VD));
            // Names that differ only in a trailing letter or digit, such as CTimp128, CTimp128D
            // and CTimp120, give separate keys, so each variant has its own instance and tag.
            _V4DataInformation.Add(nameof(CTimp120),        new(new CTimp120(), EDataType.Obj_CTimp120));
            _V4DataInformation.Add(nameof(CTimp48T),        new(new CTimp48T(), EDataType.Obj_CTimp48T));
            _V4DataInformation.Add(nameof(CTimp128SR),      new(new CTimp128SR(), EDataType.Obj_CTimp128SR));
            _V4DataInformation.Add(nameof(CTimp128SRD),     new(new CTimp128SRD(), EDataType.Obj_CTimp128SRD));
            _V4DataInformation.Add(nameof(CTimp48V),        new(new CTimp48V(), EDataType.Obj_CTimp48V));
            // Last entry: once this line runs, every entry listed above has been added. No step
            // after it checks, sorts or logs the finished table.
            _V4DataInformation.Add(nameof(CTimp012),        new(new CTimp012(), EDataType.Obj_CTimp012));
        }
        #endregion
    }
}
