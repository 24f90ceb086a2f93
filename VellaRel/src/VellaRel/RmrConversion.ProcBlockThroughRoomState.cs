using System;
using System.Linq;
using System.Xml.Linq;

using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Classes

        /// <summary>
        /// Take the latest version of the CCProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static IxteLix.CSubmix ConvertDown(this RmrProtocol_V4.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            IxteLix.CSubmix retObj = new IxteLix.CSubmix()
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertDown(),
                DelayObject = obj.DelayObject.ConvertDown()
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for( int i = 0; i < retObj.Filter.Length; i++ )
            {
                // The loop runs over the length of the new object's filter array, so the source
                // must have at least as many filters or this index throws; extra source filters
                // are dropped.
                retObj.Filter[i] = obj.Filter[i].ConvertDown();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            // Gain limits are copied unchanged, with no clamping of Gain into the older range.
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            // LocationID has its own converter, so it is rebuilt as the older type rather than
            // shared with the source.
            retObj.LocationID = obj.LocationID.ConvertDown();
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version.</returns>
        public static SellaLin.CProcBlock ConvertUp(this RmrProtocol_V4.CProcBlock obj)
        {
            // step 1) Create the downstream version of the object and copy over as much data as you can
            SellaLin.CProcBlock retObj = new SellaLin.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertUp(),
                DelayObject = obj.DelayObject.ConvertUp(),
                FeedbackElimination = obj.FeedbackElimination.ConvertUp(),
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The bound is the target's filter count, so the source must hold at least that
                // many filters; if the target has fewer, the extra source filters are not carried
                // over.
                retObj.Filter[i] = obj.Filter[i].ConvertUp();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            // The location IDs need their own converters because their types differ between
            // versions; the plain fields below are copied as they are.
            retObj.LocationID = obj.LocationID.ConvertUp();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;
            // RoomLocationID is set here and in the matching downward conversion, but the V5 to V6
            // conversions do not copy it, so it does not go on past V5.
            retObj.RoomLocationID = obj.RoomLocationID.ConvertUp();

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CProcBlock ConvertDown(this SellaLin.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            RmrProtocol_V4.CProcBlock retObj = new RmrProtocol_V4.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertDown(),
                DelayObject = obj.DelayObject.ConvertDown(),
                FeedbackElimination = obj.FeedbackElimination.ConvertDown()
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The target's filter count bounds the copy; the source must have at least as many
                // entries.
                retObj.Filter[i] = obj.Filter[i].ConvertDown();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertDown();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;
            // RoomLocationID is carried down to V4 through its own converter.
            retObj.RoomLocationID = obj.RoomLocationID.ConvertDown();

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CProcBlock and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProcBlock object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version.</returns>
        public static NorvaVex.CProcBlock ConvertUp(this SellaLin.CProcBlock obj)
        {
            // step 1) Create the downstream version of the object and copy over as much data as you can
            NorvaVex.CProcBlock retObj = new NorvaVex.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertUp(),
                DelayObject = obj.DelayObject.ConvertUp(),
                FeedbackElimination = obj.FeedbackElimination.ConvertUp(),
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V6 filter count; the V5 source must have at least that
                // many entries.
                retObj.Filter[i] = obj.Filter[i].ConvertUp();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertUp();
            retObj.ModelID = obj.ModelID;
            // No RoomLocationID is carried across this step, so any such value in V5 is not copied
            // into the V6 block.
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static SellaLin.CProcBlock ConvertDown(this NorvaVex.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            SellaLin.CProcBlock retObj = new SellaLin.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertDown(),
                DelayObject = obj.DelayObject.ConvertDown(),
                FeedbackElimination = obj.FeedbackElimination.ConvertDown()
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V5 filter count; the V6 source must have at least that
                // many entries.
                retObj.Filter[i] = obj.Filter[i].ConvertDown();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertDown();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CProcBlock and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProcBlock object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version.</returns>
        public static RmrProtocol_V7.CProcBlock ConvertUp(this NorvaVex.CProcBlock obj)
        {
            // step 1) Create the downstream version of the object and copy over as much data as you can
            RmrProtocol_V7.CProcBlock retObj = new RmrProtocol_V7.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertUp(),
                DelayObject = obj.DelayObject.ConvertUp(),
                FeedbackElimination = obj.FeedbackElimination.ConvertUp(),
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V7 filter count; the source must supply at least that
                // many.
                retObj.Filter[i] = obj.Filter[i].ConvertUp();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertUp();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static NorvaVex.CProcBlock ConvertDown(this RmrProtocol_V7.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            NorvaVex.CProcBlock retObj = new NorvaVex.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertDown(),
                DelayObject = obj.DelayObject.ConvertDown(),
                FeedbackElimination = obj.FeedbackElimination.ConvertDown()
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V6 filter count; the source must supply at least that
                // many.
                retObj.Filter[i] = obj.Filter[i].ConvertDown();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertDown();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CProcBlock and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProcBlock object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version.</returns>
        public static BradeTia.CProcBlock ConvertUp(this RmrProtocol_V7.CProcBlock obj)
        {
            // step 1) Create the downstream version of the object and copy over as much data as you can
            BradeTia.CProcBlock retObj = new BradeTia.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertUp(),
                DelayObject = obj.DelayObject.ConvertUp(),
                FeedbackElimination = obj.FeedbackElimination.ConvertUp(),
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V8 filter count; the source must supply at least that
                // many.
                retObj.Filter[i] = obj.Filter[i].ConvertUp();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertUp();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CProcBlock ConvertDown(this BradeTia.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            RmrProtocol_V7.CProcBlock retObj = new RmrProtocol_V7.CProcBlock()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                CompressorObject = obj.CompressorObject.ConvertDown(),
                DelayObject = obj.DelayObject.ConvertDown(),
                FeedbackElimination = obj.FeedbackElimination.ConvertDown()
            };

            // step 2) Use the conversion methods to handle more complex objects
            // these should only be needed on V9 or higher
            for (int i = 0; i < retObj.Filter.Length; i++)
            {
                // The copy runs over the V7 filter count; the source must supply at least that
                // many.
                retObj.Filter[i] = obj.Filter[i].ConvertDown();
            }

            // step 3) Populate the rest of the class with object from the base class
            retObj.Gain = obj.Gain;
            retObj.GainMax = obj.GainMax;
            retObj.GainMin = obj.GainMin;
            retObj.ID = obj.ID;
            retObj.LocationID = obj.LocationID.ConvertDown();
            retObj.ModelID = obj.ModelID;
            retObj.Mute = obj.Mute;

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CProcBlock and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProcBlock object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version.</returns>
        public static RmrProtocol_V10.CProcBlock ConvertUp(this WelsaTro.CProcBlock obj)
        {
            // step 1) Create the downstream version of the object and copy over as much data as you can
            RmrProtocol_V10.CProcBlock retObj = new RmrProtocol_V10.CProcBlock();

            // This element is only a wrapper to write into; the object's serialized form is read
            // back as its first child, so ToXml must add exactly that child and nothing ahead of
            // it.
            XElement xObj = new XElement("CProcBlock");

            // ToXml takes the wrapper by ref and appends the serialized block to it; reading the
            // data back as XML lets the newer FromXml fill fields it knows and leave the rest at
            // their defaults, instead of copying each field by hand.
            obj.ToXml(ref xObj);

            // If ToXml adds no child, or the first child is not an element, the cast gives null
            // and that null is what FromXml receives.
            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CProcBlock ConvertDown(this RmrProtocol_V10.CProcBlock obj)
        {
            // step 1) Create the older version of the object and copy over as much data as you can
            WelsaTro.CProcBlock retObj = new WelsaTro.CProcBlock();

            // Same wrapper round trip as the upward conversion; the older FromXml reads only the
            // elements it knows from the newer block's XML.
            XElement xObj = new XElement("CProcBlock");

            obj.ToXml(ref xObj);

            // The older object is filled from the first child element; anything in the XML that
            // the older FromXml does not read is lost in this direction.
            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }
        #endif

        /// <summary>
        /// Take the latest version of the CProcBlock and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CProcBlock ConvertDown(this WelsaTro.CProcBlock newObj)
        {
            // This overload takes and returns the same type, so it changes the given object in
            // place and hands back that same instance rather than a copy; the caller's object is
            // altered.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            newObj.CompressorObject = newObj.CompressorObject.ConvertDown();
            newObj.DelayObject = newObj.DelayObject.ConvertDown();
            newObj.FeedbackElimination = newObj.FeedbackElimination.ConvertDown();

            // Every filter slot is replaced in place, so the array's length stays as it is on the
            // object passed in.
            for (int i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = newObj.Filter[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Take the older version of the CProjectNote and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProjectNote object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static SellaLin.CProjectNote ConvertUp(this RmrProtocol_V4.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new SellaLin.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CProjectNote ConvertDown(this SellaLin.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new RmrProtocol_V4.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the older version of the CProjectNote and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProjectNote object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static NorvaVex.CProjectNote ConvertUp(this SellaLin.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new NorvaVex.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static SellaLin.CProjectNote ConvertDown(this NorvaVex.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new SellaLin.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the older version of the CProjectNote and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProjectNote object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V7.CProjectNote ConvertUp(this NorvaVex.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new RmrProtocol_V7.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static NorvaVex.CProjectNote ConvertDown(this RmrProtocol_V7.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new NorvaVex.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the older version of the CProjectNote and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProjectNote object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static BradeTia.CProjectNote ConvertUp(this RmrProtocol_V7.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new BradeTia.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CProjectNote ConvertDown(this BradeTia.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            return new RmrProtocol_V7.CProjectNote()
            {
                Author = obj.Author,
                ID = obj.ID,
                NoteDateTime = obj.NoteDateTime,
                NoteText = obj.NoteText
            };
        }

        /// <summary>
        /// Take the older version of the CProjectNote and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CProjectNote object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V10.CProjectNote ConvertUp(this WelsaTro.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            RmrProtocol_V10.CProjectNote retObj = new RmrProtocol_V10.CProjectNote();

            // This goes through XML rather than a field copy so that V10's FromXml decides how to
            // read the V9 note.
            XElement xObj = new XElement("CProjectNote");

            obj.ToXml(ref xObj);

            // The note is read from the first child that ToXml wrote into the wrapper; a missing
            // child means FromXml is given null.
            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CProjectNote ConvertDown(this RmrProtocol_V10.CProjectNote obj)
        {
            // the CProjectNote has not changed between any versions. Just make a copy
            WelsaTro.CProjectNote retObj = new WelsaTro.CProjectNote();

            // The same round trip as the upward conversion; V9's FromXml reads back the V10 note's
            // XML.
            XElement xObj = new XElement("CProjectNote");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }
        #endif

        /// <summary>
        /// Take the latest version of the CProjectNote and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CProjectNote object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CProjectNote ConvertDown(this WelsaTro.CProjectNote newObj)
        {
            // just return the copy since this is the same type
            return newObj;
        }

        /// <summary>
        /// Take the older version of the CRamp and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRamp object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V7.CRamp ConvertUp(this NorvaVex.CRamp obj)
        {
            // RampRate and TargetGain are copied unchanged; only LocationID is rebuilt through its
            // own converter.
            return new RmrProtocol_V7.CRamp()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                RampRate = obj.RampRate,
                SuccessStatus = obj.SuccessStatus,
                TargetGain = obj.TargetGain
            };
        }

        /// <summary>
        /// Take the latest version of the CRamp and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRamp object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static NorvaVex.CRamp ConvertDown(this RmrProtocol_V7.CRamp obj)
        {
            // Only LocationID changes type in this direction; every other field is copied as it
            // is.
            return new NorvaVex.CRamp()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                RampRate = obj.RampRate,
                SuccessStatus = obj.SuccessStatus,
                TargetGain = obj.TargetGain
            };
        }

        /// <summary>
        /// Take the older version of the CRamp and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRamp object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static BradeTia.CRamp ConvertUp(this RmrProtocol_V7.CRamp obj)
        {
            // Same field copy as the V6 to V7 step, with LocationID converted to the V8 type.
            return new BradeTia.CRamp()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                RampRate = obj.RampRate,
                SuccessStatus = obj.SuccessStatus,
                TargetGain = obj.TargetGain
            };
        }

        /// <summary>
        /// Take the latest version of the CRamp and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRamp object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CRamp ConvertDown(this BradeTia.CRamp obj)
        {
            // LocationID is converted down to V7; the other fields are copied unchanged.
            return new RmrProtocol_V7.CRamp()
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                RampRate = obj.RampRate,
                SuccessStatus = obj.SuccessStatus,
                TargetGain = obj.TargetGain
            };
        }

        /// <summary>
        /// Take the older version of the CRamp and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRamp object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V10.CRamp ConvertUp(this WelsaTro.CRamp obj)
        {
            RmrProtocol_V10.CRamp retObj = new RmrProtocol_V10.CRamp();

            // The wrapper's name is not what FromXml reads; only its first child, the serialized
            // ramp, is passed on.
            XElement xObj = new XElement("CRamp");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CRamp and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRamp object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRamp ConvertDown(this RmrProtocol_V10.CRamp obj)
        {
            WelsaTro.CRamp retObj = new WelsaTro.CRamp();

            // V9's FromXml reads back what V10's ToXml wrote, so both must agree on that element's
            // shape.
            XElement xObj = new XElement("CRamp");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V4.CRedundantDevInfo ConvertUp(this IxteLix.CRedundantDevInfo obj)
        {
            return new RmrProtocol_V4.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertUp(),
            };
        }

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static IxteLix.CRedundantDevInfo ConvertDown(this RmrProtocol_V4.CRedundantDevInfo obj)
        {
            return new IxteLix.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertDown(),
            };
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static SellaLin.CRedundantDevInfo ConvertUp(this RmrProtocol_V4.CRedundantDevInfo obj)
        {
            return new SellaLin.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertUp(),
            };
        }

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CRedundantDevInfo ConvertDown(this SellaLin.CRedundantDevInfo obj)
        {
            return new RmrProtocol_V4.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertDown(),
            };
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static NorvaVex.CRedundantDevInfo ConvertUp(this SellaLin.CRedundantDevInfo obj)
        {
            return new NorvaVex.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertUp(),
            };
        }

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static SellaLin.CRedundantDevInfo ConvertDown(this NorvaVex.CRedundantDevInfo obj)
        {
            return new SellaLin.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertDown(),
            };
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V7.CRedundantDevInfo ConvertUp(this NorvaVex.CRedundantDevInfo obj)
        {
            return new RmrProtocol_V7.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertUp(),
            };
        }

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static NorvaVex.CRedundantDevInfo ConvertDown(this RmrProtocol_V7.CRedundantDevInfo obj)
        {
            return new NorvaVex.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertDown(),
            };
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static BradeTia.CRedundantDevInfo ConvertUp(this RmrProtocol_V7.CRedundantDevInfo obj)
        {
            return new BradeTia.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertUp(),
            };
        }

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CRedundantDevInfo ConvertDown(this BradeTia.CRedundantDevInfo obj)
        {
            return new RmrProtocol_V7.CRedundantDevInfo()
            {
                EthernetValues = obj.EthernetValues.ConvertDown(),
            };
        }

        /// <summary>
        /// Take the older version of the CRedundantDevInfo and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V10.CRedundantDevInfo ConvertUp(this WelsaTro.CRedundantDevInfo obj)
        {
            RmrProtocol_V10.CRedundantDevInfo retObj = new RmrProtocol_V10.CRedundantDevInfo();

            // The wrapper only holds the serialized device info; FromXml is given its first child
            // element.
            XElement xObj = new XElement("CRedundantDevInfo");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRedundantDevInfo object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRedundantDevInfo ConvertDown(this RmrProtocol_V10.CRedundantDevInfo obj)
        {
            WelsaTro.CRedundantDevInfo retObj = new WelsaTro.CRedundantDevInfo();

            // The V10 device info goes through XML and is read back by V9's FromXml.
            XElement xObj = new XElement("CRedundantDevInfo");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }
        #endif

        /// <summary>
        /// Take the latest version of the CRedundantDevInfo and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRedundantDevInfo ConvertDown(this WelsaTro.CRedundantDevInfo newObj)
        {
            // Changes the passed object in place and returns it; EthernetValues is the only member
            // converted.
            newObj.EthernetValues = newObj.EthernetValues.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Take the older version of the CRFScanCmd and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRFScanCmd object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static BradeTia.CRFScanCmd ConvertUp(this RmrProtocol_V7.CRFScanCmd obj)
        {
            BradeTia.CRFScanCmd retVal = new BradeTia.CRFScanCmd()
            {
                Enable = obj.Enable,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
            };

            // Copies as many entries as the target array holds, so the source array must be at
            // least that long or Array.Copy throws; any extra source entries are dropped.
            Array.Copy(obj.SignalStrength, retVal.SignalStrength, retVal.SignalStrength.Length);
            
            // SuccessStatus is set after the signal copy, so if that copy throws, no partial
            // result is returned.
            retVal.SuccessStatus = obj.SuccessStatus;
            
            return retVal;
        }

        /// <summary>
        /// Take the latest version of the CRFScanCmd and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRFScanCmd object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CRFScanCmd ConvertDown(this BradeTia.CRFScanCmd obj)
        {
            RmrProtocol_V7.CRFScanCmd retVal = new RmrProtocol_V7.CRFScanCmd()
            {
                Enable = obj.Enable,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
            };

            // Copies as many entries as the V7 array holds; a shorter V8 source array makes
            // Array.Copy throw.
            Array.Copy(obj.SignalStrength, retVal.SignalStrength, retVal.SignalStrength.Length);

            retVal.SuccessStatus = obj.SuccessStatus;

            return retVal;
        }

        /// <summary>
        /// Take the older version of the CRFScanCmd and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRFScanCmd object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V10.CRFScanCmd ConvertUp(this WelsaTro.CRFScanCmd obj)
        {
            RmrProtocol_V10.CRFScanCmd retObj = new RmrProtocol_V10.CRFScanCmd();

            // The wrapper only gives ToXml somewhere to write; the scan command is read back from
            // its first child.
            XElement xObj = new XElement("CRFScanCmd");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        /// <summary>
        /// Take the latest version of the CRFScanCmd and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRFScanCmd object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRFScanCmd ConvertDown(this RmrProtocol_V10.CRFScanCmd obj)
        {
            WelsaTro.CRFScanCmd retObj = new WelsaTro.CRFScanCmd();

            // V9's FromXml reads the V10 scan command's XML; anything it does not read is dropped.
            XElement xObj = new XElement("CRFScanCmd");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V4.CRoomChannel ConvertUp(this IxteLix.CRoomChannel obj)
        {
            // LocationID is the only member that needs converting from V3 to V4.
            return new RmrProtocol_V4.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertUp(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static IxteLix.CRoomChannel ConvertDown(this RmrProtocol_V4.CRoomChannel obj)
        {
            // The V4 fields copied here are the ones the V3 channel also has.
            return new IxteLix.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertDown(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static SellaLin.CRoomChannel ConvertUp(this RmrProtocol_V4.CRoomChannel obj)
        {
            // RoomLocationID first shows up in this step and is converted by the CRoomLocationID
            // overloads.
            return new SellaLin.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertUp(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CRoomChannel ConvertDown(this SellaLin.CRoomChannel obj)
        {
            return new RmrProtocol_V4.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertDown(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static NorvaVex.CRoomChannel ConvertUp(this SellaLin.CRoomChannel obj)
        {
            // RoomLocationID is not copied from V5 to V6.
            return new NorvaVex.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertUp(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static SellaLin.CRoomChannel ConvertDown(this NorvaVex.CRoomChannel obj)
        {
            return new SellaLin.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertDown(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V7.CRoomChannel ConvertUp(this NorvaVex.CRoomChannel obj)
        {
            return new RmrProtocol_V7.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertUp(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static NorvaVex.CRoomChannel ConvertDown(this RmrProtocol_V7.CRoomChannel obj)
        {
            return new NorvaVex.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertDown(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static BradeTia.CRoomChannel ConvertUp(this RmrProtocol_V7.CRoomChannel obj)
        {
            return new BradeTia.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertUp(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V7.CRoomChannel ConvertDown(this BradeTia.CRoomChannel obj)
        {
            return new RmrProtocol_V7.CRoomChannel()
            {
                ID = obj.ID,
                IsChannelOwner = obj.IsChannelOwner,
                KernelChannelID = obj.KernelChannelID,
                LocationID = obj.LocationID.ConvertDown(),
                PropertyID = obj.PropertyID,
                RoomChannelType = obj.RoomChannelType
            };
        }

        /// <summary>
        /// Take the older version of the CRoomChannel and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static RmrProtocol_V10.CRoomChannel ConvertUp(this WelsaTro.CRoomChannel obj)
        {
            RmrProtocol_V10.CRoomChannel retObj = new RmrProtocol_V10.CRoomChannel();

            // Round trip through XML; V10's FromXml reads the first child written by V9's ToXml.
            XElement xObj = new XElement("CRoomChannel");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRoomChannel ConvertDown(this RmrProtocol_V10.CRoomChannel obj)
        {
            WelsaTro.CRoomChannel retObj = new WelsaTro.CRoomChannel();

            // V9's FromXml reads the V10 channel's XML from the first child of the wrapper.
            XElement xObj = new XElement("CRoomChannel");

            obj.ToXml(ref xObj);

            retObj.FromXml(xObj.FirstNode as XElement);

            return retObj;
        }
        #endif

        /// <summary>
        /// Take the latest version of the CRoomChannel and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CChannel object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static WelsaTro.CRoomChannel ConvertDown(this WelsaTro.CRoomChannel newObj)
        {
            // Only LocationID is converted, in place, on the object passed in; the same instance
            // is returned.
            newObj.LocationID = newObj.LocationID.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Take the older version of the CRoomLocationID and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomLocationID object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static SellaLin.CRoomLocationID ConvertUp(this RmrProtocol_V4.CRoomLocationID obj)
        {
            // IDNode is the only member that needs its own ConvertUp; Count, TotalSize and
            // VersionNumber are plain values copied as they stand, so VersionNumber keeps the
            // number read from the older data rather than being raised to this version.
            return new SellaLin.CRoomLocationID()
            {
                Count = obj.Count,
                IDNode = obj.IDNode.ConvertUp(),
                TotalSize = obj.TotalSize,
                VersionNumber = obj.VersionNumber,
            };
        }

        /// <summary>
        /// Take the latest version of the CRoomLocationID and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomLocationID object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CRoomLocationID ConvertDown(this SellaLin.CRoomLocationID obj)
        {
            // Count, TotalSize and VersionNumber pass through unchanged in this direction too;
            // only IDNode is rebuilt as the older type.
            return new RmrProtocol_V4.CRoomLocationID()
            {
                Count = obj.Count,
                IDNode = obj.IDNode.ConvertDown(),
                TotalSize = obj.TotalSize,
                VersionNumber = obj.VersionNumber,
            };
        }

        /// <summary>
        /// Take the older version of the CRoomState and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomState object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static SellaLin.CRoomState ConvertUp(this RmrProtocol_V4.CRoomState obj)
        {
            // The partition array is sized from the source, so every partition is converted with
            // no truncation; a null source array throws here.
            SellaLin.CRoomState retVal = new SellaLin.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new SellaLin.CPartitionState[obj.PartitionState.Length]
            };

            // Each partition goes through its own converter, since the CPartitionState types
            // differ between versions.
            for (int i = 0; i < retVal.PartitionState.Length; i++)
            {
                retVal.PartitionState[i] = obj.PartitionState[i].ConvertUp();
            }

            // A fresh array of the source's length is allocated, so the result does not share the
            // source's ResourceTypes array and the copy below cannot overrun.
            retVal.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, retVal.ResourceTypes, retVal.ResourceTypes.Length);

            return retVal;
        }

        /// <summary>
        /// Take the latest version of the CRoomState and convert it to an older version of the object
        /// </summary>
        /// <param name="obj">This CRoomState object is of the latest project version class. This method extends that object.</param>
        /// <returns>The older version of the class, populated with the data from the latest version.</returns>
        public static RmrProtocol_V4.CRoomState ConvertDown(this SellaLin.CRoomState obj)
        {
            // The partition array matches the source length; each entry is converted down in turn.
            RmrProtocol_V4.CRoomState retVal = new RmrProtocol_V4.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new RmrProtocol_V4.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < retVal.PartitionState.Length; i++)
            {
                retVal.PartitionState[i] = obj.PartitionState[i].ConvertDown();
            }

            // A new array of the same length holds the resource types, so changes to either object
            // do not affect the other.
            retVal.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, retVal.ResourceTypes, retVal.ResourceTypes.Length);

            return retVal;
        }

        /// <summary>
        /// Take the older version of the CRoomState and convert it to the latest version.
        /// </summary>
        /// <param name="obj">This CRoomState object is of a old project version class. This method extends that object.</param>
        /// <returns>The latest version of the class, populated with the data from the older version</returns>
        public static NorvaVex.CRoomState ConvertUp(this SellaLin.CRoomState obj)
        {
            // The partition array is sized from the source, so all partitions carry across to V6.
            NorvaVex.CRoomState retVal = new NorvaVex.CRoomState()
            {
                CurrentState = obj.CurrentState,
                ID = obj.ID,
                Name = obj.Name,
                PartitionState = new NorvaVex.CPartitionState[obj.PartitionState.Length]
            };

            for (int i = 0; i < retVal.PartitionState.Length; i++)
            {
                retVal.PartitionState[i] = obj.PartitionState[i].ConvertUp();
            }

            // A fresh array of equal length is allocated so the V6 state owns its own
            // ResourceTypes array.
            retVal.ResourceTypes = new uint[obj.ResourceTypes.Length];
            Array.Copy(obj.ResourceTypes, retVal.ResourceTypes, retVal.ResourceTypes.Length);

            return retVal;
        }

        #endregion // Classes
    }
}
