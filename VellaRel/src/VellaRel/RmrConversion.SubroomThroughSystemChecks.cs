namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CSubroom

        /// <summary>
        /// Produces a V4 sub-room from a V5 one. Nested items go through their own ConvertDown
        /// overloads, so the result shares no converted sub-objects with the source. Plain values
        /// such as Name are assigned directly. Any null collection on the source throws a
        /// NullReferenceException when its Length is read, while an empty array simply yields an
        /// empty array.
        /// </summary>
        public static RmrProtocol_V4.CSubroom ConvertDown(this SellaLin.CSubroom obj)
        {
            RmrProtocol_V4.CSubroom rtnObj = new RmrProtocol_V4.CSubroom();

            // The target array is sized from the source before filling it, so each index i holds
            // the conversion of source element i. Order and duplicates are kept exactly as they
            // are.
            rtnObj.AudioConfigurations = new RmrProtocol_V4.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertDown(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new RmrProtocol_V4.CFVData[obj.FlowViewDataObjs.Length];
            // This loop is bounded by the target length rather than the source length. The two are
            // equal because the array was just allocated from the source length.
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertDown(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            // Overload resolution on the V5 LocationID type picks the matching ConvertDown, so
            // this must change whenever that field's type changes between versions.
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new RmrProtocol_V4.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertDown(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            // RoomLocationID is written only on this V5 to V4 path. The V5 to V6 and V6 to V5
            // conversions here never assign it, so a value reaching V6 from V5 is not carried
            // over, and a V5 built from V6 keeps whatever the V5 constructor sets.
            rtnObj.RoomLocationID = ConvertDown(obj.RoomLocationID);
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V6 sub-room from a V5 one, field by field. RoomLocationID is not among the
        /// fields copied.
        /// </summary>
        public static NorvaVex.CSubroom ConvertUp(this SellaLin.CSubroom obj)
        {
            NorvaVex.CSubroom rtnObj = new NorvaVex.CSubroom();

            rtnObj.AudioConfigurations = new NorvaVex.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertUp(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new NorvaVex.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertUp(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new NorvaVex.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertUp(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V5 sub-room from a V6 one. The V5 RoomLocationID is left untouched, so it
        /// holds the constructor default.
        /// </summary>
        public static SellaLin.CSubroom ConvertDown(this NorvaVex.CSubroom obj)
        {
            SellaLin.CSubroom rtnObj = new SellaLin.CSubroom();

            rtnObj.AudioConfigurations = new SellaLin.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertDown(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new SellaLin.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertDown(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new SellaLin.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertDown(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V7 sub-room from a V6 one. Each nested array is rebuilt element by element
        /// through the V6 to V7 overloads.
        /// </summary>
        public static RmrProtocol_V7.CSubroom ConvertUp(this NorvaVex.CSubroom obj)
        {
            RmrProtocol_V7.CSubroom rtnObj = new RmrProtocol_V7.CSubroom();

            rtnObj.AudioConfigurations = new RmrProtocol_V7.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertUp(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new RmrProtocol_V7.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertUp(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new RmrProtocol_V7.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertUp(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V6 sub-room from a V7 one with the same field set as the upward path, so a
        /// round trip of these fields is symmetric.
        /// </summary>
        public static NorvaVex.CSubroom ConvertDown(this RmrProtocol_V7.CSubroom obj)
        {
            NorvaVex.CSubroom rtnObj = new NorvaVex.CSubroom();

            rtnObj.AudioConfigurations = new NorvaVex.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertDown(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new NorvaVex.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertDown(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new NorvaVex.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertDown(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V8 sub-room from a V7 one. No conversion from V8 to V9 appears alongside
        /// these.
        /// </summary>
        public static BradeTia.CSubroom ConvertUp(this RmrProtocol_V7.CSubroom obj)
        {
            BradeTia.CSubroom rtnObj = new BradeTia.CSubroom();

            rtnObj.AudioConfigurations = new BradeTia.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertUp(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new BradeTia.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertUp(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new BradeTia.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertUp(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// Produces a V7 sub-room from a V8 one, mirroring the V7 to V8 field list.
        /// </summary>
        public static RmrProtocol_V7.CSubroom ConvertDown(this BradeTia.CSubroom obj)
        {
            RmrProtocol_V7.CSubroom rtnObj = new RmrProtocol_V7.CSubroom();

            rtnObj.AudioConfigurations = new RmrProtocol_V7.CAudioConfiguration[obj.AudioConfigurations.Length];
            for (int i = 0; i < obj.AudioConfigurations.Length; i++)
            {
                rtnObj.AudioConfigurations[i] = ConvertDown(obj.AudioConfigurations[i]);
            }
            rtnObj.Bottom = obj.Bottom;
            rtnObj.DefaultAudioConfigID = obj.DefaultAudioConfigID;
            rtnObj.FlowViewDataObjs = new RmrProtocol_V7.CFVData[obj.FlowViewDataObjs.Length];
            for (int i = 0; i < rtnObj.FlowViewDataObjs.Length; i++)
            {
                rtnObj.FlowViewDataObjs[i] = ConvertDown(obj.FlowViewDataObjs[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.IsAtomicSubroom = obj.IsAtomicSubroom;
            rtnObj.IsBaseSubroom = obj.IsBaseSubroom;
            rtnObj.Left = obj.Left;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Name = obj.Name;
            rtnObj.NextAudioConfigID = obj.NextAudioConfigID;
            rtnObj.NextPresetID = obj.NextPresetID;
            rtnObj.Presets = new RmrProtocol_V7.CPreset[obj.Presets.Length];
            for (int i = 0; i < obj.Presets.Length; i++)
            {
                rtnObj.Presets[i] = ConvertDown(obj.Presets[i]);
            }
            rtnObj.Right = obj.Right;
            rtnObj.Top = obj.Top;

            return rtnObj;
        }

        /// <summary>
        /// From V9 to V10 the conversion goes through XML instead of copying fields. The source
        /// serialises itself into a temporary container element, and the target deserialises from
        /// it, so any field whose XML shape both versions share carries across without being listed
        /// here.
        /// </summary>
        public static RmrProtocol_V10.CSubroom ConvertUp(this WelsaTro.CSubroom obj)
        {
            RmrProtocol_V10.CSubroom rtnObj = new RmrProtocol_V10.CSubroom();

            // The container's name is only a wrapper. What FromXml reads is the first child that
            // ToXml writes under it.
            var xe = new System.Xml.Linq.XElement("CSubroom");
            obj.ToXml(ref xe, "", 0);
            // The "as" cast yields null instead of throwing when the container's first node is
            // missing or is not an element. In that case FromXml receives null.
            rtnObj.FromXml(xe.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return rtnObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// From V10 to V9 the same XML round trip is used in the opposite direction. Fields that V9
        /// does not read from the XML are left at their V9 constructor values.
        /// </summary>
        public static WelsaTro.CSubroom ConvertDown(this RmrProtocol_V10.CSubroom obj)
        {
            WelsaTro.CSubroom rtnObj = new WelsaTro.CSubroom();

            var xe = new System.Xml.Linq.XElement("CSubroom");
            obj.ToXml(ref xe, "", 0);
            rtnObj.FromXml(xe.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return rtnObj;
        }
        #endif

        /// <summary>
        /// Unlike the other overloads, this one changes the given V9 object in place and returns
        /// that same instance. The caller's object is altered, and nested items are replaced by the
        /// results of their own ConvertDown calls.
        /// </summary>
        public static WelsaTro.CSubroom ConvertDown(this WelsaTro.CSubroom newObj)
        {
            // Each nested value is reassigned rather than converted into a fresh container, so
            // this only compiles while each element's ConvertDown returns the same type as the
            // element.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            // These loops read Length directly, so a null collection throws, while an empty one
            // leaves the object unchanged for that field.
            for (int i = 0; i < newObj.AudioConfigurations.Length; i++)
            {
                newObj.AudioConfigurations[i] = newObj.AudioConfigurations[i].ConvertDown();
            }
            for (int i = 0; i < newObj.FlowViewDataObjs.Length; i++)
            {
                newObj.FlowViewDataObjs[i] = newObj.FlowViewDataObjs[i].ConvertDown();
            }
            for (int i = 0; i < newObj.Presets.Length; i++)
            {
                newObj.Presets[i] = newObj.Presets[i].ConvertDown();
            }

            return newObj;
        }

        #endregion

        #region CSundanceKernel
        /// <summary>
        /// Produces a V4 processing kernel from a V3 one. Device, LocationID and TimedEvents are
        /// single nested objects converted by their own overloads, while the other collections are
        /// rebuilt element by element in the same order.
        /// </summary>
        public static RmrProtocol_V4.CSundanceKernel ConvertUp(this IxteLix.CSundanceKernel obj)
        {
            RmrProtocol_V4.CSundanceKernel rtnObj = new RmrProtocol_V4.CSundanceKernel();

            rtnObj.BasicMicrophone = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            // This is a single converted object, not an array. How a null Device is handled
            // depends on the Device overload, not on this method.
            rtnObj.Device = ConvertUp(obj.Device);
            rtnObj.GPIOPin = new RmrProtocol_V4.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertUp(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Macro = new RmrProtocol_V4.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertUp(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new RmrProtocol_V4.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertUp(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertUp(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V3 kernel from a V4 one, mirroring the V3 to V4 field list.
        /// </summary>
        public static IxteLix.CSundanceKernel ConvertDown(this RmrProtocol_V4.CSundanceKernel obj)
        {
            IxteLix.CSundanceKernel rtnObj = new IxteLix.CSundanceKernel();

            rtnObj.BasicMicrophone = new IxteLix.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertDown(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertDown(obj.Device);
            rtnObj.GPIOPin = new IxteLix.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertDown(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Macro = new IxteLix.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertDown(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new IxteLix.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertDown(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertDown(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V5 kernel from a V4 one. Unlike the V3 and V4 kernel paths, this one also
        /// converts RoomLocationID.
        /// </summary>
        public static SellaLin.CSundanceKernel ConvertUp(this RmrProtocol_V4.CSundanceKernel obj)
        {
            SellaLin.CSundanceKernel rtnObj = new SellaLin.CSundanceKernel();

            rtnObj.BasicMicrophone = new SellaLin.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertUp(obj.Device);
            rtnObj.GPIOPin = new SellaLin.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertUp(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Macro = new SellaLin.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertUp(obj.Macro[i]);
            }

            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new SellaLin.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertUp(obj.OutputGR[i]);
            }
            // RoomLocationID is carried between V4 and V5 kernels in both directions. The V5 to V6
            // path does not copy it, so it does not survive past V5.
            rtnObj.RoomLocationID = ConvertUp(obj.RoomLocationID);
            rtnObj.TimedEvents = ConvertUp(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V4 kernel from a V5 one, including RoomLocationID.
        /// </summary>
        public static RmrProtocol_V4.CSundanceKernel ConvertDown(this SellaLin.CSundanceKernel obj)
        {
            RmrProtocol_V4.CSundanceKernel rtnObj = new RmrProtocol_V4.CSundanceKernel();

            rtnObj.BasicMicrophone = new RmrProtocol_V4.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertDown(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertDown(obj.Device);
            rtnObj.GPIOPin = new RmrProtocol_V4.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertDown(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Macro = new RmrProtocol_V4.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertDown(obj.Macro[i]);
            }

            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new RmrProtocol_V4.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertDown(obj.OutputGR[i]);
            }
            rtnObj.RoomLocationID = ConvertDown(obj.RoomLocationID);
            rtnObj.TimedEvents = ConvertDown(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V6 kernel from a V5 one. RoomLocationID is not among the fields assigned.
        /// </summary>
        public static NorvaVex.CSundanceKernel ConvertUp(this SellaLin.CSundanceKernel obj)
        {
            NorvaVex.CSundanceKernel rtnObj = new NorvaVex.CSundanceKernel();

            rtnObj.BasicMicrophone = new NorvaVex.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertUp(obj.Device);
            rtnObj.GPIOPin = new NorvaVex.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertUp(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Macro = new NorvaVex.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertUp(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new NorvaVex.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertUp(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertUp(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V5 kernel from a V6 one. The V5 RoomLocationID keeps its constructor default.
        /// </summary>
        public static SellaLin.CSundanceKernel ConvertDown(this NorvaVex.CSundanceKernel obj)
        {
            SellaLin.CSundanceKernel rtnObj = new SellaLin.CSundanceKernel();

            rtnObj.BasicMicrophone = new SellaLin.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertDown(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertDown(obj.Device);
            rtnObj.GPIOPin = new SellaLin.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertDown(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Macro = new SellaLin.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertDown(obj.Macro[i]);
            }

            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new SellaLin.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertDown(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertDown(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V7 kernel from a V6 one, field by field.
        /// </summary>
        public static RmrProtocol_V7.CSundanceKernel ConvertUp(this NorvaVex.CSundanceKernel obj)
        {
            RmrProtocol_V7.CSundanceKernel rtnObj = new RmrProtocol_V7.CSundanceKernel();

            rtnObj.BasicMicrophone = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertUp(obj.Device);
            rtnObj.GPIOPin = new RmrProtocol_V7.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertUp(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Macro = new RmrProtocol_V7.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertUp(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new RmrProtocol_V7.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertUp(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertUp(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V6 kernel from a V7 one, mirroring the upward field list.
        /// </summary>
        public static NorvaVex.CSundanceKernel ConvertDown(this RmrProtocol_V7.CSundanceKernel obj)
        {
            NorvaVex.CSundanceKernel rtnObj = new NorvaVex.CSundanceKernel();

            rtnObj.BasicMicrophone = new NorvaVex.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertDown(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertDown(obj.Device);
            rtnObj.GPIOPin = new NorvaVex.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertDown(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Macro = new NorvaVex.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertDown(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new NorvaVex.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertDown(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertDown(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V8 kernel from a V7 one, field by field.
        /// </summary>
        public static BradeTia.CSundanceKernel ConvertUp(this RmrProtocol_V7.CSundanceKernel obj)
        {
            BradeTia.CSundanceKernel rtnObj = new BradeTia.CSundanceKernel();

            rtnObj.BasicMicrophone = new BradeTia.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertUp(obj.Device);
            rtnObj.GPIOPin = new BradeTia.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertUp(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertUp(obj.LocationID);
            rtnObj.Macro = new BradeTia.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertUp(obj.Macro[i]);
            }
            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new BradeTia.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertUp(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertUp(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Produces a V7 kernel from a V8 one, mirroring the upward field list.
        /// </summary>
        public static RmrProtocol_V7.CSundanceKernel ConvertDown(this BradeTia.CSundanceKernel obj)
        {
            RmrProtocol_V7.CSundanceKernel rtnObj = new RmrProtocol_V7.CSundanceKernel();

            rtnObj.BasicMicrophone = new RmrProtocol_V7.CBasicMicrophone[obj.BasicMicrophone.Length];
            for (int i = 0; i < obj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertDown(obj.BasicMicrophone[i]);
            }
            rtnObj.Device = ConvertDown(obj.Device);
            rtnObj.GPIOPin = new RmrProtocol_V7.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < obj.GPIOPin.Length; i++)
            {
                rtnObj.GPIOPin[i] = ConvertDown(obj.GPIOPin[i]);
            }
            rtnObj.ID = obj.ID;
            rtnObj.LocationID = ConvertDown(obj.LocationID);
            rtnObj.Macro = new RmrProtocol_V7.CMacro[obj.Macro.Length];
            for (int i = 0; i < obj.Macro.Length; i++)
            {
                rtnObj.Macro[i] = ConvertDown(obj.Macro[i]);
            }

            rtnObj.Name = obj.Name;
            rtnObj.OutputGR = new RmrProtocol_V7.COutputGR[obj.OutputGR.Length];
            for (int i = 0; i < obj.OutputGR.Length; i++)
            {
                rtnObj.OutputGR[i] = ConvertDown(obj.OutputGR[i]);
            }
            rtnObj.TimedEvents = ConvertDown(obj.TimedEvents);

            return rtnObj;
        }

        /// <summary>
        /// Kernels from V9 to V10 use the same XML round trip as sub-rooms. The serialised form is
        /// the only contract between the two versions.
        /// </summary>
        public static RmrProtocol_V10.CSundanceKernel ConvertUp(this WelsaTro.CSundanceKernel obj)
        {
            RmrProtocol_V10.CSundanceKernel rtnObj = new RmrProtocol_V10.CSundanceKernel();

            var xe = new System.Xml.Linq.XElement("CSundanceKernel");
            obj.ToXml(ref xe, "", 0);
            // As with sub-rooms, a missing first element reaches FromXml as null.
            rtnObj.FromXml(xe.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return rtnObj;
        }

        /// <summary>
        /// Kernels from V10 to V9 also go through XML. Anything V9 cannot read from it stays at its
        /// constructor value.
        /// </summary>
        public static WelsaTro.CSundanceKernel ConvertDown(this RmrProtocol_V10.CSundanceKernel obj)
        {
            WelsaTro.CSundanceKernel rtnObj = new WelsaTro.CSundanceKernel();

            var xe = new System.Xml.Linq.XElement("CSundanceKernel");
            obj.ToXml(ref xe, "", 0);
            rtnObj.FromXml(xe.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return rtnObj;
        }
        #endregion

        #region CSystemChecks

        /// <summary>
        /// Produces V5 system-check records from V4 ones. Message, Result and SuccessStatus are
        /// copied directly, Output, OutputGR and SpeakerOutput are each converted as single
        /// objects, and the four microphone and receive arrays are rebuilt element by element.
        /// </summary>
        public static SellaLin.CSystemChecks ConvertUp(this RmrProtocol_V4.CSystemChecks obj)
        {
            SellaLin.CSystemChecks rtnObj = new SellaLin.CSystemChecks();
            rtnObj.BasicMicrophone = new SellaLin.CBasicMicrophone[obj.BasicMicrophone.Length];
            // The loop bound uses the target length, which equals the source length from the
            // allocation above.
            for (int i = 0; i < rtnObj.BasicMicrophone.Length; i++)
            {
                rtnObj.BasicMicrophone[i] = ConvertUp(obj.BasicMicrophone[i]);
            }
            rtnObj.Message = obj.Message;
            rtnObj.Microphone = new SellaLin.CMicrophone[obj.Microphone.Length];
            for (int i = 0; i < rtnObj.Microphone.Length; i++)
            {
                rtnObj.Microphone[i] = ConvertUp(obj.Microphone[i]);
            }
            rtnObj.Output = ConvertUp(obj.Output);
            // Here OutputGR is one object, whereas on the kernel it is an array, so a different
            // overload is selected.
            rtnObj.OutputGR = ConvertUp(obj.OutputGR);
            rtnObj.Result = obj.Result;
            rtnObj.SpeakerOutput = ConvertUp(obj.SpeakerOutput);
            rtnObj.StandardMicrophone = new SellaLin.CStandardMicrophone[obj.StandardMicrophone.Length];
            for (int i = 0; i < rtnObj.StandardMicrophone.Length; i++)
            {
                rtnObj.StandardMicrophone[i] = ConvertUp(obj.StandardMicrophone[i]);
            }
            rtnObj.SuccessStatus = obj.SuccessStatus;
            rtnObj.TelcoReceive = new SellaLin.CTelcoReceive[obj.TelcoReceive.Length];
            for (int i = 0; i < rtnObj.TelcoReceive.Length; i++)
            {
                rtnObj.TelcoReceive[i] = ConvertUp(obj.TelcoReceive[i]);
            }
            return rtnObj;
        }

        #endregion
    }
}
