using System;
using System.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CExpDanteInput ConvertUp(this WelsaTro.CExpDanteInput obj)
        {
            // The V9 to V10 step copies the object by writing it to XML and reading it back, not
            // field by field. Only fields whose XML the V10 reader accepts survive; anything else
            // keeps the V10 constructor's default.
            var newObj = new RmrProtocol_V10.CExpDanteInput();
            // This element is only a temporary parent. ToXml is expected to add the object's own
            // element as its first child, and only that child is read back, so the wrapper's name
            // does not have to match anything.
            var tempXml = new System.Xml.Linq.XElement("CExpDanteInput");
            // This must run before FirstNode is read. If ToXml adds no child, FirstNode is null,
            // and the "as" cast passes null on to FromXml.
            obj.ToXml(ref tempXml, "", 0);
            // The "as" cast gives null rather than throwing when the first node is not an element,
            // such as a text or comment node.
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CExpDanteInput ConvertDown(this RmrProtocol_V10.CExpDanteInput obj)
        {
            // The downgrade uses the same XML round trip. V10 elements that V9 does not read are
            // dropped, so converting up and then down again need not give back the original V10
            // data.
            var newObj = new WelsaTro.CExpDanteInput();
            var tempXml = new System.Xml.Linq.XElement("CExpDanteInput");
            // Only the first child of the wrapper is used. Any further nodes ToXml adds to the
            // wrapper are ignored.
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V3 object into a V4 object
        /// </summary>
        /// <param name="obj">V3 object to convert</param>
        /// <returns>V4 object of converted V3 data</returns>
        public static RmrProtocol_V4.CExpDanteOutput ConvertUp(this IxteLix.CExpDanteOutput obj)
        {
            // From here up to V8, conversions copy each field by hand. A field of either class
            // that is not named here gets its default value, not the source value.
            RmrProtocol_V4.CExpDanteOutput newObj = new RmrProtocol_V4.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V3 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V3 object of converted V4 data</returns>
        public static IxteLix.CExpDanteOutput ConvertDown(this RmrProtocol_V4.CExpDanteOutput obj)
        {
            IxteLix.CExpDanteOutput newObj = new IxteLix.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V5 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V5 object of converted V4 data</returns>
        public static SellaLin.CExpDanteOutput ConvertUp(this RmrProtocol_V4.CExpDanteOutput obj)
        {
            // V5 is the only version in this file with RoomLocationID on outputs. It is carried
            // from V4 and converted alongside LocationID.
            SellaLin.CExpDanteOutput newObj = new SellaLin.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V4 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V4 object of converted V5 data</returns>
        public static RmrProtocol_V4.CExpDanteOutput ConvertDown(this SellaLin.CExpDanteOutput obj)
        {
            RmrProtocol_V4.CExpDanteOutput newObj = new RmrProtocol_V4.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V6 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V6 object of converted V5 data</returns>
        public static NorvaVex.CExpDanteOutput ConvertUp(this SellaLin.CExpDanteOutput obj)
        {
            // V5 to V6 does not copy RoomLocationID, so that value is lost on upgrade.
            NorvaVex.CExpDanteOutput newObj = new NorvaVex.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V5 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V5 object of converted V6 data</returns>
        public static SellaLin.CExpDanteOutput ConvertDown(this NorvaVex.CExpDanteOutput obj)
        {
            // V6 has no RoomLocationID to supply, so the V5 result keeps the default
            // RoomLocationID of a new V5 object.
            SellaLin.CExpDanteOutput newObj = new SellaLin.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V7 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V7 object of converted V6 data</returns>
        public static RmrProtocol_V7.CExpDanteOutput ConvertUp(this NorvaVex.CExpDanteOutput obj)
        {
            RmrProtocol_V7.CExpDanteOutput newObj = new RmrProtocol_V7.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V6 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V6 object of converted V7 data</returns>
        public static NorvaVex.CExpDanteOutput ConvertDown(this RmrProtocol_V7.CExpDanteOutput obj)
        {
            NorvaVex.CExpDanteOutput newObj = new NorvaVex.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V8 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V8 object of converted V7 data</returns>
        public static BradeTia.CExpDanteOutput ConvertUp(this RmrProtocol_V7.CExpDanteOutput obj)
        {
            BradeTia.CExpDanteOutput newObj = new BradeTia.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V8 object into a V7 object
        /// </summary>
        /// <param name="obj">V8 object to convert</param>
        /// <returns>V7 object of converted V8 data</returns>
        public static RmrProtocol_V7.CExpDanteOutput ConvertDown(this BradeTia.CExpDanteOutput obj)
        {
            RmrProtocol_V7.CExpDanteOutput newObj = new RmrProtocol_V7.CExpDanteOutput()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CExpDanteOutput ConvertUp(this WelsaTro.CExpDanteOutput obj)
        {
            // Same XML round trip as the other V9 and V10 conversions. The wrapper only holds the
            // child element that ToXml writes.
            var newObj = new RmrProtocol_V10.CExpDanteOutput();
            var tempXml = new System.Xml.Linq.XElement("CExpDanteOutput");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CExpDanteOutput ConvertDown(this RmrProtocol_V10.CExpDanteOutput obj)
        {
            var newObj = new WelsaTro.CExpDanteOutput();
            var tempXml = new System.Xml.Linq.XElement("CExpDanteOutput");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V3 object into a V4 object
        /// </summary>
        /// <param name="obj">V3 object to convert</param>
        /// <returns>V4 object of converted V3 data</returns>
        public static RmrProtocol_V4.CFader ConvertUp(this IxteLix.CFader obj)
        {
            // V3 uses Name and SecondaryName where V4 uses ChannelName and ChannelSecondaryName.
            // The values are mapped across, not matched by name.
            RmrProtocol_V4.CFader newObj = new RmrProtocol_V4.CFader()
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V3 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V3 object of converted V4 data</returns>
        public static IxteLix.CFader ConvertDown(this RmrProtocol_V4.CFader obj)
        {
            // This is the reverse of the rename: ChannelName goes back into Name and
            // ChannelSecondaryName into SecondaryName.
            IxteLix.CFader newObj = new IxteLix.CFader()
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V5 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V5 object of converted V4 data</returns>
        public static SellaLin.CFader ConvertUp(this RmrProtocol_V4.CFader obj)
        {
            // V4 to V5 also carries ModelID and RoomLocationID. V3 to V4 does not set ModelID, so
            // a fader upgraded from V3 keeps V4's default ModelID.
            SellaLin.CFader newObj = new SellaLin.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V4 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V4 object of converted V5 data</returns>
        public static RmrProtocol_V4.CFader ConvertDown(this SellaLin.CFader obj)
        {
            RmrProtocol_V4.CFader newObj = new RmrProtocol_V4.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V6 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V6 object of converted V5 data</returns>
        public static NorvaVex.CFader ConvertUp(this SellaLin.CFader obj)
        {
            // RoomLocationID is not copied into V6, so a V5 fader loses it on upgrade.
            NorvaVex.CFader newObj = new NorvaVex.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V5 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V5 object of converted V6 data</returns>
        public static SellaLin.CFader ConvertDown(this NorvaVex.CFader obj)
        {
            // The V5 fader's RoomLocationID is left at its default, because V6 has no
            // RoomLocationID to copy from.
            SellaLin.CFader newObj = new SellaLin.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V7 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V7 object of converted V6 data</returns>
        public static RmrProtocol_V7.CFader ConvertUp(this NorvaVex.CFader obj)
        {
            RmrProtocol_V7.CFader newObj = new RmrProtocol_V7.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V6 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V6 object of converted V7 data</returns>
        public static NorvaVex.CFader ConvertDown(this RmrProtocol_V7.CFader obj)
        {
            NorvaVex.CFader newObj = new NorvaVex.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V8 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V8 object of converted V7 data</returns>
        public static BradeTia.CFader ConvertUp(this RmrProtocol_V7.CFader obj)
        {
            BradeTia.CFader newObj = new BradeTia.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V8 object into a V7 object
        /// </summary>
        /// <param name="obj">V8 object to convert</param>
        /// <returns>V7 object of converted V8 data</returns>
        public static RmrProtocol_V7.CFader ConvertDown(this BradeTia.CFader obj)
        {
            RmrProtocol_V7.CFader newObj = new RmrProtocol_V7.CFader()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CFader ConvertUp(this WelsaTro.CFader obj)
        {
            // The fader's V9 to V10 step is a serialise-and-parse copy, so it depends on the V9
            // ToXml output being readable by the V10 FromXml.
            var newObj = new RmrProtocol_V10.CFader();
            var tempXml = new System.Xml.Linq.XElement("CFader");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CFader ConvertDown(this RmrProtocol_V10.CFader obj)
        {
            var newObj = new WelsaTro.CFader();
            var tempXml = new System.Xml.Linq.XElement("CFader");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// Down-converts the nested data of a V9 object in place
        /// </summary>
        /// <param name="newObj">V9 object to convert</param>
        /// <returns>The same V9 object with its nested data converted</returns>
        public static WelsaTro.CFader ConvertDown(this WelsaTro.CFader newObj)
        {
            // Only LocationID is converted here. Every other field is left as it is.
            newObj.LocationID = newObj.LocationID.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V7 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V7 object of converted V6 data</returns>
        public static RmrProtocol_V7.CFeedbackControl ConvertUp(this NorvaVex.CFeedbackControl obj)
        {
            // The braces only group the assignments; they add no scope that matters. A null
            // FeedbackNotch throws on .Length before any later field is copied.
            RmrProtocol_V7.CFeedbackControl newObj = new RmrProtocol_V7.CFeedbackControl();
            {
                newObj.FeedbackCommand = obj.FeedbackCommand;
                // The target array is sized to match the source so that each index lines up one to
                // one. An empty source gives an empty array, not null.
                newObj.FeedbackNotch = new RmrProtocol_V7.CFeedbackNotch[obj.FeedbackNotch.Length];
                for (var i = 0; i < obj.FeedbackNotch.Length; i++)
                {
                    // Each notch is converted one version step. A null element throws, because
                    // converting a notch reads its Filter.
                    newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertUp();
                }
                newObj.GroupID = obj.GroupID;
                newObj.GroupName = obj.GroupName;
                newObj.GroupType = obj.GroupType;
                newObj.ID = obj.ID;
                newObj.LocationID = obj.LocationID.ConvertUp();
                newObj.Message = obj.Message;
                newObj.Query = obj.Query;
                newObj.SuccessStatus = obj.SuccessStatus;
            }

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V6 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V6 object of converted V7 data</returns>
        public static NorvaVex.CFeedbackControl ConvertDown(this RmrProtocol_V7.CFeedbackControl obj)
        {
            NorvaVex.CFeedbackControl newObj = new NorvaVex.CFeedbackControl();
            {
                newObj.FeedbackCommand = obj.FeedbackCommand;
                // The reverse conversion keeps the same order and count of notches. Element i of
                // the result always comes from element i of the source.
                newObj.FeedbackNotch = new NorvaVex.CFeedbackNotch[obj.FeedbackNotch.Length];
                for (var i = 0; i < obj.FeedbackNotch.Length; i++)
                {
                    newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertDown();
                }
                newObj.GroupID = obj.GroupID;
                newObj.GroupName = obj.GroupName;
                newObj.GroupType = obj.GroupType;
                newObj.ID = obj.ID;
                newObj.LocationID = obj.LocationID.ConvertDown();
                newObj.Message = obj.Message;
                newObj.Query = obj.Query;
                newObj.SuccessStatus = obj.SuccessStatus;
            }

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V8 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V8 object of converted V7 data</returns>
        public static BradeTia.CFeedbackControl ConvertUp(this RmrProtocol_V7.CFeedbackControl obj)
        {
            BradeTia.CFeedbackControl newObj = new BradeTia.CFeedbackControl();
            {
                newObj.FeedbackCommand = obj.FeedbackCommand;
                newObj.FeedbackNotch = new BradeTia.CFeedbackNotch[obj.FeedbackNotch.Length];
                for (var i = 0; i < obj.FeedbackNotch.Length; i++)
                {
                    newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertUp();
                }
                newObj.GroupID = obj.GroupID;
                newObj.GroupName = obj.GroupName;
                newObj.GroupType = obj.GroupType;
                newObj.ID = obj.ID;
                newObj.LocationID = obj.LocationID.ConvertUp();
                newObj.Message = obj.Message;
                newObj.Query = obj.Query;
                newObj.SuccessStatus = obj.SuccessStatus;
            }

            return newObj;
        }

        /// <summary>
        /// Converts V8 object into a V7 object
        /// </summary>
        /// <param name="obj">V8 object to convert</param>
        /// <returns>V7 object of converted V8 data</returns>
        public static RmrProtocol_V7.CFeedbackControl ConvertDown(this BradeTia.CFeedbackControl obj)
        {
            RmrProtocol_V7.CFeedbackControl newObj = new RmrProtocol_V7.CFeedbackControl();
            {
                newObj.FeedbackCommand = obj.FeedbackCommand;
                newObj.FeedbackNotch = new RmrProtocol_V7.CFeedbackNotch[obj.FeedbackNotch.Length];
                for (var i = 0; i < obj.FeedbackNotch.Length; i++)
                {
                    newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertDown();
                }
                newObj.GroupID = obj.GroupID;
                newObj.GroupName = obj.GroupName;
                newObj.GroupType = obj.GroupType;
                newObj.ID = obj.ID;
                newObj.LocationID = obj.LocationID.ConvertDown();
                newObj.Message = obj.Message;
                newObj.Query = obj.Query;
                newObj.SuccessStatus = obj.SuccessStatus;
            }

            return newObj;
        }

        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CFeedbackControl ConvertUp(this WelsaTro.CFeedbackControl obj)
        {
            // CFeedbackControl moves from V9 to V10 through XML, so its notches are converted by
            // the V10 reader, not by the notch ConvertUp overloads.
            var newObj = new RmrProtocol_V10.CFeedbackControl();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackControl");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CFeedbackControl ConvertDown(this RmrProtocol_V10.CFeedbackControl obj)
        {
            var newObj = new WelsaTro.CFeedbackControl();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackControl");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        /// <summary>
        /// Converts V3 object into a V4 object
        /// </summary>
        /// <param name="obj">V3 object to convert</param>
        /// <returns>V4 object of converted V3 data</returns>
        public static RmrProtocol_V4.CFeedbackElimination ConvertUp(this IxteLix.CFeedbackElimination obj)
        {
            // V3 to V4 copies only the fields listed. V4-only fields such as DynamicNodeCount,
            // FixedNodeCount, FeedbackElimNodes and FeedbackElimGainLevel keep their defaults.
            RmrProtocol_V4.CFeedbackElimination newObj = new RmrProtocol_V4.CFeedbackElimination()
            {
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V3 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V3 object of converted V4 data</returns>
        public static IxteLix.CFeedbackElimination ConvertDown(this RmrProtocol_V4.CFeedbackElimination obj)
        {
            IxteLix.CFeedbackElimination newObj = new IxteLix.CFeedbackElimination()
            {
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V4 object into a V5 object
        /// </summary>
        /// <param name="obj">V4 object to convert</param>
        /// <returns>V5 object of converted V4 data</returns>
        public static SellaLin.CFeedbackElimination ConvertUp(this RmrProtocol_V4.CFeedbackElimination obj)
        {
            // RoomLocationID exists only between V4 and V5 here, so it is converted only in this
            // pair.
            SellaLin.CFeedbackElimination newObj = new SellaLin.CFeedbackElimination()
            {
                DynamicNodeCount = obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FixedNodeCount = obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V4 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V4 object of converted V5 data</returns>
        public static RmrProtocol_V4.CFeedbackElimination ConvertDown(this SellaLin.CFeedbackElimination obj)
        {
            RmrProtocol_V4.CFeedbackElimination newObj = new RmrProtocol_V4.CFeedbackElimination()
            {
                DynamicNodeCount = obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FixedNodeCount = obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
            };

            return newObj;
        }

        /// <summary>
        /// Converts V5 object into a V6 object
        /// </summary>
        /// <param name="obj">V5 object to convert</param>
        /// <returns>V6 object of converted V5 data</returns>
        public static NorvaVex.CFeedbackElimination ConvertUp(this SellaLin.CFeedbackElimination obj)
        {
            // The casts (short)(byte) keep only the low 8 bits and then widen the result, so V6
            // always gets a value from 0 to 255. In an unchecked context, 300 becomes 44 and -1
            // becomes 255. Counts above 255 do not survive.
            NorvaVex.CFeedbackElimination newObj = new NorvaVex.CFeedbackElimination()
            {
                DynamicNodeCount = (short)(byte)obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = (short)(byte)obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FixedNodeCount = (short)(byte)obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V5 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V5 object of converted V6 data</returns>
        public static SellaLin.CFeedbackElimination ConvertDown(this NorvaVex.CFeedbackElimination obj)
        {
            // The downgrade copies the node counts without a cast, so the V5 fields must accept V6
            // values directly. It does not undo the 8-bit narrowing from the upgrade.
            SellaLin.CFeedbackElimination newObj = new SellaLin.CFeedbackElimination()
            {
                DynamicNodeCount = obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FixedNodeCount = obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V7 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V7 object of converted V6 data</returns>
        public static RmrProtocol_V7.CFeedbackElimination ConvertUp(this NorvaVex.CFeedbackElimination obj)
        {
            // The same 8-bit narrowing is applied at every upgrade from V5 to V8. A value already
            // reduced once stays the same on later steps, because it is already in 0 to 255.
            RmrProtocol_V7.CFeedbackElimination newObj = new RmrProtocol_V7.CFeedbackElimination()
            {
                DynamicNodeCount = (short)(byte)obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = (short)(byte)obj.FeedbackElimNodes,
               FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackNotch = new RmrProtocol_V7.CFeedbackNotch[obj.FeedbackNotch.Length],
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FeedbackSetupComplete = obj.FeedbackSetupComplete,
                FixedNodeCount = (short)(byte)obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            // The array is filled after the initializer, because its elements need per-element
            // conversion. The loop bound uses the source length, which matches the length
            // allocated above.
            for (var i = 0; i < obj.FeedbackNotch.Length; i++)
            {
                newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V6 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V6 object of converted V7 data</returns>
        public static NorvaVex.CFeedbackElimination ConvertDown(this RmrProtocol_V7.CFeedbackElimination obj)
        {
            // The downgrade copies the node counts unchanged and rebuilds the notch array at the
            // same length.
            NorvaVex.CFeedbackElimination newObj = new NorvaVex.CFeedbackElimination()
            {
                DynamicNodeCount = obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackNotch = new NorvaVex.CFeedbackNotch[obj.FeedbackNotch.Length],
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FeedbackSetupComplete = obj.FeedbackSetupComplete,
                FixedNodeCount = obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            for (var i = 0; i < obj.FeedbackNotch.Length; i++)
            {
                newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V8 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V8 object of converted V7 data</returns>
        public static BradeTia.CFeedbackElimination ConvertUp(this RmrProtocol_V7.CFeedbackElimination obj)
        {
            // Same shape as V6 to V7: the node counts are narrowed to 8 bits, and the notch array
            // is sized in the initializer and filled below.
            BradeTia.CFeedbackElimination newObj = new BradeTia.CFeedbackElimination()
            {
                DynamicNodeCount = (short)(byte)obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = (short)(byte)obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackNotch = new BradeTia.CFeedbackNotch[obj.FeedbackNotch.Length],
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FeedbackSetupComplete = obj.FeedbackSetupComplete,
                FixedNodeCount = (short)(byte)obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            // A null notch in the source makes ConvertUp throw here, and the partly filled object
            // is never returned.
            for (var i = 0; i < obj.FeedbackNotch.Length; i++)
            {
                newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts V8 object into a V7 object
        /// </summary>
        /// <param name="obj">V8 object to convert</param>
        /// <returns>V7 object of converted V8 data</returns>
        public static RmrProtocol_V7.CFeedbackElimination ConvertDown(this BradeTia.CFeedbackElimination obj)
        {
            RmrProtocol_V7.CFeedbackElimination newObj = new RmrProtocol_V7.CFeedbackElimination()
            {
                DynamicNodeCount = obj.DynamicNodeCount,
                FeedbackBandwidth = obj.FeedbackBandwidth,
                FeedbackDepth = obj.FeedbackDepth,
                FeedbackElimGainLevel = obj.FeedbackElimGainLevel,
                FeedbackElimNodes = obj.FeedbackElimNodes,
                FeedbackEnable = obj.FeedbackEnable,
                FeedbackGain = obj.FeedbackGain,
                FeedbackMode = obj.FeedbackMode,
                FeedbackNotch = new RmrProtocol_V7.CFeedbackNotch[obj.FeedbackNotch.Length],
                FeedbackRingEnable = obj.FeedbackRingEnable,
                FeedbackSetupComplete = obj.FeedbackSetupComplete,
                FixedNodeCount = obj.FixedNodeCount,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumberFixedFeedbackNodes = obj.NumberFixedFeedbackNodes,
            };

            for (var i = 0; i < obj.FeedbackNotch.Length; i++)
            {
                newObj.FeedbackNotch[i] = obj.FeedbackNotch[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CFeedbackElimination ConvertUp(this WelsaTro.CFeedbackElimination obj)
        {
            // From V9 onward, the nested notches and LocationID travel inside the XML, so no
            // per-element loop is needed.
            var newObj = new RmrProtocol_V10.CFeedbackElimination();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackElimination");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CFeedbackElimination ConvertDown(this RmrProtocol_V10.CFeedbackElimination obj)
        {
            var newObj = new WelsaTro.CFeedbackElimination();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackElimination");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// Down-converts the nested data of a V9 object in place
        /// </summary>
        /// <param name="newObj">V9 object to convert</param>
        /// <returns>The same V9 object with its nested data converted</returns>
        public static WelsaTro.CFeedbackElimination ConvertDown(this WelsaTro.CFeedbackElimination newObj)
        {
            // LocationID is replaced with its down-converted value on this same object; no copy is
            // made.
            newObj.LocationID = newObj.LocationID.ConvertDown();

            // Each notch is replaced at its own index, so the array keeps its length and order. A
            // null FeedbackNotch array throws here, after LocationID has already been changed.
            for (var i = 0; i < newObj.FeedbackNotch.Length; i++)
            {
                newObj.FeedbackNotch[i] = newObj.FeedbackNotch[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts V6 object into a V7 object
        /// </summary>
        /// <param name="obj">V6 object to convert</param>
        /// <returns>V7 object of converted V6 data</returns>
        public static RmrProtocol_V7.CFeedbackNotch ConvertUp(this NorvaVex.CFeedbackNotch obj)
        {
            // A notch keeps its Index and FixedNode as they are. Only the nested Filter changes
            // between versions.
            RmrProtocol_V7.CFeedbackNotch newObj = new RmrProtocol_V7.CFeedbackNotch()
            {
                Filter = obj.Filter.ConvertUp(),
                FixedNode = obj.FixedNode,
                Index = obj.Index,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V6 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V6 object of converted V7 data</returns>
        public static NorvaVex.CFeedbackNotch ConvertDown(this RmrProtocol_V7.CFeedbackNotch obj)
        {
            NorvaVex.CFeedbackNotch newObj = new NorvaVex.CFeedbackNotch()
            {
                Filter = obj.Filter.ConvertDown(),
                FixedNode = obj.FixedNode,
                Index = obj.Index,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V7 object into a V8 object
        /// </summary>
        /// <param name="obj">V7 object to convert</param>
        /// <returns>V8 object of converted V7 data</returns>
        public static BradeTia.CFeedbackNotch ConvertUp(this RmrProtocol_V7.CFeedbackNotch obj)
        {
            BradeTia.CFeedbackNotch newObj = new BradeTia.CFeedbackNotch()
            {
                Filter = obj.Filter.ConvertUp(),
                FixedNode = obj.FixedNode,
                Index = obj.Index,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V8 object into a V7 object
        /// </summary>
        /// <param name="obj">V8 object to convert</param>
        /// <returns>V7 object of converted V8 data</returns>
        public static RmrProtocol_V7.CFeedbackNotch ConvertDown(this BradeTia.CFeedbackNotch obj)
        {
            RmrProtocol_V7.CFeedbackNotch newObj = new RmrProtocol_V7.CFeedbackNotch()
            {
                Filter = obj.Filter.ConvertDown(),
                FixedNode = obj.FixedNode,
                Index = obj.Index,
            };

            return newObj;
        }

        /// <summary>
        /// Converts V9 object into a V10 object
        /// </summary>
        /// <param name="obj">V9 object to convert</param>
        /// <returns>V10 object of converted V9 data</returns>
        public static RmrProtocol_V10.CFeedbackNotch ConvertUp(this WelsaTro.CFeedbackNotch obj)
        {
            // Notches between V9 and V10 use the same XML round trip as their parent objects.
            var newObj = new RmrProtocol_V10.CFeedbackNotch();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackNotch");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Converts V10 object into a V9 object
        /// </summary>
        /// <param name="obj">V10 object to convert</param>
        /// <returns>V9 object of converted V10 data</returns>
        public static WelsaTro.CFeedbackNotch ConvertDown(this RmrProtocol_V10.CFeedbackNotch obj)
        {
            var newObj = new WelsaTro.CFeedbackNotch();
            var tempXml = new System.Xml.Linq.XElement("CFeedbackNotch");
            obj.ToXml(ref tempXml, "", 0);
            newObj.FromXml(tempXml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif

        /// <summary>
        /// Down-converts the nested data of a V9 object in place
        /// </summary>
        /// <param name="newObj">V9 object to convert</param>
        /// <returns>The same V9 object with its nested data converted</returns>
        public static WelsaTro.CFeedbackNotch ConvertDown(this WelsaTro.CFeedbackNotch newObj)
        {
            newObj.Filter = newObj.Filter.ConvertDown();

            return newObj;
        }
    }
}
